/*
 * Business-layer front for shop info records. All calls are forwarded to one dal_shop_info, and
 * its results are returned as they are. Every method logs an exception's message through
 * CommonBLLFun.AddOperationErrLog and rethrows it with its stack trace intact. Add, Update and
 * Delete also write an operation-log entry in finally, so a log entry appears whether or not the
 * change reached the database.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_shop_info
	public class bll_shop_info
	{	
		/// <summary>
		/// This is readonly and assigned in a constructor, so the DAL is never swapped during this
		/// object's life.
		/// </summary>
		private readonly E.DAL.dal_shop_info ObjDal;
		public bll_shop_info()
		{
			ObjDal = new global::E.DAL.dal_shop_info();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_shop_info(string conn)
		{
			// The string is handed to the DAL constructor. This class never reads it.
			ObjDal = new global::E.DAL.dal_shop_info(conn);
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
				// No argument checks are made. Null values are passed through.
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
				// The condition list goes to the DAL as given, and an empty list is not treated
				// specially here.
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
		public m_shop_info GetModel(int int_id)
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
		public IList<m_shop_info> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				// Both the structured conditions and the extra condition text go through
				// unchanged.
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
				// The page index and size are forwarded without range checks.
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
		public int Add(m_shop_info obj_model)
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
				// This runs after success or failure, so the attempted model is always logged. The
				// new id is not included.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_shop_info obj_model)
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
				// The model is logged even when Update threw.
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
				// The id is the only data recorded for a delete.
				cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
        
	}
}
