/*
 * Business-layer front for baobei records. Every call is forwarded to one dal_baobei and its
 * result is returned unchanged. Each method catches any exception, logs its message through
 * CommonBLLFun.AddOperationErrLog and rethrows it intact. Add, Update, Delete and DeleteAll write
 * an operation-log entry in finally, so it is recorded on success and failure alike. The batch
 * method AddTran also logs errors but writes no operation entry.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_baobei
	public class bll_baobei
	{	
		/// <summary>
		/// Assigned once at construction, so one BLL instance always works through one DAL
		/// instance.
		/// </summary>
		private readonly E.DAL.dal_baobei ObjDal;
		public bll_baobei()
		{
			ObjDal = new global::E.DAL.dal_baobei();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_baobei(string conn)
		{
			// The string goes straight to the DAL constructor. Any transaction handling it implies
			// lives in the DAL.
			ObjDal = new global::E.DAL.dal_baobei(conn);
		}
		
		/// <summary>
		/// 根据字段查找记录是否存
		/// 在(true：存在，false：不存在)
		/// </summary>
		/// <param name="fieldName">字段名称</param>
		/// <param name="value">要查找的值</param>
		/// <param name="id">Id(-1：表示没有Id,其它：有ID)</param>
		public bool Exists(string str_fieldName, Object obj_value, int int_id)
		{
			try
			{
				// Field name, value and id reach the DAL unchecked.
				return ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch(System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				// A bare throw, rather than throw ex, keeps the caller's view of where the failure
				// happened.
				throw;
			}
		}
		
		
		/// <summary>
		/// 根据查询条件得到总的记录数
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>总的记录数</returns>
		public int GetCount(IList<m_condition> ilst_condition)
		{
			try
			{
				return ObjDal.GetCount(ilst_condition);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}

	    
		
		/// <summary>
		/// 根据Id得到Model
		/// </summary>
		public m_baobei GetModel(int int_id)
		{
			try
			{
				return ObjDal.GetModel(int_id);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
				
		
		/// <summary>
		/// 根据查询条件获取对象列表(返回列表)
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		public IList<m_baobei> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				// The extra condition string is passed through untouched alongside the structured
				// conditions.
				return ObjDal.GetList(ilst_condition, str_extraCondition);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}

		/// <summary>
		/// 根据查询条件获取数据表（用于有关联使用）
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="str_extraCondition">额外条件</param>
		/// <returns>符合条件的数据对象</returns>
		public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}

		//获取指定页数据列表
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
			try
			{
				// Paging arguments and the sort field go to the DAL without range checks.
				return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(m_baobei obj_model)
		{
			try
			{
				return ObjDal.Add(obj_model);
			}
			catch (Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// This runs even if the insert threw, so the attempted model is always logged.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		/// <summary>
		/// 批量增加多条记录
		/// </summary>
		/// <param name="lstModel">要增加的记录</param>
		/// <returns></returns>
		public E.Model.common.m_sqlTransReturn AddTran(IList<m_baobei> lstModel)
		{
			// Unlike Add, this method leaves its finally block empty, so a successful batch leaves
			// no operation-log entry and only failures are recorded.
			try
			{
				// The whole list goes to the DAL in one call. The m_sqlTransReturn describing the
				// outcome is handed back as it is.
				return ObjDal.AddTran(lstModel);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
			}
		}
		
		
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_baobei obj_model)
		{
			try
			{
				ObjDal.Update(obj_model);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int int_id)
		{
			try
			{
				ObjDal.Delete(int_id);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// Only the id is recorded. Nothing is read before deleting.
				cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}

		/// <summary>
		/// 删除全部数据
		/// </summary>
		public void DeleteAll()
		{
			try
			{
				// DeleteAll takes no arguments, so the DAL alone decides the scope of what is
				// removed.
				ObjDal.DeleteAll();
			}
			catch (Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// With no model or id to record, the fixed text "DeleteAll" becomes the log
				// payload. It is written whether or not the delete succeeded.
				cmn_fun.CommonBLLFun.AddOperationLog("DeleteAll");
			}
		}
        
	}
}
