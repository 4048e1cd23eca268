/*
 * Business-layer wrapper over the data-access object for label generation head records. Every
 * method has the same shape: forward to ObjDal, return its result, and on an exception log the
 * message through CommonBLLFun and rethrow. Besides the usual reads there is GetGenCount, which
 * counts from a model instead of a condition list. Update and Delete write an operation log in a
 * finally block. Add has an empty finally, so inserts leave a trace here only in the error log,
 * and only when they fail.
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
	///运输箱的头表
	///</summary>
	public class bll_genrate_lable_head
	{
		/// <summary>
		/// Chosen at construction and never reassigned.
		/// </summary>
		private readonly E.DAL.dal_genrate_lable_head ObjDal;
		
		public bll_genrate_lable_head()
		{
			this.ObjDal = new E.DAL.dal_genrate_lable_head();
		}
		
		public bll_genrate_lable_head(string conn)
		{
			// The connection string is passed on to the DAL, not stored.
			this.ObjDal = new E.DAL.dal_genrate_lable_head(conn);
		}

        /// <summary>
        /// 是否存在 genrate_lable_head的字段信息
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
                throw;
            }
        }
		#region  BasicMethod
		
		/// <summary>
		/// 获取符合条件的数量 genrate_lable_head的记数数据方法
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
        /// 获取符合条件的数量 genrate_lable_head的记数数据方法
        /// </summary>
        public int GetGenCount(m_genrate_lable_head obj_model)
        {
            try
            {
                // Passes the whole model to the DAL, which decides which of its fields form the
                // count criteria. Unlike GetCount, the caller builds no condition list.
                return ObjDal.GetGenCount(obj_model);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

		/// <summary>
		/// 得到一个对象实体 genrate_lable_head的获取数据方法
		/// </summary>
		public m_genrate_lable_head GetModel(int int_id)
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
		/// 获取数据列表 genrate_lable_head的获取数据方法
		/// </summary>
		public IList<m_genrate_lable_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		/// 获取数据 genrate_lable_head的获取数据方法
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
		/// 分页获取数据列表 genrate_lable_head的分页方法
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            try
            {
                // The paging arguments are forwarded unchecked; their valid ranges are set by the
                // DAL.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}
		
		/// <summary>
		/// 增加一条数据 genrate_lable_head的新增记录方法
		/// </summary>
		public int Add(m_genrate_lable_head obj_model)
		{
		    try
		    {
			    // The int the DAL returns for the insert is returned as is, and nothing here
			    // checks it.
			    return ObjDal.Add(obj_model);
            }
		    catch (Exception ex)
		    {
		        //记录错误日志
		        CommonBLLFun.AddOperationErrLog(ex.Message);
		        // For Add this error entry is the only log written, because the finally block
		        // below does nothing.
		        throw;
		    }
		    finally
		    {
		      
		    }
		}
		
		/// <summary>
		/// 更新一条数据 genrate_lable_head的编辑保存方法
		/// </summary>
		public void Update(m_genrate_lable_head obj_model)
		{
            try
            {
                ObjDal.Update(obj_model);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Runs in finally, so an update that threw is still logged as an operation, after
                // its error entry.
                CommonBLLFun.AddOperationLog(obj_model);
            }
		}
		
		/// <summary>
		/// 删除一条数据 genrate_lable_head的删除输入参数为主键方法
		/// </summary>
		public void Delete(int int_id)
		{
            try
            {
                ObjDal.Delete(int_id);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logs the key only, after a successful delete and after a failed one alike.
                CommonBLLFun.AddOperationLog(int_id);
            }
			
		}

		#endregion  BasicMethod
	}

}
