/*
 * Maps tb_data_transfer rows to m_data_transfer objects. Static GetSqlOfSearch and GetSqlOfAdd
 * produce SQL text and its parameter list in an m_sqlInfo, and the instance methods run that
 * through SqlHelper with StrDBConnStr. Reads filter with condition text from the inherited
 * GetCondition plus optional raw text, and GetObject converts each row. The only write is a
 * single-row insert, whose creator and createDate come from the global operator and the clock
 * instead of the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using E.Common;
using E.DBUtility;
using E.Model;
using E.Model.common;
using E.DAL.cmn_fun;

namespace E.DAL
{
    /// <summary>
    /// 数据：数据传输表
    /// </summary>
    public class dal_data_transfer : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase provides it for the SqlHelper calls below.
        /// </summary>
        public dal_data_transfer()
        {
        }

        /// <summary>
        /// Stores the caller's connection string in the inherited StrDBConnStr used by every query
        /// of this instance.
        /// </summary>
        public dal_data_transfer(string conn)
        {
            StrDBConnStr = conn;
        }

        /// <summary>
        /// 是否存在某个字段值
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">类ID</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The check is delegated to SqlHelper.IsExist on tb_data_transfer, with all three
            // arguments passed through unchanged.
            return SqlHelper.IsExist(StrDBConnStr, "tb_data_transfer", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            //获取条件值和条件
            IList<m_keyValue> ilst_keyValue;
            // The condition text and its parameter list come out of GetCondition together and must
            // be passed together to SqlHelper.GetCount.
            string str_condition = GetCondition(ilst_condition, out ilst_keyValue);
            return SqlHelper.GetCount(StrDBConnStr, "tb_data_transfer", str_condition, ilst_keyValue);
        }

        /// <summary>
        /// 获得数据实例
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_data_transfer GetObject(DataRow dr_row)
        {
            m_data_transfer m_data_transfer = new m_data_transfer();
            #region Model
            // orderNumber is only read when the result has that column, and the search SQL here
            // does not select it.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                m_data_transfer.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // The remaining five columns are indexed directly, so each must be present in the
            // result. createDate goes straight to DBConvert.ToDateTime, without the DBNull check
            // used in dal_baobei.
            m_data_transfer.id = DBConvert.ToInt32(dr_row["id"]);
            m_data_transfer.utype = DBConvert.ToString(dr_row["utype"]);
            m_data_transfer.utableName = DBConvert.ToString(dr_row["utableName"]);
            m_data_transfer.creator = DBConvert.ToString(dr_row["creator"]);
            m_data_transfer.createDate = DBConvert.ToDateTime(dr_row["createDate"]);

            #endregion
            return m_data_transfer;
        }

        /// <summary>
        /// 获得查询SQL
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //获取条件值和条件
            IList<m_keyValue> parm;
            StringBuilder strSql = new StringBuilder();
            // Selects exactly the five columns GetObject reads; the 1=1 keeps the WHERE clause
            // valid when no condition or extra text follows.
            strSql.Append(@"select id,utype,utableName,creator,createDate 
                             FROM tb_data_transfer where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out parm));
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), parm);
        }

        /// <summary>
        /// 获得增加数据的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfAdd(m_data_transfer obj_model)
        {
            // id is not in the insert column list, so the database assigns it.
            string str_sql = @"insert into tb_data_transfer(
                            utype,utableName,creator,createDate)
                            values (
                            @utype,@utableName,@creator,@createDate);";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            ilst_keyValue.Add(new m_keyValue("@utype", obj_model.utype));
            ilst_keyValue.Add(new m_keyValue("@utableName", obj_model.utableName));
            // creator is taken from CommonValue.Global.OperaUser at the time the SQL is built, not
            // from obj_model.creator.
            ilst_keyValue.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            // createDate is the current time formatted by DBConvert, so any date set on the model
            // is ignored.
            ilst_keyValue.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_data_transfer GetModel(int int_id)
        {
            // Looks up by a single id condition with no extra text, maps only the first row, and
            // returns null when nothing matches.
            IList<m_condition> ilst_cd = new List<m_condition>();
            ilst_cd.Add(new m_condition("id", int_id));
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_cd, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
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
        /// 根据条件获得实例列表
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        public IList<m_data_transfer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Maps each returned row in order; an empty result gives an empty list rather than
            // null.
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            IList<m_data_transfer> ilst_data_transfer = new List<m_data_transfer>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_data_transfer.Add(GetObject(dr_row));
                }
            }
            return ilst_data_transfer;
        }

        /// <summary>
        /// 根据条件获得数据集合：根据规范输入的条件查询数据
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the first result table directly, with the five selected columns.
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据条件获得分页对象：根据规范输入的条件查询数据
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="int_pageIndex"></param>
        /// <param name="int_pageSize"></param>
        /// <param name="str_orderByField"></param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo m_pageInfo = new m_pageInfo();
            // The total comes from a separate count query with the same conditions; recordList
            // receives only the rows of the requested page.
            m_pageInfo.recordCount = GetCount(ilst_condition);

            //获得查询数据行集的sql
            m_sqlInfo m_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //为获得分页数据的SQL
            string str_sql = CommonDALFun.EnablePageForSQL(m_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            // The paged SQL from CommonDALFun.EnablePageForSQL runs with the same parameter list
            // built for the plain search.
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, m_sqlInfo.parm);
            IList<m_data_transfer> ilst_data_transfer = new List<m_data_transfer>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_data_transfer.Add(GetObject(dr_row));
                }
            }
            m_pageInfo.recordList = ilst_data_transfer;
            return m_pageInfo;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_data_transfer obj_model)
        {
            // The insert parameters come from GetSqlOfAdd, which fills creator and createDate
            // itself.
            m_sqlInfo m_sqlInfo = GetSqlOfAdd(obj_model);
            // ExecuteForScalar runs the insert, then SELECT @@IDENTITY on the same connection, so
            // the new id is returned, converted by DBConvert.ToInt32.
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, m_sqlInfo.sql, m_sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }
    }
}
