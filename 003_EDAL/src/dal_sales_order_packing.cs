/*
 * Reads and writes packing (box) records for sales orders. Queries read the view
 * v_sales_order_packing, while inserts, updates and deletes go to the table
 * tb_sales_order_packing, its detail table and tb_sales_order. The internal static GetSqlOf…
 * methods only build a SQL string and its named parameters, wrapped in m_sqlInfo. The public
 * instance methods run that SQL against StrDBConnStr, either one statement at a time or as a batch
 * through SqlHelper.ExecuteSqlTran. GetObject turns result rows into m_sales_order_packing
 * objects, and methods that act on several boxes take a comma-separated box-number string that
 * GetInClauseOfBoxNo expands into one parameter per box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using E.Common;
using static E.Common.CommonValue;
using E.DAL.cmn_fun;
using E.DBUtility;
using E.Model;
using E.Model.common;


namespace E.DAL
{
    /// <summary>
    /// Data-access class for packing records. Every instance method reads the connection string
    /// StrDBConnStr inherited from DBManagerBase. The internal static SQL builders use no instance
    /// state, so any caller in the assembly can call them without a connection string and batch
    /// their m_sqlInfo results.
    /// </summary>
    public class dal_sales_order_packing: DBManagerBase
    {
        #region -------------构造函数-------------
        /// <summary>
        /// 默认构造
        /// </summary>
        public dal_sales_order_packing()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="conn">指定连接字符串</param>
        public dal_sales_order_packing(string conn)
        {
            // Replaces the inherited connection string. Every query and update in this class reads
            // StrDBConnStr when it runs, so this instance works on whichever database this value
            // names; the parameterless constructor keeps whatever DBManagerBase supplies.
            StrDBConnStr = conn;
        }
        #endregion

        /// <summary>
        /// 是否存在此记录(从视图)
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">记录编号,0代表新增,大于0代表修改</param>
        /// <returns>true代表存在,false代表不存在</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Hands the whole check to SqlHelper.IsExist against the view rather than the base
            // table. The field name is passed as text, so it must be a column that
            // v_sales_order_packing exposes.
            return SqlHelper.IsExist(StrDBConnStr, "v_sales_order_packing", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 获取符合条件记录数(从视图)
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>符合条件记录数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            // Filled by GetCondition together with the where fragment. The fragment refers to
            // these parameter names, so the two must always be passed on together.
            IList<m_keyValue> ilstSqlParm;
            // GetCondition turns the condition list into a where-clause fragment and fills
            // ilstSqlParm with the matching named values.
            string str_where = GetCondition(ilst_condition, out ilstSqlParm);
            // Counts rows in the same view that GetSqlOfSearch selects from, with the same
            // conditions. This is what lets GetListForPage report a total that matches the filter
            // of its page rows.
            return SqlHelper.GetCount(StrDBConnStr, "v_sales_order_packing", str_where, ilstSqlParm);
        }
        #region -----------内部帮助函数-------------

        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_sales_order_packing GetObject(DataRow dr_row)
        {
            //对象转换

            m_sales_order_packing model = new m_sales_order_packing();
            #region 根据查询结果集中属性赋值
            // Columns tested with Contains are optional: if a result set lacks one, the model
            // property keeps its default instead of the read failing. GetSqlOfSearch selects every
            // one of these optional columns, so rows from this class's own searches fill them all.
            if (dr_row.Table.Columns.Contains("orderNumber") == true)
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("totalQty") == true)
            {
                // totalQty and iCount are read as integers, while the money fields
                // (totalBillAmount, buyerPostfee, orderAmount, logisticsfee and others) are
                // carried as strings, so no numeric conversion or rounding happens in this
                // mapping.
                model.totalQty = DBConvert.ToInt32(dr_row["totalQty"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("iCount") == true)
            {
                model.iCount = DBConvert.ToInt32(dr_row["iCount"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("totalBillAmount") == true)
            {
                model.totalBillAmount = DBConvert.ToString(dr_row["totalBillAmount"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("createOrderTime") == true)
            {
                // createOrderTime is the only time value converted to DateTime. checkTime,
                // compeleteTime, receiptTime, createTime and updateLastTime are all kept as
                // strings.
                model.createOrderTime = DBConvert.ToDateTime(dr_row["createOrderTime"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("buyerMemo") == true)
            {
                model.buyerMemo = DBConvert.ToString(dr_row["buyerMemo"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("buyerPostfee") == true)
            {
                model.buyerPostfee = DBConvert.ToString(dr_row["buyerPostfee"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("buyerGoodsfee") == true)
            {
                model.buyerGoodsfee = DBConvert.ToString(dr_row["buyerGoodsfee"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("buyerTotalfee") == true)
            {
                model.buyerTotalfee = DBConvert.ToString(dr_row["buyerTotalfee"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("recipientTelAndMobile") == true)
            {
                model.recipientTelAndMobile = DBConvert.ToString(dr_row["recipientTelAndMobile"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("mergeBillDefault") == true)
            {
                // mergeBillDefault, masterBill and mergeNo are mapped only when the result set has
                // them. No SQL built in this class writes them back.
                model.mergeBillDefault = DBConvert.ToInt32(dr_row["mergeBillDefault"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("masterBill") == true)
            {
                model.masterBill = DBConvert.ToString(dr_row["masterBill"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("mergeNo") == true)
            {
                model.mergeNo = DBConvert.ToString(dr_row["mergeNo"]);
            }

            //---
            if (dr_row.Table.Columns.Contains("masterBoxNo") == true)
            {
                // masterBoxNo becomes a display label rather than the raw master box number. A
                // non-blank master is followed by this row's own box in brackets: masterBoxNo
                // "B10" with boxNo "B12" gives "B10 (B12)". A blank or whitespace-only master
                // gives just the boxNo. GetDataTable builds the same label for its raw table.
                if (DBConvert.ToString(dr_row["masterBoxNo"]).Trim() != "")
                {
                    model.masterBoxNo = DBConvert.ToString(dr_row["masterBoxNo"]) + " (" + DBConvert.ToString(dr_row["boxNo"]) + ")";
                }
                else
                {
                    // boxNo is read here without its own Contains check. The row must carry boxNo
                    // in any case, because it is also read unguarded further down.
                    model.masterBoxNo = DBConvert.ToString(dr_row["boxNo"]);
                }
            }
            //---
            if (dr_row.Table.Columns.Contains("orderflg") == true)
            {
                model.orderflg = DBConvert.ToString(dr_row["orderflg"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("SplitQty") == true)
            {
                // SplitQty and innerStatus are view columns that the search selects. No builder in
                // this class writes innerStatus to the packing table;
                // BatchUpdateSendStatusForOrderNo sets innerStatus on tb_sales_order instead.
                model.SplitQty = DBConvert.ToInt32(dr_row["SplitQty"]);
            }
            //---
            if (dr_row.Table.Columns.Contains("innerStatus") == true)
            {
                model.innerStatus = DBConvert.ToString(dr_row["innerStatus"]);
            }
            //------
            model.id = DBConvert.ToInt32(dr_row["id"]);
            //---
            model.shopId = DBConvert.ToInt32(dr_row["shopId"]);
            //---
            model.shopName = DBConvert.ToString(dr_row["shopName"]);
            //---
            model.shopUrl = DBConvert.ToString(dr_row["shopUrl"]);
            //---
            model.orderNo = DBConvert.ToString(dr_row["orderNo"]);
            //---
            model.orderQty = DBConvert.ToString(dr_row["orderQty"]);
            //---
            model.orderCount = DBConvert.ToString(dr_row["orderCount"]);
            //---
            model.orderMemo = DBConvert.ToString(dr_row["orderMemo"]);
            //---
            model.orderAmount = DBConvert.ToString(dr_row["orderAmount"]);
            //---
            model.orderGoodsTitle = DBConvert.ToString(dr_row["orderGoodsTitle"]);
            //---
            model.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            //---
            model.boxNoGuid = DBConvert.ToString(dr_row["boxNoGuid"]);
            //---
            model.barCode = DBConvert.ToString(dr_row["barCode"]);
            //---
            model.logisticsCompanyId = DBConvert.ToInt32(dr_row["logisticsCompanyId"]);
            //---
            model.logisticsCompany = DBConvert.ToString(dr_row["logisticsCompany"]);
            //---
            model.logisticsNo = DBConvert.ToString(dr_row["logisticsNo"]);
            //---
            model.logisticsfee = DBConvert.ToString(dr_row["logisticsfee"]);
            //---
            model.beginStation = DBConvert.ToString(dr_row["beginStation"]);
            //---
            model.recipient = DBConvert.ToString(dr_row["recipient"]);
            //---
            model.recipientTel = DBConvert.ToString(dr_row["recipientTel"]);
            //---
            model.recipientMobile = DBConvert.ToString(dr_row["recipientMobile"]);
            //---
            model.recipientAddress = DBConvert.ToString(dr_row["recipientAddress"]);
            //---
            model.recipientPostCode = DBConvert.ToString(dr_row["recipientPostCode"]);
            //---
            model.recipientProvince = DBConvert.ToString(dr_row["recipientProvince"]);
            //---
            model.recipientCity = DBConvert.ToString(dr_row["recipientCity"]);
            //---
            model.recipientDistrict = DBConvert.ToString(dr_row["recipientDistrict"]);
            //---
            model.fullrecipientAddress = DBConvert.ToString(dr_row["fullrecipientAddress"]);
            //---
            model.endStation = DBConvert.ToString(dr_row["endStation"]);
            //---
            model.sender = DBConvert.ToString(dr_row["sender"]);
            //---
            model.senderTel = DBConvert.ToString(dr_row["senderTel"]);
            //---
            model.senderMobile = DBConvert.ToString(dr_row["senderMobile"]);
            //---
            model.senderAddress = DBConvert.ToString(dr_row["senderAddress"]);
            //---
            model.senderPostCode = DBConvert.ToString(dr_row["senderPostCode"]);
            //---
            model.senderProvince = DBConvert.ToString(dr_row["senderProvince"]);
            //---
            model.senderCity = DBConvert.ToString(dr_row["senderCity"]);
            //---
            model.senderDistrict = DBConvert.ToString(dr_row["senderDistrict"]);
            //---
            model.fullsenderAddress = DBConvert.ToString(dr_row["fullsenderAddress"]);
            //---
            model.buyerCode = DBConvert.ToString(dr_row["buyerCode"]);
            //---
            model.y = DBConvert.ToString(dr_row["y"]);
            //---
            model.m = DBConvert.ToString(dr_row["m"]);
            //---
            model.d = DBConvert.ToString(dr_row["d"]);
            //---
            model.checkTime = DBConvert.ToString(dr_row["checkTime"]);
            //---
            model.checker = DBConvert.ToString(dr_row["checker"]);

            // compeleteTime and compeleter are the shipped marks. Delete refuses to remove a box
            // when either one is non-blank, and BatchUpdateSendStatusForOrderNo sets or clears
            // both for all boxes of an order.
            model.compeleteTime = DBConvert.ToString(dr_row["compeleteTime"]);
            //---
            model.compeleter = DBConvert.ToString(dr_row["compeleter"]);

            // receiptTime and receipter are written only by the insert in GetSqlOfAdd. None of the
            // update builders in this class changes them.
            model.receiptTime = DBConvert.ToString(dr_row["receiptTime"]);
            //---
            model.receipter = DBConvert.ToString(dr_row["receipter"]);
            //---
            model.logisticsDay = DBConvert.ToString(dr_row["logisticsDay"]);
            //---
            model.creater = DBConvert.ToString(dr_row["creater"]);
            //---
            if (dr_row["createTime"] != DBNull.Value)
                model.createTime = DBConvert.ToString(dr_row["createTime"]);
            //---
            model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            //---
            if (dr_row["updateLastTime"] != DBNull.Value)
                model.updateLastTime = DBConvert.ToString(dr_row["updateLastTime"]);
            //---
            model.printDeliverCount = DBConvert.ToInt32(dr_row["printDeliverCount"]);
            //---
            model.printlogisticsCount = DBConvert.ToInt32(dr_row["printlogisticsCount"]);
            //---
            model.custom1 = DBConvert.ToString(dr_row["custom1"]);
            //---
            model.custom2 = DBConvert.ToString(dr_row["custom2"]);
            //---
            model.custom3 = DBConvert.ToString(dr_row["custom3"]);


            #endregion

            // Columns read from id onward have no Contains guard, so mapping a row that lacks any
            // of them throws from the DataRow indexer. createTime and updateLastTime are the
            // exception: they are left at the model default when their value is NULL.
            return model;
        }

        /// <summary>
        /// 根据条件返回查询SQL
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Receives the parameters that GetCondition creates. They are returned with the SQL,
            // because the appended conditions refer to them by name.
            IList<m_keyValue> ilstSqlParm;
            StringBuilder strSql = new StringBuilder();
            // The select list covers the table columns plus view-only columns such as iCount,
            // totalQty, totalBillAmount, SplitQty, innerStatus and orderflg, which GetObject maps
            // only when they are present. where 1=1 is always true, so the statement stays valid
            // even when both appended fragments are empty.
            strSql.Append(@"select id,shopId,shopName,shopUrl,orderNo,orderflg,createOrderTime,buyerMemo,buyerPostfee,buyerGoodsfee,buyerTotalfee,orderQty,orderCount,orderMemo,orderAmount,orderGoodsTitle,boxNo,boxNoGuid,barCode,logisticsCompanyId,logisticsCompany,logisticsNo,logisticsfee,beginStation,recipient,recipientTel,recipientMobile,recipientTelAndMobile,recipientAddress,recipientPostCode,recipientProvince,recipientCity,recipientDistrict,fullrecipientAddress,endStation,sender,senderTel,senderMobile,senderAddress,senderPostCode,senderProvince,senderCity,senderDistrict,fullsenderAddress,buyerCode,y,m,d,checkTime,checker,compeleteTime,compeleter,receiptTime,receipter,logisticsDay,creater,createTime,updateLastUser,updateLastTime,printDeliverCount,printlogisticsCount,mergeBillDefault,masterBill,mergeNo,masterBoxNo,custom1,custom2,custom3,iCount,totalQty,totalBillAmount,SplitQty,innerStatus    
                             From v_sales_order_packing where 1=1 ");
            // The generated conditions come first.
            strSql.Append(GetCondition(ilst_condition, out ilstSqlParm));
            // str_extraCondition is added as raw text after them and brings no parameters of its
            // own. It must be complete SQL text that continues the where clause, for example
            // further predicates or an order by.
            strSql.Append(str_extraCondition);

            // Pairs the statement with exactly the parameters GetCondition produced. A caller that
            // rewraps the SQL, such as GetListForPage, still passes this same parameter list.
            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 根据条件返回查询SQL
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfLogisticsCompanyId(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilstSqlParm;
            StringBuilder strSql = new StringBuilder();
            // Same filter as GetSqlOfSearch, but it returns only the distinct logisticsCompanyId
            // values. GetListLogisticsCompanyId therefore gets one row per logistics company among
            // the matching boxes.
            strSql.Append(@"select distinct logisticsCompanyId    
                             From v_sales_order_packing where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilstSqlParm));
            // The extra condition is appended after the generated conditions here too, so anything
            // it adds (such as ordering) applies to the distinct id list.
            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 将逗号分隔的箱号串转换为带参数的in列表
        /// </summary>
        /// <param name="str_JoinBoxNo">逗号分隔的箱号</param>
        /// <param name="ilstSqlParm">参数列表</param>
        /// <returns>in列表中的参数名</returns>
        private static string GetInClauseOfBoxNo(string str_JoinBoxNo, IList<m_keyValue> ilstSqlParm)
        {
            // Builds the body of an IN list. Each comma-separated box number becomes its own
            // parameter (@boxNo0, @boxNo1, …) added to ilstSqlParm, and the returned text lists
            // only those names. Input "'B1', B2" returns "@boxNo0,@boxNo1", bound to "B1" and
            // "B2".
            StringBuilder strIn = new StringBuilder();
            // A null input is treated as an empty string. Split on "" still yields one empty
            // element, so the result is "@boxNo0" bound to "", and the IN list is never empty. Box
            // numbers cannot contain commas, since every comma splits.
            string[] arrBoxNo = (str_JoinBoxNo ?? "").Split(',');
            for (int i = 0; i < arrBoxNo.Length; i++)
            {
                // Spaces around each piece are trimmed, so "B1, B2" and "B1,B2" bind the same
                // values.
                string strBoxNo = arrBoxNo[i].Trim();
                // Also accepts pieces written as SQL string literals. A piece wrapped in single
                // quotes loses them, and each doubled quote inside becomes one: "'O''B'" binds
                // O'B. A lone "'" is too short to strip and is bound as is, while "''" becomes "".
                if (strBoxNo.Length >= 2 && strBoxNo.StartsWith("'") && strBoxNo.EndsWith("'"))
                {
                    strBoxNo = strBoxNo.Substring(1, strBoxNo.Length - 2).Replace("''", "'");
                }
                // A comma goes before every name except the first, so the list has no leading or
                // trailing comma.
                if (strIn.Length > 0)
                {
                    strIn.Append(",");
                }
                // Names use the split index i, so they are unique within one call. An empty piece,
                // as in "B1,,B2", still gets a name: here @boxNo1 is bound to "". The list passed
                // in must not already hold @boxN-style names; both callers pass a fresh list.
                strIn.Append("@boxNo" + i);
                // The box value travels only as a parameter value, never in the SQL text.
                ilstSqlParm.Add(new m_keyValue("@boxNo" + i, strBoxNo));
            }
            // The returned text holds parameter names only; the caller puts it inside its own "in
            // (…)".
            return strIn.ToString();
        }
        #endregion


        #region -----------内部sql生成函数-------------
        /// <summary>
        /// 新增字典(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="obj_model">对象</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_sales_order_packing obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts into the base table, not the view. id is omitted so the database assigns it.
            // printDeliverCount and printlogisticsCount are not inserted either, so they start as
            // whatever the table supplies for omitted columns; the isnull(…,0) in the print-count
            // updates handles NULL there.
            strSql.Append("insert into tb_sales_order_packing(");
            // The column list and the values list are positional: the nth column receives the nth
            // placeholder. A column added or removed here needs the same change in the values list
            // and a matching parameter below.
            strSql.Append("shopId,shopName,shopUrl,orderNo,orderQty,orderCount,orderMemo,orderAmount,orderGoodsTitle,boxNo,boxNoGuid,barCode,logisticsCompanyId,logisticsCompany,logisticsNo,logisticsfee,beginStation,recipient,recipientTel,recipientMobile,recipientAddress,recipientPostCode,recipientProvince,recipientCity,recipientDistrict,fullrecipientAddress,endStation,sender,senderTel,senderMobile,senderAddress,senderPostCode,senderProvince,senderCity,senderDistrict,fullsenderAddress,buyerCode,y,m,d,checkTime,checker,compeleteTime,compeleter,receiptTime,receipter,logisticsDay,creater,createTime,updateLastUser,updateLastTime,custom1,custom2,custom3)");
            strSql.Append(" values (");
            // The trailing select @@identity makes the batch return the last identity value
            // generated on this connection. Add reads that value as the new record's id.
            strSql.Append("@shopId,@shopName,@shopUrl,@orderNo,@orderQty,@orderCount,@orderMemo,@orderAmount,@orderGoodsTitle,@boxNo,@boxNoGuid,@barCode,@logisticsCompanyId,@logisticsCompany,@logisticsNo,@logisticsfee,@beginStation,@recipient,@recipientTel,@recipientMobile,@recipientAddress,@recipientPostCode,@recipientProvince,@recipientCity,@recipientDistrict,@fullrecipientAddress,@endStation,@sender,@senderTel,@senderMobile,@senderAddress,@senderPostCode,@senderProvince,@senderCity,@senderDistrict,@fullsenderAddress,@buyerCode,@y,@m,@d,@checkTime,@checker,@compeleteTime,@compeleter,@receiptTime,@receipter,@logisticsDay,@creater,@createTime,@updateLastUser,@updateLastTime,@custom1,@custom2,@custom3);select @@identity");
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // Every placeholder in the values list needs an entry here with the same name. Most
            // values come straight from the model.
            ilstSqlParm.Add(new m_keyValue("@shopId", obj_model.shopId));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopName", obj_model.shopName));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopUrl", obj_model.shopUrl));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderQty", obj_model.orderQty));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderCount", obj_model.orderCount));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderMemo", obj_model.orderMemo));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderAmount", obj_model.orderAmount));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderGoodsTitle", obj_model.orderGoodsTitle));
            //---
            ilstSqlParm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@boxNoGuid", obj_model.boxNoGuid));
            //---
            ilstSqlParm.Add(new m_keyValue("@barCode", obj_model.barCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompanyId", obj_model.logisticsCompanyId));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsfee", obj_model.logisticsfee));
            //---
            ilstSqlParm.Add(new m_keyValue("@beginStation", obj_model.beginStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipient", obj_model.recipient));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientTel", obj_model.recipientTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientMobile", obj_model.recipientMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientAddress", obj_model.recipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientPostCode", obj_model.recipientPostCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientProvince", obj_model.recipientProvince));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientCity", obj_model.recipientCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientDistrict", obj_model.recipientDistrict));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullrecipientAddress", obj_model.fullrecipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@endStation", obj_model.endStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@sender", obj_model.sender));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderTel", obj_model.senderTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderMobile", obj_model.senderMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderAddress", obj_model.senderAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderPostCode", obj_model.senderPostCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderProvince", obj_model.senderProvince));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderCity", obj_model.senderCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderDistrict", obj_model.senderDistrict));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullsenderAddress", obj_model.fullsenderAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@buyerCode", obj_model.buyerCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@y", obj_model.y));
            //---
            ilstSqlParm.Add(new m_keyValue("@m", obj_model.m));
            //---
            ilstSqlParm.Add(new m_keyValue("@d", obj_model.d));
            //---
            ilstSqlParm.Add(new m_keyValue("@checkTime", obj_model.checkTime));
            //---
            ilstSqlParm.Add(new m_keyValue("@checker", obj_model.checker));
            //---
            ilstSqlParm.Add(new m_keyValue("@compeleteTime", obj_model.compeleteTime));
            //---
            ilstSqlParm.Add(new m_keyValue("@compeleter", obj_model.compeleter));
            //---
            ilstSqlParm.Add(new m_keyValue("@receiptTime", obj_model.receiptTime));
            //---
            ilstSqlParm.Add(new m_keyValue("@receipter", obj_model.receipter));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsDay", obj_model.logisticsDay));
            //---
            ilstSqlParm.Add(new m_keyValue("@creater", Global.OperaUser));
            //---
            ilstSqlParm.Add(new m_keyValue("@createTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastUser", Global.OperaUser));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            //---
            ilstSqlParm.Add(new m_keyValue("@custom1", obj_model.custom1));
            //---
            ilstSqlParm.Add(new m_keyValue("@custom2", obj_model.custom2));
            //---
            ilstSqlParm.Add(new m_keyValue("@custom3", obj_model.custom3));

            // creater and updateLastUser both come from Global.OperaUser, and createTime and
            // updateLastTime come from two DateTime.Now reads formatted by
            // DBConvert.ToDateTimeByFormat. A new record therefore starts with its creator equal
            // to its last updater, and any values set on those model properties are ignored.
            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 更新包装盒(袋)信息(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="obj_model">对象</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdateBillInfo(m_sales_order_packing obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Updates the shop, order, logistics, recipient, sender, buyer and y/m/d columns of
            // one record, chosen by id. Unlike GetSqlOfUpdate, it leaves boxNo, boxNoGuid,
            // logisticsfee and custom1–custom3 unchanged.
            strSql.Append("update tb_sales_order_packing set ");
            //---
            strSql.Append("shopId=@shopId,");
            //---
            strSql.Append("shopName=@shopName,");
            //---
            strSql.Append("shopUrl=@shopUrl,");
            //---
            strSql.Append("orderNo=@orderNo,");
            //---
            strSql.Append("orderQty=@orderQty,");
            //---
            strSql.Append("orderCount=@orderCount,");
            //---
            strSql.Append("orderMemo=@orderMemo,");
            //---
            strSql.Append("orderAmount=@orderAmount,");
            //---
            strSql.Append("orderGoodsTitle=@orderGoodsTitle,");
            //---
            strSql.Append("barCode=@barCode,");
            //---
            strSql.Append("logisticsCompanyId=@logisticsCompanyId,");
            //---
            strSql.Append("logisticsCompany=@logisticsCompany,");
            //---
            strSql.Append("logisticsNo=@logisticsNo,");
            //---
            strSql.Append("beginStation=@beginStation,");
            //---
            strSql.Append("recipient=@recipient,");
            //---
            strSql.Append("recipientTel=@recipientTel,");
            //---
            strSql.Append("recipientMobile=@recipientMobile,");
            //---
            strSql.Append("recipientAddress=@recipientAddress,");
            //---
            strSql.Append("recipientPostCode=@recipientPostCode,");
            //---
            strSql.Append("recipientProvince=@recipientProvince,");
            //---
            strSql.Append("recipientCity=@recipientCity,");
            //---
            strSql.Append("recipientDistrict=@recipientDistrict,");
            //---
            strSql.Append("fullrecipientAddress=@fullrecipientAddress,");
            //---
            strSql.Append("endStation=@endStation,");
            //---
            strSql.Append("sender=@sender,");
            //---
            strSql.Append("senderTel=@senderTel,");
            //---
            strSql.Append("senderMobile=@senderMobile,");
            //---
            strSql.Append("senderAddress=@senderAddress,");
            //---
            strSql.Append("senderPostCode=@senderPostCode,");
            //---
            strSql.Append("senderProvince=@senderProvince,");
            //---
            strSql.Append("senderCity=@senderCity,");
            //---
            strSql.Append("senderDistrict=@senderDistrict,");
            //---
            strSql.Append("fullsenderAddress=@fullsenderAddress,");
            //---
            strSql.Append("buyerCode=@buyerCode,");
            //---
            strSql.Append("y=@y,");
            //---
            strSql.Append("m=@m,");
            //---
            strSql.Append("d=@d,");
            //---
            strSql.Append("updateLastUser=@updateLastUser,");
            //---
            strSql.Append("updateLastTime=@updateLastTime");
            // The id selects the row. An id that matches nothing updates zero rows and raises no
            // error.
            strSql.Append(" where id=@id ");
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // obj_model.id must hold the id of an existing record, as GetModel or GetList return
            // it.
            ilstSqlParm.Add(new m_keyValue("@id", obj_model.id));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopId", obj_model.shopId));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopName", obj_model.shopName));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopUrl", obj_model.shopUrl));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderQty", obj_model.orderQty));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderCount", obj_model.orderCount));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderMemo", obj_model.orderMemo));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderAmount", obj_model.orderAmount));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderGoodsTitle", obj_model.orderGoodsTitle));
            //---
            ilstSqlParm.Add(new m_keyValue("@barCode", obj_model.barCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompanyId", obj_model.logisticsCompanyId));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@beginStation", obj_model.beginStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipient", obj_model.recipient));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientTel", obj_model.recipientTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientMobile", obj_model.recipientMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientAddress", obj_model.recipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientPostCode", obj_model.recipientPostCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientProvince", obj_model.recipientProvince));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientCity", obj_model.recipientCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientDistrict", obj_model.recipientDistrict));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullrecipientAddress", obj_model.fullrecipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@endStation", obj_model.endStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@sender", obj_model.sender));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderTel", obj_model.senderTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderMobile", obj_model.senderMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderAddress", obj_model.senderAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderPostCode", obj_model.senderPostCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderProvince", obj_model.senderProvince));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderCity", obj_model.senderCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderDistrict", obj_model.senderDistrict));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullsenderAddress", obj_model.fullsenderAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@buyerCode", obj_model.buyerCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@y", obj_model.y));
            //---
            ilstSqlParm.Add(new m_keyValue("@m", obj_model.m));
            //---
            ilstSqlParm.Add(new m_keyValue("@d", obj_model.d));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastUser", Global.OperaUser));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            // updateLastUser and updateLastTime are stamped from Global.OperaUser and the clock,
            // whatever the model holds.
            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 更新包装盒(袋)的物流单打印次数(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="str_JoinBoxNo">逗号分隔的箱号</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdatePrintlogisticsCount(string str_JoinBoxNo)
        {
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();

            StringBuilder strSql = new StringBuilder();
            // Changes only the logistics-slip print counter; the courier-slip counter
            // printDeliverCount is left alone.
            strSql.Append("update tb_sales_order_packing set ");
            //---
            strSql.Append("printlogisticsCount=isnull(printlogisticsCount,0)+1");
            // isnull(…,0)+1 is needed because NULL + 1 is NULL in SQL; without it, a counter never
            // set would stay NULL instead of becoming 1. Each row whose boxNo is in the list gains
            // exactly 1 per call, even if the input names the same box twice, because IN matches a
            // row once.
            strSql.Append(" where boxNo in (" + GetInClauseOfBoxNo(str_JoinBoxNo, ilstSqlParm) + ")");

            // The parameters were added to ilstSqlParm while the IN text was built, so the SQL and
            // the parameters stay consistent only when returned together like this.
            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 更新包装盒(袋)的快递单打印次数(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="str_JoinBoxNo">逗号分隔的箱号</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdatePrintDeliverCount(string str_JoinBoxNo)
        {
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();

            StringBuilder strSql = new StringBuilder();
            // Same shape as GetSqlOfUpdatePrintlogisticsCount, but it increments
            // printDeliverCount, so the two counters change independently.
            strSql.Append("update tb_sales_order_packing set ");
            //---
            strSql.Append("printDeliverCount=isnull(printDeliverCount,0)+1");
            // NULL counters become 1 through isnull. Every row sharing a listed box number is
            // incremented.
            strSql.Append(" where boxNo in (" + GetInClauseOfBoxNo(str_JoinBoxNo, ilstSqlParm) + ")");

            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary> 
        /// 更新订单收件人信息(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="obj_model">对象</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdateRecipientInfo(m_sales_order_packing obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes only the carrier, the waybill, part of the recipient data, endStation and
            // the y/m/d columns. recipientPostCode, recipientProvince, recipientDistrict and the
            // sender columns are not in the set list, so they keep their stored values even when
            // the model holds new ones.
            strSql.Append("update tb_sales_order_packing set ");
            //---
            strSql.Append("logisticsCompanyId=@logisticsCompanyId,");
            //---
            strSql.Append("logisticsCompany=@logisticsCompany,");
            //---
            strSql.Append("logisticsNo=@logisticsNo,");
            //---
            strSql.Append("recipient=@recipient,");
            //---
            strSql.Append("recipientTel=@recipientTel,");
            //---
            strSql.Append("recipientMobile=@recipientMobile,");
            //---
            strSql.Append("recipientAddress=@recipientAddress,");
            //---
            strSql.Append("fullrecipientAddress=@fullrecipientAddress,");
            //---
            strSql.Append("recipientCity=@recipientCity,");
            //---
            strSql.Append("endStation=@endStation,");
            //---
            strSql.Append("y=@y,");
            //---
            strSql.Append("m=@m,");
            //---
            strSql.Append("d=@d,");
            //---
            strSql.Append("updateLastUser=@updateLastUser,");
            //---
            strSql.Append("updateLastTime=@updateLastTime");
            // The record is chosen by id. A non-matching id updates nothing.
            strSql.Append(" where id=@id ");
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // The model must carry the id of the record being edited; the other values below
            // overwrite the columns listed above.
            ilstSqlParm.Add(new m_keyValue("@id", obj_model.id));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompanyId", obj_model.logisticsCompanyId));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipient", obj_model.recipient));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientTel", obj_model.recipientTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientMobile", obj_model.recipientMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientAddress", obj_model.recipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullrecipientAddress", obj_model.fullrecipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientCity", obj_model.recipientCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@endStation", obj_model.endStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@y", obj_model.y));
            //---
            ilstSqlParm.Add(new m_keyValue("@m", obj_model.m));
            //---
            ilstSqlParm.Add(new m_keyValue("@d", obj_model.d));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastUser", Global.OperaUser));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            // The last-update stamp comes from Global.OperaUser and the current time, not from the
            // model.
            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 更新包装盒(袋)运单号信息(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="obj_model">对象</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdatelogisticsNo(m_sales_order_packing obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes the waybill number, logistics fee and checker fields. The matching row is
            // chosen by boxNo instead of id, so every row with that box number is updated, and a
            // box number that matches nothing changes nothing.
            strSql.Append("update tb_sales_order_packing set ");
            //---
            strSql.Append("logisticsNo=@logisticsNo,");
            //---
            strSql.Append("logisticsfee=@logisticsfee,");
            //---
            strSql.Append("checkTime=@checkTime,");
            //---
            strSql.Append("checker=@checker,");
            //---
            strSql.Append("updateLastUser=@updateLastUser,");
            //---
            strSql.Append("updateLastTime=@updateLastTime");
            // boxNo is the only key, so obj_model.id plays no part in this statement.
            strSql.Append(" where boxNo=@boxNo ");
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // checkTime and checker come from the model as given, while updateLastUser and
            // updateLastTime come from Global.OperaUser and the clock.
            ilstSqlParm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsfee", obj_model.logisticsfee));
            //---
            ilstSqlParm.Add(new m_keyValue("@checkTime", obj_model.checkTime));
            //---
            ilstSqlParm.Add(new m_keyValue("@checker", obj_model.checker));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastUser", Global.OperaUser));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 修改字典(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="obj_model">对象</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_sales_order_packing obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // The broadest update, covering boxNo, boxNoGuid, logisticsfee and custom1–custom3,
            // chosen by id. It still leaves creater, createTime, checkTime, checker,
            // compeleteTime, compeleter, receiptTime, receipter, logisticsDay and both print
            // counters untouched. Within this class those are written only by the insert and the
            // dedicated builders.
            strSql.Append("update tb_sales_order_packing set ");
            //---
            strSql.Append("shopId=@shopId,");
            //---
            strSql.Append("shopName=@shopName,");
            //---
            strSql.Append("shopUrl=@shopUrl,");
            //---
            strSql.Append("orderNo=@orderNo,");
            //---
            strSql.Append("orderQty=@orderQty,");
            //---
            strSql.Append("orderCount=@orderCount,");
            //---
            strSql.Append("orderMemo=@orderMemo,");
            //---
            strSql.Append("orderAmount=@orderAmount,");
            //---
            strSql.Append("orderGoodsTitle=@orderGoodsTitle,");
            //---
            strSql.Append("boxNo=@boxNo,");
            //---
            strSql.Append("boxNoGuid=@boxNoGuid,");
            //---
            strSql.Append("barCode=@barCode,");
            //---
            strSql.Append("logisticsCompanyId=@logisticsCompanyId,");
            //---
            strSql.Append("logisticsCompany=@logisticsCompany,");
            //---
            strSql.Append("logisticsNo=@logisticsNo,");
            //---
            strSql.Append("logisticsfee=@logisticsfee,");
            //---
            strSql.Append("beginStation=@beginStation,");
            //---
            strSql.Append("recipient=@recipient,");
            //---
            strSql.Append("recipientTel=@recipientTel,");
            //---
            strSql.Append("recipientMobile=@recipientMobile,");
            //---
            strSql.Append("recipientAddress=@recipientAddress,");
            //---
            strSql.Append("recipientPostCode=@recipientPostCode,");
            //---
            strSql.Append("recipientProvince=@recipientProvince,");
            //---
            strSql.Append("recipientCity=@recipientCity,");
            //---
            strSql.Append("recipientDistrict=@recipientDistrict,");
            //---
            strSql.Append("fullrecipientAddress=@fullrecipientAddress,");
            //---
            strSql.Append("endStation=@endStation,");
            //---
            strSql.Append("sender=@sender,");
            //---
            strSql.Append("senderTel=@senderTel,");
            //---
            strSql.Append("senderMobile=@senderMobile,");
            //---
            strSql.Append("senderAddress=@senderAddress,");
            //---
            strSql.Append("senderPostCode=@senderPostCode,");
            //---
            strSql.Append("senderProvince=@senderProvince,");
            //---
            strSql.Append("senderCity=@senderCity,");
            //---
            strSql.Append("senderDistrict=@senderDistrict,");
            //---
            strSql.Append("fullsenderAddress=@fullsenderAddress,");
            //---
            strSql.Append("buyerCode=@buyerCode,");
            //---
            strSql.Append("y=@y,");
            //---
            strSql.Append("m=@m,");
            //---
            strSql.Append("d=@d,");
            //---
            //---
            strSql.Append("updateLastUser=@updateLastUser,");
            //---
            strSql.Append("updateLastTime=@updateLastTime,");

            //---
            strSql.Append("custom1=@custom1,");
            //---
            strSql.Append("custom2=@custom2,");
            //---
            strSql.Append("custom3=@custom3");
            // custom3 ends the set list with no trailing comma. Adding a column after it also
            // needs a comma added after custom3, or the statement will not parse.
            strSql.Append(" where id=@id ");
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // The id must name an existing record. Every parameter below needs a matching
            // placeholder in the set list above.
            ilstSqlParm.Add(new m_keyValue("@id", obj_model.id));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopId", obj_model.shopId));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopName", obj_model.shopName));
            //---
            ilstSqlParm.Add(new m_keyValue("@shopUrl", obj_model.shopUrl));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderQty", obj_model.orderQty));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderCount", obj_model.orderCount));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderMemo", obj_model.orderMemo));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderAmount", obj_model.orderAmount));
            //---
            ilstSqlParm.Add(new m_keyValue("@orderGoodsTitle", obj_model.orderGoodsTitle));
            //---
            ilstSqlParm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@boxNoGuid", obj_model.boxNoGuid));
            //---
            ilstSqlParm.Add(new m_keyValue("@barCode", obj_model.barCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompanyId", obj_model.logisticsCompanyId));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            //---
            ilstSqlParm.Add(new m_keyValue("@logisticsfee", obj_model.logisticsfee));
            //---
            ilstSqlParm.Add(new m_keyValue("@beginStation", obj_model.beginStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipient", obj_model.recipient));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientTel", obj_model.recipientTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientMobile", obj_model.recipientMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientAddress", obj_model.recipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientPostCode", obj_model.recipientPostCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientProvince", obj_model.recipientProvince));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientCity", obj_model.recipientCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@recipientDistrict", obj_model.recipientDistrict));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullrecipientAddress", obj_model.fullrecipientAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@endStation", obj_model.endStation));
            //---
            ilstSqlParm.Add(new m_keyValue("@sender", obj_model.sender));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderTel", obj_model.senderTel));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderMobile", obj_model.senderMobile));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderAddress", obj_model.senderAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderPostCode", obj_model.senderPostCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderProvince", obj_model.senderProvince));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderCity", obj_model.senderCity));
            //---
            ilstSqlParm.Add(new m_keyValue("@senderDistrict", obj_model.senderDistrict));
            //---
            ilstSqlParm.Add(new m_keyValue("@fullsenderAddress", obj_model.fullsenderAddress));
            //---
            ilstSqlParm.Add(new m_keyValue("@buyerCode", obj_model.buyerCode));
            //---
            ilstSqlParm.Add(new m_keyValue("@y", obj_model.y));
            //---
            ilstSqlParm.Add(new m_keyValue("@m", obj_model.m));
            //---
            ilstSqlParm.Add(new m_keyValue("@d", obj_model.d));
            //------
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastUser", Global.OperaUser));
            //---
            ilstSqlParm.Add(new m_keyValue("@updateLastTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            //---
            ilstSqlParm.Add(new m_keyValue("@custom1", obj_model.custom1));
            //---
            ilstSqlParm.Add(new m_keyValue("@custom2", obj_model.custom2));
            //---
            ilstSqlParm.Add(new m_keyValue("@custom3", obj_model.custom3));

            // The last-update fields are stamped from Global.OperaUser and the clock, as in the
            // other updates.
            return new m_sqlInfo(strSql.ToString(), ilstSqlParm);
        }
        /// <summary>
        /// 删除字典(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="int_id">编号</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes only the head row. Its detail rows are removed by GetSqlOfDetailDelete,
            // which Delete queues first in the same transaction.
            string strSql = @"delete from tb_sales_order_packing 
                             where id=@id";
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // The id is passed as a parameter; an id with no row deletes nothing.
            ilstSqlParm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(strSql, ilstSqlParm);
        }

        /// <summary>
        /// 删除包装盒(袋)明细(生成带参数的sql,用于事务操作)
        /// </summary>
        /// <param name="int_headId">包装盒(袋)编号</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfDetailDelete(int int_headId)
        {
            // Detail rows point to their box through headId, which holds the packing record's id.
            // Passing the same number as GetSqlOfDelete therefore clears that box's items.
            string strSql = @"delete from tb_sales_order_packing_detail  
                             where headId=@headId";
            //---
            IList<m_keyValue> ilstSqlParm = new List<m_keyValue>();
            // Zero matching detail rows is not an error: the statement just affects nothing.
            ilstSqlParm.Add(new m_keyValue("@headId", int_headId));

            return new m_sqlInfo(strSql, ilstSqlParm);
        }
        #endregion


        #region -----------public 函数------------

        /// <summary> 
        /// 从记录集中获取字典
        /// </summary>
        /// <param name="int_id">字典编号</param>
        /// <returns>字典</returns>
        public m_sales_order_packing GetModel(int int_id)
        {
            // Reads by id through the same search SQL as the lists, so the record comes from the
            // view, including its view-only columns and the masterBoxNo label that GetObject
            // builds.
            IList<m_condition> ilstSqlField = new List<m_condition>();
            ilstSqlField.Add(new m_condition("id", int_id));

            // No extra condition is needed, because the id condition alone selects the row.
            m_sqlInfo sqlInf = GetSqlOfSearch(ilstSqlField, "");

            // Only the first table of the DataSet is read; the search produces one result set.
            DataSet dsTmp = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInf.sql, sqlInf.parm);
            // With no matching row the method returns null. If several rows matched, only the
            // first would be mapped.
            if (dsTmp.Tables[0].Rows.Count > 0)
            {
                DataRow drTmp = dsTmp.Tables[0].Rows[0];
                return GetObject(drTmp);
            }

            // null means not found. Delete relies on this to report a missing box.
            return null;
        }
        /// <summary>
        /// 获取字典列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外条件</param>
        /// <returns>字典列表</returns>
        public IList<m_sales_order_packing> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // The extra condition is appended after the generated conditions, as GetSqlOfSearch
            // describes.
            m_sqlInfo sqlInf = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet dsTmp = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInf.sql, sqlInf.parm);
            // The list is created before the rows are checked, so the result is empty rather than
            // null when nothing matches, and callers can loop over it without a null check.
            IList<m_sales_order_packing> ilstObj = new List<m_sales_order_packing>();
            if (dsTmp.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drTmp in dsTmp.Tables[0].Rows)
                {
                    // Each row goes through GetObject, so the models carry the masterBoxNo label,
                    // not the raw master box number.
                    ilstObj.Add(GetObject(drTmp));
                }
            }
            return ilstObj;
        }
        /// <summary>
        /// 获取物流公司编号列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">额外条件</param>
        /// <returns>字典列表</returns>
        public IList<string> GetListLogisticsCompanyId(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Uses the distinct-id query, so each id appears once in the result.
            m_sqlInfo sqlInf = GetSqlOfLogisticsCompanyId(ilst_condition, str_extraCondition);

            DataSet dsTmp = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInf.sql, sqlInf.parm);
            IList<string> ilstObj = new List<string>();
            if (dsTmp.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drTmp in dsTmp.Tables[0].Rows)
                {
                    // Each id is returned as text through ToString. A NULL logisticsCompanyId
                    // becomes "", since DBNull's ToString returns an empty string.
                    ilstObj.Add(drTmp["logisticsCompanyId"].ToString());
                }
            }
            // An empty list, not null, is returned when no box matches.
            return ilstObj;
        }
        /// <summary>
        /// 获取表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>字典列表</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the raw result table rather than models, but changes masterBoxNo in each row
            // into the same "master (box)" label that GetObject builds.
            m_sqlInfo sqlInf = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet dsTmp = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInf.sql, sqlInf.parm);
            DataTable dtTmp = dsTmp.Tables[0];

            if (dtTmp != null)
            {
                if (dtTmp.Rows.Count > 0)
                {
                    // The rows are changed in place, so the original master box number no longer
                    // appears in the returned table's masterBoxNo column.
                    foreach (DataRow drRow in dsTmp.Tables[0].Rows)
                    {
                        if (DBConvert.ToString(drRow["masterBoxNo"]).Trim() != "")
                        {
                            // A master "B10" with box "B12" is stored as "B10 (B12)". The column
                            // must be able to hold text of that length.
                            drRow["masterBoxNo"] = DBConvert.ToString(drRow["masterBoxNo"]) + " (" + DBConvert.ToString(drRow["boxNo"]) + ")";
                        }
                        else
                        {
                            // Copies boxNo as the raw column value, so a NULL boxNo leaves
                            // masterBoxNo NULL here, while the other branch always stores a
                            // string.
                            drRow["masterBoxNo"] = drRow["boxNo"];
                        }
                    }
                }
            }
            // The returned table is the first table of the DataSet, after the masterBoxNo rewrite
            // above.
            return dtTmp;
        }
        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns>字典列表</returns>
        public DataTable GetDataTableForExistslogisticsNo()
        {
            // Finds waybill numbers used by more than one packing record, reading the base table,
            // not the view. Empty numbers are excluded, and NULLs also fail the <> '' test. Two
            // boxes both carrying W100 give one row, W100 with iCount 2; a number used on one box
            // gives no row.
            string sql = @"SELECT  logisticsNo,
                                       COUNT(*) AS iCount
                                FROM   tb_sales_order_packing
                                where logisticsNo<>''
                                GROUP  BY logisticsNo
                                HAVING COUNT(logisticsNo) > 1";

            // Runs with no parameters: the statement has no inputs and covers the whole table.
            DataSet dsTmp = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql);
            DataTable dtTmp = dsTmp.Tables[0];
            return dtTmp;
        }
        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">页索引</param>
        /// <param name="int_pageSize">页大小</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否降序</param>
        /// <returns>分页信息</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pageInfo = new m_pageInfo();
            // recordCount is the total across all pages, taken by a separate count query with the
            // same conditions. The total and the page rows come from two round trips, so rows
            // changed between them can make the two disagree.
            pageInfo.recordCount = GetCount(ilst_condition);

            //-----
            m_sqlInfo sqlInf = GetSqlOfSearch(ilst_condition, "");
            //计算
            string sql = CommonDALFun.EnablePageForSQL(
               sqlInf.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // EnablePageForSQL rewraps the search SQL for the requested page and sort. The
            // parameters from GetSqlOfSearch are passed unchanged, so the rewrapped text must keep
            // their placeholders. No extra condition is used here, unlike GetList.
            DataSet dsTmp = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, sqlInf.parm);
            // The page list starts empty, so a page past the last row gives an empty recordList,
            // not null.
            IList<m_sales_order_packing> ilstObj = new List<m_sales_order_packing>();
            if (dsTmp.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drTmp in dsTmp.Tables[0].Rows)
                {
                    ilstObj.Add(GetObject(drTmp));
                }
            }
            // recordList holds only the current page's models, while recordCount holds the
            // filtered total.
            pageInfo.recordList = ilstObj;

            return pageInfo;
        }
        /// <summary>
        /// 新增字典
        /// </summary>
        /// <param name="obj_model">对象</param>
        /// <returns>新记录编号</returns>
        public int Add(m_sales_order_packing obj_model)
        {
            m_sqlInfo sqlInf = GetSqlOfAdd(obj_model);

            // The scalar read here is the value of the trailing select @@identity in the insert
            // batch.
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, sqlInf.sql, sqlInf.parm);
            // DBConvert.ToInt32 turns that identity into the new record's id for the caller.
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// 修改字典
        /// </summary>
        /// <param name="obj_model">对象</param>
        public void Update(m_sales_order_packing obj_model)
        {
            m_sqlInfo sqlInf = GetSqlOfUpdate(obj_model);

            // Runs the full-column update as a single statement. GetSqlOfUpdate gives the same SQL
            // to callers that batch it with other statements.
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInf.sql, sqlInf.parm);
        }
        /// <summary>
        ///更新打印次数(快递单)
        /// </summary>
        /// <param name="str_JoinBoxNo">逗号分隔的箱号</param>
        public void UpdatePrintDeliverCount(string str_JoinBoxNo)
        {
            
            // All listed boxes are incremented by one UPDATE statement, so the matching rows
            // change together.
            m_sqlInfo sqlInf = GetSqlOfUpdatePrintDeliverCount(str_JoinBoxNo);

            // Runs outside any transaction; the IN parameters built for this call go with the
            // statement.
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInf.sql, sqlInf.parm);
        }
        /// <summary>
        ///更新打印次数(物流单)
        /// </summary>
        /// <param name="str_JoinBoxNo">逗号分隔的箱号</param>
        public void UpdatePrintlogisticsCount(string str_JoinBoxNo)
        {
            
            // Same as UpdatePrintDeliverCount but for the logistics-slip counter. Each call adds
            // one to every row of the listed boxes.
            m_sqlInfo sqlInf = GetSqlOfUpdatePrintlogisticsCount(str_JoinBoxNo);

            SqlHelper.ExecuteSql(StrDBConnStr, sqlInf.sql, sqlInf.parm);
        }
        /// <summary>
        /// 更新投递信息
        /// </summary>
        /// <param name="obj_model">对象</param>
        public void UpdatelogisticsNo(m_sales_order_packing obj_model)
        {
            m_sqlInfo sqlInf = GetSqlOfUpdatelogisticsNo(obj_model);

            // Updates every row whose boxNo equals the model's boxNo, not the row with the model's
            // id.
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInf.sql, sqlInf.parm);
        }
        /// <summary>
        /// 更新投递信息(用于事务操作)
        /// </summary>
        /// <param name="objIlstModel">对象集合</param>
        public m_sqlTransReturn UpdatelogisticsNoTran(IList<m_sales_order_packing> objIlstModel)
        {
            // Each m_keyValue pairs a statement (the key) with its parameter list (the value), the
            // shape that SqlHelper.ExecuteSqlTran takes.
            IList<m_keyValue> keyList = new List<m_keyValue>();

            foreach (m_sales_order_packing tb_PkgBoxDetail in objIlstModel)
            {
                // One statement per model, queued in list order. Each is chosen by that model's
                // boxNo, so two models with the same box number both update the same rows, and the
                // later one's values are written last.
                m_sqlInfo sqlInf = GetSqlOfUpdatelogisticsNo(tb_PkgBoxDetail);
                keyList.Add(new m_keyValue(sqlInf.sql, sqlInf.parm));
            }

            // The whole set goes to ExecuteSqlTran as one batch, and the m_sqlTransReturn it gives
            // is handed back to the caller. An empty input list sends an empty batch.
            return SqlHelper.ExecuteSqlTran(StrDBConnStr, keyList);
        }
        /// <summary>
        /// 更新包裹箱信息
        /// </summary>
        /// <param name="obj_model">对象</param>
        public void UpdateBillInfo(m_sales_order_packing obj_model)
        {
            m_sqlInfo sqlInf = GetSqlOfUpdateBillInfo(obj_model);

            // Leaves boxNo, boxNoGuid, logisticsfee and custom1–custom3 as they are, and chooses
            // the record by the model's id.
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInf.sql, sqlInf.parm);
        }
        /// <summary>
        /// 更新包裹箱收件人信息
        /// </summary>
        /// <param name="obj_model">对象</param>
        public void UpdateRecipientInfo(m_sales_order_packing obj_model)
        {
            m_sqlInfo sqlInf = GetSqlOfUpdateRecipientInfo(obj_model);

            // Only the columns listed in GetSqlOfUpdateRecipientInfo change; the other recipient
            // columns keep their stored values.
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInf.sql, sqlInf.parm);
        }
        /// <summary>
        /// Deletes one box and its detail rows after checking that the box exists and has no
        /// shipped mark. The checks read through GetModel, and the two deletes run together in one
        /// ExecuteSqlTran call.
        /// </summary>
        public void Delete(int int_id)
        {
            IList<m_keyValue> ilstSql = new List<m_keyValue>();

            // The record is read from the view before anything is deleted, so the shipped check
            // sees the current compeleteTime and compeleter.
            m_sales_order_packing model = this.GetModel(int_id);
            if (model == null)
            {
                // Thrown when GetModel finds no row; the message says the box does not exist.
                throw new Exception("该包装盒(袋)不存在!");
            }
            // A non-blank compeleteTime or compeleter marks the box as shipped, and the delete is
            // refused. BatchUpdateSendStatusForOrderNo with any type other than "已发货" writes "" to
            // both, which makes the box deletable again.
            if (model.compeleteTime.Trim() != "" || model.compeleter.Trim() != "")
            {
                throw new Exception("该包装盒(袋)已发货,不允许删除!");
            }
            //删除商品信息
            m_sqlInfo detailInfo = GetSqlOfDetailDelete(int_id);
            // Detail rows are queued before the head row, so within the batch the items are
            // removed first and the box row last.
            ilstSql.Add(new m_keyValue(detailInfo.sql, detailInfo.parm));

            // 删除包装盒(袋)信息
            m_sqlInfo sqlInf = GetSqlOfDelete(int_id);
            ilstSql.Add(new m_keyValue(sqlInf.sql, sqlInf.parm));

            // Both statements go to one ExecuteSqlTran call together.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstSql);
        }
        /// <summary>
        /// 更新包装盒状态(用于事务操作)
        /// </summary>
        /// <param name="ilstOrderNo">主单号列表</param>
        /// <returns></returns>
        public m_sqlTransReturn BatchUpdateSendStatusForOrderNo(IList<string> ilstOrderNo,string str_type)
        {
            // For each order number, two statements are queued: one sets
            // tb_sales_order.innerStatus, the other sets compeleteTime and compeleter on every
            // packing row of that order. All of them then run in one ExecuteSqlTran call.
            IList<m_keyValue> keyList = new List<m_keyValue>();

            // Duplicate order numbers just queue the same two updates again. An empty list sends
            // an empty batch.
            foreach (var item in ilstOrderNo)
            {
                // 更新订单内部状态
                string updateOrderInnerStatusSql = string.Format(
                                                       @"update tb_sales_order 
                                                              set innerStatus=@innerStatus  
                                                                where orderNo=@orderNo");
                // The string.Format above has no arguments, so the SQL text passes through
                // unchanged; values reach the database only as parameters.
                IList<m_keyValue> ilstUpdateOrderInnerStatusParm = new List<m_keyValue>();
                //---
                ilstUpdateOrderInnerStatusParm.Add(new m_keyValue("@orderNo", item));
               
                // A str_type of "已发货" (shipped), after trimming, sets the order status to "已发货完成";
                // any other value sets "已打包，等待发货" (packed, waiting to ship). A null str_type
                // throws NullReferenceException at Trim.
                ilstUpdateOrderInnerStatusParm.Add(new m_keyValue("@innerStatus", (str_type.Trim() == "已发货" ? "已发货完成" : "已打包，等待发货")));
                // The order-status statement is queued before the packing statement for the same
                // order number.
                keyList.Add(new m_keyValue(updateOrderInnerStatusSql, ilstUpdateOrderInnerStatusParm));

                // 更新包装盒发货信息
                string updateBoxSendSql = string.Format(
                                                       @"update tb_sales_order_packing 
                                                                set compeleteTime=@compeleteTime,
                                                                    compeleter=@compeleter  
                                                                    where orderNo=@orderNo");
                // The packing update matches by orderNo, so all boxes of the order are stamped or
                // cleared together, and an order with no boxes changes no packing rows.
                IList<m_keyValue> ilstUpdateBoxSendParm = new List<m_keyValue>();
                //---
                if (str_type.Trim() == "已发货")
                {
                    // Shipping stores the current time as "yyyy-MM-dd HH:mm:ss" text and the
                    // operator from Global.OperaUser. Delete treats these values as the shipped
                    // mark.
                    ilstUpdateBoxSendParm.Add(new m_keyValue("@compeleteTime", DBConvert.ToDateTimeByFormat(DateTime.Now, "yyyy-MM-dd HH:mm:ss")));

                    ilstUpdateBoxSendParm.Add(new m_keyValue("@compeleter", Global.OperaUser));
                }
                else
                {
                    // Any other type writes empty strings rather than NULL, which Delete's Trim()
                    // != "" test reads as not shipped.
                    ilstUpdateBoxSendParm.Add(new m_keyValue("@compeleteTime", ""));

                    ilstUpdateBoxSendParm.Add(new m_keyValue("@compeleter", ""));
                }
                // @orderNo takes the same order number as the status update above, so both
                // statements act on the same order.
                ilstUpdateBoxSendParm.Add(new m_keyValue("@orderNo", item));
                keyList.Add(new m_keyValue(updateBoxSendSql, ilstUpdateBoxSendParm));
            }
            // Returns SqlHelper's m_sqlTransReturn for the whole batch, covering both statements
            // of every order.
            return SqlHelper.ExecuteSqlTran(StrDBConnStr, keyList);
        }
        #endregion
    }
}
