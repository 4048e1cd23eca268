/*
 * Reads and writes the merge records that group orders under a merge number, with each record
 * holding an order number, a box number and a default flag. Every read runs against the view
 * v_sales_order_merge, which carries extra shop, buyer, date and logistics columns. Every write
 * goes to the table tb_sales_order_merge and touches only mergeNo, orderNo, boxNo and isDefault.
 * Each read and write builds an m_sqlInfo pair (SQL text plus a parameter list) in a static
 * GetSqlOf... helper, runs it through SqlHelper, and turns rows into models with GetObject.
 * Multi-statement changes are collected as SQL/parameter pairs and handed to
 * SqlHelper.ExecuteSqlTran as one batch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using E.DBUtility;
using E.DAL.cmn_fun;
using E.Model;
using E.Model.common;
using E.Common;

namespace E.DAL
{
    	/// <summary>
    	/// Data access for merge records; every public method runs against the connection string
    	/// held in StrDBConnStr.
    	/// </summary>
    	public class dal_sales_order_merge
		:DBManagerBase
	{
        public dal_sales_order_merge()
        { }
        /// <summary>
        /// Stores the connection string that every query and command in this class uses.
        /// </summary>
        public dal_sales_order_merge(string conn)
        {
            this.StrDBConnStr = conn;
        }

        #region Exists

		/// <summary>
		/// 记录是否存在
		/// </summary>
		public  bool Exists(string str_fieldName,object obj_value,int int_id)
		{
			// Delegates to SqlHelper.IsExist against the view, so any view column can be used as
			// str_fieldName.
			return SqlHelper.IsExist(StrDBConnStr,"v_sales_order_merge",str_fieldName,obj_value,int_id);
		}


		#endregion  Exists

        #region GetCount

		/// <summary>
        /// 得到数据条数
		/// </summary>
        public  int GetCount(IList<m_condition> ilst_condition)
		{
               IList<m_keyValue> ilst_parm;
               // GetCondition turns the condition list into SQL text and fills ilst_parm with the
               // matching parameters; both go to SqlHelper.GetCount so the count uses the same
               // filter as the searches.
               string str_cond = DBManagerBase.GetCondition(ilst_condition,out ilst_parm);
               return SqlHelper.GetCount(StrDBConnStr, "v_sales_order_merge", str_cond, ilst_parm);
		}
        
        #endregion

        #region GetObject

        /// <summary>
        /// Maps one result row to a model. The guarded blocks copy optional view columns only when
        /// the row's table contains them, so a row without such a column leaves that property at
        /// its default.
        /// </summary>
        private m_sales_order_merge GetObject(DataRow dr_row)
        {
            m_sales_order_merge obj_Model = new m_sales_order_merge();

            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_Model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            if (dr_row.Table.Columns.Contains("createOrderTime"))
            {
                obj_Model.createOrderTime = DBConvert.ToString(dr_row["createOrderTime"]);
            }

            if (dr_row.Table.Columns.Contains("shopId"))
            {
                obj_Model.shopId = DBConvert.ToInt32(dr_row["shopId"]);
            }
            if (dr_row.Table.Columns.Contains("shopName"))
            {
                obj_Model.shopName = DBConvert.ToString(dr_row["shopName"]);
            }
            if (dr_row.Table.Columns.Contains("buyerCode"))
            {
                obj_Model.buyerCode = DBConvert.ToString(dr_row["buyerCode"]);
            }
            if (dr_row.Table.Columns.Contains("sendDate"))
            {
                obj_Model.sendDate = DBConvert.ToString(dr_row["sendDate"]);
            }

            if (dr_row.Table.Columns.Contains("y"))
            {
                obj_Model.y = DBConvert.ToString(dr_row["y"]);
            }
            if (dr_row.Table.Columns.Contains("m"))
            {
                obj_Model.m = DBConvert.ToString(dr_row["m"]);
            }
            if (dr_row.Table.Columns.Contains("d"))
            {
                obj_Model.d = DBConvert.ToString(dr_row["d"]);
            }

            if (dr_row.Table.Columns.Contains("innerStatus"))
            {
                obj_Model.innerStatus = DBConvert.ToString(dr_row["innerStatus"]);
            }

            if (dr_row.Table.Columns.Contains("recipientAddress"))
            {
                obj_Model.recipientAddress = DBConvert.ToString(dr_row["recipientAddress"]);
            }
            if (dr_row.Table.Columns.Contains("recipientAddress"))
            {
                obj_Model.recipientAddress = DBConvert.ToString(dr_row["recipientAddress"]);
            }
            if (dr_row.Table.Columns.Contains("isDefaultName"))
            {
                obj_Model.isDefaultName = DBConvert.ToString(dr_row["isDefaultName"]);
            }
            if (dr_row.Table.Columns.Contains("operationName"))
            {
                obj_Model.operationName = DBConvert.ToString(dr_row["operationName"]);
            }
            if (dr_row.Table.Columns.Contains("logisticsCompany"))
            {
                obj_Model.logisticsCompany = DBConvert.ToString(dr_row["logisticsCompany"]);
            }
            if (dr_row.Table.Columns.Contains("logisticsNo"))
            {
                obj_Model.logisticsNo = DBConvert.ToString(dr_row["logisticsNo"]);
            }
            if (dr_row.Table.Columns.Contains("logisticsfee"))
            {
                obj_Model.logisticsfee = DBConvert.ToString(dr_row["logisticsfee"]);
            }

            // These columns are read without a Contains check, so the row must carry all of them
            // or the DataRow indexer throws; GetSqlOfSearch selects every one of them.
            obj_Model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_Model.mergeNo = DBConvert.ToString(dr_row["mergeNo"]);
            obj_Model.orderNo = DBConvert.ToString(dr_row["orderNo"]);
            obj_Model.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            obj_Model.isDefault = DBConvert.ToInt32(dr_row["isDefault"]);
            obj_Model.createOrderTime = DBConvert.ToString(dr_row["createOrderTime"]);
            obj_Model.shopId = DBConvert.ToInt32(dr_row["shopId"]);
            obj_Model.shopName = DBConvert.ToString(dr_row["shopName"]);
            obj_Model.buyerCode = DBConvert.ToString(dr_row["buyerCode"]);
            obj_Model.y = DBConvert.ToString(dr_row["y"]);
            obj_Model.m = DBConvert.ToString(dr_row["m"]);
            obj_Model.d = DBConvert.ToString(dr_row["d"]);
            obj_Model.sendDate = DBConvert.ToString(dr_row["sendDate"]);
            return obj_Model;
        }
        #endregion

        #region GetSqlForSearch
        /// <summary>
        /// Builds the shared select over the view used by GetModel, GetList, GetDataTable and
        /// GetListForPage. The generated conditions come first and str_extraCondition is appended
        /// verbatim after them, so callers put any ordering or extra clause there.
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
		{			
            IList<m_keyValue> ilst_parm;
			StringBuilder strSql=new StringBuilder();
			// "where 1=1" keeps the statement valid even when no condition text and no extra
			// condition are appended.
			strSql.Append("select id,mergeNo,orderNo,boxNo,isDefault,isDefaultName,operationName,createOrderTime,shopId,shopName,buyerCode,y,m,d,sendDate,innerStatus,recipientAddress,logisticsCompany,logisticsNo,logisticsfee  \r\n                               From v_sales_order_merge where 1=1 ");
            strSql.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_parm));                                
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
		}
		/// <summary>
		/// 增加一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_sales_order_merge obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_sales_order_merge(");
            strSql.Append("mergeNo,orderNo,boxNo,isDefault)");
            strSql.Append(" values (");
            // "select @@identity" returns the identity value generated by the insert, which Add
            // reads back through ExecuteForScalar.
            strSql.Append("@mergeNo,@orderNo,@boxNo,@isDefault);select @@identity");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@mergeNo", obj_model.mergeNo));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parm.Add(new m_keyValue("@isDefault", obj_model.isDefault));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_sales_order_merge obj_model)
        {
            // Rewrites only the four stored columns of the row whose id matches obj_model.id;
            // view-only fields on the model are ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_sales_order_merge set ");
            strSql.Append("mergeNo=@mergeNo,");
            strSql.Append("orderNo=@orderNo,");
            strSql.Append("boxNo=@boxNo,");
            strSql.Append("isDefault=@isDefault");
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@mergeNo", obj_model.mergeNo));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parm.Add(new m_keyValue("@isDefault", obj_model.isDefault));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes a single record by id; a missing id deletes nothing.
            string str_sql = @"delete from tb_sales_order_merge 
                               where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_parm);
        }
        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public  m_sales_order_merge GetModel(int int_id)
        {

            // Looks up by primary key through the shared search SQL, so the full set of view
            // columns comes back.
            IList<m_condition> ilst_cond = new List<m_condition>();
            ilst_cond.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = dal_sales_order_merge.GetSqlOfSearch(ilst_cond, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // An empty result gives null rather than an exception, so callers must check for null.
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
        public m_sales_order_merge GetModel(string str_orderNo)
        {

            // Same lookup keyed by order number. If several records share the order number, only
            // the first row returned is mapped, and the SQL has no order by, so which one is not
            // fixed.
            IList<m_condition> ilst_cond = new List<m_condition>();
            ilst_cond.Add(new m_condition("orderNo", str_orderNo));
            m_sqlInfo obj_sqlInfo = dal_sales_order_merge.GetSqlOfSearch(ilst_cond,"");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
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


        #region HQ
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<m_sales_order_merge> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns every matching row as a model; an empty result gives an empty list, never
            // null.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_sales_order_merge> ilst_obj_list = new List<m_sales_order_merge>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_obj_list.Add(GetObject(dr_row));
                }
            }
            return ilst_obj_list;
        }
        #endregion

        #region GetDataTable

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the first result table as is, with the view's column names, without mapping
            // to models.
            return ds.Tables[0];
        }
        #endregion

        #region

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            #region 计算总记录数
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // recordCount comes from a separate count query with the same conditions, so it is the
            // total across all pages, not the size of this page.
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);
            #endregion

            m_sqlInfo obj_sqlInfo = dal_sales_order_merge.GetSqlOfSearch(ilst_condition, "");
            // The plain search SQL is wrapped by EnablePageForSQL with the page index, page size
            // and sort field; no extra condition is added for paged searches.
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);


            // The parameter list built with the search SQL is reused, since the paging wrapper
            // only changes the SQL text.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_sql, obj_sqlInfo.parm);

            IList<m_sales_order_merge> ilst_obj_list = new List<m_sales_order_merge>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_obj_list.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_obj_list;
            return obj_pageInfo;

        }
        #endregion


        #region Add

        public int Add(m_sales_order_merge obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj_rtValue = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // The scalar from the identity select is converted to int, giving the new record's id.
            return DBConvert.ToInt32(obj_rtValue);
        }
        /// <summary>
        /// 事务处理（增加多个对象）
        /// </summary>
        public void AddByTran(IList<m_sales_order_merge> ilst_sales_order_merge)
        {
            // Builds one insert per model and sends them as a single batch; unlike Add, it returns
            // no ids.
            IList<m_keyValue> iList_sql = new List<m_keyValue>();
            foreach (m_sales_order_merge obj_OrderMerge in ilst_sales_order_merge)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_OrderMerge);
                iList_sql.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, iList_sql, null);
        }
        #endregion
        #region Update

        public  void Update(m_sales_order_merge obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 用事务实现合并订单（改变是否是默认订单状态语句）
        /// </summary>
        public m_sqlTransReturn UpdateMasterTran(m_sales_order_merge obj_model)
        {
            // Makes one record the default of its merge group in two steps whose order matters:
            // first every record with obj_model.mergeNo is set to 0, then the record with
            // obj_model.id is set to 1. For a group with ids 5, 6 and 7 and id 6 chosen, step one
            // sets all three to 0 and step two sets 6 to 1. Reversing the steps would end with no
            // default.
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();

            //将该合并订单中其它订单设置为不是默认订单
            string sql1 = "update tb_sales_order_merge set isDefault=@isDefault where mergeNo=@mergeNo";
            IList<m_keyValue> ilst_trans1 = new List<m_keyValue>();
            ilst_trans1.Add(new m_keyValue("@isDefault", 0));
            ilst_trans1.Add(new m_keyValue("@mergeNo", obj_model.mergeNo));

            ilst_trans.Add(new m_keyValue(sql1, ilst_trans1));

            //将当前选择的订单设为默认订单
            string sql2 = "update tb_sales_order_merge set isDefault=@isDefault where id=@id";
            IList<m_keyValue> ilst_trans2 = new List<m_keyValue>();
            ilst_trans2.Add(new m_keyValue("@isDefault", 1));
            ilst_trans2.Add(new m_keyValue("@id", obj_model.id));

            ilst_trans.Add(new m_keyValue(sql2, ilst_trans2));

            // Both updates go to ExecuteSqlTran as one list, and its result object is returned to
            // the caller unchanged.
            return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_trans, null);
        }


        /// <summary>
        /// 用事务按箱号删除合并订单记录
        /// </summary>
        public m_sqlTransReturn DeleteTranForBoxNo(IList<string> ilstBoxNo)
        {
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();

            // Adds one delete per box number. Duplicate box numbers give repeated deletes, and an
            // empty list still sends an empty batch.
            foreach (string strBoxNo in ilstBoxNo)
            {
                //删除该订单
                string sql1 = "delete from tb_sales_order_merge where boxNo=@boxNo";
                IList<m_keyValue> ilst_trans1 = new List<m_keyValue>();
                ilst_trans1.Add(new m_keyValue("@boxNo", strBoxNo));
                ilst_trans.Add(new m_keyValue(sql1, ilst_trans1));
            }

            // All deletes go to ExecuteSqlTran together, and its result is returned to the caller.
            return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_trans, null);
        }
        /// <summary>
        /// 删除合并单号下的所有记录
        /// </summary>
        public void DeleteAll(string str_mergeNo)
        {
            // Removes every record in the merge group, default or not, in one statement outside
            // any batch.
            string sql1 = "delete from tb_sales_order_merge where mergeNo=@mergeNo";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@mergeNo", str_mergeNo));

            SqlHelper.ExecuteSql(this.StrDBConnStr, sql1, ilst_parm);
        }
        #endregion

    }
}
