/*
 * Builds SQL WHERE fragments from lists of m_condition entries, rewrites a select statement into a
 * paged query, and passes transaction and database-maintenance calls on to SqlHelper under one
 * stored connection key. GetCondition has two forms. One writes parameter placeholders and returns
 * their values through an out list; the other writes the values inline as quoted literals.
 * ExecuteForDataTable joins a base select, the parameterised condition and a raw extra condition,
 * then runs them. EnablePageForSQL chooses a ROW_NUMBER rewrite, or a TOP/NOT IN rewrite keyed on
 * an "id" column when SqlHelper.DbType is "Access".
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using E.Model.common;
using E.DBUtility;
using E.Common;

namespace E.DAL.cmn_fun
{
    /// <summary>
    /// 通用的DAL方法
    /// </summary>
    public class CommonDALFun
    {
        /// <summary>
        /// Every SqlHelper call in this class receives this key, except GetDatabaseList, which
        /// takes its connection string from the caller.
        /// </summary>
        static string str_ConName = "ConnectionString"; //数据库连接串的键名

        /// <summary>
        /// 根据类型标识联合条件列表解析返回联合好的条件字符串, 读取值时将非条件参数封装在m_keyValue中
        /// </summary>
        /// <param name="ilist_Condition"> 条件实体集合</param>
        /// <param name="ilist_parameters">输出:条件参数的list</param>
        /// <returns></returns>
        public static string GetCondition(IList<m_condition> ilist_Condition, out IList<m_keyValue> ilist_parameters)
        {
            // The out list is created before the null check, so a null condition list still yields
            // an empty string and an empty, non-null parameter list.
            ilist_parameters = new List<m_keyValue>();

            if (null == ilist_Condition)
            {
                return "";
            }

            StringBuilder sb_condition = new StringBuilder();
            int int_paramsIndex     = 0;                                    //参数下标
            // A fresh GUID with its dashes removed prefixes every placeholder, so fragments built
            // by separate calls can sit in one statement without name clashes. Within a call the
            // counter keeps names apart, e.g. @<guid>0, @<guid>1.
            string str_guidUnite    = Guid.NewGuid().ToString().Replace("-", ""); //获取guid的字典 用于参数字段名的组合
            // This is set when the list starts with something other than an AND or OR token. In
            // that case every entry, the first one included, is preceded by ' and ', so the
            // fragment can follow a base clause such as 'where 1=1 '.
            bool bool_firstIsBrackets = false; //第一个条件是否为括号

            /*? ->推断符号, 判断是否为符号 */
            if (ilist_Condition.Count > 0
                    && (ilist_Condition[0].type != m_condition.EnumType.AND)
                    && (ilist_Condition[0].type != m_condition.EnumType.OR))
            {
                bool_firstIsBrackets = true;
            }

            foreach (m_condition item in ilist_Condition)
            {
                //参数名称
                string str_parameters_name = "@" + str_guidUnite + int_paramsIndex;

                //拼接条件
                if (bool_firstIsBrackets)
                {
                    sb_condition.Append(" and ");
                }
                // The type is lower-cased on the caller's own condition object, so the caller's
                // list changes. The comparisons below run on the lower-cased text.
                item.type = item.type.ToLower();

                if (item.type == m_condition.EnumType.AND || item.type == m_condition.EnumType.OR
                    || item.type == m_condition.EnumType.LeftBracket || item.type == m_condition.EnumType.RightBracket)
                {
                    // Connector and bracket tokens are written as their own type text, take no
                    // placeholder and use no parameter index.
                    sb_condition.Append(string.Format(" {0} ", item.type));
                }
                else if (item.type == m_condition.EnumType.In)
                {
                    StringBuilder sb_in = new StringBuilder();
                    // Each value from SqlHelper.SplitInValues gets its own placeholder and
                    // parameter and advances the shared index. For example, values a and b at
                    // index 0 give '(status in (@<guid>0,@<guid>1))' and add two parameters.
                    foreach (string str_inValue in SqlHelper.SplitInValues(item.value))
                    {
                        string str_inName = "@" + str_guidUnite + int_paramsIndex;
                        if (sb_in.Length > 0)
                        {
                            sb_in.Append(",");
                        }
                        sb_in.Append(str_inName);
                        ilist_parameters.Add(new m_keyValue(str_inName, str_inValue));
                        int_paramsIndex++;
                    }
                    sb_condition.Append(string.Format("({0} {1} ({2}))", item.key, item.type, sb_in.ToString()));
                }
                else if (item.type == m_condition.EnumType.IsNull || item.type == m_condition.EnumType.IsNotNull)
                {
                    // Null tests carry no value, so no parameter is added and the index does not
                    // move.
                    sb_condition.Append(string.Format("({0} {1})", item.key, item.type));
                }
                else
                {
                    if (item.type == m_condition.EnumType.Like || item.type == m_condition.EnumType.NotLike)
                    {
                        // The value is wrapped in % on the caller's object, so abc becomes %abc%
                        // and matches anywhere in the column. Passing the same list again adds a
                        // second pair of %.
                        item.value = "%" + item.value + "%";
                        sb_condition.Append(string.Format("({0} {1} {2}) ", item.key, item.type, str_parameters_name));
                    }
                    else
                    {
                        // Any other type is written verbatim between key and placeholder. For
                        // example, key shopId, type '=' at index 0 gives '(shopId = @<guid>0)'.
                        sb_condition.Append(string.Format("({0} {1} {2})", item.key, item.type, str_parameters_name));
                    }

                    // The index advances only after a placeholder is used, which keeps the names
                    // and the parameter list in step.
                    ilist_parameters.Add(new m_keyValue(str_parameters_name, item.value));
                    int_paramsIndex++;
                }
            }

            return sb_condition.ToString();
        }

        /// <summary>
        /// 根据类型标识联合条件列表解析返回联合好的条件字符串, 将值拼接在字符串中
        /// </summary>
        /// <param name="ilist_Condition"></param>
        /// <returns></returns>
        public static string GetCondition(IList<m_condition> ilist_Condition)
        {
            // This overload walks the list the same way as the parameterised one, but writes
            // values inline as quoted literals. item.type is not lower-cased here, so its case
            // must already match the EnumType text for the comparisons to hit.
            if (null == ilist_Condition)
            {
                return "";
            }

            StringBuilder sb_condition = new StringBuilder();

            bool bool_firstIsBrackets = false; //第一个条件是否为括号
            /*? ->推断符号, 判断是否为符号 */
            if (ilist_Condition.Count > 0
                    && (ilist_Condition[0].type != m_condition.EnumType.AND)
                    && (ilist_Condition[0].type != m_condition.EnumType.OR))
            {
                bool_firstIsBrackets = true;
            }

            foreach (m_condition item in ilist_Condition)
            {
                if (bool_firstIsBrackets)
                {
                    sb_condition.Append(" and ");
                }

                if (item.type == m_condition.EnumType.In)
                {
                    IList<string> ilst_inValues = SqlHelper.SplitInValues(item.value);
                    for (int i = 0; i < ilst_inValues.Count; i++)
                    {
                        // Doubling single quotes keeps each value inside its literal, e.g. O'Brien
                        // becomes 'O''Brien'.
                        ilst_inValues[i] = "'" + ilst_inValues[i].Replace("'", "''") + "'";
                    }
                    sb_condition.Append(string.Format(" ({0} {1} ({2})) ", item.key, item.type, string.Join(",", ilst_inValues)));
                }
                else if (item.type == m_condition.EnumType.IsNull || item.type == m_condition.EnumType.IsNotNull)
                {
                    sb_condition.Append(string.Format(" ({0} {1}) ", item.key, item.type));
                }
                else
                {
                    if (item.type == m_condition.EnumType.Like || item.type == m_condition.EnumType.NotLike)
                    {
                        item.value = "%" + item.value + "%";
                        // Like values are wrapped in % on the caller's object before quoting, so
                        // ab is written as '%ab%'.
                        sb_condition.Append(string.Format(" ({0} {1} '{2}') ", item.key, item.type, Convert.ToString(item.value).Replace("'", "''")));
                    }
                    else
                    {
                        sb_condition.Append(string.Format(" ({0} {1} '{2}') ", item.key, item.type, Convert.ToString(item.value).Replace("'", "''")));
                    }
                }
            }

            return sb_condition.ToString();
        }

        /// <summary>
        ///根据数据库的类型加工sql,转换为分页查询的sql
        /// </summary>
        /// <returns></returns>
        public static string EnablePageForSQL(string oldSql, int pageIndex, int pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // Access gets the TOP/NOT IN rewrite keyed on an id column; every other DbType gets
            // the ROW_NUMBER rewrite.
            if (SqlHelper.DbType == "Access")
            {
                return EnablePageForSQL(oldSql, pageIndex, pageSize, str_orderByField, bool_IsDesc, "id");
            }
            else
            {
                return EnablePageForSQL2005(oldSql, pageIndex, pageSize, str_orderByField, bool_IsDesc);
            }
        }

        /// <summary>
        /// 加工sql,转换为分页查询的sql
        /// </summary>
        /// <returns></returns>
        private static string EnablePageForSQL2005(string str_oldSql, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            if (str_oldSql.Trim() == string.Empty)
            {
                return "";
            }
            string str_orderBy = "";
            str_orderBy = " order by " + str_orderByField + (bool_IsDesc ? " desc " : " asc ");
            // pageIndex is 1-based. Page 3 with size 10 becomes index 2, which gives rows 21
            // through 30.
            int_pageIndex--;
            int int_beginIndex = int_pageIndex * int_pageSize + 1;
            int int_endIndex = int_pageIndex * int_pageSize + int_pageSize;
            // This keeps everything after the first lowercase 'select' plus one separator
            // character, so the input must begin with 'select ' in lowercase. The column list and
            // the FROM/WHERE tail then follow the orderNumber column.
            string str_selectValueBody = str_oldSql.Substring(str_oldSql.IndexOf("select") + 7);

            string str_result = string.Format(@"select * from ( select row_number() over ({0}) as orderNumber, {1} ) as tempTableName 
                                        where orderNumber between {2} and {3}", str_orderBy, str_selectValueBody, int_beginIndex, int_endIndex);
            // The whole statement is lower-cased, including any literals in it. GUID placeholders
            // are already lowercase hex, so the parameters built by GetCondition still match.
            return str_result.ToLower();
        }

        /// <summary>
        /// 加工sql,转换为分页查询的sql
        /// 如: string oldSql = "select * from TB_BD_EMPLOYEE where lastdate > '2009-1-1' order by empCode asc ";
        /// </summary>
        /// <returns></returns>
        public static string EnablePageForSQL(string oldSql, int pageIndex, int pageSize, string str_orderByField, bool bool_IsDesc, string identifyCol)
        {
            string str_select, str_tableName, str_condition;
            str_select = str_tableName = str_condition = "";

            string identCol = identifyCol;
            pageIndex--;
            // The statement is lower-cased and an ORDER BY is appended, so every later search
            // below finds an ' order by ' clause.
            string orderbystr = oldSql.ToLower().Trim() + " order by " + str_orderByField.ToLower() + (bool_IsDesc ? " desc " : " asc ");

            //取出表名, 条件, 查询列
            int selectLoc = orderbystr.IndexOf("select ");
            // This prefers the ' where 1=1 ' emitted by the search builders and otherwise falls
            // back to the last ' where '.
            int whereLoc = orderbystr.LastIndexOf(" where 1=1 ");
            if (whereLoc < 0)
            {
                whereLoc = orderbystr.LastIndexOf(" where ");
            }

            int int_fromLoc = 0;         // from 的位置
            if (whereLoc > 0)
            {
                // The condition runs from WHERE to the end of the statement, so it includes the
                // appended ORDER BY.
                int_fromLoc = orderbystr.Substring(0, whereLoc).LastIndexOf(" from ");
                str_condition = orderbystr.Substring(whereLoc).Trim();
            }
            else
            {
                int_fromLoc = orderbystr.LastIndexOf(" from ");
                str_condition = "";
            }

            //表名 与 查询列
            str_select = orderbystr.Substring(selectLoc + 7, int_fromLoc - selectLoc - 6).Trim();

            //from  位置
            int int_whOrdLoc = whereLoc;
            // Without a WHERE, the table part ends at ORDER BY, or at GROUP BY if that is found
            // instead.
            if (int_whOrdLoc < 0)
                int_whOrdLoc = orderbystr.IndexOf(" order by ");
            if (int_whOrdLoc < 0)
                int_whOrdLoc = orderbystr.IndexOf(" group by ");

            // The table part keeps its 'from' keyword, e.g. 'from tb_x', which is why the
            // templates below contain no FROM of their own.
            if (int_whOrdLoc > 0)
                //表名
                str_tableName = orderbystr.Substring(int_fromLoc, int_whOrdLoc - int_fromLoc).Trim();
            else str_tableName = orderbystr.Substring(int_fromLoc).Trim();

            //如果没有order by 则按照主键进行排序  
            string newCondition = str_condition.Length > 5 ? str_condition.Substring(5) : "1=1 " + (int_whOrdLoc > 0 ? orderbystr.Substring(int_whOrdLoc) : "");
            if (newCondition.IndexOf("order") == -1)
            {
                newCondition = newCondition + " order by " + identCol + " desc ";
            }

            //加入pageIndex条件。
            string strnew = "";
            // newCondition drops the leading 'where', e.g. ' 1=1 and (x = @p) order by f desc'.
            // Later pages exclude the ids of the first pageSize*pageIndex rows in the same order.
            // For page 3 with size 10 this gives 'select top 10 ... where (id not in (select top
            // 20 id ... where <cond>)) and <cond>', so the condition and its placeholders appear
            // twice.
            if (pageIndex > 0)
            {
                strnew = string.Format("select top {0} {1} {2} where ({3} not in  (select top {4} {3} {2} where {5} )) and {5} ", pageSize, str_select, str_tableName, identCol, (pageSize * pageIndex), newCondition);
            }
            else
            {
                // The first page needs no exclusion subquery.
                strnew = string.Format("select top {0} {1} {2} where {3} ", pageSize, str_select, str_tableName, newCondition);
            }

            return strnew;
        }

        /// <summary>
        /// 检查外键相关性(以防常引起更改、删除时发生的异常
        /// </summary>
        /// <param name="str_primaryTableName">被检查的表名称</param>
        /// <param name="ds">被检查的表名称查询出来的数据信息包含关联的引用信息</param>
        public static void CheckDeleteFK(string str_primaryTableName, System.Data.DataSet ds)
        {
            StringBuilder sb_tableName = new StringBuilder();

            // Column 0 is read as a table name and column 1 as a count; only names with a count
            // above zero are collected.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    if (DBConvert.ToInt32(item[1]) > 0)
                    {
                        sb_tableName.Append(item[0] + ", ");
                    }
                }
            }
            if (sb_tableName.Length > 0)
            {
                // Trimming and then removing the last character drops the trailing comma, so 'a,
                // b, ' becomes 'a, b '. Any collected name aborts with ApplicationException; with
                // none, the method returns quietly.
                throw new ApplicationException("[" + str_primaryTableName + "]的该记录与( " + sb_tableName.ToString().Remove(sb_tableName.ToString().Trim().Length - 1, 1) + " )关联, 不能修改或删除!");
            }
        }

        /// <summary>
        /// 可以在DataTable上直接添加一个orderNumber字段为int型
        /// 设置列表的行号
        /// </summary>
        /// <param name="dt">设置行号的 datatable</param>
        /// <param name="int_beginRowNo">开始行号</param>
        /// <returns></returns>
        public static void setRowNo(ref DataTable dt, int int_beginRowNo)
        {
            // Null or empty tables return without the column being added.
            if (dt == null || dt.Rows.Count < 1)
                return;
            // DataColumnCollection.Add throws if the table already has an orderNumber column, so
            // this can run only once per table.
            dt.Columns.Add("orderNumber", typeof(Int32));
            foreach (DataRow item in dt.Rows)
            {
                // Numbers follow the current row order, e.g. starting at 11 over three rows gives
                // 11, 12, 13.
                item["orderNumber"] = int_beginRowNo;
                int_beginRowNo++;
            }
        }

        /// <summary>
        /// 根据原始的查询语句str_sql,与参数以及联合条件ilst_condition,额外条件str_extraCondition一起解析成最终查询返回datatable
        /// </summary>
        /// <param name="ilst_condition">通用的条件列表</param>
        /// <param name="str_sql">被解析的原始sql</param>
        /// <param name="str_extraCondition">额外条件</param>
        /// <returns></returns>
        public static System.Data.DataTable ExecuteForDataTable(string str_sql, IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilistParameters; //条件参数

            StringBuilder condition_sql = new StringBuilder();
            condition_sql.Append(str_sql);
            // The condition fragment is appended directly, so str_sql should end in a clause such
            // as 'where 1=1 ' that an ' and ...' fragment can extend. str_extraCondition is raw
            // text added last, with no parameters.
            condition_sql.Append(GetCondition(ilst_condition, out ilistParameters));
            condition_sql.Append(str_extraCondition);

            return SqlHelper.ExecuteForDataSet(str_ConName, condition_sql.ToString(), ilistParameters).Tables[0];
        }

        #region 常用的数据库操作方法

        /// <summary>
        /// 批量执行增删改操作
        /// </summary>
        /// <param name="ilist_sqlAndParamsList">增删改操作的sql和参数</param>
        /// <param name="ilst_extendSqlList">查询语句</param>
        /// <returns>操作成功返回 true，并返回 查询结果集的记录数；否则返回错误信息</returns>
        public static m_sqlTransReturn ExecuteSqlTran(IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList)
        {
            // Each entry's key holds SQL text and its value holds that statement's parameter list,
            // the shape DeleteTran builds.
            return SqlHelper.ExecuteSqlTran(str_ConName, ilist_sqlAndParamsList, ilst_extendSqlList);
        }

        /// <summary>
        /// 批量执行增删改操作（包含主表的ID）
        /// </summary>
        /// <param name="str_mainSql">主表的sql</param>
        /// <param name="ilst_mainParm">主表的参数</param>
        /// <param name="str_foreighKey">主表名</param>
        /// <param name="ilist_sqlAndParamsList">增删改操作的sql和参数</param>
        /// <param name="ilst_extendSqlList">查询语句</param>
        /// <returns></returns>
        public static m_sqlTransReturn ExecuteSqlTran(string str_mainSql, IList<m_keyValue> ilst_mainParm, string str_foreighKey, IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList)
        {
            return SqlHelper.ExecuteSqlTran(str_ConName, str_mainSql, ilst_mainParm, str_foreighKey, ilist_sqlAndParamsList, ilst_extendSqlList);
        }
        #endregion

        #region 数据库操作
        /// <summary>
        /// 运行在指定数据库上的SQL-99
        /// </summary>
        /// <param name="str_sql">str_sql SQL-99语句</param>
        /// <returns>执行结果</returns>
        public static int DataBaseRunSql(string str_sql)
        {
            // The text is run as given, with no parameters, and SqlHelper's integer result is
            // returned.
            return SqlHelper.DataBaseRunSql(str_ConName, str_sql);
        }

        /// <summary>
        /// 发布数据库
        /// </summary>
        /// <param name="str_DataBaseName">要发布的数据库的名称, 该名称在数据库中必须是没有的</param>
        /// <param name="str_DataBase_MDF">该数据库的.mdf文件的物理路径</param>
        /// <param name="str_DataBase_LDF">该数据库的.ldf文件的物理路径</param>
        public static int AttachDataBase(string str_DataBaseName, string str_DataBase_MDF, string str_DataBase_LDF)
        {
            return SqlHelper.AttachDataBase(str_ConName, str_DataBaseName, str_DataBase_MDF, str_DataBase_LDF);
        }

        /// <summary>
        /// 脱离数据库
        /// </summary>
        /// <param name="str_DataBaseName">要脱离的数据</param>
        /// <returns></returns>
        public static int DetachDatabase(string str_DataBaseName)
        {
            return SqlHelper.DetachDatabase(str_ConName, str_DataBaseName);
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="str_DataBaseName">要备份的数据库的名称, 该名称在数据库中必须是有的</param>
        /// <param name="str_DataBaseOfBackupPath">要备份的数据库的备份文件存放的物理路径</param>
        /// <param name="str_DataBaseOfBackupName">要备份的数据库的备份文件存放的备份名称(建议设为当前日期与时间)</param>
        public static int BackupDataBase(string str_DataBaseName, string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
        {
            return SqlHelper.BackupDataBase(str_ConName, str_DataBaseName, str_DataBaseOfBackupPath, str_DataBaseOfBackupName);
        }

        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="str_DataBaseName">要备份的数据库的名称, 该名称在数据库中必须是有的, 否则该方法会有问题</param>
        /// <param name="str_DataBaseOfBackupPath">要备份的数据库的备份文件存放的物理路径</param>
        /// <param name="str_DataBaseOfBackupName">要备份的数据库的备份文件存放的备份名称(当前连接数据库下必须存在该文件)</param>
        public static int ReplaceDataBase(string str_DataBaseName, string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
        {
            return SqlHelper.ReplaceDataBase(str_ConName, str_DataBaseName, str_DataBaseOfBackupPath, str_DataBaseOfBackupName);
        }

        /// <summary>
        /// 获取数据库列表信息
        /// </summary>
        /// <param name="str_conn">sql连接字符串</param>
        /// <returns>数据库列表</returns>
        public static IList<string> GetDatabaseList(string str_conn)
        {
            // This uses the caller's connection string rather than the stored key.
            return SqlHelper .GetDatabaseList(str_conn);
        }

        #endregion
    }
}
