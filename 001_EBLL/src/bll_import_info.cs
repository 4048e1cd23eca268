/*
 * Wraps dal_import_info so that import records can be checked, counted, read, listed, paged,
 * added, updated and deleted, either singly or in a batch. Every call is forwarded unchanged.
 * Exceptions are logged by message through CommonBLLFun.AddOperationErrLog and then rethrown. Add,
 * Update, Delete and DeleteTran write an operation-log entry from a finally block after the DAL
 * call returns or throws, so the log also records attempts that failed. The batch delete returns
 * its m_sqlTransReturn to the caller exactly as the DAL produced it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using E.Model;
using E.DAL;
using E.Model.common;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// bll_import_info
    /// </summary>
    public class bll_import_info
    {
        /// <summary>
        /// One DAL instance per business object, chosen by the constructor and never replaced.
        /// </summary>
        private readonly dal_import_info ObjDal;
        public bll_import_info()
        {
            ObjDal = new dal_import_info();
        }

        /// <summary>
        /// conn is handed straight to dal_import_info with no check at this layer.
        /// </summary>
        public bll_import_info(string conn)
        {
            ObjDal = new dal_import_info(conn);
        }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {

                // The entry is tagged bll_import_info:Exists because the logger reads its
                // immediate caller from the stack.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

        }

        /// <summary>
        /// 得到一个记录总数
        /// </summary>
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
        /// 得到一个对象实体
        /// </summary>
        public m_import_info GetModel(int int_id)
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
        /// 获得数据列表
        /// </summary>
        public IList<m_import_info> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

        }

        /// <summary>
        /// 获得数据列表DataTabel
        /// </summary>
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
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
           
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_import_info obj_model)
        {
            try
            {
               // Returns whatever int the DAL's Add yields; the finally block below still runs
               // before the value reaches the caller.
               return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logged even when Add threw, so a log line on its own does not prove that a row
                // was inserted.
                CommonBLLFun.AddOperationLog(obj_model);
            }
            
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_import_info obj_model)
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
                CommonBLLFun.AddOperationLog(obj_model);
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
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Only the id is logged; the row's contents are not read back before deletion.
                CommonBLLFun.AddOperationLog(int_id);
            }
            
        }
        /// <summary>
        /// 批量删除(根据ID)
        /// </summary>
        public m_sqlTransReturn DeleteTran(IList<int> ilstId)
        {
            try
            {
                // Only a thrown exception reaches AddOperationErrLog; whatever the returned
                // m_sqlTransReturn reports is passed back without being examined here.
                return ObjDal.DeleteTran(ilstId);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // IList<int> does not convert to IList<object>, so this call binds to the object
                // overload, and the whole id list is serialized as one JSON value rather than
                // joined item by item.
                CommonBLLFun.AddOperationLog(ilstId);
            }
            
        }

        #endregion  BasicMethod
    }
}
