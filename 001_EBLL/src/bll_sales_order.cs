/*
 * Business-layer wrapper over the sales order data-access object. To the usual reads and writes it
 * adds single and batch operations keyed by order number. Each method forwards to ObjDal, returns
 * its result, and on an exception logs the message through CommonBLLFun and rethrows. Every method
 * from Add onward also writes an operation log in a finally block, including CheckOrderStatus, so
 * those entries appear whether the call succeeded or failed. The batch methods return an
 * m_sqlTransReturn built by the DAL, and how a batch commits is decided there.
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
	///销售订单头表
	///</summary>
	public class bll_sales_order
	{
		/// <summary>
		/// Readonly and assigned once per instance; all single and batch calls share it.
		/// </summary>
		private readonly E.DAL.dal_sales_order ObjDal;
		
		public bll_sales_order()
		{
			this.ObjDal = new E.DAL.dal_sales_order();
		}
		
		public bll_sales_order(string conn)
		{
			// The connection string is handed to the DAL and not kept in this class.
			this.ObjDal = new E.DAL.dal_sales_order(conn);
		}

        /// <summary>
        /// 是否存在 sales_order的字段信息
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
		/// 获取符合条件的数量 sales_order的记数数据方法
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
		/// 得到一个对象实体 sales_order的获取数据方法
		/// </summary>
		public m_sales_order GetModel(int int_id)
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
		/// 获取数据列表 sales_order的获取数据方法
		/// </summary>
		public IList<m_sales_order> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		/// 获取数据 sales_order的获取数据方法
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
		/// 分页获取数据列表 sales_order的分页方法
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
		/// 增加一条数据 sales_order的新增记录方法
		/// </summary>
		public int Add(m_sales_order obj_model)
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
		       // Logged in finally, so the entry is written for a failed insert as well as a
		       // successful one.
		       CommonBLLFun.AddOperationLog(obj_model);
		    }
		}

        /// <summary>
        /// 判断订单状态是否符合要求
        /// </summary>
        public E.Common.m_dbResult CheckOrderStatus(string str_orderNo, string str_innerStatus)
        {
            try
            {
                // Returns the DAL's m_dbResult for the order number and inner status unchanged.
                // The order number is still logged in finally, although this method writes nothing
                // itself.
                return ObjDal.CheckOrderStatus(str_orderNo, str_innerStatus);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(str_orderNo);
            }
        }

		/// <summary>
		/// 更新一条数据 sales_order的编辑保存方法
		/// </summary>
		public void Update(m_sales_order obj_model)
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
                // Logs the model object given to Update, whatever the outcome.
                CommonBLLFun.AddOperationLog(obj_model);
            }
		}
		
		/// <summary>
		/// 设置删除标记 sales_order的删除输入参数为主键方法
		/// </summary>
		public void DeleteFlg(int int_id, int int_flg)
		{
            try
            {
                // Both the id and the flag value go to the DAL, but only the id reaches the
                // operation log, so the log does not show which flag value was set.
                ObjDal.DeleteFlg(int_id, int_flg);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(int_id);
            }
		}

        /// <summary>
        /// 根据单号批量删除 sales_order的删除输入参数为单号方法
        /// </summary>
        public m_sqlTransReturn DeleteTranForOrderNo(IList<string> ilstOrderNo)
        {
            try
            {
                // The whole list of order numbers is sent in one call and one m_sqlTransReturn
                // comes back. The same list is what gets logged.
                return ObjDal.DeleteTranForOrderNo(ilstOrderNo);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstOrderNo);
            }
        }

        /// <summary>
        /// 根据单号批量删除 sales_order的删除输入参数为单号方法
        /// </summary>
        public m_sqlTransReturn DeleteAllTranForOrderNo(IList<string> ilstOrderNo)
        {
            try
            {
                // Same signature and logging as DeleteTranForOrderNo, but routed to a different
                // DAL method. Any difference in what is removed lies in that method.
                return ObjDal.DeleteAllTranForOrderNo(ilstOrderNo);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstOrderNo);
            }
        }

        /// <summary>
        /// 根据单号批量修改 sales_order的修改输入参数为单号方法
        /// </summary>
        public m_sqlTransReturn BatchUpdateForOrderNo(IList<string> ilstOrderNo, m_keyValue objKeyValue)
        {
            try
            {
                // Sends the order numbers and one key-value pair together. The operation log
                // records the order numbers only, not the pair being applied.
                return ObjDal.BatchUpdateForOrderNo(ilstOrderNo, objKeyValue);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstOrderNo);
            }
        }

        /// <summary>
        /// 根据单号批量审核 sales_order的输入参数为单号方法
        /// </summary>
        public m_sqlTransReturn BatchPassForOrderNo(IList<m_keyValue> ilstKeyValueOrderNo, int isAutoPack)
        {
            try
            {
                // Orders arrive as key-value pairs rather than plain strings, and isAutoPack, an
                // int, is forwarded without any range check. Only the pair list is logged.
                return ObjDal.BatchPassForOrderNo(ilstKeyValueOrderNo, isAutoPack);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstKeyValueOrderNo);
            }
        }

        /// <summary>
        /// 根据订单号批量加箱操作
        /// </summary>
        public m_sqlTransReturn BatchAddBoxForOrderNo(IList<m_keyValue> ilstKeyValueOrderNo, bool isReplace)
        {
            try
            {
                // isReplace is forwarded as is. The pair list is logged from finally whether the
                // call returned or threw.
                return ObjDal.BatchAddBoxForOrderNo(ilstKeyValueOrderNo, isReplace);
            }
            catch (Exception ex)
            {
                //记录错误日志
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstKeyValueOrderNo);
            }
        }

		#endregion  BasicMethod
	}
}
