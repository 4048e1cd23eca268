/*
 * Business-layer wrapper over the system parameter data-access object. Every method forwards its
 * arguments unchanged to ObjDal and returns its result. A thrown exception has its message logged
 * through CommonBLLFun and is rethrown unchanged. Add, Update and Delete also log the operation
 * from a finally block, so the entry appears after both success and failure.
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
	///系统参数
	///</summary>
	public class bll_para
	{
		/// <summary>
		/// Readonly and set by one of the two constructors; all methods share it.
		/// </summary>
		private readonly E.DAL.dal_para ObjDal;
		
		public bll_para()
		{
			this.ObjDal = new E.DAL.dal_para();
		}
		
		public bll_para(string conn)
		{
			// The connection string goes to the DAL; this class does not keep it.
			this.ObjDal = new E.DAL.dal_para(conn);
		}

        /// <summary>
        /// 是否存在 para的字段信息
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
		/// 获取符合条件的数量 para的记数数据方法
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
		/// 得到一个对象实体 para的获取数据方法
		/// </summary>
		public m_para GetModel(int int_id)
		{
			try
			{
			    // Returns whatever the DAL returns for the id, including its result when no row
			    // matches.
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
		/// 获取数据列表 para的获取数据方法
		/// </summary>
		public IList<m_para> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            try
            {
                // The condition list and the extra condition string are both passed straight
                // through. How they combine into a query is up to the DAL.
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
		/// 获取数据 para的获取数据方法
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
		/// 分页获取数据列表 para的分页方法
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
		/// 增加一条数据 para的新增记录方法
		/// </summary>
		public int Add(m_para obj_model)
		{
		    try
		    {
			    // The DAL's int result is returned unchanged to the caller once the finally block
			    // has run.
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
		       // Logged from finally, so a failed insert leaves both an error entry and this
		       // operation entry.
		       CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
		
		/// <summary>
		/// 更新一条数据 para的编辑保存方法
		/// </summary>
		public void Update(m_para obj_model)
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
                // Written whether the update succeeded or threw. If this call throws, its
                // exception takes the place of the original one.
                CommonBLLFun.AddOperationLog(obj_model);
            }
		}
		
		/// <summary>
		/// 删除一条数据 para的删除输入参数为主键方法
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
                // Only the id is logged, since no model exists at this point.
                CommonBLLFun.AddOperationLog(int_id);
            }
			
		}

		#endregion  BasicMethod
	}

}
