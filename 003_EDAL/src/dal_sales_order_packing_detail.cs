/*
 * Reads and writes sales-order packing-detail rows: every read selects from the view
 * v_sales_order_packing_detail, and every write goes to the table tb_sales_order_packing_detail.
 * GetSqlOfSearch builds the one select statement that GetModel, GetList, GetDataTable and both
 * paging methods run. GetObject turns each result row into a model. GetSqlOfAdd, GetSqlOfUpdate
 * and GetSqlOfDelete each return a statement with its parameters. The single-row methods run one
 * of these directly, while AddByTran and DeleteTran collect several and pass them to
 * SqlHelper.ExecuteSqlTran in one call. All database access uses the connection string held in
 * StrDBConnStr.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using E.DBUtility;
using E.Common;

using E.DAL.cmn_fun;
using E.Model;
using E.Model.common;

namespace E.DAL
{
    /// <summary>
    /// 数据访问类:tb_sales_order_packing_detail
    /// </summary>
    public class dal_sales_order_packing_detail : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase provides it.
        /// </summary>
        public dal_sales_order_packing_detail()
        { }

        public dal_sales_order_packing_detail(string conn)
        {
            // Every query and statement in this class is run against this connection string.
            this.StrDBConnStr = conn;
        }

        #region 通用方法

        /// <summary>
        ///  判断某个ID指定的记录是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">记录id</param>
        /// <returns>存在返回true，否则返回false</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The check runs against the view, not the table, with the field name, value and id
            // passed through unchanged to SqlHelper.IsExist.
            return SqlHelper.IsExist(this.StrDBConnStr, "v_sales_order_packing_detail", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获取表的记录数
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>表的记录数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> parms;
            // GetCondition turns the condition list into a SQL fragment and fills parms with its
            // values. GetSqlOfSearch uses the same helper, so a count and a search given the same
            // conditions filter the same rows.
            string condition = GetCondition(ilst_condition, out parms);
            return SqlHelper.GetCount(this.StrDBConnStr, "v_sales_order_packing_detail", condition, parms);
        }
        #endregion

        #region 各类SQL组合
        /// <summary>
        /// 从DataRow中获取实力
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_sales_order_packing_detail GetObject(DataRow dr_row)
        {
            m_sales_order_packing_detail obj_model = new m_sales_order_packing_detail();

            // These five columns are read only if the result set has them. GetSqlOfSearch does not
            // select orderNumber, so rows read through this class leave it at its default.
            if (dr_row.Table.Columns.Contains("orderNumber")) { obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]); }
            if (dr_row.Table.Columns.Contains("orderNo")) { obj_model.orderNo = DBConvert.ToString(dr_row["orderNo"]); }
            if (dr_row.Table.Columns.Contains("shopId")) { obj_model.shopId = DBConvert.ToInt32(dr_row["shopId"]); }
            if (dr_row.Table.Columns.Contains("boxNo")) { obj_model.boxNo = DBConvert.ToString(dr_row["boxNo"]); }
            // amount is kept as a string, like qty and price below.
            if (dr_row.Table.Columns.Contains("amount")) { obj_model.amount = DBConvert.ToString(dr_row["amount"]); }

            // From here on the columns are read unguarded, so a result set missing any of them
            // throws when its DataRow indexer is used.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.headId = DBConvert.ToInt32(dr_row["headId"]);
            obj_model.saleOrderDetailId = DBConvert.ToInt32(dr_row["saleOrderDetailId"]);
            obj_model.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
            obj_model.skuCode = DBConvert.ToString(dr_row["skuCode"]);
            obj_model.goodsTitle = DBConvert.ToString(dr_row["goodsTitle"]);
            obj_model.goodsPropertiesName = DBConvert.ToString(dr_row["goodsPropertiesName"]);
            obj_model.qty = DBConvert.ToString(dr_row["qty"]);
            obj_model.price = DBConvert.ToString(dr_row["price"]);
            obj_model.sn = DBConvert.ToString(dr_row["sn"]);
            obj_model.custom1 = DBConvert.ToString(dr_row["custom1"]);
            obj_model.custom2 = DBConvert.ToString(dr_row["custom2"]);
            obj_model.custom3 = DBConvert.ToString(dr_row["custom3"]);
            return obj_model;
        }

        /// <summary>
        /// 按查询条件ilst_condition，拼接查询语句
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //1 查询SQL组合
            StringBuilder sql = new StringBuilder();

            // where 1=1 is always true, so the statement stays valid when nothing is appended
            // after it.
            sql.Append(@"select shopId,orderNo,boxNo,id,headId,saleOrderDetailId,goodsCode,skuCode,goodsTitle,goodsPropertiesName,qty,price,amount,sn,custom1,custom2,custom3 
                             From v_sales_order_packing_detail where 1=1 ");

            //2 条件SQL组合
            IList<m_keyValue> lstParms;			
			// The parameters produced for the conditions become the parm of the returned
			// m_sqlInfo.
			sql.Append(GetCondition(ilst_condition, out lstParms));

            //6 额外条件
            sql.Append(str_extraCondition);
            
            // str_extraCondition is appended verbatim with no parameters of its own, so it must
            // already be a complete SQL fragment. The returned parameters cover only
            // ilst_condition.
            return new m_sqlInfo(sql.ToString(), lstParms);
        }
        
        /// <summary>
        /// 获取装箱明细对应的Add对应的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfAdd(m_sales_order_packing_detail obj_model)
        {
            StringBuilder sql = new StringBuilder();

            // id is not inserted, and shopId, orderNo, boxNo and amount are never written by this
            // class; they only appear when reading from the view.
            sql.Append("insert into tb_sales_order_packing_detail(");
            sql.Append("headId,saleOrderDetailId,goodsCode,skuCode,goodsTitle,goodsPropertiesName,qty,price,sn,custom1,custom2,custom3)");
            sql.Append(" values (");
            // The trailing select @@identity makes the batch return the id generated for the new
            // row. Add reads that id back with ExecuteForScalar.
            sql.Append("@headId,@saleOrderDetailId,@goodsCode,@skuCode,@goodsTitle,@goodsPropertiesName,@qty,@price,@sn,@custom1,@custom2,@custom3);select @@identity");           
            
            // Each parameter name here must match a placeholder in the values list above.
            IList<m_keyValue> lstParms = new List<m_keyValue>();
            lstParms.Add(new m_keyValue("@headId",obj_model.headId));
			lstParms.Add(new m_keyValue("@saleOrderDetailId",obj_model.saleOrderDetailId));
			lstParms.Add(new m_keyValue("@goodsCode",obj_model.goodsCode));
			lstParms.Add(new m_keyValue("@skuCode",obj_model.skuCode));
			lstParms.Add(new m_keyValue("@goodsTitle",obj_model.goodsTitle));
			lstParms.Add(new m_keyValue("@goodsPropertiesName",obj_model.goodsPropertiesName));
			lstParms.Add(new m_keyValue("@qty",obj_model.qty));
			lstParms.Add(new m_keyValue("@price",obj_model.price));
			lstParms.Add(new m_keyValue("@sn",obj_model.sn));
			lstParms.Add(new m_keyValue("@custom1",obj_model.custom1));
			lstParms.Add(new m_keyValue("@custom2",obj_model.custom2));
			lstParms.Add(new m_keyValue("@custom3",obj_model.custom3));

            return new m_sqlInfo(sql.ToString(), lstParms);
        }

        /// <summary>
        /// 获取装箱明细对应的Update对应的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_sales_order_packing_detail obj_model)
        {
            StringBuilder sql = new StringBuilder();

            // headId, saleOrderDetailId and goodsCode are not in the set list, so an update never
            // changes them from their inserted values.
            sql.Append("update tb_sales_order_packing_detail set ");
            sql.Append("skuCode=@skuCode,");
            sql.Append("goodsTitle=@goodsTitle,");
            sql.Append("goodsPropertiesName=@goodsPropertiesName,");
            sql.Append("qty=@qty,");
            sql.Append("price=@price,");
            sql.Append("sn=@sn,");
            sql.Append("custom1=@custom1,");
            sql.Append("custom2=@custom2,");
            sql.Append("custom3=@custom3");
            // If no row has this id, nothing is updated. Update returns void, so the caller is not
            // told.
            sql.Append(" where id=@id ");
            IList<m_keyValue> lstParms = new List<m_keyValue>();

            // The model must carry a real id, as it does when it comes from GetModel, GetList or
            // the id returned by Add.
            lstParms.Add(new m_keyValue("@id", obj_model.id));
			lstParms.Add(new m_keyValue("@skuCode", obj_model.skuCode));
			lstParms.Add(new m_keyValue("@goodsTitle",obj_model.goodsTitle));
            lstParms.Add(new m_keyValue("@goodsPropertiesName", obj_model.goodsPropertiesName));
			lstParms.Add(new m_keyValue("@qty", obj_model.qty));
			lstParms.Add(new m_keyValue("@price", obj_model.price));
			lstParms.Add(new m_keyValue("@sn", obj_model.sn));
			lstParms.Add(new m_keyValue("@custom1", obj_model.custom1));
			lstParms.Add(new m_keyValue("@custom2", obj_model.custom2));
			lstParms.Add(new m_keyValue("@custom3", obj_model.custom3));

            return new m_sqlInfo(sql.ToString(), lstParms);
        }

        /// <summary>
        /// 获取装箱明细对应的Delete对应的SQL
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes at most one row, matched by id; an unknown id deletes nothing.
            string sql = @"delete from tb_sales_order_packing_detail 
                             where id=@id";
            IList<m_keyValue> lstParms = new List<m_keyValue>();

            lstParms.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(sql, lstParms);
        }
        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_sales_order_packing_detail GetModel(int int_id)
        {
            // A single condition on the column "id" goes through the same search path as GetList.
            IList<m_condition> lstCondition = new List<m_condition>();
            lstCondition.Add(new m_condition("id", int_id));

            //1 生成查询语句
            m_sqlInfo sqlInfo = GetSqlOfSearch(lstCondition, "");
            //3 执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns null when no row matches. If several rows were returned, only the first
            // would be mapped.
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
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>数据表：实体类格式</returns>
        public IList<m_sales_order_packing_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Unlike the paging methods, this accepts an extra raw condition, which is appended
            // after the parameterised ones.
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);

            // The list stays empty rather than null when nothing matches.
            IList<m_sales_order_packing_detail> ilstOrderDetail = new List<m_sales_order_packing_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilstOrderDetail.Add(GetObject(dr_row));
                }
            }

            return ilstOrderDetail;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);

            // The table is returned without passing through GetObject, so callers see the selected
            // columns as raw values, with qty and price in their database types.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
            int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // The total comes from GetCount and the page rows from a second query, so they are two
            // round trips. Rows changed between them can make the count and the page disagree.
            m_pageInfo obj_pageInfo = new m_pageInfo();

            //1 计算recordCount
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);
            
            //2 生成查询语句
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,"");

            // EnablePageForSQL rewrites the search statement for the given page index, page size
            // and ordering. The condition parameters are passed unchanged with the new SQL. No
            // extra condition is available here, because "" was given.
            string strSql = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // 3 执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql, sqlInfo.parm);

            IList<m_sales_order_packing_detail> recordList = new List<m_sales_order_packing_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    recordList.Add(GetObject(dr_row));
                }
            }
            // recordList is always set, and it is an empty list when the page has no rows.
            obj_pageInfo.recordList = recordList;

            return obj_pageInfo;
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition,
            int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // Same count and paging steps as GetListForPage, but the page is kept as a DataTable.
            m_pageInfo obj_pageInfo = new m_pageInfo();

            //1 计算recordCount
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);

            //2 生成查询语句
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition,"");

            string strSql = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // 3 执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql, sqlInfo.parm);

            // When the page is empty, recordList is never assigned and keeps whatever m_pageInfo
            // gives it by default, unlike GetListForPage.
            if (ds.Tables[0].Rows.Count > 0)
            {
                obj_pageInfo.recordList = ds.Tables[0];
            }
            return obj_pageInfo;
        }

        #region Add

        /// <summary>
        /// 调用Add多次，实现增加明细
        /// </summary>
        /// <param name="ilst_orderDetail"></param> 
        public void AddByTran(IList<m_sales_order_packing_detail> ilst_orderDetail)
        {
            // Each entry pairs an insert statement (key) with its parameter list (value). All of
            // them go to SqlHelper.ExecuteSqlTran in one call.
            IList<m_keyValue> lstSql_parms = new List<m_keyValue>();
            m_sqlInfo obj_sqlInfo;
            foreach (m_sales_order_packing_detail obj_orderDetail in ilst_orderDetail)
            {
                obj_sqlInfo = GetSqlOfAdd(obj_orderDetail);
                //同一事务中实现多个Add
                lstSql_parms.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            // The ids produced by select @@identity are not collected here, so callers of
            // AddByTran do not get the new ids. An empty input list still makes the call, with an
            // empty batch.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, lstSql_parms, null);
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="obj_model"></param> 
        public int Add(m_sales_order_packing_detail obj_model)
        {
            //1 生成查询语句
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);

            //2 执行查询，返回id
            Object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // @@identity comes back as a numeric value, so it is converted to int before being
            // returned as the new row's id.
            return DBConvert.ToInt32(obj);
        }
        #endregion

        #region Delete

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="int_id"></param>
        public void Delete(int int_id)
        {
            //1 生成查询语句
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);

            //2 执行查询
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        /// <summary>
        /// 删除，明细
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            // Same batching as AddByTran, one delete per id. A duplicate id just deletes nothing
            // the second time.
            IList<m_keyValue> lstSql_parms = new List<m_keyValue>();

            m_sqlInfo obj_sqlInfo;
            foreach (int int_id in ilstId)
            {
                obj_sqlInfo = GetSqlOfDelete(int_id);

                lstSql_parms.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            // All the deletes are handed to ExecuteSqlTran together rather than run one by one
            // through ExecuteSql.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, lstSql_parms, null);
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="obj_mode"></param>
        public void Update(m_sales_order_packing_detail obj_mode)
        {
            // Only the columns listed in GetSqlOfUpdate are written, for the row whose id is in
            // obj_mode.id.
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_mode);

            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion

    }
}
