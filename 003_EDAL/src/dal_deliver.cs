/*
 * Reads and writes delivery records in tb_deliver and their child rows in tb_deliver_detail,
 * tb_deliver_scan and tb_deliver_scan_detail. Static builders return an m_sqlInfo, which holds SQL
 * text and its named parameters, and the instance methods run these through SqlHelper with the
 * connection string in StrDBConnStr. Reads share GetSqlOfSearch for the query and GetObject for
 * mapping each row to an m_deliver. AddTran imports a DataTable in two steps: it inserts the
 * header rows, reloads them by import batch number to learn their ids, then inserts detail and
 * scan lines linked by importGuid. The delete methods queue child-table deletes before the header
 * delete and run them in one ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
using E.DBUtility;
using E.Common;

namespace E.DAL
{
    public class dal_deliver : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr at whatever DBManagerBase gives it, so callers using this
        /// constructor must set the connection string before running any query.
        /// </summary>
        public dal_deliver()
        {
        }
        public dal_deliver(String conn)
        {
            // Every query method here reads this connection string; nothing else in the class
            // changes it.
            this.StrDBConnStr = conn;  
        }

        #region  私有方法

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The table is fixed to tb_deliver; the field name, value and id are passed to
            // SqlHelper.IsExist unchanged.
            return SqlHelper.IsExist(this.StrDBConnStr, "tb_deliver", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 根据查询条件获取记录总数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parms;
            // GetCondition returns the where fragment and fills ilst_parms through the out
            // parameter; the two must go to GetCount together so every placeholder in the fragment
            // has a value.
            String str_sqlWhere = DBManagerBase.GetCondition(ilst_condition, out ilst_parms);
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_deliver", str_sqlWhere, ilst_parms);
        }

        /// <summary>
        /// 从DataRow中获取数据对象
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_deliver GetObject(DataRow dr_row)
        {
            m_deliver obj_model = new m_deliver();
            // The search SQL in GetSqlOfSearch does not select orderNumber, so rows from GetModel,
            // GetList and GetListForPage leave it at its default; only a table that carries the
            // column fills it.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            
            // Each of these columns is read without a check, so a row lacking any of them makes
            // the DataRow indexer throw.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.passName = DBConvert.ToString(dr_row["passName"]);
            obj_model.passDate = DBConvert.ToString(dr_row["passDate"]);
            obj_model.udate = DBConvert.ToString(dr_row["udate"]);
            obj_model.docNo = DBConvert.ToString(dr_row["docNo"]);
            obj_model.customerCode = DBConvert.ToString(dr_row["customerCode"]);
            obj_model.customerName = DBConvert.ToString(dr_row["customerName"]);
            obj_model.address = DBConvert.ToString(dr_row["address"]);
            obj_model.tel = DBConvert.ToString(dr_row["tel"]);
            obj_model.status = DBConvert.ToString(dr_row["status"]);
            obj_model.creater = DBConvert.ToString(dr_row["creater"]);
            obj_model.uremark = DBConvert.ToString(dr_row["uremark"]);
            obj_model.importDate = DBConvert.ToString(dr_row["importDate"]);
            obj_model.importGuid = DBConvert.ToString(dr_row["importGuid"]);
            obj_model.importBatchNo = DBConvert.ToString(dr_row["importBatchNo"]);
            return obj_model;
        }

        /// <summary>
        /// 根据查询条件返回查询语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_keyValue;

            StringBuilder stb_sql = new StringBuilder();
            stb_sql.Append("select ");
            // This column list has to stay in step with GetObject, which reads each of these names
            // by hand.
            stb_sql.Append("id,passName,passDate,udate,docNo,customerCode,customerName,address,tel,status,creater,uremark,importDate,importGuid,importBatchNo ");
            // The constant 1=1 means the condition fragment and the extra condition can be
            // appended as they are, whether there are many conditions or none.
            stb_sql.Append("From tb_deliver where 1=1 ");
            stb_sql.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_keyValue));
            // The extra condition is added as raw SQL text after the parameterized conditions and
            // carries no parameters of its own; GetModel and GetListForPage pass an empty string.
            stb_sql.Append(str_extraCondition);

            return new m_sqlInfo(stb_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 返回增加Model的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_deliver obj_model)
        {
            StringBuilder stb_sql = new StringBuilder();
            stb_sql.Append("insert into tb_deliver(");
            stb_sql.Append("passName,passDate,udate,docNo,customerCode,customerName,address,tel,status,creater,uremark,importDate,importGuid,importBatchNo)");
            stb_sql.Append(" values (");
            // The trailing select @@identity returns the new id as a scalar, which Add_top reads;
            // when AddTran runs the same SQL in a batch, that value is not read.
            stb_sql.Append("@passName,@passDate,@udate,@docNo,@customerCode,@customerName,@address,@tel,@status,@creater,@uremark,@importDate,@importGuid,@importBatchNo);select @@identity");
            // Parameters are matched to the placeholders by name, so each name here must match one
            // in the values clause exactly.
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@passName", obj_model.passName));
            ilst_parms.Add(new m_keyValue("@passDate", obj_model.passDate));
            ilst_parms.Add(new m_keyValue("@udate", obj_model.udate));
            ilst_parms.Add(new m_keyValue("@docNo", obj_model.docNo));
            ilst_parms.Add(new m_keyValue("@customerCode", obj_model.customerCode));
            ilst_parms.Add(new m_keyValue("@customerName", obj_model.customerName));
            ilst_parms.Add(new m_keyValue("@address", obj_model.address));
            ilst_parms.Add(new m_keyValue("@tel", obj_model.tel));
            ilst_parms.Add(new m_keyValue("@status", obj_model.status));
            ilst_parms.Add(new m_keyValue("@creater", obj_model.creater));
            ilst_parms.Add(new m_keyValue("@uremark", obj_model.uremark));
            ilst_parms.Add(new m_keyValue("@importDate", obj_model.importDate));
            ilst_parms.Add(new m_keyValue("@importGuid", obj_model.importGuid));
            ilst_parms.Add(new m_keyValue("@importBatchNo", obj_model.importBatchNo));
            return new m_sqlInfo(stb_sql.ToString(), ilst_parms);
        }

        /// <summary>
        /// Builds the insert for one detail line; headId is the tb_deliver id the line belongs to,
        /// and groupHead is copied from the imported row.
        /// </summary>
        internal static m_sqlInfo GetSqlDetailOfAdd(m_deliver_detail obj_model)
        {
            StringBuilder stb_sql = new StringBuilder();
            stb_sql.Append("insert into tb_deliver_detail(");
            stb_sql.Append("groupHead,headId,stock,goodsCode,goodsName,udesc,unit,qty,price,amount,discount,discountPrice,cost,totalCost,discountRate,discountAmount,uremark)");
            stb_sql.Append(" values (");
            stb_sql.Append("@groupHead,@headId,@stock,@goodsCode,@goodsName,@udesc,@unit,@qty,@price,@amount,@discount,@discountPrice,@cost,@totalCost,@discountRate,@discountAmount,@uremark);select @@identity");
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@groupHead", obj_model.groupHead));
            ilst_parms.Add(new m_keyValue("@headId", obj_model.headId));
            ilst_parms.Add(new m_keyValue("@stock", obj_model.stock));
            ilst_parms.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parms.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parms.Add(new m_keyValue("@udesc", obj_model.udesc));
            ilst_parms.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parms.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parms.Add(new m_keyValue("@price", obj_model.price));
            ilst_parms.Add(new m_keyValue("@amount", obj_model.amount));
            ilst_parms.Add(new m_keyValue("@discount", obj_model.discount));
            ilst_parms.Add(new m_keyValue("@discountPrice", obj_model.discountPrice));
            ilst_parms.Add(new m_keyValue("@cost", obj_model.cost));
            ilst_parms.Add(new m_keyValue("@totalCost", obj_model.totalCost));
            ilst_parms.Add(new m_keyValue("@discountRate", obj_model.discountRate));
            ilst_parms.Add(new m_keyValue("@discountAmount", obj_model.discountAmount));
            ilst_parms.Add(new m_keyValue("@uremark", obj_model.uremark));
            return new m_sqlInfo(stb_sql.ToString(), ilst_parms);
        }

        /// <summary>
        /// Builds the insert for one scan line; AddTran creates one per detail line, with the three
        /// scan counters starting at zero.
        /// </summary>
        internal static m_sqlInfo GetSqlDetailScanOfAdd(m_deliver_scan obj_model)
        {
            StringBuilder stb_sql = new StringBuilder();
            stb_sql.Append("insert into tb_deliver_scan(");
            stb_sql.Append("headId,goodsCode,goodsName,udesc,unit,totalQty,totalScan1Qty,totalScan2Qty,totalScan3Qty,status,uremark,downloadNo)");
            stb_sql.Append(" values (");
            stb_sql.Append("@headId,@goodsCode,@goodsName,@udesc,@unit,@totalQty,@totalScan1Qty,@totalScan2Qty,@totalScan3Qty,@status,@uremark,@downloadNo);select @@identity");
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@headId", obj_model.headId));
            ilst_parms.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parms.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parms.Add(new m_keyValue("@udesc", obj_model.udesc));
            ilst_parms.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parms.Add(new m_keyValue("@totalQty", obj_model.totalQty));
            ilst_parms.Add(new m_keyValue("@totalScan1Qty", obj_model.totalScan1Qty));
            ilst_parms.Add(new m_keyValue("@totalScan2Qty", obj_model.totalScan2Qty));
            ilst_parms.Add(new m_keyValue("@totalScan3Qty", obj_model.totalScan3Qty));
            ilst_parms.Add(new m_keyValue("@status", obj_model.status));
            ilst_parms.Add(new m_keyValue("@uremark", obj_model.uremark));
            ilst_parms.Add(new m_keyValue("@downloadNo", obj_model.downloadNo));
            return new m_sqlInfo(stb_sql.ToString(), ilst_parms);
        }

        /// <summary>
        /// 返回修改Model的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_deliver obj_model)
        {
            // The set list leaves out importBatchNo and orderNumber, so an update keeps the stored
            // batch number; the row is chosen by obj_model.id, and an id that matches no row
            // changes nothing.
            StringBuilder stb_sql = new StringBuilder();
            stb_sql.Append("update tb_deliver set ");
            stb_sql.Append("passName=@passName,");
            stb_sql.Append("passDate=@passDate,");
            stb_sql.Append("udate=@udate,");
            stb_sql.Append("docNo=@docNo,");
            stb_sql.Append("customerCode=@customerCode,");
            stb_sql.Append("customerName=@customerName,");
            stb_sql.Append("address=@address,");
            stb_sql.Append("tel=@tel,");
            stb_sql.Append("status=@status,");
            stb_sql.Append("creater=@creater,");
            stb_sql.Append("uremark=@uremark,");
            stb_sql.Append("importDate=@importDate,");
            stb_sql.Append("importGuid=@importGuid");
            stb_sql.Append(" where id=@id ");

            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@id", obj_model.id));
            ilst_parms.Add(new m_keyValue("@passName", obj_model.passName));
            ilst_parms.Add(new m_keyValue("@passDate", obj_model.passDate));
            ilst_parms.Add(new m_keyValue("@udate", obj_model.udate));
            ilst_parms.Add(new m_keyValue("@docNo", obj_model.docNo));
            ilst_parms.Add(new m_keyValue("@customerCode", obj_model.customerCode));
            ilst_parms.Add(new m_keyValue("@customerName", obj_model.customerName));
            ilst_parms.Add(new m_keyValue("@address", obj_model.address));
            ilst_parms.Add(new m_keyValue("@tel", obj_model.tel));
            ilst_parms.Add(new m_keyValue("@status", obj_model.status));
            ilst_parms.Add(new m_keyValue("@creater", obj_model.creater));
            ilst_parms.Add(new m_keyValue("@uremark", obj_model.uremark));
            ilst_parms.Add(new m_keyValue("@importDate", obj_model.importDate));
            ilst_parms.Add(new m_keyValue("@importGuid", obj_model.importGuid));
            return new m_sqlInfo(stb_sql.ToString(), ilst_parms);
        }

        /// <summary>
        /// 返回删除数据的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Deletes only the header row; Delete and DeleteByTran queue the child deletes ahead
            // of this one.
            string str_sql = @"delete from tb_deliver 
                             where id=@id";
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_parms);
        }

        internal static m_sqlInfo GetSqlOfDetailDelete(int int_headId)
        {
            // Removes every detail line whose headId equals the given tb_deliver id.
            string str_sql = @"delete from tb_deliver_detail 
                             where headId=@headId";
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@headId", int_headId));
            return new m_sqlInfo(str_sql, ilst_parms);
        }

        internal static m_sqlInfo GetSqlOfScanDelete(int int_headId)
        {
            // Removes every scan line whose headId equals the given tb_deliver id.
            string str_sql = @"delete from tb_deliver_scan 
                             where headId=@headId";
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@headId", int_headId));
            return new m_sqlInfo(str_sql, ilst_parms);
        }

        internal static m_sqlInfo GetSqlOfDeliverScanDetailDelete(int int_headId)
        {
            // Removes every scan-detail row whose headId equals the given tb_deliver id; only
            // DeleteByTran uses it.
            string str_sql = @"delete from tb_deliver_scan_detail 
                             where headId=@headId";
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@headId", int_headId));
            return new m_sqlInfo(str_sql, ilst_parms);
        }
        #endregion

        #region  公有方法
        /// <summary>
        /// 根据ID得到一个对象实体
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public m_deliver GetModel(int int_id)
        {
            // A single condition on id goes through the same search SQL as the list queries, so
            // the result has the same columns GetObject expects.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
             
            // Takes the first row if the query returns any; returns null when no row has this id,
            // so callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = ds.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据查询条件获取查询结果
        /// </summary>
        /// <param name="ilst_condition"></param>
        public IList<m_deliver> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // When nothing matches, the result is an empty list, not null.
            IList<m_deliver> ilst_model = new List<m_deliver>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr_row));//添加到返回列表
                }
            }
            return ilst_model;
        }


        /// <summary>
        /// 根据查询条件获取DataTable
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_list = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the raw table with the columns chosen in GetSqlOfSearch; AddTran uses it to
            // find the ids of newly inserted headers.
            return ds_list.Tables[0];
        }

         /// <summary>
        /// 根据查询条件获取查询结果
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The total comes from a separate count query with the same conditions, so it counts
            // every matching row, not just the rows on this page.
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //获取带分页功能的SQL
            String str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_sql, obj_sqlInfo.parm);

            IList<m_deliver> ilst_model = new List<m_deliver>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr_row));//添加到返回列表
                }
            }
            obj_pageInfo.recordList = ilst_model;

            return obj_pageInfo;
        }

        /// <summary>
        /// Imports one batch: returns 0 for a null or empty table and 1 once both transactions have
        /// run; every row must carry groupHead, importGuid, importBatchNo and the other columns
        /// read below.
        /// </summary>
        public int AddTran(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) return 0;
            IList<m_condition> ilst_condition = new List<m_condition>();
            DataTable dt_his = new DataTable();
            IList<m_keyValue> ilst_value = new List<m_keyValue>();
            int num = 0;
            // The batch number is taken from the first row only and written to every header, so
            // the second pass can reload exactly this batch's headers.
            string importBatchNo = DBConvert.ToString(dt.Rows[0]["importBatchNo"]);
            foreach (DataRow dr in dt.Rows)
            {
                // Only header rows create a tb_deliver record. Every row, header or not, still
                // becomes a detail line and a scan line in the second pass.
                if (DBConvert.ToString(dr["groupHead"]) == "1")
                {
                    m_deliver deliver = new m_deliver();
                    // num counts header rows in table order; for rows with groupHead 1,0,0,1 the
                    // two headers get orderNumber 1 and 2. GetSqlOfAdd does not insert
                    // orderNumber.
                    num++;
                    deliver.orderNumber = num;
                    deliver.passName = DBConvert.ToString(dr["passName"]);
                    deliver.udate = DBConvert.ToString(dr["udate"]);
                    deliver.docNo = DBConvert.ToString(dr["docNo"]);
                    deliver.customerCode = DBConvert.ToString(dr["customerCode"]);
                    deliver.customerName = DBConvert.ToString(dr["customerName"]);
                    deliver.address = "";
                    deliver.tel = "";
                    // The header remark comes from the zyremark column, while detail lines take
                    // their remark from uremark.
                    deliver.uremark = DBConvert.ToString(dr["zyremark"]);
                    deliver.creater = DBConvert.ToString(dr["creater"]);
                    deliver.passDate = DBConvert.ToString(dr["passDate"]);
                    // Each new header starts with the status literal set here; the scan lines
                    // created below start with an empty status.
                    deliver.status = "未完成";
                    deliver.importDate = DBConvert.ToString(dr["importDate"]);
                    deliver.importGuid = DBConvert.ToString(dr["importGuid"]);
                    deliver.importBatchNo = importBatchNo;
                    
                    m_sqlInfo sqlInfo = GetSqlOfAdd(deliver);
                    ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
                }
            }
            // The headers are inserted in their own transaction first because the detail and scan
            // lines need the ids that these inserts create.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_value, null);
            
            ilst_condition.Add(new m_condition("importBatchNo", importBatchNo));
            // Reloads every tb_deliver row with this batch number, including any already stored
            // under the same number, to map importGuid to id.
            dt_his = this.GetDataTable(ilst_condition, "");
            
            ilst_value = new List<m_keyValue>();
            foreach (DataRow dr in dt.Rows)
            {
                m_deliver_detail m = new m_deliver_detail();
                m.groupHead = DBConvert.ToInt32(dr["groupHead"]);
                // A detail row gets the id of the first reloaded header with the same importGuid;
                // quotes are doubled for the Select filter. For example, a header saved with id 57
                // and importGuid G gives headId 57 to every row with importGuid G. If no header
                // matches, indexing [0] throws and the second transaction never runs.
                m.headId = DBConvert.ToInt32(dt_his.Select("importGuid='" + DBConvert.ToString(dr["importGuid"]).Replace("'", "''") + "'")[0]["id"]);
                m.stock = DBConvert.ToString(dr["stock"]);
                m.goodsCode = DBConvert.ToString(dr["goodsCode"]);
                m.goodsName = DBConvert.ToString(dr["goodsName"]);
                m.udesc = DBConvert.ToString(dr["udesc"]);
                m.unit = DBConvert.ToString(dr["unit"]);
                // Quantities, prices and amounts are copied as strings, unconverted.
                m.qty = DBConvert.ToString(dr["qty"]);
                m.price = DBConvert.ToString(dr["price"]);
                m.amount = DBConvert.ToString(dr["amount"]);
                m.discount = DBConvert.ToString(dr["discount"]);
                m.discountPrice = DBConvert.ToString(dr["discountPrice"]);
                m.cost = DBConvert.ToString(dr["cost"]);
                m.totalCost = DBConvert.ToString(dr["totalCost"]);
                m.discountRate = DBConvert.ToString(dr["discountRate"]);
                m.discountAmount = DBConvert.ToString(dr["discountAmount"]);
                m.uremark = DBConvert.ToString(dr["uremark"]);


                m_sqlInfo sqlInfo = GetSqlDetailOfAdd(m);
                ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));

                // Each detail line gets a matching scan line with the same headId and goods
                // fields; totalQty copies qty.
                m_deliver_scan scan = new m_deliver_scan();
                scan.headId = m.headId;
                scan.goodsCode = m.goodsCode;
                scan.goodsName = m.goodsName;
                scan.udesc = m.udesc;
                scan.unit = m.unit;
                scan.totalQty = m.qty;
                scan.totalScan1Qty = "0";
                scan.totalScan2Qty = "0";
                scan.totalScan3Qty = "0";
                scan.status = "";
                scan.uremark = "";
                scan.downloadNo = "";
                sqlInfo = GetSqlDetailScanOfAdd(scan);
                ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            // All detail and scan inserts for the batch run in this second ExecuteSqlTran call,
            // separate from the header inserts.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_value, null);
            // The result is 1 no matter how many headers or lines were written.
            return 1;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        public int Add_top(m_deliver obj_model)
        {
            // Returns the new id read from select @@identity and converted with DBConvert.ToInt32;
            // orderNumber is not stored.
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            Object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="obj_model"></param>
        public void Update(m_deliver obj_model)
        {
            // Writes all fields listed in GetSqlOfUpdate to the row whose id is obj_model.id.
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Queues the detail delete before the header delete and runs both in one
            // ExecuteSqlTran call; unlike DeleteByTran, it does not touch the scan tables.
            IList<m_keyValue> ilst_value = new List<m_keyValue>();
            m_sqlInfo sqlInfo = GetSqlOfDetailDelete(int_id);
            ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            sqlInfo = GetSqlOfDelete(int_id);
            ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));

            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_value, null);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list does nothing at all.
            if (ilst_idList.Count == 0)
            {
            }
            else
            {
                IList<m_keyValue> ilst_value = new List<m_keyValue>();
                // For each id, four deletes are queued, child tables first: scan detail, scan,
                // detail, then header. Two ids give eight statements, all in one ExecuteSqlTran
                // call.
                for (int i2 = 0; i2 < ilst_idList.Count; i2++)
                {
                    m_sqlInfo sqlInfo = GetSqlOfDeliverScanDetailDelete(ilst_idList[i2]);
                    ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
                    sqlInfo = GetSqlOfScanDelete(ilst_idList[i2]);
                    ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
                    sqlInfo = GetSqlOfDetailDelete(ilst_idList[i2]);
                    ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
                    sqlInfo = GetSqlOfDelete(ilst_idList[i2]);
                    ilst_value.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
                }
                SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_value, null);
            }
        }

        #endregion

    }
}
