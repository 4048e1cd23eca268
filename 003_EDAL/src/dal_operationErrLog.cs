/*
 * Writes, reads and purges operation error log rows in tb_operation_errLog through SqlHelper,
 * using the connection string held by the DBManagerBase base. Static GetSqlOf* builders return SQL
 * text plus parameters, which the instance methods execute. Reads go through GetSqlOfSearch and
 * are mapped by GetObject. New entries take their time and operator from the current clock and
 * CommonValue.Global.OperaUser, and DeleteByData purges entries older than three months.
 */
using E.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using E.Model.common;
using E.Common;
using E.Model;

namespace E.DAL
{
    public class dal_operationErrLog : cmn_fun.DBManagerBase
    {
        public dal_operationErrLog()
        {
        }
        public dal_operationErrLog(string conn)
        {
            base.StrDBConnStr = conn;
        }

        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(base.StrDBConnStr, "tb_operation_errLog", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 根据条件返回记录数
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns>查询出的记录条数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            string str_sqlWhere = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(base.StrDBConnStr, "tb_operation_errLog", str_sqlWhere, ilst_parm);
        }

        private m_operationErrLog GetObject(DataRow dr_row)
        {
            m_operationErrLog model = new m_operationErrLog();
            // The select list from GetSqlOfSearch has no orderNumber column, so it is read only
            // when the query that produced the row adds one.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.operators = DBConvert.ToString(dr_row["operators"]);
            model.model = DBConvert.ToString(dr_row["model"]);
            model.description = DBConvert.ToString(dr_row["description"]);
            // A NULL operationDate leaves the model's field at its default value.
            if(dr_row["operationDate"]!=DBNull.Value)
            {
                model.operationDate = DBConvert.ToDateTimeByFormat(dr_row["operationDate"]);
            }
            return model;
        }
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // The where 1=1 keeps the SQL valid when nothing is appended. str_extraCondition is
            // appended as raw SQL with no parameters of its own.
            strSql.Append(@"select id,operationDate,operators,model,description 
                             FROM tb_operation_errLog where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// Only the model name and description come from the caller. operationDate is the current
        /// time passed through DBConvert.ToDateTimeByFormat, and operators is
        /// CommonValue.Global.OperaUser at the moment the SQL is built.
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(string model,string desc)
        {
            string str_sql = @"insert into tb_operation_errLog(
                            operationDate,operators,model,description)
                            values (
                            @operationDate,@operators,@model,@description)";

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@operationDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@operators", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@model", model));
            ilst_parm.Add(new m_keyValue("@description", desc));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// 删除过期的log
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete()
        {
            string str_sql = @"delete from tb_operation_errLog 
                             where operationDate<@operationDate";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // The cutoff is three calendar months before now. AddMonths clamps the day, so on the
            // 31st with a 30-day target month the cutoff falls on that month's 30th. The test is
            // strict less-than, so a row exactly at the cutoff is kept.
            ilst_parm.Add(new m_keyValue("@operationDate", System.DateTime.Now.AddMonths(-3)));
            return new m_sqlInfo(str_sql, ilst_parm);
        }
        /// <summary>
        /// 根据主键返回实体对象
        /// </summary>
        /// <param name="int_id">主键</param>
        /// <returns>实体对象</returns>
        public m_operationErrLog GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetObject(dr);
            }
            return null;
        }
        /// <summary>
        /// 返回符合要求的列表
        /// </summary>
        /// <param name="ilst_condition">条件</param>
        /// <param name="str_extraCondition">附加条件</param>
        /// <returns>符合要求的列表</returns>
        public IList<m_operationErrLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_operationErrLog> lst = new List<m_operationErrLog>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lst.Add(GetObject(dr));
                }
            }
            return lst;
        }

        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_info = new m_pageInfo();
            // recordCount comes from its own GetCount query. The page of rows comes from the
            // unfiltered-extra search SQL wrapped by EnablePageForSQL, reusing the same
            // parameters.
            obj_info.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string sql = cmn_fun.CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(base.StrDBConnStr, sql, sqlInfo.parm);
            IList<m_operationErrLog> lst = new List<m_operationErrLog>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lst.Add(GetObject(row));
                }
            }
            obj_info.recordList = lst;
            return obj_info;
        }

        public int Add(string model, string desc)
        {
            m_sqlInfo sqlInfo = GetSqlOfAdd(model, desc);
            SqlHelper.ExecuteSql(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns 0 whatever ExecuteSql reports, so callers never get the new row's id from
            // here.
            return 0;
        }

        /// <summary>
        /// 删除过期的log
        /// </summary>
        public int DeleteByData()
        {
            m_sqlInfo sqlInfo = GetSqlOfDelete();
            // Passes back whatever value SqlHelper.ExecuteSql returns for the purge statement.
            int i= SqlHelper.ExecuteSql(base.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return i;
        }
    }
}
