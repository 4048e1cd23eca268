/*
 * Reads and writes the order-import master table tb_sales_order_import, and deletes its rows
 * together with their rows in tb_sales_order_import_detail. Each SQL-building method is static and
 * returns an m_sqlInfo that pairs SQL text with the list of named parameters that text refers to.
 * The instance methods run those objects against the connection string held in StrDBConnStr. Reads
 * go through GetSqlOfSearch, and GetObject maps each result row to an m_sales_order_import. The
 * column lists in the SELECT, INSERT and UPDATE statements and the mapping in GetObject have to be
 * kept in step whenever a column is added or renamed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using E.Model.common;
using E.DBUtility;
using E.Model;
using E.DAL.cmn_fun;
using E.Common;

namespace E.DAL{

	/// <summary>
	///订单导入主表 数据访问类
	/// </summary>
	public class dal_sales_order_import : DBManagerBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public dal_sales_order_import()
		{}

        /// <summary>
        /// 构造函数
        /// </summary>
        public dal_sales_order_import(string conn)
        {
            // Every instance method runs its SQL against this connection string, so build the
            // object with this constructor unless StrDBConnStr is set some other way.
            StrDBConnStr = conn;
        }



        #region   判断订单是否已经存在======================

        /// <summary>
        /// 判断订单是否已经存在。
        /// </summary>
        /// <param name="str_fieldName">要判断的字段名称。如 "PIC_GUID"</param>
        /// <param name="obj_value">要判断的值。</param>
        /// <param name="int_id">对象id.</param>
        /// <returns>数据库中已经存在的返回true，否则返回false。</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The table name is fixed here, so callers choose only the column to test, the value,
            // and the id that is passed on with them.
            return SqlHelper.IsExist(StrDBConnStr, "tb_sales_order_import", str_fieldName, obj_value, int_id);
        }


        #endregion

        #region   获得记录数=================================

        /// <summary>
        /// 根据条件获得记录数
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <returns>记录数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            // GetCondition fills this list with the parameters that its WHERE fragment refers to
            // by name. The fragment and the list must travel together, or the query fails on
            // undeclared parameters.
            IList<m_keyValue> ilst_keyValue;
            // The same GetCondition call is used in GetSqlOfSearch, so the count and the row query
            // filter on identical text for the same condition list.
            string str_sqlCondition = GetCondition(ilst_condition, out ilst_keyValue);
            return SqlHelper.GetCount(StrDBConnStr, "tb_sales_order_import", str_sqlCondition, ilst_keyValue);
        }

        #endregion

        #region   根据DataRow来填充一个m_sales_order_import类============


        /// <summary>
        /// 根据DataRow来填充一个m_sales_order_import类
        /// </summary>
        /// <param name="dr_row">dataRow数据行</param>
        /// <returns>m_sales_order_import类的一个实例</returns>
        private m_sales_order_import GetObject(DataRow dr_row)
        {
            // Maps one row onto a new model. The row must carry every column read below by name,
            // because a missing column makes the DataRow indexer throw. Rows produced by
            // GetSqlOfSearch meet this rule because its SELECT lists exactly these columns.
            m_sales_order_import obj_m_sales_order_import = new m_sales_order_import();
       // orderNumber is the only optional column. The SELECT in GetSqlOfSearch does not list it,
       // so models read through this class keep the property's default value. A row from a query
       // that does include the column gets it filled in.
       if (dr_row.Table.Columns.Contains("orderNumber"))//20170529，增加
                {
                    obj_m_sales_order_import.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
                }
                // Every value goes through DBConvert rather than a direct cast, which keeps DBNull
                // handling in one place instead of at each field.
                obj_m_sales_order_import.id = DBConvert.ToInt32(dr_row["id"]);
                obj_m_sales_order_import.shopId = DBConvert.ToString(dr_row["shopId"]);
                obj_m_sales_order_import.shopName = DBConvert.ToString(dr_row["shopName"]);
                obj_m_sales_order_import.importId = DBConvert.ToInt32(dr_row["importId"]);
                obj_m_sales_order_import.orderNo = DBConvert.ToString(dr_row["orderNo"]);
                obj_m_sales_order_import.buyerNick = DBConvert.ToString(dr_row["buyerNick"]);
                obj_m_sales_order_import.buyerAliPayId = DBConvert.ToString(dr_row["buyerAliPayId"]);
                obj_m_sales_order_import.buyerGoodsfee = DBConvert.ToString(dr_row["buyerGoodsfee"]);
                obj_m_sales_order_import.buyerPostfee = DBConvert.ToString(dr_row["buyerPostfee"]);
                obj_m_sales_order_import.buyerPayPointfee = DBConvert.ToString(dr_row["buyerPayPointfee"]);
                obj_m_sales_order_import.buyerTotalfee = DBConvert.ToString(dr_row["buyerTotalfee"]);
                obj_m_sales_order_import.buyerReturnPointfee = DBConvert.ToString(dr_row["buyerReturnPointfee"]);
                obj_m_sales_order_import.buyerTruePayfee = DBConvert.ToString(dr_row["buyerTruePayfee"]);
                obj_m_sales_order_import.buyerTruePayPointfee = DBConvert.ToString(dr_row["buyerTruePayPointfee"]);
                obj_m_sales_order_import.status = DBConvert.ToString(dr_row["status"]);
                obj_m_sales_order_import.buyerMemo = DBConvert.ToString(dr_row["buyerMemo"]);
                obj_m_sales_order_import.receiverName = DBConvert.ToString(dr_row["receiverName"]);
                obj_m_sales_order_import.receiverAddress = DBConvert.ToString(dr_row["receiverAddress"]);
                obj_m_sales_order_import.shippingType = DBConvert.ToString(dr_row["shippingType"]);
                obj_m_sales_order_import.receiverPhone = DBConvert.ToString(dr_row["receiverPhone"]);
                obj_m_sales_order_import.receiverMobile = DBConvert.ToString(dr_row["receiverMobile"]);
                // The two time columns are first formatted to "yyyy-MM-dd HH:mm:ss" and then
                // converted back to a DateTime. A stored value therefore reaches the model only to
                // whole-second precision.
                obj_m_sales_order_import.createTime = DBConvert.ToDateTime(DBConvert.ToDateTimeByFormat(dr_row["createTime"], "yyyy-MM-dd HH:mm:ss"));
                obj_m_sales_order_import.payTime = DBConvert.ToDateTime(DBConvert.ToDateTimeByFormat(dr_row["payTime"], "yyyy-MM-dd HH:mm:ss"));
                obj_m_sales_order_import.goodsTitle = DBConvert.ToString(dr_row["goodsTitle"]);
                obj_m_sales_order_import.goodsType = DBConvert.ToString(dr_row["goodsType"]);
                obj_m_sales_order_import.logisticsNo = DBConvert.ToString(dr_row["logisticsNo"]);
                obj_m_sales_order_import.logisticsCompany = DBConvert.ToString(dr_row["logisticsCompany"]);
                obj_m_sales_order_import.sellerMemo = DBConvert.ToString(dr_row["sellerMemo"]);
                obj_m_sales_order_import.goodsQty = DBConvert.ToString(dr_row["goodsQty"]);
                obj_m_sales_order_import.colseReason = DBConvert.ToString(dr_row["colseReason"]);
                obj_m_sales_order_import.sellerServicefee = DBConvert.ToString(dr_row["sellerServicefee"]);
                obj_m_sales_order_import.buyerServicefee = DBConvert.ToString(dr_row["buyerServicefee"]);
                obj_m_sales_order_import.invoiceName = DBConvert.ToString(dr_row["invoiceName"]);
                obj_m_sales_order_import.mobileOrder = DBConvert.ToString(dr_row["mobileOrder"]);
                obj_m_sales_order_import.gradeOrderInfo = DBConvert.ToString(dr_row["gradeOrderInfo"]);
                obj_m_sales_order_import.depositOrder = DBConvert.ToString(dr_row["depositOrder"]);
                obj_m_sales_order_import.modifySku = DBConvert.ToString(dr_row["modifySku"]);
                obj_m_sales_order_import.modifyReceiverAddress = DBConvert.ToString(dr_row["modifyReceiverAddress"]);
                obj_m_sales_order_import.unusualInfo = DBConvert.ToString(dr_row["unusualInfo"]);
            return obj_m_sales_order_import;
        }


        #endregion


        #region   生成查询语句==============================

        /// <summary>
        /// 生成SQL查询语句及参数化数据
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <param name="str_extraCondition">附加查询条件。如 ' and id in (1,2)' 的形式，要带"and"</param>
        /// <returns>带查询语句、参数化数据的sql对象</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // This receives the parameters for the WHERE fragment that GetCondition produces, and
            // it ends up as the parameter list of the returned m_sqlInfo.
            IList<m_keyValue> ilst_keyValue;
            StringBuilder str_sql = new StringBuilder();
            // The literal "where 1=1" lets the condition fragment and the extra condition be
            // appended as "and ..." clauses without special handling when either is empty. With no
            // conditions and an extra condition of "", the query reads the whole table.
            str_sql.Append(@"SELECT id,
                                   shopId,
                                   shopName,
                                   importId,
                                   orderNo,
                                   buyerNick,
                                   buyerAliPayId,
                                   buyerGoodsfee,
                                   buyerPostfee,
                                   buyerPayPointfee,
                                   buyerTotalfee,
                                   buyerReturnPointfee,
                                   buyerTruePayfee,
                                   buyerTruePayPointfee,
                                   status,
                                   buyerMemo,
                                   receiverName,
                                   receiverAddress,
                                   shippingType,
                                   receiverPhone,
                                   receiverMobile,
                                   createTime,
                                   payTime,
                                   goodsTitle,
                                   goodsType,
                                   logisticsNo,
                                   logisticsCompany,
                                   sellerMemo,
                                   goodsQty,
                                   colseReason,
                                   sellerServicefee,
                                   buyerServicefee,
                                   invoiceName,
                                   mobileOrder,
                                   gradeOrderInfo,
                                   depositOrder,
                                   modifySku,
                                   modifyReceiverAddress,
                                   unusualInfo
                            FROM   tb_sales_order_import 
                                   where 1=1 ");
            // The conditions are appended before the extra text, so the extra clause always
            // follows the generated ones. For example, an id condition plus " and importId=7"
            // gives "where 1=1 <id clause> and importId=7".
            str_sql.Append(GetCondition(ilst_condition, out ilst_keyValue));
            // The extra condition is inserted verbatim and adds no parameters. It must be complete
            // SQL that starts with "and", and any values it contains are literal text.
            str_sql.Append(str_extraCondition);
            m_sqlInfo obj_m_sqlInfo = new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
            return obj_m_sqlInfo;
        }

        #endregion

        #region   得到insert语句===============================

        /// <summary>
        /// 得到insert语句
        /// </summary>
        /// <param name="obj_model">数据库对象实体</param>
        /// <returns>带查询语句、参数化数据的sql对象</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_sales_order_import obj_model)
        {
            // The id column is left out because the database assigns it. The trailing "select
            // @@identity" makes the statement return the new id as a scalar, which Add reads.
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("insert into tb_sales_order_import(");
            // The column list, the placeholder list below and the parameter entries must name the
            // same columns. A column added to one and not the others makes the insert fail or
            // store nothing in that column.
            str_sql.Append(@"shopId,shopName,importId,orderNo,buyerNick,buyerAliPayId,buyerGoodsfee,buyerPostfee,buyerPayPointfee,buyerTotalfee,buyerReturnPointfee,buyerTruePayfee,buyerTruePayPointfee,status,buyerMemo,receiverName,receiverAddress,shippingType,receiverPhone,receiverMobile,createTime,payTime,goodsTitle,goodsType,logisticsNo,logisticsCompany,sellerMemo,goodsQty,colseReason,sellerServicefee,buyerServicefee,invoiceName,mobileOrder,gradeOrderInfo,depositOrder,modifySku,modifyReceiverAddress,unusualInfo)");
            str_sql.Append(" values (");
            // @@identity returns the last identity value generated on the connection, and it is
            // read in the same batch immediately after the insert.
            str_sql.Append(@"@shopId,@shopName,@importId,@orderNo,@buyerNick,@buyerAliPayId,@buyerGoodsfee,@buyerPostfee,@buyerPayPointfee,@buyerTotalfee,@buyerReturnPointfee,@buyerTruePayfee,@buyerTruePayPointfee,@status,@buyerMemo,@receiverName,@receiverAddress,@shippingType,@receiverPhone,@receiverMobile,@createTime,@payTime,@goodsTitle,@goodsType,@logisticsNo,@logisticsCompany,@sellerMemo,@goodsQty,@colseReason,@sellerServicefee,@buyerServicefee,@invoiceName,@mobileOrder,@gradeOrderInfo,@depositOrder,@modifySku,@modifyReceiverAddress,@unusualInfo);select @@identity");
            // There is exactly one entry per placeholder above, and each entry name matches its
            // placeholder including the "@" prefix.
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@shopId", obj_model.shopId));
            ilst_keyValue.Add(new m_keyValue("@shopName", obj_model.shopName));
            ilst_keyValue.Add(new m_keyValue("@importId", obj_model.importId));
            ilst_keyValue.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_keyValue.Add(new m_keyValue("@buyerNick", obj_model.buyerNick));
            ilst_keyValue.Add(new m_keyValue("@buyerAliPayId", obj_model.buyerAliPayId));
            ilst_keyValue.Add(new m_keyValue("@buyerGoodsfee", obj_model.buyerGoodsfee));
            ilst_keyValue.Add(new m_keyValue("@buyerPostfee", obj_model.buyerPostfee));
            ilst_keyValue.Add(new m_keyValue("@buyerPayPointfee", obj_model.buyerPayPointfee));
            ilst_keyValue.Add(new m_keyValue("@buyerTotalfee", obj_model.buyerTotalfee));
            ilst_keyValue.Add(new m_keyValue("@buyerReturnPointfee", obj_model.buyerReturnPointfee));
            ilst_keyValue.Add(new m_keyValue("@buyerTruePayfee", obj_model.buyerTruePayfee));
            ilst_keyValue.Add(new m_keyValue("@buyerTruePayPointfee", obj_model.buyerTruePayPointfee));
            ilst_keyValue.Add(new m_keyValue("@status", obj_model.status));
            ilst_keyValue.Add(new m_keyValue("@buyerMemo", obj_model.buyerMemo));
            ilst_keyValue.Add(new m_keyValue("@receiverName", obj_model.receiverName));
            ilst_keyValue.Add(new m_keyValue("@receiverAddress", obj_model.receiverAddress));
            ilst_keyValue.Add(new m_keyValue("@shippingType", obj_model.shippingType));
            ilst_keyValue.Add(new m_keyValue("@receiverPhone", obj_model.receiverPhone));
            ilst_keyValue.Add(new m_keyValue("@receiverMobile", obj_model.receiverMobile));
            // createTime and payTime are bound as the model's values. Their precision is whatever
            // the model holds, which for models built by GetObject is whole seconds.
            ilst_keyValue.Add(new m_keyValue("@createTime", obj_model.createTime));
            ilst_keyValue.Add(new m_keyValue("@payTime", obj_model.payTime));
            ilst_keyValue.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_keyValue.Add(new m_keyValue("@goodsType", obj_model.goodsType));
            ilst_keyValue.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            ilst_keyValue.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            ilst_keyValue.Add(new m_keyValue("@sellerMemo", obj_model.sellerMemo));
            ilst_keyValue.Add(new m_keyValue("@goodsQty", obj_model.goodsQty));
            ilst_keyValue.Add(new m_keyValue("@colseReason", obj_model.colseReason));
            ilst_keyValue.Add(new m_keyValue("@sellerServicefee", obj_model.sellerServicefee));
            ilst_keyValue.Add(new m_keyValue("@buyerServicefee", obj_model.buyerServicefee));
            ilst_keyValue.Add(new m_keyValue("@invoiceName", obj_model.invoiceName));
            ilst_keyValue.Add(new m_keyValue("@mobileOrder", obj_model.mobileOrder));
            ilst_keyValue.Add(new m_keyValue("@gradeOrderInfo", obj_model.gradeOrderInfo));
            ilst_keyValue.Add(new m_keyValue("@depositOrder", obj_model.depositOrder));
            ilst_keyValue.Add(new m_keyValue("@modifySku", obj_model.modifySku));
            ilst_keyValue.Add(new m_keyValue("@modifyReceiverAddress", obj_model.modifyReceiverAddress));
            ilst_keyValue.Add(new m_keyValue("@unusualInfo", obj_model.unusualInfo));
            m_sqlInfo obj_m_sqlInfo = new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
            return obj_m_sqlInfo;
        }

        #endregion

        #region   得到update语句===============================

        /// <summary>
        /// 得到update语句
        /// </summary>
        /// <param name="obj_model">数据库对象实体</param>
        /// <returns>带查询语句、参数化数据的sql对象</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_sales_order_import obj_model)
        {
            // Every column except id is overwritten with the model's current value. A model built
            // by hand with only some properties set will blank or zero the others in the stored
            // row.
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("update tb_sales_order_import set ");
            str_sql.Append("shopId=@shopId,");
            str_sql.Append("shopName=@shopName,");
            str_sql.Append("importId=@importId,");
            str_sql.Append("orderNo=@orderNo,");
            str_sql.Append("buyerNick=@buyerNick,");
            str_sql.Append("buyerAliPayId=@buyerAliPayId,");
            str_sql.Append("buyerGoodsfee=@buyerGoodsfee,");
            str_sql.Append("buyerPostfee=@buyerPostfee,");
            str_sql.Append("buyerPayPointfee=@buyerPayPointfee,");
            str_sql.Append("buyerTotalfee=@buyerTotalfee,");
            str_sql.Append("buyerReturnPointfee=@buyerReturnPointfee,");
            str_sql.Append("buyerTruePayfee=@buyerTruePayfee,");
            str_sql.Append("buyerTruePayPointfee=@buyerTruePayPointfee,");
            str_sql.Append("status=@status,");
            str_sql.Append("buyerMemo=@buyerMemo,");
            str_sql.Append("receiverName=@receiverName,");
            str_sql.Append("receiverAddress=@receiverAddress,");
            str_sql.Append("shippingType=@shippingType,");
            str_sql.Append("receiverPhone=@receiverPhone,");
            str_sql.Append("receiverMobile=@receiverMobile,");
            str_sql.Append("createTime=@createTime,");
            str_sql.Append("payTime=@payTime,");
            str_sql.Append("goodsTitle=@goodsTitle,");
            str_sql.Append("goodsType=@goodsType,");
            str_sql.Append("logisticsNo=@logisticsNo,");
            str_sql.Append("logisticsCompany=@logisticsCompany,");
            str_sql.Append("sellerMemo=@sellerMemo,");
            str_sql.Append("goodsQty=@goodsQty,");
            str_sql.Append("colseReason=@colseReason,");
            str_sql.Append("sellerServicefee=@sellerServicefee,");
            str_sql.Append("buyerServicefee=@buyerServicefee,");
            str_sql.Append("invoiceName=@invoiceName,");
            str_sql.Append("mobileOrder=@mobileOrder,");
            str_sql.Append("gradeOrderInfo=@gradeOrderInfo,");
            str_sql.Append("depositOrder=@depositOrder,");
            str_sql.Append("modifySku=@modifySku,");
            str_sql.Append("modifyReceiverAddress=@modifyReceiverAddress,");
            str_sql.Append("unusualInfo=@unusualInfo");
            // The row is located by the model's id alone. If no row has that id, nothing changes,
            // and Update does not report it because the result of ExecuteSql is discarded.
            str_sql.Append(" where id=@id ");
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            // @id comes first here but appears last in the SQL text. The entries are matched to
            // placeholders by name, not by position in the list.
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new m_keyValue("@shopId", obj_model.shopId));
            ilst_keyValue.Add(new m_keyValue("@shopName", obj_model.shopName));
            ilst_keyValue.Add(new m_keyValue("@importId", obj_model.importId));
            ilst_keyValue.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_keyValue.Add(new m_keyValue("@buyerNick", obj_model.buyerNick));
            ilst_keyValue.Add(new m_keyValue("@buyerAliPayId", obj_model.buyerAliPayId));
            ilst_keyValue.Add(new m_keyValue("@buyerGoodsfee", obj_model.buyerGoodsfee));
            ilst_keyValue.Add(new m_keyValue("@buyerPostfee", obj_model.buyerPostfee));
            ilst_keyValue.Add(new m_keyValue("@buyerPayPointfee", obj_model.buyerPayPointfee));
            ilst_keyValue.Add(new m_keyValue("@buyerTotalfee", obj_model.buyerTotalfee));
            ilst_keyValue.Add(new m_keyValue("@buyerReturnPointfee", obj_model.buyerReturnPointfee));
            ilst_keyValue.Add(new m_keyValue("@buyerTruePayfee", obj_model.buyerTruePayfee));
            ilst_keyValue.Add(new m_keyValue("@buyerTruePayPointfee", obj_model.buyerTruePayPointfee));
            ilst_keyValue.Add(new m_keyValue("@status", obj_model.status));
            ilst_keyValue.Add(new m_keyValue("@buyerMemo", obj_model.buyerMemo));
            ilst_keyValue.Add(new m_keyValue("@receiverName", obj_model.receiverName));
            ilst_keyValue.Add(new m_keyValue("@receiverAddress", obj_model.receiverAddress));
            ilst_keyValue.Add(new m_keyValue("@shippingType", obj_model.shippingType));
            ilst_keyValue.Add(new m_keyValue("@receiverPhone", obj_model.receiverPhone));
            ilst_keyValue.Add(new m_keyValue("@receiverMobile", obj_model.receiverMobile));
            ilst_keyValue.Add(new m_keyValue("@createTime", obj_model.createTime));
            ilst_keyValue.Add(new m_keyValue("@payTime", obj_model.payTime));
            ilst_keyValue.Add(new m_keyValue("@goodsTitle", obj_model.goodsTitle));
            ilst_keyValue.Add(new m_keyValue("@goodsType", obj_model.goodsType));
            ilst_keyValue.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            ilst_keyValue.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            ilst_keyValue.Add(new m_keyValue("@sellerMemo", obj_model.sellerMemo));
            ilst_keyValue.Add(new m_keyValue("@goodsQty", obj_model.goodsQty));
            ilst_keyValue.Add(new m_keyValue("@colseReason", obj_model.colseReason));
            ilst_keyValue.Add(new m_keyValue("@sellerServicefee", obj_model.sellerServicefee));
            ilst_keyValue.Add(new m_keyValue("@buyerServicefee", obj_model.buyerServicefee));
            ilst_keyValue.Add(new m_keyValue("@invoiceName", obj_model.invoiceName));
            ilst_keyValue.Add(new m_keyValue("@mobileOrder", obj_model.mobileOrder));
            ilst_keyValue.Add(new m_keyValue("@gradeOrderInfo", obj_model.gradeOrderInfo));
            ilst_keyValue.Add(new m_keyValue("@depositOrder", obj_model.depositOrder));
            ilst_keyValue.Add(new m_keyValue("@modifySku", obj_model.modifySku));
            ilst_keyValue.Add(new m_keyValue("@modifyReceiverAddress", obj_model.modifyReceiverAddress));
            ilst_keyValue.Add(new m_keyValue("@unusualInfo", obj_model.unusualInfo));
            m_sqlInfo obj_m_sqlInfo = new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
            return obj_m_sqlInfo;
        }

        #endregion

        #region   得到delete语句===============================

        /// <summary>
        /// 得到delete语句
        /// </summary>
        /// <param name="int_id">要删除的id.</param>
        /// <returns>带查询语句、参数化数据的sql对象</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // This removes only the master row with the given id. Rows in
            // tb_sales_order_import_detail are left in place unless GetSqlOfDetailDelete is also
            // run.
            string str_sql = @"delete from tb_sales_order_import 
                             where id=@id";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", int_id));
            m_sqlInfo obj_m_sqlInfo = new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
            return obj_m_sqlInfo;
        }

        /// <summary>
        /// 得到删除子表的语句
        /// </summary>
        /// <param name="str_orderNo">要删除的str_orderNo.</param>  
        /// <returns>带查询语句、参数化数据的sql对象</returns>
        internal static m_sqlInfo GetSqlOfDetailDelete(string str_orderNo)
        {
            // The filter is orderNo alone, so detail rows with that order number are removed under
            // every importId. DeleteTranForOrderNo, by contrast, also filters on importId.
            string str_sql = @"delete from tb_sales_order_import_detail  
                             where orderNo=@orderNo";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@orderNo", str_orderNo));
            m_sqlInfo obj_m_sqlInfo = new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
            return obj_m_sqlInfo;
        }
        #endregion
        #region   根据主键获得一个对象实体=====================

        /// <summary>
        /// 根据主键获得一个对象实体
        /// </summary>
        /// <param name="int_id">要获取的id.</param>
        /// <returns>数据库对象实体</returns>
        public m_sales_order_import GetModel(int int_id)
        {
            //生成查询语句
            IList<m_condition> ilst_condition = new List<m_condition>();
            // The condition is on the primary key, so at most one row is expected. Only the first
            // row of the result is mapped.
            ilst_condition.Add(new m_condition("id", int_id));
            // An empty extra condition leaves the query as "where 1=1" followed by the id clause.
            m_sqlInfo obj_m_sqlInfo = dal_sales_order_import.GetSqlOfSearch(ilst_condition, "");
            //执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_m_sqlInfo.sql, obj_m_sqlInfo.parm);
            //判断是否存在要查找的数据
            if(ds.Tables[0].Rows.Count > 0)
            {
                // Tables[0] is the SELECT's result table, and a single query yields a single
                // table.
                DataRow dr_row = ds.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                // Callers must check for null, which is returned when no row has this id.
                return null;
            }
        }

        #endregion
        #region   得到数据对象集合=============================

        /// <summary>
        /// 根据条件获得一个数据对象集合
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <param name="str_extraCondition">附加查询条件。如 ' and id in (1,2)' 的形式，要带"and"</param>
        /// <returns>数据对象集合</returns>
        public IList<m_sales_order_import> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //生成查询语句
            m_sqlInfo obj_m_sqlInfo = dal_sales_order_import.GetSqlOfSearch(ilst_condition, str_extraCondition);
            //执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_m_sqlInfo.sql, obj_m_sqlInfo.parm);
            //将查询结果填充到列表中
            IList<m_sales_order_import> ilst_return = new List<m_sales_order_import>();
            // When no row matches, the list stays empty and is returned as it is, so callers never
            // receive null from this method.
            if(ds.Tables[0].Rows.Count > 0)
            {
                // Rows are mapped in the order the database returned them. No ORDER BY is added,
                // so that order is not guaranteed.
                foreach(DataRow dr_row in ds.Tables[0].Rows)
                {
                    // Each row goes through GetObject, so every row must contain the SELECT's
                    // columns, and orderNumber stays at its default.
                    ilst_return.Add(GetObject(dr_row));
                }
            }
            // The returned list belongs to the caller, because a new list is built on every call.
            return ilst_return;
        }


        /// <summary>
        /// 根据条件获得一个数据对象集合
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <param name="str_extraCondition">附加查询条件。如 ' and id in (1,2)' 的形式，要带"and"</param>
        /// <returns>数据对象集合</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //生成查询语句
            m_sqlInfo obj_m_sqlInfo = dal_sales_order_import.GetSqlOfSearch(ilst_condition, str_extraCondition);
            //执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_m_sqlInfo.sql, obj_m_sqlInfo.parm);
            // The raw table is returned with the columns listed in GetSqlOfSearch, with no mapping
            // to models. It suits callers that bind the data directly.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <param name="int_pageIndex">页码(下标从0开始)</param>
        /// <param name="int_pageSize">每页行数</param>
        /// <param name="str_orderByField">排序字段，为空则没有排序</param>
        /// <param name="bool_IsDesc">排序方向，为0指定顺序排序，否则倒序排序 </param>
        /// <returns>记录总数</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
	        // Two separate round trips fill this object: a count over all matching rows, then a
	        // query for one page of them.
	        m_pageInfo obj_m_pageInfo = new m_pageInfo();
            //获取记录总数
            obj_m_pageInfo.recordCount = GetCount(ilst_condition);
            //生成无分页查询语句
            m_sqlInfo obj_m_sqlInfo = dal_sales_order_import.GetSqlOfSearch(ilst_condition, "");
            //生成查询语句
            string str_sql = CommonDALFun.EnablePageForSQL(obj_m_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            //执行查询
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_m_sqlInfo.parm);
            //将查询结果填充到列表中
            IList<m_sales_order_import> ilst_return = new List<m_sales_order_import>();
            // When the page is past the last matching row, the result is empty, so recordList
            // becomes an empty list while recordCount still holds the full total.
            if(ds.Tables[0].Rows.Count > 0)
            {
                foreach(DataRow dr_row in ds.Tables[0].Rows)
                {
                    // Each row on the page goes through the same GetObject mapping as GetList.
                    ilst_return.Add(GetObject(dr_row));
                }
            }
            // recordList holds only the requested page, and recordCount holds the total across all
            // pages. The caller uses both values to compute how many pages there are.
            obj_m_pageInfo.recordList = ilst_return;
            return obj_m_pageInfo;
        }

        #endregion
	
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(m_sales_order_import obj_model)
		{
            // The insert SQL ends with "select @@identity", so the first value of the result is
            // the new row's id.
            m_sqlInfo obj_m_sqlInfo = dal_sales_order_import.GetSqlOfAdd(obj_model);
            // ExecuteForScalar returns the value of the first column of the first row, here the
            // identity value selected after the insert.
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_m_sqlInfo.sql, obj_m_sqlInfo.parm);
            // The id is converted through DBConvert.ToInt32, and it is returned but not written
            // back into obj_model.id.
            return DBConvert.ToInt32(obj);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(m_sales_order_import obj_model)
		{
            // The model's id selects the row, so a model that was never saved, or that lacks its
            // id, updates nothing.
            m_sqlInfo obj_m_sqlInfo = dal_sales_order_import.GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_m_sqlInfo.sql, obj_m_sqlInfo.parm);
		}

       

            /// <summary>
            ///删除多订单
            /// </summary>
            /// <param name="ilstOrderNo">订单编号列表</param>
            /// <param name="int_importId">导入id</param>
            public m_sqlTransReturn DeleteTranForOrderNo(IList<string> ilstOrderNo,int int_importId)
            {
                //主表的相关操作信息列表
                IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
                // Each order number adds two statements, a detail delete and then a master delete,
                // each with its own parameter list. For the list ["A","B"] with importId 7, the
                // batch is: detail A, master A, detail B, master B. An empty list passes an empty
                // batch.
                foreach (string str_orderNo in ilstOrderNo)
                {
                    //删除一个订单时候的操作

                    //子表
                    string str_sql_detail = @"delete from tb_sales_order_import_detail 
                                             where orderNo=@orderNo 
                                                   and importId=@importId";
                    IList<m_keyValue> ilst_keyValue_detail = new List<m_keyValue>();
                    ilst_keyValue_detail.Add(new m_keyValue("@orderNo", str_orderNo));
                    ilst_keyValue_detail.Add(new m_keyValue("@importId", int_importId));
                    // The m_keyValue key holds the SQL text and its value holds that statement's
                    // own parameter list. Each statement therefore binds @orderNo and @importId
                    // separately, and the repeated names do not clash.
                    ilst_keyValue.Add(new m_keyValue(str_sql_detail, ilst_keyValue_detail));

                    //主表
                    string str_sql_master = @"delete from tb_sales_order_import 
                                                    where orderNo=@orderNo 
                                                    and importId=@importId";
                    IList<m_keyValue> ilst_keyValue_master = new List<m_keyValue>();
                    ilst_keyValue_master.Add(new m_keyValue("@orderNo", str_orderNo));
                    ilst_keyValue_master.Add(new m_keyValue("@importId", int_importId));
                    // The detail statement is queued before the master statement for every order,
                    // so each order's child rows are deleted ahead of its master row.
                    ilst_keyValue.Add(new m_keyValue(str_sql_master, ilst_keyValue_master));
                }

                // Every queued statement goes to ExecuteSqlTran in a single call, which runs them
                // as one transaction. The outcome is returned to the caller as an
                // m_sqlTransReturn.
                return  SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue, null);
            }
    }
}
