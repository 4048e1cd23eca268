/*
 * Data access for pack-list records: reads go through the view v_packlist, while inserts, updates
 * and deletes target the table tb_packlist. Every query goes through a static GetSqlOf* builder
 * that returns SQL text plus named parameters in an m_sqlInfo, and the public methods hand that to
 * SqlHelper with the connection string held in StrDBConnStr. Result rows are turned into
 * m_packlist objects by GetObject, and the paged methods run a separate count query before
 * fetching one page. Batch methods gather several builder results and pass them to
 * SqlHelper.ExecuteSqlTran as one list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using E.Model.common;
using E.Model;
using System.Data;
using E.DBUtility;
using E.Common;
using E.DAL.cmn_fun;

namespace E.DAL
{
    /// <summary>
    /// dal_packlist
    /// </summary>
    public class dal_packlist : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr as the base class sets it, so a caller using this constructor relies
        /// on that default connection string.
        /// </summary>
        public dal_packlist()
        { }

        /// <summary>
        /// Uses the given connection string for every query this instance runs, instead of the base
        /// class default.
        /// </summary>
        public dal_packlist(string conn) 
        {
            this.StrDBConnStr = conn;
        }

        #region  BasicMethod

        #region Exists
        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks against the view v_packlist rather than the table, passing the field name,
            // value and id through unchanged to SqlHelper.IsExist.
            return SqlHelper.IsExist(this.StrDBConnStr,"v_packlist", str_fieldName, obj_value, int_id);
        }
        #endregion  Method

         /// <summary>
        /// 查寻记录行数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> _lst_parm;
            // Builds the same condition text and parameters that GetSqlOfSearch uses, so the count
            // matches the rows a search with the same conditions returns.
            string str = GetCondition(ilst_condition, out _lst_parm);
            return SqlHelper.GetCount(this.StrDBConnStr,"v_packlist", str, _lst_parm);
        }

        #region 辅助方法
        /// <summary>
        /// Maps one result row to an m_packlist. The guarded columns are filled only when the
        /// result set has them, so a narrower select still maps. The unguarded columns after them
        /// are read directly, so a table missing any of them makes the DataRow indexer throw.
        /// </summary>
        private m_packlist GetObject(DataRow dr_row)
        {
            m_packlist model = new m_packlist();
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("supplierId"))
            {
                model.supplierId = DBConvert.ToInt32(dr_row["supplierId"]);
            }
            if (dr_row.Table.Columns.Contains("supplierName"))
            {
                model.supplierName = DBConvert.ToString(dr_row["supplierName"]);
            }
            if (dr_row.Table.Columns.Contains("inScanner"))
            {
                model.inScanner = DBConvert.ToString(dr_row["inScanner"]);
            }
            // Date columns are assigned only when the cell is not DBNull, so a missing date leaves
            // the model's default value in place rather than going through the converter.
            if (dr_row.Table.Columns.Contains("increateDate"))
            {
                if (dr_row["increateDate"] != DBNull.Value)
                {
                    model.increateDate = DBConvert.ToDateTimeByFormat(dr_row["increateDate"]);
                }
            }
            if (dr_row.Table.Columns.Contains("customerId"))
            {
                model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            }
            if (dr_row.Table.Columns.Contains("customerName"))
            {
                model.customerName = DBConvert.ToString(dr_row["customerName"]);
            }
            if (dr_row.Table.Columns.Contains("outScanner"))
            {
                model.outScanner = DBConvert.ToString(dr_row["outScanner"]);
            }
            if (dr_row.Table.Columns.Contains("outcreateDate"))
            {
                if (dr_row["outcreateDate"] != DBNull.Value)
                {
                    model.outcreateDate = DBConvert.ToDateTimeByFormat(dr_row["outcreateDate"]);
                }
            }
            if (dr_row.Table.Columns.Contains("salesId"))
            {
                model.salesId = DBConvert.ToInt32(dr_row["salesId"]);
            }
            if (dr_row.Table.Columns.Contains("salesName"))
            {
                model.salesName = DBConvert.ToString(dr_row["salesName"]);
            }
            if (dr_row.Table.Columns.Contains("state"))
            {
                model.state = DBConvert.ToString(dr_row["state"]);
            }
            if (dr_row.Table.Columns.Contains("totalInAmount"))
            {
                model.totalInAmount = DBConvert.ToDecimal(dr_row["totalInAmount"]);
            }
            if (dr_row.Table.Columns.Contains("totalOutAmount"))
            {
                model.totalOutAmount = DBConvert.ToDecimal(dr_row["totalOutAmount"]);
            }
            if (dr_row.Table.Columns.Contains("totalProfit"))
            {
                model.totalProfit = DBConvert.ToDecimal(dr_row["totalProfit"]);
            }
            if (dr_row.Table.Columns.Contains("importHeadId"))
            {
                model.importHeadId = DBConvert.ToInt32(dr_row["importHeadId"]);
            }
            if (dr_row.Table.Columns.Contains("exportHeadId"))
            {
                model.exportHeadId = DBConvert.ToInt32(dr_row["exportHeadId"]);
            }

            // These columns are always selected by GetSqlOfSearch, which is why they are read
            // without a Contains check.
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.importNo = DBConvert.ToString(dr_row["importNo"]);
            model.outerCode = DBConvert.ToString(dr_row["outerCode"]);
            model.innerCode = DBConvert.ToString(dr_row["innerCode"]);
            model.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
            model.goodsName = DBConvert.ToString(dr_row["goodsName"]);
            model.pinyin = DBConvert.ToString(dr_row["pinyin"]);
            model.descriptionCN = DBConvert.ToString(dr_row["descriptionCN"]);
            model.unit = DBConvert.ToString(dr_row["unit"]);
            model.minWeight = DBConvert.ToDecimal(dr_row["minWeight"]);
            model.qty = DBConvert.ToDecimal(dr_row["qty"]);
            model.inPrice = DBConvert.ToDecimal(dr_row["inPrice"]);
            model.salePrice = DBConvert.ToDecimal(dr_row["salePrice"]);
            model.exportNo = DBConvert.ToString(dr_row["exportNo"]);
            model.importRemark = DBConvert.ToString(dr_row["importRemark"]);
            model.exportRemark = DBConvert.ToString(dr_row["exportRemark"]);

            return model;
        }

        #region Sql
        /// <summary>
        /// Static builder for the search query on v_packlist. It is shared by GetModel, GetList,
        /// GetDataTable and the paged methods, and its column list supplies every column GetObject
        /// reads.
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> _lst_parm;
            StringBuilder strSql = new StringBuilder();
            // "where 1=1" makes the WHERE clause valid on its own, so condition text can be
            // appended directly with no check for whether a first condition exists.
            strSql.Append(
            @"select id,importNo,supplierId,supplierName,inScanner,increateDate,outerCode,innerCode,goodsCode,goodsName,pinyin,descriptionCN,unit,minWeight,qty,inPrice,totalInAmount,totalOutAmount,totalProfit,salePrice,exportNo,customerId,customerName,outScanner,outcreateDate,salesId,salesName,importRemark,exportRemark,state,importHeadId,exportHeadId
                            From v_packlist where 1=1 ");
            // The condition text is concatenated right after "where 1=1 ", so it must carry its
            // own connectives. The parameters it produces come back through _lst_parm.
            strSql.Append(GetCondition(ilst_condition, out _lst_parm));
            // str_extraCondition is appended as raw SQL text with no parameters, for example an
            // ordering clause. An empty string adds nothing.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), _lst_parm);
        }

        /// <summary>
        /// Builds a single-row insert into tb_packlist covering both import and export fields. The
        /// id is not inserted, and the supplier, customer, sales and totals fields of the model are
        /// not written here.
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_packlist obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_packlist(");
            strSql.Append("outerCode,innerCode,goodsCode,goodsName,pinyin,descriptionCN,unit,minWeight,qty,importNo,inPrice,importRemark,exportNo,salePrice,exportRemark)");
            strSql.Append(" values (");
            // Each placeholder here must have a matching m_keyValue entry below, with exactly the
            // same name, or the command fails at execution.
            strSql.Append("@outerCode,@innerCode,@goodsCode,@goodsName,@pinyin,@descriptionCN,@unit,@minWeight,@qty,@importNo,@inPrice,@importRemark,@exportNo,@salePrice,@exportRemark);");

            IList<m_keyValue> lst_parm = new List<m_keyValue>();
            lst_parm.Add(new m_keyValue("@outerCode", obj_model.outerCode));
            lst_parm.Add(new m_keyValue("@innerCode", obj_model.innerCode));
            lst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            lst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            lst_parm.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            lst_parm.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            lst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            lst_parm.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            lst_parm.Add(new m_keyValue("@qty", obj_model.qty));
            lst_parm.Add(new m_keyValue("@importNo", obj_model.importNo));
            lst_parm.Add(new m_keyValue("@inPrice", obj_model.inPrice));
            lst_parm.Add(new m_keyValue("@importRemark", obj_model.importRemark));
            lst_parm.Add(new m_keyValue("@exportNo", obj_model.exportNo));
            lst_parm.Add(new m_keyValue("@salePrice", obj_model.salePrice));
            lst_parm.Add(new m_keyValue("@exportRemark", obj_model.exportRemark));


            return new m_sqlInfo(strSql.ToString(), lst_parm);
        }

        /// <summary>
        /// Update for the import side of a row: goods description, quantity, weight, import number,
        /// import price and import remark. Export fields are left untouched.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateImport(m_packlist obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_packlist set ");
            strSql.Append("outerCode=@outerCode,");
            strSql.Append("innerCode=@innerCode,");
            strSql.Append("goodsCode=@goodsCode,");
            strSql.Append("goodsName=@goodsName,");
            strSql.Append("pinyin=@pinyin,");
            strSql.Append("descriptionCN=@descriptionCN,");
            strSql.Append("unit=@unit,");
            strSql.Append("minWeight=@minWeight,");
            strSql.Append("qty=@qty,");
            strSql.Append("importNo=@importNo,");
            strSql.Append("inPrice=@inPrice,");
            strSql.Append("importRemark=@importRemark");
            // The row is chosen only by id, so obj_model.id must be set. An id that matches no row
            // updates nothing.
            strSql.Append(" where id=@id ");

            IList<m_keyValue> lst_parm = new List<m_keyValue>();
            // Parameters are matched by name, so their order in this list does not have to follow
            // the order in the SQL text.
            lst_parm.Add(new m_keyValue("@id", obj_model.id));
            lst_parm.Add(new m_keyValue("@outerCode", obj_model.outerCode));
            lst_parm.Add(new m_keyValue("@innerCode", obj_model.innerCode));
            lst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            lst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            lst_parm.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            lst_parm.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            lst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            lst_parm.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            lst_parm.Add(new m_keyValue("@qty", obj_model.qty));
            lst_parm.Add(new m_keyValue("@importNo", obj_model.importNo));
            lst_parm.Add(new m_keyValue("@inPrice", obj_model.inPrice));
            lst_parm.Add(new m_keyValue("@importRemark", obj_model.importRemark));
            return new m_sqlInfo(strSql.ToString(), lst_parm);
        }

        /// <summary>
        /// Update for the export side of a row: goodsName, exportNo, salePrice and exportRemark,
        /// chosen by id. Import fields stay as they are.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateExport(m_packlist obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_packlist set ");
            strSql.Append("goodsName=@goodsName,");
            strSql.Append("exportNo=@exportNo,");
            strSql.Append("salePrice=@salePrice,");
            strSql.Append("exportRemark=@exportRemark");
            strSql.Append(" where id=@id ");

            IList<m_keyValue> lst_parm = new List<m_keyValue>();
            lst_parm.Add(new m_keyValue("@id", obj_model.id));
            lst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            lst_parm.Add(new m_keyValue("@exportNo", obj_model.exportNo));
            lst_parm.Add(new m_keyValue("@salePrice", obj_model.salePrice));
            lst_parm.Add(new m_keyValue("@exportRemark", obj_model.exportRemark));
            return new m_sqlInfo(strSql.ToString(), lst_parm);
        }
        /// <summary>
        /// Clears the export side of a row instead of deleting it. exportNo and exportRemark become
        /// empty strings and salePrice becomes 0, while goodsName and all import fields stay.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDeleteExport(int int_id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_packlist set ");
            strSql.Append("exportNo=@exportNo,");
            strSql.Append("salePrice=@salePrice,");
            strSql.Append("exportRemark=@exportRemark");
            strSql.Append(" where id=@id ");

            IList<m_keyValue> lst_parm = new List<m_keyValue>();
            lst_parm.Add(new m_keyValue("@id", int_id));
            // Fixed clearing values, for example id 5 ends with exportNo "", salePrice 0 and
            // exportRemark "", whatever it held before.
            lst_parm.Add(new m_keyValue("@exportNo", ""));
            lst_parm.Add(new m_keyValue("@salePrice", 0));
            lst_parm.Add(new m_keyValue("@exportRemark", ""));
            return new m_sqlInfo(strSql.ToString(), lst_parm);
        }

        /// <summary>
        /// Physically removes the row with the given id from tb_packlist. An unknown id deletes
        /// nothing.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = @"delete from tb_packlist 
                             where id=@id";

            IList<m_keyValue> lst_parm = new List<m_keyValue>();
            lst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql, lst_parm);
        }

        #endregion

        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_packlist GetModel(int int_id)
        {
            // Looks up the row by its "id" field through the shared search builder, with no extra
            // condition text.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo info = GetSqlOfSearch(ilst_condition, ""); 
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, info.sql, info.parm);
            // Returns null when no row matches. When more than one row matches, only the first is
            // mapped.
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
        /// 取列表
        /// </summary>
        /// <returns></returns>
        public IList<m_packlist> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Runs the search with the caller's conditions and raw extra condition, then maps
            // every row. No matches gives an empty list, never null.
            m_sqlInfo info = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, info.sql, info.parm);
            IList<m_packlist> lstRetrun = new List<m_packlist>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    lstRetrun.Add(GetObject(dr_row));
                }
            }
            return lstRetrun;
        }

        /// <summary>
        /// 取列表DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo info = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, info.sql, info.parm);
            // Returns the first table of the result as is, without mapping, so callers get the
            // view's columns directly.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo _p = new m_pageInfo();
            // The total count comes from a separate query run before the page query, so rows
            // changed between the two calls can make the count and the page disagree.
            _p.recordCount = GetCount(ilst_condition);

            m_sqlInfo info = GetSqlOfSearch(ilst_condition, "");
            // The search SQL is built with no extra condition, and CommonDALFun.EnablePageForSQL
            // wraps it for the page index, page size and ordering.
            string sql = CommonDALFun.EnablePageForSQL(info.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            // The parameters from the search builder are reused, because the paging wrapper only
            // rewrites the SQL text.
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, info.parm);
            IList<m_packlist> lstRetrun = new List<m_packlist>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    lstRetrun.Add(GetObject(dr_row));
                }
            }
            _p.recordList = lstRetrun;
            return _p;
        }

        /// <summary>
        /// 分页获取数据列表(返回DataTable)
        /// </summary>
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo _p = new m_pageInfo();
            // Same count-then-page order as GetListForPage, but the page is returned as a
            // DataTable rather than a list of models.
            _p.recordCount = GetCount(ilst_condition);

            m_sqlInfo info = GetSqlOfSearch(ilst_condition, "");
            string sql = CommonDALFun.EnablePageForSQL(info.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, info.parm);
            // recordList is assigned only when the page has rows. On an empty page it keeps
            // whatever value a new m_pageInfo holds.
            if (ds.Tables[0].Rows.Count > 0)
            {
                _p.recordList = ds.Tables[0];
            }
            return _p;
        }

        /// <summary>
        /// 通过事务批量新增
        /// </summary>
        public void AddByTran(IList<m_packlist> ilstpacklist)
        {
            // Each entry pairs one insert statement (key) with its parameter list (value), in
            // input order, and all of them are sent to ExecuteSqlTran in one call. An empty input
            // list yields an empty batch.
            IList<m_keyValue> lstSql = new List<m_keyValue>();
            foreach (m_packlist obj_model in ilstpacklist)
            {
                m_sqlInfo _i = GetSqlOfAdd(obj_model);
                lstSql.Add(new m_keyValue(_i.sql, _i.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, lstSql, null);
        }

        /// <summary>
        /// 新增一行数据
        /// </summary>
        public int Add(m_packlist obj_model)
        {
            // Executes the insert through ExecuteForScalar and converts whatever scalar comes back
            // with DBConvert.ToInt32.
            m_sqlInfo info = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, info.sql, info.parm);
            return DBConvert.ToInt32(obj);
        }

        
        /// <summary>
        /// Writes only the import-side fields of an existing row, chosen by obj_model.id.
        /// </summary>
        public void UpdateImport(m_packlist obj_model)
        {
            m_sqlInfo info = GetSqlOfUpdateImport(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, info.sql, info.parm);
        }

        /// <summary>
        /// Writes only the export-side fields of an existing row, chosen by obj_model.id.
        /// </summary>
        public void UpdateExport(m_packlist obj_model)
        {
            m_sqlInfo info = GetSqlOfUpdateExport(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, info.sql, info.parm);
        }


        /// <summary>
        /// 通过事务批量更新
        /// </summary>
        public void UpdateExportByTran(IList<m_packlist> ilstpacklist)
        {
            // Builds one export update per model, in input order, and sends them together to
            // ExecuteSqlTran.
            IList<m_keyValue> lstSql = new List<m_keyValue>();
            foreach (m_packlist obj_model in ilstpacklist)
            {
                m_sqlInfo _i = GetSqlOfUpdateExport(obj_model);
                lstSql.Add(new m_keyValue(_i.sql, _i.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, lstSql, null);
        }


        /// <summary>
        /// 删除一行数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Deletes one row by id with a single non-transactional command.
            m_sqlInfo info = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, info.sql, info.parm);
        }

        /// <summary>
        /// 通过事务批量删除
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            // One delete statement per id, in list order. Duplicate ids produce duplicate
            // statements, and later ones simply match no row.
            IList<m_keyValue> lstSql = new List<m_keyValue>();
            foreach (int _i in ilstId)
            {
                m_sqlInfo info = GetSqlOfDelete(_i);
                lstSql.Add(new m_keyValue(info.sql, info.parm));
            }

            SqlHelper.ExecuteSqlTran(StrDBConnStr, lstSql, null);
        }

        /// <summary>
        /// 清空出库相关数据
        /// </summary>
        public void DeleteExport(int int_id)
        {
            // Clears the export fields of one row right away, using the statement from
            // GetSqlOfDeleteExport.
            m_sqlInfo info = GetSqlOfDeleteExport(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, info.sql, info.parm);
        }


        /// <summary>
        /// 取得用于清空相关数据的m_sqlInfo
        /// </summary>
        public m_sqlInfo DeleteExport_SqlInfo(int int_id)
        {
            // Returns the clearing statement without running it, so a caller can add it to its own
            // ExecuteSqlTran batch next to other statements.
            return GetSqlOfDeleteExport(int_id);
        }
        #endregion  BasicMethod
    }
}
