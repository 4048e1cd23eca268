/*
 * Wraps delivery records for the business layer by forwarding each call unchanged to one
 * dal_deliver instance and returning its result as is. If the data layer throws, the exception
 * message goes to CommonBLLFun.AddOperationErrLog and the same exception is rethrown. Update and
 * DeleteByTran call CommonBLLFun.AddOperationLog from a finally block, so they log on success and
 * on failure alike. AddTran and the read methods write no operation log. There is no single-record
 * Add or Delete: inserts go in as a DataTable and deletes as a list of ids.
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
    /// 送货表 业务逻辑类
    /// </summary>
    public class bll_deliver 
    {
        /// <summary>
        /// Readonly and set by the constructor, so every method of one instance works through the
        /// same dal_deliver and its connection.
        /// </summary>
        private readonly dal_deliver ObjDal;

        /// <summary>
        /// 送货表 业务逻辑类
        /// </summary>
        public bll_deliver()
        {
            // Leaves the choice of connection to dal_deliver's parameterless constructor.
            ObjDal = new dal_deliver();
        }

        /// <summary>
        /// 送货表 业务逻辑类
        /// </summary>
        /// <param name="conn">连接字符串</param>
        public bll_deliver(string conn)
        {
            // Passes the connection string unchanged to dal_deliver, without checking it.
            ObjDal = new dal_deliver(conn);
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
                // Arguments reach dal_deliver.Exists unchanged, and its answer is returned as is.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the error log; throw without an operand rethrows the
                // same exception with its stack trace.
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
        public m_deliver GetModel(int int_id)
        {
            try
            {
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取送货列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>泛型数据列表</returns>
        public IList<m_deliver> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // str_extraCondition is forwarded untouched; this layer adds no filtering of its
                // own.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取送货列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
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
                // Page index, page size, order-by field and direction are passed through without
                // any range or null check.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 事务中添加
        /// </summary>
        /// <param name="obj_dt">欲添加数据</param>
        /// <returns>数据层返回值</returns>
        public int AddTran(DataTable obj_dt)
        {
            try
            {
                // The whole DataTable goes to dal_deliver.AddTran in one call; which rows and
                // columns it reads and how the transaction is run are decided there, and its int
                // result is returned unchanged.
                return ObjDal.AddTran(obj_dt);
            }
            catch (Exception ex)
            {
                // Failures are error-logged as elsewhere, but the finally below is empty, so an
                // insert through this method leaves no operation log entry, whether it succeeds or
                // not.
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        public void Update(m_deliver obj_model)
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
                // Runs even when the update threw, so the entry does not prove the row changed.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 事务中删除
        /// </summary>
        /// <param name="ilstId">主表ID</param>
        public void DeleteByTran(IList<int> ilstId)
        {
            try
            {
                // The full id list goes to the data layer in one call; an empty or null list is
                // passed on with no check here.
                ObjDal.DeleteByTran(ilstId);
            }
            catch(Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The list object itself is handed to the operation log, after the delete has
                // finished or thrown.
                CommonBLLFun.AddOperationLog(ilstId);
            }
        }
        
    }
}
