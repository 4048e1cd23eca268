/*
 * Business-layer front for warehouse export head records. Every public method forwards to one
 * dal_warehouse_export_head and returns its result unchanged. On any exception the message is
 * logged through CommonBLLFun.AddOperationErrLog and the exception is rethrown as it was. Add,
 * Update and Delete also record an operation-log entry in finally, so an entry is written even
 * when the DAL call fails.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_warehouse_export_head
	public class bll_warehouse_export_head
	{	
		/// <summary>
		/// This is set once in a constructor and never reassigned.
		/// </summary>
		private readonly E.DAL.dal_warehouse_export_head ObjDal;
		public bll_warehouse_export_head()
		{
			ObjDal = new global::E.DAL.dal_warehouse_export_head();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_warehouse_export_head(string conn)
		{
			// The connection string goes only to the DAL constructor.
			ObjDal = new global::E.DAL.dal_warehouse_export_head(conn);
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
				// No checks are made. The DAL receives the field name, value and id as given.
				return ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch(System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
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
				// The condition list is forwarded unchanged. Empty or null handling belongs to the
				// DAL.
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
		public m_warehouse_export_head GetModel(int int_id)
		{
			try
			{
				// Whether an unknown id yields null or an exception depends on the DAL.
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
		public IList<m_warehouse_export_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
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
				// The page index base, page size and sort field are all left for the DAL to
				// interpret.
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
		public int Add(m_warehouse_export_head obj_model)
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
				// This runs on success and failure alike, so the attempted model is always logged.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_warehouse_export_head obj_model)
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
				// The update is logged even when the DAL threw.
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
				// The id alone is recorded for a delete, written whether or not the row was
				// removed.
				cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
        
	}
}
