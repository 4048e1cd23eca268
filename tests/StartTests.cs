/*
 * Checks that showing the main form registers it in CommonFunction.frmMain, and that each of six
 * submenu entries opens its matching form as a visible MDI child with that title. The title and
 * type arrays are paired by index, and each click is followed by DoEvents before the child is
 * looked up. All six children stay open together until the final count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Express;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class StartTests
    {
        [Fact]
        public void Main_form_menu_opens_each_form_as_a_child_with_its_grid_set_up()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Assert.Same(main, CommonFunction.frmMain);
                string[] titles = { "订单发货导入", "发货作业记录", "快递单打印", "包装箱标签", "库位标签", "物资标签" };
                Type[] forms = { typeof(frmImportDeliver), typeof(frmSearchDeliverScan), typeof(frmExpressList), typeof(frmBoxLab), typeof(frmLocationLab), typeof(frmPrintLab) };
                for (int i = 0; i < titles.Length; i++)
                {
                    ToolStripMenuItem item = main.menu_main.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Text == titles[i]);
                    item.PerformClick();
                    Application.DoEvents();
                    Form child = main.MdiChildren.Single(f => f.GetType() == forms[i]);
                    Assert.True(child.Visible);
                    Assert.Equal(titles[i], child.Text);
                    DataGridView grid = child.Controls.OfType<Control>().SelectMany(Descendants).OfType<DataGridView>().SingleOrDefault();
                    // frmExpressList is exempt from the column check; any other form without
                    // exactly one grid fails, because SingleOrDefault gives null for none and
                    // throws for two.
                    if (forms[i] != typeof(frmExpressList))
                        Assert.True(grid.Columns.Count > 3, titles[i]);
                }
                Assert.Equal(6, main.MdiChildren.Length);
            }
        }

        /// <summary>
        /// Yields the control itself first and then its subtree depth first, so a grid placed
        /// directly on the form is also found.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in Descendants(child)) yield return d;
        }
    }
}
