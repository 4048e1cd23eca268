/*
 * Wraps m_sysfun records for the business layer by forwarding each call unchanged to one
 * dal_sysfun instance and returning its results as is. Besides the usual record reads,
 * GetUserGroupFunTable returns a DataTable filtered by a user group id as well as the usual
 * conditions. When the data layer throws, the message goes to CommonBLLFun.AddOperationErrLog and
 * the exception is rethrown unchanged. Add, Update and Delete call CommonBLLFun.AddOperationLog in
 * a finally block, so each write attempt is logged whether it succeeds or fails. The read methods
 * log only failures.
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
    /// 功能表 业务逻辑类
    /// </summary>
    public class bll_sysfun 
    {
        /// <summary>
        /// Readonly and set by the constructor, so all calls on one instance share this dal_sysfun
        /// and its connection.
        /// </summary>
        private readonly dal_sysfun ObjDal;

        /// <summary>
        /// 功能表 业务逻辑类
        /// </summary>
        public bll_sysfun()
        {
            // Connection choice is left to dal_sysfun's parameterless constructor.
            ObjDal = new dal_sysfun();
        }

        /// <summary>
        /// 功能表 业务逻辑类
        /// </summary>
        /// <param name="conn">连接字符串</param>
        public bll_sysfun(string conn)
        {
            // Forwards the connection string unchanged; nothing here validates it.
            ObjDal = new dal_sysfun(conn);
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
                // The check runs entirely in dal_sysfun; arguments and result pass through
                // unchanged.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Logs the message text, then rethrows the original exception so the caller keeps
                // its type and stack trace.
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
                // No entry is written for a successful count.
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
        public m_sysfun GetModel(int int_id)
        {
            try
            {
                // Returns the data layer's model for this id without further handling.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取功能列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>泛型数据列表</returns>
        public IList<m_sysfun> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The extra condition string is forwarded as given, alongside the condition list.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取功能列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Same inputs as GetList, but the data layer returns a DataTable.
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
                // Page index, size and sort field are not checked here and reach the data layer as
                // passed.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 取用户组权限
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <param name="int_userGroupId">用户组ID</param>
        /// <returns>DataTable</returns>
        public DataTable GetUserGroupFunTable(IList<m_condition> ilst_condition, string str_extraCondition, 
            int int_userGroupId)
        {
            try
            {
                // The user group id is passed with the usual conditions in one call; how it
                // filters the rows is decided by dal_sysfun.GetUserGroupFunTable.
                return ObjDal.GetUserGroupFunTable(ilst_condition, str_extraCondition, int_userGroupId);
            }
            catch (Exception ex)
            {
                // Like the other reads, only a failure is logged here; a successful call writes no
                // operation entry.
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="obj_model">欲添加实体</param>
        /// <returns>数据层返回值</returns>
        public int Add(m_sysfun obj_model)
        {
            try
            {
                // The int from dal_sysfun.Add comes back unchanged.
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // Written on success and failure alike, after any error entry from the catch.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        public void Update(m_sysfun obj_model)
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
                // Runs after the update, even if it threw.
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
                // Removes by single id; this class offers no list-based delete.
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
