/*
 * Wraps records of type m_genrate_lable_detail for the business layer by passing each call
 * unchanged to one dal_genrate_lable_detail instance and returning its result as is. On a
 * data-layer exception the message goes to CommonBLLFun.AddOperationErrLog and the exception is
 * rethrown unchanged. Logging of writes is uneven: UpdatePrintCount and Delete write an operation
 * log entry in their finally blocks. Add and Update have empty finally blocks, so they log only
 * errors. The read methods also log only on failure.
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
    /// 标签生成细表 业务逻辑类
    /// </summary>
    public class bll_genrate_lable_detail 
    {
        /// <summary>
        /// Readonly and assigned in the constructor, so every method of one instance uses the same
        /// data-access object and connection.
        /// </summary>
        private readonly dal_genrate_lable_detail ObjDal;

        /// <summary>
        /// 标签生成细表 业务逻辑类
        /// </summary>
        public bll_genrate_lable_detail()
        {
            // Connection choice is left to dal_genrate_lable_detail's parameterless constructor.
            ObjDal = new dal_genrate_lable_detail();
        }

        /// <summary>
        /// 标签生成细表 业务逻辑类
        /// </summary>
        /// <param name="conn">连接字符串</param>
        public bll_genrate_lable_detail(string conn)
        {
            // Hands the connection string to the data-access object unchanged.
            ObjDal = new dal_genrate_lable_detail(conn);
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
                // The field name, value and id go through unchanged, and the data layer's answer
                // is returned as is.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception itself is rethrown below with its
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
                // Counts by the given conditions; a successful call writes no log entry.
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
        public m_genrate_lable_detail GetModel(int int_id)
        {
            try
            {
                // Returns whatever dal_genrate_lable_detail.GetModel gives for the id; this layer
                // does not handle a missing record itself.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取标签列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>泛型数据列表</returns>
        public IList<m_genrate_lable_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // str_extraCondition is forwarded as given, with no inspection here.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
        }

        /// <summary>
        /// 获取标签列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的过滤条件</param>
        /// <returns>DataTable</returns>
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
                // Paging and sort arguments pass through unchecked, so their valid ranges are set
                // by the data layer.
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
        public int Add(m_genrate_lable_detail obj_model)
        {
            try
            {
                // The data layer's int result comes back unchanged.
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                // A failed insert is error-logged, but with the empty finally below, a successful
                // one leaves no operation log entry.
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj_model">欲修改实体</param>
        public void Update(m_genrate_lable_detail obj_model)
        {
            try
            {
                // Like Add, an update through this method writes no operation log entry; only
                // failures are recorded.
                ObjDal.Update(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 批量更新标签状态为已打印
        /// </summary>
        /// <param name="str_JoinId">l_id</param>
        public void UpdatePrintCount(string str_JoinId)
        {
            try
            {
                // The joined id string goes through untouched; the data layer parses it and
                // decides what each matching row gets.
                ObjDal.UpdatePrintCount(str_JoinId);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The same id string is logged whether the update succeeded or threw.
                CommonBLLFun.AddOperationLog(str_JoinId);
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
                ObjDal.Delete(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);

                throw;
            }
            finally
            {
                // The id is logged after the delete, on success or failure.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
        
    }
}
