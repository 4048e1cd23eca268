/*
 * Gives read access to operation-log records through paging and listing, and exposes DeleteByData.
 * All three calls are forwarded to one dal_operationLog. Failures are logged by message and
 * rethrown, and none of these methods writes an operation-log entry of its own.
 */
using System;
using System.Collections.Generic;
using E.Model;
using E.DAL;
using E.Model.common;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// 操作日志记录
    /// </summary>
    public class bll_operationLog
    {
        readonly dal_operationLog ObjDal;

        /// <summary>
        /// Unlike the other business classes, this one has no constructor that takes conn, so the
        /// DAL's parameterless constructor is always used.
        /// </summary>
        public bll_operationLog()
        {
            ObjDal = new dal_operationLog();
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
        /// 获得数据列表
        /// </summary>
        public IList<m_operationLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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

        public int DeleteByData()
        {
            try
            {
                // Returns the DAL's int unchanged; there is no finally block here, so this delete
                // leaves no operation-log entry.
                return ObjDal.DeleteByData();
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }
    }
}
