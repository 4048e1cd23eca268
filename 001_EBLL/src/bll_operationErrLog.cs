using System;
using System.Collections.Generic;
using E.DAL;
using E.Model;
using E.Model.common;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// Error log table access. Its own failures are also sent to CommonBLLFun.AddOperationErrLog,
    /// so logging can call back into logging.
    /// </summary>
    public class bll_operationErrLog
    {
        /// <summary>
        /// Fixed at construction; never replaced.
        /// </summary>
        private readonly dal_operationErrLog ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_operationErrLog()
        {
            ObjDal = new dal_operationErrLog();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_operationErrLog(string conn)
        {
            ObjDal = new dal_operationErrLog(conn);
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
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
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
        public m_operationErrLog GetModel(int int_id)
        {
            try
            {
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
        public IList<m_operationErrLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return ObjDal.GetList(ilst_condition, str_extraCondition);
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
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model">日志</param>
        /// <param name="desc">日志描述</param>
        /// <returns>返回影响行数</returns>
        public int Add(string model, string desc)
        {
            try
            {
                // Unlike the entity classes, an insert here writes no operation log, so error
                // entries add no audit entries.
                return ObjDal.Add(model, desc);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                // If writing an error entry fails, that failure is handed to the error log again
                // and then rethrown.
                throw;
            }
        }

        /// <summary>
        /// 删除日志数据
        /// </summary>
        /// <returns></returns>
        public int DeleteByData()
        {
            try
            {
                // Takes no arguments, so which rows are removed is decided entirely by the data
                // layer.
                return ObjDal.DeleteByData();
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The cast to object picks the AddOperationLog overload that logs a null argument;
                // without it the call could be ambiguous and fail to compile.
                CommonBLLFun.AddOperationLog((object)null);
            }
        }
    }
}
