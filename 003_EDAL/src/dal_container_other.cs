/*
 * Maps container records to and from the database: reads come from the view v_container_other and
 * writes go to the table tb_container_other. Internal static GetSqlOf* builders return SQL text
 * plus a named-parameter list as m_sqlInfo, and the public methods pass that pair to SqlHelper on
 * the connection string held in StrDBConnStr. GetObject turns each returned row into an
 * m_container_other, so every read path shares one mapping. AddTran and DeleteTran queue several
 * statements and hand them to SqlHelper.ExecuteSqlTran as one batch instead of running them one by
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using E.DBUtility;

using E.Model;
using E.Model.common;
using E.Common;
namespace E.DAL
{
    /// <summary>
    /// 数据访问类:m_container_other
    /// </summary>
    public class dal_container_other: cmn_fun.DBManagerBase
    {
        #region 构造函数
         public dal_container_other()
        {
           
        }

        /// <summary>
        /// Stores the given connection string in StrDBConnStr, which every query method in this
        /// class passes to SqlHelper.
        /// </summary>
        public dal_container_other(string conn)
        {
            StrDBConnStr = conn;
        }
      #endregion  成员方法

        #region  BasicMethod

        /// <summary>
        /// 是否已经存在该记录
        /// </summary>
        public bool Exists(string str_fieldName,object obj_value,int int_id)
        {

            // Checks against the view, not the table, so the lookup sees the same columns as the
            // search queries.
            return SqlHelper.IsExist(StrDBConnStr, "v_container_other", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_keyValue;
            // GetCondition turns the condition list into a WHERE fragment and fills the matching
            // parameters through the out argument; both must go to SqlHelper together.
            string str_condition = GetCondition(ilst_condition, out ilst_keyValue);
            return SqlHelper.GetCount(StrDBConnStr, "v_container_other", str_condition, ilst_keyValue);
        }

        /// <summary>
        /// 将数据行转换为对象
        /// </summary>
        private m_container_other GetObject(DataRow dr_row)
        {
            m_container_other obj_model = new m_container_other();
            // orderNumber and parentBoxNo are mapped only when the result has those columns, so
            // the same mapper works for result sets that omit them; GetSqlOfSearch selects
            // parentBoxNo but not orderNumber.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("parentBoxNo"))
            {
                obj_model.parentBoxNo = DBConvert.ToString(dr_row["parentBoxNo"]);
            }
            // The remaining columns are read without a presence check, so a DataTable lacking any
            // of them makes the DataRow indexer throw.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.uflg = DBConvert.ToInt32(dr_row["uflg"]);
            obj_model.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            obj_model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            obj_model.item = DBConvert.ToString(dr_row["item"]);
            obj_model.secCode = DBConvert.ToString(dr_row["secCode"]);
            obj_model.lotNo = DBConvert.ToString(dr_row["lotNo"]);
            obj_model.model = DBConvert.ToString(dr_row["model"]);
            obj_model.packQty = DBConvert.ToInt32(dr_row["packQty"]);
            obj_model.qty = DBConvert.ToInt32(dr_row["qty"]);
            obj_model.unit = DBConvert.ToString(dr_row["unit"]);
            obj_model.special = DBConvert.ToString(dr_row["special"]);
            obj_model.vendorCode = DBConvert.ToString(dr_row["vendorCode"]);
            obj_model.barCode1 = DBConvert.ToString(dr_row["barCode1"]);
            obj_model.barCode2 = DBConvert.ToString(dr_row["barCode2"]);
            obj_model.barCode3 = DBConvert.ToString(dr_row["barCode3"]);
            obj_model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
            obj_model.againPrint = DBConvert.ToInt32(dr_row["againPrint"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // A NULL createDate is skipped, leaving the model's default value instead of passing
            // DBNull to the converter.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            return obj_model;
        }

        #region Sql语句

        /// <summary>
        /// 获取查询的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_keyValue;
            StringBuilder strSql = new StringBuilder();
            // The constant 1=1 keeps the WHERE clause valid when both appended fragments are
            // empty.
            strSql.Append(@"select id,uflg,boxNo,parentId,parentBoxNo,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,isPrint,againPrint,creator,createDate 
                              From v_container_other where 1=1 ");
            // Conditions are appended before the extra text, and only the condition values become
            // parameters.
            strSql.Append(GetCondition(ilst_condition, out ilst_keyValue));
            // str_extraCondition is appended verbatim with no parameters, so callers must pass a
            // complete, well-formed SQL fragment or an empty string.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 获取增加的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_container_other obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_container_other(");
            strSql.Append("uflg,boxNo,parentId,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,isPrint,againPrint,creator,createDate)");
            strSql.Append(" values (");
            // The trailing select @@identity makes the batch return the new row's identity value,
            // which Add reads through ExecuteForScalar.
            strSql.Append("@uflg,@boxNo,@parentId,@item,@secCode,@lotNo,@model,@packQty,@qty,@unit,@special,@vendorCode,@barCode1,@barCode2,@barCode3,@isPrint,@againPrint,@creator,@createDate);select @@identity");

            #region 参数
             // Every @name in the INSERT needs a matching entry here; a missing one leaves an
             // unbound parameter in the statement.
             IList<m_keyValue> ilst_keyValue= new List<m_keyValue>();
		ilst_keyValue.Add(new m_keyValue("@uflg", obj_model.uflg));
		ilst_keyValue.Add(new m_keyValue("@boxNo", obj_model.boxNo));
		ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
		ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
		ilst_keyValue.Add(new m_keyValue("@secCode", obj_model.secCode));
		ilst_keyValue.Add(new m_keyValue("@lotNo", obj_model.lotNo));
		ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
		ilst_keyValue.Add(new m_keyValue("@packQty", obj_model.packQty));
		ilst_keyValue.Add(new m_keyValue("@qty", obj_model.qty));
		ilst_keyValue.Add(new m_keyValue("@unit", obj_model.unit));
		ilst_keyValue.Add(new m_keyValue("@special", obj_model.special));
		ilst_keyValue.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
		ilst_keyValue.Add(new m_keyValue("@barCode1", obj_model.barCode1));
		ilst_keyValue.Add(new m_keyValue("@barCode2", obj_model.barCode2));
		ilst_keyValue.Add(new m_keyValue("@barCode3", obj_model.barCode3));
		ilst_keyValue.Add(new m_keyValue("@isPrint", obj_model.isPrint));
		ilst_keyValue.Add(new m_keyValue("@againPrint", obj_model.againPrint));
		// creator is taken from the global current operator, not from obj_model.creator, so any
		// creator set on the model is ignored on insert.
		ilst_keyValue.Add(new m_keyValue("@creator", E.Common.CommonValue.Global.OperaUser));
		// createDate comes from the model as is; AddTran sets it before building its inserts.
		ilst_keyValue.Add(new m_keyValue("@createDate", obj_model.createDate));
	
            #endregion

            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 获取修改的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_container_other obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // The update leaves creator and createDate unchanged and selects the row by id only.
            strSql.Append("update tb_container_other set ");
            strSql.Append("uflg=@uflg,");
            strSql.Append("boxNo=@boxNo,");
            strSql.Append("parentId=@parentId,");
            strSql.Append("item=@item,");
            strSql.Append("secCode=@secCode,");
            strSql.Append("lotNo=@lotNo,");
            strSql.Append("model=@model,");
            // The SQL uses the name @packqty, so the parameter added below must use that exact
            // spelling, not @packQty as in the insert.
            strSql.Append("packqty=@packqty,");
            strSql.Append("qty=@qty,");
            strSql.Append("unit=@unit,");
            strSql.Append("special=@special,");
            strSql.Append("vendorCode=@vendorCode,");
            strSql.Append("barCode1=@barCode1,");
            strSql.Append("barCode2=@barCode2,");
            strSql.Append("barCode3=@barCode3,");
            strSql.Append("isPrint=@isPrint,");
            strSql.Append("againPrint=@againPrint");
            strSql.Append(" where id=@id ");

            #region 参数
             IList<m_keyValue> ilst_keyValue= new List<m_keyValue>();
		// @id comes from obj_model.id; a zero or unset id matches no row, so the update silently
		// changes nothing.
		ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
		ilst_keyValue.Add(new m_keyValue("@uflg", obj_model.uflg));
		ilst_keyValue.Add(new m_keyValue("@boxNo", obj_model.boxNo));
		ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
		ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
		ilst_keyValue.Add(new m_keyValue("@secCode", obj_model.secCode));
		ilst_keyValue.Add(new m_keyValue("@lotNo", obj_model.lotNo));
		ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
		ilst_keyValue.Add(new m_keyValue("@packqty", obj_model.packQty));
		ilst_keyValue.Add(new m_keyValue("@qty", obj_model.qty));
		ilst_keyValue.Add(new m_keyValue("@unit", obj_model.unit));
		ilst_keyValue.Add(new m_keyValue("@special", obj_model.special));
		ilst_keyValue.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
		ilst_keyValue.Add(new m_keyValue("@barCode1", obj_model.barCode1));
		ilst_keyValue.Add(new m_keyValue("@barCode2", obj_model.barCode2));
		ilst_keyValue.Add(new m_keyValue("@barCode3", obj_model.barCode3));
		ilst_keyValue.Add(new m_keyValue("@isPrint", obj_model.isPrint));
		ilst_keyValue.Add(new m_keyValue("@againPrint", obj_model.againPrint));
	
            #endregion

            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 将逗号分隔的Id串整理为只含整数的Id串
        /// </summary>
        private static string GetSafeJoinId(string str_JoinId)
        {
            // Builds a comma list of only the parts that parse as integers, so the result can be
            // concatenated into an IN list. Example: " 7, '12',abc,0042" becomes "7,12,42",
            // because the bad part is dropped and leading zeros go away in int.ToString.
            IList<string> ilst_id = new List<string>();
            if (!string.IsNullOrEmpty(str_JoinId))
            {
                foreach (string str_id in str_JoinId.Split(','))
                {
                    int int_id;
                    // Whitespace is trimmed, then single quotes, then whitespace again, so a
                    // quoted value with spaces inside the quotes such as "' 12 '" still parses.
                    if (int.TryParse(str_id.Trim().Trim('\'').Trim(), out int_id))
                    {
                        ilst_id.Add(int_id.ToString());
                    }
                }
            }
            // When the input is null, empty or has no integer part, an empty string is returned.
            return string.Join(",", ilst_id);
        }

        /// <summary>
        /// 获取批量修改的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfBatchUpdate(m_container_other obj_model, string str_JoinId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_container_other set ");
            strSql.Append("uflg=@uflg,");
            strSql.Append("boxNo=@boxNo,");
            strSql.Append("parentId=@parentId,");
            strSql.Append("item=@item,");
            strSql.Append("secCode=@secCode,");
            strSql.Append("lotNo=@lotNo,");
            strSql.Append("model=@model,");
            strSql.Append("packqty=@packqty,");
            strSql.Append("qty=@qty,");
            strSql.Append("unit=@unit,");
            strSql.Append("special=@special,");
            strSql.Append("vendorCode=@vendorCode,");
            strSql.Append("barCode1=@barCode1,");
            strSql.Append("barCode2=@barCode2,");
            strSql.Append("barCode3=@barCode3,");
            strSql.Append("isPrint=@isPrint,");
            strSql.Append("againPrint=@againPrint");
            // The id list is spliced into the SQL text rather than passed as parameters, which is
            // why it goes through GetSafeJoinId first.
            strSql.Append(" where id in ("+GetSafeJoinId(str_JoinId)+") ");

            #region 参数
             // The same field values are written to every row in the id list; no @id parameter
             // exists here because the ids are in the text.
             IList<m_keyValue> ilst_keyValue= new List<m_keyValue>();
		ilst_keyValue.Add(new m_keyValue("@uflg", obj_model.uflg));
		ilst_keyValue.Add(new m_keyValue("@boxNo", obj_model.boxNo));
		ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
		ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
		ilst_keyValue.Add(new m_keyValue("@secCode", obj_model.secCode));
		ilst_keyValue.Add(new m_keyValue("@lotNo", obj_model.lotNo));
		ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
		ilst_keyValue.Add(new m_keyValue("@packqty", obj_model.packQty));
		ilst_keyValue.Add(new m_keyValue("@qty", obj_model.qty));
		ilst_keyValue.Add(new m_keyValue("@unit", obj_model.unit));
		ilst_keyValue.Add(new m_keyValue("@special", obj_model.special));
		ilst_keyValue.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
		ilst_keyValue.Add(new m_keyValue("@barCode1", obj_model.barCode1));
		ilst_keyValue.Add(new m_keyValue("@barCode2", obj_model.barCode2));
		ilst_keyValue.Add(new m_keyValue("@barCode3", obj_model.barCode3));
		ilst_keyValue.Add(new m_keyValue("@isPrint", obj_model.isPrint));
		ilst_keyValue.Add(new m_keyValue("@againPrint", obj_model.againPrint));
	
            #endregion

            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 批量打印条码累加Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_container_other set ");
            // isnull treats a NULL isPrint as 0, so each call raises the count by exactly one, for
            // example NULL becomes 1 and 3 becomes 4.
            strSql.Append("isPrint=isnull(isPrint,0)+1");
            // @id is always bound to 1 below, so 1=@id is always true and only the IN list limits
            // the rows.
            strSql.Append(" where 1=@id ");
            strSql.Append("  and id in (" + GetSafeJoinId(str_JoinId) + ") ");

            #region 参数
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", 1));

            #endregion

            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }
        
        /// <summary>
        /// 获取修改归属拆箱的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateParentId(m_container_other obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_container_other set ");
            // Only parentId is written; every other column of the row is left untouched.
            strSql.Append("parentId=@parentId ");
            strSql.Append(" where id=@id ");

            #region 参数
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
            #endregion

            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 获取修改打印明细的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateOnlyLable(m_container_other obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // Updates only label content and barcodes; uflg, parentId, qty, isPrint and againPrint
            // keep their stored values.
            strSql.Append("update tb_container_other set ");
            strSql.Append("item=@item,");
            strSql.Append("secCode=@secCode,");
            strSql.Append("lotNo=@lotNo,");
            strSql.Append("model=@model,");
            strSql.Append("packqty=@packqty,");
            strSql.Append("unit=@unit,");
            strSql.Append("special=@special,");
            strSql.Append("vendorCode=@vendorCode,");
            strSql.Append("barCode1=@barCode1,");
            strSql.Append("barCode2=@barCode2,");
            strSql.Append("barCode3=@barCode3");
            strSql.Append(" where id=@id ");

            #region 参数
             IList<m_keyValue> ilst_keyValue= new List<m_keyValue>();
		ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
		ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
		ilst_keyValue.Add(new m_keyValue("@secCode", obj_model.secCode));
		ilst_keyValue.Add(new m_keyValue("@lotNo", obj_model.lotNo));
		ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
		ilst_keyValue.Add(new m_keyValue("@packqty", obj_model.packQty));
		ilst_keyValue.Add(new m_keyValue("@unit", obj_model.unit));
		ilst_keyValue.Add(new m_keyValue("@special", obj_model.special));
		ilst_keyValue.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
		ilst_keyValue.Add(new m_keyValue("@barCode1", obj_model.barCode1));
		ilst_keyValue.Add(new m_keyValue("@barCode2", obj_model.barCode2));
		ilst_keyValue.Add(new m_keyValue("@barCode3", obj_model.barCode3));
	
            #endregion

            return new m_sqlInfo(strSql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// 获取删除的Sql语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes a single row by id; DeleteTran reuses this builder once per id.
            string strSql = @"delete from tb_container_other 
                               where id=@id";

            #region 参数
             IList<m_keyValue> ilst_keyValue= new List<m_keyValue>();
		ilst_keyValue.Add(new m_keyValue("@id", int_id));
	
            #endregion

            return new m_sqlInfo(strSql, ilst_keyValue);
        }

        #endregion Sql语句

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_container_other GetModel(int int_id)
        {
            IList<m_condition> ilst_condition=new List<m_condition>();
            // Searches through the shared condition builder with id as the only filter.
            ilst_condition.Add(new m_condition("id",int_id));

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Only the first row is mapped; the method returns null when no record has that id, so
            // callers must check for null.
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
        /// 获得数据列表
        /// </summary>
        public IList<m_container_other> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr,obj_sqlInfo.sql, obj_sqlInfo.parm);
            // The list is created before the check, so an empty result gives an empty list rather
            // than null.
            IList<m_container_other> ilst_model = new List<m_container_other>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr_row));
                }
            }
            return ilst_model;
        }


        /// <summary>
        /// 获得数据列表(记录数不多时使用)
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr,obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the raw DataTable without GetObject mapping, so callers see the view's
            // column names as selected by GetSqlOfSearch.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The total count runs as a separate query with the same conditions before the page
            // query, so a row added between the two can make the count differ from the pages.
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            // No extra condition is passed, so paging supports only the structured conditions.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //构造分页的查询sql
            obj_sqlInfo.sql = cmn_fun.CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // Only the SQL text is rewritten for paging; the parameter list built by
            // GetSqlOfSearch is reused unchanged.
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            IList<m_container_other> ilst_model = new List<m_container_other>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                  ilst_model.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_model;
            return obj_pageInfo;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_container_other obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj_result = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // The scalar is the identity returned by the insert batch, converted to int as the new
            // record's id.
            return DBConvert.ToInt32(obj_result);
        }
        /// <summary>
        /// Inserts int_BoxQty copies of the model in one transaction, giving each copy its own box
        /// number and lot number counted up from the next numbers issued by dal_setting. It returns
        /// success with the creation time shared by all rows; the transaction's own result is not
        /// passed back.
        /// </summary>
        public m_dbResult AddTran(m_container_other obj_model,int  int_BoxQty,string str_YMD)
        {
            // Both numbers are requested before the loop, even when int_BoxQty is zero or negative
            // and the loop inserts nothing.
            string str_BoxNo = new dal_setting().GetBillNo(m_billNoInfo.BillOfOtherBoxNo,DateTime.Now);
            // The lot number request is built from the first two characters of the incoming lotNo
            // plus str_YMD, so lotNo must have at least two characters or Substring throws.
            string str_LotNo = new dal_setting().GetBillNo(m_billNoInfo.BillOfOtherLotNo, obj_model.lotNo.Substring(0,2)+str_YMD);
            // One timestamp is set before the loop, so every inserted row gets the same
            // createDate, which is also the value returned.
            obj_model.createDate = DBConvert.ToDateTimeByFormat(DateTime.Now);

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            // i starts at 0 and rises with j, so the first box uses the issued numbers unchanged
            // and each later box adds one more.
            int i = 0;
            //客户端计算箱数
            for (int j = 1; j <= int_BoxQty; j++)
            {
                //根据已存在的箱号+i  获取新的箱号
                obj_model.boxNo = str_BoxNo.Substring(0, 9) + (DBConvert.ToInt32(str_BoxNo.Substring(9))+i).ToString().PadLeft(4,'0');
                // Keeps the first six characters and adds i to the numeric tail, padded to three
                // digits. Example: a tail of "007" with i = 2 gives "009"; a result wider than
                // three digits is not cut.
                obj_model.lotNo = str_LotNo.Substring(0, 6) + (DBConvert.ToInt32(str_LotNo.Substring(6)) + i).ToString().PadLeft(3, '0');

                // barCode1 joins secCode with hyphens removed, the lot number, a space, packQty
                // and vendorCode. Example: secCode "A-1", packQty 50 and vendorCode "V" give "A1"
                // + lotNo + " 50V".
                obj_model.barCode1 = obj_model.secCode.Replace("-", "") + obj_model.lotNo + " " + obj_model.packQty + obj_model.vendorCode;
                // packQty is left-padded with zeros to ten characters, so 50 becomes "0000000050"
                // after secCode.
                obj_model.barCode2 = obj_model.secCode+obj_model.packQty.ToString().PadLeft(10,'0');
                obj_model.barCode3 = obj_model.model + obj_model.packQty.ToString();

                if (obj_model.lotNo.Length < 9)
                {
                    throw new ApplicationException("批次号长度不能小于9位!");
                }

                // The same model object is changed on each pass, but the parameters take the
                // current string and int values when each statement is built, so each queued
                // insert keeps its own box and lot number.
                m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
                // Each entry pairs one SQL text with its parameter list; the batch is sent only
                // after the loop, so an exception inside the loop leaves the database unchanged.
                ilst_keyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
                i++;
            }

            // All inserts go to the database in one ExecuteSqlTran call; after it, obj_model holds
            // the values of the last box.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_keyValue, null);
            return new m_dbResult(true, obj_model.createDate);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_container_other obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void BatchUpdate(m_container_other obj_model,string str_joinId)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfBatchUpdate(obj_model,str_joinId);
            // The id string is reduced to integers inside GetSqlOfBatchUpdate, so non-numeric
            // entries are dropped, not rejected.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 修改明细的打印标签
        /// </summary>
        public void UpdateOnlyLable(m_container_other obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateOnlyLable(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }


        /// <summary>
        /// 批量打印标签累加标签的标记
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdatePrintCount(str_JoinId);
            // Raises isPrint by one for each listed id in one statement.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 更新归属拆箱单
        /// </summary>
        public void UpdateOnlyParentId(m_container_other obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateParentId(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        ///  事务处理：删除
        /// </summary>
        public m_sqlTransReturn DeleteTran(IList<int> ilstId)
        {
            // Each id gets its own delete statement, and all of them go to ExecuteSqlTran
            // together; an empty id list sends an empty batch.
            IList<m_keyValue> ilstKeyValue = new List<m_keyValue>();
            //添加
            foreach (int id in ilstId)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfDelete(id);
                ilstKeyValue.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            // The result from ExecuteSqlTran is returned to the caller as is, unlike AddTran,
            // which returns its own result object.
            return SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstKeyValue, null);
        }
        #endregion  BasicMethod
    }
}
