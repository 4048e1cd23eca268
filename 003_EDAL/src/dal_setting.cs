/*
 * Reads and writes rows of tb_setting, whose columns are uname, ukey, uvalue and description,
 * using the same pattern of SQL-plus-parameter builders handed to SqlHelper. Updates find rows by
 * ukey rather than id, and lookups by key take the first matching row. The register entry sits
 * under the fixed key in str_register: GetModelReg reads it and Reg replaces it in one batch.
 * GetBillNo builds the next bill number in steps. It reads a format setting, turns the format into
 * a prefix with GenerateBillNo, takes the serial width from GetSnLength and the next serial from
 * GetMaxBillNumber, then pads the serial and joins the two.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using E.Model;
using E.DBUtility;
using System.Collections.Generic;
using E.Model.common;

namespace E.DAL
{
    /// <summary>
    /// 数据访问类:系统配置表 
    /// </summary>
    public class dal_setting : DAL.cmn_fun.DBManagerBase
    {
        /// <summary>
        /// The ukey of the register setting. GetModelReg and Reg both use this one field, so the
        /// row that is stored and the row that is looked up use the same key.
        /// </summary>
        private string str_register = "register";

        /// <summary>
        /// Sets no connection string, so StrDBConnStr keeps whatever value DBManagerBase gives it.
        /// </summary>
        public dal_setting() { }

        public dal_setting(string conn)
        {
            // Every query of this instance then runs against conn.
            StrDBConnStr = conn;
        }

        #region 基本成员

        /// <summary>
        /// 是否存在指定记录
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">值</param>     
        /// <param name="int_id">除id</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Only the table name is fixed here. The field, value and int_id go to
            // SqlHelper.IsExist unchanged, and its answer is returned as is.
            return SqlHelper.IsExist(StrDBConnStr, "tb_setting", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 得到数据量
        /// </summary>
        /// <returns>数据条数</returns>
        public int GetCount(IList<E.Model.common.m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetSqlOfSearch makes this same GetCondition call, so counts and searches with one
            // condition list cover the same rows.
            string str_where = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(StrDBConnStr, "tb_setting", str_where, ilst_parm);

        }



        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private m_setting GetObject(DataRow dr_row)
        {

            m_setting obj_model = new m_setting();
            // orderNumber is read only when the result has such a column. None of the selects in
            // this class list it.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = Common.DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // The five columns id, uname, ukey, uvalue and description are read without a check.
            // GetModelByKey and GetModelReg select exactly these five so that their rows can pass
            // through here.
            obj_model.id = Common.DBConvert.ToInt32(dr_row["id"]);
            obj_model.uname = Common.DBConvert.ToString(dr_row["uname"]);
            obj_model.ukey = Common.DBConvert.ToString(dr_row["ukey"]);
            obj_model.uvalue = Common.DBConvert.ToString(dr_row["uvalue"]);
            obj_model.description = Common.DBConvert.ToString(dr_row["description"]);
            return obj_model;

        }

        #endregion

        #region sql语句
        /// <summary>
        /// 查询的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<E.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            IList<E.Model.common.m_keyValue> ilst_parm;


            StringBuilder strSql = new StringBuilder();
            // where 1=1 lets the condition fragment and str_extraCondition be appended directly,
            // each with its own connector, and keeps the statement valid when both are empty.
            strSql.Append(@"select id,uname,ukey,uvalue,description 
                             FROM tb_setting where 1=1 ");

            strSql.Append(GetCondition(ilst_condition, out ilst_parm));

            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 添加的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_setting obj_model)
        {
            // id is left out of the column list. Reg inserts its register row with this same
            // column list.
            string str_sql = @"insert into tb_setting(
                            uname,ukey,uvalue,description)
                            values (
                            @uname,@ukey,@uvalue,@description);";

            IList<E.Model.common.m_keyValue> ilst_parm = new List<E.Model.common.m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parm.Add(new m_keyValue("@ukey", obj_model.ukey));
            ilst_parm.Add(new m_keyValue("@uvalue", obj_model.uvalue));
            ilst_parm.Add(new m_keyValue("@description", obj_model.description));

            return new m_sqlInfo(str_sql, ilst_parm);

        }

        /// <summary>
        /// 修改的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_setting obj_model)
        {

            // Rows are matched by ukey, and ukey is set to its own value, so only uvalue really
            // changes. uname, description and obj_model.id are ignored, and every row that shares
            // the key gets the new uvalue.
            string str_sql = @"update tb_setting set 
                                ukey=@ukey
                                ,uvalue=@uvalue
                                 where ukey=@ukey";
            IList<E.Model.common.m_keyValue> ilst_parm = new List<E.Model.common.m_keyValue>();
            ilst_parm.Add(new m_keyValue("@ukey", obj_model.ukey));
            ilst_parm.Add(new m_keyValue("@uvalue", obj_model.uvalue));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// 删除的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {

            // Removes at most the one row with this id, with no reference check before it.
            string str_sql = @"delete from tb_setting 
                             where id=@id";
            IList<E.Model.common.m_keyValue> ilst_parm = new List<E.Model.common.m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 得到一个对象实体,根据ID获取
        /// </summary>
        public m_setting GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Reuses the general search with a single condition on id. A missing id gives null
            // below.
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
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
        /// 根据key 获取参数
        /// </summary>
        public m_setting GetModelByKey(string str_key)
        {
            StringBuilder strSql = new StringBuilder();
            // top 1 with no order by returns a single row even when several rows share the key,
            // and which one is left to the database. No match gives null.
            strSql.Append("select  top 1 id,ukey,uvalue,uname,description ");
            strSql.Append(" from tb_setting  where ukey=@ukey ");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@ukey", str_key));
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, strSql.ToString(), ilst_parm);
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
        public IList<m_setting> GetList(IList<E.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_setting> ilst_list = new List<m_setting>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    // GetList and GetListForPage both map rows through GetObject, so their objects
                    // carry the same five fields.
                    ilst_list.Add(GetObject(dr_row));
                }
            }
            return ilst_list;
        }

        public System.Data.DataTable GetDataTable(IList<E.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the first table untouched, with the five selected columns.
            return ds.Tables[0];

        }

        /// <summary>
        /// 查询分页的数据
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize,
            string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_page = new m_pageInfo();
            // The total comes from a separate count using the same conditions. recordCount covers
            // every match, while recordList holds one page.
            obj_page.recordCount = GetCount(ilst_condition);
            // No extra condition is passed, because EnablePageForSQL receives the ordering and
            // page arguments. The parameter list built here is reused for the wrapped SQL.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string ssql = DAL.cmn_fun.CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, ssql, obj_sqlInfo.parm);
            IList<m_setting> ilst_list = new List<m_setting>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_list.Add(GetObject(dr_row));
                }
            }
            obj_page.recordList = ilst_list;
            return obj_page;
        }

        /// <summary>
        /// 查询层级格式数据集 
        /// </summary>
        public DataTable GetDataTableForTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Runs the same search as GetDataTable and returns its first table as is. No tree
            // shaping happens in this method.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];

        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_setting obj_model)
        {

            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            // The insert text selects nothing back; ExecuteForScalar reads @@IDENTITY after it,
            // so the result is the new row's id.
            object obj_ID = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return Common.DBConvert.ToInt32(obj_ID);

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_setting obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void UpdateBatch(IList<m_setting> ilst_objModel)
        {
            // Builds one update per setting in list order, each matched by its own ukey, as
            // GetSqlOfUpdate builds it.
            IList<E.Model.common.m_keyValue> ilst_list = new List<E.Model.common.m_keyValue>();
            foreach (m_setting obj_model in ilst_objModel)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
                ilst_list.Add(new E.Model.common.m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            // All updates go to ExecuteSqlTran in a single call, whereas Update sends its one
            // statement through ExecuteSql.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_list, null);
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
        /// 获取注册
        /// </summary>
        public m_setting GetModelReg()
        {
            StringBuilder strSql = new StringBuilder();
            // Same query as GetModelByKey, with str_register as the key. Null means no register
            // entry has been saved.
            strSql.Append("select top 1 id,ukey,uvalue,uname,description ");
            strSql.Append(" from tb_setting ");
            strSql.Append(" where ukey=@ukey");
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@ukey", this.str_register));
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, strSql.ToString(), ilst_parm);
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
        /// 保存注册
        /// </summary>
        public void Reg(string str_RegNo)
        {
            // The delete is added first and the insert second. After the batch, the register key
            // has one row, the new one, even if earlier saves left several.
            IList<m_keyValue> ilst_list = new List<m_keyValue>();
            string str_deleteSql = "delete from tb_setting where ukey=@ukey";
            IList<m_keyValue> ilst_deleteParm = new List<m_keyValue>();
            ilst_deleteParm.Add(new m_keyValue("@ukey", this.str_register));
            ilst_list.Add(new m_keyValue(str_deleteSql, ilst_deleteParm));
            string str_sql = @"insert into tb_setting(
                            uname,ukey,uvalue,description)
                            values (
                            @uname,@ukey,@uvalue,@description);";

            IList<E.Model.common.m_keyValue> ilst_parm = new List<E.Model.common.m_keyValue>();
            // uname is a fixed caption, and description records the local time of saving in
            // yyyy-MM-dd HH:mm:ss form. str_RegNo becomes uvalue unchanged.
            ilst_parm.Add(new m_keyValue("@uname", "注册码"));
            ilst_parm.Add(new m_keyValue("@ukey", this.str_register));
            ilst_parm.Add(new m_keyValue("@uvalue", str_RegNo));
            ilst_parm.Add(new m_keyValue("@description", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            ilst_list.Add(new m_keyValue(str_sql, ilst_parm));
            // The delete and the insert go to ExecuteSqlTran together in one call.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_list, null);
        }
        #endregion
        #region 【单据编号处理】
        /// <summary>
        /// Builds the next bill number for str_billType. The setting under that key holds the
        /// format. m_billNoInfo maps the key to the bill table (Key) and its number column (Value).
        /// The prefix is the format with dt_billDate filled in. A setting with this key must exist,
        /// because its uvalue is read without a null check.
        /// </summary>
        public string GetBillNo(string str_billType, DateTime dt_billDate)
        {
            //获取当前的单据格式
            m_setting obj_model = GetModelByKey(str_billType);

            //根据配置名称分析出单据的表和字段名
            m_keyValue obj_tableInfo = m_billNoInfo.GetTableInfoBySettingName(str_billType);

            //将【单据格式】替换成正确的值
            int int_SnLength = GetSnLength(obj_model.uvalue);
            // Example: format PO[dd][sn3] with a bill date on day 9 gives SnLength 3 and prefix
            // PO09. If the largest stored seven-character number with that prefix is PO09012,
            // int_sn is 13.
            string str_billFormat = GenerateBillNo(obj_model.uvalue, dt_billDate);
            int int_sn = GetMaxBillNumber(str_billFormat, obj_tableInfo.Key.ToString(),
                        obj_tableInfo.Value.ToString(), int_SnLength);

            // The D format pads to SnLength digits, so 13 becomes 013. A serial of 1000 with
            // SnLength 3 stays 1000, which is longer than 3 and raises the exception below,
            // meaning the format needs a wider [snN] token.
            string str_sn = string.Format("{0:D" + int_SnLength + "}", int_sn);
            if (str_sn.Length > int_SnLength)
            {
                throw new System.ApplicationException("单据序号已超出最大值,请在系统设置扩充单据格式");
            }
            return str_billFormat + str_sn;

        }

        /// <summary>
        /// Works like the other overload, but the caller supplies the prefix directly. The setting
        /// is still read, only for its serial width, and its date tokens are not applied.
        /// </summary>
        public string GetBillNo(string str_billType, string str_BillFormatHead)
        {
            //获取当前的单据格式
            m_setting obj_model = GetModelByKey(str_billType);

            //根据配置名称分析出单据的表和字段名
            m_keyValue obj_tableInfo = m_billNoInfo.GetTableInfoBySettingName(str_billType);

            //将【单据格式】替换成正确的值
            int int_SnLength = GetSnLength(obj_model.uvalue);
            string str_billFormat = str_BillFormatHead;
            int int_sn = GetMaxBillNumber(str_billFormat, obj_tableInfo.Key.ToString(),
                        obj_tableInfo.Value.ToString(), int_SnLength);

            string str_sn = string.Format("{0:D" + int_SnLength + "}", int_sn);
            if (str_sn.Length > int_SnLength)
            {
                throw new System.ApplicationException("单据序号已超出最大值,请在系统设置扩充单据格式");
            }
            return str_billFormat + str_sn;

        }

        /// <summary>
        /// 获取最大的【单据号】数字
        /// </summary>
        /// <param name="str_billFormat">单据的编号格式 </param>
        /// <returns></returns>
        private int GetMaxBillNumber(string str_billFormat, string tableName, string billNoColumnName, int SnLength)
        {
            IList<m_keyValue> ilst_parm;
            IList<m_condition> ilst_condition = new List<m_condition>();
            // In SQL Server LIKE, a [ opens a character class, so each [ in the prefix is written
            // as [[] to match a literal bracket. GetCondition turns this Like condition into the
            // fragment and parameters appended below.
            ilst_condition.Add(new m_condition(billNoColumnName, str_billFormat.Replace("[", "[[]"), E.Model.common.m_condition.EnumType.Like));

            StringBuilder strSql = new StringBuilder();
            // Only numbers whose length equals the prefix length plus SnLength are counted, so
            // numbers made with another serial width are ignored; prefix PO09 with width 3 filters
            // on len = 7. Table and column names are formatted into the text, not passed as
            // parameters.
            strSql.Append(string.Format("select max({0}) from {1} where len({0})={2}", billNoColumnName, tableName, str_billFormat.Length + SnLength));
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
            // Because every candidate has the same length, max on the text puts the highest serial
            // last. The result is cast to string, and null means no matching number exists yet.
            string str_maxNo = (string)SqlHelper.ExecuteForScalarNone(StrDBConnStr, strSql.ToString(), ilst_parm);

            if (str_maxNo == null)
            {
                // The first number for a new prefix starts at 1.
                return 1;
            }
            else
                return int.Parse(str_maxNo.Substring(str_billFormat.Length)) + 1;
        }

        /// <summary>
        ///根据单据格式生成单据编号的前缀
        /// </summary>
        private static string GenerateBillNo(string str_Format, DateTime _Date)
        {
            // Date tokens become two- or four-digit values, with [mm] meaning the month, and every
            // [snN] token is removed, leaving only the prefix. For example, PO[dd][sn3] with a
            // bill date on day 9 becomes PO09.
            string s = str_Format.Replace("[yy]", _Date.ToString("yy"));
            s = s.Replace("[yyyy]", _Date.ToString("yyyy"));
            s = s.Replace("[mm]", _Date.ToString("MM"));
            s = s.Replace("[dd]", _Date.ToString("dd"));
            s = s.Replace("[sn2]", "");
            s = s.Replace("[sn3]", "");
            s = s.Replace("[sn4]", "");
            s = s.Replace("[sn5]", "");
            s = s.Replace("[sn6]", "");
            return s;
        }

        /// <summary>
        /// 获取单据SN号的长度
        /// 当前的format只能是 [sn2] [sn3] [sn4] [sn5] [sn6]
        /// </summary>
        /// <returns></returns>
        private int GetSnLength(string str_BillKey)
        {
            // Tokens are tested from [sn2] up to [sn6], and the first one found decides the width.
            // A format with none of them throws ApplicationException, so every bill format setting
            // needs one.
            if (str_BillKey.Trim().IndexOf("[sn2]") != -1)
            {
                return 2;
            }
            else if (str_BillKey.Trim().IndexOf("[sn3]") != -1)
            {
                return 3;
            }
            else if (str_BillKey.Trim().IndexOf("[sn4]") != -1)
            {
                return 4;
            }
            else if (str_BillKey.Trim().IndexOf("[sn5]") != -1)
            {
                return 5;
            }
            else if (str_BillKey.Trim().IndexOf("[sn6]") != -1)
            {
                return 6;
            }
            else
                throw new ApplicationException("获取单据SN号参数出错!");

        }
        #endregion


    }
}
