/*
 * Wraps a dal_deliver_scan_detail object so that each read or write on deliver scan detail records
 * is forwarded with logging added. Any exception has its message written through
 * CommonBLLFun.AddOperationErrLog and is then rethrown unchanged. Add, Update and Delete also call
 * CommonBLLFun.AddOperationLog from a finally block, so the attempt is recorded whether or not the
 * data layer throws. Add returns nothing here, so callers get no value back from an insert through
 * this class.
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
    public class bll_deliver_scan_detail
    {
        /// <summary>
        /// Readonly: fixed by the constructor and shared by every method of the instance.
        /// </summary>
        private readonly dal_deliver_scan_detail ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_deliver_scan_detail()
        {
            ObjDal = new dal_deliver_scan_detail();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_deliver_scan_detail(string conn)
        {
            // The connection string is handed to the data layer's constructor unchanged.
            ObjDal = new dal_deliver_scan_detail(conn);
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
                // The result is the data layer's own answer; this method adds no check of its own.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                // Only the message text is kept in the error log.
                CommonBLLFun.AddOperationErrLog(err.Message);
                // Rethrows the caught exception itself, so the caller sees its original type and
                // stack trace.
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
                // Returns whatever count the data layer produces for these conditions.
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
        public m_deliver_scan_detail GetModel(int int_id)
        {
            try
            {
                // There is no null check on the result; a missing id is handled, or not, by the
                // data layer's GetModel.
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
        public IList<m_deliver_scan_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Returns the data layer's list object directly, without copying or filtering it.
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
                // Returns a DataTable built by the data layer from the same kind of conditions
                // GetList takes.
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
                // The paging arguments reach the data layer exactly as given.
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
        public void Add(m_deliver_scan_detail obj_model)
        {
            try
            {
                // The data-layer call is used as a statement, so any value it returns is dropped;
                // a caller that needs a new id cannot get it from this method.
                ObjDal.Add(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Logged after the insert attempt, on success and on failure alike.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void Update(m_deliver_scan_detail obj_model)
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
                // Logs the whole model passed in, even when Update throws.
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
                // Only the id reaches the operation log.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
