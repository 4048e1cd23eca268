/*
 * Business-layer wrapper over the report centre data-access object. It offers counts over a table
 * named by the caller, plus paged and DataTable reads of the history packing list report. Each
 * call forwards to ObjDal, and a failure has its message logged through CommonBLLFun before being
 * rethrown. There are no write methods, and nothing here writes an operation log.
 */
using System.Collections.Generic;
using E.BLL.cmn_fun;
using E.Model.common;

namespace E.BLL
{
	using System;
	using System.Data;
	
	///<summary>
	///报表中心清单
	///</summary>
	public class bll_report_center
	{
		/// <summary>
		/// Fixed at construction; every report query of an instance goes through this one object.
		/// </summary>
		private readonly E.DAL.dal_report_center ObjDal;
		
		public bll_report_center()
		{
			this.ObjDal = new E.DAL.dal_report_center();
		}
		
		public bll_report_center(string conn)
		{
			this.ObjDal = new E.DAL.dal_report_center(conn);
		}
		#region  BasicMethod

        /// <summary>
        /// Counts rows in the table named by strTableName that match the conditions. The name is
        /// passed to the DAL exactly as given.
        /// </summary>
        public int GetCount(string strTableName, IList<m_condition> ilst_condition)
        {
            try
            {
                return ObjDal.GetCount(strTableName,ilst_condition);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Overload taking key-value parameters instead of condition objects, chosen by the list's
        /// element type. Passing a bare null literal as the second argument is ambiguous between
        /// the two overloads and does not compile.
        /// </summary>
        public int GetCount(string strTableName, IList<m_keyValue> ilstParameters)
        {
            try
            {
                return ObjDal.GetCount(strTableName, ilstParameters);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }
	

        /// <summary>
        /// 分页获取数据列表 rpt_history_packing_list的分页方法
        /// </summary>
        public m_pageInfo rpt_history_packing_list_GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Unlike GetCount, the table here is fixed by which DAL method is called, not
                // chosen by the caller.
                return ObjDal.rpt_history_packing_list_GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 获取数据 rpt_history_packing_list的获取数据方法
        /// </summary>
        public DataTable rpt_history_packing_list_GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The extra condition string is forwarded alongside the list; how it is combined
                // is up to the DAL.
                return ObjDal.rpt_history_packing_list_GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }
		#endregion  BasicMethod
	}
}
