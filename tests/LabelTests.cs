/*
 * Drives the three label forms (frmBoxLab, frmLocationLab, frmPrintLab) through import, print and
 * reprint, using generated xlsx sheets. Kind supplies each menu title's header, a row maker and
 * the copies per row, and Open picks the matching form. Rows reads the form's backing DataTable.
 * Print selects grid rows by key and clicks a print handler, answering the dialogs it raises. The
 * theories check a full print and reprint, an import refused for a blank required cell, and that a
 * refused import keeps the rows loaded before it.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Express;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class LabelTests
    {
        /// <summary>Menu title, the sheet's header, a row (key first), the column of the key, the copies each row prints.</summary>
        static object[] Kind(string title)
        {
            switch (title)
            {
                case "包装箱标签":
                    return new object[] { new object[] { "包装箱号", "长", "宽", "高", "毛重", "净重", "包装箱类型", "包装代码", "包装箱描述" },
                        (Func<string, object[]>)(key => new object[] { key, 60, 40, 30, 12.5, 11, "纸箱", "PK1", "外箱" }), 1 };
                case "库位标签":
                    return new object[] { new object[] { "存储区域", "区域描述", "库位编码" },
                        (Func<string, object[]>)(key => new object[] { "A区", "原料区", key }), 1 };
                // For the default kind the last cell and the copies value are both 2, so each such
                // row is expected to print twice; the other kinds expect one copy.
                default:
                    return new object[] { new object[] { "物资编码", "品名", "计量单位", "入库日期", "生产日期", "供应商", "物资描述", "打印份数" },
                        (Func<string, object[]>)(key => new object[] { key, "螺丝", "个", "2030-01-02", "2029-12-01", "五金厂", "M8螺丝", 2 }), 2 };
            }
        }

        static Form Open(frmMain main, string title)
        {
            // Any title other than the two checked here opens frmPrintLab.
            if (title == "包装箱标签") return Ui.Open<frmBoxLab>(main, title);
            if (title == "库位标签") return Ui.Open<frmLocationLab>(main, title);
            return Ui.Open<frmPrintLab>(main, title);
        }

        static DataTable Rows(Form form)
        {
            // The three forms keep their rows in differently named fields, read by name through
            // Ui.Field.
            return Ui.Field<DataTable>(form, form is frmBoxLab ? "dt_box" : form is frmLocationLab ? "dt_location" : "dt_goods");
        }

        /// <summary>
        /// Closes a dialog by clicking its one button captioned 确定; Single throws if there is no
        /// such button or more than one.
        /// </summary>
        static Action<Form> Ok = dialog => Ui.Descendants(dialog).OfType<Button>().Single(b => b.Text == "确定").PerformClick();

        static void Print(Form form, string handler, params string[] keys)
        {
            DataGridView grid = Ui.Field<DataGridView>(form, "dg_list");
            grid.ClearSelection();
            // A row is selected when any of its cells equals one of the keys, so the key column
            // does not need to be known.
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = keys.Any(k => row.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, k)));
            // Ui.Run receives the handlers for the dialogs raised by the click: a Yes press, then
            // the Ok click.
            Ui.Run(() => Ui.Click(form, handler, "btn_Print_goods"), Ui.Press(DialogResult.Yes), Ok);
        }

        static int Count(string text, string key)
        {
            // The key is escaped so any regex characters in it match literally.
            return Regex.Matches(text, Regex.Escape(key)).Count;
        }

        [Theory]
        [InlineData("包装箱标签")]
        [InlineData("库位标签")]
        [InlineData("物资标签")]
        public void Import_print_and_reprint_marks_rows_and_prints_each_copy(string title)
        {
            object[] kind = Kind(title);
            Func<string, object[]> row = (Func<string, object[]>)kind[1];
            int copies = (int)kind[2];
            // Three rows are imported but only K-101 and K-102 get printed, so K-103 must not
            // appear and must keep the not-printed status.
            string file = Sheets.Xlsx((object[])kind[0], row("K-101"), row("K-102"), row("K-103"));
            Printer.Clear();
            using (frmMain main = new frmMain())
            {
                main.Show();
                Form form = Open(main, title);
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ok, Ui.OpenFile(file));
                Assert.Equal("导入成功,共导入: 3 条记录.", Ui.Field<Label>(form, "lab_msg").Text);

                Print(form, "btn_Print_goods_Click", "K-101", "K-102");
                Assert.Contains("条记录打印完成", Ui.Field<Label>(form, "lab_msg").Text);
                string printed = Printer.Text();
                Assert.Equal(copies, Count(printed, "K-101"));
                Assert.Equal(copies, Count(printed, "K-102"));
                Assert.Equal(0, Count(printed, "K-103"));
                Assert.Equal(new[] { "已打印", "已打印", "未打印" }, Rows(form).Rows.Cast<DataRow>().Select(r => r["状态"].ToString()));

                // Switching to the printed filter and searching lists the printed rows so K-102
                // can be selected again. The reprint adds one more set of copies, leaving K-101 at
                // copies and doubling K-102.
                Ui.Field<RadioButton>(form, "radio_btn_Print").Checked = true;
                Ui.Click(form, "btn_search_goods_Click", "btn_search_goods");
                Print(form, "btn_againPrint_goods_Click", "K-102");
                printed = Printer.Text();
                Assert.Equal(copies, Count(printed, "K-101"));
                Assert.Equal(2 * copies, Count(printed, "K-102"));
            }
        }

        [Theory]
        [InlineData("包装箱标签", 0, "包装箱号")]
        [InlineData("库位标签", 2, "库位编码")]
        [InlineData("物资标签", 7, "打印份数")]
        public void An_import_with_a_blank_required_cell_is_refused_and_names_the_column(string title, int blank, string column)
        {
            object[] kind = Kind(title);
            object[] bad = ((Func<string, object[]>)kind[1])("K-201");
            // The print-count column is blanked with 0 rather than null; every other required
            // column is emptied with null.
            bad[blank] = column == "打印份数" ? (object)0 : null;
            string file = Sheets.Xlsx((object[])kind[0], ((Func<string, object[]>)kind[1])("K-200"), bad);
            using (frmMain main = new frmMain())
            {
                main.Show();
                Form form = Open(main, title);
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ok, Ui.OpenFile(file));
                Assert.Contains("导入失败: [" + column + "]", Ui.Field<Label>(form, "lab_msg").Text);
                // A refused import loads no rows at all, not even the valid K-200 row that comes
                // before the bad one.
                Assert.Equal(0, Ui.Field<DataGridView>(form, "dg_list").Rows.Count);
            }
        }

        [Theory]
        [InlineData("包装箱标签")]
        [InlineData("库位标签")]
        [InlineData("物资标签")]
        public void A_refused_import_keeps_the_rows_of_the_import_before(string title)
        {
            object[] kind = Kind(title);
            Func<string, object[]> row = (Func<string, object[]>)kind[1];
            string good = Sheets.Xlsx((object[])kind[0], row("K-300"));
            // row(null) yields a row whose key cell is empty, which makes the second sheet fail.
            string bad = Sheets.Xlsx((object[])kind[0], row("K-301"), row(null));
            using (frmMain main = new frmMain())
            {
                main.Show();
                Form form = Open(main, title);
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ok, Ui.OpenFile(good));
                Ui.Run(() => Ui.Click(form, "btn_Import_Click", "btn_Import"), Ok, Ui.OpenFile(bad));
                Assert.Contains("导入失败", Ui.Field<Label>(form, "lab_msg").Text);
                // After the refused import the table still holds only the row from the good
                // import, numbered 1. A search then reports exactly that one record.
                Assert.Equal(1, Rows(form).Rows.Count);
                Assert.Single(Rows(form).Select("rowNo = 1"));
                Ui.Click(form, "btn_search_goods_Click", "btn_search_goods");
                Assert.Equal("共查询到: 1 条记录.", Ui.Field<Label>(form, "lab_msg").Text);
            }
        }
    }
}
