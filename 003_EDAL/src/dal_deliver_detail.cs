/*
 * Maps delivery-detail rows between the database and m_deliver_detail objects: reads query the
 * v_deliver_detail view, and inserts, updates and deletes target the tb_deliver_detail table.
 * Static GetSqlOf* builders return an m_sqlInfo holding SQL text plus its named parameter list.
 * The instance methods run that SQL through SqlHelper with the StrDBConnStr connection string, so
 * the string must be set before any query runs. Search results go through GetObject, which turns
 * each DataRow into a model. Paging wraps the same search SQL and adds a separate count query that
 * uses the same conditions.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using E.Model;
using E.Common;
using E.Model.common;
using E.DBUtility;
using E.DAL.cmn_fun;

namespace E.DAL
{ 
	/// <summary>
	/// 数据访问类:m_deliver_detail
	/// </summary>
	public class dal_deliver_detail:DBManagerBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public dal_deliver_detail()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="conn">根据指定的连接字符串构造数据访问对象</param>
		public dal_deliver_detail(string conn)
		{
			// Stores the connection string that every method here passes to SqlHelper; the
			// parameterless constructor leaves StrDBConnStr as the base class has it.
			StrDBConnStr = conn;
		}	
		#region  BasicMethod

		#region  Exists

		/// <summary>
		/// 是否已经存在该记录
        /// </summary>
        /// <param name="str_fieldName">比较字段</param>
        /// <param name="obj_value">比较值</param>
        /// <param name="int_id">忽视指定的ID</param>
        /// <returns>是否已经存在该记录</returns>
        public bool Exists(string str_fieldName, object obj_value, int  int_id)
        {
            // Checks the view rather than the table, so str_fieldName may name any column the view
            // exposes. int_id is passed through unchanged as the id the helper is given to ignore.
            return SqlHelper.IsExist(StrDBConnStr,
                "v_deliver_detail",
                str_fieldName,
                obj_value,
                int_id);
        }

		#endregion  Exists

		#region  GetCount

		/// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <returns>总数</returns>
        public int  GetCount(IList<m_condition> ilst_condition)
        {
            // GetCondition fills this through its out parameter; the SQL fragment and its
            // parameters must travel together so that every placeholder in the fragment has a
            // value.
            IList<m_keyValue> ilst_parm = null;
            string sql = GetCondition(ilst_condition, out  ilst_parm);
            // Counts with the same condition fragment the search uses, so GetListForPage's
            // recordCount matches the filtered result set rather than the whole view.
            return SqlHelper.GetCount(StrDBConnStr, "v_deliver_detail", sql, ilst_parm);
        }
		#endregion  GetCount

		/// <summary>
		/// 获取m_deliver_detail实体
		/// </summary>
        /// <param name="dr_row">表的一行数据</param>
        /// <returns>m_deliver_detail实体</returns>
        public m_deliver_detail GetObject(DataRow dr_row)
        {
            // Columns checked with Contains are optional, so a row from a table without them
            // leaves those properties at their defaults. Every column read without a check must be
            // present, or the DataRow indexer throws ArgumentException.
            m_deliver_detail obj_model = new m_deliver_detail();
			// GetSqlOfSearch does not select orderNumber, so objects built from its results keep
			// the default value; the check lets other tables that do carry the column fill it.
			if(dr_row.Table.Columns.Contains("orderNumber"))
			{
				obj_model.orderNumber= DBConvert.ToInt32(dr_row["orderNumber"]);
			}
            if (dr_row.Table.Columns.Contains("passName"))
            {
                obj_model.passName = DBConvert.ToString(dr_row["passName"]);
            }
            if (dr_row.Table.Columns.Contains("udate"))
            {
                obj_model.udate = DBConvert.ToString(dr_row["udate"]);
            }
            if (dr_row.Table.Columns.Contains("docNo"))
            {
                obj_model.docNo = DBConvert.ToString(dr_row["docNo"]);
            }
            if (dr_row.Table.Columns.Contains("customerCode"))
            {
                obj_model.customerCode = DBConvert.ToString(dr_row["customerCode"]);
            }
            if (dr_row.Table.Columns.Contains("customerName"))
            {
                obj_model.customerName = DBConvert.ToString(dr_row["customerName"]);
            }
            if (dr_row.Table.Columns.Contains("zyremark"))
            {
                obj_model.zyremark = DBConvert.ToString(dr_row["zyremark"]);
            }
            if (dr_row.Table.Columns.Contains("creater"))
            {
                obj_model.creater = DBConvert.ToString(dr_row["creater"]);
            }
            if (dr_row.Table.Columns.Contains("passDate"))
            {
                obj_model.passDate = DBConvert.ToString(dr_row["passDate"]);
            }
            if (dr_row.Table.Columns.Contains("status"))
            {
                obj_model.status = DBConvert.ToString(dr_row["status"]);
            }
            if (dr_row.Table.Columns.Contains("importDate"))
            {
                obj_model.importDate = DBConvert.ToString(dr_row["importDate"]);
            }
            if (dr_row.Table.Columns.Contains("importGuid"))
            {
                obj_model.importGuid = DBConvert.ToString(dr_row["importGuid"]);
            }
            if (dr_row.Table.Columns.Contains("importBatchNo"))
            {
                obj_model.importBatchNo = DBConvert.ToString(dr_row["importBatchNo"]);
            }
            // From here on the columns are required; all of them appear in GetSqlOfSearch's select
            // list, so rows from GetModel, GetList and GetListForPage satisfy this.
            obj_model.groupHead= DBConvert.ToInt32(dr_row["groupHead"]);
			obj_model.id= DBConvert.ToInt32(dr_row["id"]);
			obj_model.headId= DBConvert.ToInt32(dr_row["headId"]);
			obj_model.stock= DBConvert.ToString(dr_row["stock"]);
			obj_model.goodsCode= DBConvert.ToString(dr_row["goodsCode"]);
			obj_model.goodsName= DBConvert.ToString(dr_row["goodsName"]);
			obj_model.udesc= DBConvert.ToString(dr_row["udesc"]);
			obj_model.unit= DBConvert.ToString(dr_row["unit"]);
			obj_model.qty= DBConvert.ToString(dr_row["qty"]);
			obj_model.price= DBConvert.ToString(dr_row["price"]);
			obj_model.amount= DBConvert.ToString(dr_row["amount"]);
			obj_model.discount= DBConvert.ToString(dr_row["discount"]);
			obj_model.discountPrice= DBConvert.ToString(dr_row["discountPrice"]);
			// The upper-case name still finds the "cost" column, because DataTable column lookup
			// falls back to a case-insensitive match when there is no exact-case match.
			obj_model.cost= DBConvert.ToString(dr_row["COST"]);
			obj_model.totalCost= DBConvert.ToString(dr_row["totalCost"]);
			obj_model.discountRate= DBConvert.ToString(dr_row["discountRate"]);
			obj_model.discountAmount= DBConvert.ToString(dr_row["discountAmount"]);
			obj_model.uremark= DBConvert.ToString(dr_row["uremark"]);
            return obj_model;
        }

        #region  GetSql

        /// <summary>
        /// 查询SQL
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">额外条件</param>
        /// <returns>查询SQL</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm = null;
            StringBuilder strSql = new StringBuilder();
            // The selected column names must match the names GetObject reads; dropping one of the
            // required ones here makes GetObject throw for every row.
            strSql.Append("select passName,udate,docNo,customerCode,customerName,zyremark,creater,passDate,status,importDate,importGuid,importBatchNo,groupHead,id,headId,stock,goodsCode,goodsName,udesc,unit,qty,price,amount,discount,discountPrice,cost,totalCost,discountRate,discountAmount,uremark \r\n");
            // The always-true 1=1 keeps the WHERE clause valid even when both the condition text
            // and the extra text come back empty.
            strSql.Append("                           From v_deliver_detail where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
			// The extra text is appended after the conditions and before the order by clause, so it
			// must be something that is valid there, such as " and ...".
			strSql.Append(str_extraCondition);
            // A fixed ordering: newest import batch first, then ascending id within a batch.
            // GetList and GetDataTable return rows in this order.
            strSql.Append(" order by importBatchNo desc,id asc");
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 添加SQL
        /// </summary>
        /// <param name="obj_model">实例对象</param>
        /// <returns>添加SQL</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_deliver_detail obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_deliver_detail(");
            strSql.Append("groupHead,headId,stock,goodsCode,goodsName,udesc,unit,qty,price,amount,discount,discountPrice,cost,totalCost,discountRate,discountAmount,uremark)");
            strSql.Append(" values (");
            // The id column is left out because the database assigns it; the trailing select
            // @@identity makes the batch return the new id as a scalar, which Add reads.
            strSql.Append("@groupHead,@headId,@stock,@goodsCode,@goodsName,@udesc,@unit,@qty,@price,@amount,@discount,@discountPrice,@cost,@totalCost,@discountRate,@discountAmount,@uremark);select @@identity");  
			// Parameter names here must match the @-placeholders above one for one; a placeholder
			// without a matching entry makes the statement fail when it runs.
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@groupHead",  obj_model.groupHead));
            ilst_parm.Add(new m_keyValue("@headId",  obj_model.headId));
            ilst_parm.Add(new m_keyValue("@stock",  obj_model.stock));
            ilst_parm.Add(new m_keyValue("@goodsCode",  obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsName",  obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@udesc",  obj_model.udesc));
            ilst_parm.Add(new m_keyValue("@unit",  obj_model.unit));
            ilst_parm.Add(new m_keyValue("@qty",  obj_model.qty));
            ilst_parm.Add(new m_keyValue("@price",  obj_model.price));
            ilst_parm.Add(new m_keyValue("@amount",  obj_model.amount));
            ilst_parm.Add(new m_keyValue("@discount",  obj_model.discount));
            ilst_parm.Add(new m_keyValue("@discountPrice",  obj_model.discountPrice));
            ilst_parm.Add(new m_keyValue("@cost",  obj_model.cost));
            ilst_parm.Add(new m_keyValue("@totalCost",  obj_model.totalCost));
            ilst_parm.Add(new m_keyValue("@discountRate",  obj_model.discountRate));
            ilst_parm.Add(new m_keyValue("@discountAmount",  obj_model.discountAmount));
            ilst_parm.Add(new m_keyValue("@uremark",  obj_model.uremark));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 修改SQL
        /// </summary>
        /// <param name="obj_model">实例对象</param>
        /// <returns>修改SQL</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_deliver_detail obj_model)
        {
            StringBuilder strSql = new StringBuilder(); 
			strSql.Append("update tb_deliver_detail set ");
            strSql.Append("groupHead=@groupHead,");
            strSql.Append("headId=@headId,");
            strSql.Append("stock=@stock,");
            strSql.Append("goodsCode=@goodsCode,");
            strSql.Append("goodsName=@goodsName,");
            strSql.Append("udesc=@udesc,");
            strSql.Append("unit=@unit,");
            strSql.Append("qty=@qty,");
            strSql.Append("price=@price,");
            strSql.Append("amount=@amount,");
            strSql.Append("discount=@discount,");
            strSql.Append("discountPrice=@discountPrice,");
            strSql.Append("cost=@cost,");
            strSql.Append("totalCost=@totalCost,");
            strSql.Append("discountRate=@discountRate,");
            strSql.Append("discountAmount=@discountAmount,");
            strSql.Append("uremark=@uremark");
			// Only the row whose id equals obj_model.id changes. The id itself is never rewritten,
			// and if no row has that id the statement affects nothing.
			strSql.Append(" where id=@id ");

			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Unlike GetSqlOfAdd, the update needs @id, so the model must carry the id of an
            // existing row; a default id of 0 would normally match no row.
            ilst_parm.Add(new m_keyValue("@id",  obj_model.id));
            ilst_parm.Add(new m_keyValue("@groupHead",  obj_model.groupHead));
            ilst_parm.Add(new m_keyValue("@headId",  obj_model.headId));
            ilst_parm.Add(new m_keyValue("@stock",  obj_model.stock));
            ilst_parm.Add(new m_keyValue("@goodsCode",  obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsName",  obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@udesc",  obj_model.udesc));
            ilst_parm.Add(new m_keyValue("@unit",  obj_model.unit));
            ilst_parm.Add(new m_keyValue("@qty",  obj_model.qty));
            ilst_parm.Add(new m_keyValue("@price",  obj_model.price));
            ilst_parm.Add(new m_keyValue("@amount",  obj_model.amount));
            ilst_parm.Add(new m_keyValue("@discount",  obj_model.discount));
            ilst_parm.Add(new m_keyValue("@discountPrice",  obj_model.discountPrice));
            ilst_parm.Add(new m_keyValue("@cost",  obj_model.cost));
            ilst_parm.Add(new m_keyValue("@totalCost",  obj_model.totalCost));
            ilst_parm.Add(new m_keyValue("@discountRate",  obj_model.discountRate));
            ilst_parm.Add(new m_keyValue("@discountAmount",  obj_model.discountAmount));
            ilst_parm.Add(new m_keyValue("@uremark",  obj_model.uremark));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 删除SQL
        /// </summary>
        /// <param name="int_id">ID</param>
        /// <returns>删除SQL</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // The verbatim string spans two lines; the line break is just whitespace to SQL.
            string strSql = @"delete from tb_deliver_detail 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id",  int_id));
            return new m_sqlInfo(strSql, ilst_parm);
        }

        #endregion  GetSql

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public m_deliver_detail GetModel(Int32 int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Builds a single equality condition on id, for example id = 42, and passes no extra
            // text, so at most the rows with that id come back.
            ilst_condition.Add(new m_condition("id",  int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,"");
			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // An id that matches nothing gives an empty table and a null return, so callers must
            // check for null. If several rows match, only the first in the search ordering is
            // mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetObject(dr);
            }
            else
            {
                return null;
            }
        }

		/// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">额外条件</param>
        public IList<m_deliver_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Uses the same search SQL as GetModel, with the caller's extra text spliced in before
            // the ordering.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_deliver_detail> ilst_return = new List<m_deliver_detail>();
            // With no rows the loop is skipped and an empty list is returned, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_return.Add(GetObject(dr));
                }
            }
            return ilst_return;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">额外条件</param>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the raw first table without mapping, so its columns are exactly the select
            // list of GetSqlOfSearch.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }

        #region  GetListForPage

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">页数</param>
        /// <param name="int_pageSize">每页行数</param>
        /// <param name="str_orderByField">排序列</param>
        /// <param name="bool_IsDesc">是否降序</param>
        /// <returns>分页信息</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_return = new m_pageInfo();
            // The count runs as a query of its own before the page query, using the same
            // conditions.
            obj_return.recordCount = GetCount(ilst_condition);
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // CommonDALFun.EnablePageForSQL turns the complete search SQL into a paged query with
            // the caller's page index, size and sort field; no extra condition is passed, so
            // paging covers only ilst_condition.
            string sqlInfo = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The paged SQL reuses the parameter list built for the search, since the paging step
            // rewrites only the SQL text.
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo, obj_sqlInfo.parm);
            IList<m_deliver_detail> ilst_return = new List<m_deliver_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_return.Add(GetObject(dr));
                }
            }
            obj_return.recordList = ilst_return;
            return obj_return;            
        }

        #endregion  GetListForPage

        #region  ExecuteSql

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(m_deliver_detail obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            // The scalar is the value of select @@identity from the insert batch, that is, the id
            // the database gave the new row.
            object obj_id = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql,obj_sqlInfo.parm);
            // DBConvert turns the scalar into an int for the caller; Add returns that value as the
            // new row's id.
            return DBConvert.ToInt32(obj_id);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_deliver_detail obj_model)
        {
            // Runs the update directly rather than through ExecuteSqlTran, and the helper's result
            // is not read, so a missing id goes unnoticed here.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int int_id)
		{
            IList<m_keyValue> ilst_sqlInfo = new List<m_keyValue>();
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            // ExecuteSqlTran takes a list of pairs whose key is the SQL text and whose value is
            // that statement's parameter list, so a single delete is wrapped as a one-item list.
            ilst_sqlInfo.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            // The third argument is passed as null.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sqlInfo, null);		
        }

        /// <summary>
        /// 删除数据(事务)
        /// </summary>
        /// <param name="ilst_idList">ID列表</param>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns before any database call. A null list is not handled and
            // throws on Count.
            if (ilst_idList.Count == 0)
            {
                //如果没有ID，直接返回
                return;
            }
            IList<m_keyValue> ilst_sqlInfo = new List<m_keyValue>();
            // Each id gets its own statement and parameter list. For ids 5 and 9 there are two
            // entries, each running delete from tb_deliver_detail where id=@id, with @id set to 5
            // and then 9. A repeated id just deletes nothing the second time.
            for (int i = 0; i < ilst_idList.Count; i++)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfDelete(ilst_idList[i]);
                ilst_sqlInfo.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            // All statements go to one ExecuteSqlTran call instead of one call per id.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sqlInfo, null);		

        }
		
		#endregion  ExecuteSql
		#endregion  BasicMethod
   
	}
}
