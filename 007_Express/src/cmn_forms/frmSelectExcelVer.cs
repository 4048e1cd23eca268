/*
 * Dialog that sets the shared CommonFunction.Common_ExcelVer connection format from two radio
 * buttons. OK stores the Jet format for the 97-2003 choice or the ACE format for 2007, and Cancel
 * leaves the value unchanged. The value is set in the Click handler, before ShowDialog returns OK
 * to the caller.
 */
using System;
using System.Windows.Forms;

namespace Express.cmn_forms
{
    /// <summary>
    /// 选择Excel版本: sets the driver format of the next import.
    /// </summary>
    public class frmSelectExcelVer : Form
    {
        private RadioButton radio_excel2003;
        private RadioButton radio_excel2007;
        private Button btn_ok;
        private Button btn_cancel;

        public frmSelectExcelVer()
        {
            // The dialog always opens with 97-2003 checked rather than the current setting, so OK
            // without a change sets the Jet format even after 2007 was chosen before.
            radio_excel2003 = new RadioButton { Text = "Excel 97-2003 (*.xls)", Left = 20, Top = 15, Width = 220, Checked = true };
            radio_excel2007 = new RadioButton { Text = "Excel 2007 (*.xlsx)", Left = 20, Top = 45, Width = 220 };
            btn_ok = new Button { Text = "确定", Left = 40, Top = 85, DialogResult = DialogResult.OK };
            btn_cancel = new Button { Text = "取消", Left = 140, Top = 85, DialogResult = DialogResult.Cancel };
            btn_ok.Click += btn_ok_Click;
            Controls.AddRange(new Control[] { radio_excel2003, radio_excel2007, btn_ok, btn_cancel });
            AcceptButton = btn_ok;
            CancelButton = btn_cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 125);
            MaximizeBox = MinimizeBox = false;
            Text = "选择Excel版本";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Both formats keep {0} for the workbook path, which string.Format fills later.
            CommonFunction.Common_ExcelVer = radio_excel2007.Checked
                ? "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=Excel 12.0"
                : "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0";
        }
    }
}
