/*
 * Exposes setting records to the business layer through one DAL object and adds key lookup, batch
 * update, a registration read and write, and bill-number generation to the usual query and CRUD
 * calls. Every method catches any exception, logs only its Message with
 * CommonBLLFun.AddOperationErrLog and rethrows the same exception. Add, Update, UpdateBatch,
 * Delete, Reg and both GetBillNo overloads also call CommonBLLFun.AddOperationLog in finally, so
 * an entry appears on success and on failure, after the error entry when the call failed. The read
 * methods, GetModelReg included, write only the error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using E.BLL.cmn_fun;

namespace E.BLL
{
    /// <summary>
    /// Keeps no state beyond ObjDal, so settings, registration and bill numbers all come from the
    /// same DAL object.
    /// </summary>
    public class bll_setting
    {
        /// <summary>
        /// Readonly and set once in a constructor, so every method of an instance shares this DAL
        /// object.
        /// </summary>
        readonly DAL.dal_setting ObjDal;
        #region construct
        public bll_setting()
        {
            // The DAL's parameterless constructor decides which connection is used.
            this.ObjDal = new DAL.dal_setting();
        }

        public bll_setting(string conn)
        {
            // conn is forwarded to the DAL unchanged, with no null or empty check.
            this.ObjDal = new DAL.dal_setting(conn);
        }
        #endregion

        #region Exists CRUD

        /// <summary>
        /// 是否存在指定字段值相同的记录
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">值</param>
        /// <returns>存在标示</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                // The field name, value and int_id are handed over as given.
                return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception objError)
            {
                // Only the message text is recorded, not the stack trace.
                CommonBLLFun.AddOperationErrLog(objError.Message);
                // A bare throw rethrows the original exception so callers still see the DAL
                // failure.
                throw;
            }
        }

        /// <summary>
        /// 获得数据总条数
        /// </summary>
        /// <returns>数据总条数</returns>
        public int GetCount(IList<Model.common.m_condition> ilst_condition)
        {
            try
            {
                // A null or empty condition list reaches the DAL unchanged.
                return this.ObjDal.GetCount(ilst_condition);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 得到数据对象
        /// </summary>
        /// <param name="int_id">序列号</param>
        /// <returns>返回数据对象</returns>
        public Model.m_setting GetModel(int int_id)
        {
            try
            {
                // Looks up by numeric id; GetModelByKey below looks up by key string instead.
                return this.ObjDal.GetModel(int_id);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 得到数据对象
        /// </summary>
        /// <param name="str_key">关键字</param>
        /// <returns>返回数据对象</returns>
        public Model.m_setting GetModelByKey(string str_key)
        {
            try
            {
                // str_key is forwarded unchanged; a key with no match yields whatever the DAL
                // returns.
                return this.ObjDal.GetModelByKey(str_key);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 获得数据集合
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的查询条件</param>
        /// <returns>数据集合</returns>
        public IList<Model.m_setting> GetList(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Both condition arguments pass through without inspection.
                return this.ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 获得数据集合
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外的查询条件</param>
        /// <returns>数据集合</returns>
        public DataTable GetDataTable(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The query is the same as GetList, returned as a DataTable.
                return this.ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 取得分页数据集
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">当前页码</param>
        /// <param name="int_pageSize">每页大小</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否DESC排序</param>
        /// <returns>分页数据集</returns>
        public Model.common.m_pageInfo GetListForPage(IList<Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Paging arguments are not range-checked here.
                return this.ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// 增加数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        /// <returns>增加记录的序列号</returns>
        public int Add(Model.m_setting obj_model)
        {
            try
            {
                // The id comes from the DAL, and the finally logs the model before that id reaches
                // the caller.
                return this.ObjDal.Add(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The model is logged on success and also after a failed insert.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 编辑数据记录
        /// </summary>
        /// <param name="obj_model">数据对象实例</param>
        public void Update(Model.m_setting obj_model)
        {
            try
            {
                // No result is returned; only an exception signals failure.
                this.ObjDal.Update(obj_model);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // Logs the model as passed in, also when the update threw.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 编辑数据记录
        /// </summary>
        /// <param name="ilst_objModel">数据对象实例集合</param>
        public void UpdateBatch(IList<Model.m_setting> ilst_objModel)
        {
            try
            {
                // The whole list goes to the DAL in one call; this layer does not loop over it or
                // check it for null or empty.
                this.ObjDal.UpdateBatch(ilst_objModel);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The list object as a whole is logged, even when UpdateBatch threw.
                CommonBLLFun.AddOperationLog(ilst_objModel);
            }
        }

        /// <summary>
        /// 删除数据记录
        /// </summary>
        /// <param name="int_id">序列号</param>
        public void Delete(int int_id)
        {
            try
            {
                this.ObjDal.Delete(int_id);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// Takes no arguments and returns the DAL's model as is; no operation log is written for
        /// this read.
        /// </summary>
        public Model.m_setting GetModelReg()
        {
            try
            {
                return this.ObjDal.GetModelReg();
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
        }

        /// <summary>
        /// str_RegNo is forwarded unchanged; this layer checks neither its format nor whether it is
        /// empty.
        /// </summary>
        public void Reg(string str_RegNo)
        {
            try
            {
                this.ObjDal.Reg(str_RegNo);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // The registration string itself goes into the operation log, also when Reg
                // failed.
                CommonBLLFun.AddOperationLog(str_RegNo);
            }
        }

        /// <summary>
        /// 对指定的单据类型产生订单号
        /// </summary>
        /// <param name="str_billType">单据类型</param>
        /// <param name="dt_billDate">单据日期</param>
        /// <returns>单据号</returns>
        public string GetBillNo(string str_billType, DateTime dt_billDate)
        {
            try
            {
                // The two GetBillNo overloads differ only in their second argument, so
                // GetBillNo(type, DateTime.Today) resolves here.
                return this.ObjDal.GetBillNo(str_billType, dt_billDate);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // Only the bill type is logged, not the number the DAL returned, so the log cannot
                // show which number was issued.
                CommonBLLFun.AddOperationLog(str_billType);
            }
        }

        /// <summary>
        /// 对指定的单据类型产生订单号
        /// </summary>
        /// <param name="str_billType">单据类型</param>
        /// <param name="str_BillFormatHead">单据号格式头</param>
        /// <returns>单据号</returns>
        public string GetBillNo(string str_billType, string str_BillFormatHead)
        {
            try
            {
                // str_BillFormatHead is forwarded as given; a null second argument also resolves
                // to this overload, because null cannot convert to DateTime.
                return this.ObjDal.GetBillNo(str_billType, str_BillFormatHead);
            }
            catch (Exception objError)
            {
                CommonBLLFun.AddOperationErrLog(objError.Message);
                throw;
            }
            finally
            {
                // As in the date overload, only the bill type is logged, on success and on
                // failure.
                CommonBLLFun.AddOperationLog(str_billType);
            }
        }
        #endregion
    }
}
