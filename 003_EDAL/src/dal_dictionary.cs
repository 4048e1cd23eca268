/*
 * Data access for dictionary entries: reads go through the v_dictionary view, and writes go to
 * tb_dictionary. Every read builds its SQL in GetSqlOfSearch from a list of conditions, runs it on
 * the connection string held in StrDBConnStr, and maps each row to m_dictionary through GetObject.
 * Writes are built by the static GetSqlOf* methods as SQL text plus a parameter list, so other
 * data classes can reuse them in their own batches. Delete first checks rows in other tables that
 * refer to the entry, then removes linked user-group rows and the entry itself in one
 * ExecuteSqlTran batch.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using E.Common;
using E.DBUtility;
using E.Model;
using E.Model.common;
namespace E.DAL
{
    /// <summary>
    /// 数据字典表数据访问层
    /// </summary>
    public class dal_dictionary:DAL.cmn_fun.DBManagerBase
    {
        #region 构造函数

        public dal_dictionary()
        { 
        }

        /// <summary>
        /// Sets the connection string used by every query in this class; the parameterless
        /// constructor leaves it as the base class sets it.
        /// </summary>
        public dal_dictionary(string conn)
        {
            this.StrDBConnStr = conn;
        }

        #endregion 构造函数
        #region 判断是否存在某些记录

        /// <summary>
        /// 是否已经存在该记录
        /// </summary>
        public bool Exists( string str_fieldName, object obj_value, int int_id)
        {	
            // Passes the view name as the table source; int_id is handed along with the field and
            // value, so a caller can check whether a value is already taken by a different record.
            return SqlHelper.IsExist(StrDBConnStr, "v_dictionary", str_fieldName, obj_value, int_id);
        }
        public bool Exists( string str_fieldName, object obj_value, int int_id, string str_utype)
        {
            // Limits the check to one utype by passing a derived table in place of a table name.
            // Quotes are doubled and null becomes an empty string, so a utype of O'Neil becomes
            // where utype='O''Neil'.
            string str_sql = string.Format("(select * from v_dictionary where utype='{0}') as tbA", (str_utype ?? "").Replace("'", "''"));
            return SqlHelper.IsExist(StrDBConnStr, str_sql, str_fieldName, obj_value, int_id);
        }
 
        #endregion 判断是否存在某些记录

        #region 基本方法
        /// <summary>
        /// 得到记录总条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue>  ilst_parament = null;
            // GetCondition returns the WHERE fragment and fills the parameter list through the out
            // argument; the two must be passed on together.
            string str_sqlCondition = GetCondition(ilst_condition, out ilst_parament);
            return SqlHelper.GetCount(this.StrDBConnStr, "v_dictionary", str_sqlCondition, ilst_parament);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private m_dictionary GetObject(DataRow dr_row)
        {
            m_dictionary model = new m_dictionary();
            // orderNumber and parentName are read only when the result has those columns.
            // GetSqlOfSearch selects parentName but not orderNumber, so rows from it leave
            // orderNumber at its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("parentName"))
            {
                model.parentName = DBConvert.ToString(dr_row["parentName"]);  
            }

            // The remaining columns are read without a check, so any row source passed here must
            // contain all of them, or the DataRow indexer throws.
            model.id =DBConvert.ToInt32(dr_row["id"]);
            model.utype = DBConvert.ToString(dr_row["utype"]);
            model.uname = DBConvert.ToString(dr_row["uname"]);
            model.parentId =DBConvert.ToInt32(dr_row["parentId"]);
            model.orderBy =DBConvert.ToInt32(dr_row["orderBy"]);
            model.remark = DBConvert.ToString(dr_row["remark"]);
            model.isSystemSet = DBConvert.ToInt32(dr_row["isSystemSet"]);
            return model;
        }


        #region 查询
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue>  ilst_parament;
            StringBuilder strSql = new StringBuilder();
            // The fixed where 1=1 lets the condition fragment be appended as-is, whether or not it
            // adds any filters.
            strSql.Append(@"select id,utype,uname,parentId,parentName,orderBy,remark,isSystemSet
                             FROM v_dictionary where 1=1");
            strSql.Append(GetCondition(ilst_condition, out ilst_parament));//过滤条件
            // str_extraCondition is appended verbatim after the parameterised filters, so callers
            // can add ordering or extra clauses here.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parament);
        }

        /// <summary>
        /// 根据条件取得数据
        /// </summary>
        public m_dictionary GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks up a single id through the general search path, so the same view and column
            // list apply.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql,sqlInfo.parm);
            // Only the first row is mapped; when nothing matches, the method returns null rather
            // than an empty model.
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
       /// 一般查询
       /// </summary>
       /// <param name="ilst_condition">过滤条件</param>
       /// <param name="str_extraCondition">额外的条件</param>
        public IList<m_dictionary> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_dictionary> ilst_obj = new List<m_dictionary>();
            // An empty result gives an empty list, not null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_obj.Add(GetObject(dr_row));
                }
            }
            return ilst_obj;
        }

        /// <summary>
        /// Maps rows the caller already has, such as rows from DataTable.Select. Every row must
        /// carry the required columns that GetObject reads, and a null array throws at drs.Length.
        /// </summary>
        public IList<m_dictionary> GetList(DataRow[] drs)
        {
            IList<m_dictionary> ilst_obj = new List<m_dictionary>();
            if (drs.Length > 0)
            {
                foreach (DataRow dr_row in drs)
                {
                    ilst_obj.Add(GetObject(dr_row));
                }
            }
            return ilst_obj;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns the raw table without mapping, so callers see the column names exactly as
            // the view returns them.
            return ds.Tables[0];
        }
        /// <summary>
        /// 查树状表
        /// </summary>
        public DataTable dictionary_GetTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parament;
            StringBuilder strSql = new StringBuilder();
            // Reads from v_dictionary_tree rather than v_dictionary and adds uCode and totalCount.
            // The result is returned as a DataTable because GetObject does not map these columns.
            strSql.Append(@"select id,utype,uName,parentId,parentName,orderBy,remark,isSystemSet,uCode,totalCount  ");
            strSql.Append(" FROM v_dictionary_tree where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parament));//过滤条件
            strSql.Append(str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql.ToString(), ilst_parament);
            return ds.Tables[0];
        }

       /// <summary>
       /// 分页查询
       /// </summary>
       /// <param name="ilst_condition">过滤条件</param>
       /// <param name="int_pageIndex">页码</param>
       /// <param name="int_pageSize">每页大小</param>
       /// <param name="str_orderByField">排序字段</param>
       /// <param name="bool_IsDesc">true:降序，false：升序</param>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pageInfo = new m_pageInfo();
            // The total count and the page query are built from the same condition list, but
            // GetCondition runs separately for each, so each query gets its own parameter list.
            pageInfo.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The plain search SQL is wrapped by EnablePageForSQL using the page index, page size,
            // sort field and direction; the parameters from the unwrapped query are still passed.
            string str_sql = cmn_fun.CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_sql, sqlInfo.parm);
            IList<m_dictionary> ilst_obj = new List<m_dictionary>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_obj.Add(GetObject(dr_row));
                }
            }
            pageInfo.recordList = ilst_obj;
            return pageInfo;
        }

        #endregion 查询
        #region 增、删、改
        /// <summary>
        /// 增加一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_dictionary obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // The statement ends with select @@identity, so the batch returns the new row's
            // identity value as a scalar. The id column is not inserted.
            strSql.Append(@"insert into tb_dictionary(
                            utype,uname,parentId,orderBy,remark,isSystemSet)
                            values (
                            @utype,@uname,@parentId,@orderBy,@remark,@isSystemSet);select @@identity");
            IList<m_keyValue> ilst_parament = new List<m_keyValue>();

            ilst_parament.Add(new m_keyValue("@utype",obj_model.utype));
            ilst_parament.Add(new m_keyValue("@uname",obj_model.uname));
            ilst_parament.Add(new m_keyValue("@parentId",obj_model.parentId));
            ilst_parament.Add(new m_keyValue("@orderBy",obj_model.orderBy));
            ilst_parament.Add(new m_keyValue("@remark",obj_model.remark));
            ilst_parament.Add(new m_keyValue("@isSystemSet",obj_model.isSystemSet));
            return new m_sqlInfo(strSql.ToString(), ilst_parament);
        }
        /// <summary>
        /// Returns the identity value from the insert, converted with DBConvert.ToInt32.
        /// </summary>
        public int Add(m_dictionary obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }
        internal static m_sqlInfo GetSqlOfUpdate(m_dictionary obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"update tb_dictionary set 
                                utype=@utype
                                ,uname=@uname
                                ,parentId=@parentId
                                ,orderBy=@orderBy
                                ,remark=@remark
                                ,isSystemSet=@isSystemSet
                                 where id=@id");
            IList<m_keyValue> ilst_parament = new List<m_keyValue>();
  
            // Parameters are matched by name, so @id can come first in the list even though it
            // appears last in the SQL.
            ilst_parament.Add(new m_keyValue("@id",obj_model.id));
            ilst_parament.Add(new m_keyValue("@utype",obj_model.utype));
            ilst_parament.Add(new m_keyValue("@uname",obj_model.uname));
            ilst_parament.Add(new m_keyValue("@parentId",obj_model.parentId));
            ilst_parament.Add(new m_keyValue("@orderBy",obj_model.orderBy));
            ilst_parament.Add(new m_keyValue("@remark",obj_model.remark));
            ilst_parament.Add(new m_keyValue("@isSystemSet",obj_model.isSystemSet));

            return new m_sqlInfo(strSql.ToString(), ilst_parament);
        }
        public void Update(m_dictionary obj_model)
        {
            // The single update goes through ExecuteSqlTran as a one-item list. Each item pairs
            // the SQL text (key) with its parameter list (value).
            IList<m_keyValue> ilst_tran = new List<m_keyValue>();
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            ilst_tran.Add(new m_keyValue(sqlInfo.sql,sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_tran, null);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"delete from tb_dictionary 
                             where id=@id");
            IList<m_keyValue> ilst_parament = new List<m_keyValue>();
            ilst_parament.Add(new m_keyValue("@id",int_id));
            return new m_sqlInfo(strSql.ToString(), ilst_parament);
        }
        public void Delete(int int_id)
        {
            //外键检查
            IList<m_checkForFK> ilst_fk = new List<m_checkForFK>();
            // Registers tables whose columns may hold this id: tb_goods.goodsTypeId and
            // tb_user.dictionaryId. The first argument of each entry is a display name.
            ilst_fk.Add(new m_checkForFK("货品信息表", "tb_goods", "goodsTypeId"));
            ilst_fk.Add(new m_checkForFK("用户表", "tb_user", "dictionaryId"));
            // The result of CheckFK goes to CheckDeleteFK with this table's display name; the rest
            // of Delete runs only if that call returns normally.
            cmn_fun.CommonDALFun.CheckDeleteFK("数据字典信息表", SqlHelper.CheckFK(this.StrDBConnStr, ilst_fk, int_id));


            IList<m_keyValue> ilst_tran = new List<m_keyValue>();
            dal_userGroupFun I_userGroupFun = new dal_userGroupFun(); 
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("dictionaryId", int_id));
            // The user-group delete is queued only when linked rows exist, and it goes first in
            // the batch so those rows are removed before the dictionary row.
            if (I_userGroupFun.GetCount(ilst_condition)>0)
            {
                m_sqlInfo sqlInfo1 = I_userGroupFun.GetSqlOfDeleteByGroupID(int_id);
                ilst_tran.Add(new m_keyValue(sqlInfo1.sql, sqlInfo1.parm));
            }
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            ilst_tran.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            // The optional user-group delete and the dictionary delete run together in one
            // ExecuteSqlTran call.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_tran, null);

        }
        #endregion 增、删、改
        #endregion 基本方法
    }
}
