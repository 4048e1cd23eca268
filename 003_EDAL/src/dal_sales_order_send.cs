/*
 * Reads rows from v_sales_order_send; this class has no insert, update or delete. GetSqlOfSearch
 * builds the shared select with the conditions from DBManagerBase.GetCondition. GetModel, GetList,
 * GetDataTable and GetListForPage run it through SqlHelper, and GetObject maps each row into an
 * m_sales_order_send by column name. GetListLogisticsCompanyId uses its own distinct query and
 * returns only the company ids as strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using E.DBUtility;
using E.Model;
using E.Common;
using E.DAL.cmn_fun;
using E.Model.common;

namespace E.DAL
{
    public class dal_sales_order_send : DBManagerBase
    {
        public dal_sales_order_send():base()
        {
        }
        public dal_sales_order_send(string conn):base(conn)
        {
        }


        /// <summary>
        /// 判断指定字段值是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">记录的唯一标识值</param>
        /// <returns>存在则返回true，不存在则返回false</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Delegates to SqlHelper.IsExist against v_sales_order_send, the same source the other
            // queries read.
            return SqlHelper.IsExist(StrDBConnStr, "v_sales_order_send", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 取得指定条件下的总行数
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <returns>符合检索条件的总行数</returns>
        public int GetCount(System.Collections.Generic.IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parameters;
            // Uses the same GetCondition call as GetSqlOfSearch, so GetListForPage's recordCount
            // matches the filtering of its page query.
            string condition = GetCondition(ilst_condition, out ilst_parameters);

            return SqlHelper.GetCount(StrDBConnStr, "v_sales_order_send", condition, ilst_parameters);
        }

        /// <summary>
        /// 将查询结果DataRow转换成业务层对象
        /// </summary>
        /// <param name="dr_row">待转换的DataRow</param>
        /// <returns>转换后的业务对象</returns>
        private m_sales_order_send GetObject(DataRow dr_row)
        {
            m_sales_order_send obj_returnModel = new m_sales_order_send();

            #region 根据具体业务需修改

            // orderNumber is not in GetSqlOfSearch's select list, so it is set only when the
            // executed SQL returns such a column; otherwise it keeps its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_returnModel.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);

            }
            // These columns are read unconditionally and must all be in the result. shopId,
            // logisticsCompanyId and boxQty are converted to int; the rest, including sendDate,
            // are converted to strings.
            obj_returnModel.id = DBConvert.ToInt32(dr_row["id"]);
            obj_returnModel.shopId = DBConvert.ToInt32(dr_row["shopId"]);
            obj_returnModel.shopName = DBConvert.ToString(dr_row["shopName"]);
            obj_returnModel.buyerCode = DBConvert.ToString(dr_row["buyerCode"]);
            obj_returnModel.orderNo = DBConvert.ToString(dr_row["orderNo"]);
            obj_returnModel.innerStatus = DBConvert.ToString(dr_row["innerStatus"]);
            obj_returnModel.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            obj_returnModel.logisticsCompanyId = DBConvert.ToInt32(dr_row["logisticsCompanyId"]);
            obj_returnModel.logisticsCompany = DBConvert.ToString(dr_row["logisticsCompany"]);
            obj_returnModel.logisticsNo = DBConvert.ToString(dr_row["logisticsNo"]);
            obj_returnModel.sendStatus = DBConvert.ToString(dr_row["sendStatus"]);
            obj_returnModel.boxQty = DBConvert.ToInt32(dr_row["boxQty"]);
            // sendDate is stored as text in whatever form DBConvert.ToString gives for the
            // column's value, not as a date.
            obj_returnModel.sendDate = DBConvert.ToString(dr_row["sendDate"]);

            #endregion

            return obj_returnModel;
        }

        /// <summary>
        /// 取得查询指定条件下的所有数据的SQL
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parameters;
            StringBuilder strSql = new StringBuilder();
            // The select lists sendDate earlier than GetObject reads it; access is by column name,
            // so the order does not matter, but every column GetObject reads must appear here.
            strSql.Append(@"select id,shopId,shopName,buyerCode,orderNo,sendDate,innerStatus,boxNo,logisticsCompanyId,logisticsCompany,logisticsNo,sendStatus,boxQty 
                            From v_sales_order_send where 1=1 ");
            //检索参数
            strSql.Append(GetCondition(ilst_condition, out ilst_parameters));

            // Raw SQL text appended after the conditions, for clauses such as order by; it carries
            // no parameters.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parameters);
        }

        /// <summary>
        /// 取得查询指定条件下的所有数据的SQL
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回要执行的m_sqlInfo</returns>
        internal static m_sqlInfo GetSqlOfLogisticsCompanyId(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parameters;
            StringBuilder strSql = new StringBuilder();
            // distinct collapses repeated company ids among the matching rows. Only this one
            // column comes back, so this SQL cannot be passed to GetObject.
            strSql.Append(@"select distinct logisticsCompanyId  
                            From v_sales_order_send where 1=1 ");
            //检索参数
            strSql.Append(GetCondition(ilst_condition, out ilst_parameters));

            // Under select distinct, an order by in str_extraCondition may only use
            // logisticsCompanyId, because SQL Server requires order-by items to appear in the
            // select list.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parameters);
        }  

        #region 根据条件查询出数据

        /// <summary>
        /// 根据指定的Id取得数据
        /// </summary>
        /// <param name="int_id">表的自增型主键值Id</param>
        /// <returns>返回符合条件的一条记录(m_sales_order_send)</returns>
        public m_sales_order_send GetModel(int int_id)
        {
            // Searches with a single id condition and no extra SQL through the shared builder.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            //返回符合条件的一条记录
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped; with an id condition at most one row is expected.
                DataRow dr = ds.Tables[0].Rows[0];

                return GetObject(dr);
            }
            else
            {
                // A missing id yields null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }

        /// <summary>
        /// 查询符合检索条件的结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回符合检索条件的结果集List(m_sales_order_send ... ...)</returns>
        public IList<m_sales_order_send> GetList(System.Collections.Generic.IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns an empty list, never null, when nothing matches; each row is mapped through
            // GetObject in result order.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            //返回符合条件的结果集
            IList<m_sales_order_send> ilst_returnData = new List<m_sales_order_send>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_returnData.Add(GetObject(dr));
                }
            }
            return ilst_returnData;
        }

        /// <summary>
        /// 查询符合检索条件的结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回符合检索条件的结果集List(string ... ...)</returns>
        public IList<string> GetListLogisticsCompanyId(System.Collections.Generic.IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Runs the distinct company-id query instead of the full search, with the same
            // conditions and extra SQL handling.
            m_sqlInfo obj_sqlInfo = GetSqlOfLogisticsCompanyId(ilst_condition, str_extraCondition);
            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            //返回符合条件的结果集
            IList<string> ilst_returnData = new List<string>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The id is returned as text through ToString; a DBNull value becomes an empty
                    // string.
                    ilst_returnData.Add(dr["logisticsCompanyId"].ToString());
                }
            }
            return ilst_returnData;
        }


        /// <summary>
        /// 查询符合检索条件的结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="str_extraCondition">额外SQL，如order by 等,点击可查看示例</param>
        /// <returns>返回符合检索条件的结果集</returns>
        public DataTable GetDataTable(System.Collections.Generic.IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            
            // Returns the first result table unmapped, with the columns of GetSqlOfSearch's select
            // list.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页查询并返回结果集
        /// </summary>
        /// <param name="ilst_condition">检索条件，(不含where),点击可查看示例</param>
        /// <param name="int_pageIndex">页索引</param>
        /// <param name="int_pageSize">页大小</param>
        /// <param name="str_orderByField">排序字段名称</param>
        /// <param name="bool_IsDesc">是否降序</param>
        /// <returns>符合检索条件的结果集(m_sales_order_send)</returns>
        public m_pageInfo GetListForPage(System.Collections.Generic.IList<m_condition> ilst_condition,
                                  int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // Counts all matches first, then pages the unpaged search SQL through
            // CommonDALFun.EnablePageForSQL with the order field and direction. The unpaged SQL's
            // parameters are reused as they are.
            m_pageInfo obj_returnModel = new m_pageInfo();
            // recordCount is the total across all pages, not the number of rows on this page.
            obj_returnModel.recordCount = GetCount(ilst_condition);
            //取得要执行的sql语句
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //生成分页SQL
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex,
                                              int_pageSize, str_orderByField, bool_IsDesc);


            //执行SQL
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo.parm);
            //返回符合条件的结果集
            IList<m_sales_order_send> ilst_returnData = new List<m_sales_order_send>();

            // Page rows are mapped like GetList's; recordList is an empty list when the page has
            // no rows.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_returnData.Add(GetObject(dr));
                }
            }
            //返回信息
            obj_returnModel.recordList = ilst_returnData;
            
            return obj_returnModel;
        }
      

        #endregion
    }
}
