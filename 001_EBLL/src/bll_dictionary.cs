/*
 * Business-layer wrapper over the dictionary data-access object, covering existence checks,
 * counts, reads, a tree query, and insert, update and delete. Each method forwards its arguments
 * to the same-named ObjDal method and returns its result. On failure the exception message is
 * logged through CommonBLLFun and the exception is rethrown. Add, Update and Delete also log the
 * operation in a finally block, so an entry is written whether or not the change succeeded.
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
	///字典表
	///</summary>
	public class bll_dictionary
	{
		/// <summary>
		/// Set only by a constructor; the class keeps no other state.
		/// </summary>
		private readonly E.DAL.dal_dictionary ObjDal;
		
		public bll_dictionary()
		{
			this.ObjDal = new E.DAL.dal_dictionary();
		}
		
		public bll_dictionary(string conn)
		{
			// The connection string is handed to the DAL and not kept here.
			this.ObjDal = new E.DAL.dal_dictionary(conn);
		}

        /// <summary>
        /// 是否存在 dictionary的字段信息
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

        /// <summary>
        /// 是否存在 dictionary的字段信息
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id, string str_utype)
        {
            try
            {
                // Same check as the three-argument Exists, with an extra utype value passed
                // through. How that value affects the check is decided in the DAL.
                return ObjDal.Exists(str_fieldName, obj_value, int_id, str_utype);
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
		/// 获取符合条件的数量 dictionary的记数数据方法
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
		/// 得到一个对象实体 dictionary的获取数据方法
		/// </summary>
		public m_dictionary GetModel(int int_id)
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
		/// 获取数据列表 dictionary的获取数据方法
		/// </summary>
		public IList<m_dictionary> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
        /// 通过列表获取数据列表 dictionary的获取数据方法
        /// </summary>
        public IList<m_dictionary> GetList(DataRow[] drs)
        {
            try
            {
                // Turns rows the caller already holds into models through the DAL, so no condition
                // list is involved. What happens with an empty or null array is up to the DAL.
                return ObjDal.GetList(drs);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }
	
		/// <summary>
		/// 获取数据 dictionary的获取数据方法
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
        /// 通过sql获取树表 dictionary的获取数据方法
        /// </summary>
        public DataTable dictionary_GetTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Takes the same arguments as GetDataTable but routes them to the DAL's tree
                // query, so the rows returned and their order come from that query.
                return ObjDal.dictionary_GetTree(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

		/// <summary>
		/// 分页获取数据列表 dictionary的分页方法
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            try
            {
                // Paging and ordering arguments go through unchecked; the DAL decides what counts
                // as a valid page index, page size or order field.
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
		/// 增加一条数据 dictionary的新增记录方法
		/// </summary>
		public int Add(m_dictionary obj_model)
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
		       // Runs in finally, after the insert has returned or thrown. When it failed, this
		       // entry follows the error entry written in catch.
		       CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
		
		/// <summary>
		/// 更新一条数据 dictionary的编辑保存方法
		/// </summary>
		public void Update(m_dictionary obj_model)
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
                // Logs the same model object that was handed to Update, whether or not the update
                // succeeded.
                CommonBLLFun.AddOperationLog(obj_model);
            }
		}
		
		/// <summary>
		/// 删除一条数据 dictionary的删除输入参数为主键方法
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
                // Only the key is logged, because no model is loaded before deleting. The entry is
                // written even when the delete threw.
                CommonBLLFun.AddOperationLog(int_id);
            }
			
		}

		#endregion  BasicMethod
	}

}
