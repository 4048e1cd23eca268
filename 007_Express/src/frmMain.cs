/*
 * Main window: an MDI container with two menus, 发货管理 and 标签打印, whose entries each open a form as a
 * maximized child titled with the entry's text. The constructor stores the window in
 * CommonFunction.frmMain so shared code can reach it.
 */
using System;
using System.Windows.Forms;

namespace Express
{
    /// <summary>
    /// 主窗体: the MDI parent whose menu opens each form as its child.
    /// </summary>
    public class frmMain : Form
    {
        public MenuStrip menu_main;
        public StatusStrip status_main;

        public frmMain()
        {
            menu_main = new MenuStrip();
            status_main = new StatusStrip();
            status_main.Items.Add(new ToolStripStatusLabel("就绪"));
            ToolStripMenuItem menu_deliver = new ToolStripMenuItem("发货管理");
            menu_deliver.DropDownItems.Add(MenuItem("订单发货导入", () => new frmImportDeliver()));
            menu_deliver.DropDownItems.Add(MenuItem("发货作业记录", () => new frmSearchDeliverScan()));
            menu_deliver.DropDownItems.Add(MenuItem("快递单打印", () => new frmExpressList()));
            ToolStripMenuItem menu_label = new ToolStripMenuItem("标签打印");
            menu_label.DropDownItems.Add(MenuItem("包装箱标签", () => new frmBoxLab()));
            menu_label.DropDownItems.Add(MenuItem("库位标签", () => new frmLocationLab()));
            menu_label.DropDownItems.Add(MenuItem("物资标签", () => new frmPrintLab()));
            menu_main.Items.AddRange(new ToolStripItem[] { menu_deliver, menu_label });

            IsMdiContainer = true;
            MainMenuStrip = menu_main;
            Controls.Add(status_main);
            Controls.Add(menu_main);
            Text = "仓储发货管理";
            Size = new System.Drawing.Size(1200, 760);
            WindowState = FormWindowState.Maximized;
            CommonFunction.frmMain = this;
        }

        /// <summary>
        /// Builds one menu entry. The factory is called on every click, so choosing the same entry
        /// twice opens a second, separate instance of that form.
        /// </summary>
        private ToolStripMenuItem MenuItem(string str_text, Func<Form> newForm)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(str_text);
            item.Click += (sender, e) =>
            {
                Form frm = newForm();
                // Passing this as owner makes the new form an MDI child of this window, which
                // relies on IsMdiContainer having been set in the constructor.
                CommonFunction.OpenFormNone(frm, str_text, this);
            };
            return item;
        }
    }
}
