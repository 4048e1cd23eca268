/*
 * Business-layer front for user group function records. Each call is forwarded to one
 * dal_userGroupFun, and exceptions are logged by message through CommonBLLFun.AddOperationErrLog
 * and rethrown unchanged. Add, Update, Delete and the batch UpdateBatch all write an operation-log
 * entry in finally, on success and on failure. UpdateBatch passes a department id to the DAL
 * together with the list. That id is not part of the logged entry.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_userGroupFun
	public class bll_userGroupFun
	{	
		/// <summary>
		/// This is fixed at construction, so every call on this instance shares one DAL object and
		/// connection.
		/// </summary>
		private readonly E.DAL.dal_userGroupFun ObjDal;
		public bll_userGroupFun()
		{
			ObjDal = new global::E.DAL.dal_userGroupFun();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_userGroupFun(string conn)
		{
			// The connection string is forwarded only, and this class never opens it.
			ObjDal = new global::E.DAL.dal_userGroupFun(conn);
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
				// A bare throw keeps the exception type and stack trace seen by the caller.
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
		public m_userGroupFun GetModel(int int_id)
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
		public IList<m_userGroupFun> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				// The extra condition string is passed through alongside the structured list.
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
				// Paging and sort arguments are not checked here.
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
		public int Add(m_userGroupFun obj_model)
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
				// This is logged after the DAL returns or throws, so failed inserts are recorded
				// too.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_userGroupFun obj_model)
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
				// The model is logged whether or not the update succeeded.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		/// <summary>
		/// 批量修改多条记录
		/// </summary>
		public void UpdateBatch(IList<m_userGroupFun> ilst_model, int int_departmentId)
		{
			try
			{
				// The whole list and the department id go to the DAL in one call. How they combine
				// is decided there.
				ObjDal.UpdateBatch(ilst_model, int_departmentId);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// The full list is logged as one entry, without the department id, even if the
				// batch failed part way.
				cmn_fun.CommonBLLFun.AddOperationLog(ilst_model);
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
				// Only the id is logged.
				cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
        
	}
}
