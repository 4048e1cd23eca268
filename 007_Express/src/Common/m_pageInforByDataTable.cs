/*
 * Answers list queries against a DataTable held in memory, the way a database query would. Both
 * public methods turn the conditions into one DataTable filter expression through GetFilter,
 * select the matching rows with a sort, and copy them into a new table with the same columns.
 * GetListForPage keeps only one 1-based page but still reports the full match count. Text values
 * used in LIKE patterns are escaped by EscapeLike.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using E.Common;
using E.Model.common;

namespace Express.Common
{
    /// <summary>
    /// Filters, sorts and pages a table held in memory.
    /// </summary>
    public class m_pageInforByDataTable
    {
        /// <summary>
        /// One page of the rows that meet the conditions; RowCount is the number of all of them.
        /// </summary>
        public m_dbResult GetListForPage(DataTable dt, IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderColumn, bool bool_isDesc)
        {
            // The sort string is the column name followed by " asc" or " desc".
            DataRow[] rows = dt.Select(GetFilter(ilst_condition), str_orderColumn + (bool_isDesc ? " desc" : " asc"));
            // Clone copies the columns but no rows, and ImportRow then copies each kept row's
            // values.
            DataTable page = dt.Clone();
            // Pages are 1-based, from (pageIndex-1)*pageSize up to but not including
            // pageIndex*pageSize. With pageIndex 3, pageSize 20 and 45 matches, this copies rows
            // 40 to 44. A pageIndex of 0 or less yields an empty page.
            for (int i = Math.Max(int_pageIndex - 1, 0) * int_pageSize; i < rows.Length && i < int_pageIndex * int_pageSize; i++)
                page.ImportRow(rows[i]);
            m_dbResult result = new m_dbResult(true, page);
            // RowCount is the number of all matches, not of the page, so a pager can work out the
            // page count.
            result.RowCount = rows.Length;
            return result;
        }

        /// <summary>
        /// All rows that meet the conditions, in the order given ("column asc|desc").
        /// </summary>
        public m_dbResult GetList(DataTable dt, IList<m_condition> ilst_condition, string str_orderBy)
        {
            // str_orderBy is passed straight to Select, so it must already be a valid sort string
            // such as "name desc".
            DataRow[] rows = dt.Select(GetFilter(ilst_condition), str_orderBy);
            DataTable table = dt.Clone();
            foreach (DataRow dr in rows)
                table.ImportRow(dr);
            m_dbResult result = new m_dbResult(true, table);
            result.RowCount = rows.Length;
            return result;
        }

        /// <summary>
        /// The conditions as a DataTable filter expression, joined with "and".
        /// </summary>
        private static string GetFilter(IList<m_condition> ilst_condition)
        {
            // Starting with the always-true "1=1" lets every condition be added with " and ", and
            // with no conditions the filter keeps every row.
            StringBuilder filter = new StringBuilder("1=1");
            if (ilst_condition == null)
                return filter.ToString();
            foreach (m_condition item in ilst_condition)
            {
                // The type is trimmed and lowered before comparison, so it only matches EnumType
                // constants written in lowercase, and a null type throws here.
                string type = item.type.Trim().ToLower();
                // The In value is inserted verbatim, so the caller must supply an already
                // formatted list such as 1,2 or 'a','b'.
                if (type == m_condition.EnumType.In)
                    filter.AppendFormat(" and ({0} in ({1}))", item.key, item.value);
                else if (type == m_condition.EnumType.IsNull || type == m_condition.EnumType.IsNotNull)
                    filter.AppendFormat(" and ({0} {1})", item.key, type);
                else if (type == m_condition.EnumType.Like || type == m_condition.EnumType.NotLike)
                    filter.AppendFormat(" and ({0} {1} '%{2}%')", item.key, type, EscapeLike(DBConvert.ToString(item.value)));
                else
                    filter.AppendFormat(" and ({0} {1} '{2}')", item.key, type, Convert.ToString(item.value, CultureInfo.InvariantCulture).Replace("'", "''"));
            }
            return filter.ToString();
        }

        private static string EscapeLike(string str_value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str_value)
            {
                // Brackets make a wildcard or bracket literal, so "50%" becomes "50[%]", while a
                // single quote is doubled instead.
                if (c == '[' || c == ']' || c == '*' || c == '%') sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
