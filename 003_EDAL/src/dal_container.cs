/*
 * Provides data access for containers (boxes) that nest through a parentId link. Reads go through
 * the v_container view, which adds parentBoxNo, BoxCount, SNCount and SNCount2 to the stored
 * columns, while inserts, updates and deletes target tb_container and, for contents,
 * tb_packing_list. Internal static GetSqlOf… methods only build an m_sqlInfo holding the SQL text
 * and its named parameters. The public instance methods run that SQL through SqlHelper against
 * StrDBConnStr and turn returned rows into m_container objects with GetObject. The same SQL
 * builders can therefore be combined into larger batches, as DeleteContainerAndProduct does for
 * its transaction.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
using E.DBUtility;
using static E.Common.CommonValue;
using E.Common;

namespace E.DAL
{
    /// <summary>
    /// Every query in this class uses the StrDBConnStr inherited from DBManagerBase, so the
    /// connection string must be in place before any query method is called.
    /// </summary>
    public class dal_container : DBManagerBase
    {
        public dal_container()
        {
        }
        /// <summary>
        /// Use this overload to point the instance at a specific database; the parameterless
        /// constructor leaves StrDBConnStr as the base class sets it.
        /// </summary>
        public dal_container(string conn)
        {
            StrDBConnStr = conn;
        }

        /// <summary>
        /// 判断名称是否已经存在
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">值</param>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks the v_container view, not tb_container, and passes the field name, value and
            // id straight through to SqlHelper.IsExist.
            return SqlHelper.IsExist(this.StrDBConnStr, "v_container", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 取得记录总数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;

            // GetCondition turns the condition list into a SQL fragment and fills ilst_parm with
            // the matching parameters. The fragment and its parameters are then used together, so
            // the count applies the same filter as GetSqlOfSearch.
            string str_sql = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(StrDBConnStr, "v_container", str_sql, ilst_parm);
        }

        /// <summary>
        /// Maps one result row to a model. DataRow's string indexer throws ArgumentException for a
        /// column the table lacks, so every column read without a Contains check must be present in
        /// the row.
        /// </summary>
        private m_container GetObject(DataRow dr_row)
        {
            m_container m_container = new m_container();
      
            // These five columns are read only when the row's table has them. They come from the
            // view, so rows from other sources simply leave these fields at the model's defaults.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                m_container.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("parentBoxNo"))
            {
                m_container.parentBoxNo = DBConvert.ToString(dr_row["parentBoxNo"]);
            }
            if (dr_row.Table.Columns.Contains("BoxCount"))
            {
                m_container.BoxCount = DBConvert.ToInt32(dr_row["BoxCount"]);
            }
            if (dr_row.Table.Columns.Contains("SNCount"))
            {
                m_container.SNCount = DBConvert.ToInt32(dr_row["SNCount"]);
            }
            if (dr_row.Table.Columns.Contains("SNCount2"))
            {
                m_container.SNCount2 = DBConvert.ToInt32(dr_row["SNCount2"]);
            }
            m_container.id = DBConvert.ToInt32(dr_row["id"]);
            m_container.uflg = DBConvert.ToInt32(dr_row["uflg"]);
            m_container.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            m_container.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            m_container.item = DBConvert.ToString(dr_row["item"]);
            m_container.secCode = DBConvert.ToString(dr_row["secCode"]);
            m_container.lotNo = DBConvert.ToString(dr_row["lotNo"]);
            m_container.model = DBConvert.ToString(dr_row["model"]);
            m_container.packQty = DBConvert.ToInt32(dr_row["packQty"]);
            m_container.qty = DBConvert.ToInt32(dr_row["qty"]);
            m_container.unit = DBConvert.ToString(dr_row["unit"]);
            m_container.special = DBConvert.ToString(dr_row["special"]);
            m_container.vendorCode = DBConvert.ToString(dr_row["vendorCode"]);
            m_container.barCode1 = DBConvert.ToString(dr_row["barCode1"]);
            m_container.barCode2 = DBConvert.ToString(dr_row["barCode2"]);
            m_container.barCode3 = DBConvert.ToString(dr_row["barCode3"]);
            m_container.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
            m_container.againPrint = DBConvert.ToInt32(dr_row["againPrint"]);
            m_container.creator = DBConvert.ToString(dr_row["creator"]);
           
            // A NULL createDate is skipped rather than converted, so the model keeps its default
            // date for such rows.
            if (dr_row["createDate"] != DBNull.Value)
            {
                m_container.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }

            return m_container;
        }

        #region 返回Sql
        /// <summary>
        /// 得到 查询 sql
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder builderSql = new StringBuilder();
            // The select list supplies every column GetObject reads, including the four view-only
            // ones. The trailing "where 1=1 " lets the condition fragment be appended without
            // treating the first condition differently, and its trailing space keeps the appended
            // text from running into the keyword.
            builderSql.Append(@"select id,uflg,boxNo,parentId,parentBoxNo,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,BoxCount,SNCount,SNCount2,isPrint,againPrint,creator,createDate 
                              From v_container where 1=1 ");
            builderSql.Append(GetCondition(ilst_condition, out ilst_parm));
            // The extra condition is appended as literal text after the parameterised conditions
            // and adds no parameters. Any values in it must already be written into the string,
            // and it can also carry an ordering clause.
            builderSql.Append(str_extraCondition);
            m_sqlInfo m_sqlInfo = new m_sqlInfo(builderSql.ToString(), ilst_parm);
            return m_sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfAdd(m_container obj_model)
        {
            StringBuilder builderSql = new StringBuilder();
            builderSql.Append("insert into tb_container(");
            builderSql.Append("uflg,boxNo,parentId,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,isPrint,againPrint,creator,createDate)");
            builderSql.Append(" values (");
            builderSql.Append("@uflg,@boxNo,@parentId,@item,@secCode,@lotNo,@model,@packQty,@qty,@unit,@special,@vendorCode,@barCode1,@barCode2,@barCode3,@isPrint,@againPrint,@creator,@createDate);select @@identity");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uflg", obj_model.uflg));
            ilst_parm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parm.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@packQty", obj_model.packQty));
            ilst_parm.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@special", obj_model.special));
            ilst_parm.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parm.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parm.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parm.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_parm.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parm.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            // The creator and creation time are taken from the logged-in user and the current
            // clock, not from obj_model, so whatever the caller set in those two fields is
            // ignored.
            ilst_parm.Add(new m_keyValue("@creator", Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            m_sqlInfo m_sqlInfo = new m_sqlInfo(builderSql.ToString(), ilst_parm);
            return m_sqlInfo;
        }

        /// <summary>
        /// Overwrites every stored column except creator and createDate, matched by id. If no row
        /// has that id, no row is changed. Each placeholder name must match a parameter name added
        /// below, or the command lacks a value.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_container obj_model)
        {
            StringBuilder builderSql = new StringBuilder();
            builderSql.Append("update tb_container set ");
            builderSql.Append("uflg=@uflg,");
            builderSql.Append("boxNo=@boxNo,");
            builderSql.Append("parentId=@parentId,");
            builderSql.Append("item=@item,");
            builderSql.Append("secCode=@secCode,");
            builderSql.Append("lotNo=@lotNo,");
            builderSql.Append("model=@model,");
            builderSql.Append("packqty=@packqty,");
            builderSql.Append("qty=@qty,");
            builderSql.Append("unit=@unit,");
            builderSql.Append("special=@special,");
            builderSql.Append("vendorCode=@vendorCode,");
            builderSql.Append("barCode1=@barCode1,");
            builderSql.Append("barCode2=@barCode2,");
            builderSql.Append("barCode3=@barCode3,");
            builderSql.Append("isPrint=@isPrint,");
            builderSql.Append("againPrint=@againPrint");
            builderSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@uflg", obj_model.uflg));
            ilst_parm.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parm.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_parm.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@special", obj_model.special));
            ilst_parm.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parm.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parm.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parm.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_parm.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parm.Add(new m_keyValue("@againPrint", obj_model.againPrint));

            m_sqlInfo m_sqlInfo = new m_sqlInfo(builderSql.ToString(), ilst_parm);
            return m_sqlInfo;
        }

        /// <summary>
        /// Changes only the parent link. Use it to move a container under another one without
        /// rewriting its label or quantity fields.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateParentId(m_container obj_model)
        {
            StringBuilder builderSql = new StringBuilder();
            builderSql.Append("update tb_container set ");
            builderSql.Append("parentId=@parentId ");
            builderSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));

            m_sqlInfo m_sqlInfo = new m_sqlInfo(builderSql.ToString(), ilst_parm);
            return m_sqlInfo;
        }

        /// <summary>
        /// Rewrites only the label fields. qty, uflg, boxNo, parentId, isPrint and againPrint are
        /// left untouched, unlike in GetSqlOfUpdate.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateOnlyLable(m_container obj_model)
        {
            StringBuilder builderSql = new StringBuilder();
            builderSql.Append("update tb_container set ");
            builderSql.Append("item=@item,");
            builderSql.Append("secCode=@secCode,");
            builderSql.Append("lotNo=@lotNo,");
            builderSql.Append("model=@model,");
            builderSql.Append("packqty=@packqty,");
            builderSql.Append("unit=@unit,");
            builderSql.Append("special=@special,");
            builderSql.Append("vendorCode=@vendorCode,");
            builderSql.Append("barCode1=@barCode1,");
            builderSql.Append("barCode2=@barCode2,");
            builderSql.Append("barCode3=@barCode3");
            builderSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_parm.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@special", obj_model.special));
            ilst_parm.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_parm.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_parm.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_parm.Add(new m_keyValue("@barCode3", obj_model.barCode3));

            m_sqlInfo m_sqlInfo = new m_sqlInfo(builderSql.ToString(), ilst_parm);
            return m_sqlInfo;
        }

        /// <summary>
        /// Deletes only the container row. Its packing-list rows and any child containers whose
        /// parentId points at it are not touched here; DeleteContainerAndProduct handles those.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string StrSql = @"delete from tb_container 
                               where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            m_sqlInfo m_sqlInfo = new m_sqlInfo(StrSql, ilst_parm);
            return m_sqlInfo;
        }
        /// <summary>
        /// 删除箱内所有产品
        /// </summary>
        /// <param name="int_containerId"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfDeleteProduct(int int_containerId)
        {
            string StrSql = @"delete from tb_packing_list 
                               where containerId=@containerId";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@containerId", int_containerId));
            m_sqlInfo m_sqlInfo = new m_sqlInfo(StrSql, ilst_parm);
            return m_sqlInfo;
        }
        #endregion

        /// <summary>
        /// Reuses the general search with a single id condition and an empty extra clause. Returns
        /// null when no row matches, so callers must check for null.
        /// </summary>
        public m_container GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet dataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow drRow = dataSet.Tables[0].Rows[0];
                // Only the first row is mapped. If the view ever returned several rows for one id,
                // the rest would be ignored.
                return GetObject(drRow);
            }
            return null;
        }
        /// <summary>
        /// Always returns a list. When nothing matches, the list is empty rather than null.
        /// </summary>
        public IList<m_container> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet dataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            IList<m_container> ilst_model = new List<m_container>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr));
                }
            }
            return ilst_model;
        }

        /// <summary>
        /// Returns the raw first table of the result instead of mapped models, for callers that
        /// bind or inspect columns directly.
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet dataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            return dataSet.Tables[0];
        }

        /// <summary>
        /// Runs two queries: GetCount for the total under the same conditions, then the page
        /// itself. The search SQL is built with no extra condition because EnablePageForSQL
        /// receives the ordering field and direction separately and wraps the SQL for the requested
        /// page.
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo m_pageInfo = new m_pageInfo();
            m_pageInfo.recordCount = GetCount(ilst_condition);

            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition,"");
            string str_sql = CommonDALFun.EnablePageForSQL(m_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            // The parameter list from GetSqlOfSearch is reused unchanged, so the paging wrapper
            // has to keep the original parameter names in the SQL it produces.
            DataSet dataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, m_sqlInfo.parm);

            IList<m_container> ilst_model = new List<m_container>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr));
                }
            }
            m_pageInfo.recordList = ilst_model;
            return m_pageInfo;
        }

        public int Add(m_container obj_model)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfAdd(obj_model);

            object obj_return = SqlHelper.ExecuteForScalar(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            return DBConvert.ToInt32(obj_return);
        }

        public void Update(m_container obj_model)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }

        public void UpdateOnlyLable(m_container obj_model)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfUpdateOnlyLable(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }

        public void UpdateOnlyParentId(m_container obj_model)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfUpdateParentId(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }

        public void Delete(int int_id)
        {
            m_sqlInfo m_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
        }

        /// <summary>
        /// Deletes a container together with its contents in one call to SqlHelper.ExecuteSqlTran.
        /// Each m_keyValue here pairs one SQL statement with its parameter list rather than a name
        /// with a value.
        /// </summary>
        public void DeleteContainerAndProduct(int int_id)
        {
            IList<m_keyValue> ilst_sql = new List<m_keyValue>();
            // Packing-list rows are deleted first, so no contents remain tied to the container id
            // once its row is gone.
            m_sqlInfo m_sqlInfo = GetSqlOfDeleteProduct(int_id);//删除tb_packing_list
            ilst_sql.Add(new m_keyValue(m_sqlInfo.sql, m_sqlInfo.parm));


            // Child containers are kept but detached: their parentId is set to 0 instead of being
            // left pointing at the id that is about to be deleted. For example, deleting container
            // 5 turns every row with parentId 5 into parentId 0.
            string sql1 = "update tb_container set parentId=0 where parentId=@parentId";
            IList<m_keyValue> parm1 = new List<m_keyValue>();
            parm1.Add(new m_keyValue("@parentId", int_id));
            ilst_sql.Add(new m_keyValue(sql1, parm1));

            // The container row is deleted last, after its contents and child links have been
            // cleared in the steps above.
            m_sqlInfo m_sqlInfo2 = GetSqlOfDelete(int_id);//删除tb_container
            ilst_sql.Add(new m_keyValue(m_sqlInfo2.sql, m_sqlInfo2.parm));

            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sql, null);
        }

    }
}
