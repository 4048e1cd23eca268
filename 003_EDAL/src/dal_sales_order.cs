/*
 * Reads and writes sales orders: queries go to the view v_sales_order, while inserts, updates and
 * deletes target tb_sales_order and its related detail, packing and merge tables. The static
 * GetSqlOf* methods only build SQL text plus an m_keyValue parameter list wrapped in m_sqlInfo;
 * the instance methods run that SQL through SqlHelper against StrDBConnStr. Reads flow from
 * GetSqlOfSearch through SqlHelper.ExecuteForDataSet into GetObject, one model per row. Multi-step
 * operations collect (SQL, parameters) pairs in a list whose order they arrange with Add and
 * Insert, and pass the whole list to SqlHelper.ExecuteSqlTran in one call, some of them after a
 * check that can throw first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using E.DBUtility;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
using E.Common;
using CommonValue = E.Common.CommonValue;
namespace E.DAL
{
	/// <summary>
	/// 数据访问类:销售订单信息表
	/// </summary>
    public class dal_sales_order : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase provides it; use the overload below to point this
        /// instance at a specific database.
        /// </summary>
        public dal_sales_order()
        {
           
        }
        /// <summary>
        /// 设置数据库的实际连接信息
        /// </summary>
        public dal_sales_order(string conn)
        {
            // Each query this class runs itself reads StrDBConnStr, so this one assignment
            // redirects all of them. The helper DAL objects created inside methods (packing,
            // detail, setting, logistics company) are built with their default constructors and do
            // not receive this string.
            this.StrDBConnStr = conn;
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">编辑模式传入ID 增加模式传入0</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks against the view v_sales_order, the same source the searches read. Following
            // the doc comment, int_id is the edited record's id in edit mode and 0 when adding.
            return SqlHelper.IsExist(StrDBConnStr, "v_sales_order", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 获得数据条数
        /// </summary>
        /// <param name="ilst_condition">ilst_condition</param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition turns the condition list into a SQL fragment and fills ilst_parm with
            // its parameters; the same pair is used by GetSqlOfSearch, so a count and a search
            // given the same conditions filter identically.
            string str_condition = GetCondition(ilst_condition, out ilst_parm);
            // Counts on v_sales_order, the view GetSqlOfSearch selects from, which keeps
            // GetListForPage's recordCount consistent with the rows it pages.
            return SqlHelper.GetCount(this.StrDBConnStr, "v_sales_order", str_condition, ilst_parm);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private  m_sales_order GetObject(DataRow dr_row)
        {
            // Maps one result row to an m_sales_order. The base columns up to custom3 are read
            // without any check, so a DataTable lacking any of them makes the DataRow indexer
            // throw; only the trailing extra columns are guarded with Columns.Contains. Most
            // values go through DBConvert.ToString, so fees, quantities and flags come back as
            // text.
            m_sales_order obj_model = new m_sales_order();
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.shopId = DBConvert.ToInt32(dr_row["shopId"]);
            obj_model.shopName = DBConvert.ToString(dr_row["shopName"]);
            obj_model.batchNo = DBConvert.ToString(dr_row["batchNo"]);
            obj_model.priority = DBConvert.ToString(dr_row["priority"]);
            obj_model.orderSysNo = DBConvert.ToString(dr_row["orderSysNo"]);
            obj_model.orderNo = DBConvert.ToString(dr_row["orderNo"]);
            obj_model.buyerNick = DBConvert.ToString(dr_row["buyerNick"]);
            obj_model.buyerAliPayId = DBConvert.ToString(dr_row["buyerAliPayId"]);
            obj_model.buyerGoodsfee = DBConvert.ToString(dr_row["buyerGoodsfee"]);
            obj_model.buyerPostfee = DBConvert.ToString(dr_row["buyerPostfee"]);
            obj_model.buyerPayPointfee = DBConvert.ToString(dr_row["buyerPayPointfee"]);
            obj_model.buyerTotalfee = DBConvert.ToString(dr_row["buyerTotalfee"]);
            obj_model.buyerReturnPointfee = DBConvert.ToString(dr_row["buyerReturnPointfee"]);
            obj_model.buyerTruePayfee = DBConvert.ToString(dr_row["buyerTruePayfee"]);
            obj_model.buyerTruePayPointfee = DBConvert.ToString(dr_row["buyerTruePayPointfee"]);
            obj_model.status = DBConvert.ToString(dr_row["status"]);
            obj_model.innerStatus = DBConvert.ToString(dr_row["innerStatus"]);
            obj_model.buyerMemo = DBConvert.ToString(dr_row["buyerMemo"]);
            obj_model.receiverName = DBConvert.ToString(dr_row["receiverName"]);
            obj_model.receiverAddress = DBConvert.ToString(dr_row["receiverAddress"]);
            obj_model.shippingType = DBConvert.ToString(dr_row["shippingType"]);
            obj_model.receiverPhone = DBConvert.ToString(dr_row["receiverPhone"]);
            obj_model.receiverMobile = DBConvert.ToString(dr_row["receiverMobile"]);
            // The time columns are assigned only when not DBNull, so a NULL in the database leaves
            // the model property at its own default rather than at whatever DBConvert.ToString
            // would produce for DBNull.
            if (dr_row["createOrderTime"] != DBNull.Value)
            {
                obj_model.createOrderTime = DBConvert.ToString(dr_row["createOrderTime"]);
            }
            if (dr_row["payTime"] != DBNull.Value)
            {
                obj_model.payTime = DBConvert.ToString(dr_row["payTime"]);
            }
            obj_model.goodsTitle = DBConvert.ToString(dr_row["goodsTitle"]);
            obj_model.goodsType = DBConvert.ToString(dr_row["goodsType"]);
            obj_model.logisticsNo = DBConvert.ToString(dr_row["logisticsNo"]);
            obj_model.logisticsCompany = DBConvert.ToString(dr_row["logisticsCompany"]);
            obj_model.sellerMemo = DBConvert.ToString(dr_row["sellerMemo"]);
            obj_model.goodsQty = DBConvert.ToString(dr_row["goodsQty"]);
            obj_model.colseReason = DBConvert.ToString(dr_row["colseReason"]);
            obj_model.isClose = DBConvert.ToString(dr_row["isClose"]);
            obj_model.closeRemark = DBConvert.ToString(dr_row["closeRemark"]);
            obj_model.sellerServicefee = DBConvert.ToString(dr_row["sellerServicefee"]);
            obj_model.buyerServicefee = DBConvert.ToString(dr_row["buyerServicefee"]);
            obj_model.invoiceName = DBConvert.ToString(dr_row["invoiceName"]);
            obj_model.mobileOrder = DBConvert.ToString(dr_row["mobileOrder"]);
            obj_model.gradeOrderInfo = DBConvert.ToString(dr_row["gradeOrderInfo"]);
            obj_model.depositOrder = DBConvert.ToString(dr_row["depositOrder"]);
            obj_model.modifySku = DBConvert.ToString(dr_row["modifySku"]);
            obj_model.modifyReceiverAddress = DBConvert.ToString(dr_row["modifyReceiverAddress"]);
            obj_model.unusualInfo = DBConvert.ToString(dr_row["unusualInfo"]);
            obj_model.creater = DBConvert.ToString(dr_row["creater"]);
            if (dr_row["createTime"] != DBNull.Value)
            {
                obj_model.createTime = DBConvert.ToString(dr_row["createTime"]);
            }
            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            if (dr_row["updateLastTime"] != DBNull.Value)
            {
                obj_model.updateLastTime = DBConvert.ToString(dr_row["updateLastTime"]);
            }
            obj_model.flg1 = DBConvert.ToString(dr_row["flg1"]);
            obj_model.flg2 = DBConvert.ToString(dr_row["flg2"]);
            obj_model.flg3 = DBConvert.ToString(dr_row["flg3"]);
            obj_model.custom1 = DBConvert.ToString(dr_row["custom1"]);
            obj_model.custom2 = DBConvert.ToString(dr_row["custom2"]);
            obj_model.custom3 = DBConvert.ToString(dr_row["custom3"]);

            //extraInfo

            if (dr_row.Table.Columns.Contains("orderNumber") )
            {
                // orderNumber and sdIco are not in the select list of GetSqlOfSearch, so for
                // GetModel, GetList and GetListForPage these two properties keep their model
                // defaults; the Contains guards let this method also map tables that carry only
                // some of these extra columns.
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("shopType") )
            {
                obj_model.shopType = DBConvert.ToString(dr_row["shopType"]);
            }
            if (dr_row.Table.Columns.Contains("shopCode") )
            {
                obj_model.shopCode = DBConvert.ToString(dr_row["shopCode"]);
            }
            if (dr_row.Table.Columns.Contains("sender") )
            {
                obj_model.sender = DBConvert.ToString(dr_row["sender"]);
            }
            if (dr_row.Table.Columns.Contains("senderTel") )
            {
                obj_model.senderTel = DBConvert.ToString(dr_row["senderTel"]);
            }
            if (dr_row.Table.Columns.Contains("senderMobile") )
            {
                obj_model.senderMobile = DBConvert.ToString(dr_row["senderMobile"]);
            }
            if (dr_row.Table.Columns.Contains("city") )
            {
                obj_model.city = DBConvert.ToString(dr_row["city"]);
            }
            if (dr_row.Table.Columns.Contains("senderAddress") )
            {
                obj_model.senderAddress = DBConvert.ToString(dr_row["senderAddress"]);
            }
            if (dr_row.Table.Columns.Contains("BoxCount") )
            {
                obj_model.BoxCount = DBConvert.ToInt32(dr_row["BoxCount"]);
            }
            if (dr_row.Table.Columns.Contains("totalItemInfor") )
            {
                obj_model.totalItemInfor = DBConvert.ToString(dr_row["totalItemInfor"]);
            }
            if (dr_row.Table.Columns.Contains("totalQty") )
            {
                // totalQty and totalAmount are read as decimals, unlike the text-typed fee and
                // quantity fields above.
                obj_model.totalQty = DBConvert.ToDecimal(dr_row["totalQty"]);
            }
            if (dr_row.Table.Columns.Contains("totalAmount") )
            {
                obj_model.totalAmount = DBConvert.ToDecimal(dr_row["totalAmount"]);
            }
            if (dr_row.Table.Columns.Contains("sdIco") )
            {
                // Copied as the raw cell object with no conversion, so a NULL cell reaches the
                // model as DBNull.Value.
                obj_model.sdIco = dr_row["sdIco"];
            }
            if (dr_row.Table.Columns.Contains("megreBill") )
            {
                obj_model.megreBill = DBConvert.ToInt32(dr_row["megreBill"]);
            }

            return obj_model;
        }
        /// <summary>
        /// Builds the shared search query used by GetModel, GetList, GetDataTable and
        /// GetListForPage. The constant "where 1=1" lets the condition fragment and the extra text
        /// be appended without special-casing the first clause.
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,shopId,shopType,shopCode,sender,senderTel,senderMobile,city,senderAddress,shopName,batchNo,priority,orderSysNo,orderNo,buyerNick,buyerAliPayId,buyerGoodsfee,buyerPostfee,buyerPayPointfee,buyerTotalfee,buyerReturnPointfee,buyerTruePayfee,buyerTruePayPointfee,status,innerStatus,buyerMemo,receiverName,receiverAddress,shippingType,receiverPhone,receiverMobile,createOrderTime,payTime,goodsTitle,goodsType,logisticsNo,logisticsCompany,sellerMemo,goodsQty,colseReason,isClose,closeRemark,sellerServicefee,buyerServicefee,invoiceName,mobileOrder,gradeOrderInfo,depositOrder,modifySku,modifyReceiverAddress,unusualInfo,creater,createTime,updateLastUser,updateLastTime,flg1,flg2,flg3,custom1,custom2,custom3,megreBill,BoxCount,totalItemInfor,totalQty,totalAmount ");
            // The select list decides which guarded branches in GetObject fire; adding a view
            // column here and a guarded read there keeps both in step.
            strSql.Append("  From v_sales_order where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
            // str_extraCondition is appended verbatim after the conditions and carries no
            // parameters, so it must be ready SQL text such as an order clause; GetModel and
            // GetListForPage pass an empty string.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加时sql处理
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_sales_order obj_model)
        {
            // Inserts into tb_sales_order without an id column, leaving the key to the database,
            // and returns the SQL with its parameter list for Add to execute.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_sales_order(");
            strSql.Append("shopId,shopName,batchNo,priority,orderSysNo,orderNo,buyerNick,buyerAliPayId,buyerGoodsfee,buyerPostfee,buyerPayPointfee,buyerTotalfee,buyerReturnPointfee,buyerTruePayfee,buyerTruePayPointfee,status,innerStatus,buyerMemo,receiverName,receiverAddress,shippingType,receiverPhone,receiverMobile,createOrderTime,payTime,goodsTitle,goodsType,logisticsNo,logisticsCompany,sellerMemo,goodsQty,colseReason,isClose,closeRemark,sellerServicefee,buyerServicefee,invoiceName,mobileOrder,gradeOrderInfo,depositOrder,modifySku,modifyReceiverAddress,unusualInfo,creater,createTime,updateLastUser,updateLastTime,flg1,flg2,flg3,custom1,custom2,custom3)");
            strSql.Append(" values (");
            // The trailing "select @@identity" makes the same batch return the newly generated
            // identity value, which Add reads through ExecuteForScalar.
            strSql.Append("@shopId,@shopName,@batchNo,@priority,@orderSysNo,@orderNo,@buyerNick,@buyerAliPayId,@buyerGoodsfee,@buyerPostfee,@buyerPayPointfee,@buyerTotalfee,@buyerReturnPointfee,@buyerTruePayfee,@buyerTruePayPointfee,@status,@innerStatus,@buyerMemo,@receiverName,@receiverAddress,@shippingType,@receiverPhone,@receiverMobile,@createOrderTime,@payTime,@goodsTitle,@goodsType,@logisticsNo,@logisticsCompany,@sellerMemo,@goodsQty,@colseReason,@isClose,@closeRemark,@sellerServicefee,@buyerServicefee,@invoiceName,@mobileOrder,@gradeOrderInfo,@depositOrder,@modifySku,@modifyReceiverAddress,@unusualInfo,@creater,@createTime,@updateLastUser,@updateLastTime,@flg1,@flg2,@flg3,@custom1,@custom2,@custom3);select @@identity");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@shopId", obj_model.shopId));
            ilst_parm.Add(new m_keyValue("@batchNo", obj_model.batchNo));
            ilst_parm.Add(new m_keyValue("@shopName", obj_model.shopName));
            ilst_parm.Add(new m_keyValue("@priority", obj_model.priority));
            ilst_parm.Add(new m_keyValue("@orderSysNo", obj_model.orderSysNo));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@buyerNick", obj_model.buyerNick));
            ilst_parm.Add(new m_keyValue("@buyerAliPayId", obj_model.buyerAliPayId));
            ilst_parm.Add(new m_keyValue("@buyerGoodsfee", obj_model.buyerGoodsfee));
            ilst_parm.Add(new m_keyValue("@buyerPostfee", obj_model.buyerPostfee));
            ilst_parm.Add(new m_keyValue("@buyerPayPointfee", obj_model.buyerPayPointfee));
            ilst_parm.Add(new m_keyValue("@buyerTotalfee", obj_model.buyerTotalfee));
            ilst_parm.Add(new m_keyValue("@buyerReturnPointfee", obj_model.buyerReturnPointfee));
            ilst_parm.Add(new m_keyValue("@buyerTruePayfee", obj_model.buyerTruePayfee));
            ilst_parm.Add(new m_keyValue("@buyerTruePayPointfee", obj_model.buyerTruePayPointfee));
            ilst_parm.Add(new m_keyValue("@status", obj_model.status));
            ilst_parm.Add(new m_keyValue("@innerStatus", obj_model.innerStatus));
            ilst_parm.Add(new m_keyValue("@buyerMemo", obj_model.buyerMemo));
            ilst_parm.Add(new m_keyValue("@receiverName", obj_model.receiverName));
            ilst_parm.Add(new m_keyValue("@receiverAddress", obj_model.receiverAddress));
            ilst_parm.Add(new m_keyValue("@shippingType", obj_model.shippingType));
            ilst_parm.Add(new m_keyValue("@receiverPhone", obj_model.receiverPhone));
            ilst_parm.Add(new m_keyValue("@receiverMobile", obj_model.receiverMobile));
            ilst_parm.Add(new m_keyValue("@createOrderTime", obj_model.createOrderTime));
            ilst_parm.Add(new m_keyValue("@payTime", obj_model.payTime));
            ilst_parm.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_parm.Add(new m_keyValue("@goodsType", obj_model.goodsType));
            ilst_parm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            ilst_parm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            ilst_parm.Add(new m_keyValue("@sellerMemo", obj_model.sellerMemo));
            ilst_parm.Add(new m_keyValue("@goodsQty", obj_model.goodsQty));
            ilst_parm.Add(new m_keyValue("@colseReason", obj_model.colseReason));
            ilst_parm.Add(new m_keyValue("@isClose", obj_model.isClose));
            ilst_parm.Add(new m_keyValue("@closeRemark", obj_model.closeRemark));
            ilst_parm.Add(new m_keyValue("@sellerServicefee", obj_model.sellerServicefee));
            ilst_parm.Add(new m_keyValue("@buyerServicefee", obj_model.buyerServicefee));
            ilst_parm.Add(new m_keyValue("@invoiceName", obj_model.invoiceName));
            ilst_parm.Add(new m_keyValue("@mobileOrder", obj_model.mobileOrder));
            ilst_parm.Add(new m_keyValue("@gradeOrderInfo", obj_model.gradeOrderInfo));
            ilst_parm.Add(new m_keyValue("@depositOrder", obj_model.depositOrder));
            ilst_parm.Add(new m_keyValue("@modifySku", obj_model.modifySku));
            ilst_parm.Add(new m_keyValue("@modifyReceiverAddress", obj_model.modifyReceiverAddress));
            ilst_parm.Add(new m_keyValue("@unusualInfo", obj_model.unusualInfo));
            // Both the creation and last-update stamps come from CommonValue.Global.OperaUser and
            // the current clock, so any creater, createTime, updateLastUser or updateLastTime
            // values the caller put on obj_model are not written.
            ilst_parm.Add(new m_keyValue("@creater", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@createTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@flg1", obj_model.flg1));
            ilst_parm.Add(new m_keyValue("@flg2", obj_model.flg2));
            ilst_parm.Add(new m_keyValue("@flg3", obj_model.flg3));
            ilst_parm.Add(new m_keyValue("@custom1", obj_model.custom1));
            ilst_parm.Add(new m_keyValue("@custom2", obj_model.custom2));
            ilst_parm.Add(new m_keyValue("@custom3", obj_model.custom3));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 编辑时sql处理
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_sales_order obj_model)
        {
            // Updates the row matched by id. batchNo, orderSysNo, orderNo, creater and createTime
            // are absent from the set list, so an update leaves those columns as they were
            // whatever the model holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_sales_order set ");
            strSql.Append("shopId=@shopId,");
            strSql.Append("shopName=@shopName,");
            strSql.Append("priority=@priority,");
            strSql.Append("buyerNick=@buyerNick,");
            strSql.Append("buyerAliPayId=@buyerAliPayId,");
            strSql.Append("buyerGoodsfee=@buyerGoodsfee,");
            strSql.Append("buyerPostfee=@buyerPostfee,");
            strSql.Append("buyerPayPointfee=@buyerPayPointfee,");
            strSql.Append("buyerTotalfee=@buyerTotalfee,");
            strSql.Append("buyerReturnPointfee=@buyerReturnPointfee,");
            strSql.Append("buyerTruePayfee=@buyerTruePayfee,");
            strSql.Append("buyerTruePayPointfee=@buyerTruePayPointfee,");
            strSql.Append("status=@status,");
            strSql.Append("innerStatus=@innerStatus,");
            strSql.Append("buyerMemo=@buyerMemo,");
            strSql.Append("receiverName=@receiverName,");
            strSql.Append("receiverAddress=@receiverAddress,");
            strSql.Append("shippingType=@shippingType,");
            strSql.Append("receiverPhone=@receiverPhone,");
            strSql.Append("receiverMobile=@receiverMobile,");
            strSql.Append("createOrderTime=@createOrderTime,");
            strSql.Append("payTime=@payTime,");
            strSql.Append("goodsTitle=@goodsTitle,");
            strSql.Append("goodsType=@goodsType,");
            strSql.Append("logisticsNo=@logisticsNo,");
            strSql.Append("logisticsCompany=@logisticsCompany,");
            strSql.Append("sellerMemo=@sellerMemo,");
            strSql.Append("goodsQty=@goodsQty,");
            strSql.Append("colseReason=@colseReason,");
            strSql.Append("isClose=@isClose,");
            strSql.Append("closeRemark=@closeRemark,");
            strSql.Append("sellerServicefee=@sellerServicefee,");
            strSql.Append("buyerServicefee=@buyerServicefee,");
            strSql.Append("invoiceName=@invoiceName,");
            strSql.Append("mobileOrder=@mobileOrder,");
            strSql.Append("gradeOrderInfo=@gradeOrderInfo,");
            strSql.Append("depositOrder=@depositOrder,");
            strSql.Append("modifySku=@modifySku,");
            strSql.Append("modifyReceiverAddress=@modifyReceiverAddress,");
            strSql.Append("unusualInfo=@unusualInfo,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastTime=@updateLastTime,");
            strSql.Append("flg1=@flg1,");
            strSql.Append("flg2=@flg2,");
            strSql.Append("flg3=@flg3,");
            strSql.Append("custom1=@custom1,");
            strSql.Append("custom2=@custom2,");
            // custom3 is the last assignment and has no trailing comma because the where clause
            // follows directly; a column added after it needs a comma added here.
            strSql.Append("custom3=@custom3");
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // An id that matches no row makes the statement affect nothing, and Update returns
            // void, so the caller gets no signal in that case from the shown code.
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@shopId", obj_model.shopId));
            ilst_parm.Add(new m_keyValue("@shopName", obj_model.shopName));
            ilst_parm.Add(new m_keyValue("@priority", obj_model.priority));
            ilst_parm.Add(new m_keyValue("@orderSysNo", obj_model.orderSysNo));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@buyerNick", obj_model.buyerNick));
            ilst_parm.Add(new m_keyValue("@buyerAliPayId", obj_model.buyerAliPayId));
            ilst_parm.Add(new m_keyValue("@buyerGoodsfee", obj_model.buyerGoodsfee));
            ilst_parm.Add(new m_keyValue("@buyerPostfee", obj_model.buyerPostfee));
            ilst_parm.Add(new m_keyValue("@buyerPayPointfee", obj_model.buyerPayPointfee));
            ilst_parm.Add(new m_keyValue("@buyerTotalfee", obj_model.buyerTotalfee));
            ilst_parm.Add(new m_keyValue("@buyerReturnPointfee", obj_model.buyerReturnPointfee));
            ilst_parm.Add(new m_keyValue("@buyerTruePayfee", obj_model.buyerTruePayfee));
            ilst_parm.Add(new m_keyValue("@buyerTruePayPointfee", obj_model.buyerTruePayPointfee));
            ilst_parm.Add(new m_keyValue("@status", obj_model.status));
            ilst_parm.Add(new m_keyValue("@innerStatus", obj_model.innerStatus));
            ilst_parm.Add(new m_keyValue("@buyerMemo", obj_model.buyerMemo));
            ilst_parm.Add(new m_keyValue("@receiverName", obj_model.receiverName));
            ilst_parm.Add(new m_keyValue("@receiverAddress", obj_model.receiverAddress));
            ilst_parm.Add(new m_keyValue("@shippingType", obj_model.shippingType));
            ilst_parm.Add(new m_keyValue("@receiverPhone", obj_model.receiverPhone));
            ilst_parm.Add(new m_keyValue("@receiverMobile", obj_model.receiverMobile));
            ilst_parm.Add(new m_keyValue("@createOrderTime", obj_model.createOrderTime));
            ilst_parm.Add(new m_keyValue("@payTime", obj_model.payTime));
            ilst_parm.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_parm.Add(new m_keyValue("@goodsType", obj_model.goodsType));
            ilst_parm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            ilst_parm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            ilst_parm.Add(new m_keyValue("@sellerMemo", obj_model.sellerMemo));
            ilst_parm.Add(new m_keyValue("@goodsQty", obj_model.goodsQty));
            ilst_parm.Add(new m_keyValue("@colseReason", obj_model.colseReason));
            ilst_parm.Add(new m_keyValue("@isClose", obj_model.isClose));
            ilst_parm.Add(new m_keyValue("@closeRemark", obj_model.closeRemark));
            ilst_parm.Add(new m_keyValue("@sellerServicefee", obj_model.sellerServicefee));
            ilst_parm.Add(new m_keyValue("@buyerServicefee", obj_model.buyerServicefee));
            ilst_parm.Add(new m_keyValue("@invoiceName", obj_model.invoiceName));
            ilst_parm.Add(new m_keyValue("@mobileOrder", obj_model.mobileOrder));
            ilst_parm.Add(new m_keyValue("@gradeOrderInfo", obj_model.gradeOrderInfo));
            ilst_parm.Add(new m_keyValue("@depositOrder", obj_model.depositOrder));
            ilst_parm.Add(new m_keyValue("@modifySku", obj_model.modifySku));
            ilst_parm.Add(new m_keyValue("@modifyReceiverAddress", obj_model.modifyReceiverAddress));
            ilst_parm.Add(new m_keyValue("@unusualInfo", obj_model.unusualInfo));
            // The update stamp is refreshed from the current operator and clock on each call,
            // independent of the model.
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@flg1", obj_model.flg1));
            ilst_parm.Add(new m_keyValue("@flg2", obj_model.flg2));
            ilst_parm.Add(new m_keyValue("@flg3", obj_model.flg3));
            ilst_parm.Add(new m_keyValue("@custom1", obj_model.custom1));
            ilst_parm.Add(new m_keyValue("@custom2", obj_model.custom2));
            ilst_parm.Add(new m_keyValue("@custom3", obj_model.custom3));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 删除时sql处理
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes only the header row; its detail rows live in tb_sales_order_detail and are
            // removed by GetSqlOfDetailDelete, which Delete_stop queues before this statement.
            string sqlDelete =@"delete from tb_sales_order 
                             where id=@id";
            IList<m_keyValue> deleteParm = new List<m_keyValue>();
            deleteParm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(sqlDelete, deleteParm);
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="int_id"></param>
        /// <param name="int_flg"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfDeleteFlg(int int_id,int int_flg)
        {
            // Does not remove the row: it writes int_flg into isClose for the given id, which
            // DeleteFlg uses as a flag-based delete.
            string strSql = "update tb_sales_order set isClose=@flg  where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            ilst_parm.Add(new m_keyValue("@flg", int_flg));
            return new m_sqlInfo(strSql, ilst_parm);
        }

        internal static m_sqlInfo GetSqlOfDetailDelete(int int_headId)
        {
            // Detail rows are tied to their header through headId, so passing the header id
            // removes all of that order's detail lines.
            string sqlDelete = @"delete from tb_sales_order_detail  
                             where headId=@headId";
            IList<m_keyValue> deleteParm = new List<m_keyValue>();
            deleteParm.Add(new m_keyValue("@headId", int_headId));
            return new m_sqlInfo(sqlDelete, deleteParm);
        }
        #endregion  ExtensionMethod


        #region 自定义方法
        /// <summary>
        /// 根据id获得记录
        /// </summary>
        public m_sales_order GetModel(int int_id)
        {
            // Looks up one order by id through the shared search SQL and maps the first returned
            // row, or returns null when no row matches.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_DataRow = ds.Tables[0].Rows[0];
                return GetObject(dr_DataRow);
            }
            return null;
        }

        /// <summary>
        /// 根据订单号获得记录
        /// </summary>
        public m_sales_order GetModel(string str_orderNo)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Matches on orderNo; if several rows share an order number, only the first returned
            // row is mapped, and with no order clause passed the query itself does not fix which
            // row comes first.
            ilst_condition.Add(new m_condition("orderNo", str_orderNo));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_DataRow = ds.Tables[0].Rows[0];
                return GetObject(dr_DataRow);
            }
            return null;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">排序</param>
        public IList<m_sales_order> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns an empty list, not null, when nothing matches, so callers such as
            // BatchPassForOrderNo can test Count directly.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_sales_order> ilst_result = new List<m_sales_order>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_DataRow in ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(dr_DataRow));
                }
            }
            return ilst_result;
        }
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">排序</param>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the raw table with the columns GetSqlOfSearch selects, without mapping
            // through GetObject.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }
        /// <summary>
        /// 获得分页条数据
        /// </summary>
        /// <param name="ilst_condition">ilst_condition</param>
        /// <param name="int_pageIndex">当前索引</param>
        /// <param name="int_pageSize">每页条数</param>
        /// <param name="str_orderByField">排序用字段</param>
        /// <param name="bool_IsDesc">是否使用降序</param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // The total and the page come from two separate queries: GetCount first, then the
            // paged search, both built from the same condition list.
            m_pageInfo obj_result = new m_pageInfo();
            obj_result.recordCount = GetCount(ilst_condition);
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            // CommonDALFun.EnablePageForSQL wraps the plain search SQL with paging for the given
            // page index, page size, order field and direction; the search itself is built with an
            // empty extra condition so ordering comes only from str_orderByField.
            string str_pageSql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The condition parameters are passed unchanged, so the paged SQL must keep the
            // placeholders from obj_sqlInfo.sql.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_pageSql, obj_sqlInfo.parm);
            IList<m_sales_order> ilst_result = new List<m_sales_order>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_DataRow in ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(dr_DataRow));
                }
            }
            obj_result.recordList = ilst_result;
            return obj_result;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_sales_order obj_model)
        {
            // The scalar returned by the insert batch's "select @@identity" is converted to int
            // and returned as the new order id.
            m_sqlInfo obj_sql = GetSqlOfAdd(obj_model);
            object objResult = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            return DBConvert.ToInt32(objResult);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_sales_order obj_model)
        {
            m_sqlInfo obj_sql = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }
        #endregion

        #region 2014/10/02订单状态

        /// <summary>
        /// 订单状态值
        /// </summary>
        /// <returns></returns>
        public IList<m_keyValue> GetAllState()
        {
            // A fixed table of four internal states keyed "0" to "3". Each value has the form
            // "state label:action|action", where the part after the colon holds two action labels
            // split by "|" and "无" stands for no action; for example key "1" carries the label
            // "订单未审核" with the actions "订单关闭" and "审核".
            IList<m_keyValue> ilst_result = new List<m_keyValue>();
            ilst_result.Add(new m_keyValue("0", "订单已关闭:无|启用"));
            ilst_result.Add(new m_keyValue("1", "订单未审核:订单关闭|审核"));
            ilst_result.Add(new m_keyValue("2", "订单已审核:撤消审核|完成"));
            ilst_result.Add(new m_keyValue("3", "订单已完成:撤消完成|无"));
            return ilst_result;
        }

        /// <summary>
        /// 检查订单状态是否可以变更
        /// </summary>
        /// <param name="str_orderNo">订单号 必须</param>
        /// <param name="str_innerStatus">值为空或切换的状态</param>
        /// <returns>success为true或false  content返回错误信息或innerStatus的值</returns>
        public m_dbResult CheckOrderStatus(string str_orderNo,string str_innerStatus)
        {
            // Reads the order by number and throws when it does not exist, so a missing order
            // never reaches the comparison below.
            m_sales_order objModel = GetModel(str_orderNo);
            if (objModel == null)
            {
                throw new Exception("当前订单信息不存在!");
            }
            // Plain C# string equality, so the match is exact and case-sensitive. On a match the
            // result is success with empty content; otherwise it is failure with the stored
            // innerStatus as content, letting the caller show the order's actual state.
            if (objModel.innerStatus == str_innerStatus)
            {
                return new m_dbResult(true, "");
            }
            else
            {
                return new m_dbResult(false, objModel.innerStatus);
            }
        }
        #endregion

        #region 删除订单

        /// <summary>
        /// Checks the order exists, then queues the detail delete before the header delete and
        /// hands both to one ExecuteSqlTran call, so the child rows are targeted ahead of their
        /// header.
        /// </summary>
        private void Delete_stop(int int_id)
        {
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();
            //0.检查待删除记录是否存在
            m_sales_order objModel = GetModel(int_id);
            if (objModel == null)
            {
                throw new Exception("该销售订单不存在!");
            }
            //2.删除该销售订单明细
            m_sqlInfo obj_sqlInfoDetail = GetSqlOfDetailDelete(int_id);
            // Each queued m_keyValue pairs SQL text as Key with its parameter list as Value, the
            // shape ExecuteSqlTran receives throughout this class.
            ilst_trans.Add(new m_keyValue(obj_sqlInfoDetail.sql, obj_sqlInfoDetail.parm));
            //3.删除该销售订单
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            ilst_trans.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            //执行操作
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_trans, null);
        }

        /// <summary>
        /// Throws when the order id does not exist, otherwise runs a single update setting isClose
        /// to int_flg; the row itself stays in the table.
        /// </summary>
        public void DeleteFlg(int int_id,int int_flg)
        {
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();

            m_sales_order objModel = GetModel(int_id);
            if (objModel == null)
            {
                throw new Exception("该销售订单不存在!");
            }

            //3.删除该销售订单
            m_sqlInfo obj_sqlInfo = GetSqlOfDeleteFlg(int_id,int_flg);
            // Runs as one plain ExecuteSql call since only a single statement is involved.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// Deletes orders by order number: for each number it queues a detail delete and then a
        /// header delete, both parameterized, and builds a quoted list of the numbers for the
        /// reference check. The check against the packing and merge tables runs before
        /// ExecuteSqlTran, so when CommonDALFun.CheckDeleteFK stops the call, none of the queued
        /// deletes has been executed.
        /// </summary>
        public m_sqlTransReturn DeleteTranForOrderNo(IList<string> ilstOrderNo)
        {
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();
            StringBuilder sbOrderNo = new StringBuilder();
            // The seed "'0'" keeps the IN list non-empty even when ilstOrderNo is empty. Each
            // number is appended with single quotes doubled and null treated as empty; for orders
            // A and O'B the list becomes "'0','A','O''B'".
            sbOrderNo.Append("'0'");
            foreach (string orderNo in ilstOrderNo)
            {
                //1.删除订单明细
                string sqlDelete =@"delete from tb_sales_order_detail where orderNo=@orderNo";
                IList<m_keyValue> deleteParm = new List<m_keyValue>();
                deleteParm.Add(new m_keyValue("@orderNo", orderNo));
                ilst_trans.Add(new m_keyValue(sqlDelete, deleteParm));
                //2.删除订单主表
                string sqlDeletehead = @"delete from tb_sales_order where orderNo=@orderNo";
                IList<m_keyValue> deletehead = new List<m_keyValue>();
                deletehead.Add(new m_keyValue("@orderNo", orderNo));
                ilst_trans.Add(new m_keyValue(sqlDeletehead, deletehead));
                //记录订单号
                sbOrderNo.Append(",'" + (orderNo ?? "").Replace("'", "''") + "'");
            }
            //检查是否已经有打包记录
            List<m_checkForFK> lstFK = new List<m_checkForFK>();
            // Each entry names a display label, a table and the column that refers to the order
            // number; these two tables are where a referencing row blocks the delete.
            lstFK.Add(new m_checkForFK("商品打包信息表", "tb_sales_order_packing", "orderNo"));
            lstFK.Add(new m_checkForFK("合并订单关联", "tb_sales_order_merge", "orderNo"));
            // SqlHelper.CheckFK receives the quoted list with the "in" operator, and its result is
            // handed to CommonDALFun.CheckDeleteFK under the label of the order table.
            CommonDALFun.CheckDeleteFK("订单信息表", SqlHelper.CheckFK(this.StrDBConnStr, lstFK, sbOrderNo.ToString(), "in"));

            return SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_trans, null);
        }

        /// <summary>
        /// Like DeleteTranForOrderNo, but instead of refusing when packing or merge rows refer to
        /// the orders, it queues their deletion too. Tracing two orders with packing rows: after
        /// the loop the list is [D1,H1,D2,H2]; the packing-detail delete goes to index 0, the
        /// packing delete to index 1, then the merge delete to index 0, giving
        /// [Merge,PackDetail,Pack,D1,H1,D2,H2].
        /// </summary>
        public m_sqlTransReturn DeleteAllTranForOrderNo(IList<string> ilstOrderNo)
        {
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();
            StringBuilder sbOrderNo = new StringBuilder();
            sbOrderNo.Append("'0'");
            foreach (string orderNo in ilstOrderNo)
            {
                //1.删除订单明细
                string sqlDelete = @"delete from tb_sales_order_detail where orderNo=@orderNo";
                IList<m_keyValue> deleteParm = new List<m_keyValue>();
                deleteParm.Add(new m_keyValue("@orderNo", orderNo));
                ilst_trans.Add(new m_keyValue(sqlDelete, deleteParm));
                //2.删除订单主表
                string sqlDeletehead = @"delete from tb_sales_order where orderNo=@orderNo";
                IList<m_keyValue> deletehead = new List<m_keyValue>();
                deletehead.Add(new m_keyValue("@orderNo", orderNo));
                ilst_trans.Add(new m_keyValue(sqlDeletehead, deletehead));
                //记录订单号
                sbOrderNo.Append(",'" + (orderNo ?? "").Replace("'", "''") + "'");
            }

            //删除订单相关的[销售订单已打包的数据和明细]

            IList<m_condition> ilst_condition = new List<m_condition>();
            // Uses the same quoted list with "in" to fetch existing packing rows through a
            // separately constructed dal_sales_order_packing.
            ilst_condition.Add(new m_condition("orderNo", sbOrderNo.ToString(), "in"));
            IList<m_sales_order_packing> ilstpack = new dal_sales_order_packing().GetList(ilst_condition, "");
            if (ilstpack.Count > 0)
            {
                //删除订单相关的[销售订单已打包的数据和明细]
                StringBuilder sb = new StringBuilder();
                // Packing ids are integers and are concatenated directly; the seed "0" keeps the
                // list valid, so ids 12 and 15 give "0,12,15".
                sb.Append("0");
                foreach (m_sales_order_packing item in ilstpack)
                {
                    sb.Append("," + item.id);
                }
                string sqlPackageD = "delete from tb_sales_order_packing_detail where headId in (" + sb + ") ";
                IList<m_keyValue> deletePackageD = new List<m_keyValue>();

                // Placed at index 0 so the packing detail rows come before their packing headers
                // and before the order rows in the list.
                ilst_trans.Insert(0, new m_keyValue(sqlPackageD, deletePackageD));


                //删除订单相关的[销售订单已打包的数据和明细]
                string sqlPackage = "delete from tb_sales_order_packing where id in (" + sb + ") ";
                IList<m_keyValue> deletePackage = new List<m_keyValue>();

                // Index 1 puts the packing header delete right after its detail delete and ahead
                // of the order deletes.
                ilst_trans.Insert(1, new m_keyValue(sqlPackage, deletePackage));
            }

            //删除订单合并关联表
            string sqlSaleMerge = "delete from tb_sales_order_merge where orderNo in (" + sbOrderNo.ToString() + ") ";
            IList<m_keyValue> deleteSaleMerge = new List<m_keyValue>();

            // Inserted last at index 0, so the merge delete ends up first in the list, ahead even
            // of the packing deletes.
            ilst_trans.Insert(0, new m_keyValue(sqlSaleMerge, deleteSaleMerge));

            return SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_trans, null);
        }

        /// <summary>
        /// 将指定的档案进行批量update操作
        /// </summary>
        /// <param name="ilstOrderNo">订单号</param>
        /// <param name="objKeyValue">Key为map数据表的对象属性  Value为该属性值</param>
        /// <returns></returns>
        public m_sqlTransReturn BatchUpdateForOrderNo(IList<string> ilstOrderNo, m_keyValue objKeyValue)
        {
            // Queues one update per order number, setting the column named by objKeyValue.Key to
            // the parameterized value. The key is wrapped in brackets with "]" doubled, so Key
            // "innerStatus" with Value "x" yields "update tb_sales_order set
            // [innerStatus]=@content where orderNo=@orderNo"; the key must name an existing
            // tb_sales_order column.
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();
            foreach (string orderNo in ilstOrderNo)
            {
                
                //1.更新
                string sqlDelete = string.Format(@"update tb_sales_order 
                                                              set [{0}]=@content  
                                                                where orderNo=@orderNo",objKeyValue.Key.ToString().Replace("]", "]]"));
                IList<m_keyValue> deleteParm = new List<m_keyValue>();
                deleteParm.Add(new m_keyValue("@orderNo", orderNo));
                deleteParm.Add(new m_keyValue("@content", objKeyValue.Value));
                ilst_trans.Add(new m_keyValue(sqlDelete, deleteParm));
            }
            
            return SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_trans, null);
        }

        /// <summary>
        /// 设置订单内部状态为通过
        /// </summary>
        /// <param name="ilstKeyValueOrderNo"></param>
        /// <returns></returns>
        public m_sqlTransReturn BatchPassForOrderNo(IList<m_keyValue> ilstKeyValueOrderNo, int isAutoPack)
        {
            //记录订单
            StringBuilder sbOrderNo = new StringBuilder();
            // Same "'0'"-seeded quoted list as in the delete methods, used after the loop to look
            // up the orders just processed.
            sbOrderNo.Append("'0'");
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();
            IList<m_condition> ilstCondition = new List<m_condition>();
            DataTable dt = null;
            // With isAutoPack equal to 1, packing rows with SplitQty 1 and innerStatus "等待审核" are
            // loaded once up front; for any other value dt stays null and the code that reads it
            // is skipped.
            if (isAutoPack == 1)
            {
                ilstCondition = new List<m_condition>();
                ilstCondition.Add(new m_condition("SplitQty", 1, "="));
                ilstCondition.Add(new m_condition("innerStatus", "等待审核", "="));
                dt = new dal_sales_order_packing().GetDataTable(ilstCondition, "");
            }   

            foreach (m_keyValue item in ilstKeyValueOrderNo)
            {
                string orderNo = item.Key.ToString();

                if (isAutoPack == 1)
                {
                    // The filter uses DataTable.Select expression syntax, where single quotes are
                    // doubled inside the literal. Packing detail is generated only when exactly
                    // one such packing row matches; with zero or several matches no detail is
                    // inserted, yet the status update below is still queued.
                    DataRow[] drs = dt.Select("orderNo='" + orderNo.Replace("'", "''") + "'");
                    if (drs.Length == 1)//如果选择是分拆订单，且订单可以分拆才生成打包数据
                    {
                        // The matched packing row's id becomes headId for every packing detail
                        // line inserted for this order.
                        int pid = DBConvert.ToInt32(drs[0]["id"]);
                        ilstCondition = new List<m_condition>();
                        ilstCondition.Add(new m_condition("orderNo", orderNo));
                        // Each detail line of the order becomes one tb_sales_order_packing_detail
                        // insert, copying code, sku, title, properties, quantity and salesPrice as
                        // price, with sn and the custom fields left empty.
                        var modelOrder = new dal_sales_order_detail().GetList(ilstCondition, "");
                        foreach (m_sales_order_detail model in modelOrder)
                        {
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("insert into tb_sales_order_packing_detail(");
                            strSql.Append("headId,saleOrderDetailId,goodsCode,skuCode,goodsTitle,goodsPropertiesName,qty,price,sn,custom1,custom2,custom3)");
                            strSql.Append(" values (");
                            strSql.Append("@headId,@saleOrderDetailId,@goodsCode,@skuCode,@goodsTitle,@goodsPropertiesName,@qty,@price,@sn,@custom1,@custom2,@custom3)");
                            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
                            ilst_parm.Add(new m_keyValue("@headId", pid));
                            ilst_parm.Add(new m_keyValue("@saleOrderDetailId", model.id));
                            ilst_parm.Add(new m_keyValue("@goodsCode", model.goodsCode));
                            ilst_parm.Add(new m_keyValue("@skuCode", model.skuCode));
                            ilst_parm.Add(new m_keyValue("@goodsTitle", model.goodsTitle));
                            ilst_parm.Add(new m_keyValue("@goodsPropertiesName", model.goodsPropertiesName));
                            ilst_parm.Add(new m_keyValue("@qty", model.qty));
                            ilst_parm.Add(new m_keyValue("@price", model.salesPrice));
                            ilst_parm.Add(new m_keyValue("@sn", ""));
                            ilst_parm.Add(new m_keyValue("@custom1", ""));
                            ilst_parm.Add(new m_keyValue("@custom2", ""));
                            ilst_parm.Add(new m_keyValue("@custom3", ""));
                            ilst_trans.Add(new m_keyValue(strSql.ToString(), ilst_parm));
                        }
                    }
                }
                // Queued for every order in the list regardless of isAutoPack, moving innerStatus
                // to "已审核，等待打包". orderNo comes from item.Key.ToString(), so a null key throws
                // before anything runs.
                string sqlDeletehead = @"update tb_sales_order set innerStatus=@innerStatus where orderNo=@orderNo";
                IList<m_keyValue> deletehead = new List<m_keyValue>();
                deletehead.Add(new m_keyValue("@innerStatus", "已审核，等待打包"));
                deletehead.Add(new m_keyValue("@orderNo", orderNo));
                ilst_trans.Add(new m_keyValue(sqlDeletehead, deletehead));
                //记录订单号
                sbOrderNo.Append(",'" + orderNo.Replace("'", "''") + "'");
            }
            //检查当前订单有订单有没存在箱数0的数据
            ilstCondition = new List<m_condition>();
            // After the loop, every listed order whose BoxCount is 0 on v_sales_order is found
            // through GetList. This runs before ExecuteSqlTran, so when the exception below is
            // thrown, none of the queued inserts or updates have been executed.
            ilstCondition.Add(new m_condition("orderNo", sbOrderNo.ToString(), "in"));
            ilstCondition.Add(new m_condition("BoxCount", 0));
            var righChk = GetList(ilstCondition, "");
            if (righChk.Count > 0)
            {
                StringBuilder errorList = new StringBuilder();
                foreach (var item in righChk)
                {
                    errorList.Append("," + item.orderNo);
                }
                // Substring(1) drops the leading comma of the joined list, so ",B,C" becomes "B,C"
                // in the message.
                throw new Exception("以下订单未保存[订单发货]项:" + errorList.ToString().Substring(1));
            }


            return SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_trans, null);
        }
        #endregion

        /// <summary>
        /// 批量生成物流单号
        /// </summary>
        /// <param name="ilstKeyValueOrderNo">orderNo键值对key=orderNo value=boxCount</param>
        /// <param name="isReplace"></param>
        /// <returns></returns>
        public m_sqlTransReturn BatchAddBoxForOrderNo(IList<m_keyValue> ilstKeyValueOrderNo,bool isReplace)
        {

            
            // Creates packing (box) rows for orders: each key is an order number and each value a
            // box count. A box code is fetched once from dal_setting and the default logistics
            // company once, then one insert is queued per box with consecutive box numbers; with
            // isReplace true the existing packing rows of the listed orders are deleted first in
            // the same list.
            StringBuilder sbOrderNo = new StringBuilder();
            sbOrderNo.Append("'0'");
            //获取箱号
            string boxCode = new dal_setting().GetBillNo(m_billNoInfo.BillOfBoxNo, DateTime.Now);
            //获取当前物流公司为默认公司的对象
            m_logisticsCompany logisticsC = new dal_logisticsCompany().GetModelForDefault();
            // Without a default logistics company the method throws before any insert is queued.
            if (logisticsC == null)
            {
                throw new Exception("物流公司记录不存在!");
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_sales_order_packing(");
            strSql.Append("shopId,shopName,shopUrl,orderNo,orderQty,orderCount,orderMemo,orderAmount,orderGoodsTitle,boxNo,boxNoGuid,barCode,logisticsCompanyId,logisticsCompany,logisticsNo,logisticsfee,beginStation,recipient,recipientTel,recipientMobile,recipientAddress,recipientPostCode,recipientProvince,recipientCity,recipientDistrict,fullrecipientAddress,endStation,sender,senderTel,senderMobile,senderAddress,senderPostCode,senderProvince,senderCity,senderDistrict,fullsenderAddress,buyerCode,y,m,d,checkTime,checker,compeleteTime,compeleter,receiptTime,receipter,logisticsDay,creater,createTime,updateLastUser,updateLastTime,custom1,custom2,custom3)");
            strSql.Append(" values (");
            strSql.Append("@shopId,@shopName,@shopUrl,@orderNo,@orderQty,@orderCount,@orderMemo,@orderAmount,@orderGoodsTitle,@boxNo,@boxNoGuid,@barCode,@logisticsCompanyId,@logisticsCompany,@logisticsNo,@logisticsfee,@beginStation,@recipient,@recipientTel,@recipientMobile,@recipientAddress,@recipientPostCode,@recipientProvince,@recipientCity,@recipientDistrict,@fullrecipientAddress,@endStation,@sender,@senderTel,@senderMobile,@senderAddress,@senderPostCode,@senderProvince,@senderCity,@senderDistrict,@fullsenderAddress,@buyerCode,@y,@m,@d,@checkTime,@checker,@compeleteTime,@compeleter,@receiptTime,@receipter,@logisticsDay,@creater,@createTime,@updateLastUser,@updateLastTime,@custom1,@custom2,@custom3);select @@identity");
            IList<m_keyValue> ilst_trans = new List<m_keyValue>();

            // addBoxSn lives outside both loops, so box numbers keep counting across orders: two
            // orders with 2 and 3 boxes get five consecutive numbers.
            int addBoxSn=0;
            foreach (var keyValueObj in ilstKeyValueOrderNo)
            {
                string orderNo=keyValueObj.Key.ToString();
                int boxCount=DBConvert.ToInt32(keyValueObj.Value);

                //1.生成箱号 并保存箱信息
                for (int i = 1; i <= boxCount; i++)
                {
                    //读取订单信息
                    m_sales_order objSaleModel=GetModel(orderNo);
                    // GetModel runs inside the box loop, once per box; a missing order number
                    // throws before any queued statement is executed.
                    if(objSaleModel==null)
                    {
                        throw new Exception("订单号:"+orderNo +"的订单信息不存在!");
                    }

                    // The numeric suffix is the box code from position 9 onward, converted to int
                    // and offset by addBoxSn; if the suffix were "0042", the first box would use
                    // 42 and the next 43.
                    int currentBoxSn= DBConvert.ToInt32(boxCode.Substring(9)) + addBoxSn;

                    // Rebuilds the number as the first nine characters plus the suffix padded to
                    // four digits; PadLeft does not truncate, so a suffix of 10000 or more makes a
                    // longer box number.
                    string boxNo = boxCode.Substring(0, 9) + currentBoxSn.ToString().PadLeft(4,'0');
                    addBoxSn++;//获取下一位

                    //保存箱信息
                    IList<m_keyValue> parm = new List<m_keyValue>();
                    parm.Add(new m_keyValue("@shopId", objSaleModel.shopId));
                    parm.Add(new m_keyValue("@shopName", objSaleModel.shopName));
                    parm.Add(new m_keyValue("@shopUrl", ""));
                    parm.Add(new m_keyValue("@orderNo", objSaleModel.orderNo));
                    parm.Add(new m_keyValue("@orderQty", objSaleModel.goodsQty));//商品数量
                    parm.Add(new m_keyValue("@orderCount", ""));//商品件数
                    parm.Add(new m_keyValue("@orderMemo", objSaleModel.sellerMemo));//留言
                    parm.Add(new m_keyValue("@orderAmount", objSaleModel.buyerTotalfee));//订单总金额
                    parm.Add(new m_keyValue("@orderGoodsTitle", objSaleModel.goodsTitle));
                    parm.Add(new m_keyValue("@boxNo", boxNo));//箱编号
                    parm.Add(new m_keyValue("@boxNoGuid", Guid.NewGuid().ToString()));
                    parm.Add(new m_keyValue("@barCode", ""));//条码
                                                        
                    parm.Add(new m_keyValue("@logisticsCompanyId", logisticsC.id));//快递公司id
                    parm.Add(new m_keyValue("@logisticsCompany", logisticsC.uname));//快递公司名字
                    parm.Add(new m_keyValue("@logisticsNo", ""));//快递单号
                    parm.Add(new m_keyValue("@logisticsfee", ""));//物流费用

                    parm.Add(new m_keyValue("@beginStation", objSaleModel.city));//始发站
                    parm.Add(new m_keyValue("@recipient", objSaleModel.receiverName));//收件人
                    parm.Add(new m_keyValue("@recipientTel", objSaleModel.receiverPhone));
                    parm.Add(new m_keyValue("@recipientMobile", objSaleModel.receiverMobile));
                    // The modified receiver address takes priority whenever it is non-blank after
                    // Trim, otherwise the original address is used; the same choice fills
                    // fullrecipientAddress.
                    parm.Add(new m_keyValue("@recipientAddress", objSaleModel.modifyReceiverAddress.Trim()!=""? objSaleModel.modifyReceiverAddress:objSaleModel.receiverAddress));
                    parm.Add(new m_keyValue("@recipientPostCode", ""));
                    parm.Add(new m_keyValue("@recipientProvince", ""));
                    parm.Add(new m_keyValue("@recipientCity", ""));
                    parm.Add(new m_keyValue("@recipientDistrict", ""));
                    parm.Add(new m_keyValue("@fullrecipientAddress", objSaleModel.modifyReceiverAddress.Trim() != "" ? objSaleModel.modifyReceiverAddress : objSaleModel.receiverAddress));
                    parm.Add(new m_keyValue("@endStation", ""));//目的站

                    parm.Add(new m_keyValue("@sender", objSaleModel.sender));//（或是发货部门）
                    parm.Add(new m_keyValue("@senderTel", objSaleModel.senderTel));
                    parm.Add(new m_keyValue("@senderMobile", objSaleModel.senderMobile));
                    parm.Add(new m_keyValue("@senderAddress", objSaleModel.senderAddress));
                    parm.Add(new m_keyValue("@senderPostCode", ""));
                    parm.Add(new m_keyValue("@senderProvince", ""));
                    parm.Add(new m_keyValue("@senderCity", ""));
                    parm.Add(new m_keyValue("@senderDistrict", ""));
                    parm.Add(new m_keyValue("@fullsenderAddress", objSaleModel.senderAddress));

                    parm.Add(new m_keyValue("@buyerCode", objSaleModel.buyerNick));//客户编号
                    // PadLeft(2) changes nothing for a four-digit year but turns month or day 3
                    // into "03".
                    parm.Add(new m_keyValue("@y", DateTime.Now.Year.ToString().PadLeft(2, '0')));
                    parm.Add(new m_keyValue("@m", DateTime.Now.Month.ToString().PadLeft(2, '0')));
                    parm.Add(new m_keyValue("@d", DateTime.Now.Day.ToString().PadLeft(2, '0')));
                    parm.Add(new m_keyValue("@checkTime", ""));//检查时间
                    parm.Add(new m_keyValue("@checker", ""));
                    parm.Add(new m_keyValue("@compeleteTime", ""));//打包完成时间
                    parm.Add(new m_keyValue("@compeleter", ""));
                    parm.Add(new m_keyValue("@receiptTime", ""));//物流发货时间
                    parm.Add(new m_keyValue("@receipter", ""));
                    parm.Add(new m_keyValue("@logisticsDay", ""));//物流签收时间

                    parm.Add(new m_keyValue("@creater", CommonValue.Global.OperaUser));
                    // Stamps here use an explicit "yyyy-MM-dd HH:mm:ss" format, unlike the
                    // default-format call in GetSqlOfAdd.
                    parm.Add(new m_keyValue("@createTime", DBConvert.ToDateTimeByFormat(DateTime.Now, "yyyy-MM-dd HH:mm:ss")));
                    parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
                    parm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now, "yyyy-MM-dd HH:mm:ss")));
                    parm.Add(new m_keyValue("@custom1", ""));
                    parm.Add(new m_keyValue("@custom2", ""));
                    parm.Add(new m_keyValue("@custom3", ""));

                    ilst_trans.Add(new m_keyValue(strSql.ToString(), parm));
                }

                sbOrderNo.Append(",'" + orderNo.Replace("'", "''") + "'");
                
            }

            //把已生成的箱数据先删除再生成----覆盖
            if (isReplace)
            {
                // The delete is inserted at index 0 so old packing rows for these orders are
                // removed before the new inserts. An order given a box count of 0 or less queues
                // no insert but is still in the list, so with isReplace its existing packing rows
                // are removed and none are added.
                string delOldPackag = "delete from tb_sales_order_packing where orderNo in (" + sbOrderNo.ToString() + ")";
                IList<m_keyValue> delpackag = new List<m_keyValue>();

                ilst_trans.Insert(0, new m_keyValue(delOldPackag, delpackag));
            }

            // All queued statements, including each insert's trailing "select @@identity", go to
            // ExecuteSqlTran in one call, and its m_sqlTransReturn is returned as is.
            return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_trans, null);
        }

    }
}
