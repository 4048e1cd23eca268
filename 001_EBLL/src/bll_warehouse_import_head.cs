/*
 * Forwards warehouse import head queries and writes to one dal_warehouse_import_head object and
 * adds logging around each call. Any exception's message is written through
 * CommonBLLFun.AddOperationErrLog before the exception is rethrown unchanged. Add, Update and
 * Delete also call CommonBLLFun.AddOperationLog in a finally block, so each write attempt is
 * recorded whether it succeeds or fails. Reads log only on error.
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
    public class bll_warehouse_import_head
    {
        /// <summary>
        /// Readonly, and set in a constructor, so an instance keeps one data-access object.
        /// </summary>
        private readonly dal_warehouse_import_head ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_warehouse_import_head()
        {
            ObjDal = new dal_warehouse_import_head();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_warehouse_import_head(string conn)
        {
            // The connection string is passed through without checks.
            ObjDal = new dal_warehouse_import_head(conn);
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
                // The result comes straight from the data layer.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                // Only err.Message is written to the error log.
                CommonBLLFun.AddOperationErrLog(err.Message);
                // Rethrows the same exception, keeping its stack trace.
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
                // Returns the data layer's count for the given conditions.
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
        public m_warehouse_import_head GetModel(int int_id)
        {
            try
            {
                // A missing id is handled by the data layer; the result is returned as is.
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
        public IList<m_warehouse_import_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Both condition arguments reach the data layer unchanged.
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
                // Takes the same inputs as GetList, with the rows returned as a DataTable.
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
                // No validation of page index, size or order field happens here.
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
        public int Add(m_warehouse_import_head obj_model)
        {
            try
            {
                // The int result is fixed before the finally block runs, so the log entry is
                // written before the caller gets it.
                return ObjDal.Add(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // On failure this runs after the error entry, so both entries refer to the same
                // model.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void Update(m_warehouse_import_head obj_model)
        {
            try
            {
                // The whole model is forwarded, and the data layer decides what is written.
                ObjDal.Update(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The model is logged even when Update throws.
                CommonBLLFun.AddOperationLog(obj_model);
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
                // The delete is performed entirely by the data layer.
                ObjDal.Delete(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Only the id is recorded, on success and on failure.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
