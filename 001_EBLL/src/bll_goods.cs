/*
 * Forwards goods queries and writes to one dal_goods object and adds logging. Every method passes
 * the message of a caught exception to CommonBLLFun.AddOperationErrLog and then rethrows it. Add,
 * Update, BatchUpdate and Delete also write an operation entry from a finally block, whether or
 * not the call succeeded. GetModel is overloaded, so the compile-time type of the argument decides
 * whether the lookup uses a record id or a goods code.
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
    public class bll_goods
    {
        /// <summary>
        /// Readonly, and assigned in one of the two constructors.
        /// </summary>
        private readonly dal_goods ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_goods()
        {
            ObjDal = new dal_goods();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_goods(string conn)
        {
            // conn is forwarded to the data layer unchanged.
            ObjDal = new dal_goods(conn);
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
                // Returns the data layer's result directly.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                // Only the message is logged, not the stack trace or any inner exception.
                CommonBLLFun.AddOperationErrLog(err.Message);
                // A bare throw keeps the original exception and its stack trace.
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
                // The count is computed by the data layer on every call.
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
        public m_goods GetModel(int int_id)
        {
            try
            {
                // This overload is chosen for an int argument: GetModel(12) looks up record id 12.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }
        /// <summary>
        /// 根据商品代码获取实体对象
        /// </summary>
        /// <param name="str_goodsCode">商品代码</param>
        /// <returns></returns>
        public m_goods GetModel(string str_goodsCode)
        {
            try
            {
                // This overload is chosen for a string argument: GetModel("12") looks up goods
                // code "12", not record id 12.
                return ObjDal.GetModel(str_goodsCode);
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
        public IList<m_goods> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The extra condition string is passed on without change.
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
                // Takes the same inputs as GetList but returns a DataTable instead of m_goods
                // objects.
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
                // Page index and size are not range-checked here.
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
        public int Add(m_goods obj_model)
        {
            try
            {
                // The return value is computed before the finally block runs, so the log entry is
                // written before the caller receives the value.
                return ObjDal.Add(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Runs on success, and after the error entry on failure.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void Update(m_goods obj_model)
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
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 根据Id批量更新数据
        /// </summary>
        /// <param name="str_joinId">Id拼接字符串</param>
        /// <param name="objKeyValue">修改的Key和Value对象</param>
        public void BatchUpdate(string str_joinId, m_keyValue objKeyValue)
        {
            try
            {
                // str_joinId is forwarded as one string, and the data layer splits it into ids.
                ObjDal.BatchUpdate(str_joinId, objKeyValue);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Builds the log text as ids, a colon, the key, " to " and the value; for
                // str_joinId "3,5", Key "Status" and Value "1" it logs "3,5:Status to 1".
                // objKeyValue must not be null, because this line reads its members even after a
                // failed update, and an exception thrown here would replace the one from the
                // update.
                CommonBLLFun.AddOperationLog(str_joinId + ":" + objKeyValue.Key + " to " + objKeyValue.Value);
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
                // The delete itself happens in the data layer; this wrapper adds no check before
                // it.
                ObjDal.Delete(int_id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The id is logged whether or not the delete threw.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
