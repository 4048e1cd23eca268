/*
 * Wraps customer records for the business layer: every method passes its arguments unchanged to
 * one dal_customer instance and returns that call's result as is, with no checks of its own. When
 * the data layer throws, the exception message goes to CommonBLLFun.AddOperationErrLog and the
 * original exception is then rethrown. The writing methods (Add, Update, BatchUpdate, Delete) also
 * call CommonBLLFun.AddOperationLog from a finally block, so that entry is written whether the
 * write succeeded or failed. The reading methods write only the error log, and only when they
 * fail.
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
    /// 客户表 业务逻辑类
    /// </summary>
    public class bll_customer 
    {
        /// <summary>
        /// Set once by whichever constructor runs and used by every method, so one instance stays
        /// bound to that single data-access object and its connection for its whole life.
        /// </summary>
        private readonly dal_customer ObjDal;

        /// <summary>
        /// 客户表 业务逻辑类
        /// </summary>
        public bll_customer()
        {
            // Builds the data-access object with no arguments, so the connection is whatever
            // dal_customer's parameterless constructor chooses.
            ObjDal = new dal_customer();
        }

        /// <summary>
        /// 客户表 业务逻辑类
        /// </summary>
        /// <param name="conn">连接字符串</param>
        public bll_customer(string conn)
        {
            // The connection string goes to dal_customer unchanged; this class does not check it,
            // so any problem with it surfaces from the data layer.
            ObjDal = new dal_customer(conn);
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
                // The field name, value and current id are forwarded unchanged; dal_customer
                // decides how the id affects the check.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Only the message text is logged, not the exception object; the bare throw below
                // rethrows the same exception, so the caller still sees its type and stack trace.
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
                // A successful read leaves no log entry; only a failure is recorded, through the
                // catch.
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
        public m_customer GetModel(int int_id)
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
        /// 获取客户列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>泛型数据列表</returns>
        public IList<m_customer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // str_extraCondition is forwarded as given; this layer neither inspects it nor
                // merges it with ilst_condition.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取客户列表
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
                // None of the paging arguments is checked here, so a zero or negative page index
                // or size reaches the data layer as given, and so do the order-by field name and
                // the direction flag.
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
        public int Add(m_customer obj_model)
        {
            try
            {
                // The int is whatever dal_customer.Add returns; this method does not interpret it.
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                // On failure this catch runs before the finally, so the error entry is written
                // first and the operation entry for the same model follows it.
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so an operation log entry for this model
                // does not by itself show that the insert took place.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        public void Update(m_customer obj_model)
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
                // Logged even when the update threw, as in Add.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="str_joinId">ID集合</param>
        /// <param name="objKeyValue">键值对</param>
        public void BatchUpdate(string str_joinId, m_keyValue objKeyValue)
        {
            try
            {
                // str_joinId is one string passed on unchanged; splitting or parsing it is left to
                // dal_customer.
                ObjDal.BatchUpdate(str_joinId, objKeyValue);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The log text is the id string, a colon, the key, " to " and the value; for
                // str_joinId "1,2", Key "state" and Value "3" it reads "1,2:state to 3".
                CommonBLLFun.AddOperationLog(str_joinId + ":" + objKeyValue.Key + " to " + objKeyValue.Value);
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
                ObjDal.Delete(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The id is logged whether or not the delete succeeded.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
        
    }
}
