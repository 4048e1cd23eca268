/*
 * Maps the tb_baobei table to m_baobei objects. Static GetSqlOf* methods build parameterised SQL
 * text and an m_keyValue parameter list, wrapped together in an m_sqlInfo. Public instance methods
 * hand that pair to SqlHelper along with the connection string held in the inherited StrDBConnStr.
 * Reads all go through GetSqlOfSearch, which joins condition text from the inherited GetCondition
 * with a raw extra clause, and GetObject turns each result row into an object. Writes insert one
 * row, insert many rows through a single SqlHelper.ExecuteSqlTran call, update or delete a row by
 * id, or clear the whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using E.Common;
using E.DBUtility;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;

namespace E.DAL
{
    /// <summary>
    /// 表的数据操作
    /// </summary>
    public class dal_baobei : DBManagerBase
	{
		/// <summary>
		/// Leaves StrDBConnStr as DBManagerBase provides it; every instance method below reads that
		/// value for its SqlHelper call.
		/// </summary>
		public dal_baobei()
		{
		}

        /// <summary>
        /// Stores the caller's connection string in the inherited StrDBConnStr, so all queries from
        /// this instance go to that database.
        /// </summary>
        public dal_baobei(string conn)
        {
            StrDBConnStr = conn;
        }

        /// <summary>
        /// 是否存在某个字段值
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">类ID</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The existence test is done entirely by SqlHelper.IsExist against tb_baobei, with the
            // field name, value and int_id passed through unchanged.
            return SqlHelper.IsExist(StrDBConnStr, "tb_baobei", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            //获取条件值和条件
            IList<m_keyValue> ilst_keyValue;
            // GetCondition turns the condition list into SQL text and fills ilst_keyValue with the
            // matching parameter values; the text and the parameters must travel together to
            // SqlHelper.GetCount.
            string str_condition = GetCondition(ilst_condition, out ilst_keyValue);
            return SqlHelper.GetCount(StrDBConnStr, "tb_baobei", str_condition, ilst_keyValue);
        }

        /// <summary>
        /// 获得数据实例
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_baobei GetObject(DataRow dr_row)
        {
            m_baobei m_baobei = new m_baobei();
            // orderNumber is only read when the result table has such a column. The select built
            // by GetSqlOfSearch does not include it, so objects from GetModel and GetList keep the
            // default orderNumber. Indexing a missing column would throw.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                m_baobei.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // Every other column is indexed directly, so a table lacking any of them makes this
            // throw; each value is converted through DBConvert.
            m_baobei.id = DBConvert.ToInt32(dr_row["id"]);
            m_baobei.pageIndex = DBConvert.ToInt32(dr_row["pageIndex"]);
            m_baobei.rowNo = DBConvert.ToInt32(dr_row["rowNo"]);
            m_baobei.baobeiId = DBConvert.ToString(dr_row["baobeiId"]);
            m_baobei.uname = DBConvert.ToString(dr_row["uname"]);
            m_baobei.baobeiUrl = DBConvert.ToString(dr_row["baobeiUrl"]);
            m_baobei.shopName = DBConvert.ToString(dr_row["shopName"]);
            m_baobei.loc = DBConvert.ToString(dr_row["loc"]);
            m_baobei.price = DBConvert.ToDecimal(dr_row["price"]);
            m_baobei.shipmentFee = DBConvert.ToDecimal(dr_row["shipmentFee"]);
            m_baobei.saleCount = DBConvert.ToInt32(dr_row["saleCount"]);
            m_baobei.pageUrl = DBConvert.ToString(dr_row["pageUrl"]);
            m_baobei.baobeiHtml = DBConvert.ToString(dr_row["baobeiHtml"]);
            m_baobei.searchNo = DBConvert.ToString(dr_row["searchNo"]);
            m_baobei.flg = DBConvert.ToString(dr_row["flg"]);
            // createTime is only assigned when the stored value is not DBNull, otherwise the model
            // keeps its default; DataTable column lookup by name falls back to a case-insensitive
            // match, so both spellings reach the same column.
            if (dr_row["createtime"] != System.DBNull.Value)
            {
                m_baobei.createTime = DBConvert.ToDateTime(dr_row["createTime"]);
            }
            return m_baobei;
        }

        /// <summary>
        /// 获得查询SQL
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //获取条件值和条件
            IList<m_keyValue> parm;
            StringBuilder strSql = new StringBuilder();
            // The select lists every column GetObject reads apart from orderNumber; the
            // always-true 1=1 keeps the WHERE clause valid even when the condition text and the
            // extra text are both empty.
            strSql.Append(@"select id,pageIndex,rowNo,baobeiId,uname,baobeiUrl,shopName,loc,price,shipmentFee,saleCount,pageUrl,baobeiHtml,searchNo,createTime,flg
                             FROM tb_baobei where 1=1 ");
            // parm is filled only by GetCondition; str_extraCondition is appended verbatim after
            // it and adds no parameters, so any values it needs must already be written into its
            // text.
            strSql.Append(GetCondition(ilst_condition, out parm));
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), parm);
        }

        /// <summary>
        /// 获得增加数据的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfAdd(m_baobei obj_model)
        {
            // id is left out of the insert column list, so its value is set by the database rather
            // than taken from obj_model.id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_baobei(");
            strSql.Append("pageIndex,rowNo,baobeiId,uname,baobeiUrl,shopName,loc,price,shipmentFee,saleCount,pageUrl,baobeiHtml,searchNo,createTime,flg)");
            strSql.Append(" values (");
            strSql.Append("@pageIndex,@rowNo,@baobeiId,@uname,@baobeiUrl,@shopName,@loc,@price,@shipmentFee,@saleCount,@pageUrl,@baobeiHtml,@searchNo,@createTime,@flg)");

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@pageIndex", obj_model.pageIndex));
            ilst_keyValue.Add(new m_keyValue("@rowNo", obj_model.rowNo));
            ilst_keyValue.Add(new m_keyValue("@baobeiId", obj_model.baobeiId));
            ilst_keyValue.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_keyValue.Add(new m_keyValue("@baobeiUrl", obj_model.baobeiUrl));
            ilst_keyValue.Add(new m_keyValue("@shopName", obj_model.shopName));
            ilst_keyValue.Add(new m_keyValue("@loc", obj_model.loc));
            ilst_keyValue.Add(new m_keyValue("@price", obj_model.price));
            ilst_keyValue.Add(new m_keyValue("@shipmentFee", obj_model.shipmentFee));
            ilst_keyValue.Add(new m_keyValue("@saleCount", obj_model.saleCount));
            ilst_keyValue.Add(new m_keyValue("@pageUrl", obj_model.pageUrl));
            ilst_keyValue.Add(new m_keyValue("@baobeiHtml", obj_model.baobeiHtml));
            ilst_keyValue.Add(new m_keyValue("@searchNo", obj_model.searchNo));
            // createTime comes from the current clock formatted by DBConvert.ToDateTimeByFormat;
            // any createTime already on obj_model is ignored.
            ilst_keyValue.Add(new m_keyValue("@createTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_keyValue.Add(new m_keyValue("@flg", obj_model.flg));
            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 获得更新数据的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_baobei obj_model)
        {
            // The update sets every column except id, searchNo and createTime, so those three keep
            // their stored values. The target row is chosen by @id = obj_model.id. If no row has
            // that id, nothing changes.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_baobei set ");
            strSql.Append("pageIndex=@pageIndex,");
            strSql.Append("rowNo=@rowNo,");
            strSql.Append("baobeiId=@baobeiId,");
            strSql.Append("uname=@uname,");
            strSql.Append("baobeiUrl=@baobeiUrl,");
            strSql.Append("shopName=@shopName,");
            strSql.Append("loc=@loc,");
            strSql.Append("price=@price,");
            strSql.Append("shipmentFee=@shipmentFee,");
            strSql.Append("saleCount=@saleCount,");
            strSql.Append("pageUrl=@pageUrl,");
            strSql.Append("baobeiHtml=@baobeiHtml,");
            strSql.Append("flg=@flg");
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@pageIndex", obj_model.pageIndex));
            ilst_keyValue.Add(new m_keyValue("@rowNo", obj_model.rowNo));
            ilst_keyValue.Add(new m_keyValue("@baobeiId", obj_model.baobeiId));
            ilst_keyValue.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_keyValue.Add(new m_keyValue("@baobeiUrl", obj_model.baobeiUrl));
            ilst_keyValue.Add(new m_keyValue("@shopName", obj_model.shopName));
            ilst_keyValue.Add(new m_keyValue("@loc", obj_model.loc));
            ilst_keyValue.Add(new m_keyValue("@price", obj_model.price));
            ilst_keyValue.Add(new m_keyValue("@shipmentFee", obj_model.shipmentFee));
            ilst_keyValue.Add(new m_keyValue("@saleCount", obj_model.saleCount));
            ilst_keyValue.Add(new m_keyValue("@pageUrl", obj_model.pageUrl));
            ilst_keyValue.Add(new m_keyValue("@baobeiHtml", obj_model.baobeiHtml));
            ilst_keyValue.Add(new m_keyValue("@flg", obj_model.flg));
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 得到删除数据的sql语句
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes only the row whose id equals int_id; the id is sent as a parameter, not
            // spliced into the text.
            string str_sql = @"delete from tb_baobei 
                             where id=@id";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// 得到删除整张表的数据的sql语句
        /// </summary>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfDeleteAll()
        {
            // With @id bound to 1 the filter reads 1=1, which holds for every row, so the
            // statement removes the whole table's contents.
            string str_sql = "delete from tb_baobei where 1=@id";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", 1));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_baobei GetModel(int int_id)
        {
            // Reuses the search SQL with a single id condition and no extra text. Only the first
            // returned row is mapped, and null is returned when no row matches.
            IList<m_condition> ilst_cd = new List<m_condition>();
            ilst_cd.Add(new m_condition("id", int_id));
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_cd,"");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql,m_sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = ds.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据条件获得实例列表
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        public IList<m_baobei> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Every returned row is mapped in result order; when nothing matches an empty list is
            // returned, never null.
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql,m_sqlInfo.parm);
            IList<m_baobei> ilst_baobei = new List<m_baobei>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_baobei.Add(GetObject(dr_row));
                }
            }
            return ilst_baobei;
        }

        /// <summary>
        /// 根据条件获得数据集合：根据规范输入的条件查询数据
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the first result table as it comes back, with the selected column names and
            // without any orderNumber column.
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            return ds.Tables[0];
        }
        
        /// <summary>
        /// 根据条件获得分页对象：根据规范输入的条件查询数据
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="int_pageIndex"></param>
        /// <param name="int_pageSize"></param>
        /// <param name="str_orderByField"></param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo m_pageInfo = new m_pageInfo();
            // recordCount comes from a separate count query over the same conditions, so it gives
            // the total number of matches while recordList holds only the requested page.
            m_pageInfo.recordCount = GetCount(ilst_condition);

            //获得查询数据行集的sql
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition,"");
            //为获得分页数据的SQL
            string str_sql = CommonDALFun.EnablePageForSQL(m_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            // The parameter list built for the plain search is reused unchanged with the paged SQL
            // text from CommonDALFun.EnablePageForSQL.
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, m_sqlInfo.parm);
            IList<m_baobei> ilst_baobei = new List<m_baobei>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_baobei.Add(GetObject(dr_row));
                }
            }
            m_pageInfo.recordList = ilst_baobei;
            return m_pageInfo;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_baobei obj_model)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfAdd(obj_model);
            // The insert text adds no select of its own; the method returns whatever scalar
            // ExecuteForScalar yields, converted by DBConvert.ToInt32.
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }



        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="lisModel"></param>
        /// <returns></returns>
        public m_sqlTransReturn AddTran(IList<m_baobei> lisModel)
        {
            // Each model becomes one m_keyValue whose key is its insert SQL and whose value is its
            // parameter list, in input order. The whole list goes to SqlHelper.ExecuteSqlTran in
            // one call, and its m_sqlTransReturn is passed back unchanged. An empty input list
            // gives an empty batch.
            IList<m_keyValue> strSqlList = new List<m_keyValue>();
            foreach (m_baobei m in lisModel)
            {
                var info = GetSqlOfAdd(m);
                strSqlList.Add(new m_keyValue(info.sql, info.parm));
            }
            m_sqlTransReturn m_sqlInfo = SqlHelper.ExecuteSqlTran(StrDBConnStr, strSqlList, null);
            return m_sqlInfo;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_baobei obj_model)
        {
            // No result is returned, so the caller cannot tell here whether any row matched
            // obj_model.id.
            m_sqlInfo m_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }

        /// <summary>
        /// 删除整张表的数据
        /// </summary>
        public void DeleteAll()
        {
            // Clears every row of tb_baobei using the always-true filter from GetSqlOfDeleteAll.
            m_sqlInfo m_sqlInfo = GetSqlOfDeleteAll();
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }


    }
}
