/*
 * Dialog that lists the installed printers in a drop-down list. On OK it stores the chosen name in
 * str_SelectPrinterName, which the caller reads after ShowDialog returns OK. With no printer
 * installed, OK shows a message and the dialog stays open.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Express.cmn_forms
{
    /// <summary>
    /// 选择打印机: lists the installed printers and returns the one chosen.
    /// </summary>
    public class frmSelectPrinter : Form
    {
        /// <summary>
        /// Stays empty unless OK was accepted with a printer selected.
        /// </summary>
        public string str_SelectPrinterName = "";
        public ComboBox combo_printer;
        private Button btn_ok;
        private Button btn_cancel;

        public frmSelectPrinter()
        {
            combo_printer = new ComboBox { Left = 20, Top = 20, Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (string printer in PrinterSettings.InstalledPrinters)
                combo_printer.Items.Add(printer);
            // With no printers installed nothing is selected, and btn_ok_Click checks for that.
            if (combo_printer.Items.Count > 0)
                combo_printer.SelectedIndex = 0;
            btn_ok = new Button { Text = "确定", Left = 60, Top = 60, DialogResult = DialogResult.OK };
            btn_cancel = new Button { Text = "取消", Left = 160, Top = 60, DialogResult = DialogResult.Cancel };
            btn_ok.Click += btn_ok_Click;
            Controls.AddRange(new Control[] { combo_printer, btn_ok, btn_cancel });
            AcceptButton = btn_ok;
            CancelButton = btn_cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 100);
            MaximizeBox = MinimizeBox = false;
            Text = "选择打印机";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (combo_printer.SelectedItem == null)
            {
                MessageBox.Show("没有可用的打印机!", Text);
                // The OK button has already set the form's DialogResult to OK before this handler
                // runs; resetting it to None stops the dialog from closing.
                DialogResult = DialogResult.None;
                return;
            }
            str_SelectPrinterName = combo_printer.SelectedItem.ToString();
        }
    }
}
