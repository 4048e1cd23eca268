/*
 * Wraps the merge master records (m_sales_order_merge) for the business layer by forwarding each
 * call unchanged to one dal_sales_order_merge instance. Reads return the data layer's results
 * directly, and writes come in single-record, list and transactional forms. When any call throws,
 * the message goes to CommonBLLFun.AddOperationErrLog and the exception is rethrown unchanged.
 * Every write method calls CommonBLLFun.AddOperationLog in a finally block, so each attempt is
 * logged even if it failed. The m_sqlTransReturn objects from UpdateMasterTran and
 * DeleteTranForBoxNo are passed back unread, leaving their contents for the caller to examine.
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
    /// 合箱主表 业务逻辑类
    /// </summary>
    public class bll_sales_order_merge 
    {
        /// <summary>
        /// Readonly and set in the constructor, so every call on one instance goes through the same
        /// data-access object and connection.
        /// </summary>
        private readonly dal_sales_order_merge ObjDal;

        /// <summary>
        /// 合箱主表 业务逻辑类
        /// </summary>
        public bll_sales_order_merge()
        {
            // The parameterless form leaves the connection to dal_sales_order_merge's default
            // constructor.
            ObjDal = new dal_sales_order_merge();
        }

        /// <summary>
        /// 合箱主表 业务逻辑类
        /// </summary>
        /// <param name="conn">连接字符串</param>
        public bll_sales_order_merge(string conn)
        {
            // The connection string is forwarded as given; no validation happens here.
            ObjDal = new dal_sales_order_merge(conn);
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
                // Arguments go through unchanged; how the current id is used is up to the data
                // layer.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Logs only the message text before rethrowing the original exception with its
                // stack trace.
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
                // No entry is written for a successful count; only a failure reaches the error
                // log.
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
        public m_sales_order_merge GetModel(int int_id)
        {
            try
            {
                // The model comes straight from the data layer; this method adds nothing but error
                // logging.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取合箱列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>泛型数据列表</returns>
        public IList<m_sales_order_merge> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The condition list and extra condition string are forwarded untouched.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取合箱列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Takes the same inputs as GetList but returns the data layer's DataTable instead
                // of typed models.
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
                // None of the paging or sort arguments is checked here; a zero page size, for
                // example, reaches the data layer as is.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="obj_model">欲添加实体</param>
        /// <returns>数据层返回值</returns>
        public int Add(m_sales_order_merge obj_model)
        {
            try
            {
                // The int comes back from dal_sales_order_merge.Add without being interpreted.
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
        /// 带事务
        /// </summary>
        /// <param name="ilst_sales_order_merge"></param>
        public void AddByTran(IList<m_sales_order_merge> ilst_sales_order_merge)
        {
            try
            {
                // The whole list goes to the data layer in one call; how its items are saved
                // together is decided there, and an empty list is not rejected here.
                ObjDal.AddByTran(ilst_sales_order_merge);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The list itself is logged as one operation entry, whatever the outcome.
                CommonBLLFun.AddOperationLog(ilst_sales_order_merge);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        public void Update(m_sales_order_merge obj_model)
        {
            try
            {
                // Plain update of one record; UpdateMasterTran is the variant that returns an
                // m_sqlTransReturn.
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
        /// 修改主表 事务
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        /// <returns>m_sqlTransReturn</returns>
        public m_sqlTransReturn UpdateMasterTran(m_sales_order_merge obj_model)
        {
            try
            {
                // The m_sqlTransReturn is passed back without being inspected, so whatever it
                // reports is left for the caller to read; an exception thrown instead goes through
                // the catch below.
                return ObjDal.UpdateMasterTran(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // Runs whether the call returned or threw, and regardless of what the returned
                // m_sqlTransReturn holds.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 删除合箱
        /// </summary>
        /// <param name="str_mergeNo"></param>
        public void DeleteAll(string str_mergeNo)
        {
            try
            {
                // Deletion is keyed by a merge number string rather than an int id; a null or
                // empty string is passed on unchecked.
                ObjDal.DeleteAll(str_mergeNo);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The merge number is logged after the delete finishes or throws.
                CommonBLLFun.AddOperationLog(str_mergeNo);
            }
        }

        /// <summary>
        /// 事务删除
        /// </summary>
        /// <param name="ilstBoxNo">箱号集合</param>
        /// <returns>m_sqlTransReturn</returns>
        public m_sqlTransReturn DeleteTranForBoxNo(IList<string> ilstBoxNo)
        {
            try
            {
                // The box number list is handed over whole, and the data layer's m_sqlTransReturn
                // comes back unread.
                return ObjDal.DeleteTranForBoxNo(ilstBoxNo);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The list object is logged on every call, including failed ones.
                CommonBLLFun.AddOperationLog(ilstBoxNo);
            }
        }

    }
}
