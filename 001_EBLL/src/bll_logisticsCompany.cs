/*
 * Business-layer front for logistics company records. Every method passes its arguments to one
 * dal_logisticsCompany, returns the result unchanged, and on any exception logs the message
 * through CommonBLLFun.AddOperationErrLog before rethrowing. Besides the usual reads there are
 * lookups for a column's maximum value and for the default company. Writes log an operation entry
 * in finally. MoveUpDownUpdate takes two records at once and logs them together as one entry, so
 * both sides of a sort-code change are recorded side by side.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_logisticsCompany
	public class bll_logisticsCompany
	{	
		/// <summary>
		/// This is readonly and set in a constructor, so the DAL and its connection stay fixed for
		/// this instance's life.
		/// </summary>
		private readonly E.DAL.dal_logisticsCompany ObjDal;
		public bll_logisticsCompany()
		{
			ObjDal = new global::E.DAL.dal_logisticsCompany();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_logisticsCompany(string conn)
		{
			// The connection string is only forwarded to the DAL constructor.
			ObjDal = new global::E.DAL.dal_logisticsCompany(conn);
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
				// An id of -1 and any other value are treated the same here. The DAL interprets
				// them.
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
				return ObjDal.GetCount(ilst_condition);
			}
			catch(Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}

		/// <summary>
		/// 得到表中某列最大编号
		/// </summary>
		public int GetMaxID(string str_colName)
		{
			try
			{
				// The column name is passed as given. The DAL builds the query from it.
				return ObjDal.GetMaxID(str_colName);
			}
			catch (Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
	    
		
		/// <summary>
		/// 根据Id得到Model
		/// </summary>
		public m_logisticsCompany GetModel(int int_id)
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
		/// 获取默认的物流公司
		/// </summary>
		public m_logisticsCompany GetModelForDefault()
		{
			try
			{
				// How the default company is chosen, and what is returned when none qualifies, is
				// left to the DAL.
				return ObjDal.GetModelForDefault();
			}
			catch (Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}

		/// <summary>
		/// 根据查询条件获取对象列表(返回列表)
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		public IList<m_logisticsCompany> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
				// Index, size and sort field are not range-checked before the DAL sees them.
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
		public int Add(m_logisticsCompany obj_model)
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
				// This runs after the DAL returns or throws, so the attempted model is logged
				// either way.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_logisticsCompany obj_model)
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
		/// 更新记录的排序编码
		/// </summary>
		public void MoveUpDownUpdate(m_logisticsCompany objm_up, m_logisticsCompany objm_down)
		{
			// The list is built before the try so that the finally block can log both models as a
			// single entry, even if the DAL throws. The order is up first, then down.
			IList<object> ilst_objs = new List<object>();
			ilst_objs.Add(objm_up);
			ilst_objs.Add(objm_down);

			try
			{
				// Both models go to the DAL in one call. Whether the two writes are atomic depends
				// on the DAL.
				ObjDal.MoveUpDownUpdate(objm_up, objm_down);
			}
			catch (Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// The pair is logged as one list whether or not the sort-code update succeeded.
				cmn_fun.CommonBLLFun.AddOperationLog(ilst_objs);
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
