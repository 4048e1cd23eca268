/*
 * Report queries: counts over a caller-named table, and the history packing list. The packing list
 * comes from a stored procedure and is then filtered, sorted and paged in memory, not in SQL.
 * Get_history_packing_list_DataTable turns the createDate range into procedure parameters and
 * applies every condition again as a DataView row filter. The two public report methods sort that
 * result, and the paged one cuts a page with SetPage and numbers its rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using E.DBUtility;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
using E.Common;
namespace E.DAL
{	
	public class dal_report_center : DBManagerBase
	{		
		#region 构造函数 
		public dal_report_center () : base(){}

		public dal_report_center (string conn):base() 
		{
			this.StrDBConnStr=conn;
		}		
		#endregion

        #region 公有方法	
        public int GetCount(string strTableName, IList<m_condition> ilst_condition)
		{
            IList<m_keyValue> ilst_parameters;
            string strCondition = DBManagerBase.GetCondition(ilst_condition, out ilst_parameters);  
			return SqlHelper.GetCount( StrDBConnStr ,strTableName, strCondition, ilst_parameters );
		}
        public int GetCount(string strTableName, IList<m_keyValue> ilstParameters)
		{
            // An empty condition string means the parameters must match placeholders that the
            // table expression itself contains.
            return SqlHelper.GetCount(StrDBConnStr, strTableName, "", ilstParameters);
		}
        /// <summary>
        /// currentPageIndex is 1-based, and 0 returns the whole table unpaged. For example, with
        /// pageSize 10, index 3 and 25 rows, rowbegin is 20 and rowend is 30, clamped to 25, so
        /// rows 20 to 24 are copied. A start past the end returns the empty clone, which keeps the
        /// columns.
        /// </summary>
        private DataTable SetPage(DataTable dt, int currentPageIndex, int pageSize)
        {
            if (currentPageIndex == 0)
                return dt;
            DataTable newdt = dt.Clone();

            int rowbegin = (currentPageIndex - 1) * pageSize;
            int rowend = currentPageIndex * pageSize;


            if (rowbegin >= dt.Rows.Count )
                return newdt;

            if (rowend > dt.Rows.Count)
                rowend = dt.Rows.Count;
            DataView dv = dt.DefaultView;
            for (int i = rowbegin; i <= rowend - 1; i++)
            {
                newdt.ImportRow(dv[i].Row);
            }
            return newdt;
        }
        //历史装箱单查询(分页)
        public m_pageInfo rpt_history_packing_list_GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            DataTable dt = Get_history_packing_list_DataTable(ilst_condition);
            m_pageInfo pageInfo = new m_pageInfo();
            pageInfo.recordList=null;
            pageInfo.recordCount=0;
            if (dt.Rows.Count > 0)
            {
                
                DataView dv = dt.DefaultView;
                // Builds a DataView sort expression such as "docNo desc" from the field name and
                // the direction flag.
                dv.Sort = (str_orderByField + (bool_IsDesc == true ? " desc" : " asc"));
                dt = SetPage(dv.ToTable(), int_pageIndex, int_pageSize);
                if (dt.Rows.Count > 0)
                {
                    // Row numbers continue across pages; page 3 with size 10 starts at 21.
                    CommonDALFun.setRowNo(ref dt, (int_pageIndex - 1) * int_pageSize + 1);
                    pageInfo.recordList = dt;
                }
                // recordCount is the total number of filtered rows before paging, not the size of
                // the page.
                pageInfo.recordCount =  dv.ToTable().Rows.Count;
            }
            return pageInfo;
		}
        //历史装箱单查询
        public DataTable rpt_history_packing_list_GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            DataTable dt = Get_history_packing_list_DataTable(ilst_condition);
            if (dt.Rows.Count > 0)
            {
                DataView dv = dt.DefaultView;
                // str_extraCondition is used here as a DataView sort expression, not as SQL.
                dv.Sort = str_extraCondition;;
                return dv.ToTable() ;
            }
            else
                return dt;
		}
        //历史装箱单数据
        private DataTable Get_history_packing_list_DataTable(IList<m_condition> ilst_condition) 
        {
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            foreach (m_condition objCondition in ilst_condition)
            {
                // Only createDate conditions using >= or <= become the procedure's @startDate and
                // @endDate; every other condition is applied later by the row filter.
                if (objCondition.key.ToString() == "createDate" && objCondition.type.ToString() == ">=")
                {
                    ilst_parameters.Add(new m_keyValue("@startDate", objCondition.value));
                }
                else if (objCondition.key.ToString() == "createDate" && objCondition.type.ToString() == "<=")
                {
                    ilst_parameters.Add(new m_keyValue("@endDate", objCondition.value));
                }
                else
                {
                }
            }
          
            DataSet ds = SqlHelper.RunProcedureForDataSet(StrDBConnStr, "sp_get_history_packing_list", ilst_parameters);
            if (ds.Tables.Count > 0)
            {
                DataView dv = ds.Tables[0].DefaultView;

                //过滤掉条件
                dv.RowFilter = "1=1" + CommonDALFun.GetCondition(ilst_condition);

                return dv.ToTable();
            }
            else
                return new DataTable();
        }
	
		#endregion
	}   
}
