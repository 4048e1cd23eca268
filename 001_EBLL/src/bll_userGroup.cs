/*
 * Business-layer wrapper over the user group data-access object, with reads, existence checks,
 * counts, paging, and insert, update and delete. Each method forwards its arguments unchanged to
 * ObjDal and returns its result. When the DAL throws, the message is logged through CommonBLLFun
 * and the exception is rethrown with its stack. Add, Update and Delete also record an operation
 * log from a finally block, so every attempt is logged regardless of outcome.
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
	///用户组
	///</summary>
	public class bll_userGroup
	{
		/// <summary>
		/// The only state of the class, set by a constructor and never reassigned.
		/// </summary>
		private readonly E.DAL.dal_userGroup ObjDal;
		
		public bll_userGroup()
		{
			this.ObjDal = new E.DAL.dal_userGroup();
		}
		
		public bll_userGroup(string conn)
		{
			// Passes the connection string through to the DAL instead of storing it.
			this.ObjDal = new E.DAL.dal_userGroup(conn);
		}

        /// <summary>
        /// 是否存在 userGroup的字段信息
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
		/// 获取符合条件的数量 userGroup的记数数据方法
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
		/// 得到一个对象实体 userGroup的获取数据方法
		/// </summary>
		public m_userGroup GetModel(int int_id)
		{
			try
			{
			    // Returns what the DAL returns for this id, including its not-found result.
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
		/// 获取数据列表 userGroup的获取数据方法
		/// </summary>
		public IList<m_userGroup> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		/// 获取数据 userGroup的获取数据方法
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
		/// 分页获取数据列表 userGroup的分页方法
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            try
            {
                // The paging and ordering arguments are not checked here; the DAL decides what is
                // valid.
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
		/// 增加一条数据 userGroup的新增记录方法
		/// </summary>
		public int Add(m_userGroup obj_model)
		{
		    try
		    {
			    // The DAL's int result is returned after the finally block below has logged the
			    // model.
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
		       // Runs on success and on failure alike; after a failure it follows the error entry
		       // from catch.
		       CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
		
		/// <summary>
		/// 更新一条数据 userGroup的编辑保存方法
		/// </summary>
		public void Update(m_userGroup obj_model)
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
                // The model passed in is logged even when the update threw.
                CommonBLLFun.AddOperationLog(obj_model);
            }
		}
		
		/// <summary>
		/// 删除一条数据 userGroup的删除输入参数为主键方法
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
                // Logs only the key, because no model is loaded for a delete.
                CommonBLLFun.AddOperationLog(int_id);
            }
			
		}

		#endregion  BasicMethod
	}

}
