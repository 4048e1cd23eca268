/*
 * Reads and writes user group records in the table tb_user_group through SqlHelper, with the
 * connection string held in the inherited StrDBConnStr. Static builders produce m_sqlInfo objects
 * that pair SQL text with parameters. The public methods execute these and map each result row to
 * an m_userGroup through GetObject. Searches, counts, existence checks and writes all use the same
 * table. Delete hands two foreign-key checks to CommonDALFun.CheckDeleteFK before it issues the
 * delete.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using E.Model;
using E.Model.common;
using E.DBUtility;
using E.Common;
using E.DAL.cmn_fun;
namespace E.DAL
{
    public class dal_userGroup:DBManagerBase
    {
        public dal_userGroup(string conn)
        {
            StrDBConnStr = conn;
        }
        /// <summary>
        /// This constructor does not set StrDBConnStr, so a connection string has to be in place
        /// before any database method runs.
        /// </summary>
        public dal_userGroup()
        {
            
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName,object obj_value,int int_id)
        {
            return  SqlHelper.IsExist(StrDBConnStr,"tb_user_group",str_fieldName,obj_value,int_id);
        }
        #region 获得数据列表
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilm_values;
            // The condition text and its parameter list come out of GetCondition together and are
            // passed together to SqlHelper.GetCount.
            string str_condition = GetCondition(ilst_condition, out ilm_values);
            return SqlHelper.GetCount(StrDBConnStr, "tb_user_group", str_condition, ilm_values);
        }

        #endregion

        #region 公共部分
        //得到一个对象实体
        private m_userGroup GetObject(DataRow dr_row)
        {
            m_userGroup obj_m_userGroup = new m_userGroup();
            // orderNumber is not in the search column list, so it is read only when the executed
            // SQL returns that column; id, uname and uremark are read unconditionally and must
            // stay in the SELECT.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_m_userGroup.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            obj_m_userGroup.id = DBConvert.ToInt32(dr_row["id"]);
            obj_m_userGroup.uname = DBConvert.ToString(dr_row["uname"]);
            obj_m_userGroup.uremark = DBConvert.ToString(dr_row["uremark"]);
            return obj_m_userGroup;
        }
        //查询的通用sql
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilm_values;
            StringBuilder strSql = new StringBuilder();
            // "where 1=1" lets GetCondition's text and str_extraCondition be appended as they are;
            // str_extraCondition is raw SQL such as an order by clause, and an empty string adds
            // nothing.
            strSql.Append(@"select id,uname,uremark 
                             FROM tb_user_group where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilm_values));
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilm_values);
        }
        #endregion  公共部分

        #region  Method
        internal static m_sqlInfo GetSqlOfAdd(m_userGroup obj_model)
        {
            // The trailing "select @@identity" returns the identity value of the new row, which
            // Add converts to an int id.
            string strSql = @"insert into tb_user_group(
                            uname,uremark)
                            values (
                            @uname,@uremark);select @@identity";
            IList<m_keyValue> lst_keyValues = new List<m_keyValue>();
            lst_keyValues.Add(new m_keyValue("@uname", obj_model.uname));
            lst_keyValues.Add(new m_keyValue("@uremark", obj_model.uremark));
            return new m_sqlInfo(strSql, lst_keyValues);
        }
        internal static m_sqlInfo GetSqlOfUpdate(m_userGroup obj_model)
        {
            // @id only selects the row to change; an id that matches nothing leaves the table
            // unchanged, and nothing here reports it.
            string strSql = @"update tb_user_group set 
                                uname=@uname
                                ,uremark=@uremark
                                 where id=@id";
            IList<m_keyValue> lst_keyValues = new List<m_keyValue>();
            lst_keyValues.Add(new m_keyValue("@uname", obj_model.uname));
            lst_keyValues.Add(new m_keyValue("@uremark", obj_model.uremark));
            lst_keyValues.Add(new m_keyValue("@id", obj_model.id));
            return new m_sqlInfo(strSql, lst_keyValues);
        }
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = @"delete from tb_user_group 
                             where id=@id";

            IList<m_keyValue> lst_keyValues = new List<m_keyValue>();
            lst_keyValues.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql, lst_keyValues);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_userGroup GetModel(int int_id)
        {
            IList<m_condition> lst_conditions = new List<m_condition>();
            // Returns the first row whose id equals int_id, or null when none matches.
            lst_conditions.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sql = GetSqlOfSearch(lst_conditions, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sql.sql, obj_sql.parm);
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
        public IList<m_userGroup> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // The result is an empty list rather than null when no rows match.
            IList<m_userGroup> lst_objs = new List<m_userGroup>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    lst_objs.Add(GetObject(dr_row));
                }
            }
            return lst_objs;
        }
        //获得数据列表
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }
        /// <summary>
        /// 获得数据列表Gridview分页服务器端处理
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
            int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The record count comes from a separate query over the same conditions, so it covers
            // all matches rather than one page; changes between the two queries can make count and
            // page disagree.
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL rewrites the unpaged search SQL for the requested page, size and
            // sort field, and the parameters of that search are sent unchanged with it.
            string str_sqlForPage = CommonDALFun.EnablePageForSQL(obj_sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sqlForPage, obj_sql.parm);
            IList<m_userGroup> lst_objs = new List<m_userGroup>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    lst_objs.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = lst_objs;
            return obj_pageInfo;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_userGroup obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            Object obj_InsertID = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(obj_InsertID);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_userGroup obj_model)
        {
            m_sqlInfo obj_sql = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // tb_user and tb_user_group_fun are both checked on their dictionaryId column against
            // int_id, each with a display name. The result goes to CommonDALFun.CheckDeleteFK with
            // this table's display name before the delete runs. No existence check comes first, so
            // an id with no row leads to a delete that affects nothing.
            IList<m_checkForFK> lst_fksBase = new List<m_checkForFK>();
            lst_fksBase.Add(new m_checkForFK("用户表", "tb_user", "dictionaryId"));
            lst_fksBase.Add(new m_checkForFK("用户功能表", "tb_user_group_fun", "dictionaryId"));
            CommonDALFun.CheckDeleteFK("用户组表", SqlHelper.CheckFK(StrDBConnStr, lst_fksBase, int_id));
            m_sqlInfo obj_sql = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }
        #endregion  Method
    }
}
