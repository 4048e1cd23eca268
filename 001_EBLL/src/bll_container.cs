/*
 * Forwards container queries and writes to a single dal_container object and adds logging around
 * each call. Every method passes the message of any exception to CommonBLLFun.AddOperationErrLog
 * and rethrows it unchanged. Of the write methods, only Delete and DeleteContainerAndProduct also
 * call CommonBLLFun.AddOperationLog, from a finally block, so each delete attempt is recorded
 * whether it succeeds or fails. Add, Update, UpdateOnlyLable and UpdateOnlyParentId log only on
 * error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using E.DAL;
using E.Model;
using E.Model.common;
using E.BLL.cmn_fun;

namespace E.BLL
{
    public class bll_container
    {
        /// <summary>
        /// Assigned only in a constructor; readonly keeps the instance bound to this one
        /// data-access object for its lifetime.
        /// </summary>
        private readonly dal_container ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_container()
        {
            ObjDal = new dal_container();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_container(string conn)
        {
            // conn is passed through unchanged; a null or empty value is not rejected here.
            ObjDal = new dal_container(conn);
        }

        /// <summary>
        /// 判断指定对象在表中是否存在
        /// </summary>
        /// <param name="str_fieldName">验证字段名</param>
        /// <param name="obj_value">验证字段值</param>
        /// <param name="int_id">修改时的Id值，添加时为0</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                // Returns the data layer's answer directly; the meaning of int_id given in the
                // summary is applied there, not here.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                // Only err.Message goes to the error log, so the exception type and stack trace
                // reach only the caller that catches the rethrown exception.
                CommonBLLFun.AddOperationErrLog(err.Message);
                // A throw without an operand keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// 根据条件获取表中的记录条数
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            try
            {
                // The count comes straight from the data layer on each call; nothing is cached in
                // this class.
                return ObjDal.GetCount(ilst_condition);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据Id获取实体对象
        /// </summary>
        /// <param name="int_id">记录Id</param>
        /// <returns></returns>
        public m_container GetModel(int int_id)
        {
            try
            {
                // Not-found handling is left to the data layer, and its result is passed back as
                // is.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据条件和额外的查询条件获取对象列表
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="str_extraCondition">额外的查询条件</param>
        /// <returns></returns>
        public IList<m_container> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Both the structured conditions and the free-form extra condition string reach
                // the data layer unchanged.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message); 
                throw;
            }
        }

        /// <summary>
        /// 返回DataTable对象
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="str_extraCondition">额外的查询条件</param>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Takes the same inputs as GetList but returns the rows as a DataTable instead of
                // m_container objects.
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回分页对象
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="int_pageIndex">页码</param>
        /// <param name="int_pageSize">页大小</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否倒序</param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // No bounds are applied to the page index or page size here.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        /// <returns></returns>
        public int Add(m_container obj_model)
        {
            try
            {
                // The int from the data layer is returned without inspection, and no operation
                // entry is written for an insert.
                return ObjDal.Add(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void Update(m_container obj_model)
        {
            try
            {
                // Only a failed update leaves a log entry from this class; a successful one writes
                // nothing.
                ObjDal.Update(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }
       
        /// <summary>
        /// 更新标签属性
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void UpdateOnlyLable(m_container obj_model)
        {
            try
            {
                // The full model is passed, and the data layer's UpdateOnlyLable decides which
                // columns it writes.
                ObjDal.UpdateOnlyLable(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 更新父节点属性
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void UpdateOnlyParentId(m_container obj_model)
        {
            try
            {
                // Follows the same pattern as UpdateOnlyLable: the whole model goes to the data
                // layer, which picks the columns to change.
                ObjDal.UpdateOnlyParentId(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据记录Id删除对象信息
        /// </summary>
        /// <param name="int_id">记录Id</param>
        public void Delete(int int_id)
        {
            try
            {
                // Delete and DeleteContainerAndProduct both pass only the id to AddOperationLog.
                ObjDal.Delete(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // On failure this finally block runs after the catch, so a failed delete yields an
                // error entry followed by an operation entry with the same id.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 根据容器Id删除容器和关联的产品信息
        /// </summary>
        /// <param name="int_id">记录Id</param>
        public void DeleteContainerAndProduct(int int_id)
        {
            try
            {
                // Any removal of the associated products happens inside this single data-layer
                // call; this wrapper makes no separate call for them.
                ObjDal.DeleteContainerAndProduct(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Logs only the container id, even though the call may remove more than one row.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
