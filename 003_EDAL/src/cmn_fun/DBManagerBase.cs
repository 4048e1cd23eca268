/*
 * Holds the connection string that the derived data-access classes pass to SqlHelper. It also
 * wraps CommonDALFun.GetCondition, which turns a list of m_condition into a SQL condition fragment
 * plus its parameters. The second overload appends those parameters onto a list the caller already
 * holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using E.DBUtility;
using E.Model;
using E.Common;
using E.DAL.cmn_fun;
using E.Model.common;


namespace E.DAL.cmn_fun
{
    public class DBManagerBase
    {
        /// <summary>
        /// Passed unchanged as the first argument of every SqlHelper call in the derived classes.
        /// </summary>
        protected string StrDBConnStr;
        //构造函数
        public DBManagerBase(string conn)
        {
            StrDBConnStr = conn;
        }

        public DBManagerBase()
        {
            StrDBConnStr = "ConnectionString";
        }

        //静态函数
        protected static string GetCondition(IList<m_condition> obj_Condition, out IList<m_keyValue> ilst_parameters)
        {
            return CommonDALFun.GetCondition(obj_Condition, out ilst_parameters);
        }

        /// <summary>
        /// A null list is replaced by a fresh one. Any other list is mutated in place and returned.
        /// A non-null list that is not a List&lt;m_keyValue&gt; throws ApplicationException before
        /// any SQL is built.
        /// </summary>
        protected static IList<m_keyValue> GetCondition(IList<m_condition> obj_Condition, IList<m_keyValue> ilst_parameters, out string str_sql)
        {
            if (ilst_parameters == null)
            {
                ilst_parameters = new List<m_keyValue>();
            }

            List<m_keyValue> ilst_returnKeyValue = ilst_parameters as List<m_keyValue>;

            if (ilst_returnKeyValue == null)
            {
                throw new ApplicationException("ILIST转换出错");
            }

            // ilst_parameters is reused here as the out target, which is why the caller's list was
            // captured in ilst_returnKeyValue first.
            str_sql = CommonDALFun.GetCondition(obj_Condition, out ilst_parameters);

            if (ilst_parameters != null)
            {
                ilst_returnKeyValue.AddRange(ilst_parameters);
            }

            return ilst_returnKeyValue;
        }

     
    }
}
