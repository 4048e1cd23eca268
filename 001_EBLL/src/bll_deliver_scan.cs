/*
 * Read-only business-layer wrapper over the delivery scan data-access object: existence checks,
 * counts, single records by id or by goods code and head id, lists, a DataTable and paged results.
 * Each method passes its arguments unchanged to ObjDal and returns what comes back. A failing call
 * has its exception message sent to the error log through CommonBLLFun and is then rethrown with
 * its stack intact. No method here writes an operation log, and the instance holds no state beyond
 * the DAL object fixed at construction.
 */
using System.Collections.Generic;
using E.BLL.cmn_fun;
using E.Model;
using E.Model.common;

namespace E.BLL
{
	using System;
	using System.Data;
	
	///<summary>
	///发货扫描记录
	///</summary>
	public class bll_deliver_scan
	{
		/// <summary>
		/// Readonly, so every call on one instance uses the data-access object, and its connection,
		/// chosen when the instance was built.
		/// </summary>
		private readonly E.DAL.dal_deliver_scan ObjDal;
		
		public bll_deliver_scan()
		{
			this.ObjDal = new E.DAL.dal_deliver_scan();
		}
		
		/// <summary>
		/// The connection string goes straight to the data-access object and is not stored in this
		/// class.
		/// </summary>
		public bll_deliver_scan(string conn)
		{
			this.ObjDal = new E.DAL.dal_deliver_scan(conn);
		}

        /// <summary>
        /// 是否存在 deliver_scan的字段信息
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // The log gets the message only; the rethrow keeps the exception type and stack
                // for the caller.
                throw;
            }
        }
		#region  BasicMethod
		
		/// <summary>
		/// 获取符合条件的数量 deliver_scan的记数数据方法
		/// </summary>
		public int GetCount(IList<m_condition> ilst_condition)
		{
            try
            {
                return ObjDal.GetCount(ilst_condition);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

		/// <summary>
		/// 得到一个对象实体 deliver_scan的获取数据方法
		/// </summary>
        public m_deliver_scan GetModel(int int_id)
		{
			try
			{
			    return ObjDal.GetModel(int_id);
			}
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}

        /// <summary>
        /// 根据商品编码等字段查询商品信息
        /// </summary>
        public m_deliver_scan GetModel(string str_goodsCode, int int_headId)
        {
            try
            {
                // Overload for when the caller holds a goods code and a head id instead of a
                // record id. The lookup, including what comes back when nothing matches, is done
                // entirely in the DAL.
                return ObjDal.GetModel(str_goodsCode, int_headId);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }
	
		/// <summary>
		/// 获取数据列表 deliver_scan的获取数据方法
		/// </summary>
        public IList<m_deliver_scan> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            try
            {
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}
	
		/// <summary>
		/// 获取数据 deliver_scan的获取数据方法
		/// </summary>
		public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            try
            {
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}
		/// <summary>
		/// 分页获取数据列表 deliver_scan的分页方法
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            try
            {
                // The paging arguments are passed through unchecked. Whether the page index starts
                // at zero or one, any limit on page size, and which order-by field names are
                // accepted are all decided by the DAL.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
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
