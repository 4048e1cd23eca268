/*
 * Business-layer front for area records. Every public method passes its arguments unchanged to one
 * dal_areas instance and returns the DAL's result as it is. Each call is wrapped so that any
 * exception has its message written to the error log through CommonBLLFun.AddOperationErrLog and
 * is then rethrown with its original type and stack trace. Add, Update and Delete also write an
 * operation-log entry in a finally block, so that entry is written whether the DAL call succeeded
 * or threw. No validation or caching happens here, and the DAL instance is the only state.
 */
using System;
using System.Collections.Generic;//List，IList使用
using System.Data;
using E.Model;
using E.Model.common;


namespace E.BLL
{
	//m_areas
	public class bll_areas
	{	
		/// <summary>
		/// This is set only in a constructor and never replaced, so every call on this instance
		/// goes through the same DAL object and its connection.
		/// </summary>
		private readonly E.DAL.dal_areas ObjDal;
		public bll_areas()
		{
			// The default constructor lets the DAL pick its own connection.
			ObjDal = new global::E.DAL.dal_areas();
		}
		/// <summary>
		/// 事务使用 数据库链接
		/// </summary>
		/// <param name="conn">数据库链接</param>
		public bll_areas(string conn)
		{
			// The connection string goes straight to the DAL constructor. This class never opens
			// or inspects it.
			ObjDal = new global::E.DAL.dal_areas(conn);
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
				// No argument checks happen here. A null field name or value reaches the DAL as it
				// is.
				return ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch(System.Exception ex)
			{
				// Only ex.Message is logged. The bare throw that follows keeps the original
				// exception type and stack trace for the caller.
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		
		/// <summary>
		/// 根据字段查找记录是否存
		/// 在(true：存在，false：不存在)
		/// </summary>
		/// <param name="fieldName">字段名称</param>
		/// <param name="value">要查找的值</param>
		/// <param name="id">Id(-1：表示没有Id,其它：有ID)</param>
		/// <param name="str_utype">过滤区划类型(null："全部"，"2":"省"，"3":"市"）</param>
		public bool Exists(string str_fieldName, Object obj_value, int int_id, string str_utype)
		{
			try
			{
				// str_utype is only passed through. How null or any other code narrows the search
				// is decided by the DAL.
				return ObjDal.Exists(str_fieldName, obj_value, int_id, str_utype);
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
		/// 根据Id得到Model
		/// </summary>
		public m_areas GetModel(int int_id)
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
		public IList<m_areas> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		/// 
		/// DataTable.Select(str_where,str_desc)方法返回值类型
		/// </summary>
		public IList<m_areas> GetList(DataRow[] drs)
		{
			try
			{
				// Mapping each row to m_areas is done by the DAL. An empty array is passed along
				// unchanged.
				return ObjDal.GetList(drs);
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

		/// <summary>
		/// 获取省市列表(树)
		/// </summary>
		public DataTable areas_GetTree(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				// The tree shape and its columns come entirely from the DAL. The method takes the
				// same condition list and extra condition string as GetDataTable.
				return ObjDal.areas_GetTree(ilst_condition, str_extraCondition);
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
				// Page index base, page size limits and the sort field name are not checked at
				// this layer.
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
		public int Add(m_areas obj_model)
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
				// This runs after the DAL returns or throws, so a failed insert is still logged
				// with the model it tried to write. The returned id is not part of the entry.
				cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_areas obj_model)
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
				// The model is logged even when the update threw, so a log entry alone does not
				// prove the change was saved.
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
				// Only the id is logged, because no model is loaded before the delete.
				cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
        
	}
}
