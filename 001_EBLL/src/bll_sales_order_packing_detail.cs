/*
 * Wraps records of type m_sales_order_packing_detail for the business layer by forwarding each
 * call unchanged to one dal_sales_order_packing_detail instance and returning its results as is.
 * If the data layer throws, the message is sent to CommonBLLFun.AddOperationErrLog and the same
 * exception is rethrown. Add, AddByTran, Update and Delete each call CommonBLLFun.AddOperationLog
 * in a finally block, so every write attempt is logged, successful or not. Detail rows can be
 * inserted one at a time through Add or as a list in a single call through AddByTran.
 */
using System;
using E.DAL;
using E.Model;
using System.Data;
using System.Collections.Generic;
using E.Common;
using E.Model.common;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// 销售单分配明细 业务逻辑类
    /// </summary>
    public class bll_sales_order_packing_detail 
    {
        /// <summary>
        /// Readonly and assigned only in the constructors, so one instance keeps the same
        /// data-access object and connection throughout.
        /// </summary>
        private readonly dal_sales_order_packing_detail ObjDal;

        /// <summary>
        /// 销售单分配明细 业务逻辑类
        /// </summary>
        public bll_sales_order_packing_detail()
        {
            // Leaves the connection to the data-access class's parameterless constructor.
            ObjDal = new dal_sales_order_packing_detail();
        }

        /// <summary>
        /// 销售单分配明细 业务逻辑类
        /// </summary>
        /// <param name="conn">连接字符串</param>
        public bll_sales_order_packing_detail(string conn)
        {
            // The connection string reaches the data-access object unchanged and unchecked.
            ObjDal = new dal_sales_order_packing_detail(conn);
        }

        /// <summary>
        /// 检查值是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">值</param> 
        /// <param name="int_id">当前ID</param> 
        /// <returns>true 已存在，false 不存在</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                // The data layer performs the lookup; this method only adds error logging around
                // it.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged; the following throw rethrows the original exception
                // with its stack trace.
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <returns>记录数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            try
            {
                // Successful counts leave no log entry.
                return ObjDal.GetCount(ilst_condition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取主表记录
        /// </summary>
        /// <param name="int_id">主键</param>
        /// <returns>实体</returns>
        public m_sales_order_packing_detail GetModel(int int_id)
        {
            try
            {
                // The model is returned exactly as the data layer gives it for this id.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取分配明细列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>泛型数据列表</returns>
        public IList<m_sales_order_packing_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Conditions and the extra condition string are forwarded as given, with no null
                // check.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取分配明细列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The same query inputs as GetList, returned as the data layer's DataTable.
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取分页显示
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">页码</param>
        /// <param name="int_pageSize">页大小</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否倒序</param>
        /// <returns>m_pageInfo分页实体</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex,
            int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Paging and sort arguments are not validated here; out-of-range values reach the
                // data layer unchanged.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="obj_model">欲添加实体</param>
        /// <returns>数据层返回值</returns>
        public int Add(m_sales_order_packing_detail obj_model)
        {
            try
            {
                // Returns dal_sales_order_packing_detail.Add's int result without interpreting it.
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                // On failure the catch writes the error entry first, then the finally writes the
                // operation entry for the same model.
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // Written whether or not the insert succeeded.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 保存订单明细 带事务
        /// </summary>
        /// <param name="ilst_orderDetail"></param>
        public void AddByTran(IList<m_sales_order_packing_detail> ilst_orderDetail)
        {
            try
            {
                // The whole list goes to the data layer in one call, which decides how the rows
                // are saved together; an empty list is not rejected here.
                ObjDal.AddByTran(ilst_orderDetail);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The list object is logged as a single entry, on success or failure.
                CommonBLLFun.AddOperationLog(ilst_orderDetail);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        public void Update(m_sales_order_packing_detail obj_model)
        {
            try
            {
                ObjDal.Update(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // Runs after the update whether it succeeded or threw.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="int_id">ID</param>
        public void Delete(int int_id)
        {
            try
            {
                // Removes a single detail row by id; no bulk delete is offered here.
                ObjDal.Delete(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The id is logged even when the delete failed.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
        
    }
}
