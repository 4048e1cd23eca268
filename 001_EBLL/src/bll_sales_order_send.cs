/*
 * Read-only business-layer access to sales order send records. Each method forwards to one
 * dal_sales_order_send, logs any exception message through CommonBLLFun.AddOperationErrLog and
 * rethrows it. No insert, update or delete is exposed, and nothing here writes to the operation
 * log. GetListLogisticsCompanyId takes the same condition arguments as GetList but returns only
 * logistics company ids, as strings.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_sales_order_send
	public class bll_sales_order_send
	{	
		/// <summary>
		/// This is set once in a constructor, so every read on this instance uses the same DAL
		/// object.
		/// </summary>
		private readonly E.DAL.dal_sales_order_send ObjDal;
		public bll_sales_order_send()
		{
			ObjDal = new global::E.DAL.dal_sales_order_send();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_sales_order_send(string conn)
		{
			// The connection string is passed to the DAL untouched.
			ObjDal = new global::E.DAL.dal_sales_order_send(conn);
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
				// Arguments reach the DAL without checks.
				return ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch(System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				// Only the message is logged. The bare throw keeps the original stack trace.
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
		public m_sales_order_send GetModel(int int_id)
		{
			try
			{
				// Whether a missing id gives null or throws is decided by the DAL.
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
		public IList<m_sales_order_send> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		/// 获取快递公司ID
		/// </summary>
		/// <param name="ilst_condition"></param>
		/// <param name="str_extraCondition"></param>
		/// <returns></returns>
		public IList<string> GetListLogisticsCompanyId(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				// This returns strings rather than models. Converting them to numbers is up to the
				// caller.
				return ObjDal.GetListLogisticsCompanyId(ilst_condition, str_extraCondition);
			}
			catch (Exception ex)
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
				// The DataTable shape, including any joined columns, comes from the DAL.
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
				// Paging values and the sort field are not validated at this layer.
				return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		
        
	}
}
