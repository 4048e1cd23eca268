/*
 * Pushes users, inbound orders and outbound orders from DataTables into the scanner's .sdf
 * database through CommonData. The tests act in place of the scanner by inserting its result rows
 * with plain SQL, then read the results back and clear them. Source builds the input tables with
 * columns named C1 to Cn, and the CommonData batch methods refuse a table that lacks the columns
 * they need.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Express;
using Xunit;

namespace Tests
{
    /// <summary>The handheld scanner's exchange file DB\ScanCheck.sdf, beside the program.</summary>
    [Collection("database")]
    public class ScannerTests
    {
        const string Scanner = "Data Source=DB\\ScanCheck.sdf";

        public ScannerTests()
        {
            // The connection string's DB\ScanCheck.sdf path is relative, so the working directory
            // is set to the test binary's folder first.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        static DataTable Source(int columns, params object[][] rows)
        {
            DataTable dt = new DataTable();
            // Columns are named C1 to Cn and rows are added by position, so a row must not hold
            // more values than there are columns.
            for (int c = 1; c <= columns; c++) dt.Columns.Add("C" + c);
            foreach (object[] row in rows) dt.Rows.Add(row);
            return dt;
        }

        static object[] Inbound(string order, string goods, string qty)
        {
            // Thirteen values fill C1 to C13, with the order number in C4, the goods code in C8
            // and the quantity in C13.
            return new object[] { "A", "U1", "库A", order, "1", "U2", "库B", goods, "螺丝", "BOX1", "采购", "供应商", qty };
        }

        [Fact]
        public void Users_pushed_to_the_scanner_are_read_back()
        {
            // The padded name comes back trimmed, and ordering by busUnit (U1, U2) gives zhang
            // then li.
            CommonData.BatchAddUser(Source(2, new object[] { " zhang ", "U1" }, new object[] { "li", "U2" }));
            DataTable users = CommonData.ExecuteForDataSet(Scanner, "select userName, busUnit from tb_login order by busUnit").Tables[0];
            Assert.Equal(new[] { "zhang", "li" }, users.Rows.Cast<DataRow>().Select(r => r["userName"]));
        }

        [Fact]
        public void Inbound_shelving_results_are_pulled_and_cleared()
        {
            CommonData.BatchAddImport(Source(13, Inbound("PO1", "123456789012345678", "10"), Inbound("PO2", "1234567890123", "4"), Inbound("PO3", "123456789012345678", "8.5")));
            // Only PO1 and PO3 get a detail row and a shelving row of 6, as the scanner would
            // write them. PO2 gets none.
            foreach (string order in new[] { "PO1", "PO3" })
            {
                object id = CommonData.ExecuteForObject(Scanner, "select id from tb_warehouse_import where orderNo='" + order + "'");
                CommonData.ExecuteSql(Scanner, "insert into tb_warehouse_import_detail(headid, property, goodsCode) values(" + id + ", 'A', '123456789012345678')", CommandType.Text);
                object detail = CommonData.ExecuteForObject(Scanner, "select max(id) from tb_warehouse_import_detail");
                CommonData.ExecuteSql(Scanner, "insert into tb_upRack(headid, upQty, area, seat1) values(" + detail + ", 6, 'A区', '01')", CommandType.Text);
            }

            DataTable shelved = CommonData.GetDataTableImport();
            // Only orders with a shelving row are returned, and the ordered qty keeps its
            // fraction, 8.5.
            Assert.Equal(new[] { "PO1", "PO3" }, shelved.Rows.Cast<DataRow>().Select(r => r["orderNo"]).OrderBy(o => o));
            DataRow row = shelved.Select("orderNo='PO3'")[0];
            Assert.Equal(8.5m, Convert.ToDecimal(row["qty"]));
            Assert.Equal(6m, Convert.ToDecimal(row["upQty"]));
            Assert.Equal("A区", row["area"]);

            CommonData.DeleteImport();
            Assert.Equal(0, CommonData.GetDataTableImport().Rows.Count);
            // ExecuteForReader may return null here, which counts as no rows.
            Assert.Equal(0, CommonData.ExecuteForReader(Scanner, "select * from tb_warehouse_import")?.Rows.Count ?? 0);
        }

        [Fact]
        public void Outbound_scans_are_summed_per_line()
        {
            object[] line = { "B", "U1", "SO1", "1", "1234567890123", "螺丝", "10", "A区", "01", "02", "03", "04", "客户", "C", "客户名", "L1", "库B", "地址" };
            object[] other = (object[])line.Clone();
            other[2] = "SO2";
            CommonData.BatchAddExport(Source(18, line, other));
            object id = CommonData.ExecuteForObject(Scanner, "select id from tb_warehouse_export where exportNo='SO1'");
            // Two scans of 3 and 4 go under SO1, with the goods code already padded to 18
            // characters. SO2 is not scanned.
            foreach (int qty in new[] { 3, 4 })
                CommonData.ExecuteSql(Scanner, "insert into tb_warehouse_export_detail(headid, goodsCode, qty, area, seat1, seat2, seat3, seat4) values(" + id + ", '000001234567890123', " + qty + ", 'A区', '01', '02', '03', '04')", CommandType.Text);

            // Only the scanned SO1 comes back, as one row whose eQty is the sum 3 + 4 = 7.
            DataRow row = Assert.Single(CommonData.GetDataTableExport().Rows.Cast<DataRow>());
            Assert.Equal("SO1", row["exportNo"]);
            Assert.Equal(7m, Convert.ToDecimal(row["eQty"]));
            CommonData.DeleteExport();
            Assert.Equal(0, CommonData.GetDataTableExport().Rows.Count);
        }

        [Fact]
        public void Goods_codes_are_kept_at_18_padded_from_13_or_11_and_otherwise_left_empty()
        {
            CommonData.BatchAddImport(Source(13, Inbound("G18", "ABCDEFGHIJKLMNOPQR", "1"), Inbound("G13", "1234567890123", "1"),
                Inbound("G11", "12345678901", "1"), Inbound("G7", "1234567", "1")));
            DataTable codes = CommonData.ExecuteForDataSet(Scanner, "select orderNo, goodsCode from tb_warehouse_import order by id").Tables[0];
            // Padding adds zeros in front: 13 digits get five and 11 digits get seven, both
            // reaching 18. A 7-character code is stored as NULL.
            Assert.Equal(new object[] { "ABCDEFGHIJKLMNOPQR", "000001234567890123", "000000012345678901", DBNull.Value },
                codes.Rows.Cast<DataRow>().Select(r => r["goodsCode"]));
        }

        [Fact]
        public void A_source_without_its_C_columns_is_refused()
        {
            // Source(1) has only C1, which BatchAddUser refuses with an ApplicationException.
            Assert.Throws<ApplicationException>(() => CommonData.BatchAddUser(Source(1, new object[] { "zhang" })));
        }
    }
}
