/*
 * Routes sales-order-detail reads and writes from the business layer to one DAL object, adding
 * error and operation logging. Every method wraps its DAL call in try and catch, logs the
 * exception Message through CommonBLLFun.AddOperationErrLog and rethrows it unchanged. Add, Update
 * and Delete also log their argument through CommonBLLFun.AddOperationLog in finally. The order on
 * a failed write is therefore error log, then operation log, then the exception reaching the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// Holds only the DAL reference, and every public method is a logged pass-through to it.
    /// </summary>
    public class bll_sales_order_detail
    {
        /// <summary>
        /// Readonly, so the DAL object chosen at construction serves the whole life of the
        /// instance.
        /// </summary>
        readonly DAL.dal_sales_order_detail ObjDal;
        #region construct
        public bll_sales_order_detail()
        {
            // Connection choice is left to the DAL's parameterless constructor.
            this.ObjDal = new DAL.dal_sales_order_detail();
        }

        public bll_sales_order_detail(string conn)
        {
            // conn is passed on as given; a null or empty string is not rejected here.
            this.ObjDal = new DAL.dal_sales_order_detail(conn);
        }
        #endregion

        #region Exists CRUD

        /// <summary>
        /// 是否存在指定字段值相同的记录
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">值</param>
        /// <returns>存在标示</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                // The lookup is delegated entirely; no argument is checked or altered first.
                return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception objError)
            {
                // The log receives only the message text, not the exception object.
                CommonBLLFun.AddOperationErrLog(objError.Message);
                // Rethrowing with a bare throw keeps the DAL's stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// 获得数据总条数
        /// </summary>
        /// <returns>数据总条数</returns>
        public int GetCount(IList<Model.common.m_condition> ilst_condition)
        {
            try
            {
                // The condition list is forwarded untouched, so a null list reaches the DAL.
                return this.ObjDal.GetCount(ilst_condition);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 得到数据对象
        /// </summary>
        /// <param name="int_id">序列号</param>
        /// <returns>返回数据对象</returns>
        public Model.m_sales_order_detail GetModel(int int_id)
        {
            try
            {
                // No lookup rule is added; a missing id yields exactly what the DAL returns.
                return this.ObjDal.GetModel(int_id);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 获得数据集合
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的查询条件</param>
        /// <returns>数据集合</returns>
        public IList<Model.m_sales_order_detail> GetList(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The condition list and the extra condition string are passed as two separate
                // arguments.
                return this.ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 获得数据集合
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的查询条件</param>
        /// <returns>数据集合</returns>
        public DataTable GetDataTable(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The query matches GetList, but results come back as a DataTable.
                return this.ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 取得分页数据集
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">当前页码</param>
        /// <param name="int_pageSize">每页大小</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否DESC排序</param>
        /// <returns>分页数据集</returns>
        public Model.common.m_pageInfo GetListForPage(IList<Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Index, size, order field and direction go to the DAL without any range or name
                // check.
                return this.ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 增加数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        /// <returns>增加记录的序列号</returns>
        public int Add(Model.m_sales_order_detail obj_model)
        {
            try
            {
                // The returned id is the DAL's; the finally below still runs before it reaches the
                // caller.
                return this.ObjDal.Add(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The model is logged whether the insert succeeded or threw.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 编辑数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        public void Update(Model.m_sales_order_detail obj_model)
        {
            try
            {
                // No result is returned; a failure surfaces only as the rethrown exception.
                this.ObjDal.Update(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // Logs the caller's model object as passed, after the error entry if the update
                // failed.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 删除数据记录
        /// </summary>
        /// <param name="int_id">序列号</param>
        public void Delete(int int_id)
        {
            try
            {
                this.ObjDal.Delete(int_id);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The id is logged even when the delete threw.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
        #endregion
    }
}
