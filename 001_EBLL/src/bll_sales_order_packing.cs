/*
 * Forwards sales order packing queries and updates to a single dal_sales_order_packing object and
 * adds logging around each call. Every method writes the message of any exception through
 * CommonBLLFun.AddOperationErrLog and rethrows it unchanged. Each method that changes data also
 * passes its input to CommonBLLFun.AddOperationLog in a finally block, so the attempt is recorded
 * on success and on failure. Besides the usual reads, the class offers a query that returns
 * strings, a DataTable query with no conditions, list-based updates that return an
 * m_sqlTransReturn, and updates keyed by a joined box-number string.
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
    public class bll_sales_order_packing
    {
        /// <summary>
        /// Readonly: bound at construction, and used by every method below.
        /// </summary>
        private readonly dal_sales_order_packing ObjDal;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public bll_sales_order_packing()
        {
            ObjDal = new dal_sales_order_packing();
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="conn">数据库连接</param>
        public bll_sales_order_packing(string conn)
        {
            // conn is passed to the data layer as given.
            ObjDal = new dal_sales_order_packing(conn);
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
                // Returns the data layer's answer unchanged.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception err)
            {
                // Only the message text is logged.
                CommonBLLFun.AddOperationErrLog(err.Message);
                // A bare throw preserves the original stack trace for the caller.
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
                // The count is taken directly from the data layer.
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
        public m_sales_order_packing GetModel(int int_id)
        {
            try
            {
                // The data layer decides what an unknown id returns.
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
        public IList<m_sales_order_packing> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Conditions and the extra condition string pass through unchanged.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }
        /// <summary>
        /// Takes the same arguments as GetList but returns a list of strings from the data layer
        /// instead of packing models. Because it only reads, it writes no operation entry.
        /// </summary>
        public IList<string> GetListLogisticsCompanyId(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // The list is returned exactly as the data layer built it.
                return ObjDal.GetListLogisticsCompanyId(ilst_condition, str_extraCondition);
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
                // Takes the same inputs as GetList but returns a DataTable instead of a list of
                // models.
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
        }
        /// <summary>
        /// Takes no conditions, so its filter is fixed inside the data layer and callers cannot
        /// narrow it from here.
        /// </summary>
        public DataTable GetDataTableForExistslogisticsNo()
        {
            try
            {
                // The DataTable is returned as is; only errors are logged.
                return ObjDal.GetDataTableForExistslogisticsNo();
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
                // Paging arguments are forwarded without range checks.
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
        public int Add(m_sales_order_packing obj_model)
        {
            try
            {
                // The return value is taken before the finally block runs, so logging happens
                // between the insert and the caller receiving the result.
                return ObjDal.Add(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Logged on success, and after the error entry on failure.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void Update(m_sales_order_packing obj_model)
        {
            try
            {
                // Forwards the whole model, and the data layer decides what Update writes.
                ObjDal.Update(obj_model);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The model is logged even when the update throws.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }
        /// <summary>
        /// 更新对象物流单号
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void UpdatelogisticsNo(m_sales_order_packing obj_model)
        {
            try
            {
                // Calls a data-layer update separate from Update, though the full model is still
                // passed.
                ObjDal.UpdatelogisticsNo(obj_model);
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
        /// Sends the whole list to the data layer in one call and returns its m_sqlTransReturn as
        /// is. This method does not inspect that result, so any failure it reports must be checked
        /// by the caller.
        /// </summary>
        public m_sqlTransReturn UpdatelogisticsNoTran(IList<m_sales_order_packing> objIlstModel)
        {
            try
            {
                // An exception thrown here, as opposed to a failure reported in the returned
                // object, is logged and rethrown.
                return ObjDal.UpdatelogisticsNoTran(objIlstModel);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The whole list is logged as one object, whatever the returned m_sqlTransReturn
                // says.
                CommonBLLFun.AddOperationLog(objIlstModel);
            }
        }
        /// <summary>
        /// 更新对象打印快递信息
        /// </summary>
        /// <param name="str_JoinBoxNo">箱号拼接字符串</param>
        public void UpdatePrintDeliverCount(string str_JoinBoxNo)
        {
            try
            {
                // str_JoinBoxNo reaches the data layer as a single string, and any splitting into
                // box numbers happens there.
                ObjDal.UpdatePrintDeliverCount(str_JoinBoxNo);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // The joined string is logged exactly as passed, even if the update failed.
                CommonBLLFun.AddOperationLog(str_JoinBoxNo);
            }
        }
        /// <summary>
        /// 更新对象打印物流信息
        /// </summary>
        /// <param name="str_JoinBoxNo">箱号拼接字符串</param>
        public void UpdatePrintlogisticsCount(string str_JoinBoxNo)
        {
            try
            {
                // Has the same shape as UpdatePrintDeliverCount but calls the data layer's
                // UpdatePrintlogisticsCount.
                ObjDal.UpdatePrintlogisticsCount(str_JoinBoxNo);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(str_JoinBoxNo);
            }
        }
        /// <summary>
        /// 更新对象开票信息
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void UpdateBillInfo(m_sales_order_packing obj_model)
        {
            try
            {
                // Passes the full model, and the data layer's UpdateBillInfo chooses the columns
                // it writes.
                ObjDal.UpdateBillInfo(obj_model);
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
        /// 更新对象收件人信息
        /// </summary>
        /// <param name="obj_model">对象实体</param>
        public void UpdateRecipientInfo(m_sales_order_packing obj_model)
        {
            try
            {
                // Passes the full model, and the data layer's UpdateRecipientInfo chooses the
                // columns it writes.
                ObjDal.UpdateRecipientInfo(obj_model);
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
        /// 根据记录Id删除对象信息
        /// </summary>
        /// <param name="int_Id">记录Id</param>
        public void Delete(int int_Id)
        {
            try
            {
                // The delete is done entirely by the data layer.
                ObjDal.Delete(int_Id);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Only the id is logged, not the record's contents.
                CommonBLLFun.AddOperationLog(int_Id);
            }
        }

        /// <summary>
        /// 根据订单号批量更新发送状态
        /// </summary>
        /// <param name="ilstOrderNo">单号列表</param>
        /// <param name="str_type">发送状态类型</param>
        public m_sqlTransReturn BatchUpdateSendStatusForOrderNo(IList<string> ilstOrderNo, string str_type)
        {
            try
            {
                // The m_sqlTransReturn from the data layer is returned unchanged to the caller.
                return ObjDal.BatchUpdateSendStatusForOrderNo(ilstOrderNo, str_type);
            }
            catch (Exception err)
            {
                CommonBLLFun.AddOperationErrLog(err.Message);
                throw;
            }
            finally
            {
                // Only the order-number list is logged; str_type does not appear in the operation
                // entry.
                CommonBLLFun.AddOperationLog(ilstOrderNo);
            }
        }
    }
}
