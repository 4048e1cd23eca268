/*
 * Wraps a container data-access object in a business-layer class whose methods forward each call,
 * with arguments unchanged, to one DAL instance created in the constructor. Every method runs its
 * DAL call in a try block. On any exception it passes only the exception's Message to
 * CommonBLLFun.AddOperationErrLog and then rethrows the same exception, so callers still see the
 * failure. UpdatePrintCount, Delete and DeleteTran also write an operation log in a finally block,
 * which runs after a successful call and also after the catch has logged an error. This layer adds
 * no validation and keeps no state besides the DAL reference, so nulls, empty inputs and results
 * behave as the DAL defines them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// Holds no state besides ObjDal, so all calls on one instance go through the same DAL object.
    /// </summary>
    public class bll_container_other
    {
        /// <summary>
        /// Assigned only in a constructor and readonly afterwards, so no method can swap the DAL
        /// object an instance was built with.
        /// </summary>
        readonly DAL.dal_container_other ObjDal;
        #region construct
        /// <summary>
        /// Uses the DAL's parameterless constructor, so the connection is whatever that constructor
        /// chooses.
        /// </summary>
        public bll_container_other()
        {
            this.ObjDal = new DAL.dal_container_other();
        }

        /// <summary>
        /// conn is handed straight to the DAL constructor; this layer does not check it for null or
        /// empty.
        /// </summary>
        public bll_container_other(string conn)
        {
            this.ObjDal = new DAL.dal_container_other(conn);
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
            // The field name, value and int_id are all forwarded unchanged, and the boolean comes
            // straight back from the DAL.
            try
            {
                return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception objError)
            {
                // Only the Message is logged, so the stack trace and any inner exception never
                // reach the error log.
                CommonBLLFun.AddOperationErrLog(objError.Message);
                // A bare throw rethrows the original exception with its stack trace intact, so the
                // caller sees the DAL failure itself rather than a wrapped one.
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
                // A null or empty condition list is passed through as is; the count is whatever
                // the DAL computes for it.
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
        public Model.m_container_other GetModel(int int_id)
        {
            try
            {
                // int_id is not checked for zero or negative values here; an id with no record
                // gives whatever the DAL returns.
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
        public IList<Model.m_container_other> GetList(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // str_extraCondition travels beside ilst_condition as a separate string; this
                // layer neither merges nor inspects the two.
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
                // Takes the same arguments as GetList, but the rows come back as an untyped
                // DataTable instead of model objects.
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
                // Page index, page size, order field and sort flag are forwarded untouched, so the
                // base of the page index and any range limits are decided by the DAL.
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
        public int Add(Model.m_container_other obj_model)
        {
            try
            {
                // Returns the value produced by the DAL's Add; unlike Delete, no operation log is
                // written here.
                return this.ObjDal.Add(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 事物增加数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        public E.Common.m_dbResult AddTran(Model.m_container_other obj_model, int int_BoxQty, string str_YMD)
        {
            try
            {
                // int_BoxQty and str_YMD go with the model to the DAL's AddTran, and its
                // m_dbResult is returned to the caller unchanged.
                return this.ObjDal.AddTran(obj_model, int_BoxQty, str_YMD);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
            }
        }
        
        /// <summary>
        /// 编辑数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        public void Update(Model.m_container_other obj_model)
        {
            try
            {
                // A plain update writes only the error log on failure and no operation log on
                // success.
                this.ObjDal.Update(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// 编辑数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        /// <param name="str_joinId">序列集合,以逗号分隔</param>
        public void BatchUpdate(Model.m_container_other obj_model, string str_joinId)
        {
            try
            {
                // str_joinId is passed as one string; this layer neither splits nor checks the
                // comma-separated ids.
                this.ObjDal.BatchUpdate(obj_model, str_joinId);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 只更新外箱唛头
        /// </summary>
        public void UpdateOnlyLable(Model.m_container_other obj_model)
        {
            try
            {
                // The whole model is forwarded; which of its fields are written depends on the
                // DAL's UpdateOnlyLable.
                this.ObjDal.UpdateOnlyLable(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        ///  只更新打印次数
        /// </summary>
        /// <param name="str_JoinId">序列集合</param>
        public void UpdatePrintCount(string str_JoinId)
        {
            try
            {
                // The id string is not parsed or checked here, so an empty string reaches the DAL
                // as is.
                this.ObjDal.UpdatePrintCount(str_JoinId);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // Because this runs in finally, the id string is logged after a successful update
                // and also after a failed one, where it follows the error entry from the catch.
                CommonBLLFun.AddOperationLog(str_JoinId);
            }
        }

        /// <summary>
        ///  只更新父序列
        /// </summary>
        public void UpdateOnlyParentId(Model.m_container_other obj_model)
        {
            try
            {
                // As with UpdateOnlyLable, the full model is forwarded, and only the error log is
                // written here.
                this.ObjDal.UpdateOnlyParentId(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                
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
                // The id goes to the DAL unchanged; a failure is logged and rethrown before the
                // finally runs.
                this.ObjDal.Delete(int_id);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The id is logged whether or not the delete succeeded, so a logged id does not
                // prove the row was removed.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 事物删除
        /// </summary>
        public Model.common.m_sqlTransReturn DeleteTran(IList<int> ilstId)
        {
            try
            {
                // The list of ids goes to the DAL's DeleteTran in one call, and its
                // m_sqlTransReturn comes back unchanged.
                return this.ObjDal.DeleteTran(ilstId);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The id list object itself is logged, also when DeleteTran threw; on success the
                // finally runs before the result reaches the caller.
                CommonBLLFun.AddOperationLog(ilstId);
            }
        }
        #endregion
    }
}
