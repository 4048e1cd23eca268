/*
 * Runs SQL text and stored procedures against SQL Server, Oracle or Access through the
 * provider-neutral System.Data interfaces. The concrete connection, parameter and adapter classes
 * are picked from one static DbType string that every call in the process shares. Each execute and
 * procedure method opens its own connection from a key resolved by LinksHelper, builds a command,
 * turns m_keyValue name/value pairs into parameters through FillPram, and disposes the connection
 * on return. GetDatabaseList is the one method that takes a raw connection string instead of a
 * key. The transaction and procedure helpers reuse one command inside a transaction, read back
 * identities or output values, and roll back and rethrow on failure. The rest build count,
 * existence and foreign-key queries, copy a reader into a DataTable, and run SQL Server
 * maintenance commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using E.Model.common;

namespace E.DBUtility
{
    /// <summary>
    /// 数据统一操作
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// 数据库类型,默认是SqlServer
        /// </summary>
        private static string dbType = DBTypeEnum.SQLServer;

        /// <summary>
        /// 数据库类型设置
        /// </summary>
        public static string DbType
        {
            // The backing field starts as SqlServer and is static, so the provider choice applies
            // to the whole process and every later GetCon, CreatePram and GetAdapater call reads
            // it. The setter ignores empty input, so the getter's Access fallback is reached only
            // if the field itself is empty.
            get
            {
                if (String.IsNullOrEmpty(dbType))
                {
                    return DBTypeEnum.ACCESS;
                }
                else
                {
                    return dbType;
                }
            }
            set
            {
                // Null or empty values are ignored and the previous provider stays in effect. Any
                // other string is stored as given, even one not listed in DBTypeEnum, and the
                // factory switches then treat it as SQL Server.
                if (!String.IsNullOrEmpty(value))
                {
                    dbType = value;
                }
            }
        }

        /// <summary>
        /// 支持的数据库类型
        /// </summary>
        public static class DBTypeEnum
        {
            /// <summary>
            /// The switch statements compare these values exactly and case-sensitively, so
            /// "sqlserver" or "oracle" in lower case falls to the SQL Server default.
            /// </summary>
            public const string ACCESS = "Access";
            public const string SQLServer = "SqlServer";
            public const string Oracle = "Oracle";
        }

        #region 链接

        /// <summary>
        /// 获取数据库链接
        /// </summary>
        /// <param name="str_conn">数据源Key</param>
        /// <returns></returns>
        private static IDbConnection GetCon(string str_conn)
        {
            // Each branch passes the key to LinksHelper.GetConnectionString and wraps the result
            // in that provider's connection class. The connection is returned unopened, so callers
            // open it and own its disposal.
            switch (DbType)
            {
                case DBTypeEnum.SQLServer:
                    return (IDbConnection)new System.Data.SqlClient.SqlConnection(LinksHelper.GetConnectionString(str_conn));
                case DBTypeEnum.Oracle:
                    return (IDbConnection)new System.Data.OracleClient.OracleConnection(LinksHelper.GetConnectionString(str_conn));
                case DBTypeEnum.ACCESS:
                    return (IDbConnection)new System.Data.OleDb.OleDbConnection(LinksHelper.GetConnectionString(str_conn));
                default:
                    // Any DbType string not matched above gets a SQL Server connection.
                    return (IDbConnection)new System.Data.SqlClient.SqlConnection(LinksHelper.GetConnectionString(str_conn));
            }
        }

        /// <summary>
        /// 生成一个参数
        /// </summary>
        /// <param name="str_key"></param>
        /// <param name="obj_value"></param>
        /// <returns></returns>
        private static IDataParameter CreatePram(object str_key, object obj_value)
        {
            // The key becomes the parameter name through ToString, so a null key throws
            // NullReferenceException, and the value is passed unchanged. The parameter class
            // matches the command's provider only while DbType is not changed between creating the
            // connection and creating its parameters.
            switch (DbType)
            {
                case DBTypeEnum.SQLServer:
                    return (IDataParameter)new System.Data.SqlClient.SqlParameter(str_key.ToString(), obj_value);
                case DBTypeEnum.Oracle:
                    return (IDataParameter)new System.Data.OracleClient.OracleParameter(str_key.ToString(), obj_value);
                case DBTypeEnum.ACCESS:
                    return (IDataParameter)new System.Data.OleDb.OleDbParameter(str_key.ToString(), obj_value);
                default:
                    return (IDataParameter)new System.Data.SqlClient.SqlParameter(str_key.ToString(), obj_value);
            }
        }

        /// <summary>
        /// 生成一个适配器
        /// </summary>
        /// <param name="Sql"></param>
        /// <param name="iConn"></param>
        /// <returns></returns>
        private static IDataAdapter GetAdapater(string Sql, IDbConnection iConn)
        {
            // The connection is cast to the concrete class for the current DbType, so it must have
            // come from GetCon under the same setting, otherwise the cast throws
            // InvalidCastException.
            switch (DbType)
            {
                case DBTypeEnum.SQLServer:
                    return (IDataAdapter)new System.Data.SqlClient.SqlDataAdapter(Sql, (System.Data.SqlClient.SqlConnection)iConn);
                case DBTypeEnum.Oracle:
                    return (IDataAdapter)new System.Data.OracleClient.OracleDataAdapter(Sql, (System.Data.OracleClient.OracleConnection)iConn);
                case DBTypeEnum.ACCESS:
                    return (IDataAdapter)new System.Data.OleDb.OleDbDataAdapter(Sql, (System.Data.OleDb.OleDbConnection)iConn);
                default:
                    return (IDataAdapter)new System.Data.SqlClient.SqlDataAdapter(Sql, (System.Data.SqlClient.SqlConnection)iConn);
            }
        }

        /// <summary>
        /// 生成一个适配器
        /// </summary>
        /// <param name="iCmd"></param>
        /// <returns></returns>
        private static IDataAdapter GetAdapater(IDbCommand iCmd)
        {
            // The same rule holds as in the other overload: the command must belong to a
            // connection made under the current DbType. An adapter built from the command keeps
            // its parameters and command type, which the parameterised and stored-procedure
            // DataSet methods rely on.
            switch (DbType)
            {
                case DBTypeEnum.SQLServer:
                    return (IDataAdapter)new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)iCmd);
                case DBTypeEnum.Oracle:
                    return (IDataAdapter)new System.Data.OracleClient.OracleDataAdapter((System.Data.OracleClient.OracleCommand)iCmd);
                case DBTypeEnum.ACCESS:
                    return (IDataAdapter)new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)iCmd);
                default:
                    return (IDataAdapter)new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand)iCmd);
            }
        }

        /// <summary>
        /// 给Iddatapramcollection添加参数
        /// </summary>
        /// <param name="obj_parmCol"></param>
        /// <param name="ilst_pram"></param>
        public static void FillPram(IDataParameterCollection obj_parmCol, IList<m_keyValue> ilst_pram)
        {
            //清除旧参数
            obj_parmCol.Clear();
            // Because the collection is emptied first, a command reused for several statements
            // carries only the current statement's parameters, and the transaction methods depend
            // on this. A null list throws as soon as the loop starts.
            foreach (m_keyValue mkey in ilst_pram)
            {
                obj_parmCol.Add((object)CreatePram(mkey.Key, mkey.Value));
            }
        }

        #endregion
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public static int GetMaxID(string str_conn, string str_tableName, string str_fieldName)
        {
            // Example: if the largest value in the column is 41, the query returns 42. On an empty
            // table max() is NULL and NULL+1 stays NULL, which the check below maps to 1.
            string str_sql = string.Format("select max({0})+1 from {1} ", str_fieldName, str_tableName);
            object obj = ExecuteForObject(str_conn, str_sql);
            if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
            {
                // Returning 1 gives the first id for an empty table.
                return 1;
            }
            else
            {
                // The value is parsed from its string form, so a result that does not print as a
                // whole number throws FormatException.
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public static bool IsExist(string str_conn, string str_tableName, string str_fieldName, object obj_value, int int_id)
        {
            // Counts rows that hold the value but have a different id, so an edit can check
            // uniqueness without matching its own row; the table needs a column named id. Example:
            // if record 7 is the only row with name 'A' and int_id is 7, the count is 0 and the
            // method returns false.
            string str_sql = string.Format("select count(1) from {0} where {1}=@key and id<>@id", str_tableName, str_fieldName);

            IList<m_keyValue> ilst_pram;
            object obj_data;

            // These names must match the @key and @id placeholders in the query text.
            ilst_pram = new List<m_keyValue> { new m_keyValue("@key", obj_value), new m_keyValue("@id", int_id) };

            obj_data = ExecuteForObject(str_conn, str_sql, ilst_pram);
            // ExecuteForObject returns null only when the query yields no row. After that, any
            // count above zero means the value exists.
            if (object.Equals(obj_data, null))
            {
                return false;
            }
            // Convert.ToInt32 accepts whichever numeric type the provider returns for a count,
            // where a direct cast from object to int would require the boxed value to be exactly
            // an int.
            if (System.Convert.ToInt32(obj_data) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public static bool IsExist(string str_conn, string str_tableName, string str_fieldName, object obj_value)
        {
            // This is the same check without excluding a row, for use when no id exists yet.
            string str_sql = string.Format("select count(1) from {0} where {1}=@key", str_tableName, str_fieldName);

            IList<m_keyValue> ilst_pram   = 
                              new List<m_keyValue> { new m_keyValue("@key", obj_value)};
            object           obj_data     = ExecuteForObject(str_conn, str_sql, ilst_pram);
            
            if (object.Equals(obj_data, null))
            {
                return false;
            }
            if (System.Convert.ToInt32(obj_data) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 得到记录数
        /// </summary>
        /// <param name="ilst_params">参数添加可以为null,不为null时请添加恰当的参数名如：@key</param>
        public static int GetCount(string str_conn, string str_tableName, string str_where, IList<m_keyValue> ilst_params)
        {
            // The 1=1 lets str_where be appended as is, so it must start with a connector. For
            // example, "and state=@key" gives "select count(*) from t where 1=1 and state=@key",
            // and an empty string counts every row.
            string str_sql = string.Format("select count(*) from {0} where 1=1 {1}", str_tableName, str_where);
            // A null parameter list selects the overload that never calls FillPram, which would
            // throw on null.
            object obj = ilst_params == null ? ExecuteForObject(str_conn, str_sql) : ExecuteForObject(str_conn, str_sql, ilst_params);
            if (object.Equals(obj, null))
            {
                return 0;
            }
            else
            {
                // A null result is mapped to 0 above; otherwise the count is parsed from its text.
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 检查外键,用户删除检查
        /// </summary>
        public static DataSet CheckFK(string str_conn, IList<m_checkForFK> ilst_fk, object obj_fkId)
        {
            // Builds one select per foreign-key entry, joined by union, with all selects sharing
            // the single @id parameter. Each returns the entry's display label as tableName and
            // the number of referencing rows as fkCount. Example: two entries give "select 'A' as
            // tableName,count(*) as fkCount from t1 where c1=@id union select 'B' ...".
            StringBuilder sqlBuilder = new StringBuilder();

            //检是否可以删除分类
            for (int i = 0; i < ilst_fk.Count; i++)
            {
                if (i > 0)
                {
                    sqlBuilder.Append(" union ");
                }
                // The label is wrapped in single quotes in the SQL text, so it comes back as a
                // constant column value on that table's row.
                sqlBuilder.Append(string.Format("select '{0}' as tableName,count(*) as fkCount from {1} where {2}=@id", ilst_fk[i].tbChinaName,ilst_fk[i].tbName, ilst_fk[i].fkColName));
            }
            IList<m_keyValue> ilst_params = new List<m_keyValue> { new m_keyValue("@id",obj_fkId) };
            // A non-zero fkCount in the result shows that rows in that table still reference the
            // id.
            return ExecuteForDataSet(str_conn, sqlBuilder.ToString(), (IList<m_keyValue>)ilst_params);
        }


        /// <summary>
        /// 检查外键,用户删除检查
        /// </summary>
        public static DataSet CheckFK(string str_conn, IList<m_checkForFK> ilst_fk, object obj_fkId,string str_expression)
        {
            // This variant handles several ids. They are split and bound one parameter each, and
            // str_expression (such as in) is written between the column and the parenthesised
            // parameter list.
            StringBuilder sqlBuilder = new StringBuilder();

            //ID列表逐项作为参数
            IList<m_keyValue> ilst_params = new List<m_keyValue> { };
            // idBuilder collects the comma-separated placeholder list that goes inside the
            // parentheses.
            StringBuilder idBuilder = new StringBuilder();
            foreach (string str_value in SplitInValues(obj_fkId))
            {
                // Names are numbered from the list's current size, giving @id0, @id1, @id2 in
                // order, and every value is bound as a string. Example: obj_fkId "3,'a''b',5"
                // yields @id0="3", @id1="a'b", @id2="5" and the list text "@id0,@id1,@id2".
                string str_name = "@id" + ilst_params.Count;
                if (idBuilder.Length > 0)
                {
                    idBuilder.Append(",");
                }
                idBuilder.Append(str_name);
                ilst_params.Add(new m_keyValue(str_name, str_value));
            }

            //检是否可以删除分类
            for (int i = 0; i < ilst_fk.Count; i++)
            {
                if (i > 0)
                {
                    sqlBuilder.Append(" union ");
                }
                // With str_expression "in", each select ends "where col in (@id0,@id1)". If no
                // values were found, the placeholder list is empty and the text reads "()".
                sqlBuilder.Append(string.Format("select '{0}' as tableName,count(*) as fkCount from {1} where {2} "+str_expression+" ({3})", ilst_fk[i].tbChinaName, ilst_fk[i].tbName, ilst_fk[i].fkColName, idBuilder.ToString()));
            }
            return ExecuteForDataSet(str_conn, sqlBuilder.ToString(), (IList<m_keyValue>)ilst_params);
        }

        /// <summary>
        /// in条件的值按逗号拆分为单个值: 空项略过, 两侧的单引号去掉
        /// </summary>
        public static IList<string> SplitInValues(object obj_values)
        {
            // Convert.ToString turns null into an empty string, whose single empty item is
            // skipped, so a null input yields an empty list.
            IList<string> ilst_values = new List<string>();
            foreach (string str_item in System.Convert.ToString(obj_values).Split(','))
            {
                string str_value = str_item.Trim();
                if (str_value.Length == 0)
                {
                    continue;
                }
                // An item is unwrapped only if it both starts and ends with a quote and is longer
                // than one character; doubled quotes inside are then collapsed. Example: "
                // 'O''Neil' " becomes O'Neil, while a lone ' is kept as is.
                if (str_value.Length > 1 && str_value.StartsWith("'") && str_value.EndsWith("'"))
                {
                    str_value = str_value.Substring(1, str_value.Length - 2).Replace("''", "'");
                }
                ilst_values.Add(str_value);
            }
            // Items keep their input order and duplicates are not removed.
            return ilst_values;
        }

        #region 转换

        /// <summary>
        /// datareader 转换成datatable
        /// </summary>
        public static DataTable ConvertDataReaderToDataTable(IDataReader dataReader)
        {
            // Copies a reader into a DataTable. The schema table supplies one column per result
            // field, then each row is copied field by field by ordinal.
            DataTable objDataTable = new DataTable();
            DataTable schemaTable = dataReader.GetSchemaTable();
            try
            {
                foreach (DataRow dataRow in schemaTable.Rows)
                {
                    DataColumn dataColumn = new DataColumn();
                    // Each column takes the provider's .NET type from the DataType schema field
                    // and its name from the first schema field. Two result columns with the same
                    // name make Columns.Add throw DuplicateNameException, which is then wrapped
                    // below.
                    dataColumn.DataType = (Type)dataRow["DataType"];
                    dataColumn.ColumnName = dataRow[0].ToString();
                    objDataTable.Columns.Add(dataColumn);
                }

                while (dataReader.Read())
                {
                    DataRow dataRow = objDataTable.NewRow();
                    // The loop bound is the number of schema rows, so values are copied by
                    // position on the basis of one schema row per result field.
                    for (int i = 0; i < schemaTable.Rows.Count; i++)
                    {
                        dataRow[i] = dataReader[i];
                    }
                    objDataTable.Rows.Add(dataRow);
                    dataRow = null;
                }
                schemaTable = null;
                // The reader is closed here on success; the callers in this class also hold it in
                // a using block.
                dataReader.Close();
                return objDataTable;
            }
            catch (Exception ex)
            {
                // Any failure, including one in Read or in a type conversion, is rethrown as a new
                // Exception whose inner exception is the original.
                throw new Exception("转换出错!", ex);
            }
        }

        #endregion
        #region 为Sql语句提供的方法

        /// <summary>
        /// 执行Sql 返回受影响行数,执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public static int ExecuteSql(string str_conn, string str_sql)
        {
            // The using block closes the connection even when ExecuteNonQuery throws. The return
            // value is the provider's affected-row count.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();

                IDbCommand iCmd = iConn.CreateCommand();

                iCmd.CommandText = str_sql;
                iCmd.CommandType = CommandType.Text;

                return iCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行Sql 返回受影响行数,执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <param name="ilst_params">参数名要与sql中参数名一致</param>
        /// <returns></returns>
        public static int ExecuteSql(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // Works like the parameterless overload, but the list is bound first. The list must
            // not be null, and its names must match the placeholders in str_sql.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();

                IDbCommand iCmd = iConn.CreateCommand();

                iCmd.CommandText = str_sql;
                iCmd.CommandType = CommandType.Text;
                //参数处理
                FillPram(iCmd.Parameters, ilst_params);

                return iCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行Sql 返回dataset,执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public static DataSet ExecuteForDataSet(string str_conn, string str_sql)
        {
            // The adapter is given the already-open connection, so Fill leaves it open and the
            // using block closes it. Fill adds one table per result set.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();
                DataSet obj_dSet  = new DataSet();

             
                IDataAdapter obj_adapter = GetAdapater(str_sql, iConn);

                obj_adapter.Fill(obj_dSet);

                return obj_dSet;
            }
        }

        /// <summary>
        /// 执行Sql 返回dataset,执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <param name="ilst_params">参数名要与sql中参数名一致</param>
        /// <returns></returns>
        public static DataSet ExecuteForDataSet(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // CommandType is left at the provider default, which is Text. The adapter built from
            // this command keeps the parameters filled below.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();

                IDbCommand iCmd = iConn.CreateCommand();

                iCmd.CommandText = str_sql;
                //数据集
                DataSet obj_dSet = new DataSet();
                //参数处理
                FillPram(iCmd.Parameters, ilst_params);

                IDataAdapter obj_adapter = GetAdapater(iCmd);
                obj_adapter.Fill(obj_dSet);
                return obj_dSet;
            }
        }

        /// <summary>
        /// 返回查询的首行首列的值，执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public static object ExecuteForObject(string str_conn, string str_sql)
        {
            // Returns the first column of the first row, or null when there is no row. A database
            // NULL comes back as DBNull.Value rather than null, which is why callers such as
            // GetMaxID test for both.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();

                IDataReader iRdr = null;
                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandType = CommandType.Text;
                iCmd.CommandText = str_sql;

                using (iRdr = iCmd.ExecuteReader())
                {
                    if (iRdr.Read())
					{
						// Returning inside the nested using blocks disposes the reader and then
						// the connection before the value reaches the caller.
						return iRdr[0];
					}
     
                }
                
            }
            return null;
        }

        /// <summary>
        /// 返回查询的首行首列的值，执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public static object ExecuteForObject(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // This is the parameterised form of the method above; null and DBNull keep the same
            // meaning.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();
                IDataReader iRdr = null;

                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandType = CommandType.Text;
                iCmd.CommandText = str_sql;
                //参数处理
                FillPram(iCmd.Parameters, ilst_params);
               
                using (iRdr = iCmd.ExecuteReader())
                {
                    if (iRdr.Read())
					{
						return iRdr[0];
					}
     
                }
                
            }
            return null;
        }

        /// <summary>
        ///  返回查询的table，执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public static DataTable ExecuteForReader(string str_conn, string str_sql)
        {
            // Loads every row into a DataTable, but returns null rather than an empty table when
            // the query yields no rows, so callers must test for null before reading Rows.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();
                IDataReader iRdr = null;

                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandType = CommandType.Text;
                iCmd.CommandText = str_sql;

                using (iRdr = iCmd.ExecuteReader())
                {
                    DataTable dt_result = ConvertDataReaderToDataTable(iRdr);
                    if (dt_result.Rows.Count > 0)
					{
						return dt_result;
					}
     
                }
                
            }
            return null;
        }

        /// <summary>
        /// 返回查询的table，执行完成，连接将会关闭
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public static DataTable ExecuteForReader(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // This is the parameterised form of the method above; an empty result also returns
            // null.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();

                IDataReader iRdr = null;
                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandType = CommandType.Text;
                iCmd.CommandText = str_sql;
                //参数处理
                FillPram(iCmd.Parameters, ilst_params);

                using (iRdr = iCmd.ExecuteReader())
                {
                    DataTable dt_result = ConvertDataReaderToDataTable(iRdr);
                    if (dt_result.Rows.Count > 0)
					{
						return dt_result;
					}
     
                }
                
            }
            return null;
        }

        /// <summary>
        /// 执行语句，返回刚插入的ID,编号
        /// </summary>
        public static object ExecuteForScalar(string str_conn, string str_sql)
        {
            // Runs a statement and then SELECT @@IDENTITY on the same open connection. That value
            // is tracked per session, so a separate connection would not see it; SQL Server and
            // Access both answer this query. A NULL identity, for example after a statement that
            // inserted no identity row, returns null.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();
               

                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandText = str_sql;
                iCmd.CommandType = CommandType.Text;

                iCmd.ExecuteNonQuery();
                // Reusing the same command keeps the same connection and session; only the text
                // changes.
                iCmd.CommandText = "SELECT @@IDENTITY";
                object obj_id = iCmd.ExecuteScalar();
                if (object.Equals(obj_id, null) || object.Equals(obj_id, DBNull.Value))
                {
                    return null;
                }
                else
                {
                    return obj_id;
                }
            }
        }

        /// <summary>
        /// 执行语句，返回刚插入的ID,编号
        /// </summary>
        public static object ExecuteForScalar(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // The statement's parameters stay attached to the command when the identity query
            // runs; that query has no placeholders.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();


                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandText = str_sql;
                iCmd.CommandType = CommandType.Text;
                //参数处理
                FillPram(iCmd.Parameters, ilst_params);

                iCmd.ExecuteNonQuery();
                iCmd.CommandText = "SELECT @@IDENTITY";
                object obj_id = iCmd.ExecuteScalar();
                if (object.Equals(obj_id, null) || object.Equals(obj_id, DBNull.Value))
                {
                    return null;
                }
                else
                {
                    return obj_id;
                }
            }
        }

        /// <summary>
        /// 执行单行单列查询,返回查询出的值
        /// </summary>
        /// <param name="str_conn">连接字符串</param>
        /// <param name="str_sql">sql语句或者存储过程</param>
        /// <param name="ilst_params">参数名要与sql中参数名一致</param>
        /// <returns></returns>
        public static object ExecuteForScalarNone(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // Unlike ExecuteForScalar, no identity query follows. The result is the statement's
            // own first column of its first row, with both null and DBNull returned as null, and
            // str_sql is run as Text.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                iConn.Open();


                //construct cmd
                IDbCommand iCmd = iConn.CreateCommand();
                iCmd.CommandText = str_sql;
                iCmd.CommandType = CommandType.Text;
                //参数处理
                FillPram(iCmd.Parameters, ilst_params);

                object obj_id = iCmd.ExecuteScalar();
                if (object.Equals(obj_id, null) || object.Equals(obj_id, DBNull.Value))
                {
                    return null;
                }
                else
                {
                    return obj_id;
                }
            }
        }
        #endregion
        #region  执行多条SQL语句，实现数据库事务。

        /// <summary>
        /// 执行多条sql语句,有事务,无参数,返回各语句插入的ID
        /// </summary>
        /// <param name="ilist_sqlList">Sql列表</param>
        /// <returns>主语句及扩展语句插入的ID列表</returns>
        public static m_sqlTransReturn ExecuteSqlTran(string str_conn,IList<string> ilist_sqlList, IList<m_keyValue> ilst_extendSqlList)
        { 
           
            // Runs the statements on one command inside one transaction. Each non-blank statement
            // is followed by SELECT @@IDENTITY, with the result appended to MainList, and the
            // extension statements then do the same into ExtendList. Either everything commits, or
            // the first exception rolls the transaction back and is rethrown.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                m_sqlTransReturn obj_resulte = new m_sqlTransReturn();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {
                    for (int n = 0; n < ilist_sqlList.Count; n++)
                    {
                        string strsql = ilist_sqlList[n];
                        // Text of one character or less after trimming is skipped and adds no
                        // entry, so MainList positions follow executed statements, not input
                        // positions. Example: ["insert A", "", "insert B"] gives two identities,
                        // with B's at index 1.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "SELECT @@IDENTITY";
                            // The identity is read right after its own statement, before the next
                            // one runs, so each entry belongs to that statement's insert.
                            obj_resulte.MainList.Add(cmd.ExecuteScalar());
                        }
                    }
                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            // Each extension entry holds the SQL text in Key and its parameter
                            // list in Value. A Value that is not an IList<m_keyValue> throws
                            // InvalidCastException and a null one makes FillPram throw; either way
                            // the whole batch rolls back.
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandText = strsql;
                                // FillPram clears the previous statement's parameters, so every
                                // statement runs only with its own.
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "SELECT @@IDENTITY";
                                obj_resulte.ExtendList.Add(cmd.ExecuteScalar());
                            }
                        }
                    }
                    tx.Commit();
                    return obj_resulte;
                }
                catch
                {
                    // The bare throw rethrows the original exception with its stack trace after
                    // the rollback.
                    tx.Rollback();
                    throw;
                }

                
            }
        }

        /// <summary>
        /// 执行多条sql语句,有事务,返回各语句插入的ID
        /// </summary>
        /// <param name="ilist_sqlAndParamsList">Sql及参数列表</param>
        /// <returns>主语句及扩展语句插入的ID列表</returns>
        public static m_sqlTransReturn ExecuteSqlTran(string str_conn, IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList = null)
        {
            // Follows the same flow as the previous overload, except that every main entry carries
            // its own parameters: Key is the SQL text and Value its m_keyValue list.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                m_sqlTransReturn obj_resulte = new m_sqlTransReturn();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {
                    for (int n = 0; n < ilist_sqlAndParamsList.Count; n++)
                    {
                        string strsql = ilist_sqlAndParamsList[n].Key.ToString();
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            // Clearing inside FillPram removes the previous statement's
                            // parameters; without it, earlier parameters would stay on the
                            // command.
                            FillPram(cmd.Parameters, ((IList<m_keyValue>)ilist_sqlAndParamsList[n].Value));
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "SELECT @@IDENTITY";
                            obj_resulte.MainList.Add(cmd.ExecuteScalar());
                        }
                    }
                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "SELECT @@IDENTITY";
                                obj_resulte.ExtendList.Add(cmd.ExecuteScalar());
                            }
                        }
                    }
                    tx.Commit();
                    return obj_resulte;
                }
                catch
                {
                    tx.Rollback();
                    throw;
                }


            }
        }
        
        /// <summary>
        /// 执行主sql语句及其从属sql语句,有事务,返回各语句插入的ID
        /// </summary>
        /// <param name="ilist_sqlAndParamsList">从属Sql及参数列表</param>
        /// <returns>主语句、从属语句及扩展语句插入的ID列表</returns>
        public static m_sqlTransReturn ExecuteSqlTran(string str_conn, string str_mainSql, IList<m_keyValue> ilst_mainParm, string str_foreighKey, IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList)
        {
            // The name is prefixed with @ only when it contains no @ anywhere. For example,
            // "orderId" becomes "@orderId" and "@orderId" is kept.
            if (str_foreighKey.IndexOf("@") == -1)
            {
                str_foreighKey = "@" + str_foreighKey;
            }
            using (IDbConnection iConn = GetCon(str_conn))
            {
                m_sqlTransReturn obj_resulte = new m_sqlTransReturn();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {
                    // The main statement runs first and its identity becomes MainList[0]; the
                    // dependent statements below bind that value.
                    cmd.CommandText = str_mainSql;
                    FillPram(cmd.Parameters, ilst_mainParm);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "SELECT @@IDENTITY";
                    obj_resulte.MainList.Add(cmd.ExecuteScalar());

                    // Dependent statements run only when MainList[0] is not a null reference;
                    // extension statements run either way.
                    if (obj_resulte.MainList[0] != null)
                    {
                        for (int n = 0; n < ilist_sqlAndParamsList.Count; n++)
                        {
                            string strsql = ilist_sqlAndParamsList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilist_sqlAndParamsList[n].Value));
                                // Any value the caller supplied under the foreign-key name is
                                // dropped and replaced by the main identity. Example: if the main
                                // identity is 17, each dependent insert receives @orderId = 17.
                                if (cmd.Parameters.Contains(str_foreighKey))
                                {
                                    cmd.Parameters.RemoveAt(str_foreighKey);
                                }
                                cmd.Parameters.Add(CreatePram(str_foreighKey, obj_resulte.MainList[0]));
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "SELECT @@IDENTITY";
                                // Dependent identities are appended after the main one, so
                                // MainList from index 1 follows the executed dependent statements
                                // in order.
                                obj_resulte.MainList.Add(cmd.ExecuteScalar());
                            }
                        }
                    }

                    // Extension statements run after the dependents in the same transaction, and
                    // their identities go to ExtendList.
                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = "SELECT @@IDENTITY";
                                obj_resulte.ExtendList.Add(cmd.ExecuteScalar());
                            }
                        }
                    }

                    tx.Commit();
                    return obj_resulte;
                }
                catch
                {
                    tx.Rollback();
                    throw;
                }


            }
        }
        #endregion

        #region 测试执行
        /// <summary>
        /// 获取，如果存在返回带参数值的sql
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="sqlParameters"></param>
        /// <returns></returns>
        private static string GetSql(string strSql, IDataParameterCollection sqlParameters)
        {

            // Formats a statement for logging as the SQL text followed directly by one "name:
            // value" line per parameter, each ending in CRLF. The name comes from the parameter's
            // ToString, which for these provider classes is its name. Example: "select 1" with @id
            // = 5 gives "select 1@id: 5" plus CRLF. A parameter whose Value is null makes
            // Value.ToString throw.
            StringBuilder logBuilder = new StringBuilder();
            foreach (IDataParameter sqlPmt in sqlParameters)
            {
                logBuilder.Append(sqlPmt.ToString()+": "+sqlPmt.Value.ToString()+"\r\n");
            }
            return strSql + logBuilder.ToString();
        }



        #endregion

        #region 执行存储过程

        /// <summary>
        /// 执行存储过程,返回受影响行数及扩展sql结果
        /// </summary>
        /// <param name="str_conn">数据源</param>
        /// <param name="str_sql">存储过程名</param>
        /// <param name="ilst_extendSqlList">扩展sql返回结果</param>
        /// <returns>Key为受影响行数,Value为扩展sql结果列表</returns>
        public static m_keyValue RunProcedure(string str_conn, string str_sql, IList<m_keyValue> ilst_extendSqlList)
        {
            // Runs a parameterless stored procedure and then the extension statements inside one
            // transaction. The procedure's ExecuteNonQuery count becomes the Key of the returned
            // pair, and the list of each extension statement's ExecuteScalar result becomes its
            // Value. With SET NOCOUNT ON, SQL Server reports -1 as the count.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                IList<object> ilst_extend = new List<object>();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {



                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = str_sql;

                    Int32 rowsAffected = cmd.ExecuteNonQuery();

                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                // The command type is switched to Text because the same command
                                // object that ran the procedure runs the extension statements.
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                ilst_extend.Add(cmd.ExecuteScalar());
                            }
                        }
                    }
                    tx.Commit();
                    // Key holds the boxed count and Value the list, which is empty if no extension
                    // statement ran.
                    return new m_keyValue(rowsAffected, ilst_extend);



                }
                catch
                {
                    tx.Rollback();
                    throw;
                }

            }
        }

        /// <summary>
        /// 执行存储过程,返回受影响行数及扩展sql结果
        /// </summary>
        /// <param name="str_conn">数据源</param>
        /// <param name="str_sql">存储过程名</param>
        /// <param name="ilst_extendSqlList">扩展sql返回结果</param>
        /// <returns>Key为受影响行数,Value为扩展sql结果列表</returns>
        public static m_keyValue RunProcedure(string str_conn, string str_sql, IList<m_keyValue> ilst_params, IList<m_keyValue> ilst_extendSqlList)
        {
            // Same as the overload above, with ilst_params bound to the procedure. The first
            // extension statement's FillPram clears those parameters before the command is reused.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                IList<object> ilst_extend = new List<object>();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {



                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = str_sql;
                    FillPram(cmd.Parameters, ilst_params);
                    Int32 rowsAffected = cmd.ExecuteNonQuery();

                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                ilst_extend.Add(cmd.ExecuteScalar());
                            }
                        }
                    }
                    tx.Commit();
                    return new m_keyValue(rowsAffected, ilst_extend);



                }
                catch
                {
                    tx.Rollback();
                    throw;
                }




            }
        }


        /// <summary>
        /// 执行存储过程,返回输出参数值及扩展sql结果
        /// </summary>
        /// <param name="str_conn">数据源</param>
        /// <param name="str_sql">存储过程名</param>
        /// <param name="str_returnName">返回值常量</param>
        /// <param name="ilst_extendSqlList">扩展sql返回结果</param>
        /// <returns>Key为输出参数值,Value为扩展sql结果列表</returns>
        public static m_keyValue RunProcedureForObject(string str_conn, string str_sql, string str_returnName, IList<m_keyValue> ilst_extendSqlList)
        {
            // Runs a procedure that reports its result through an InputOutput parameter named
            // exactly str_returnName; no @ is added. The returned pair holds that parameter's
            // value as Key and the extension statements' scalar results as Value.
            using (IDbConnection iConn = GetCon(str_conn))
            {
                IList<object> ilst_extend = new List<object>();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {



                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = str_sql;
                    //参数
                    IDataParameter rowsAffected = CreatePram(str_returnName, string.Empty);
                    // The parameter starts as an empty string. Size 4000 lets an output string of
                    // up to 4000 characters come back; longer values are cut to that size.
                    rowsAffected.Direction = ParameterDirection.InputOutput;
                    ((IDbDataParameter)rowsAffected).Size = 4000;
                    cmd.Parameters.Add(rowsAffected);

                    cmd.ExecuteNonQuery();

                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                ilst_extend.Add(cmd.ExecuteScalar());
                            }
                        }
                    }
                    tx.Commit();
                    // The extension statements clear the command's parameter collection, but the
                    // procedure's output was already written into the output parameter object when
                    // the procedure ran. Reading it after the loop therefore still gives the
                    // procedure's result.
                    return new m_keyValue(rowsAffected.Value, ilst_extend);



                }
                catch
                {
                    tx.Rollback();
                    throw;
                }




            }
        }

        /// <summary>
        /// 执行存储过程,返回输出参数值及扩展sql结果
        /// </summary>
        /// <param name="str_conn">数据源</param>
        /// <param name="str_sql">存储过程名</param>
        /// <param name="str_returnName">返回值常量</param>
        /// <param name="ilst_params">参数添加恰当的参数名如：@key</param>
        /// <param name="ilst_extendSqlList">扩展sql返回结果</param>
        /// <returns>Key为输出参数值,Value为扩展sql结果列表</returns>
        public static m_keyValue RunProcedureForObject(string str_conn, string str_sql, string str_returnName, IList<m_keyValue> ilst_params, IList<m_keyValue> ilst_extendSqlList)
        {
            using (IDbConnection iConn = GetCon(str_conn))
            {
                IList<object> ilst_extend = new List<object>();
                iConn.Open();

                IDbCommand cmd = iConn.CreateCommand();
                IDbTransaction tx = iConn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {



                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = str_sql;
                    // Caller parameters must be filled before the output parameter is added,
                    // because FillPram clears the collection and would remove it.
                    FillPram(cmd.Parameters, ilst_params);
                    //参数
                    IDataParameter rowsAffected = CreatePram(str_returnName, string.Empty);
                    rowsAffected.Direction = ParameterDirection.InputOutput;
                    ((IDbDataParameter)rowsAffected).Size = 4000;
                    cmd.Parameters.Add(rowsAffected);

                    // After this call, the provider has written the procedure's output into the
                    // output parameter object's Value.
                    cmd.ExecuteNonQuery();

                    if (ilst_extendSqlList != null)
                    {
                        for (int n = 0; n < ilst_extendSqlList.Count; n++)
                        {
                            string strsql = ilst_extendSqlList[n].Key.ToString();
                            if (strsql.Trim().Length > 1)
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.CommandText = strsql;
                                FillPram(cmd.Parameters, ((IList<m_keyValue>)ilst_extendSqlList[n].Value));
                                ilst_extend.Add(cmd.ExecuteScalar());
                            }
                        }
                    }
                    tx.Commit();
                    return new m_keyValue(rowsAffected.Value, ilst_extend);



                }
                catch
                {
                    tx.Rollback();
                    throw;
                }




            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="str_conn">数据源</param>
        /// <param name="str_sql">存储过程名</param>
        /// <returns>DataSet</returns>
        public static DataSet RunProcedureForDataSet(string str_conn, string str_sql)
        {
            // No transaction is used here. The adapter fills one table per result set the
            // procedure returns, keeping the command's StoredProcedure type.
            using (IDbConnection iConn = GetCon(str_conn))
            {

                iConn.Open();
                DataSet ds = new DataSet();


                IDbCommand cmd = iConn.CreateCommand();
                cmd.CommandText = str_sql;
                cmd.CommandType = CommandType.StoredProcedure;


                // GetAdapater casts the command to the current provider's class, so DbType must
                // not change after GetCon.
                IDataAdapter obj_adapter = GetAdapater(cmd);

                obj_adapter.Fill(ds);

                return ds;


            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="str_conn">数据源</param>
        /// <param name="str_sql">存储过程名</param>
        /// <param name="ilst_params">参数添加恰当的参数名如：@key</param>
        /// <returns>DataSet</returns>	
        public static DataSet RunProcedureForDataSet(string str_conn, string str_sql, IList<m_keyValue> ilst_params)
        {
            // Same as above, with the parameters bound before Fill.
            using (IDbConnection iConn = GetCon(str_conn))
            {

                iConn.Open();
                DataSet ds = new DataSet();


                IDbCommand cmd = iConn.CreateCommand();
                cmd.CommandText = str_sql;
                cmd.CommandType = CommandType.StoredProcedure;
                FillPram(cmd.Parameters, ilst_params);

                IDataAdapter obj_adapter = GetAdapater(cmd);

                obj_adapter.Fill(ds);

                return ds;


            }
        }

        #endregion

        #region 数据库操作相关

        /// <summary>
        /// 执行Sql 返回受影响行数
        /// </summary>
        /// <param name="str_conn">连接字符串</param>
        /// <param name="str_sql">Sql语句</param>
        /// <returns>如果是执行语句返回影响行数,否则返回-1</returns>
        public static int DataBaseRunSql(string str_conn,string str_sql)
        {
            // Behaves like ExecuteSql; any exception is rethrown to the caller.
            try
            {
                using (IDbConnection iConn = GetCon(str_conn))
                {
                    iConn.Open();

                    IDbCommand iCmd = iConn.CreateCommand();

                    iCmd.CommandText = str_sql;
                    iCmd.CommandType = CommandType.Text;

                    return iCmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 附加数据库
        /// </summary>
        /// <param name="str_conn">连接字符串</param>
        /// <param name="str_DataBaseName">数据库名</param>
        /// <param name="str_DataBase_MDF">mdf文件路径或整个文件路径</param>
        /// <param name="str_DataBase_LDF">ldf文件路径</param>
        public static int AttachDataBase(string str_conn, string str_DataBaseName, string str_DataBase_MDF, string str_DataBase_LDF)
        {
            // Calls the SQL Server procedure sp_attach_db with the database name and the two file
            // paths. The SqlParameter placeholders require a SqlClient command, so DbType must
            // select SQL Server.
            try
            {
                using (IDbConnection iConn = GetCon(str_conn))
                {
                    iConn.Open();

                    IDbCommand iCmd = iConn.CreateCommand();

                    iCmd.CommandText = "sp_attach_db";

                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dbname", System.Data.SqlDbType.NVarChar));
                    // The indexer replaces the placeholder with the parameter built by CreatePram,
                    // whose type is inferred from the string value rather than taken from the
                    // placeholder.
                    iCmd.Parameters["@dbname"] = CreatePram("@dbname", str_DataBaseName);

                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@filename1", System.Data.SqlDbType.NVarChar));
                    // filename1 receives the data file path and filename2 the log file path.
                    iCmd.Parameters["@filename1"] = CreatePram("@filename1", str_DataBase_MDF);

                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@filename2", System.Data.SqlDbType.NVarChar));
                    iCmd.Parameters["@filename2"] = CreatePram("@filename2", str_DataBase_LDF);

                    // The command type is set after the parameters; it only has to be in place
                    // before execution.
                    iCmd.CommandType = CommandType.StoredProcedure;

                    return iCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 分离数据库
        /// </summary>
        /// <param name="str_conn"></param>
        /// <param name="str_DataBaseName"></param>
        public static int DetachDatabase(string str_conn, string str_DataBaseName)
        {
            try
            {
                using (IDbConnection iConn = GetCon(str_conn))
                {
                    iConn.Open();

                    IDbCommand iCmd = iConn.CreateCommand();

                    // Detaches the named database through sp_detach_db; the same SQL Server
                    // requirement applies.
                    iCmd.CommandText = "sp_detach_db";


                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dbname", System.Data.SqlDbType.NVarChar));
                    iCmd.Parameters["@dbname"] = CreatePram("@dbname", str_DataBaseName);



                    iCmd.CommandType = CommandType.StoredProcedure;

                    return iCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="str_DataBaseName">需要备份数据库名</param>
        /// <param name="str_DataBaseOfBackupPath">备份文件名称</param>
        public static int BackupDataBase(string str_conn, string str_DataBaseName, string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
        {

            try
            {
                using (IDbConnection iConn = GetCon(str_conn))
                {
                    iConn.Open();

                    IDbCommand iCmd = iConn.CreateCommand();

                    // Switches to master, then backs up the database named by @dbname to the file
                    // given by @backupname.
                    iCmd.CommandText = "use master;backup database @dbname to disk = @backupname;";



                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@dbname", System.Data.SqlDbType.NVarChar));
                    iCmd.Parameters["@dbname"] = CreatePram("@dbname", str_DataBaseName);



                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@backupname", System.Data.SqlDbType.NVarChar));
                    // Path and file name are joined with no separator, so the path must end with
                    // one. For example, backups\ and shop.bak give backups\shop.bak.
                    iCmd.Parameters["@backupname"] = CreatePram("@backupname", str_DataBaseOfBackupPath + str_DataBaseOfBackupName);

                    iCmd.CommandType = CommandType.Text;

                    return iCmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从备份还原数据库
        /// </summary>
        /// <param name="str_DataBaseName"></param>
        /// <param name="str_DataBaseOfBackupPath"></param>
        /// <param name="str_DataBaseOfBackupName"></param>
        public static int ReplaceDataBase(string str_conn, string str_DataBaseName, string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
        {
            try
            {
                string str_file = str_DataBaseOfBackupPath + str_DataBaseOfBackupName;
                using (IDbConnection iConn = GetCon(str_conn))
                {
                    iConn.Open();

                    IDbCommand iCmd = iConn.CreateCommand();

                    // Restores the named database from the backup file, and WITH REPLACE lets the
                    // restore overwrite an existing database of that name. Running from master
                    // keeps the target from being the connection's current database.
                    iCmd.CommandText = "use master;restore database @DataBaseName From disk = @BackupFile with replace;";


                    // The placeholders are added and looked up under names without @, and the
                    // indexer stores parameters named with @ to match the SQL text.
                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("DataBaseName", System.Data.SqlDbType.NVarChar));
                    iCmd.Parameters["DataBaseName"] = CreatePram("@DataBaseName", str_DataBaseName);



                    iCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("BackupFile", System.Data.SqlDbType.NVarChar));
                    // str_file is the path and file name joined the same way as in BackupDataBase.
                    iCmd.Parameters["BackupFile"] = CreatePram("@BackupFile", str_file);

                    iCmd.CommandType = CommandType.Text;

                    return iCmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <param name="str_conn"></param>
        /// <returns></returns>
        public static IList<string> GetDatabaseList(string str_conn)
        {
            IList<string> lst_ret = new List<string>();
            try
            {
                // Unlike the other methods, str_conn is a full connection string used directly
                // with SqlClient, not a key passed to LinksHelper, and DbType is ignored.
                System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(str_conn);

                using (IDbConnection iConn = sqlCon)
                {
                    iConn.Open();

                    IDbCommand iCmd = iConn.CreateCommand();

                    // sysdatabases lists the server's databases; one name per row is collected in
                    // read order.
                    iCmd.CommandText = "select name from sysdatabases";
                    iCmd.CommandType = CommandType.Text;
                    IDataReader data = iCmd.ExecuteReader();

                    while (data.Read())
                    {
                        lst_ret.Add(data["name"].ToString());
                    }
                    // The reader is closed before the using block disposes the connection. Any
                    // exception is rethrown, so a list is returned only after all rows were read.
                    data.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lst_ret;
        }
        #endregion
    }
}
