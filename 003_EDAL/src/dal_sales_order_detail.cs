/*
 * Reads sales order detail records through the view v_sales_order_detail and writes them to the
 * table tb_sales_order_detail. The static GetSqlOf* methods each build SQL text and a matching
 * parameter list, packed into an m_sqlInfo. The public methods pass that pair to SqlHelper, using
 * the connection string in StrDBConnStr, and map returned rows to m_sales_order_detail through
 * GetObject. Search conditions become a WHERE fragment plus parameters via GetCondition, appended
 * after "where 1=1". The paging methods count first and then wrap the search SQL with
 * CommonDALFun.EnablePageForSQL. The batch methods queue several statements and hand them to
 * SqlHelper.ExecuteSqlTran in one call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.DBUtility;
using E.DAL.cmn_fun;
using E.Common;

namespace E.DAL
{	
	/// <summary>
	/// 数据访问类:dal_sales_order_detail
	/// </summary>
    public class dal_sales_order_detail : DBManagerBase
	{
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase sets it; use the string overload to supply a
        /// connection string explicitly.
        /// </summary>
        public dal_sales_order_detail()
		{}

        public dal_sales_order_detail(string conn)
		{
            // Every query and command in this class reads StrDBConnStr, so this value decides
            // which database all methods use.
            this.StrDBConnStr = conn;
		}


		/// <summary>
        /// 判断记录是否存在
		/// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">值</param>
        /// <param name="int_id">排除,如果不排除传入0即可</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName,object obj_value,int int_id)
		{
            // Checks the view rather than tb_sales_order_detail, so it sees the same rows as the
            // search methods.
            return SqlHelper.IsExist(this.StrDBConnStr, "v_sales_order_detail", str_fieldName, obj_value, int_id);
		}

        /// <summary>
        /// 查询数量
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition returns the WHERE fragment and fills ilst_parm through the out
            // argument; the fragment refers to those parameter names, so the two must be passed on
            // together.
            string str_condition = GetCondition(ilst_condition,out ilst_parm);
            return SqlHelper.GetCount(this.StrDBConnStr, "v_sales_order_detail", str_condition, ilst_parm);
        }

		#region  通用部分

        /// <summary>
        /// Maps one result row to a model. Columns from orderNumber through payTime are copied only
        /// when the row's table has them. orderNumber is not in GetSqlOfSearch's select list, so it
        /// is filled only when the executed SQL adds such a column.
        /// </summary>
        private m_sales_order_detail GetObject(DataRow dr_row)
		{
            m_sales_order_detail obj_rtn = new m_sales_order_detail();

            if (dr_row.Table.Columns.Contains("orderNumber"))
			{
                obj_rtn.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
			}
            if (dr_row.Table.Columns.Contains("shopId"))
            {
                obj_rtn.shopId = E.Common.DBConvert.ToInt32(dr_row["shopId"]);
            }
            if (dr_row.Table.Columns.Contains("shopName"))
            {
                obj_rtn.shopName = E.Common.DBConvert.ToString(dr_row["shopName"]);
            }
            if (dr_row.Table.Columns.Contains("orderSysNo"))
            {
                obj_rtn.orderSysNo = E.Common.DBConvert.ToString(dr_row["orderSysNo"]);
            }
            if (dr_row.Table.Columns.Contains("buyerNick"))
            {
                obj_rtn.buyerNick = E.Common.DBConvert.ToString(dr_row["buyerNick"]);
            }

            if (dr_row.Table.Columns.Contains("receiverName"))
            {
                obj_rtn.receiverName = E.Common.DBConvert.ToString(dr_row["receiverName"]);
            }

            if (dr_row.Table.Columns.Contains("receiverPhone"))
            {
                obj_rtn.receiverPhone = E.Common.DBConvert.ToString(dr_row["receiverPhone"]);
            }
            if (dr_row.Table.Columns.Contains("receiverMobile"))
            {
                obj_rtn.receiverMobile = E.Common.DBConvert.ToString(dr_row["receiverMobile"]);
            }
            if (dr_row.Table.Columns.Contains("packQty"))
            {
                obj_rtn.packQty = E.Common.DBConvert.ToString(dr_row["packQty"]);
            }            
            if (dr_row.Table.Columns.Contains("nopackQty"))
            {
                obj_rtn.nopackQty = E.Common.DBConvert.ToString(dr_row["nopackQty"]);
            }
            if (dr_row.Table.Columns.Contains("createOrderTime"))
            {
                obj_rtn.createOrderTime = E.Common.DBConvert.ToDateTimeByFormat(dr_row["createOrderTime"]);
            }
            if (dr_row.Table.Columns.Contains("payTime"))
            {
                obj_rtn.payTime = E.Common.DBConvert.ToDateTimeByFormat(dr_row["payTime"]);
            }

            // From here columns are read without a Contains check, so any query whose rows reach
            // GetObject must select all of them, or the DataRow indexer throws an
            // ArgumentException.
            obj_rtn.id = E.Common.DBConvert.ToInt32(dr_row["id"]);
            obj_rtn.orderNo = E.Common.DBConvert.ToString(dr_row["orderNo"]);
            obj_rtn.goodsTitle = E.Common.DBConvert.ToString(dr_row["goodsTitle"]);
            obj_rtn.picUrl = E.Common.DBConvert.ToString(dr_row["picUrl"]);
            obj_rtn.inPrice = E.Common.DBConvert.ToString(dr_row["inPrice"]);
            obj_rtn.salesPrice = E.Common.DBConvert.ToString(dr_row["salesPrice"]);
            obj_rtn.qty = E.Common.DBConvert.ToString(dr_row["qty"]);
            obj_rtn.adjust_fee = E.Common.DBConvert.ToString(dr_row["adjust_fee"]);
            obj_rtn.discount_fee = E.Common.DBConvert.ToString(dr_row["discount_fee"]);
            obj_rtn.total_fee = E.Common.DBConvert.ToString(dr_row["total_fee"]);
            obj_rtn.outerSkuCode = E.Common.DBConvert.ToString(dr_row["outerSkuCode"]);
            obj_rtn.goodsCode = E.Common.DBConvert.ToString(dr_row["goodsCode"]);
            obj_rtn.goodsPropertiesName = E.Common.DBConvert.ToString(dr_row["goodsPropertiesName"]);
            obj_rtn.meal = E.Common.DBConvert.ToString(dr_row["meal"]);
            obj_rtn.sellerMemo = E.Common.DBConvert.ToString(dr_row["sellerMemo"]);
            obj_rtn.status = E.Common.DBConvert.ToString(dr_row["status"]);
            obj_rtn.skuCode = E.Common.DBConvert.ToString(dr_row["skuCode"]);
            return obj_rtn;
		}
		#endregion

		#region SQL
        /// <summary>
        /// 查询语句
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition">额外的sql条件</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // The select list includes the shop, buyer, receiver, time and pack-quantity columns,
            // which GetSqlOfAdd and GetSqlOfUpdate never write. "where 1=1" lets the condition
            // fragment and the extra condition be appended directly, so each must be empty or
            // begin with something that can follow a WHERE clause, such as AND or ORDER BY.
            strSql.Append(@"select shopId,shopName,orderSysNo,buyerNick,receiverName,receiverPhone,receiverMobile,createOrderTime,payTime,id,orderNo,goodsTitle,picUrl,inPrice,salesPrice,qty,packQty,nopackQty,adjust_fee,discount_fee,total_fee,outerSkuCode,goodsCode,goodsPropertiesName,meal,sellerMemo,status,skuCode 
                            From v_sales_order_detail where 1=1 ");
            strSql.Append(GetCondition(ilst_condition,out ilst_parm));
            // str_extraCondition is appended verbatim after the generated conditions and brings no
            // parameters; ilst_parm holds only those from GetCondition.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

		/// <summary>
		/// 返回增加语句
		/// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_sales_order_detail obj_model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_sales_order_detail(");
            strSql.Append("orderNo,goodsTitle,picUrl,inPrice,salesPrice,qty,adjust_fee,discount_fee,total_fee,outerSkuCode,goodsCode,goodsPropertiesName,meal,sellerMemo,status,skuCode)");
            strSql.Append(" values (");
            // The trailing "select @@identity" makes the batch return the generated id, which Add
            // reads through ExecuteForScalar. AddByTran runs the same text but does not read that
            // value. id is not in the column list, so the database supplies it.
            strSql.Append("@orderNo,@goodsTitle,@picUrl,@inPrice,@salesPrice,@qty,@adjust_fee,@discount_fee,@total_fee,@outerSkuCode,@goodsCode,@goodsPropertiesName,@meal,@sellerMemo,@status,@skuCode);select @@identity");
            // Each placeholder in the VALUES list needs an entry here with the same name; if one
            // is missing, SQL Server rejects the statement at execution because the variable is
            // undeclared.
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();

            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_parm.Add(new m_keyValue("@picUrl", obj_model.picUrl));
            ilst_parm.Add(new m_keyValue("@inPrice", obj_model.inPrice));
            ilst_parm.Add(new m_keyValue("@salesPrice", obj_model.salesPrice));
            ilst_parm.Add(new m_keyValue("@qty", obj_model.qty));

            ilst_parm.Add(new m_keyValue("@adjust_fee", obj_model.adjust_fee));
            ilst_parm.Add(new m_keyValue("@discount_fee", obj_model.discount_fee));
            ilst_parm.Add(new m_keyValue("@total_fee", obj_model.total_fee));

            ilst_parm.Add(new m_keyValue("@outerSkuCode", obj_model.outerSkuCode));
            ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsPropertiesName", obj_model.goodsPropertiesName));
            ilst_parm.Add(new m_keyValue("@meal", obj_model.meal));

            ilst_parm.Add(new m_keyValue("@sellerMemo", obj_model.sellerMemo));
            ilst_parm.Add(new m_keyValue("@status", obj_model.status));
            ilst_parm.Add(new m_keyValue("@skuCode", obj_model.skuCode));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
		}

        /// <summary>
        /// 更新语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_sales_order_detail obj_model)
		{
            // Writes all 16 columns from obj_model by id. Fields the caller left unset are written
            // as they stand rather than skipped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_sales_order_detail set ");
            strSql.Append("orderNo=@orderNo,");
            strSql.Append("goodsTitle=@goodsTitle,");
            strSql.Append("picUrl=@picUrl,");
            strSql.Append("inPrice=@inPrice,");
            strSql.Append("salesPrice=@salesPrice,");
            strSql.Append("qty=@qty,");
            strSql.Append("adjust_fee=@adjust_fee,");
            strSql.Append("discount_fee=@discount_fee,");
            strSql.Append("total_fee=@total_fee,");
            strSql.Append("outerSkuCode=@outerSkuCode,");
            strSql.Append("goodsCode=@goodsCode,");
            strSql.Append("goodsPropertiesName=@goodsPropertiesName,");
            strSql.Append("meal=@meal,");
            strSql.Append("sellerMemo=@sellerMemo,");
            strSql.Append("status=@status,");
            strSql.Append("skuCode=@skuCode");
            // If obj_model.id matches no row, nothing changes; Update does not look at the
            // affected row count.
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_parm.Add(new m_keyValue("@picUrl", obj_model.picUrl));
            ilst_parm.Add(new m_keyValue("@inPrice", obj_model.inPrice));
            ilst_parm.Add(new m_keyValue("@salesPrice", obj_model.salesPrice));
            ilst_parm.Add(new m_keyValue("@qty", obj_model.qty));

            ilst_parm.Add(new m_keyValue("@adjust_fee", obj_model.adjust_fee));
            ilst_parm.Add(new m_keyValue("@discount_fee", obj_model.discount_fee));
            ilst_parm.Add(new m_keyValue("@total_fee", obj_model.total_fee));

            ilst_parm.Add(new m_keyValue("@outerSkuCode", obj_model.outerSkuCode));
            ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsPropertiesName", obj_model.goodsPropertiesName));
            ilst_parm.Add(new m_keyValue("@meal", obj_model.meal));

            ilst_parm.Add(new m_keyValue("@sellerMemo", obj_model.sellerMemo));
            ilst_parm.Add(new m_keyValue("@status", obj_model.status));
            ilst_parm.Add(new m_keyValue("@skuCode", obj_model.skuCode));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 删除语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = @"delete from tb_sales_order_detail 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql, ilst_parm);
        }
        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_sales_order_detail GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks up a single record by reusing the search SQL with one "id" condition. For
            // example, GetModel(42) yields the condition id=42 and its parameter from
            // GetCondition.
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            // Only the first row is mapped; an empty result gives null.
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
        /// 获得数据列表
        /// </summary>
        public IList<m_sales_order_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);

            IList<m_sales_order_detail> ilst_rtn = new List<m_sales_order_detail>();
            // An empty result yields an empty list, not null, unlike GetModel.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_rtn.Add(GetObject(dr));
                }
            }
            return ilst_rtn;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            // Returns the view columns unmapped, so callers see column names as selected in
            // GetSqlOfSearch.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public E.Model.common.m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_rtn = new m_pageInfo();
            // The count and the page are fetched by two separate queries. Rows changed between
            // them can make recordCount disagree with recordList.
            obj_rtn.recordCount = this.GetCount(ilst_condition);

            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");
            
            // EnablePageForSQL rewrites the search SQL for the requested page, sort field and
            // direction. obj_sql.parm is reused unchanged, so the rewritten SQL must keep the
            // parameter names from the search SQL.
            string str_pageSql = CommonDALFun.EnablePageForSQL(obj_sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_pageSql, obj_sql.parm);

            IList<m_sales_order_detail> ilst_record = new List<m_sales_order_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_record.Add(GetObject(dr));
                }
            }
            obj_rtn.recordList = ilst_record;

            return obj_rtn;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_rtn = new m_pageInfo();
            obj_rtn.recordCount = GetCount(ilst_condition);

            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");

            string str_pageSql = CommonDALFun.EnablePageForSQL(obj_sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_pageSql, obj_sql.parm);

            // On an empty page, recordList is left as m_pageInfo initialises it rather than set to
            // an empty table; GetListForPage, by contrast, assigns an empty list.
            if (ds.Tables[0].Rows.Count > 0)
            {
                obj_rtn.recordList = ds.Tables[0];
            }

            return obj_rtn;
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public void AddByTran(IList<m_sales_order_detail> ilst_orderDetail)
        {
            // Builds one insert per model and queues each SQL text with its parameter list as an
            // m_keyValue pair, so all inserts go to SqlHelper in a single ExecuteSqlTran call. New
            // ids are not returned.
            IList<m_keyValue> ilst_sqlTran = new List<m_keyValue>();
            foreach (m_sales_order_detail obj_model in ilst_orderDetail)
            {
                m_sqlInfo obj_sql = GetSqlOfAdd(obj_model);
                ilst_sqlTran.Add(new m_keyValue(obj_sql.sql, obj_sql.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_sqlTran);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_sales_order_detail obj_model)
        {
            m_sqlInfo obj_sql = GetSqlOfAdd(obj_model);
            object obj_rlt = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            // @@identity comes back from SQL Server as a numeric value, so DBConvert.ToInt32
            // converts it to the int id returned to the caller.
            return DBConvert.ToInt32(obj_rlt);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_sql = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            // Queues one delete per id and passes the whole list to ExecuteSqlTran in one call;
            // repeated ids produce repeated deletes of the same row.
            IList<m_keyValue> ilst_sqlTran = new List<m_keyValue>();

            foreach (int int_id in ilstId)
            {
                m_sqlInfo obj_sql = GetSqlOfDelete(int_id);
                ilst_sqlTran.Add(new m_keyValue(obj_sql.sql, obj_sql.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_sqlTran);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_sales_order_detail obj_mode)
        {

            // Overwrites every writable column of the row whose id is obj_mode.id; see
            // GetSqlOfUpdate.
            m_sqlInfo obj_sql = GetSqlOfUpdate(obj_mode);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }
	}
}
