/*
 * Reads and writes rows of tb_sysfun, each holding a code, display text, type, parent id, sort
 * order and icon. The class follows the same pattern as the other data access classes. Static
 * GetSqlOf* methods build SQL text plus parameters, public methods run them through SqlHelper with
 * StrDBConnStr, and GetObject maps rows to m_sysfun. GetUserGroupFunTable additionally joins
 * tb_user_group_fun to mark which functions a given dictionaryId has assigned.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient; 
using System.Collections.Generic;
using E.Model;
using E.Model.common;
using E.DBUtility;
using E.DAL.cmn_fun;
using E.Common;

namespace E.DAL
{	
	/// <summary>
	/// 数据访问类:dal_sysfun
	/// </summary>
    public class dal_sysfun : DBManagerBase
	{
        #region 构造函数
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase sets it; the string overload supplies it
        /// explicitly.
        /// </summary>
        public dal_sysfun()
		{}

        public dal_sysfun(string conn)
		{
            this.StrDBConnStr = conn;
		}
        #endregion

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="str_fieldName">标识字段,查询该字段是否重复使用</param>
        /// <param name="obj_value">值</param>
        /// <param name="int_id">需要排除的id</param>
        public bool Exists(string str_fieldName,object obj_value,int int_id)
		{           
            // Checks tb_sysfun directly, the same table that the search SQL reads.
            return SqlHelper.IsExist(this.StrDBConnStr,"tb_sysfun", str_fieldName, obj_value, int_id);
		}

        /// <summary>
        /// 查询数量
        /// </summary>
        /// <param name="ilst_condition">Sql条件</param>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // The fragment from GetCondition names the parameters it puts in ilst_parm, so both go
            // to GetCount together.
            string str_condition = GetCondition(ilst_condition, out ilst_parm);

            return SqlHelper.GetCount(this.StrDBConnStr, "tb_sysfun", str_condition, ilst_parm);
        }

		#region  通用部分
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private m_sysfun GetObject(DataRow dr_row)
		{
            // Only orderNumber is optional; it is not selected by GetSqlOfSearch, so it is filled
            // only when the executed SQL adds it. The remaining seven columns must be present, or
            // the DataRow indexer throws.
            m_sysfun obj_rtn = new m_sysfun();
            if (dr_row.Table.Columns.Contains("orderNumber"))
			{
                obj_rtn.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
			}
            obj_rtn.id = E.Common.DBConvert.ToInt32(dr_row["id"]);
            obj_rtn.funCode = E.Common.DBConvert.ToString(dr_row["funCode"]);
            obj_rtn.displayText = E.Common.DBConvert.ToString(dr_row["displayText"]);
            obj_rtn.type = E.Common.DBConvert.ToInt32(dr_row["type"]);
            obj_rtn.parentId = E.Common.DBConvert.ToInt32(dr_row["parentId"]);
            obj_rtn.orderBy = E.Common.DBConvert.ToInt32(dr_row["orderBy"]);
            obj_rtn.icon = E.Common.DBConvert.ToString(dr_row["icon"]);
            return obj_rtn;
		}
		#endregion

		#region SQL
        /// <summary>
        /// 查询语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;

            StringBuilder strSql = new StringBuilder();
            // Selects only the seven columns GetObject maps. urlLink and TARGET are not selected
            // here, though GetUserGroupFunTable returns them. "where 1=1" lets the appended
            // fragments start with AND or another clause.
            strSql.Append(@"select id,funCode,displayText,type,parentId,orderBy,icon 
                             FROM tb_sysfun where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 添加语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_sysfun obj_model)
        {
            // The trailing "select @@identity" returns the generated id for Add to read through
            // ExecuteForScalar.
            string strSql = @"insert into tb_sysfun(
                            funCode,displayText,type,parentId,orderBy,icon)
                            values (
                            @funCode,@displayText,@type,@parentId,@orderBy,@icon);select @@identity";

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();

            ilst_parm.Add(new m_keyValue("@funCode", obj_model.funCode));
            ilst_parm.Add(new m_keyValue("@displayText", obj_model.displayText));
            ilst_parm.Add(new m_keyValue("@type", obj_model.type));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parm.Add(new m_keyValue("@orderBy", obj_model.orderBy));
            ilst_parm.Add(new m_keyValue("@icon", obj_model.icon));

            return new m_sqlInfo(strSql, ilst_parm);
        }

        /// <summary>
        /// 更新语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_sysfun obj_model)
		{
            // Overwrites all six data columns of the row matching @id; unset model fields are
            // written as they stand.
            string strSql = @"update tb_sysfun set 
                                funCode=@funCode
                                ,displayText=@displayText
                                ,type=@type
                                ,parentId=@parentId
                                ,orderBy=@orderBy
                                ,icon=@icon
                                 where id=@id";
            
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@funCode", obj_model.funCode));
            ilst_parm.Add(new m_keyValue("@displayText", obj_model.displayText));
            ilst_parm.Add(new m_keyValue("@type", obj_model.type));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parm.Add(new m_keyValue("@orderBy", obj_model.orderBy));
            ilst_parm.Add(new m_keyValue("@icon", obj_model.icon));
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(strSql, ilst_parm);
		}

        /// <summary>
        /// 删除语句
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = @"delete from tb_sysfun 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(strSql, ilst_parm);
        }
        #endregion
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_sysfun GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            // Reuses the search SQL with one "id" condition; the first row is mapped, and an empty
            // result gives null.
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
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
        public IList<m_sysfun> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);

            // Returns an empty list, not null, when nothing matches.
            IList<m_sysfun> ilst_rtn = new List<m_sysfun>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_rtn.Add(GetObject(dr));
                }
            }
            return ilst_rtn;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the selected columns unmapped.
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public E.Model.common.m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_rtn = new m_pageInfo();
            // Counts with the same conditions before fetching the page, in a separate query, so
            // the two can disagree if rows change in between.
            obj_rtn.recordCount = this.GetCount(ilst_condition);

            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, "");
            
            // The paged SQL keeps using obj_sql.parm, so EnablePageForSQL must preserve the
            // parameter names.
            string str_pageSql = CommonDALFun.EnablePageForSQL(obj_sql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_pageSql, obj_sql.parm);

            IList<m_sysfun> ilst_record = new List<m_sysfun>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_record.Add(GetObject(dr));
                }
            }
            obj_rtn.recordList = ilst_record;

            return obj_rtn;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTableForTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Runs the same SQL as GetDataTable and returns its table unchanged.
            m_sqlInfo obj_sql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            return ds.Tables[0];
        }

        /// <summary>
        /// 获取用户组权限表
        /// </summary>
        public DataTable GetUserGroupFunTable(IList<m_condition> ilst_condition, string str_extraCondition, int int_departmentId)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // The LEFT JOIN keeps every tb_sysfun row. b contains only the tb_user_group_fun rows
            // whose dictionaryId equals @departmentId, matched on funcode, so ucheck is 1 when
            // such a row exists and 0 otherwise. For example, if dictionaryId 5 has funcode X,
            // calling with 5 returns X with ucheck 1 and the other functions with 0. Two
            // tb_user_group_fun rows with the same dictionaryId and funcode would return that
            // function twice. Wrapping the query as c lets conditions filter on ucheck.
            strSql.Append(@"SELECT id,
                                   funcode,
                                   displayText,
                                   TYPE,
                                   parentId,
                                   orderBy,
                                   icon,
                                   urlLink,
                                   TARGET,
                                   ucheck
                            FROM   (SELECT a.id,
                                           a.funCode,
                                           a.displayText,
                                           a.TYPE,
                                           a.parentId,
                                           a.orderBy,
                                           a.icon,
                                           a.urlLink,
                                           a.TARGET,
                                           ( CASE
                                               WHEN B.dictionaryId IS NULL THEN 0
                                               ELSE 1
                                             END ) AS ucheck
                                    FROM   tb_sysfun a
                                           LEFT JOIN (SELECT dictionaryId,
                                                             funcode
                                                      FROM   tb_user_group_fun
                                                      WHERE  dictionaryId = @departmentId) b
                                             ON a.funcode = b.funcode
                                      ) c 
                            WHERE  1 = 1 ");
            // ilst_parm is created by GetCondition here, so @departmentId can only be added
            // afterwards; its name must not clash with a parameter GetCondition generates.
            strSql.Append(GetCondition(ilst_condition,out ilst_parm));
            ilst_parm.Insert(0, new m_keyValue("@departmentId", int_departmentId));
            strSql.Append(str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql.ToString(), ilst_parm);
            // Returns null rather than an empty table when nothing matches, unlike GetDataTable,
            // so callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0];
            }
            else
                return null;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(m_sysfun obj_model)
		{
            m_sqlInfo obj_sql = GetSqlOfAdd(obj_model);
            // Converts the numeric @@identity result to the int id of the new row.
            Object obj_rlt = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
            return DBConvert.ToInt32(obj_rlt);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_sysfun obj_model)
		{
            // The id in obj_model selects the row; if it matches none, nothing changes and the
            // affected count is not checked.
            m_sqlInfo obj_sql = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Deletes by id through the same SqlHelper call Update uses; a missing id deletes
            // nothing.
            m_sqlInfo obj_sql = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sql.sql, obj_sql.parm);
        }
	}
}
