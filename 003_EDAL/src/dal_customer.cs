/*
 * Reads and writes customer records, querying the view v_customer and changing the table
 * tb_customer. Each operation is built in two steps. A static GetSqlOf... method turns a condition
 * list or an m_customer into an m_sqlInfo, which pairs the SQL text with its named parameter list.
 * A public method then runs that m_sqlInfo through SqlHelper on the connection string in
 * StrDBConnStr. Every row read back goes through GetObject. Inserts and updates always take the
 * operator name from CommonValue.Global.OperaUser and the time from DateTime.Now, not from the
 * model.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using E.Common;
using E.DBUtility;
using E.Model;
using System.Collections.Generic;
using E.DAL.cmn_fun;
using E.Model.common;

namespace E.DAL
{
    /// <summary>
	/// 客户数据访问类
	/// </summary>
	public class dal_customer:DBManagerBase
	{
        /// <summary>
        /// With this constructor StrDBConnStr keeps whatever value DBManagerBase gives it, so every
        /// query runs on that default connection.
        /// </summary>
        public dal_customer()
        { }
        /// <summary>
        /// Points every query of this instance at the given connection string instead of the base
        /// default.
        /// </summary>
        public dal_customer(string conn)
        { StrDBConnStr = conn; }
        #region  BasicMethod
        /// <summary>
        /// 是否存在某字段的记录
        /// </summary>
        public bool Exists(string str_fieldName,object obj_value, int int_id)
        {
            // The check runs against the view v_customer, not the base table, so only the view's
            // column names work as str_fieldName.
            return SqlHelper.IsExist(StrDBConnStr, "v_customer",str_fieldName, obj_value, int_id); 
        }

        /// <summary>
        /// 获取记录条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> lstParm;
            // GetCondition is inherited from DBManagerBase and returns the condition text while
            // filling lstParm through the out parameter. GetSqlOfSearch uses the same call, so a
            // count and a search with the same condition list describe the same rows.
            string strCondition = GetCondition(ilst_condition,out lstParm);
            return SqlHelper.GetCount(StrDBConnStr,"v_customer",strCondition,lstParm);
        }
        

        /// <summary>
        /// 数据行转换成对象
        /// </summary>
        private m_customer GetObject(DataRow dr_row)
        {
            
            // GetObject fills a model from whichever query produced the row. A column the query
            // may leave out is read only if Columns.Contains finds it. Every other column is
            // indexed directly, and DataRow throws ArgumentException for a name the table does not
            // have.
            m_customer obj_model = new m_customer();

            // GetSqlOfSearch does not select orderNumber or stateIco, so for rows from this
            // class's own searches those two fields keep their model defaults.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("stateName"))
            {
                obj_model.stateName = DBConvert.ToString(dr_row["stateName"]);
            }
            if (dr_row.Table.Columns.Contains("customerTypeName"))
            {
                obj_model.customerTypeName = DBConvert.ToString(dr_row["customerTypeName"]);
            }
            if (dr_row.Table.Columns.Contains("customerAreaName"))
            {
                obj_model.customerAreaName = DBConvert.ToString(dr_row["customerAreaName"]);
            }
            if (dr_row.Table.Columns.Contains("userName"))
            {
                obj_model.userName = DBConvert.ToString(dr_row["userName"]);
            }
            if (dr_row.Table.Columns.Contains("stateIco"))
            {
                // stateIco is stored as the raw cell object, with no DBConvert step, so it can be
                // DBNull.Value if the column exists but is empty.
                obj_model.stateIco = dr_row["stateIco"];
            }
         
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.state = DBConvert.ToInt32(dr_row["state"]);
            obj_model.utype = DBConvert.ToString(dr_row["utype"]);
            obj_model.customerTypeId = DBConvert.ToInt32(dr_row["customerTypeId"]);
            obj_model.ucode = DBConvert.ToString(dr_row["ucode"]);
            obj_model.uname = DBConvert.ToString(dr_row["uname"]);
            obj_model.pinyin = DBConvert.ToString(dr_row["pinyin"]);
            obj_model.customerAreaId = DBConvert.ToInt32(dr_row["customerAreaId"]);
            obj_model.contact = DBConvert.ToString(dr_row["contact"]);
            obj_model.tel = DBConvert.ToString(dr_row["tel"]);
            obj_model.fax = DBConvert.ToString(dr_row["fax"]);
            obj_model.address = DBConvert.ToString(dr_row["address"]);
            obj_model.email = DBConvert.ToString(dr_row["email"]);
            obj_model.userId = DBConvert.ToInt32(dr_row["userId"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            obj_model.isSystemSet = DBConvert.ToInt32(dr_row["isSystemSet"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // A null createDate is skipped rather than converted, so the model keeps its default
            // date value.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            // The same rule as createDate: a DBNull updateLastDate leaves the model field at its
            // default.
            if (dr_row["updateLastDate"] != DBNull.Value)
            {
                obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
            }
            return obj_model;
        }

        /// <summary>
        /// 获取查询列表的SQL
        /// </summary> 
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            IList<m_keyValue> lstParm;
            StringBuilder strSql = new StringBuilder();
            // The select list matches the columns GetObject reads without a Columns.Contains
            // guard. The "where 1=1" lets the condition text and extra condition be appended as
            // they come.
            strSql.Append(@"select id,state,stateName,utype,customerTypeId,customerTypeName,ucode,uname,pinyin,customerAreaId,customerAreaName,contact,tel,fax,address,email,userId,userName,remark,isSystemSet,creator,createDate,updateLastUser,updateLastDate  
                             FROM v_customer where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out lstParm));
            // str_extraCondition is copied in as raw SQL text after the parameterised conditions.
            // Callers must pass "" or a fragment that starts with its own connective and fits the
            // where clause.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), lstParm);
        }

        /// <summary>
        /// 获取增加对象的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_customer obj_model)
        {
            
            StringBuilder strSql = new StringBuilder();
            // The insert names 19 columns and the values list names 19 parameters in the same
            // order. Each of the 19 lstParm entries below must keep its name in step with that
            // list.
            strSql.Append("insert into tb_customer(");
            strSql.Append("state,utype,customerTypeId,ucode,uname,pinyin,customerAreaId,contact,tel,fax,address,email,userId,remark,isSystemSet,creator,createDate,updateLastUser,updateLastDate)");
            strSql.Append(" values (");
            strSql.Append("@state,@utype,@customerTypeId,@ucode,@uname,@pinyin,@customerAreaId,@contact,@tel,@fax,@address,@email,@userId,@remark,@isSystemSet,@creator,@createDate,@updateLastUser,@updateLastDate);");
            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@state",obj_model.state));
            lstParm.Add(new m_keyValue("@utype",obj_model.utype));
            lstParm.Add(new m_keyValue("@customerTypeId",obj_model.customerTypeId));
            lstParm.Add(new m_keyValue("@ucode",obj_model.ucode));
            lstParm.Add(new m_keyValue("@uname",obj_model.uname));
            lstParm.Add(new m_keyValue("@pinyin",obj_model.pinyin));
            lstParm.Add(new m_keyValue("@customerAreaId",obj_model.customerAreaId));
            lstParm.Add(new m_keyValue("@contact",obj_model.contact));
            lstParm.Add(new m_keyValue("@tel",obj_model.tel));
            lstParm.Add(new m_keyValue("@fax",obj_model.fax));
            lstParm.Add(new m_keyValue("@address",obj_model.address));
            lstParm.Add(new m_keyValue("@email",obj_model.email));
            lstParm.Add(new m_keyValue("@userId",obj_model.userId));
            lstParm.Add(new m_keyValue("@remark",obj_model.remark));
            lstParm.Add(new m_keyValue("@isSystemSet",obj_model.isSystemSet));
            // creator, createDate, updateLastUser and updateLastDate never come from obj_model. A
            // new row is always stamped with the current operator and time, whatever the caller
            // set on the model.
            lstParm.Add(new m_keyValue("@creator",CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@createDate",DBConvert.ToDateTimeByFormat(DateTime.Now)));
            lstParm.Add(new m_keyValue("@updateLastUser",CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate",DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(strSql.ToString(), lstParm);
        }

        /// <summary>
        /// 获取更新对象的SQL
        /// </summary> 
        internal static m_sqlInfo GetSqlOfUpdate(m_customer obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // creator and createDate are left out of the set list, so an update never changes who
            // created the row or when.
            strSql.Append("update tb_customer set ");
            strSql.Append("state=@state,");
            strSql.Append("utype=@utype,");
            strSql.Append("customerTypeId=@customerTypeId,");
            strSql.Append("ucode=@ucode,");
            strSql.Append("uname=@uname,");
            strSql.Append("pinyin=@pinyin,");
            strSql.Append("customerAreaId=@customerAreaId,");
            strSql.Append("contact=@contact,");
            strSql.Append("tel=@tel,");
            strSql.Append("fax=@fax,");
            strSql.Append("address=@address,");
            strSql.Append("email=@email,");
            strSql.Append("userId=@userId,");
            strSql.Append("remark=@remark,");
            strSql.Append("isSystemSet=@isSystemSet,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            // Only the row whose id equals obj_model.id is changed. An id that matches no row
            // updates nothing and raises no error here.
            strSql.Append(" where id=@id");
            IList<m_keyValue> lstParm = new List<m_keyValue>();
            // @id is added first but is bound by name, so its place in the list does not have to
            // follow its place in the SQL.
            lstParm.Add(new m_keyValue("@id", obj_model.id));
            lstParm.Add(new m_keyValue("@state",obj_model.state));
            lstParm.Add(new m_keyValue("@utype",obj_model.utype));
            lstParm.Add(new m_keyValue("@customerTypeId",obj_model.customerTypeId));
            lstParm.Add(new m_keyValue("@ucode",obj_model.ucode));
            lstParm.Add(new m_keyValue("@uname",obj_model.uname));
            lstParm.Add(new m_keyValue("@pinyin",obj_model.pinyin));
            lstParm.Add(new m_keyValue("@customerAreaId",obj_model.customerAreaId));
            lstParm.Add(new m_keyValue("@contact",obj_model.contact));
            lstParm.Add(new m_keyValue("@tel",obj_model.tel));
            lstParm.Add(new m_keyValue("@fax",obj_model.fax));
            lstParm.Add(new m_keyValue("@address",obj_model.address));
            lstParm.Add(new m_keyValue("@email",obj_model.email));
            lstParm.Add(new m_keyValue("@userId",obj_model.userId));
            lstParm.Add(new m_keyValue("@remark",obj_model.remark));
            lstParm.Add(new m_keyValue("@isSystemSet",obj_model.isSystemSet));
            lstParm.Add(new m_keyValue("@updateLastUser",CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate",DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(strSql.ToString(), lstParm);
        }

        /// <summary>
        /// 获取批量更新某列的SQL
        /// </summary> 
        internal static m_sqlInfo GetSqlOfBatchUpdate(string str_joinId,m_keyValue objKeyValue)
        {
            List<string> lstId = new List<string>();
            // str_joinId is a comma-separated id list. Each piece is trimmed of spaces and then of
            // single quotes, and kept only if it parses as an int, then rewritten from the parsed
            // value. For example, "3, '7',x,12" yields "3,7,12".
            foreach (string strId in (str_joinId ?? "").Split(','))
            {
                int intId;
                if (int.TryParse(strId.Trim().Trim('\''), out intId))
                {
                    lstId.Add(intId.ToString());
                }
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_customer set ");
            // The column name comes from objKeyValue.Key and is wrapped in square brackets with
            // each "]" doubled, so "a]b" becomes "[a]]b]". The new value itself is passed as
            // @value.
            strSql.Append("[" + DBConvert.ToString(objKeyValue.Key).Replace("]", "]]") + "]=@value,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            // The ids are written straight into the in-list as text. Only the integers rebuilt in
            // the loop above reach this point.
            strSql.Append(" where id in (" + string.Join(",", lstId) + ")");
            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@value", objKeyValue.Value));
            lstParm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(strSql.ToString(), lstParm);
        }

        /// <summary>
        /// 执行删除Model的SQL
        /// </summary> 
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            
            // This delete goes to tb_customer by id, whereas reads go through v_customer.
            string strSql=@"delete from tb_customer 
                             where id=@id";
            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@id",int_id));
            return new m_sqlInfo(strSql,lstParm);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_customer GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Searching on id through GetSqlOfSearch means GetModel gets the same columns and view
            // as GetList.
            ilst_condition.Add(new m_condition("id",int_id)); 
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            // Only the first row is used. The method returns null when no row matches, so callers
            // must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetObject(dr);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when nothing matches. Each row is mapped through
        /// GetObject.
        /// </summary>
        public IList<m_customer> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            IList<m_customer> lstReturn = new List<m_customer>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstReturn.Add(GetObject(dr));
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// 根据条件获取DataTable
        /// </summary> 
        public DataTable GetDataTable(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            // Returns the raw first table, so a caller gets the view's columns as selected,
            // without mapping to m_customer.
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo objReturn = new m_pageInfo();
            // The total count runs as its own query before the page query and uses the same
            // condition list. Rows added or removed between the two calls can make the count and
            // the page disagree.
            objReturn.recordCount = this.GetCount(ilst_condition);    

            m_sqlInfo objSqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The page is cut from the full search SQL by CommonDALFun.EnablePageForSQL, using the
            // given page index, size, order field and direction. The parameter list from the
            // search is passed through unchanged.
            string strEnableSql = CommonDALFun.EnablePageForSQL(objSqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, strEnableSql, objSqlInfo.parm);
            IList<m_customer> lstReturn = new List<m_customer>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstReturn.Add(GetObject(dr));
                }
            }
            objReturn.recordList = lstReturn;
            return objReturn;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_customer obj_model)
        {
            m_sqlInfo objSqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
            // The scalar returned by the insert batch is handed to DBConvert.ToInt32, and that
            // value is the method's result.
            return DBConvert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_customer obj_model)
        {
            m_sqlInfo objSqlInfo = GetSqlOfUpdate(obj_model);
            // The update runs as a plain statement and returns nothing, so the caller is not told
            // how many rows changed.
            SqlHelper.ExecuteSql(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
        }

        /// <summary>
        /// 更新某一列
        /// </summary>
        public void BatchUpdate(string str_joinId, m_keyValue objKeyValue)
        {
            // One statement sets the same column to the same value on every id that survives
            // parsing, and stamps each of those rows with the current operator and time.
            m_sqlInfo objSqlInfo = GetSqlOfBatchUpdate(str_joinId,objKeyValue);
            SqlHelper.ExecuteSql(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo objSqlInfo = GetSqlOfDelete(int_id);
            // Deletes at most the one row with that id. A missing id is not reported.
            SqlHelper.ExecuteSql(StrDBConnStr, objSqlInfo.sql, objSqlInfo.parm);
        }

        #endregion

    }
}
