/*
 * Reads label detail rows from the view v_genrate_lable_detail and writes them to the table
 * tb_genrate_lable_detail, using m_genrate_lable_detail as the model. Each operation first gets an
 * m_sqlInfo (SQL text plus m_keyValue parameters) from a static GetSqlOf* builder, runs it through
 * SqlHelper with StrDBConnStr, and maps any rows back with GetObject. Exists, GetCount and every
 * search query read the view, while insert, update, print-count and delete statements target the
 * table. A column added to the table must therefore also be in the view before this class can read
 * it back. Filters come as m_condition lists turned into SQL by the inherited GetCondition.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using E.DBUtility;//Please add references
using E.Common;
using E.Model.common;
using E.Model;
using E.DAL.cmn_fun;

namespace E.DAL
{
    /// <summary>
    /// 数据访问类:dal_genrate_lable_detail
    /// </summary>
    public class dal_genrate_lable_detail : E.DAL.cmn_fun.DBManagerBase
    {
        public dal_genrate_lable_detail()
        { }
        /// <summary>
        /// Keeps the connection string used by every SqlHelper call here.
        /// </summary>
        public dal_genrate_lable_detail(string conn)
        {
            this.StrDBConnStr = conn;
        }

        /// <summary>
        /// Checks against the view, not the table, so it sees only rows the view exposes.
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(StrDBConnStr, "v_genrate_lable_detail", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// Counts view rows matching the conditions, passing the fragment and its parameters
        /// together.
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_condition_keyValue = null;
            string str_sqlCondition = GetCondition(ilst_condition, out ilst_condition_keyValue);

            return SqlHelper.GetCount(StrDBConnStr, "v_genrate_lable_detail", str_sqlCondition, ilst_condition_keyValue);
        }

        #region 基础方法

        /// <summary>
        /// Maps one row to the model. orderNumber and docNo are read only when the row's table has
        /// those columns; the search SQL here selects docNo but never orderNumber. Every other
        /// listed column must be present, or the DataRow indexer throws.
        /// </summary>
        private m_genrate_lable_detail GetObject(DataRow dr_row)
        {
            m_genrate_lable_detail obj_model = new m_genrate_lable_detail();
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("docNo"))
            {
                obj_model.docNo = DBConvert.ToString(dr_row["docNo"]);
            }

            obj_model.id =DBConvert.ToInt32(dr_row["id"]);
            obj_model.headId = DBConvert.ToInt32(dr_row["headId"]);
            obj_model.productCode = DBConvert.ToString(dr_row["productCode"]);
            obj_model.item = DBConvert.ToString(dr_row["item"]);
            obj_model.model = DBConvert.ToString(dr_row["model"]);
            obj_model.manufacturer = DBConvert.ToString(dr_row["manufacturer"]);
            obj_model.manufactureDate = DBConvert.ToString(dr_row["manufactureDate"]);
            obj_model.origin = DBConvert.ToString(dr_row["origin"]);
            obj_model.SN = DBConvert.ToString(dr_row["SN"]);
            obj_model.SNText = DBConvert.ToString(dr_row["SNText"]);
            obj_model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
            obj_model.againPrint = DBConvert.ToInt32(dr_row["againPrint"]);
            return obj_model;
        }

        /// <summary>
        /// Builds the shared select on the view. "where 1=1" lets condition fragments be appended
        /// unchanged. str_extraCondition follows them verbatim as further SQL, and no parameters of
        /// its own are bound.
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,
                                                  string str_extraCondition)
        {
            IList<m_keyValue> ilst_condition_keyValue = null;
            var str_sql = new StringBuilder();
            str_sql.Append(@"select id,docNo,headId,productCode,item,model,manufacturer,manufactureDate,origin,SN,SNText,isPrint,againPrint 
                          From v_genrate_lable_detail where 1=1 ");
            str_sql.Append(GetCondition(ilst_condition, out ilst_condition_keyValue));
            str_sql.Append(str_extraCondition);
            return new m_sqlInfo(str_sql.ToString(), ilst_condition_keyValue);
        }

        internal static m_sqlInfo GetSqlOfAdd(m_genrate_lable_detail obj_model)
        {
            var str_sql = new StringBuilder();
            str_sql.Append("insert into tb_genrate_lable_detail(");
            str_sql.Append("headId,productCode,item,model,manufacturer,manufactureDate,origin,SN,SNText,isPrint,againPrint)");
            str_sql.Append(" values (");
            str_sql.Append("@headId,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@SN,@SNText,@isPrint,@againPrint);select @@identity");

            var ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@headId", obj_model.headId));
            ilst_keyValue.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
            ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
            ilst_keyValue.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_keyValue.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_keyValue.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_keyValue.Add(new m_keyValue("@SN", obj_model.SN));
            ilst_keyValue.Add(new m_keyValue("@SNText", obj_model.SNText));
            ilst_keyValue.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_keyValue.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Overwrites every writable column of the row whose id is obj_model.id, including isPrint
        /// and againPrint. Each placeholder needs its matching list entry.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_genrate_lable_detail obj_model)
        {
            var str_sql = new StringBuilder();
            str_sql.Append("update tb_genrate_lable_detail set ");
            str_sql.Append("headId=@headId,");
            str_sql.Append("productCode=@productCode,");
            str_sql.Append("item=@item,");
            str_sql.Append("model=@model,");
            str_sql.Append("manufacturer=@manufacturer,");
            str_sql.Append("manufactureDate=@manufactureDate,");
            str_sql.Append("origin=@origin,");
            str_sql.Append("SN=@SN,");
            str_sql.Append("SNText=@SNText,");
            str_sql.Append("isPrint=@isPrint,");
            str_sql.Append("againPrint=@againPrint");
            str_sql.Append(" where id=@id ");
            var ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new m_keyValue("@headId", obj_model.headId));
            ilst_keyValue.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
            ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
            ilst_keyValue.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_keyValue.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_keyValue.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_keyValue.Add(new m_keyValue("@SN", obj_model.SN));
            ilst_keyValue.Add(new m_keyValue("@SNText", obj_model.SNText));
            ilst_keyValue.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_keyValue.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Builds an update that adds one to isPrint for each id in a comma-separated list. Each
        /// piece is trimmed of spaces and single quotes and kept only if it parses as an int. Only
        /// the re-formatted integers are joined into the in list, so no raw input text reaches the
        /// SQL. Example: "12, '7',x" gives "id in (12,7)", and x is dropped.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
            var ilst_safeId = new List<string>();
            foreach (var str_oneId in (str_JoinId ?? "").Split(','))
            {
                int int_oneId;
                if (int.TryParse(str_oneId.Trim(' ', '\''), out int_oneId))
                {
                    ilst_safeId.Add(int_oneId.ToString());
                }
            }
            var str_sql = new StringBuilder();
            str_sql.Append("update tb_genrate_lable_detail set ");
            // isnull treats a never-printed NULL as 0, so the first print sets isPrint to 1;
            // NULL+1 would stay NULL.
            str_sql.Append("isPrint=isnull(isPrint,0)+1");
            // The only parameter is @id bound to 1, so 1=@id is always true and the in list alone
            // picks the rows.
            str_sql.Append(" where 1=@id ");
            str_sql.Append("  and id in (" + string.Join(",", ilst_safeId) + ") ");
            var ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", 1));
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Builds the delete of one row by id. Delete uses it once, and DeleteByTran uses it once
        /// per id.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            var str_sql = @"delete from tb_genrate_lable_detail 
                             where id=@id";
            var ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }



        #endregion


        #region  BasicMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_genrate_lable_detail GetModel(int int_id)
        {
            // Looks up one row by id through the view and returns the first match, or null when
            // there is none.
            var ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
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
        /// Runs the search and maps every row; no matches gives an empty list.
        /// </summary>
        public IList<m_genrate_lable_detail> GetList(IList<m_condition> ilst_condition,
                                                string str_extraCondition)
        {
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            var iList = new List<m_genrate_lable_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    iList.Add(GetObject(dr_row));
                }
            }
            return iList;
        }

        /// <summary>
        /// Runs the same search but returns the raw first table with all selected columns.
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition,
                                                string str_extraCondition)
        {
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }
        /// <summary>
        /// Returns a page plus the total count. GetCount runs first with the same conditions. The
        /// search SQL is then wrapped by CommonDALFun.EnablePageForSQL with the page index, size,
        /// order field and direction, and run with the same parameters. These are two separate
        /// queries, so the count and the page can disagree if rows change between them.
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
                                                int int_pageIndex,
                                                int int_pageSize,
                                                string str_orderByField,
                                                bool bool_IsDesc)
        {
            //获取记录总数
            var int_recordCount = GetCount(ilst_condition);
            //获取数据列表
            var obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex,
                                                          int_pageSize, str_orderByField, bool_IsDesc);
            var ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo.parm);

            var iList = new List<m_genrate_lable_detail>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    iList.Add(GetObject(dr_row));
                }
            }

            var obj_pageInfo = new m_pageInfo();
            obj_pageInfo.recordCount = int_recordCount;
            obj_pageInfo.recordList = iList;
            return obj_pageInfo;
        }
        /// <summary>
        /// 增加新的一条数据,返回自增量列的值
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        public int Add(m_genrate_lable_detail obj_model)
        {
            // Executes the insert and turns the select @@identity scalar into the new id.
            var obj_sqlInfo = GetSqlOfAdd(obj_model);
            var obj_object = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(obj_object);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_genrate_lable_detail obj_model)
        {
            // Runs the update as a single statement through ExecuteSql, whereas Delete goes
            // through ExecuteSqlTran.
            var obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 更新打印次数
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            // Increments the print count of every listed id in one statement.
            var obj_sqlInfo = GetSqlOfUpdatePrintCount(str_JoinId);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Wraps the one delete as a single-entry statement list for ExecuteSqlTran.
            var ilst_keyValue = new List<m_keyValue>();
            var obj_sqlInfo = GetSqlOfDelete(int_id);
            ilst_keyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns before any database call.
            if (ilst_idList.Count == 0) return;
            var ilst_keyValue = new List<m_keyValue>();
            
            // Each id gets its own delete statement with its own @id parameter, and the whole list
            // goes to one ExecuteSqlTran call. Example: ids 4 and 9 give two entries, each "delete
            // ... where id=@id", bound to 4 and 9 respectively.
            for (int i = 0; i < ilst_idList.Count; i++)
            {
                var obj_sqlInfo = GetSqlOfDelete(ilst_idList[i]);
                ilst_keyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue);
        }
        #endregion
    }
}
