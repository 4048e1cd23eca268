/*
 * Moves warehouse data between spreadsheet-style DataTables and a local SQL Server Compact
 * database file. The BatchAdd methods empty one or more tables through ExecuteSql and then insert
 * every row of an input table whose columns are named C1, C2 and so on, each mapped by position to
 * a database column. The GetDataTable methods run fixed queries and return disconnected
 * DataTables, and the Delete methods empty the same tables the imports fill. A connection is
 * opened inside each database call and disposed before that call returns, so no connection or
 * transaction spans two calls. Most methods rethrow any failure as an ApplicationException that
 * carries only the original message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using System.Data.SqlServerCe;

namespace Express
{
    /// <summary>
    /// Holds no mutable state; its only fields are constant connection strings, so the static
    /// methods can be called in any order. Calls that rely on each other, such as an import
    /// followed by a query, meet only through the database file.
    /// </summary>
    public class CommonData        //生成类，调用该类相应的方法实现软件功能
    {
        //引用SQL数据库
        private const string dbConnStr = "Data Source=DB\\ScanCheck.sdf";  //数据库连接字符串
        //引用Access数据库
        private const string dbConnStrAcc = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=DB\\history.mdb;Persist Security Info=False";  //数据库连接字符串

        //获取连接
        private static SqlCeConnection GetCon(string conn)
        {
            // Only constructs the connection and does not open it. Each caller opens it and
            // disposes it in a using block.
            SqlCeConnection connt = new SqlCeConnection(conn);
            return connt;
        }

        /// <summary>
        /// 用户数据导入
        /// </summary>
        /// <param name="objDT">导入数据</param>
        /// <returns></returns>
        public static Boolean BatchAddUser(DataTable objDT)
        {
            // The delete below commits on its own connection before the insert starts, so if
            // anything later in this block fails, tb_login is left empty rather than restored.
            try
            {
                // Deleting first makes the import a full replacement: afterwards the table holds
                // the rows of objDT and none of the earlier ones.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_login", CommandType.Text);

                // A second connection, opened after the delete's connection has already been
                // disposed; the using block disposes it on every exit, including the return inside
                // it.
                using (SqlCeConnection PackTemperConn = new SqlCeConnection(CommonData.dbConnStr))
                {
                    // The connection is opened before the adapter uses it, so Fill and Update both
                    // run on this connection without opening or closing it themselves.
                    PackTemperConn.Open();

                    //创建表结构
                    DataTable dt = new DataTable();
                    // The condition 1<>1 is never true, so Fill returns no rows but still creates
                    // the userName and busUnit columns in dt. That gives NewRow a row with the
                    // column names the insert parameters read from.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter("select userName,busUnit from tb_login where 1<>1", PackTemperConn);
                    adapter.Fill(dt);

                    //数据插入
                    adapter.InsertCommand = new SqlCeCommand("insert into tb_login (userName,busUnit) values(@userName,@busUnit)", PackTemperConn);
                    // The last argument binds the parameter to the dt column of that name, so
                    // Update reads each row's userName value into @userName.
                    adapter.InsertCommand.Parameters.Add("@userName", SqlDbType.NVarChar, 50, "userName");
                    adapter.InsertCommand.Parameters.Add("@busUnit", SqlDbType.NVarChar, 50, "busUnit");

                    // An empty objDT adds no rows, so the method leaves tb_login empty and still
                    // returns true.
                    foreach (DataRow dataRow in objDT.Rows)
                    {
                        // NewRow returns a detached row with dt's columns, all DBNull until they
                        // are set; it becomes part of dt only when Rows.Add is called.
                        DataRow objDR = dt.NewRow();

                        // C1 and C2 are looked up by name, so objDT must contain them; a missing
                        // column throws here, after the delete has already run, and reaches the
                        // caller as an ApplicationException. DBNull cells become empty strings
                        // through ToString, and Trim removes surrounding spaces, so ' A01 ' is
                        // stored as 'A01'.
                        objDR["userName"] = dataRow["C1"].ToString().Trim();
                        objDR["busUnit"] = dataRow["C2"].ToString().Trim();
                        // Rows added this way are in the Added state, and Update sends only those
                        // rows through InsertCommand.
                        dt.Rows.Add(objDR);
                    }

                    // Update runs InsertCommand once per added row on the open connection. No
                    // transaction surrounds the calls, so if one row fails, the rows inserted
                    // before it stay in the table and the rest are missing.
                    adapter.Update(dt);

                    // The method returns true on success and has no path that returns false; every
                    // failure leaves through the catch as an exception.
                    return true;
                }
            }
            catch (Exception error)
            {
                // Only the message is carried over. The original exception type and stack trace
                // are not attached, so a missing column, a conversion error and a database error
                // all reach the caller as the same type.
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 单位导入
        /// </summary>
        /// <param name="objDT">导入数据</param>
        /// <returns></returns>
        public static Boolean BatchAddUnit(DataTable objDT)
        {
            // As in BatchAddUser, the delete commits separately, so a failure after it leaves
            // tb_receive_unit empty.
            try
            {
                // Replaces the whole contents of tb_receive_unit with the rows of objDT.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_receive_unit", CommandType.Text);

                using (SqlCeConnection PackTemperConn = new SqlCeConnection(CommonData.dbConnStr))
                {
                    PackTemperConn.Open();

                    //创建表结构
                    DataTable dt = new DataTable();
                    // select * gives dt every column of tb_receive_unit, but only the four named
                    // in the insert are filled and sent. Any other column in dt stays DBNull and
                    // never reaches the database through this command.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tb_receive_unit where 1<>1", PackTemperConn);
                    adapter.Fill(dt);

                    //数据插入
                    adapter.InsertCommand = new SqlCeCommand("insert into tb_receive_unit (utype,busUnit,unit,unitName) values(@utype,@busUnit,@unit,@unitName)", PackTemperConn);
                    // All four values are sent as NVarChar and are read from the dt columns with
                    // the same names.
                    adapter.InsertCommand.Parameters.Add("@utype", SqlDbType.NVarChar, 120, "utype");
                    adapter.InsertCommand.Parameters.Add("@busUnit", SqlDbType.NVarChar, 120, "busUnit");
                    adapter.InsertCommand.Parameters.Add("@unit", SqlDbType.NVarChar, 120, "unit");
                    adapter.InsertCommand.Parameters.Add("@unitName", SqlDbType.NVarChar, 120, "unitName");

                    // Input columns C1 to C4 map in order to utype, busUnit, unit and unitName;
                    // any extra columns in objDT are ignored.
                    foreach (DataRow dataRow in objDT.Rows)
                    {
                        DataRow objDR = dt.NewRow();

                        objDR["utype"] = dataRow["C1"].ToString().Trim();
                        objDR["busUnit"] = dataRow["C2"].ToString().Trim();
                        objDR["unit"] = dataRow["C3"].ToString().Trim();
                        objDR["unitName"] = dataRow["C4"].ToString().Trim();

                        dt.Rows.Add(objDR);
                    }

                    // A failing row stops Update part way and leaves the rows inserted before it
                    // in place.
                    adapter.Update(dt);

                    return true;
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 入库数据导入
        /// </summary>
        /// <param name="objDT">导入数据</param>
        /// <returns></returns>
        public static Boolean BatchAddImport(DataTable objDT)
        {
            // The three deletes below each commit on their own connection, one after another,
            // before any insert runs.
            try
            {
                // The detail and rack tables are cleared together with the header table because
                // GetDataTableImport joins them by headid. Clearing them means no rows from an
                // earlier import remain to be joined or listed.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_import", CommandType.Text);
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_import_detail", CommandType.Text);
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_upRack", CommandType.Text);

                using (SqlCeConnection PackTemperConn = new SqlCeConnection(CommonData.dbConnStr))
                {
                    // The insert covers the thirteen columns named in the command text; other
                    // columns returned by select * stay unset.
                    PackTemperConn.Open();

                    //创建表结构
                    DataTable dt = new DataTable();
                    // The never-true condition gives dt the full column structure of
                    // tb_warehouse_import with no rows.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tb_warehouse_import where 1<>1", PackTemperConn);
                    adapter.Fill(dt);

                    //数据插入
                    adapter.InsertCommand = new SqlCeCommand("insert into tb_warehouse_import (utype,busUnit,outArea,orderNo,unitRow,targetUnit,targetArea,goodsCode,description,containerNo,receiveType,receiveUnit,qty) values(@utype,@busUnit,@outArea,@orderNo,@unitRow,@targetUnit,@targetArea,@goodsCode,@description,@containerNo,@receiveType,@receiveUnit,@qty)", PackTemperConn);
                    adapter.InsertCommand.Parameters.Add("@utype", SqlDbType.NVarChar, 120, "utype");
                    adapter.InsertCommand.Parameters.Add("@busUnit", SqlDbType.NVarChar, 120, "busUnit");
                    adapter.InsertCommand.Parameters.Add("@outArea", SqlDbType.NVarChar, 120, "outArea");
                    adapter.InsertCommand.Parameters.Add("@orderNo", SqlDbType.NVarChar, 120, "orderNo");
                    adapter.InsertCommand.Parameters.Add("@unitRow", SqlDbType.NVarChar, 120, "unitRow");
                    adapter.InsertCommand.Parameters.Add("@targetUnit", SqlDbType.NVarChar, 120, "targetUnit");
                    adapter.InsertCommand.Parameters.Add("@targetArea", SqlDbType.NVarChar, 120, "targetArea");
                    adapter.InsertCommand.Parameters.Add("@goodsCode", SqlDbType.NVarChar, 120, "goodsCode");
                    adapter.InsertCommand.Parameters.Add("@description", SqlDbType.NVarChar, 120, "description");
                    adapter.InsertCommand.Parameters.Add("@containerNo", SqlDbType.NVarChar, 120, "containerNo");
                    adapter.InsertCommand.Parameters.Add("@receiveType", SqlDbType.NVarChar, 120, "receiveType");
                    adapter.InsertCommand.Parameters.Add("@receiveUnit", SqlDbType.NVarChar, 120, "receiveUnit");
                    // qty is the only parameter in this insert declared as Decimal; every other
                    // value is sent as NVarChar.
                    adapter.InsertCommand.Parameters.Add("@qty", SqlDbType.Decimal, 120, "qty");

                    // Each input row becomes one header row. C1 to C13 map by position to the
                    // columns in the insert, in the same order.
                    foreach (DataRow dataRow in objDT.Rows)
                    {
                        DataRow objDR = dt.NewRow();

                        objDR["utype"] = dataRow["C1"].ToString().Trim();
                        objDR["busUnit"] = dataRow["C2"].ToString().Trim();
                        objDR["outArea"] = dataRow["C3"].ToString().Trim();
                        objDR["orderNo"] = dataRow["C4"].ToString().Trim();
                        objDR["unitRow"] = dataRow["C5"].ToString().Trim();
                        objDR["targetUnit"] = dataRow["C6"].ToString().Trim();
                        objDR["targetArea"] = dataRow["C7"].ToString().Trim();
                        // Normalises the goods code to 18 characters by padding it with zeros on
                        // the left. An 18-character code is kept; a 13-character code gets five
                        // zeros (5 + 13 = 18); an 11-character code gets seven (7 + 11 = 18). For
                        // example, 1234567890123 becomes 000001234567890123. Any other length,
                        // including an empty cell, matches none of the three tests, so goodsCode
                        // stays DBNull for that row.
                        if (dataRow["C8"].ToString().Trim().Length == 18)
                        {
                            objDR["goodsCode"] = dataRow["C8"].ToString().Trim();
                        }
                        // The three length tests exclude one another, so at most one of them
                        // assigns goodsCode and their order does not matter.
                        if (dataRow["C8"].ToString().Trim().Length == 13)
                        {
                            objDR["goodsCode"] = "00000" + dataRow["C8"].ToString().Trim();
                        }
                        if (dataRow["C8"].ToString().Trim().Length == 11)
                        {
                            objDR["goodsCode"] = "0000000" + dataRow["C8"].ToString().Trim();
                        }
                        objDR["description"] = dataRow["C9"].ToString().Trim();
                        objDR["containerNo"] = dataRow["C10"].ToString().Trim();
                        objDR["receiveType"] = dataRow["C11"].ToString().Trim();
                        objDR["receiveUnit"] = dataRow["C12"].ToString().Trim();
                        // The quantity arrives as trimmed text from C13 and is bound to the
                        // Decimal parameter when Update runs.
                        objDR["qty"] = dataRow["C13"].ToString().Trim();

                        dt.Rows.Add(objDR);
                    }

                    // Update inserts the header rows only. Detail and rack rows for these headers
                    // are not created here, so after an import they start out empty.
                    adapter.Update(dt);

                    return true;
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 出库数据导入
        /// </summary>
        /// <param name="objDT">导入数据</param>
        /// <returns></returns>
        public static Boolean BatchAddExport(DataTable objDT)
        {
            // The two deletes each commit separately before the insert connection opens.
            try
            {
                // Clears the export headers and their detail rows. GetDataTableExport sums those
                // detail rows, so the next export query starts with no recorded quantities.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_export", CommandType.Text);
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_export_detail", CommandType.Text);

                using (SqlCeConnection PackTemperConn = new SqlCeConnection(CommonData.dbConnStr))
                {
                    PackTemperConn.Open();

                    //创建表结构
                    DataTable dt = new DataTable();
                    // The column structure comes from tb_warehouse_export with no rows.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tb_warehouse_export where 1<>1", PackTemperConn);
                    adapter.Fill(dt);

                    //数据插入
                    adapter.InsertCommand = new SqlCeCommand("insert into tb_warehouse_export (utype,busUnit,exportNo,unitRow,goodsCode,description,qty,area,seat1,seat2,seat3,seat4,targetUnit,ctype,cname,lotNo,targetArea,address) values(@utype,@busUnit,@exportNo,@unitRow,@goodsCode,@description,@qty,@area,@seat1,@seat2,@seat3,@seat4,@targetUnit,@ctype,@cname,@lotNo,@targetArea,@address)", PackTemperConn);
                    // Eighteen parameters, one for each column in the insert list, all bound by
                    // matching dt column names.
                    adapter.InsertCommand.Parameters.Add("@utype", SqlDbType.NVarChar, 120, "utype");
                    adapter.InsertCommand.Parameters.Add("@busUnit", SqlDbType.NVarChar, 120, "busUnit");
                    adapter.InsertCommand.Parameters.Add("@exportNo", SqlDbType.NVarChar, 120, "exportNo");
                    adapter.InsertCommand.Parameters.Add("@unitRow", SqlDbType.NVarChar, 120, "unitRow");
                    adapter.InsertCommand.Parameters.Add("@goodsCode", SqlDbType.NVarChar, 120, "goodsCode");
                    adapter.InsertCommand.Parameters.Add("@description", SqlDbType.NVarChar, 120, "description");
                    // Unlike BatchAddImport, qty here is sent as NVarChar text.
                    adapter.InsertCommand.Parameters.Add("@qty", SqlDbType.NVarChar, 120, "qty");
                    adapter.InsertCommand.Parameters.Add("@area", SqlDbType.NVarChar, 120, "area");
                    adapter.InsertCommand.Parameters.Add("@seat1", SqlDbType.NVarChar, 120, "seat1");
                    adapter.InsertCommand.Parameters.Add("@seat2", SqlDbType.NVarChar, 120, "seat2");
                    adapter.InsertCommand.Parameters.Add("@seat3", SqlDbType.NVarChar, 120, "seat3");
                    adapter.InsertCommand.Parameters.Add("@seat4", SqlDbType.NVarChar, 120, "seat4");
                    adapter.InsertCommand.Parameters.Add("@targetUnit", SqlDbType.NVarChar, 120, "targetUnit");
                    adapter.InsertCommand.Parameters.Add("@ctype", SqlDbType.NVarChar, 120, "ctype");
                    adapter.InsertCommand.Parameters.Add("@cname", SqlDbType.NVarChar, 120, "cname");
                    adapter.InsertCommand.Parameters.Add("@lotNo", SqlDbType.NVarChar, 120, "lotNo");
                    adapter.InsertCommand.Parameters.Add("@targetArea", SqlDbType.NVarChar, 120, "targetArea");
                    adapter.InsertCommand.Parameters.Add("@address", SqlDbType.NVarChar, 120, "address");
                    
                    // C1 to C18 map by position to the insert columns. The goods code in C5 is the
                    // only value that is transformed.
                    foreach (DataRow dataRow in objDT.Rows)
                    {
                        DataRow objDR = dt.NewRow();

                        objDR["utype"] = dataRow["C1"].ToString().Trim();
                        objDR["busUnit"] = dataRow["C2"].ToString().Trim();
                        objDR["exportNo"] = dataRow["C3"].ToString().Trim();
                        objDR["unitRow"] = dataRow["C4"].ToString().Trim();
                        // The same 18-character padding as in BatchAddImport, applied to C5. For
                        // instance, 12345678901 becomes 000000012345678901, and any length other
                        // than 18, 13 or 11 leaves goodsCode DBNull.
                        if (dataRow["C5"].ToString().Trim().Length == 18)
                        {
                            objDR["goodsCode"] = dataRow["C5"].ToString().Trim();
                        }
                        if (dataRow["C5"].ToString().Trim().Length == 13)
                        {
                            objDR["goodsCode"] = "00000" + dataRow["C5"].ToString().Trim();
                        }
                        if (dataRow["C5"].ToString().Trim().Length == 11)
                        {
                            objDR["goodsCode"] = "0000000" + dataRow["C5"].ToString().Trim();
                        }
                        objDR["description"] = dataRow["C6"].ToString().Trim();
                        objDR["qty"] = dataRow["C7"].ToString().Trim();
                        objDR["area"] = dataRow["C8"].ToString().Trim();
                        // C8 to C12 form the planned location (area and four seats).
                        // GetDataTableExport later returns it beside the recorded arear and seatr1
                        // to seatr4.
                        objDR["seat1"] = dataRow["C9"].ToString().Trim();
                        objDR["seat2"] = dataRow["C10"].ToString().Trim();
                        objDR["seat3"] = dataRow["C11"].ToString().Trim();
                        objDR["seat4"] = dataRow["C12"].ToString().Trim();  
                        objDR["targetUnit"] = dataRow["C13"].ToString().Trim(); 
                        objDR["ctype"] = dataRow["C14"].ToString().Trim(); 
                        objDR["cname"] = dataRow["C15"].ToString().Trim(); 
                        objDR["lotNo"] = dataRow["C16"].ToString().Trim();
                        objDR["targetArea"] = dataRow["C17"].ToString().Trim();
                        objDR["address"] = dataRow["C18"].ToString().Trim();

                        dt.Rows.Add(objDR);
                    }

                    // All header rows go in one Update call; if a row fails, the earlier inserts
                    // stay and the rest are missing.
                    adapter.Update(dt);

                    return true;
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 盘点导入
        /// </summary>
        /// <param name="objDT">导入数据</param>
        /// <returns></returns>
        public static Boolean BatchAddTakeStock(DataTable objDT)
        {
            // Only tb_take_stock is cleared and refilled; no other table is involved in this
            // import.
            try
            {
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_take_stock", CommandType.Text);

                using (SqlCeConnection PackTemperConn = new SqlCeConnection(CommonData.dbConnStr))
                {
                    // The open connection is shared by Fill and Update below.
                    PackTemperConn.Open();

                    //创建表结构
                    DataTable dt = new DataTable();
                    // The column structure comes from tb_take_stock with no rows, which also
                    // provides columns such as typeId and location that do not come from the
                    // input.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tb_take_stock where 1<>1", PackTemperConn);
                    adapter.Fill(dt);

                    //数据插入
                    adapter.InsertCommand = new SqlCeCommand("insert into tb_take_stock (typeId,goodsCode,area,seat1,seat2,seat3,seat4,unit,tdatetime,sId,lotId,containerId,qty,munit,description,createtime,location,inTime) values(@typeId,@goodsCode,@area,@seat1,@seat2,@seat3,@seat4,@unit,@tdatetime,@sId,@lotId,@containerId,@qty,@munit,@description,@createtime,@location,@inTime)", PackTemperConn);
                    // typeId is the only Int parameter and inTime the only DateTime parameter; the
                    // other sixteen values are sent as NVarChar.
                    adapter.InsertCommand.Parameters.Add("@typeId", SqlDbType.Int, 4, "typeId");
                    adapter.InsertCommand.Parameters.Add("@goodsCode", SqlDbType.NVarChar, 120, "goodsCode");
                    adapter.InsertCommand.Parameters.Add("@area", SqlDbType.NVarChar, 120, "area");
                    adapter.InsertCommand.Parameters.Add("@seat1", SqlDbType.NVarChar, 120, "seat1");
                    adapter.InsertCommand.Parameters.Add("@seat2", SqlDbType.NVarChar, 120, "seat2");
                    adapter.InsertCommand.Parameters.Add("@seat3", SqlDbType.NVarChar, 120, "seat3");
                    adapter.InsertCommand.Parameters.Add("@seat4", SqlDbType.NVarChar, 120, "seat4");
                    adapter.InsertCommand.Parameters.Add("@unit", SqlDbType.NVarChar, 120, "unit");
                    adapter.InsertCommand.Parameters.Add("@tdatetime", SqlDbType.NVarChar, 120, "tdatetime");
                    adapter.InsertCommand.Parameters.Add("@sId", SqlDbType.NVarChar, 120, "sId");
                    adapter.InsertCommand.Parameters.Add("@lotId", SqlDbType.NVarChar, 120, "lotId");
                    adapter.InsertCommand.Parameters.Add("@containerId", SqlDbType.NVarChar, 120, "containerId");
                    adapter.InsertCommand.Parameters.Add("@qty", SqlDbType.NVarChar, 120, "qty");
                    adapter.InsertCommand.Parameters.Add("@munit", SqlDbType.NVarChar, 120, "munit");
                    adapter.InsertCommand.Parameters.Add("@description", SqlDbType.NVarChar, 120, "description");
                    adapter.InsertCommand.Parameters.Add("@createtime", SqlDbType.NVarChar, 120, "createtime");
                    adapter.InsertCommand.Parameters.Add("@location", SqlDbType.NVarChar, 120, "location");
                    adapter.InsertCommand.Parameters.Add("@inTime", SqlDbType.DateTime, 120, "inTime");

                    // Each input row gives one stock-take row. The input supplies C1 to C16, while
                    // typeId and location are produced here.
                    foreach (DataRow dataRow in objDT.Rows)
                    {
                        DataRow objDR = dt.NewRow();

                        // Every imported row gets typeId 1, a constant not taken from the input.
                        objDR["typeId"] = 1;
                        // Same zero padding to 18 characters as the other imports, here on C1. A
                        // 13-character code gets five leading zeros, an 11-character code seven,
                        // and any other length leaves goodsCode DBNull.
                        if (dataRow["C1"].ToString().Trim().Length == 18)
                        {
                            objDR["goodsCode"] = dataRow["C1"].ToString().Trim();
                        }
                        if (dataRow["C1"].ToString().Trim().Length == 13)
                        {
                            objDR["goodsCode"] = "00000" + dataRow["C1"].ToString().Trim();
                        }
                        if (dataRow["C1"].ToString().Trim().Length == 11)
                        {
                            objDR["goodsCode"] = "0000000" + dataRow["C1"].ToString().Trim();
                        }
                        // C2 to C6 hold the area and the four seats, and the seats are read again
                        // below to build location.
                        objDR["area"] = dataRow["C2"].ToString().Trim();
                        objDR["seat1"] = dataRow["C3"].ToString().Trim();
                        objDR["seat2"] = dataRow["C4"].ToString().Trim();
                        objDR["seat3"] = dataRow["C5"].ToString().Trim();
                        objDR["seat4"] = dataRow["C6"].ToString().Trim(); 
                        objDR["unit"] = dataRow["C7"].ToString().Trim();
                        objDR["tdatetime"] = dataRow["C8"].ToString().Trim();
                        objDR["sId"] = dataRow["C9"].ToString().Trim();
                        objDR["lotId"] = dataRow["C10"].ToString().Trim();
                        objDR["containerId"] = dataRow["C11"].ToString().Trim();
                        // A blank quantity cell, including a DBNull cell whose ToString is empty,
                        // is stored as '0', so qty is never an empty string here. Other text is
                        // stored trimmed, so ' 12 ' becomes '12'.
                        if (dataRow["C12"].ToString().Trim() != "")
                        {
                            objDR["qty"] = dataRow["C12"].ToString().Trim();
                        }
                        else
                        {
                            objDR["qty"] = "0";
                        }
                        objDR["munit"] = dataRow["C13"].ToString().Trim();
                        objDR["description"] = dataRow["C14"].ToString().Trim();
                        objDR["createtime"] = dataRow["C15"].ToString().Trim();
                        // location joins the trimmed seat cells C3 to C6 with hyphens. Seats A,
                        // 01, 02 and 03 give 'A-01-02-03'; a blank seat leaves an empty segment,
                        // as in 'A--02-03'.
                        objDR["location"] = dataRow["C3"].ToString().Trim() + "-" + dataRow["C4"].ToString().Trim() + "-" + dataRow["C5"].ToString().Trim() + "-" + dataRow["C6"].ToString().Trim();
                        // inTime takes C16 as text and is bound to the DateTime parameter when
                        // Update runs.
                        objDR["inTime"] = dataRow["C16"].ToString().Trim();
                        
                        dt.Rows.Add(objDR);
                    }

                    // Update sends each added row through the insert; a failing row leaves the
                    // earlier ones inserted.
                    adapter.Update(dt);

                    return true;
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 库存导入
        /// </summary>
        /// <param name="objDT">导入数据</param>
        /// <returns></returns>
        public static Boolean BatchAddStock(DataTable objDT)
        {
            // The delete of tb_stock commits before the insert below runs.
            try
            {
                // Replaces the whole contents of tb_stock; DeletePack empties the same table.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_stock", CommandType.Text);

                using (SqlCeConnection PackTemperConn = new SqlCeConnection(CommonData.dbConnStr))
                {
                    PackTemperConn.Open();

                    //创建表结构
                    DataTable dt = new DataTable();
                    // The column structure of tb_stock is fetched with no rows.
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tb_stock where 1<>1", PackTemperConn);
                    adapter.Fill(dt);

                    //数据插入
                    adapter.InsertCommand = new SqlCeCommand("insert into tb_stock (busUnit,goodsCode,description,goodsName,unitDec,qty,lot,importTime,area,seat1,seat2,seat3,seat4) values(@busUnit,@goodsCode,@description,@goodsName,@unitDec,@qty,@lot,@importTime,@area,@seat1,@seat2,@seat3,@seat4)", PackTemperConn);
                    adapter.InsertCommand.Parameters.Add("@busUnit", SqlDbType.NVarChar, 120, "busUnit");
                    adapter.InsertCommand.Parameters.Add("@goodsCode", SqlDbType.NVarChar, 120, "goodsCode");
                    adapter.InsertCommand.Parameters.Add("@description", SqlDbType.NVarChar, 120, "description");
                    adapter.InsertCommand.Parameters.Add("@goodsName", SqlDbType.NVarChar, 120, "goodsName");
                    adapter.InsertCommand.Parameters.Add("@unitDec", SqlDbType.NVarChar, 120, "unitDec");
                    adapter.InsertCommand.Parameters.Add("@qty", SqlDbType.NVarChar, 120, "qty");
                    adapter.InsertCommand.Parameters.Add("@lot", SqlDbType.NVarChar, 120, "lot");
                    adapter.InsertCommand.Parameters.Add("@importTime", SqlDbType.NVarChar, 120, "importTime");
                    adapter.InsertCommand.Parameters.Add("@area", SqlDbType.NVarChar, 120, "area");
                    adapter.InsertCommand.Parameters.Add("@seat1", SqlDbType.NVarChar, 120, "seat1");
                    adapter.InsertCommand.Parameters.Add("@seat2", SqlDbType.NVarChar, 120, "seat2");
                    adapter.InsertCommand.Parameters.Add("@seat3", SqlDbType.NVarChar, 120, "seat3");
                    adapter.InsertCommand.Parameters.Add("@seat4", SqlDbType.NVarChar, 120, "seat4");

                    // C1 to C13 map by position to the thirteen insert columns. Only the goods
                    // code in C2 is changed on the way.
                    foreach (DataRow dataRow in objDT.Rows)
                    {
                        DataRow objDR = dt.NewRow();

                        objDR["busUnit"] = dataRow["C1"].ToString().Trim();
                        // Pads C2 to 18 characters with leading zeros when it is 13 or 11
                        // characters long, keeps it when it is 18, and otherwise leaves goodsCode
                        // DBNull.
                        if (dataRow["C2"].ToString().Trim().Length == 18)
                        {
                            objDR["goodsCode"] = dataRow["C2"].ToString().Trim();
                        }
                        if (dataRow["C2"].ToString().Trim().Length == 13)
                        {
                            objDR["goodsCode"] = "00000" + dataRow["C2"].ToString().Trim();
                        }
                        if (dataRow["C2"].ToString().Trim().Length == 11)
                        {
                            objDR["goodsCode"] = "0000000" + dataRow["C2"].ToString().Trim();
                        }
                        objDR["description"] = dataRow["C3"].ToString().Trim();
                        objDR["goodsName"] = dataRow["C4"].ToString().Trim();
                        objDR["unitDec"] = dataRow["C5"].ToString().Trim();
                        // qty is stored as trimmed text and sent as NVarChar; blank cells are not
                        // replaced with '0' here, unlike in BatchAddTakeStock.
                        objDR["qty"] = dataRow["C6"].ToString().Trim();
                        objDR["lot"] = dataRow["C7"].ToString().Trim();
                        objDR["importTime"] = dataRow["C8"].ToString().Trim();
                        objDR["area"] = dataRow["C9"].ToString().Trim();
                        objDR["seat1"] = dataRow["C10"].ToString().Trim();
                        objDR["seat2"] = dataRow["C11"].ToString().Trim();
                        objDR["seat3"] = dataRow["C12"].ToString().Trim();
                        objDR["seat4"] = dataRow["C13"].ToString().Trim(); 

                        dt.Rows.Add(objDR);
                    }

                    // Update inserts the rows one at a time with no transaction around them.
                    adapter.Update(dt);

                    return true;
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //Dataset数据量测试
        public static DataTable GetDataTableTest()
        {
            // Reads three columns of every row of tb_test with no filter, so the size of the
            // result grows with that table.
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter("select theCode,theValue,number from tb_test", Myconnection);
                    // Fill on an open connection leaves it open; the using block closes it when
                    // the method returns.
                    sa.Fill(ds);

                    // Fill with a single select creates exactly one table, so index 0 is the
                    // result. The DataTable keeps its rows after the connection is disposed.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 获得入库数据Table
        /// </summary>
        /// <returns>入库数据Table</returns>
        public static DataTable GetDataTableImport()
        {
            // The first branch lists each import header with its detail rows and, through them,
            // each rack placement in tb_upRack, so a header with two details that are each placed
            // twice yields four rows. The second branch adds detail rows with headid 0, which
            // belong to no header; they get utype 'D', empty header fields and qty 0, and they
            // take goodsCode, property and the receive fields from the detail itself. The outer
            // filter upQty!=0 keeps only rows with a rack quantity: a missing tb_upRack match
            // gives a NULL upQty, and NULL!=0 is not true, so those rows drop out along with zero
            // quantities.
            string strComm = @"select * from (select a.utype
                                                        ,a.busUnit
                                                        ,a.outArea
                                                        ,a.orderNo
				                                        ,a.unitRow
				                                        ,a.targetUnit
                                                        ,a.goodsCode
                                                        ,a.qty 
				                                        ,c.upQty
                                                        ,c.area
                                                        ,c.seat1
				                                        ,c.seat2
				                                        ,c.seat3
				                                        ,c.seat4
				                                        ,b.property
                                                        ,a.receiveType
                                                        ,a.receiveUnit
                                                from tb_warehouse_import a 
                                                left join tb_warehouse_import_detail b
                                                on b.headid=a.id
                                                left join tb_upRack c
                                                on c.headid=b.id
                                                union all
                                                select	'D' as utype
                                                        ,a.busUnit
                                                        ,'' as outArea
                                                        ,'' as orderNo
				                                        ,'' as unitRow
				                                        ,'' as targetUnit
                                                        ,a.goodsCode
                                                        ,0 as qty 
				                                        ,c.upQty
                                                        ,c.area
                                                        ,c.seat1
				                                        ,c.seat2
				                                        ,c.seat3
				                                        ,c.seat4
                                                        ,a.property
                                                        ,a.receiveType
                                                        ,a.receiveUnit
                                                from tb_warehouse_import_detail a 
                                                left join tb_upRack c
                                                on c.headid=a.id
                                                where a.headid=0) a where upQty!=0";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // The single result set is the only table in ds.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                // Query errors, including unknown columns, reach the caller as
                // ApplicationException with the original message.
                throw new ApplicationException(error.Message);
            }
        }

        //获得出库数据Table
        public static DataTable GetDataTableExport()
        {
            // Detail quantities are summed per header, goods code and recorded location, so a
            // header with details at two locations yields two rows. Each of those rows carries the
            // header's planned qty and location beside the summed eQty and the recorded arear and
            // seatr1 to seatr4. Headers with utype 'E' are left out. COALESCE turns a header with
            // no details into eQty 0, and the outer eQty!=0 then removes it, so only headers with
            // a non-zero recorded total come back; details of 3 and -3 at one location sum to 0
            // and are dropped too.
            string strComm = @"select * from (select a.utype
		                                                ,a.busUnit
		                                                ,a.exportNo
		                                                ,a.unitRow
		                                                ,a.goodsCode
		                                                ,COALESCE(a.qty,0) as qty
		                                                ,a.area
		                                                ,a.seat1
		                                                ,a.seat2
		                                                ,a.seat3
		                                                ,a.seat4
		                                                ,COALESCE(b.eQty,0) as eQty
		                                                ,b.arear
		                                                ,b.seatr1
		                                                ,b.seatr2
		                                                ,b.seatr3
		                                                ,b.seatr4
		                                                ,a.targetUnit
		                                                ,a.ctype
		                                                ,a.cname
		                                                ,a.lotNo
                                                        ,a.targetArea
                                                        ,a.address
                                                from tb_warehouse_export a
                                                left join (select sum(qty) as eQty
		                                                            ,headid
		                                                            ,goodsCode
		                                                            ,area as arear
		                                                            ,seat1 as seatr1
		                                                            ,seat2 as seatr2
		                                                            ,seat3 as seatr3
		                                                            ,seat4 as seatr4
                                                            from tb_warehouse_export_detail
                                                            group by headid,goodsCode,area,seat1,seat2,seat3,seat4) b
                                                on b.headid=a.id
                                                where a.utype!='E') a where eQty!=0";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // The table is disconnected and stays usable after the connection is disposed.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //获得盘点数据Table
        public static DataTable GetDataTableTakeStock()
        {
            // Returns every tb_take_stock row with rQty set to 0 when it is null, plus an empty
            // configcode column in each row. The qty, location, typeId and inTime columns written
            // by BatchAddTakeStock are not part of this selection.
            string strComm = @"select * from (select a.goodsCode
	                                                    ,a.area
	                                                    ,a.seat1
	                                                    ,a.seat2
	                                                    ,a.seat3
	                                                    ,a.seat4
	                                                    ,a.unit
	                                                    ,a.tdatetime
	                                                    ,a.sId
	                                                    ,a.lotId
	                                                    ,a.containerId
	                                                    ,COALESCE(a.rQty,0) as rQty
	                                                    ,a.munit
	                                                    ,a.description
	                                                    ,a.createtime
	                                                    ,'' as configcode
                                                from tb_take_stock a) a";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // One result set, so the table at index 0 holds all the rows.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //获得打包数据Table
        public static DataTable GetDataTablePack()
        {
            // Rows of tb_container that match on every listed column other than qty are merged
            // into one row, and their quantities are summed. For example, two rows for the same
            // box and goods code with qty 2 and 3 come back as one row with qty 5. The constant
            // 'H' fills the first column, h, of every result row.
            string strComm = @"select * from (select 'H' as h
		                                                ,a.busUnit
                                                        ,a.orderNo
                                                        ,a.goodsCode
                                                        ,sum(a.qty) as qty
                                                        ,a.containerNo
                                                        ,a.utype
                                                        ,a.ulength
                                                        ,a.uwidth
                                                        ,a.uheight
                                                        ,a.grossWeight
                                                        ,a.netWeight
                                                        ,a.boxCode
                                                        ,a.description
                                                    from tb_container a
                                                    group by busUnit,orderNo,goodsCode,containerNo,utype,ulength,uwidth,uheight,
                                                        grossWeight,netWeight,boxCode,description) a";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);
                    // The delete runs after Fill has copied the rows into ds, so the returned
                    // table is complete, but tb_container is emptied on every call. A second call
                    // returns no rows until new data arrives; GetDataTablePackExcel runs the same
                    // query and leaves the table alone. The delete uses a second connection while
                    // Myconnection is still open.
                    CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_container", CommandType.Text);

                    // The rows returned here are gone from the database, so this table is the only
                    // remaining copy of them.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //获得快捷发放数据Table
        public static DataTable GetDataTableExportFast()
        {
            // Returns every row of tb_warehouse_export_fast as stored, with no grouping or filter;
            // DeleteExportFast empties this table.
            string strComm =@" select goodsCode,qty,area,seat1,seat2,seat3,seat4
                            from tb_warehouse_export_fast ";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // An empty table still comes back as a DataTable with the seven columns and no
                    // rows.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 获得入库数据Table
        /// </summary>
        /// <returns>入库数据Table</returns>
        public static DataTable GetDataTableImportExcel()
        {
            // Uses the same two-branch union as GetDataTableImport but without the upQty filter,
            // so headers and details with no rack placement still appear, with empty rack columns.
            // The utype codes A, B and C and the property codes A, E, M and P are turned into
            // display text, and any other code becomes an empty string. Rows without a header get
            // fixed text for both utype and property. This query also brings in goodsName, munit,
            // inTime, pTime, supplier and descriptionName from the detail rows, and it leaves out
            // unitRow and targetUnit.
            string strComm = @"select * from (select (case a.utype when 'A' then '单位间调拨'
						                                 when 'B' then '采购订单'
						                                 when 'C' then '单位内调拨'
						                                 else '' end) as utype
                                                        ,a.busUnit
                                                        ,a.outArea
                                                        ,a.orderNo
                                                        ,a.goodsCode
                                                        ,b.goodsName
                                                        ,b.munit
                                                        ,b.inTime
                                                        ,b.pTime
                                                        ,b.supplier
                                                        ,b.descriptionName
                                                        ,a.qty 
				                                        ,c.upQty
                                                        ,c.area
                                                        ,c.seat1
				                                        ,c.seat2
				                                        ,c.seat3
				                                        ,c.seat4
				                                        ,(case b.property when 'A' then '设备附件'
                                                          when 'E' then '设备'
                                                          when 'M' then '原材料'
                                                          when 'P' then '未记账料'
                                                          else '' end ) as property
                                                        ,a.receiveType
                                                        ,a.receiveUnit
                                                from tb_warehouse_import a 
                                                left join tb_warehouse_import_detail b
                                                on b.headid=a.id
                                                left join tb_upRack c
                                                on c.headid=b.id
                                                union all
                                                select	'快捷入库' as utype
                                                        ,a.busUnit
                                                        ,'' as outArea
                                                        ,'' as orderNo
                                                        ,a.goodsCode
                                                        ,a.goodsName
                                                        ,a.munit
                                                        ,a.inTime
                                                        ,a.pTime
                                                        ,a.supplier
                                                        ,a.descriptionName
                                                        ,0 as qty 
				                                        ,c.upQty
                                                        ,c.area
                                                        ,c.seat1
				                                        ,c.seat2
				                                        ,c.seat3
				                                        ,c.seat4
                                                        ,'未记账料'as property
                                                        ,a.receiveType
                                                        ,a.receiveUnit
                                                from tb_warehouse_import_detail a 
                                                left join tb_upRack c
                                                on c.headid=a.id
                                                where a.headid=0) a ";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // The result includes rows with a NULL upQty, which the non-Excel query drops.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //获得出库数据Table
        public static DataTable GetDataTableExportExcel()
        {
            // Uses the same join and summing as GetDataTableExport but without the eQty filter, so
            // headers with no details come back with eQty 0 and empty recorded locations. Codes A,
            // C and D become display text and other codes an empty string; 'E' is still excluded
            // by the inner where clause, so it never reaches the case. The -- before unitRow is an
            // SQL line comment, so that column is not returned.
            string strComm = @"select * from (select (case a.utype when 'A' then '单位间调拨'
						                                 when 'C' then '单位内调拨'
						                                 when 'D' then '快捷发放'
						                                 else '' end) as utype
		                                                ,a.busUnit
		                                                ,a.exportNo
		                                                --,a.unitRow
		                                                ,a.goodsCode
		                                                ,COALESCE(a.qty,0) as qty
		                                                ,a.area
		                                                ,a.seat1
		                                                ,a.seat2
		                                                ,a.seat3
		                                                ,a.seat4
		                                                ,COALESCE(b.eQty,0) as eQty
		                                                ,b.arear
		                                                ,b.seatr1
		                                                ,b.seatr2
		                                                ,b.seatr3
		                                                ,b.seatr4
		                                                ,a.targetUnit
		                                                ,a.ctype
		                                                ,a.cname
		                                                ,a.lotNo
                                                        ,a.targetArea
                                                        ,a.address
                                                from tb_warehouse_export a
                                                left join (select sum(qty) as eQty
		                                                            ,headid
		                                                            ,goodsCode
		                                                            ,area as arear
		                                                            ,seat1 as seatr1
		                                                            ,seat2 as seatr2
		                                                            ,seat3 as seatr3
		                                                            ,seat4 as seatr4
                                                            from tb_warehouse_export_detail
                                                            group by headid,goodsCode,area,seat1,seat2,seat3,seat4) b
                                                on b.headid=a.id
                                                where a.utype!='E') a ";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // A header grouped over several recorded locations still appears once per
                    // location.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //获得盘点数据Table
        public static DataTable GetDataTableTakeStockExcel()
        {
            // Returns the same columns from the same query as GetDataTableTakeStock; like that
            // method, it leaves tb_take_stock untouched.
            string strComm = @"select * from (select a.goodsCode
	                                                    ,a.area
	                                                    ,a.seat1
	                                                    ,a.seat2
	                                                    ,a.seat3
	                                                    ,a.seat4
	                                                    ,a.unit
	                                                    ,a.tdatetime
	                                                    ,a.sId
	                                                    ,a.lotId
	                                                    ,a.containerId
	                                                    ,COALESCE(a.rQty,0) as rQty
	                                                    ,a.munit
	                                                    ,a.description
	                                                    ,a.createtime
	                                                    ,'' as configcode
                                                from tb_take_stock a) a";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        //获得打包数据Table
        public static DataTable GetDataTablePackExcel()
        {
            // Runs the same grouping as GetDataTablePack but does not delete tb_container
            // afterwards, so repeated calls return the same rows until the table changes.
            string strComm = @"select * from (select 'H' as h
		                                                ,a.busUnit
                                                        ,a.orderNo
                                                        ,a.goodsCode
                                                        ,sum(a.qty) as qty
                                                        ,a.containerNo
                                                        ,a.utype
                                                        ,a.ulength
                                                        ,a.uwidth
                                                        ,a.uheight
                                                        ,a.grossWeight
                                                        ,a.netWeight
                                                        ,a.boxCode
                                                        ,a.description
                                                    from tb_container a
                                                    group by busUnit,orderNo,goodsCode,containerNo,utype,ulength,uwidth,uheight,
                                                        grossWeight,netWeight,boxCode,description) a";
            try
            {
                using (SqlCeConnection Myconnection = new SqlCeConnection(CommonData.dbConnStr))
                {
                    Myconnection.Open();

                    DataSet ds = new DataSet();
                    SqlCeDataAdapter sa = new SqlCeDataAdapter(strComm, Myconnection);
                    sa.Fill(ds);

                    // The summed qty and the constant h column match the layout of
                    // GetDataTablePack.
                    return ds.Tables[0]; 
                }
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 清空入库数据
        /// </summary>
        public static void DeleteImport()
        {
            // Each delete commits separately; if the second or third fails, the tables deleted
            // before it are already empty.
            try
            {
                // Clears header, detail and rack tables in the same order as BatchAddImport, which
                // leaves GetDataTableImport with nothing to return.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_import", CommandType.Text);
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_import_detail", CommandType.Text);
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_upRack", CommandType.Text);
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 删除出库数据
        /// </summary>
        public static void DeleteExport()
        {
            // The two deletes are independent commits, so a failure on the detail table leaves the
            // headers already removed.
            try
            {
                // Clears the export headers and the details that GetDataTableExport sums.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_export", CommandType.Text);
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_export_detail", CommandType.Text);
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 删除盘点数据
        /// </summary>
        public static void DeleteTakeStock()
        {
            try
            {
                // Empties tb_take_stock, which BatchAddTakeStock fills and the two stock-take
                // queries read.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_take_stock", CommandType.Text);
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 删除库存数据
        /// </summary>
        public static void DeletePack()
        {
            try
            {
                // Empties tb_stock, the table BatchAddStock fills; tb_container is cleared only by
                // GetDataTablePack.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_stock", CommandType.Text);
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 删除快捷发放数据
        /// </summary>
        public static void DeleteExportFast()
        {
            try
            {
                // Empties tb_warehouse_export_fast, the table GetDataTableExportFast reads.
                CommonData.ExecuteSql(CommonData.dbConnStr, "delete tb_warehouse_export_fast", CommandType.Text);
            }
            catch (Exception error)
            {
                throw new ApplicationException(error.Message);
            }
        }

        /// <summary>
        /// 执行sql语句,返回bool变量
        /// </summary>
        /// <param name="sql">要执行的语句</param>
        /// <param name="type">语句表示的命令类型或存储过程</param>
        /// <returns>执行是否成功</returns>
        public static bool ExecuteSql(string conn, string sql, CommandType type)
        {
            // Exceptions from opening or executing propagate unwrapped; the import and delete
            // methods that call this method wrap them.
            using (SqlCeConnection connt = GetCon(conn))
            {
                connt.Open();
                SqlCeCommand com = connt.CreateCommand();
                com.CommandText = sql;
                // type allows stored-procedure or table commands, but every call in this class
                // passes CommandType.Text.
                com.CommandType = type;
                // For a DELETE, ExecuteNonQuery returns the number of affected rows, so deleting
                // from an empty table gives 0 and the method still returns true; it returns false
                // only when the count is -1.
                int i = com.ExecuteNonQuery();
                if (i == -1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <param name="sql">要执行的语句</param>
        /// <returns>执行后的DataSet</returns>
        public static DataSet ExecuteForDataSet(string conn, string sql)
        {
            // conn is a full connection string, so this helper can reach a database other than the
            // one in dbConnStr.
            using (SqlCeConnection connt = GetCon(conn))
            {
                connt.Open();
                DataSet ds = new DataSet();
                // The DataSet keeps its rows after the using block disposes the connection.
                SqlCeDataAdapter sda = new SqlCeDataAdapter(sql, connt);
                sda.Fill(ds);                        
                return ds;
            }
        }

        /// <summary>
        /// 执行查询,返回查询结果的第一行第一列
        /// </summary>
        /// <param name="sql">要执行的语句</param>
        /// <returns>执行后的结果</returns>
        public static object ExecuteForObject(string conn, string sql)
        {
            using (SqlCeConnection connt = GetCon(conn))                
            {
                connt.Open();
                // read is declared outside the using statement, which then assigns and disposes
                // it.
                SqlCeDataReader read=null;
                SqlCeCommand com = connt.CreateCommand();
                com.CommandText = sql;
                using (read = com.ExecuteReader())
                {
                    // Only the first column of the first row is returned. With no rows, both using
                    // blocks end and the method returns null; a first value that is NULL in the
                    // database comes back as DBNull.Value, so callers must handle both cases.
                    if (read.HasRows)
                    {
                        read.Read();
                        // Returning from inside the using blocks disposes the reader and then the
                        // connection after the value has been read.
                        return read[0];
                    }
                }                  
            }
            return null;
        }

        /// <summary>
        /// 获得查询结果集
        /// </summary>
        /// <param name="sql">要执行的语句</param>
        /// <returns>执行后的结果集</returns>
        public static DataTable ExecuteForReader(string conn, string sql)
        {
            using (SqlCeConnection connt = GetCon(conn))
            {
                connt.Open();
                SqlCeDataReader read = null;
                SqlCeCommand com = connt.CreateCommand();
                com.CommandText = sql;
                using (read = com.ExecuteReader())
                {
                    // No rows gives null rather than an empty DataTable, so callers must check for
                    // null. When rows exist, the reader is still positioned before the first one,
                    // which lets the Read loop in ConvertDataReaderToDataTable pick up every row.
                    if (read.HasRows)
                    {
                        return ConvertDataReaderToDataTable(read);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 转换dayaReader为DataTable
        /// </summary>
        /// <param name="dataReader">dataReader</param>
        /// <returns>返回的dataTable</returns>
        public static DataTable ConvertDataReaderToDataTable(SqlCeDataReader dataReader)
        {
            DataTable datatable = new DataTable();
            // GetSchemaTable returns one row per result column. The loop below takes each column's
            // name from field 0 and its .NET type from field 12 of that row.
            DataTable table = dataReader.GetSchemaTable();
            try
            {
                foreach (DataRow dataRow in table.Rows)
                {
                    DataColumn column = new DataColumn();
                    // The cast throws if field 12 does not hold a Type, and the catch below turns
                    // that into the generic conversion error.
                    column.DataType = (Type)dataRow[12];
                    column.ColumnName = dataRow[0].ToString();
                    datatable.Columns.Add(column);
                }
                // Values are copied by position in the order the columns were added, so schema row
                // i matches column i. Reading continues from the reader's current position to the
                // end.
                while (dataReader.Read())
                {
                    DataRow dataRow = datatable.NewRow();
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // DBNull values are copied unchanged, so empty database fields stay DBNull
                        // in the result.
                        dataRow[i] = dataReader[i];
                    }
                    datatable.Rows.Add(dataRow);
                    dataRow = null;
                }
                table = null;
                // Closes the reader that was passed in, so the caller cannot read from it after
                // this call returns.
                dataReader.Close();
                return datatable;
            }
            catch (Exception e)
            {
                // Unlike the other wrappers in this class, this one keeps the original exception
                // as the inner exception and replaces only the message with a fixed text.
                throw new Exception("转换出错!", e);
            }
        }
    }
}
