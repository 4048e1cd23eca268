/*
 * Manages user records by forwarding checks, counts, reads, lists, paging, add, update, password
 * change and delete to one dal_user. Failures are logged by exception message through
 * CommonBLLFun.AddOperationErrLog and rethrown unchanged. Writes record an operation-log line from
 * a finally block. The password change logs the user id with a fixed mask, so the new password
 * itself is not written to the log file.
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
    /// bll_user
    /// </summary>
    public class bll_user
    {
        /// <summary>
        /// Set by one of the two constructors and used by every method.
        /// </summary>
        private readonly dal_user ObjDal;
        public bll_user()
        {
            ObjDal = new dal_user();
        }

        /// <summary>
        /// conn is handed to dal_user without any check.
        /// </summary>
        public bll_user(string conn)
        {
            ObjDal = new dal_user(conn);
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

                // Called directly so that the logger's stack lookup tags the entry with this class
                // and method.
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
        public m_user GetModel(int int_id)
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
        public IList<m_user> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
                // No page index, page size or sort field is validated here.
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
        public int Add(m_user obj_model)
        {
            try
            {
                // The DAL's int result is returned after the finally block has logged obj_model.
                return ObjDal.Add(obj_model);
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
        /// 更新一条数据
        /// </summary>
        public void Update(m_user obj_model)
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
                // The whole m_user is serialized into the operation log, including every field
                // that JSONSerializer emits for it, and this happens even if the update failed.
                CommonBLLFun.AddOperationLog(obj_model);
            }

        }

        /// <summary>
        /// 更新用户密码
        /// </summary>
        public void UpdatePw(int int_id, string str_pw)
        {
            try
            {
                // str_pw is passed to the DAL exactly as received; nothing at this layer
                // transforms or checks it.
                ObjDal.UpdatePw(int_id, str_pw);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Builds a new list holding the id and a fixed mask, which takes the place of the
                // real password in the log entry.
                List<string> ilst = new List<string>();
                ilst.Add(int_id.ToString());
                ilst.Add("******");
                // List<string> does not convert to IList<object>, so this binds to the object
                // overload and both strings go out as one JSON value; for id 7, the entry holds
                // "7" and the mask.
                CommonBLLFun.AddOperationLog(ilst);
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
                // Only the id is logged.
                CommonBLLFun.AddOperationLog(int_id);
            }

        }

        #endregion  BasicMethod
    }
}
