/*
 * Reads delivery-scan rows from the view v_deliver_scan, with no insert, update or delete path.
 * GetSqlOfSearch builds a parameterised select with a fixed sort order. GetModel, GetList,
 * GetDataTable and GetListForPage run that SQL through SqlHelper on StrDBConnStr and turn rows
 * into m_deliver_scan through GetObject. Counting and searching both get their where text and
 * parameters from the inherited GetCondition.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using E.Common;
using E.DBUtility;
using E.Model;
using System.Collections.Generic;
using E.DAL.cmn_fun;
using E.Model.common;

namespace E.DAL
{
    /// <summary>
	/// 发货扫描数据访问类
	/// </summary>
	public class dal_deliver_scan : DBManagerBase
	{
        /// <summary>
        /// With no argument, StrDBConnStr stays at the value DBManagerBase gives it.
        /// </summary>
        public dal_deliver_scan()
        { }
        /// <summary>
        /// Every query of this instance uses the given connection string.
        /// </summary>
        public dal_deliver_scan(string conn)
        { StrDBConnStr = conn; }
        #region  BasicMethod
        /// <summary>
        /// 是否存在某字段的记录
        /// </summary>
        public bool Exists(string str_fieldName,object obj_value, int int_id)
        {
            
            // The existence check is delegated to SqlHelper.IsExist against v_deliver_scan, with
            // the field name, value and id passed through.
            return SqlHelper.IsExist(StrDBConnStr, "v_deliver_scan",str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获取记录条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> lstParm;
            // The same GetCondition call as in GetSqlOfSearch, so the count and the listed rows
            // share one filter.
            string strCondition = GetCondition(ilst_condition,out lstParm);
            return SqlHelper.GetCount(StrDBConnStr,"v_deliver_scan",strCondition,lstParm);
        }
        

        /// <summary>
        /// 数据行转换成对象
        /// </summary>
        public m_deliver_scan GetObject(DataRow dr_row)
        {
            
            // Unlike dal_customer, this GetObject is public, so other code can map rows from its
            // own queries. Columns that such a query may lack are guarded with Columns.Contains.
            // The unguarded ones are indexed directly and throw if missing.
            m_deliver_scan obj_model = new m_deliver_scan();

            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                // orderNumber is not in this class's select list, so on rows from GetSqlOfSearch
                // it keeps its model default.
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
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
            if (dr_row.Table.Columns.Contains("headStatus"))
            {
                obj_model.headStatus = DBConvert.ToString(dr_row["headStatus"]);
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
            if (dr_row.Table.Columns.Contains("totalScan1BalanceQty"))
            {
                // totalScan1BalanceQty is the only quantity converted to decimal. totalQty and the
                // three scan totals below are kept as strings.
                obj_model.totalScan1BalanceQty = DBConvert.ToDecimal(dr_row["totalScan1BalanceQty"]);
            }
            if (dr_row.Table.Columns.Contains("groupHead"))
            {
                obj_model.groupHead = DBConvert.ToInt32(dr_row["groupHead"]);
            }
         
            // These columns are read unguarded, so any query whose rows reach GetObject must
            // select all of them.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.headId = DBConvert.ToInt32(dr_row["headId"]);
            obj_model.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
            obj_model.goodsName = DBConvert.ToString(dr_row["goodsName"]);
            obj_model.udesc = DBConvert.ToString(dr_row["udesc"]);
            obj_model.unit = DBConvert.ToString(dr_row["unit"]);
            obj_model.totalQty = DBConvert.ToString(dr_row["totalQty"]);
            obj_model.totalScan1Qty = DBConvert.ToString(dr_row["totalScan1Qty"]);
            obj_model.totalScan2Qty = DBConvert.ToString(dr_row["totalScan2Qty"]);
            obj_model.totalScan3Qty = DBConvert.ToString(dr_row["totalScan3Qty"]);
            obj_model.status = DBConvert.ToString(dr_row["status"]);
            obj_model.uremark = DBConvert.ToString(dr_row["uremark"]);
            obj_model.downloadNo = DBConvert.ToString(dr_row["downloadNo"]);
            return obj_model;
        }

        /// <summary>
        /// 获取查询列表的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            IList<m_keyValue> lstParm;
            StringBuilder strSql = new StringBuilder();
            // Every column GetObject reads is in this select list except orderNumber.
            strSql.Append(@"select passName,udate,docNo,customerCode,customerName,zyremark,creater,passDate,headStatus,importDate,importGuid,importBatchNo,id,headId,goodsCode,goodsName,udesc,unit,totalQty,totalScan1Qty,totalScan2Qty,totalScan3Qty,status,uremark,downloadNo,totalScan1BalanceQty,groupHead  
                           From v_deliver_scan where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out lstParm));
            // The order by is fixed inside the search SQL, so any extra condition is appended
            // before it and can only add text that is valid in the where clause.
            strSql.Append(str_extraCondition);
            // Because of this fixed sort, the first row of any search is the one with the highest
            // importBatchNo, with ties broken by the lowest headId.
            strSql.Append(" order by importBatchNo desc,headId asc");
            return new m_sqlInfo(strSql.ToString(), lstParm);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_deliver_scan GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Filters on id only. The first row after the fixed sort is returned, or null if none
            // matches.
            ilst_condition.Add(new m_condition("id",int_id)); 
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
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
         /// Looks up a scan line by goods code within one head. If several rows match, the fixed
         /// sort decides which one comes back. With no match it returns null.
         /// </summary>
         public m_deliver_scan GetModel(string str_goodsCode, int int_headId)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("goodsCode",str_goodsCode)); 
            ilst_condition.Add(new m_condition("headId", int_headId)); 
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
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
        /// Returns an empty list when nothing matches, never null.
        /// </summary>
        public IList<m_deliver_scan> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            IList<m_deliver_scan> lstReturn = new List<m_deliver_scan>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstReturn.Add(GetObject(dr));
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// 根据条件获取DataTable
        /// </summary> 
        public DataTable GetDataTable(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            // Gives back the untyped first table in the fixed sort order, with no mapping to
            // m_deliver_scan.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo objReturn = new m_pageInfo();
            // The record count comes from a separate count query on the view. It ignores paging,
            // so it is the total across all pages.
            objReturn.recordCount = this.GetCount(ilst_condition);    

            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL gets the search SQL that already ends in the fixed order by, plus
            // the caller's order field and direction.
            string strEnableSql = CommonDALFun.EnablePageForSQL(objSqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, strEnableSql, objSqlInfo.parm);
            IList<m_deliver_scan> lstReturn = new List<m_deliver_scan>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstReturn.Add(GetObject(dr));
                }
            }
            objReturn.recordList = lstReturn;
            return objReturn;
        }

        #endregion

    }
}
