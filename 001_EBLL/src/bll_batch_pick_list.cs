/*
 * Forwards each query and write on batch pick list records to one dal_batch_pick_list object
 * chosen at construction, and adds only logging around the call. Every method catches any
 * exception, passes its message to CommonBLLFun.AddOperationErrLog and rethrows it unchanged, so
 * callers still see the data layer's own exception. The write methods (Add, AddTran, Update,
 * UpdateActualQty and Delete) also call CommonBLLFun.AddOperationLog in a finally block, so an
 * operation entry is written whether the write succeeds or fails. The read methods write no
 * operation entry. Nothing is validated or transformed here, so the rules for each argument are
 * those of the data layer.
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
    public class bll_batch_pick_list
    {
        /// <summary>
        /// Set once by whichever constructor runs and never replaced, so every call on an instance
        /// goes through the same data-access object.
        /// </summary>
        private readonly dal_batch_pick_list ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_batch_pick_list()
        {
            ObjDal = new dal_batch_pick_list();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_batch_pick_list(string conn)
        {
            // The string is handed to the data-access object as given; nothing here checks it for
            // null or empty.
            ObjDal = new dal_batch_pick_list(conn);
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
            // The try wraps only the forwarded call, so the returned bool comes straight from the
            // data layer.
            try
            {
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                // Only the exception message is logged; its type, stack trace and any inner
                // exception are not passed to the error log.
                CommonBLLFun.AddOperationErrLog(err.Message);
                // A bare throw rethrows the same exception object with its original stack trace,
                // which "throw err" would reset.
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
                // The condition list is forwarded as is; this wrapper does not check it for null
                // or empty.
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
        public m_batch_pick_list GetModel(int int_id)
        {
            try
            {
                // Whatever the data layer returns for an id that has no record is returned
                // unchanged; there is no not-found check here.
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
        public IList<m_batch_pick_list> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The extra condition string goes to the data layer untouched, alongside the
                // structured condition list.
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
                // Page index, page size, order field and direction pass through unchecked, so a
                // page size of 0 or a negative index reaches the data layer as given.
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
        public int Add(m_batch_pick_list obj_model)
        {
            try
            {
                // The data layer's result is computed before the finally block runs, so the
                // operation log is written after the insert returns but before the caller receives
                // the value.
                return ObjDal.Add(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Runs on success, and also after the catch on failure, so a failed insert
                // produces an error entry first and then an operation entry for the same model.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }
        /// <summary>
        /// Sends the whole list to the data layer in one call. The operation log then receives the
        /// list object itself as a single entry, not one entry per item, and it is written even if
        /// the call throws.
        /// </summary>
        public void AddTran(IList<m_batch_pick_list> ilstmodel)
        {
            try
            {
                ObjDal.AddTran(ilstmodel);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstmodel);
            }
        }
        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void Update(m_batch_pick_list obj_model)
        {
            try
            {
                ObjDal.Update(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The model is logged as it stands after the update attempt, on success and
                // failure alike.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新实际拣货数量
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void UpdateActualQty(m_batch_pick_list obj_model)
        {
            try
            {
                // Calls a data-layer method separate from Update, though the whole model is still
                // passed; the data layer decides which columns change.
                ObjDal.UpdateActualQty(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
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
                ObjDal.Delete(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Only the id is recorded, not the deleted record's contents, and it is recorded
                // even when the delete throws.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
