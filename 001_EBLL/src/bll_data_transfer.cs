/*
 * Business-layer wrapper over one data-access object for data transfer records. Each public method
 * forwards its arguments unchanged to the same-named method on ObjDal and returns that result.
 * When a call throws, only the exception message is written to the error log through CommonBLLFun,
 * and the exception is then rethrown, so callers still see the failure. Add is the only method
 * here that also writes an operation log of the model. It does so from a finally block, so the
 * entry is written whether the insert succeeded or not.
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
	///数据传输执行文件参数
	///</summary>
	public class bll_data_transfer
	{
		/// <summary>
		/// Assigned once in a constructor and never replaced afterwards; every method of the class
		/// goes through this one object.
		/// </summary>
		private readonly E.DAL.dal_data_transfer ObjDal;
		
		public bll_data_transfer()
		{
			this.ObjDal = new E.DAL.dal_data_transfer();
		}
		
		/// <summary>
		/// Hands the connection string to the data-access object rather than keeping it here. The
		/// parameterless constructor instead leaves the connection to that object's own default.
		/// </summary>
		public bll_data_transfer(string conn)
		{
			this.ObjDal = new E.DAL.dal_data_transfer(conn);
		}

        /// <summary>
        /// 是否存在 data_transfer的字段信息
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
                // A bare throw rethrows the same exception with its original type and stack trace.
                // The log above received only ex.Message, so the stack reaches the caller alone.
                throw;
            }
        }
		#region  BasicMethod
		
		/// <summary>
		/// 获取符合条件的数量 data_transfer的记数数据方法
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
		/// 得到一个对象实体 data_transfer的获取数据方法
		/// </summary>
		public m_data_transfer GetModel(int int_id)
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
		/// 获取数据列表 data_transfer的获取数据方法
		/// </summary>
		public IList<m_data_transfer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		/// 获取数据 data_transfer的获取数据方法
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
		/// 分页获取数据列表 data_transfer的分页方法
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            try
            {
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
		/// 增加一条数据 data_transfer的新增记录方法
		/// </summary>
		public int Add(m_data_transfer obj_model)
		{
		    try
		    {
			    return ObjDal.Add(obj_model);
            }
		    catch (Exception ex)
		    {
		        //记录错误日志
		        CommonBLLFun.AddOperationErrLog(ex.Message);
		        throw;
		    }
		    finally
		    {
		       // Runs after the DAL call whether it returned or threw. On a failed insert this
		       // entry therefore follows the error log entry written in catch. If this call itself
		       // throws, its exception replaces the return value or the original error.
		       CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
		#endregion  BasicMethod
	}
}
