/*
 * Reads and writes department rows in tb_department through the connection string held in
 * StrDBConnStr. The static GetSqlOf... builders each return an m_sqlInfo, which pairs an SQL text
 * with its parameter list, and the public methods hand that pair to SqlHelper. Queries and
 * statements therefore share one column list and one way of turning conditions into SQL. Read
 * paths turn each DataRow into an m_department through GetObject. GetCount and the search builder
 * both convert the caller's m_condition list through GetCondition. Delete checks tb_user
 * references before deleting, while DeleteByTran sends one delete per id in a single batch.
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
    /// 数据访问类:部门信息
    /// </summary>
    public class dal_department : DAL.cmn_fun.DBManagerBase
    {
        /// <summary>
        /// Sets no connection string, so StrDBConnStr keeps whatever value DBManagerBase gives it.
        /// </summary>
        public dal_department() { }

        /// <summary>
        /// Every query of this instance then runs against conn, because each method passes
        /// StrDBConnStr to SqlHelper.
        /// </summary>
        public dal_department(string conn)
        {
            this.StrDBConnStr = conn;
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
            return SqlHelper.IsExist(StrDBConnStr, "tb_department", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 得到数据量
        /// </summary>
        /// <returns>数据条数</returns>
        public int GetCount(IList<E.Model.common.m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetSqlOfSearch makes this same GetCondition call, so a count taken with a condition
            // list covers the rows a search with that list returns. ilst_parm carries the values
            // that the fragment refers to.
            string str_where = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(StrDBConnStr, "tb_department", str_where, ilst_parm);

        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private m_department GetObject(DataRow dr_row)
        {
            m_department obj_model = new m_department();
            // orderNumber is read only when the result has such a column. The plain search select
            // lists none, so it is set only when the query that produced the row added that
            // column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = Common.DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // id, uname and uremark are read without a check, so any row passed here must have
            // those three columns. DBConvert turns the raw cell values into int and string.
            obj_model.id = Common.DBConvert.ToInt32(dr_row["id"]);
            obj_model.uname = Common.DBConvert.ToString(dr_row["uname"]);
            obj_model.uremark = Common.DBConvert.ToString(dr_row["uremark"]);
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
            // each starting with its own connector. It also keeps the statement valid when both
            // are empty.
            strSql.Append(@"select id,uname,uremark 
                             FROM tb_department where 1=1 ");

            strSql.Append(GetCondition(ilst_condition, out ilst_parm));

            // str_extraCondition is appended verbatim after the conditions and adds no parameters,
            // so it has to be finished SQL text that can follow the where clause.
            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 添加的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_department obj_model)
        {
            // Only uname and uremark are inserted. id is left out of the column list, and the
            // value Add returns comes from ExecuteForScalar.
            string str_sql = @"insert into tb_department(
                            uname,uremark)
                            values (
                            @uname,@uremark);";

            IList<E.Model.common.m_keyValue> ilst_parm = new List<E.Model.common.m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parm.Add(new m_keyValue("@uremark", obj_model.uremark));

            return new m_sqlInfo(str_sql, ilst_parm);

        }

        /// <summary>
        /// 修改的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_department obj_model)
        {

            // Rows are matched on obj_model.id, so the model must carry the id of an existing row.
            // An id that matches nothing updates zero rows and raises no error here.
            string str_sql = @"update tb_department set 
                                uname=@uname
                                ,uremark=@uremark 
                                 where id=@id";
            IList<E.Model.common.m_keyValue> ilst_parm = new List<E.Model.common.m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parm.Add(new m_keyValue("@uremark", obj_model.uremark));
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// 删除的语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {

            // Removes at most the one row with this id. Delete and DeleteByTran both build their
            // statements here.
            string str_sql = @"delete from tb_department 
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
        public m_department GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Reuses the general search with a single condition on id, so GetModel returns the
            // same columns as GetList.
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // An id with no matching row gives null rather than an exception, so callers must test
            // the result.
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
        public IList<m_department> GetList(IList<E.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // An empty result leaves this list empty rather than null.
            IList<m_department> ilst_list = new List<m_department>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_list.Add(GetObject(dr_row));
                }
            }
            return ilst_list;
        }

        public System.Data.DataTable GetDataTable(IList<E.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the first table untouched, with columns id, uname and uremark, for callers
            // that work with rows instead of m_department objects.
            return ds.Tables[0];

        }

        /// <summary>
        /// 查询分页的数据
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize,
            string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_page = new m_pageInfo();
            // The total comes from a separate count using the same conditions. recordCount
            // therefore covers every matching row, while recordList holds only the requested page.
            obj_page.recordCount = GetCount(ilst_condition);
            // No extra condition is passed, because EnablePageForSQL receives the ordering field,
            // direction, page index and page size. The parameter list built here is reused
            // unchanged for the wrapped SQL.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string ssql = DAL.cmn_fun.CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, ssql, obj_sqlInfo.parm);
            IList<m_department> ilst_list = new List<m_department>();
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
        /// 增加一条数据
        /// </summary>
        public int Add(m_department obj_model)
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
        public void Update(m_department obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            //检查部门信息表,与用户信息表是否存在外键关系
            IList<m_checkForFK> ilst_checkInfo = new List<m_checkForFK>();
            // Users reference departments through tb_user.dictionaryId; a department still
            // referenced there must not be deleted.
            ilst_checkInfo.Add(new m_checkForFK("用户信息表", "tb_user", "dictionaryId"));


            // CheckFK's result reaches CheckDeleteFK before the delete statement is built. Any
            // exception raised there for a referenced department therefore stops the delete. The
            // first argument is the caption naming this table in that check.
            DAL.cmn_fun.CommonDALFun.CheckDeleteFK("部门信息表",
                SqlHelper.CheckFK(StrDBConnStr, ilst_checkInfo, int_id));



            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }



        #region 批量删除
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns before any database call.
            if (ilst_idList.Count == 0)
            {
                return;
            }

            IList<E.Model.common.m_keyValue> ilst_list = new List<E.Model.common.m_keyValue>();
            for (int i_index = 0; i_index < ilst_idList.Count; i_index++)
            {
                // Each id gets its own single-row delete from GetSqlOfDelete, stored as an
                // SQL-and-parameters pair in the order given. These ids do not go through the
                // CheckFK step that Delete runs.
                m_sqlInfo obj_sqlInfo = GetSqlOfDelete(ilst_idList[i_index]);
                ilst_list.Add(new E.Model.common.m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            // Every statement goes to ExecuteSqlTran in one call. For example, three ids give a
            // batch of three delete statements, each with its own @id parameter.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_list, null);
        }

        #endregion
        #endregion


    }
}
