/*
 * UI and data-layer tests for importing delivery spreadsheets, searching and deleting the imported
 * documents, reading Excel through a select list, paging a DataTable and filtering scan records by
 * status. Header and Line build sheet rows that Sheets.Xlsx turns into a workbook file. The import
 * tests drive frmMain and its child forms through the Ui helpers, then check both the form state
 * and the stored rows through the BLL classes. Stored and ScanLines read back what an import left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using E.BLL;
using E.DBUtility;
using E.Model.common;
using Express;
using Express.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every class in the "database" collection uses the same database, and xUnit does not run
    /// tests within one collection in parallel.
    /// </summary>
    [Collection("database")]
    public class DeliverTests
    {
        /// <summary>
        /// Column titles of the delivery import sheet, in the same order as the values Line
        /// returns.
        /// </summary>
        static readonly object[] Header = { "审核标志", "日期", "单据编号", "产品代码", "产品名称", "购货单位代码", "购货单位", "发货仓库", "规格型号", "单位",
            "实发数量", "摘要", "销售单价", "销售金额", "审核日期", "制单人(*):", "折扣度", "折后价(*)", "单位实际成本", "成本合计(*)", "折扣率(%)", "折扣额", "备注" };

        /// <summary>
        /// A null doc makes a continuation line whose head fields (flag, dates, document number,
        /// customer, summary, maker) are blank. The first test expects such a line to take the
        /// document number and customer of the head line above it. With doc "XSD-01" the customer
        /// name becomes "华南客户XSD-01".
        /// </summary>
        static object[] Line(string doc, string goods, object qty)
        {
            bool head = doc != null;
            return new object[] { head ? "Y" : null, head ? "2030-06-01" : null, doc, goods, "货品" + goods, head ? "C01" : null, head ? "华南客户" + doc : null,
                "成品仓", "M8", "个", qty, head ? "急" : null, 2.5, 25, head ? "2030-06-02" : null, head ? "张三" : null, 1, 2.5, 1.2, 12, 0, 0, "" };
        }

        /// <summary>
        /// Counts the detail rows stored under one import batch number. The first test uses it
        /// before and after a delete.
        /// </summary>
        static int Stored(string batchNo)
        {
            return new bll_deliver_detail().GetCount(new List<m_condition> { new m_condition("importBatchNo", batchNo) });
        }

        /// <summary>发货作业记录 (未完成) for the imported customers: each line's goods code, 实发数量 and 差异数.</summary>
        static Tuple<string, string, decimal>[] ScanLines(frmSearchDeliverScan form)
        {
            // "华南客户XSD-0" matches the customers of both XSD-01 and XSD-02. Both documents' lines
            // come back, so the search matches on part of the name.
            Ui.Field<TextBox>(form, "txt_customerName").Text = "华南客户XSD-0";
            Ui.Click(form, "btn_search_goods_Click", "btn_search_goods");
            // Rows are sorted by goods code so the comparison does not depend on the order the
            // search returns.
            return form.dt_deliver.Rows.Cast<DataRow>().Select(r => Tuple.Create((string)r["goodsCode"], (string)r["totalQty"],
                Convert.ToDecimal(r["totalScan1BalanceQty"]))).OrderBy(t => t.Item1).ToArray();
        }

        [Fact]
        public void Import_then_search_by_keyword_then_delete_a_document()
        {
            // Three goods lines plus a "合计:" total row carrying 22. The success message counts 3
            // records, so the total row is not imported. P101 is a continuation line under XSD-01.
            string file = Sheets.Xlsx(Header, Line("XSD-01", "P100", 10), Line(null, "P101", 5), Line("XSD-02", "P200", 7),
                new object[] { "合计:", null, null, null, null, null, null, null, null, null, 22 });
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmImportDeliver form = Ui.Open<frmImportDeliver>(main, "订单发货导入");
                // Ui.OpenFile supplies the workbook path to the file dialog that the import button
                // opens.
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ui.OpenFile(file));
                Assert.Equal("导入成功,共导入: 3 条记录.", Ui.Field<Label>(form, "lab_msg").Text);
                // The form shows the batch number it gave this import, and the later checks read
                // the stored rows by it.
                string batchNo = Ui.Field<TextBox>(form, "txt_importBatchNo").Text;
                Assert.Equal(3, Stored(batchNo));
                Assert.Single(new bll_deliver_detail().GetDataTable(new List<m_condition> { new m_condition("importBatchNo", batchNo) }, " and goodsCode='P101'").Rows);
                DataRow second = form.dt_deliver.Select("goodsCode='P101'")[0];
                Assert.Equal("XSD-01", second["docNo"]);
                Assert.Equal("华南客户XSD-01", second["customerName"]);
                frmSearchDeliverScan scans = Ui.Open<frmSearchDeliverScan>(main, "发货作业记录");
                // Each imported line appears as an unfinished scan line. Its 差异数 equals its
                // quantity because nothing has been scanned yet.
                Assert.Equal(new[] { Tuple.Create("P100", "10", 10m), Tuple.Create("P101", "5", 5m), Tuple.Create("P200", "7", 7m) }, ScanLines(scans));

                Ui.Field<TextBox>(form, "txt_keyWord").Text = "华南客户XSD-01";
                Ui.Click(form, "btn_search_goods_Click", "btn_search_goods");
                // Only the two lines of XSD-01 match the keyword: P100 and the continuation line
                // P101.
                Assert.Equal(2, form.dg_deliver.recordCount);

                DataGridView grid = Ui.Field<DataGridView>(form, "dg_list");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["goodsCode"].Value.ToString() == "P100").Selected = true;
                // Selecting just the P100 line and confirming the prompt with Yes removes the
                // whole XSD-01 document. Detail rows drop from 3 to 1, the head row is gone, and
                // its scan lines vanish, leaving only P200.
                Ui.Run(() => Ui.Click(form, "btn_delete_Click", "btn_delete"), Ui.Press(DialogResult.Yes));
                Assert.Equal("删除成功!", Ui.Field<Label>(form, "lab_msg").Text);
                Assert.Equal(1, Stored(batchNo));
                Assert.Equal(0, new bll_deliver().GetCount(new List<m_condition> { new m_condition("docNo", "XSD-01") }));
                Assert.Equal(new[] { Tuple.Create("P200", "7", 7m) }, ScanLines(scans));
            }
        }

        [Fact]
        public void A_line_without_product_code_is_refused_and_nothing_is_stored()
        {
            // A valid workbook is imported first so the grid has known rows before the failing
            // import.
            string before = Sheets.Xlsx(Header, Line("XSD-18", "P800", 1));
            // The second line has an empty product code. The whole file is refused, including the
            // valid XSD-09 line above it.
            string file = Sheets.Xlsx(Header, Line("XSD-09", "P900", 1), Line(null, "", 2));
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmImportDeliver form = Ui.Open<frmImportDeliver>(main, "订单发货导入");
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ui.OpenFile(before));
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ui.OpenFile(file));
                Assert.Equal("导入失败: [产品代码]为空!", Ui.Field<Label>(form, "lab_msg").Text);
                Assert.Equal(0, new bll_deliver().GetCount(new List<m_condition> { new m_condition("docNo", "XSD-09") }));
                // After the refused import the grid still holds the rows of the earlier import.
                Assert.Equal(new object[] { "P800" }, form.dt_deliver.Rows.Cast<DataRow>().Select(r => r["goodsCode"]));
            }
        }

        [Fact]
        public void ImportFromExcel_applies_the_select_list_to_xls_and_xlsx()
        {
            // The select list mixes sheet columns with a numeric literal and a string literal,
            // each given a column name.
            const string select = "[编码],[数量],1 as 打印份数,'未打印' as 状态";
            // The trailing all-null row is not returned, as the single-row assertion shows.
            string xlsx = Sheets.Xlsx(new object[] { "名称", "编码", "数量" }, new object[] { "螺丝", "A01", 5 }, new object[] { null, null, null });
            DataTable fromXlsx = CommonFunction.ImportFromExcel(select, xlsx, "").Tables[0];
            Assert.Equal(new[] { "编码", "数量", "打印份数", "状态" }, fromXlsx.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Single(fromXlsx.Rows);
            // Sheet cells come back as strings ("5"), while the literal 1 keeps a numeric value.
            Assert.Equal(new object[] { "A01", "5", 1, "未打印" }, fromXlsx.Rows[0].ItemArray);

            string xls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "select.xls");
            // The third argument changes which rows are read from the same .xls file: "" yields 2
            // rows, "A" yields 3.
            Assert.Equal(2, CommonFunction.ImportFromExcel(select, xls, "").Tables[0].Rows.Count);
            DataTable all = CommonFunction.ImportFromExcel(select, xls, "A").Tables[0];
            Assert.Equal(new[] { "A01", "A02", "B01" }, all.Rows.Cast<DataRow>().Select(r => r["编码"]));
            Assert.Equal("12", all.Rows[1]["数量"]);

            // Naming a column the sheet lacks throws, and the message contains the missing
            // column's name.
            Exception missing = Assert.ThrowsAny<Exception>(() => CommonFunction.ImportFromExcel("[条码]", xls, ""));
            Assert.Contains("[条码]", missing.Message);
        }

        [Fact]
        public void Paging_a_sorted_table_gives_the_rows_of_the_page()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("rowNo", typeof(int));
            dt.Columns.Add("状态", typeof(string));
            // Rows 1 to 7, with odd numbers marked "未打印" and even numbers "已打印".
            for (int i = 1; i <= 7; i++) dt.Rows.Add(i, i % 2 == 0 ? "已打印" : "未打印");
            // The filter keeps rows 1, 3, 5 and 7, so RowCount is 4. Sorted by rowNo with the last
            // argument true, the order is 7, 5, 3, 1. Page 2 of size 2 is therefore 3, 1.
            E.Common.m_dbResult page = new m_pageInforByDataTable().GetListForPage(dt,
                new List<m_condition> { new m_condition("状态", "未打印", "=") }, 2, 2, "rowNo", true);
            Assert.Equal(4, page.RowCount);
            Assert.Equal(new object[] { 3, 1 }, ((DataTable)page.ResultValue).Rows.Cast<DataRow>().Select(r => r["rowNo"]));
        }

        [Fact]
        public void Scan_records_are_searched_by_status()
        {
            string[] status = { "未完成", "已扫描检测" };
            foreach (string s in status)
            {
                // One head per status is inserted by raw SQL, each with a scan line of 5 ordered
                // and 3 scanned.
                SqlHelper.ExecuteSql("ConnectionString", "insert into tb_deliver(docNo, customerName, status, importBatchNo) values('SCAN-" + s + "', '扫描客户', '" + s + "', 'scan')");
                SqlHelper.ExecuteSql("ConnectionString", "insert into tb_deliver_scan(headId, goodsCode, totalQty, totalScan1Qty) select id, 'G1', '5', '3' from tb_deliver where docNo='SCAN-" + s + "'");
            }
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmSearchDeliverScan form = Ui.Open<frmSearchDeliverScan>(main, "发货作业记录");
                Ui.Field<TextBox>(form, "txt_customerName").Text = "扫描客户";
                // The print option limits the search to the "已扫描检测" document. Its balance is 5 − 3
                // = 2. The all option then returns both documents.
                Ui.Field<RadioButton>(form, "radio_btn_Print").Checked = true;
                Ui.Click(form, "btn_search_goods_Click", "btn_search_goods");
                Assert.Equal(1, form.dg_deliver.recordCount);
                Assert.Equal("SCAN-已扫描检测", form.dt_deliver.Rows[0]["docNo"]);
                Assert.Equal(2m, Convert.ToDecimal(form.dt_deliver.Rows[0]["totalScan1BalanceQty"]));
                Ui.Field<RadioButton>(form, "radio_btn_All").Checked = true;
                Ui.Click(form, "btn_search_goods_Click", "btn_search_goods");
                Assert.Equal(2, form.dg_deliver.recordCount);
            }
        }
    }
}
