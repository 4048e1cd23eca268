/*
 * Handles packing-list records by passing each request to a single dal_packlist. It covers
 * lookups, two paged queries, single and batch inserts, separate import and export updates, and
 * several deletes. Every method follows one shape: call the DAL inside try, and on failure log the
 * exception message through CommonBLLFun.AddOperationErrLog and rethrow. The write methods also
 * call CommonBLLFun.AddOperationLog in finally, so both success and failure leave a line naming
 * the calling method and the serialized argument. The batch methods pass their whole lists in one
 * DAL call and log each list as a single entry.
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
    /// bll_packlist
    /// </summary>
    public class bll_packlist
    {
        /// <summary>
        /// Shared by all methods; set once in a constructor.
        /// </summary>
        private readonly dal_packlist ObjDal;
        public bll_packlist()
        {
            ObjDal = new dal_packlist();
        }

        /// <summary>
        /// conn goes to the dal_packlist constructor untouched.
        /// </summary>
        public bll_packlist(string conn)
        {
            ObjDal = new dal_packlist(conn);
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

                // This must stay a direct call, because the logger takes the method name from the
                // stack frame just above it.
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
        public m_packlist GetModel(int int_id)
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
        public IList<m_packlist> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
        /// 分页获取数据列表，【注：ilst_condition 封闭时固定条件不能为空，封装时需要手动删除如cuurentisexport】
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // ilst_condition is passed through exactly as given; this layer neither adds nor
                // removes any condition.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
           
        }

        /// <summary>
        /// 分页获取数据列表，
        /// </summary>
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Takes the same arguments as GetListForPage but routes them to the DAL's
                // GetTableForPage; any difference in the returned m_pageInfo is decided there.
                return ObjDal.GetTableForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

        }


        /// <summary>
        /// 增加数据
        /// </summary>
        public void AddByTran(IList<m_packlist> ilstpacklist)
        {
            try
            {
                // The whole list goes to the DAL in one call.
                ObjDal.AddByTran(ilstpacklist);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // IList<m_packlist> does not convert to IList<object>, so the object overload
                // serializes the list as one JSON value, and a large batch produces one large log
                // line.
                CommonBLLFun.AddOperationLog(ilstpacklist);
            }

        }

  /// <summary>
        /// 增加一条数据,注意：用于接口
        /// </summary>
        public int Add(m_packlist obj_model)
        {
            try
            {
                // The DAL's int is returned after the finally block below has logged obj_model.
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
        public void UpdateImport(m_packlist obj_model)
        {
            try
            {
                // Import and export updates are separate DAL calls; which columns each one writes
                // is decided in dal_packlist.
                ObjDal.UpdateImport(obj_model);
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
        /// Has the same error and operation logging as UpdateImport but calls the DAL's
        /// UpdateExport.
        /// </summary>
        public void UpdateExport(m_packlist obj_model)
        {
            try
            {
                ObjDal.UpdateExport(obj_model);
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
        /// 更新数据,出库位置
        /// </summary>
        public void UpdateExportByTran(IList<m_packlist> ilstpacklist)
        {
            try
            {
                ObjDal.UpdateExportByTran(ilstpacklist);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logged in finally, so even a batch that threw is recorded as one JSON entry
                // covering the whole list.
                CommonBLLFun.AddOperationLog(ilstpacklist);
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
                CommonBLLFun.AddOperationLog(int_id);
            }

        }
        /// <summary>
        /// 批量删除(根据ID)
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            try
            {
                ObjDal.DeleteTran(ilstId);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // The id list binds to the object overload and is logged as one JSON value.
                CommonBLLFun.AddOperationLog(ilstId);
            }

        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DeleteExport(int int_id)
        {
            try
            {
                // Calls the DAL's DeleteExport rather than Delete; both methods are logged the
                // same way, by id only.
                ObjDal.DeleteExport(int_id);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(int_id);
            }

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public m_sqlInfo DeleteExport_SqlInfo(int int_id)
        {
            try
            {
                // Returns the m_sqlInfo built by the DAL, while the finally block records int_id
                // whether or not the call succeeded.
                return ObjDal.DeleteExport_SqlInfo(int_id);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(int_id);
            }

        }


        #endregion  BasicMethod
    }
}
