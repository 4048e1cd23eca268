using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Windows.Forms;
using E.Common;
using E.Model.common;
using Express.Common;

namespace Express
{
    /// <summary>
    /// 快递单模板: prints a courier bill that the web back end keeps (str_serverFileName), or, with
    /// webb_Flg "ggmb", shows the back end's template page in its own browser.
    /// </summary>
    public class frmExpressTamplate : Form
    {
        public string str_serverFileName = "";
        public string webb_Flg = "";
        private WebBrowser webb;

        public frmExpressTamplate()
        {
            webb = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(webb);
            Text = "快递单模板设置";
            Load += frmExpressTamplate_Load;
        }

        private void frmExpressTamplate_Load(object sender, EventArgs e)
        {
            if (webb_Flg != "ggmb") return;
            m_dbResult db = CommonFun.webBrowser_openUrl(webb, string.Format(CommonEnum.WebPostUrl, HttpUtility.UrlEncode(CommonValue.Global.OperaUser),
                HttpUtility.UrlEncode(CommonValue.Global.passWord), HttpUtility.UrlEncode(CommonEnum.CheckPassPort), "Web/kdPrint/templateSet.aspx?op=client"));
            if (!db.IsSuccess)
                CommonFun.MsgBoxShow(db.ResultValue.ToString(), enumMessage.Error);
        }

        /// <summary>
        /// 打印快递单
        /// </summary>
        public void KdPrint()
        {
            PrintServerFile(str_serverFileName, "快递单");
        }

        /// <summary>
        /// Fetches the bill from the web back end's Web/kdPrint folder and prints its text on the
        /// default printer; a failure is reported and nothing is printed.
        /// </summary>
        internal static void PrintServerFile(string str_serverFileName, string str_documentName)
        {
            string file = Path.GetTempFileName();
            try
            {
                Uri site = new Uri(string.Format(CommonEnum.WebPostUrl, "", "", "", ""));
                CommonFunction.DownloadFile(new Uri(site, "/Web/kdPrint/" + str_serverFileName).ToString(), file);
                PrintLable.PrintPages(new List<string> { File.ReadAllText(file) }, "", str_documentName);
            }
            catch (Exception ex)
            {
                CommonFun.MsgBoxShow(str_documentName + "[" + str_serverFileName + "]打印失败: " + ex.Message, enumMessage.Error);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
