/*
 * Maps goods records between the database and m_goods objects: reads come from the v_goods view
 * and writes go to the tb_goods table. Each public operation follows the same path: a static
 * GetSqlOf… builder returns an m_sqlInfo holding SQL text and its named parameters, SqlHelper runs
 * it against StrDBConnStr, and GetObject turns returned rows into models. Filter lists of
 * m_condition are turned into a WHERE fragment and parameters by GetCondition, which is shared by
 * counting and searching. Writes stamp the audit user from CommonValue.Global.OperaUser and the
 * current time.
 */
using E.Common;
using E.DAL.cmn_fun;
using E.DBUtility;
using E.Model;
using E.Model.common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace E.DAL
{
    public class dal_goods : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr at whatever DBManagerBase sets, so the caller must supply a
        /// connection string some other way before running any query.
        /// </summary>
        public dal_goods()
        { }
        public dal_goods(string conn)
        {
            StrDBConnStr = conn;
        }
        #region SQL构造函数
        /// <summary>
        /// Passes the view name, column, value and id straight to SqlHelper.IsExist and returns its
        /// answer unchanged.
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(this.StrDBConnStr, "v_goods", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// Counts rows in v_goods using the same condition fragment and parameters that
        /// GetSqlOfSearch builds, so a count and a search made with one condition list filter
        /// alike.
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            //构造参数
            IList<m_keyValue> ilst_parm;
            string cmd = GetCondition(ilst_condition, out ilst_parm);

            return SqlHelper.GetCount(this.StrDBConnStr, "v_goods", cmd, ilst_parm);
        }

        /// <summary>
        /// Builds one model from a row. The four optional columns are checked with Columns.Contains
        /// first, so rows from queries that lack them still map. Every other column is read
        /// directly, so a result without one of them makes the DataRow indexer throw.
        /// </summary>
        private m_goods GetObject(DataRow dr_row)
        {
            #region 实例化对象并赋值
            m_goods obj_model = new m_goods();
            // The search select list has stateName and goodsTypeName but not orderNumber or
            // stateIco, so those two keep their defaults unless the row's table supplies them.
            if (dr_row.Table.Columns.Contains("orderNumber") == true)
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("stateName") == true)
            {
                obj_model.stateName = DBConvert.ToString(dr_row["stateName"]);
            }
            if (dr_row.Table.Columns.Contains("goodsTypeName") == true)
            {
                obj_model.goodsTypeName = DBConvert.ToString(dr_row["goodsTypeName"]);
            }
            if (dr_row.Table.Columns.Contains("stateIco") == true)
            {
                // Copied as the raw cell object with no conversion, so a null cell arrives as
                // DBNull.Value, not null.
                obj_model.stateIco = dr_row["stateIco"];
            }
            //基本信息
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.state = DBConvert.ToInt32(dr_row["state"]);
            obj_model.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
            obj_model.goodsName = DBConvert.ToString(dr_row["goodsName"]);
            obj_model.pinyin = DBConvert.ToString(dr_row["pinyin"]);
            obj_model.descriptionCN = DBConvert.ToString(dr_row["descriptionCN"]);
            obj_model.goodsTypeId = DBConvert.ToInt32(dr_row["goodsTypeId"]);
            obj_model.unit = DBConvert.ToString(dr_row["unit"]);
            obj_model.packQty = DBConvert.ToDecimal(dr_row["packQty"]);
            obj_model.minWeight = DBConvert.ToDecimal(dr_row["minWeight"]);
            obj_model.inPrice = DBConvert.ToDecimal(dr_row["inprice"]);
            obj_model.salePrice = DBConvert.ToDecimal(dr_row["saleprice"]);
            obj_model.upQty = DBConvert.ToDecimal(dr_row["upQty"]);
            obj_model.downQty = DBConvert.ToDecimal(dr_row["downQty"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            // Also copied raw, like stateIco, so it may hold DBNull.Value.
            obj_model.pic1 = dr_row["pic1"];
            //附加
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // The date is only set when the cell is not DBNull, so a null date leaves the model's
            // default in place.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            // The select returns updateLastUser. DataTable column lookup ignores case when the
            // name is unambiguous, so this spelling still finds it.
            obj_model.updatelastUser = DBConvert.ToString(dr_row["updatelastUser"]);
            if (dr_row["updateLastDate"] != DBNull.Value)
            {
                obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
            }

            return obj_model;
            #endregion
        }
        #endregion

        #region sql构造
        /// <summary>
        /// The fixed "where 1=1 " is always true, so the condition text can be appended after it
        /// whether or not any conditions exist. With an empty list the query returns every row of
        /// v_goods.
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            #region 变量定义
            //构造参数
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            #endregion
            //构造sql
            strSql.Append(@"select id,state,stateName,goodsCode,goodsName,pinyin,descriptionCN,goodsTypeId,goodsTypeName,unit,packQty,minWeight,inprice,saleprice,upQty,downQty,pic1,remark,creator,createDate,updateLastUser,updateLastDate 
                             FROM v_goods where 1=1 ");
            //构造参数
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
            // Appended verbatim after the parameterised conditions and given no parameters of its
            // own. Pass "" when there is nothing extra, such as an ORDER BY or a further clause.
            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// Builds a single-row insert into tb_goods. The creation and last-update columns are both
        /// filled from the current operator and clock, so a new record starts with identical
        /// creator and updater values.
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_goods obj_model)
        {
            #region 变量定义
            //构造参数
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            #endregion
            //构造sql
            strSql.Append("insert into tb_goods(");
            strSql.Append("state,goodsCode,goodsName,pinyin,descriptionCN,goodsTypeId,unit,packQty,minWeight,inprice,saleprice,upQty,downQty,remark,pic1,creator,createDate,updateLastUser,updateLastDate)");
            strSql.Append(" values (");
            // SqlClient binds these by name, so each @name here must match a key added below. The
            // order of the Add calls does not matter.
            strSql.Append("@state,@goodsCode,@goodsName,@pinyin,@descriptionCN,@goodsTypeId,@unit,@packQty,@minWeight,@inprice,@saleprice,@upQty,@downQty,@remark,@pic1,@creator,@createDate,@updateLastUser,@updateLastDate);");
            //构造参数
            ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@state", obj_model.state));
            ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_parm.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_parm.Add(new m_keyValue("@goodsTypeId", obj_model.goodsTypeId));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@packQty", obj_model.packQty));
            ilst_parm.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            ilst_parm.Add(new m_keyValue("@inprice", obj_model.inPrice));
            ilst_parm.Add(new m_keyValue("@saleprice", obj_model.salePrice));
            ilst_parm.Add(new m_keyValue("@upQty", obj_model.upQty));
            ilst_parm.Add(new m_keyValue("@downQty", obj_model.downQty));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@pic1", obj_model.pic1));
            ilst_parm.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            // DateTime.Now is read separately for createDate and updateLastDate, so the two stamps
            // can differ by a few ticks.
            ilst_parm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// Rewrites every editable column of the row whose id matches obj_model.id. creator and
        /// createDate are left out, so an update never changes the original audit data. An id with
        /// no matching row updates nothing and raises no error.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_goods obj_model)
        {
            #region 变量定义
            //构造参数
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            #endregion
            //构造sql
            strSql.Append("update tb_goods set ");
            strSql.Append("state=@state,");
            strSql.Append("goodsCode=@goodsCode,");
            strSql.Append("goodsName=@goodsName,");
            strSql.Append("pinyin=@pinyin,");
            strSql.Append("descriptionCN=@descriptionCN,");
            strSql.Append("goodsTypeId=@goodsTypeId,");
            strSql.Append("unit=@unit,");
            strSql.Append("packQty=@packQty,");
            strSql.Append("minWeight=@minWeight,");
            strSql.Append("inprice=@inprice,");
            strSql.Append("saleprice=@saleprice,");
            strSql.Append("upQty=@upQty,");
            strSql.Append("downQty=@downQty,");
            strSql.Append("remark=@remark,");
            strSql.Append("pic1=@pic1,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            // The id parameter is added last below. The model's own updateLastUser and
            // updateLastDate are ignored in favour of the current operator and time.
            strSql.Append(" where id=@id ");
            //构造参数
            ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@state", obj_model.state));
            ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_parm.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_parm.Add(new m_keyValue("@goodsTypeId", obj_model.goodsTypeId));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@packQty", obj_model.packQty));
            ilst_parm.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            ilst_parm.Add(new m_keyValue("@inprice", obj_model.inPrice));
            ilst_parm.Add(new m_keyValue("@saleprice", obj_model.salePrice));
            ilst_parm.Add(new m_keyValue("@upQty", obj_model.upQty));
            ilst_parm.Add(new m_keyValue("@downQty", obj_model.downQty));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@pic1", obj_model.pic1));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        internal static m_sqlInfo GetSqlOfBatchUpdate(string str_joinId, m_keyValue objKeyValue)
        {
            #region 变量定义
            //构造参数
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            #endregion
            //字段名只保留合法字符
            StringBuilder sb_field = new StringBuilder();
            // Keeps letters, digits and underscores only. For example " goods Name" becomes
            // "goodsName". char.IsLetterOrDigit also accepts non-Latin letters. A null key becomes
            // an empty name, and the statement text then begins with "=@value", which the database
            // rejects.
            foreach (char ch in DBConvert.ToString(objKeyValue.Key) ?? "")
            {
                if (char.IsLetterOrDigit(ch) || ch == '_')
                {
                    sb_field.Append(ch);
                }
            }
            //id列表只保留整数
            StringBuilder sb_ids = new StringBuilder();
            // Splits on commas, trims spaces and single quotes, and keeps only pieces that parse
            // as int. For example "'3', 5,x," yields "3,5", and the "x" and empty pieces are
            // dropped.
            foreach (string str_part in (str_joinId ?? "").Split(','))
            {
                int int_partId;
                if (int.TryParse(str_part.Trim().Trim('\''), out int_partId))
                {
                    if (sb_ids.Length > 0)
                    {
                        sb_ids.Append(",");
                    }
                    sb_ids.Append(int_partId);
                }
            }
            //构造sql
            strSql.Append("update tb_goods set ");
            strSql.Append(sb_field.ToString() + "=@value,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            // If no id survives, the clause becomes "id in (null)", which matches no row, so the
            // update changes nothing and does not fail.
            strSql.Append(" where id in (" + (sb_ids.Length > 0 ? sb_ids.ToString() : "null") + ")");
            //构造参数
            ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@value", objKeyValue.Value));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// Deletes by primary key only. An id that does not exist simply removes nothing.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            #region 变量定义
            //构造参数
            IList<m_keyValue> ilst_parm;
            string str_sql = @"delete from tb_goods 
                             where id=@id";
            #endregion
            //构造参数
            ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_parm);
        }
        #endregion

        #region 基本方法
        /// <summary>
        /// Looks up a record by id through the same search SQL as GetList and maps only the first
        /// row. Returns null when nothing matches, so callers must check for null.
        /// </summary>
        public m_goods GetModel(int int_id)
        {
            #region 变量定义
            IList<m_condition> ilst_condition = new List<m_condition>();
            #endregion
            //构造条件
            ilst_condition.Add(new m_condition("id", int_id));
            //构造Sql
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");

            //执行
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            //封装实体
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
        /// Same as the id lookup but filtered on goodsCode. The search has no ORDER BY, so if
        /// several rows share a code, which one is returned is up to the database.
        /// </summary>
        public m_goods GetModel(string str_goodsCode)
        {
            #region 变量定义
            IList<m_condition> ilst_condition = new List<m_condition>();
            #endregion
            //构造条件
            ilst_condition.Add(new m_condition("goodsCode", str_goodsCode));
            //构造Sql
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");

            //执行
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            //封装实体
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
        /// Returns an empty list, never null, when no row matches. str_extraCondition is forwarded
        /// to GetSqlOfSearch unchanged.
        /// </summary>
        public IList<m_goods> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //构造Sql
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            //执行
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            //封装实体
            IList<m_goods> ilst_model = new List<m_goods>();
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
        /// Returns the raw first table with the view's column names, without mapping to models. Use
        /// it when a grid or export needs the columns as they are.
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //构造Sql
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            //执行
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            return ds.Tables[0];
        }
        /// <summary>
        /// Runs two queries: a count over all matching rows, then the paged select. Because they
        /// are separate, the count and the page can disagree if rows change between them.
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            #region 变量定义
            m_pageInfo objPageInfo = new m_pageInfo();
            #endregion
            //条件
            objPageInfo.recordCount = GetCount(ilst_condition);
            //构造Sql
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");
            //执行
            string mySql = CommonDALFun.EnablePageForSQL(objSqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The paging wrapper receives the unpaged SQL text, but the original parameter list is
            // passed unchanged. The wrapped text must therefore keep the same @ names.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, mySql, objSqlInfo.parm);
            //封装实体
            IList<m_goods> ilst_model = new List<m_goods>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr_row));
                }
            }
            // recordList holds only the current page, while recordCount is the total across all
            // pages.
            objPageInfo.recordList = ilst_model;

            return objPageInfo;
        }
        /// <summary>
        /// Executes the insert with ExecuteForScalar and returns the scalar result converted by
        /// DBConvert.ToInt32.
        /// </summary>
        public int Add(m_goods obj_model)
        {
            //构造sql
            m_sqlInfo objSqlInfo = GetSqlOfAdd(obj_model);

            //执行
            object objReceive = SqlHelper.ExecuteForScalar(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);

            return DBConvert.ToInt32(objReceive);
        }
        /// <summary>
        /// Returns nothing, so the caller cannot tell from this method whether any row matched
        /// obj_model.id.
        /// </summary>
        public void Update(m_goods obj_model)
        {
            //构造sql
            m_sqlInfo objSqlInfo = GetSqlOfUpdate(obj_model);

            //执行
            SqlHelper.ExecuteSql(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
        }
        /// <summary>
        /// str_joinId is a comma-separated id string and objKeyValue gives the column name and new
        /// value. Both are cleaned by GetSqlOfBatchUpdate before they run.
        /// </summary>
        public void BatchUpdate(string str_joinId, m_keyValue objKeyValue)
        {
            //构造sql
            m_sqlInfo objSqlInfo = GetSqlOfBatchUpdate(str_joinId, objKeyValue);

            //执行
            SqlHelper.ExecuteSql(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
        }
        /// <summary>
        /// Removes the row from tb_goods by id. The view-based lookups will no longer return it
        /// afterwards.
        /// </summary>
        public void Delete(int int_id)
        {
            //构造sql
            m_sqlInfo objSqlInfo = GetSqlOfDelete(int_id);

            //执行
            SqlHelper.ExecuteSql(this.StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
        }
        #endregion
    }
}
