/*
 * Reads and writes rows of tb_user_group_fun, each pairing a dictionaryId with a funCode, through
 * DBUtility.SqlHelper and the connection string held in StrDBConnStr. The GetSqlOf methods build
 * SQL text plus named parameters as an m_sqlInfo. The public query and write methods run that SQL,
 * and query rows pass through GetObject to become m_userGroupFun models. UpdateBatch replaces all
 * rows of one dictionaryId by sending a delete and the inserts together to ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;
using System.Data.SqlClient;
using E.Common;
using System.Text;

namespace E.DAL
{
    /// <summary>
    /// 数据访问类:用户组权限
    /// </summary>
    public class dal_userGroupFun : DBManagerBase
    {
        #region 公共类
        /// <summary>
        /// The parameterless constructor leaves StrDBConnStr as inherited from DBManagerBase; pass
        /// conn to work against a different database.
        /// </summary>
        public dal_userGroupFun()
        { }
        public dal_userGroupFun(string conn)
        {
            StrDBConnStr = conn;
        }

        /// <summary>
        /// 是否已经存在相同的值
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="int_id">排除的ID</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Looks in tb_user_group_fun for a row whose str_fieldName column equals obj_value,
            // leaving out row int_id so a record being edited does not match itself.
            bool bool_value = DBUtility.SqlHelper.IsExist(StrDBConnStr,"tb_user_group_fun", str_fieldName, obj_value, int_id);
            return bool_value;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_retrunParm;
            // GetCondition turns the condition list into SQL text plus matching parameters.
            // Because GetSqlOfSearch uses the same conditions on the same table, a page's
            // recordCount agrees with the rows the search can return.
            string str_retrunSql = GetCondition(ilst_condition, out ilst_retrunParm);

            int int_count = DBUtility.SqlHelper.GetCount(StrDBConnStr, "tb_user_group_fun", str_retrunSql, ilst_retrunParm);
            return int_count;
        }
        #endregion  BasicMethod
        #region 私有方法
        /// <summary>
        /// 实例化对象
        /// </summary>
        /// <param name="dr_row"></param>
        private m_userGroupFun GetObject(DataRow dr_row)
        {
            m_userGroupFun obj_model = new m_userGroupFun();

            // orderNumber is not in the column list built by GetSqlOfSearch, so it is copied only
            // when the result carries that column; an unguarded read would throw on plain
            // searches.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            // id, dictionaryId and funCode are read without a guard, so any row passed in must
            // have all three columns.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.dictionaryId = DBConvert.ToInt32(dr_row["dictionaryId"]);
            obj_model.funCode = DBConvert.ToString(dr_row["funCode"]);


            return obj_model;
        }
        #endregion

        #region 获取model 的 sql语句
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm; 
            StringBuilder strSql = new StringBuilder();
            // The fixed "where 1=1" keeps the statement valid when both the generated condition
            // text and str_extraCondition are empty; str_extraCondition is appended as raw text
            // and brings no parameters of its own.
            strSql.Append(@"select id,dictionaryId,funCode 
                             FROM tb_user_group_fun where 1=1 " + DBManagerBase.GetCondition(ilst_condition, out ilst_parm) + str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 增
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_userGroupFun obj_model)
        {
            // Only dictionaryId and funCode are given values; no id is supplied by this statement.
            string strSql=@"insert into tb_user_group_fun(
                            dictionaryId,funCode)
                            values (
                            @dictionaryId,@funCode);";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            ilst_parm.Add(new m_keyValue("@funCode", obj_model.funCode));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_userGroupFun obj_model)
        {
            // Overwrites both dictionaryId and funCode of the row matching obj_model.id; if no row
            // has that id, nothing changes.
            string strSql=@"update tb_user_group_fun set 
                                dictionaryId=@dictionaryId
                                ,funCode=@funCode
                                 where id=@id";

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            ilst_parm.Add(new m_keyValue("@funCode", obj_model.funCode));
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(strSql, ilst_parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql=@"delete from tb_user_group_fun 
                             where id=@id";

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql, ilst_keyValue);
        }
        /// <summary>
        /// 按用户组删除数据
        /// </summary>
        internal m_sqlInfo GetSqlOfDeleteByGroupID(int int_dictionaryId)
        {
            // Matches on dictionaryId rather than id, so one statement removes every function code
            // of a group; for example, dictionaryId 5 with three rows removes all three.
            string strSql = @"delete from tb_user_group_fun 
                             where dictionaryId=@dictionaryId";

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@dictionaryId", int_dictionaryId));
            return new m_sqlInfo(strSql, ilst_keyValue);
        }

        #endregion
        #region 外部调用查询方法

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_userGroupFun GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks up by id through the same search SQL as GetList, so the row has exactly the
            // columns GetObject reads.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds_model = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            // Returns null when no row matches; if several matched, only the first would be
            // mapped.
            if (ds_model.Tables[0].Rows.Count > 0)
            {
                DataRow dr_model = ds_model.Tables[0].Rows[0];
                return GetObject(dr_model);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取列表 全部
        /// </summary>
        public IList<m_userGroupFun> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds_res = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            IList<m_userGroupFun> ilst_res = new List<m_userGroupFun>();
            // With no matching rows the list comes back empty, not null, so callers can iterate
            // without a check.
            if (ds_res.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_res.Tables[0].Rows)
                {
                    ilst_res.Add(GetObject(dr_row));
                }
            }
            return ilst_res;
        }

        /// <summary>
        /// 获取列表 datatable
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds_res = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            // Returns the first result table as is, with the columns chosen in GetSqlOfSearch, for
            // callers that bind rows directly instead of using models.
            return ds_res.Tables[0];
        }

        /// <summary>
        /// 获取一页记录信息
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // Counts first with the same conditions, so recordCount is the total across all pages
            // while recordList holds only the requested page.
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            m_sqlInfo obj_mqlInfo = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL reshapes the search SQL for the page, sort field and direction, and
            // the parameters from GetSqlOfSearch are reused unchanged, so the paged SQL must keep
            // their names.
            string str_sql = CommonDALFun.EnablePageForSQL(obj_mqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_mqlInfo.parm);
            IList<m_userGroupFun> ilst_res = new List<m_userGroupFun>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_res.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_res;
            return obj_pageInfo;
        }
        #endregion
        #region 数据库管理 增改删

        /// <summary>
        ///增加一条数据
        /// </summary>
        public int Add(m_userGroupFun obj_model)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfAdd(obj_model);
            // The insert runs through ExecuteForScalar, and its result is converted with
            // DBConvert.ToInt32 to form the return value.
            object ds = DBUtility.SqlHelper.ExecuteForScalar(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
            return DBConvert.ToInt32(ds);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_userGroupFun obj_model)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfUpdate(obj_model);
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
        }

        /// <summary>
        /// 批量更新(先删除所有，再插入)
        /// </summary>
        public void UpdateBatch(IList<m_userGroupFun> ilst_model, int int_departmentId)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Here each m_keyValue holds a SQL statement as key and its parameter list as value.
            // The delete is added first so the group's old rows go before the new ones are
            // inserted; for example, group 5 with two models gives three statements: one delete,
            // then two inserts.
            ilst_parm.Add(new m_keyValue("delete from tb_user_group_fun where dictionaryId=@id", new List<m_keyValue>() { new m_keyValue("@id", int_departmentId) }));//先删除
            // Each model is inserted with its own dictionaryId, and nothing here sets it to
            // int_departmentId, so callers must fill it in to keep the new rows in the group. With
            // an empty list, only the delete runs and the group is cleared.
            foreach (m_userGroupFun obj_model in ilst_model)
            {
                m_sqlInfo obj_mqlInfo = GetSqlOfAdd(obj_model);
                ilst_parm.Add(new m_keyValue(obj_mqlInfo.sql, obj_mqlInfo.parm));
            }
            // All collected statements go to ExecuteSqlTran in one call, in the order they were
            // added.
            DBUtility.SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_parm, null);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_mqlInfo = GetSqlOfDelete(int_id);
            // Removes only the row with this id; other rows of the same group stay.
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_mqlInfo.sql, obj_mqlInfo.parm);
        }


        #endregion
    }
}
