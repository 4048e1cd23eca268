/*
 * Data access for deliver scan detail rows. Reads go through the view v_deliver_scan_detail, while
 * inserts, updates and deletes write to the table tb_deliver_scan_detail. The static GetSqlOf*
 * builders each return an m_sqlInfo holding SQL text and its parameter list, and the public
 * methods pass that to SqlHelper along with the connection string kept in StrDBConnStr. Filters
 * from an m_condition list become a WHERE fragment plus matching parameters through GetCondition,
 * and each result row is mapped to an m_deliver_scan_detail by GetObject.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using E.Common;
using E.DBUtility;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
namespace E.DAL
{	
	public class dal_deliver_scan_detail : DBManagerBase
	{
		#region 构造函数

		public dal_deliver_scan_detail () : base() { }

		/// <summary>
		/// Stores the given connection string in StrDBConnStr, which every query below uses; the
		/// parameterless constructor leaves whatever the base class sets.
		/// </summary>
		public dal_deliver_scan_detail (string conn) : base() 
		{
              this.StrDBConnStr=conn;
		}
		#endregion
		
		#region 基础方法
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists( string str_fieldName, object obj_value, int int_id)
        {
            // The check runs against the view, not the table, so it sees the same rows that
            // GetModel and GetList read.
            return SqlHelper.IsExist(StrDBConnStr, "v_deliver_scan_detail" ,str_fieldName, obj_value, int_id);
        }
       /// <summary>
		/// 获得记录数
		/// </summary>
		public int GetCount(IList<m_condition> ilst_condition)
		{
            IList<m_keyValue> ilst_parameters;
            // GetCondition returns the condition text and fills ilst_parameters with the values
            // for its placeholders; both go to GetCount together so the placeholders resolve.
            string strCondition = GetCondition(ilst_condition, out ilst_parameters);
			return SqlHelper.GetCount( StrDBConnStr ,"v_deliver_scan_detail", strCondition, ilst_parameters );
		}
        /// <summary>
		/// 从datatable中根据列名称的不同形式选择相应的值
		/// </summary>
		public m_deliver_scan_detail GetObject(DataRow dr_row)
		{
			 // Columns from orderNumber to importBatchNo are set only when the row's table has
			 // them, so rows from queries without those columns still map. Every column from id
			 // onward is read without a check, so a row missing any of them throws. GetSqlOfSearch
			 // does not select orderNumber, so models built from this class's own queries keep the
			 // default value for it.
			 m_deliver_scan_detail _model=new m_deliver_scan_detail();
			
            if(dr_row.Table.Columns.Contains("orderNumber"))
			{	
				_model.orderNumber=DBConvert.ToInt32(dr_row["orderNumber"]);
			}
            if(dr_row.Table.Columns.Contains("passName"))
			{	
				_model.passName=DBConvert.ToString(dr_row["passName"]);
			}
            if(dr_row.Table.Columns.Contains("udate"))
			{	
				_model.udate=DBConvert.ToString(dr_row["udate"]);
			}
            if(dr_row.Table.Columns.Contains("docNo"))
			{	
				_model.docNo=DBConvert.ToString(dr_row["docNo"]);
			}
            if(dr_row.Table.Columns.Contains("customerCode"))
			{	
				_model.customerCode=DBConvert.ToString(dr_row["customerCode"]);
			}
            if(dr_row.Table.Columns.Contains("customerName"))
			{	
				_model.customerName=DBConvert.ToString(dr_row["customerName"]);
			}
            if(dr_row.Table.Columns.Contains("zyremark"))
			{	
				_model.zyremark=DBConvert.ToString(dr_row["zyremark"]);
			}
            if(dr_row.Table.Columns.Contains("headcreater"))
			{	
				_model.headcreater=DBConvert.ToString(dr_row["headcreater"]);
			}
            if(dr_row.Table.Columns.Contains("passDate"))
			{	
				_model.passDate=DBConvert.ToString(dr_row["passDate"]);
			}
            if(dr_row.Table.Columns.Contains("headStatus"))
			{	
				_model.headStatus=DBConvert.ToString(dr_row["headStatus"]);
			}
            if(dr_row.Table.Columns.Contains("importDate"))
			{	
				_model.importDate=DBConvert.ToString(dr_row["importDate"]);
			}
            if(dr_row.Table.Columns.Contains("importGuid"))
			{	
				_model.importGuid=DBConvert.ToString(dr_row["importGuid"]);
			}
            if(dr_row.Table.Columns.Contains("importBatchNo"))
			{	
				_model.importBatchNo=DBConvert.ToString(dr_row["importBatchNo"]);
			}
			_model.id=DBConvert.ToInt32(dr_row["id"]);
			_model.headId=DBConvert.ToInt32(dr_row["headId"]);
			_model.scanType=DBConvert.ToString(dr_row["scanType"]);
			_model.goodsCode=DBConvert.ToString(dr_row["goodsCode"]);
			_model.sn=DBConvert.ToString(dr_row["sn"]);
			_model.batchNo=DBConvert.ToString(dr_row["batchNo"]);
			_model.goodsName=DBConvert.ToString(dr_row["goodsName"]);
			_model.udesc=DBConvert.ToString(dr_row["udesc"]);
			_model.unit=DBConvert.ToString(dr_row["unit"]);
			// qty and price are carried as strings, not numbers, in both directions.
			_model.qty=DBConvert.ToString(dr_row["qty"]);
			_model.price=DBConvert.ToString(dr_row["price"]);
			_model.creater=DBConvert.ToString(dr_row["creater"]);
			_model.creatDate=DBConvert.ToString(dr_row["creatDate"]);
			_model.downloadNo=DBConvert.ToString(dr_row["downloadNo"]);
			return _model;
		}
        #endregion
		#region 拼写查询条件

		internal static m_sqlInfo GetSqlOfSearch( IList<m_condition> ilst_condition, string str_extraCondition)
		{
			IList<m_keyValue> ilst_parameters ;
            StringBuilder strSql=new StringBuilder();
            // The constant 1=1 keeps the WHERE clause valid when there are no conditions. The
            // condition text and str_extraCondition are appended straight after it, so any
            // non-empty fragment has to begin with its own connector.
            strSql.Append(@"select passName,udate,docNo,customerCode,customerName,zyremark,headcreater,passDate,headStatus,importDate,importGuid,importBatchNo,id,headId,scanType,goodsCode,sn,batchNo,goodsName,udesc,unit,qty,price,creater,creatDate,downloadNo 
                          From v_deliver_scan_detail where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parameters));
            // str_extraCondition is appended verbatim and adds no parameters.
            strSql.Append(str_extraCondition);
			return new m_sqlInfo( strSql.ToString(), ilst_parameters);
		}
		internal static m_sqlInfo GetSqlOfAdd(m_deliver_scan_detail obj_model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_deliver_scan_detail(");
			// id is not in the column list; the database assigns it.
			strSql.Append("headId,scanType,goodsCode,sn,batchNo,goodsName,udesc,unit,qty,price,creater,creatDate,downloadNo)");
			strSql.Append(" values (");
			// The trailing select @@identity returns the id generated by this insert, and Add
			// reads it through ExecuteForScalar.
			strSql.Append("@headId,@scanType,@goodsCode,@sn,@batchNo,@goodsName,@udesc,@unit,@qty,@price,@creater,@creatDate,@downloadNo);select @@identity");
			IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
			ilst_parameters.Add(new m_keyValue("@headId", obj_model.headId));
			ilst_parameters.Add(new m_keyValue("@scanType", obj_model.scanType));
			ilst_parameters.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
			ilst_parameters.Add(new m_keyValue("@sn", obj_model.sn));
			ilst_parameters.Add(new m_keyValue("@batchNo", obj_model.batchNo));
			ilst_parameters.Add(new m_keyValue("@goodsName", obj_model.goodsName));
			ilst_parameters.Add(new m_keyValue("@udesc", obj_model.udesc));
			ilst_parameters.Add(new m_keyValue("@unit", obj_model.unit));
			ilst_parameters.Add(new m_keyValue("@qty", obj_model.qty));
			ilst_parameters.Add(new m_keyValue("@price", obj_model.price));
			ilst_parameters.Add(new m_keyValue("@creater", obj_model.creater));
			ilst_parameters.Add(new m_keyValue("@creatDate", obj_model.creatDate));
			ilst_parameters.Add(new m_keyValue("@downloadNo", obj_model.downloadNo));
			return new m_sqlInfo(strSql.ToString(), ilst_parameters);
		}
		
		internal static m_sqlInfo GetSqlOfUpdate(m_deliver_scan_detail obj_model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tb_deliver_scan_detail set ");
			strSql.Append("headId=@headId,");
			strSql.Append("scanType=@scanType,");
			strSql.Append("goodsCode=@goodsCode,");
			strSql.Append("sn=@sn,");
			strSql.Append("batchNo=@batchNo,");
			strSql.Append("goodsName=@goodsName,");
			strSql.Append("udesc=@udesc,");
			strSql.Append("unit=@unit,");
			strSql.Append("qty=@qty,");
			strSql.Append("price=@price,");
			strSql.Append("creater=@creater,");
			strSql.Append("creatDate=@creatDate,");
			strSql.Append("downloadNo=@downloadNo");
			// Matches on id alone and overwrites every listed column, so any field left unset on
			// the model is written as its default.
			strSql.Append(" where id=@id ");
			IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
			ilst_parameters.Add(new m_keyValue("@id", obj_model.id));
			ilst_parameters.Add(new m_keyValue("@headId", obj_model.headId));
			ilst_parameters.Add(new m_keyValue("@scanType", obj_model.scanType));
			ilst_parameters.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
			ilst_parameters.Add(new m_keyValue("@sn", obj_model.sn));
			ilst_parameters.Add(new m_keyValue("@batchNo", obj_model.batchNo));
			ilst_parameters.Add(new m_keyValue("@goodsName", obj_model.goodsName));
			ilst_parameters.Add(new m_keyValue("@udesc", obj_model.udesc));
			ilst_parameters.Add(new m_keyValue("@unit", obj_model.unit));
			ilst_parameters.Add(new m_keyValue("@qty", obj_model.qty));
			ilst_parameters.Add(new m_keyValue("@price", obj_model.price));
			ilst_parameters.Add(new m_keyValue("@creater", obj_model.creater));
			ilst_parameters.Add(new m_keyValue("@creatDate", obj_model.creatDate));
			ilst_parameters.Add(new m_keyValue("@downloadNo", obj_model.downloadNo));
			return new m_sqlInfo(strSql.ToString(), ilst_parameters);
		}
		internal static m_sqlInfo GetSqlOfDelete(int int_id)
		{
			// Deletes from the table by id; GetSqlOfDelete builds one statement per id, and
			// DeleteByTran reuses it in a loop.
			string strsql=@"delete from tb_deliver_scan_detail 
                             where id=@id";
			IList<m_keyValue> ilst_parameters	= new List<m_keyValue>();
			ilst_parameters.Add( new m_keyValue("@id", int_id));
			return new m_sqlInfo( strsql, ilst_parameters);
		}
		#endregion

		#region 公有方法

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public m_deliver_scan_detail GetModel(int int_id)
		{
			IList<m_condition> ilst_condition =new List<m_condition>();
			ilst_condition.Add(new m_condition("id", int_id));
			// An empty extra condition means the query filters on id only.
			m_sqlInfo objSql = GetSqlOfSearch(ilst_condition,"");
			DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);
			// Only the first returned row is used, and null is returned when the id matches
			// nothing.
			if(ds.Tables[0].Rows.Count > 0)
			{
				 DataRow dr_row=ds.Tables[0].Rows[0];
				return GetObject(dr_row);
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<m_deliver_scan_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet dataSet=SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);
			IList<m_deliver_scan_detail> ilst_Model = new List<m_deliver_scan_detail>();
			// With no rows, an empty list is returned, not null.
			if (dataSet.Tables[0].Rows.Count > 0)
			{ 
				foreach (DataRow dr_row in dataSet.Tables[0].Rows)
				{
					ilst_Model.Add(GetObject(dr_row));
				}
			}
			return ilst_Model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet dataSet=SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);
			return dataSet.Tables[0];
		}
        /// <summary>
		/// 获得数据列表(分页)
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
			m_pageInfo pageInfo = new m_pageInfo();
			// The count is a separate query run before the page query, so recordCount covers every
			// matching row, not just the rows on this page.
			pageInfo.recordCount = GetCount(ilst_condition);

			m_sqlInfo objSql = GetSqlOfSearch(ilst_condition,"");

			// CommonDALFun.EnablePageForSQL rewrites the search SQL for the requested page and
			// order; the search's parameters are reused unchanged.
			string sql_page = CommonDALFun.EnablePageForSQL(objSql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dataSet=SqlHelper.ExecuteForDataSet(StrDBConnStr, sql_page, objSql.parm);
			IList<m_deliver_scan_detail> ilst_Model = new List<m_deliver_scan_detail>();
			if (dataSet.Tables[0].Rows.Count > 0)
			{ 
				foreach (DataRow dr_row in dataSet.Tables[0].Rows)
				{
					ilst_Model.Add(GetObject(dr_row));
				}
			}
			pageInfo.recordList =  ilst_Model;
			return pageInfo;
		}
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(m_deliver_scan_detail obj_model)
		{			
			 m_sqlInfo obj_sql = GetSqlOfAdd (obj_model); 
			 object obj=SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sql.sql, obj_sql.parm);
			// The scalar from select @@identity is converted to int and becomes the new row's id.
			return  DBConvert.ToInt32(obj);
		}
        /// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_deliver_scan_detail obj_model)
		{
            m_sqlInfo obj_sql=GetSqlOfUpdate(obj_model);  
			SqlHelper.ExecuteSql (StrDBConnStr, obj_sql.sql, obj_sql.parm);
		}
        /// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int int_id)
		{
			IList<m_keyValue> ilst_SqlAndParam = new List<m_keyValue>();
            m_sqlInfo objSql = GetSqlOfDelete(int_id);
			// ExecuteSqlTran takes a list of m_keyValue pairs with the SQL text as key and its
			// parameters as value, so the single delete is wrapped in a one-item list.
			ilst_SqlAndParam.Add(new m_keyValue(objSql.sql, objSql.parm));

			SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_SqlAndParam, null);
		}
       /// <summary>
		/// 根据id批量删除数据
		/// </summary>
		public void DeleteByTran(IList<int> ilst_idList)
		{
            // An empty id list returns at once without touching the database.
            if (ilst_idList.Count == 0)
			{
				return ;
			}
			IList<m_keyValue> ilst_SqlAndParam	= new List<m_keyValue>();
			// Builds one delete per id and runs them all in a single ExecuteSqlTran call.
			for(int i=0;i<ilst_idList.Count;i++)
			{
                m_sqlInfo objSql = GetSqlOfDelete(ilst_idList[i]);
				ilst_SqlAndParam.Add(new m_keyValue(objSql.sql, objSql.parm));
			}
			SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_SqlAndParam, null);
		}
	
		#endregion
	}
   
}
