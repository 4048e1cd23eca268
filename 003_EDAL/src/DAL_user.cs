/*
 * Reads and writes user records in a SQL database, turning query results into user model objects
 * and building parameterized statements for insert, update, password change and delete. All reads
 * go through GetSqlOfSearch, which selects from the v_user view: the table's columns plus display
 * columns such as sexName and departmentName. All writes target the tb_user table directly. Each
 * public method pairs one internal static GetSqlOf… builder, which returns an m_sqlInfo holding
 * SQL text and its parameter list, with a SqlHelper call on the connection string in StrDBConnStr.
 * Writes stamp the acting user from CommonValue.Global.OperaUser, so that value should be set
 * before Add, Update or UpdatePw runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using E.Model.common;
using System.Data;
using System.Data.SqlClient;
using E.DAL.cmn_fun;
using E.Common;

namespace E.DAL
{
    /// <summary>
    /// 数据访问类:E_用户表
    /// </summary>
    public class dal_user : DBManagerBase
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public dal_user() { }

        /// <summary>
        /// 有参构造函数，使用指定的联接字符穿初始化数据访问类,
        /// </summary>      
        public dal_user(string conn)
        {
            // The parameterless constructor leaves StrDBConnStr untouched; this one replaces it,
            // so every query made by this instance uses the given connection string.
            this.StrDBConnStr = conn;
        }

        #region Exists

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks the tb_user table, not the v_user view, for a row whose named column holds
            // obj_value; int_id is handed to IsExist unchanged.
            return DBUtility.SqlHelper.IsExist(this.StrDBConnStr, "tb_user", str_fieldName, obj_value, int_id);

        }
        #endregion

        #region GetCount
        /// <summary>
        /// 条件查询记录数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> paramList;
            // GetCondition turns the condition list into SQL text and fills paramList with the
            // matching parameter values; GetSqlOfSearch uses the same helper.
            string str_conStr =GetCondition(ilst_condition,out  paramList);
            // Counts against v_user, the same source GetSqlOfSearch reads, so the total matches
            // the rows a search with these conditions returns.
            return DBUtility.SqlHelper.GetCount(this.StrDBConnStr, "v_user", str_conStr, paramList);
        }
        #endregion

        #region 获取对象

        /// <summary>
        /// 通过Datarow 获取E_用户Model对象
        /// </summary>
        /// <param name="dr_row">数据行</param>
        private Model.m_user GetObject(DataRow dr_row)
        {
            // The extension columns exist only in the v_user view and are read only when present,
            // so a row without them still maps. The table columns below are read without a check,
            // and DataRow's indexer throws if any of them is missing.
            Model.m_user model = new Model.m_user();

            //以下为扩展字段
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            if (dr_row.Table.Columns.Contains("isStartName"))
            {
                model.isStartName = DBConvert.ToString(dr_row["isStartName"]);
            }

            if (dr_row.Table.Columns.Contains("sexName"))
            {
                model.sexName = DBConvert.ToString(dr_row["sexName"]);
            }

            if (dr_row.Table.Columns.Contains("departmentName"))
            {
                model.departmentName = DBConvert.ToString(dr_row["departmentName"]);
            }

            //以下为数据表字段
            model.id = DBConvert.ToInt32(dr_row["id"]);
            // These columns are passed to DBConvert whether or not they hold DBNull, so how a
            // database NULL becomes a model value is decided inside DBConvert.
            model.uname = DBConvert.ToString(dr_row["uname"]);
            model.nickName = DBConvert.ToString(dr_row["nickName"]);
            model.pw = DBConvert.ToString(dr_row["pw"]);
            model.isStart = DBConvert.ToBoolen(dr_row["isStart"]);
            model.dictionaryId = DBConvert.ToInt32(dr_row["dictionaryId"]);
            model.sex = DBConvert.ToInt32(dr_row["sex"]);
            model.tel = DBConvert.ToString(dr_row["tel"]);
            model.email = DBConvert.ToString(dr_row["email"]);
            model.creator = DBConvert.ToString(dr_row["creator"]);
            model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
     


            // These three columns are checked for DBNull and skipped, so the model keeps its
            // default value. Add never sets updateLastDate, so a row that has not been through
            // Update or UpdatePw may have no value there.
            if (dr_row["createDate"] != DBNull.Value)
            {
                model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }

            if (dr_row["remark"] != DBNull.Value)
            {
                model.remark = DBConvert.ToString(dr_row["remark"]);
            }
            if (dr_row["updateLastDate"] != DBNull.Value)
            {
                model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
            }
            return model;
        }

        #endregion

        #region 获取查询的sql脚本
        /// <summary>
        /// 直接获取查询SQL需带的条件值
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {


            IList<m_keyValue> ilst_key;
            StringBuilder sb_sql = new StringBuilder();

            // This column list and GetObject must stay in step. pw is selected, so every search
            // result carries the stored pw value.
            sb_sql.Append(@"select id,uname,nickName,pw,isStart,dictionaryId,sex,tel,email,remark,creator,createDate,updateLastUser,updateLastDate,isStartName,sexName,departmentName
                             FROM v_user where 1=1 ");
            // The "where 1=1" lets the generated condition text and str_extraCondition be appended
            // as they are, and keeps the statement valid when both are empty.
            sb_sql.Append(GetCondition(ilst_condition, out ilst_key));
            // str_extraCondition is appended verbatim and gets no parameters. GetModel and
            // GetListForPage always pass an empty string here.
            sb_sql.Append(str_extraCondition);

            // ilst_key was filled by GetCondition above and travels with the SQL, so its parameter
            // names must match the placeholders in the condition text.
            m_sqlInfo obj_sqlInfo = new m_sqlInfo(sb_sql.ToString(), ilst_key);

            return obj_sqlInfo;
        }
        #endregion

        #region 获取新增、修改、删除操作时的,sql和参数值

        /// <summary>
        /// 添加时参数列表及sql
        /// </summary>
        /// <param name="obj_model">用户对象</param>
        internal static m_sqlInfo GetSqlOfAdd(Model.m_user obj_model)
        {
            string str_sql;
            // The insert leaves out id, updateLastUser and updateLastDate, so those columns get
            // whatever the table supplies.
            str_sql = @"insert into tb_user(
                            uname,nickName,pw,isStart,dictionaryId,sex,tel,email,remark,creator,createDate)
                            values (
                            @uname,@nickName,@pw,@isStart,@dictionaryId,@sex,@tel,@email,@remark,@creator,@createDate);";

            IList<m_keyValue> ilst_key = new List<m_keyValue>();

            ilst_key.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_key.Add(new m_keyValue("@nickName", obj_model.nickName));
            ilst_key.Add(new m_keyValue("@pw", obj_model.pw));
            ilst_key.Add(new m_keyValue("@isStart", obj_model.isStart));
            ilst_key.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            ilst_key.Add(new m_keyValue("@sex", obj_model.sex));
            ilst_key.Add(new m_keyValue("@tel", obj_model.tel));
            ilst_key.Add(new m_keyValue("@email", obj_model.email));
            ilst_key.Add(new m_keyValue("@remark", obj_model.remark));
            // creator always comes from the global current operator, so any creator value set on
            // obj_model is ignored.
            ilst_key.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            // The timestamp is taken from the clock at build time and passed through
            // DBConvert.ToDateTimeByFormat, the same conversion GetObject applies when reading
            // dates.
            ilst_key.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

       
            return new m_sqlInfo(str_sql, ilst_key);
        }

        /// <summary>
        /// 更新时参数列表及sql
        /// </summary>
        /// <param name="obj_model">用户对象</param>
        internal static m_sqlInfo GetSqlOfUpdate(Model.m_user obj_model)
        {
             // Update does not touch pw, creator or createDate. A password changes only through
             // GetSqlOfUpdatePW. The model's own updateLastUser and updateLastDate values are
             // ignored in favor of the operator and the clock.
             string  str_sql = @"update tb_user set 
                                uname=@uname
                                ,nickName=@nickName
                                ,isStart=@isStart
                                ,dictionaryId=@dictionaryId
                                ,sex=@sex
                                ,tel=@tel
                                ,email=@email
                                ,remark=@remark
                                ,updateLastUser=@updateLastUser
                                ,updateLastDate=@updateLastDate
                                 where id=@id";


             IList<m_keyValue> ilst_key = new List<m_keyValue>();

             ilst_key.Add(new m_keyValue("@uname", obj_model.uname));
             ilst_key.Add(new m_keyValue("@nickName", obj_model.nickName));
             ilst_key.Add(new m_keyValue("@isStart", obj_model.isStart));
             ilst_key.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
             ilst_key.Add(new m_keyValue("@sex", obj_model.sex));
             ilst_key.Add(new m_keyValue("@tel", obj_model.tel));
             ilst_key.Add(new m_keyValue("@email", obj_model.email));
             ilst_key.Add(new m_keyValue("@remark", obj_model.remark));
             ilst_key.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
             ilst_key.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
             // @id alone selects the row. If no row has that id, the statement changes nothing.
             ilst_key.Add(new m_keyValue("@id", obj_model.id));
     
            return new m_sqlInfo(str_sql, ilst_key);
        }

        /// <summary>
        /// 更新密码时参数列表及sql
        /// </summary>
        /// <param name="int_id">用户ID</param>
        /// <param name="str_pw">新密码</param>
        internal static m_sqlInfo GetSqlOfUpdatePW(int int_id, string str_pw)
        {
             // Only pw and the two last-update columns change; the other user fields stay as
             // stored.
             string  str_sql = @"update tb_user set 
                                pw=@pw
                                ,updateLastUser=@updateLastUser
                                ,updateLastDate=@updateLastDate
                                 where id=@id";

             IList<m_keyValue> ilst_key = new List<m_keyValue>();

             // str_pw is written to pw exactly as passed; this method does not change it.
             ilst_key.Add(new m_keyValue("@pw", str_pw));
             ilst_key.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
             ilst_key.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
             ilst_key.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_key);
        }

        /// <summary>
        /// 删除时参数列表及sql
        /// </summary>
        /// <param name="int_id">用户ID</param>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes only the tb_user row with this id; no other table is touched here.
            string str_sql = @"delete from tb_user 
                             where id=@id";

            IList<m_keyValue> ilst_key = new List<m_keyValue>();

            ilst_key.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_key);
        }
        #endregion

        #region 获取对象
        /// <summary>
        /// 获取E_用户Model对所有字段
        /// </summary>
        public Model.m_user GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            // A single condition on id with no extra text. GetModel maps only the first row
            // returned.
            m_sqlInfo model = GetSqlOfSearch(ilst_condition, "");
            DataSet dataSet = DBUtility.SqlHelper.ExecuteForDataSet(this.StrDBConnStr, model.sql, model.parm);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = dataSet.Tables[0].Rows[0];
                return GetObject(dr_row);

            }
            else
            {
                // null means no user with this id was found in v_user, so callers must check for
                // it before use.
                return null;
            }
        }
        #endregion

        #region 获取实体列表(不带分页)
        /// <summary>
        /// 获取E_用户Model对象列表
        /// </summary>
        public IList<Model.m_user> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo model = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(this.StrDBConnStr, model.sql, model.parm);

            IList<Model.m_user> ilst_value = new List<Model.m_user>();

            // An empty result gives an empty list, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_value.Add(GetObject(dr_row));

                }
            }
            return ilst_value;
        }

        #endregion

        #region 获取数据集DataTable
        /// <summary>
        /// 获取数据集DataTable
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo model = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet dataSet = DBUtility.SqlHelper.ExecuteForDataSet(this.StrDBConnStr, model.sql, model.parm);

            // Returns the raw first table with all view columns, without mapping through
            // GetObject, so values keep their database form.
            return dataSet.Tables[0];
        }

        #endregion

        #region 获取实体列表(带分页)
        /// <summary>
        /// 获取E_用户Model对象列表(带分页)
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo model = new m_pageInfo();

            //1。获取查询总条数
            model.recordCount = GetCount(ilst_condition);


            //2。获取当前页记录的dataset
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");

            // EnablePageForSQL rewrites the unpaged search SQL for the requested page, size, order
            // column and direction. The total came from a separate GetCount query with the same
            // conditions, so recordCount and the page rows come from two queries.
            string sql = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            // The parameter list from the unpaged search is reused unchanged with the paged SQL.
            DataSet dataSet = DBUtility.SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sql, sqlInfo.parm);

            IList<Model.m_user> ilst_value = new List<Model.m_user>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in dataSet.Tables[0].Rows)
                {
                    ilst_value.Add(GetObject(dr_row));

                }

            }

            // recordList holds only the current page, while recordCount is the total for all
            // pages. For example, 45 matches with a page size of 20 give a recordCount of 45 and
            // at most 20 rows.
            model.recordList = ilst_value;
            return model;
        }

        #endregion

        #region 添加
        /// <summary>
        /// 添加E_用户
        /// </summary>
        public int Add(Model.m_user obj_model)
        {

             m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
             // ExecuteForScalar runs the insert, and whatever scalar it yields is converted with
             // DBConvert.ToInt32 and returned as the result of Add.
             object obj = DBUtility.SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
             return DBConvert.ToInt32(obj);
        }
        #endregion

        #region 更新
        /// <summary>
        /// 编辑E_用户
        /// </summary>
        public void Update(Model.m_user obj_model)
        {
             m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
             // Update and UpdatePw both overwrite updateLastUser and updateLastDate, so either
             // call marks the row as last changed by the current operator.
             DBUtility.SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        /// <summary>
        /// 编辑密码
        /// </summary>
        public void UpdatePw(int int_id, string str_pw)
        {
             m_sqlInfo sqlInfo = GetSqlOfUpdatePW(int_id, str_pw);
             DBUtility.SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除用户
        /// </summary>
        public void Delete(int int_id)
        {
             m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
             // The SQL and parameters come from GetSqlOfDelete, so a delete here never depends on
             // conditions or extra SQL text.
             DBUtility.SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion
    }

}
