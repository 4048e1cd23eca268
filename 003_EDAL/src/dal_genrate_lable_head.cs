/*
 * Reads and writes label-generation batch heads in tb_genrate_lable_head and their per-serial rows
 * in tb_genrate_lable_detail through SqlHelper, using the connection string held by the
 * DBManagerBase base. Static GetSqlOf* builders return an m_sqlInfo pair of SQL text and
 * parameters, which the instance methods then execute. Every search goes through GetSqlOfSearch,
 * and its rows are mapped by GetObject. Add reserves a consecutive serial range for one
 * productTypeCode, supplierCode, yearCode and monthCode key, stores the head, and then queues one
 * detail row per serial in a single ExecuteSqlTran call. Both delete paths remove a head's detail
 * rows before the head itself.
 */
using E.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using E.Model.common;
using E.Common;
using E.Model;

namespace E.DAL
{
    public class dal_genrate_lable_head : cmn_fun.DBManagerBase
    {
        public dal_genrate_lable_head()
        {
        }
        /// <summary>
        /// Puts the given connection string on the base class, where every query method here reads
        /// it through StrDBConnStr.
        /// </summary>
        public dal_genrate_lable_head(string conn)
        {
            base.StrDBConnStr = conn;
        }
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Hands the field, value and int_id through unchanged to SqlHelper.IsExist, with the
            // table fixed to tb_genrate_lable_head.
            return SqlHelper.IsExist(base.StrDBConnStr, "tb_genrate_lable_head", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 根据条件返回记录数
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>查询出的记录条数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // This is the same GetCondition call that GetSqlOfSearch makes, so a count and a
            // search with the same conditions share one filter text and parameter list.
            string str_sqlWhere = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(base.StrDBConnStr, "tb_genrate_lable_head", str_sqlWhere, ilst_parm);
        }

        private m_genrate_lable_head GetObject(DataRow dr_row)
        {
            m_genrate_lable_head model = new m_genrate_lable_head();
            // The select list built by GetSqlOfSearch has no orderNumber column, so orderNumber is
            // read only when the query that produced the row adds that column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.docNo = DBConvert.ToString(dr_row["docNo"]);
            model.productCode = DBConvert.ToString(dr_row["productCode"]);
            model.item = DBConvert.ToString(dr_row["item"]);
            model.model = DBConvert.ToString(dr_row["model"]);
            model.manufacturer = DBConvert.ToString(dr_row["manufacturer"]);
            model.manufactureDate = DBConvert.ToString(dr_row["manufactureDate"]);
            model.origin = DBConvert.ToString(dr_row["origin"]);
            model.productTypeCode = DBConvert.ToString(dr_row["productTypeCode"]);
            model.supplierCode = DBConvert.ToString(dr_row["supplierCode"]);
            model.yearCode = DBConvert.ToString(dr_row["yearCode"]);
            model.monthCode = DBConvert.ToString(dr_row["monthCode"]);
            model.snFrom = DBConvert.ToInt32(dr_row["snFrom"]);
            model.snTo = DBConvert.ToInt32(dr_row["snTo"]);
            model.snQty = DBConvert.ToInt32(dr_row["snQty"]);
            model.creator = DBConvert.ToString(dr_row["creator"]);
            // A NULL createDate is skipped, so the model keeps whatever default value it starts
            // with for that field.
            if (dr_row["createDate"] != DBNull.Value)
            {
                model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            return model;
        }
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // The where 1=1 makes the WHERE clause valid even when nothing follows it, so the
            // condition text and extra text can be appended directly. str_extraCondition is
            // appended raw as SQL and gets no parameters; GetModel and GetListForPage pass an
            // empty string here.
            strSql.Append(@"select id,docNo,productCode,item,model,manufacturer,manufactureDate,origin,productTypeCode,supplierCode,yearCode,monthCode,snFrom,snTo,snQty,creator,createDate  
                              From tb_genrate_lable_head where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

  

        internal static m_sqlInfo GetSqlOfAdd(m_genrate_lable_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_genrate_lable_head(");
            strSql.Append("docNo,productCode,item,model,manufacturer,manufactureDate,origin,productTypeCode,supplierCode,yearCode,monthCode,snFrom,snTo,snQty,creator,createDate)");
            strSql.Append(" values (");
            strSql.Append("@docNo,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@productTypeCode,@supplierCode,@yearCode,@monthCode,@snFrom,@snTo,@snQty,@creator,@createDate);select @@identity");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@docNo", obj_model.docNo));
            ilst_parm.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_parm.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parm.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parm.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            ilst_parm.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parm.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parm.Add(new m_keyValue("@monthCode", obj_model.monthCode));
            ilst_parm.Add(new m_keyValue("@snFrom", obj_model.snFrom));
            ilst_parm.Add(new m_keyValue("@snTo", obj_model.snTo));
            ilst_parm.Add(new m_keyValue("@snQty", obj_model.snQty));
            ilst_parm.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// Updates one head by id: its descriptive fields and its snFrom/snTo range. snQty, creator
        /// and createDate keep their stored values, and detail rows already generated for the head
        /// are not touched.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_genrate_lable_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_genrate_lable_head set ");
            strSql.Append("docNo=@docNo,");
            strSql.Append("productCode=@productCode,");
            strSql.Append("item=@item,");
            strSql.Append("model=@model,");
            strSql.Append("manufacturer=@manufacturer,");
            strSql.Append("manufactureDate=@manufactureDate,");
            strSql.Append("origin=@origin,");
            strSql.Append("productTypeCode=@productTypeCode,");
            strSql.Append("supplierCode=@supplierCode,");
            strSql.Append("yearCode=@yearCode,");
            strSql.Append("monthCode=@monthCode,");
            strSql.Append("snFrom=@snFrom,");
            strSql.Append("snTo=@snTo");

            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@docNo", obj_model.docNo));
            ilst_parm.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_parm.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parm.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parm.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            ilst_parm.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parm.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parm.Add(new m_keyValue("@monthCode", obj_model.monthCode));
            ilst_parm.Add(new m_keyValue("@snFrom", obj_model.snFrom));
            ilst_parm.Add(new m_keyValue("@snTo", obj_model.snTo));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string str_sql = @"delete from tb_genrate_lable_head 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }
        /// <summary>
        /// Removes every detail row whose headId matches, that is, the serial rows that Add
        /// generated for that head.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDetailDelete(int int_headId)
        {
            string str_sql = @"delete from tb_genrate_lable_detail 
                             where headId=@headId";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@headId", int_headId));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        public int GetGenCount(m_genrate_lable_head obj_model)
        {

            // Sums snQty over all heads that share obj_model's four code fields, giving the total
            // serial count issued for that key. Only those four fields of obj_model are read.
            string strSql = @"SELECT sum(snQty)
                                                FROM   tb_genrate_lable_head
                                                WHERE  productTypeCode = @productTypeCode 
                                                       and supplierCode = @supplierCode 
                                                       and yearCode = @yearCode 
                                                       and monthCode = @monthCode";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            ilst_parm.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parm.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parm.Add(new m_keyValue("@monthCode", obj_model.monthCode));

            return DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(base.StrDBConnStr, strSql, ilst_parm));
        }
        /// <summary>
        /// 根据主键返回实体对象
        /// </summary>
        /// <param name="int_id">主键</param>
        /// <returns>实体对象</returns>
        public m_genrate_lable_head GetModel(int int_id)
        {
            // Uses the common search path with an id condition. It returns null when no row
            // matches and otherwise maps only the first row.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetObject(dr);
            }
            return null;
        }
        /// <summary>
        /// 返回符合要求的列表
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">附加条件</param>
        /// <returns>符合要求的列表</returns>
        public IList<m_genrate_lable_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_genrate_lable_head> lst = new List<m_genrate_lable_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lst.Add(GetObject(dr));
                }
            }
            return lst;
        }
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the first result table without mapping it, with the columns of the
            // GetSqlOfSearch select list.
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return ds.Tables[0];
        }

        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_info = new m_pageInfo();
            // recordCount comes from a separate GetCount query on the same conditions. The rows
            // come from the search SQL wrapped by EnablePageForSQL for the requested page, order
            // field and direction, and the search parameters are reused unchanged with the wrapped
            // SQL.
            obj_info.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string sql = cmn_fun.CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sql, sqlInfo.parm);
            IList<m_genrate_lable_head> lst = new List<m_genrate_lable_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lst.Add(GetObject(row));
                }
            }
            obj_info.recordList = lst;
            return obj_info;
        }

        public int Add(m_genrate_lable_head obj_model)
        {
            // A batch with a zero or negative quantity writes nothing and returns 0 instead of an
            // id.
            if (obj_model.snQty < 1) return 0;
            //查询当前已经产生的最大流水号
            string strSql = @"SELECT TOP 1 snTo 
                                                FROM   tb_genrate_lable_head
                                                WHERE  productTypeCode = @productTypeCode 
                                                       and supplierCode = @supplierCode 
                                                       and yearCode = @yearCode 
                                                       and monthCode = @monthCode  
                                                ORDER  BY snTo DESC ";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            ilst_parm.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parm.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parm.Add(new m_keyValue("@monthCode", obj_model.monthCode));

            int snTo = DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(base.StrDBConnStr, strSql, ilst_parm));
            // Worked example: if the largest snTo stored for the key is 120 and snQty is 5, this
            // gives snFrom 121 and snTo 125.
            obj_model.snFrom = snTo + 1;
            obj_model.snTo = snTo + obj_model.snQty;

            // The insert takes the serial range again from the last snTo in the same statement,
            // under an update lock, so two batches for one key never share serials; the stored
            // range is read back for the detail rows generated below.
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            // The range is derived from isnull(max(snTo),0). With no earlier head for the key the
            // batch starts at 1, so snQty 10 gives 1 to 10; otherwise it continues after the
            // highest snTo. The parameters come from GetSqlOfAdd, so creator and createDate are
            // set the same way as in Add_top.
            string sqlReserve = @"insert into tb_genrate_lable_head(
                                  docNo,productCode,item,model,manufacturer,manufactureDate,origin,productTypeCode,supplierCode,yearCode,monthCode,snFrom,snTo,snQty,creator,createDate)
                                  select @docNo,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@productTypeCode,@supplierCode,@yearCode,@monthCode,
                                         isnull(max(snTo),0)+1,isnull(max(snTo),0)+@snQty,@snQty,@creator,@createDate
                                  FROM   tb_genrate_lable_head WITH (UPDLOCK, HOLDLOCK)
                                  WHERE  productTypeCode = @productTypeCode 
                                         and supplierCode = @supplierCode 
                                         and yearCode = @yearCode 
                                         and monthCode = @monthCode";
            object obj_result = SqlHelper.ExecuteForScalar(base.StrDBConnStr, sqlReserve, sqlInfo.parm);
            int int_id = DBConvert.ToInt32(obj_result);
            m_genrate_lable_head obj_saved = GetModel(int_id);
            obj_model.snFrom = obj_saved.snFrom;
            obj_model.snTo = obj_saved.snTo;


            IList<m_keyValue> ilst_model = new List<m_keyValue>();
            IList<m_keyValue> ilst_parm1 = null;
            string sqlInsert = @"insert into tb_genrate_lable_detail(
                                        headId,productCode,item,model,manufacturer,manufactureDate,origin,SN,SNText,isPrint,againPrint )
                                        values (
                                        @headId,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@SN,@SNText,@isPrint,@againPrint);select @@identity";
            // Each serial text is the four codes joined in fixed order, followed by CommonFun.to33
            // of the serial number. The four codes are taken from obj_model as the caller passed
            // them.
            string format = obj_model.productTypeCode + obj_model.supplierCode + obj_model.yearCode + obj_model.monthCode + "{0}";
            // The loop includes both ends, so it yields snTo - snFrom + 1 rows, which equals
            // snQty; a range of 121 to 125 queues five detail inserts.
            for (int int_i = obj_model.snFrom; int_i <= obj_model.snTo; int_i++)
            {
                string snText = string.Format(format, CommonFun.to33(int_i));
                ilst_parm1 = new List<m_keyValue>();
                ilst_parm1.Add(new m_keyValue("headId", int_id));
                ilst_parm1.Add(new m_keyValue("productCode", obj_model.productCode));
                ilst_parm1.Add(new m_keyValue("item", obj_model.item));
                ilst_parm1.Add(new m_keyValue("model", obj_model.model));
                ilst_parm1.Add(new m_keyValue("manufacturer", obj_model.manufacturer));
                // The head keeps manufactureDate as the caller's string. Each detail row instead
                // gets it parsed by DBConvert.ToDateTime and rewritten in yyyy.MM.dd form.
                ilst_parm1.Add(new m_keyValue("manufactureDate", DBConvert.ToDateTime(obj_model.manufactureDate).ToString("yyyy.MM.dd")));
                ilst_parm1.Add(new m_keyValue("origin", obj_model.origin));
                // SN and SNText both receive the same generated text, and isPrint and againPrint
                // both start as "0".
                ilst_parm1.Add(new m_keyValue("SN", snText));
                ilst_parm1.Add(new m_keyValue("SNText", snText));
                ilst_parm1.Add(new m_keyValue("isPrint", "0"));
                ilst_parm1.Add(new m_keyValue("againPrint", "0"));
                // Each queued entry pairs the insert text, as the key, with its own parameter
                // list. ilst_parm1 is created afresh on every pass, so no two entries share a
                // list.
                ilst_model.Add(new m_keyValue(sqlInsert, ilst_parm1));
            }
            // All detail inserts go to ExecuteSqlTran in one call. The head row was already
            // written by its own separate call above.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_model, null);
            return int_id;
        }
        public int Add_top(m_genrate_lable_head obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj_result = SqlHelper.ExecuteForScalar(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return DBConvert.ToInt32(obj_result);
        }
        public void Update(m_genrate_lable_head obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        public void Delete(int int_id)
        {
            IList<m_keyValue> list = new List<m_keyValue>();
            // The detail delete is queued ahead of the head delete in the same ExecuteSqlTran
            // list, so no detail row is left with a headId whose head is gone.
            m_sqlInfo sqlInfoDetail = GetSqlOfDetailDelete(int_id);
            list.Add(new m_keyValue(sqlInfoDetail.sql, sqlInfoDetail.parm));
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            list.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(StrDBConnStr, list, null);
        }
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty id list returns without touching the database.
            if (ilst_idList.Count == 0)
            { return; }
            IList<m_keyValue> list = new List<m_keyValue>();
            // Each id adds its detail delete followed by its head delete, so n ids send 2n
            // statements in one ExecuteSqlTran call. A repeated id simply queues both deletes
            // again.
            for (int int_i = 0; int_i < ilst_idList.Count; int_i++)
            {
                m_sqlInfo sqlInfoDetail = GetSqlOfDetailDelete(ilst_idList[int_i]);
                list.Add(new m_keyValue(sqlInfoDetail.sql, sqlInfoDetail.parm));
                m_sqlInfo sqlInfo = GetSqlOfDelete(ilst_idList[int_i]);
                list.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }

            SqlHelper.ExecuteSqlTran(StrDBConnStr, list, null);
        }
    }
}
