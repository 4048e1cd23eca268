// Part of the SQL Server stand-in, and of the SQL Server Compact stand-in: T-SQL text made into
// statements SQLite reads. Only what SQLite reads otherwise is rewritten.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class TSql
    {
        /// <summary>The batches of a script, separated by GO lines.</summary>
        public static string[] Batches(string script)
        {
            return Regex.Split(script, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        }

        /// <summary>Splits at the semicolons that stand outside quotes and brackets, leaving out comments.</summary>
        public static List<string> Split(string sql)
        {
            List<string> statements = new List<string>();
            StringBuilder current = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                int end = i;
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    end = i + 1;
                    while (end < sql.Length && !(sql[end] == close && !(end + 1 < sql.Length && sql[end + 1] == close && c != '[')))
                        end += sql[end] == close ? 2 : 1;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    end = sql.IndexOf('\n', i);
                    if (end < 0) break;
                    i = end;
                    continue;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    if (end < 0) break;
                    i = end + 1;
                    continue;
                }
                else if (c == ';')
                {
                    if (current.ToString().Trim() != "") statements.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                end = Math.Min(end, sql.Length - 1);
                current.Append(sql, i, end - i + 1);
                i = end;
            }
            if (current.ToString().Trim() != "") statements.Add(current.ToString());
            return statements;
        }

        public static string Rewrite(string sql)
        {
            const RegexOptions I = RegexOptions.IgnoreCase;
            sql = Regex.Replace(sql, @"@@identity\b", "last_insert_rowid()", I);
            string before;
            do
            {
                before = sql;
                sql = Regex.Replace(sql, @"\bisnull\s*\(([^()]*),\s*''\s*\)\s*\+", "ifnull($1,'')||", I);
            } while (sql != before);
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", I);
            sql = Regex.Replace(sql, @"\blen\s*\(", "length(", I);
            // UPDLOCK and HOLDLOCK hints are dropped rather than honoured, and any other table
            // hint, such as NOLOCK, reaches SQLite as written.
            sql = Regex.Replace(sql, @"\bwith\s*\(\s*(updlock|holdlock)(\s*,\s*(updlock|holdlock))*\s*\)", "", I);
            sql = Regex.Replace(sql, @"^\s*delete\s+(?!from\b)", "delete from ", I);
            // Only a literal TOP n at the very start of a SELECT becomes LIMIT; TOP (n), TOP @n,
            // TOP n PERCENT and TOP in a subquery reach SQLite unchanged.
            Match top = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s", I);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length) + " limit " + top.Groups[2].Value;
            if (Regex.IsMatch(sql, @"^\s*create\s+table\b", I))
            {
                sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+not\s+null)?(\s+primary\s+key)?", "integer primary key autoincrement", I);
                sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", I);
                sql = Regex.Replace(sql, @"\b(n?(?:var)?char(?:\s*\(\s*\d+\s*\))?|n?text)(?=[\s,)])", "$1 collate nocase", I);
            }
            return sql;
        }
    }
}
