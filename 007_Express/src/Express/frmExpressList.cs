/*
 * Hosts a WebBrowser that loads a server page for printing express waybills and lets that page's
 * script call back into the form. On load, the browser is configured and the form is set as its
 * scripting object. Then the page URL is built from the global login values and opened. Page
 * script triggers printing, template setup and closing through the public methods. Links that
 * would open a new window are turned into downloads picked through a save dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;


using E.Common;
using E.Model;
using System.Web;
using common = E.Model.common;

namespace Express
{
    /// <summary>
    /// ComVisible lets the WebBrowser hand this form to page script through ObjectForScripting.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class frmExpressList : System.Windows.Forms.Form
    {
        private WebBrowser webb;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webb
            // 
            this.webb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webb.Location = new System.Drawing.Point(0, 0);
            this.webb.MinimumSize = new System.Drawing.Size(20, 20);
            this.webb.Name = "webb";
            this.webb.Size = new System.Drawing.Size(862, 416);
            this.webb.TabIndex = 0;
            this.webb.NewWindow += new System.ComponentModel.CancelEventHandler(this.webb_NewWindow);
            this.webb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webb_DocumentCompleted);
            // 
            // frmExpressList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 416);
            this.Controls.Add(this.webb);
            this.Name = "frmExpressList";
            this.Text = "快递单打印";
            this.Load += new System.EventHandler(this.frmExpressList_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public frmExpressList()
        {
            InitializeComponent();
        }

        private void frmExpressList_Load(object sender, EventArgs e)
        {
            try
            {
                webb.IsWebBrowserContextMenuEnabled = false;
                webb.AllowWebBrowserDrop = false;
                webb.IsWebBrowserContextMenuEnabled = false;
                // Page script reaches the public methods below through this object, which only
                // works because the class is ComVisible.
                webb.ObjectForScripting = this;

                // Publishes this browser through a shared global, so other code can reach the
                // active page.
                CommonValue.Global.CurrentWebbrowser = this.webb;
                CommonFun.webBrowser_clear(webb);
                Application.DoEvents();

                // The URL template is filled with the URL-encoded user, password and passport
                // value plus the relative page path; a failed open is reported from ResultValue.
                m_dbResult db = CommonFun.webBrowser_openUrl(webb, string.Format(CommonEnum.WebPostUrl.ToString(), HttpUtility.UrlEncode(CommonValue.Global.OperaUser), HttpUtility.UrlEncode(CommonValue.Global.passWord), HttpUtility.UrlEncode(CommonEnum.CheckPassPort), "Web/kdPrint/billPrint.aspx?op=client"));

                if (!db.IsSuccess)
                {
                    CommonFun.MsgBoxShow(db.ResultValue.ToString(), common.enumMessage.Error);
                }
            }
            catch (Exception ex)
            {
                CommonFun.MsgBoxShow(ex.Message.ToString(), common.enumMessage.Error);
            }
        }

        /// <summary>
        /// Called from page script with a waybill id; each call builds a fresh template form, sets
        /// the id as str_serverFileName, then prints.
        /// </summary>
        public void btn_kdPrint(string str_KdId)
        {
            frmExpressTamplate frm = new frmExpressTamplate()
            {
                str_serverFileName = str_KdId,
            };
            frm.KdPrint();
            frm.str_serverFileName = "";
        }

        /// <summary>
        /// Works like btn_kdPrint but uses the delivery template and FhPrint.
        /// </summary>
        public void btn_fhPrint(string str_KdId)
        {
            frmDeliveryTamplate frm = new frmDeliveryTamplate()
            {
                str_serverFileName = str_KdId,
            };
            frm.FhPrint();
            frm.str_serverFileName = "";
        }

        public void FormClose()
        {
            this.Close();
        }

        public void expressTemplateSet()
        {
            // The "ggmb" flag is passed as is, and the form opens inside the main form.
            frmExpressTamplate frm = new frmExpressTamplate() { webb_Flg = "ggmb" };
            CommonFunction.OpenFormNone(frm, frm.Text, CommonFunction.frmMain);
        }
        
        private void webb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        #region 实现客户端下载
        private void webb_NewWindow(object sender, CancelEventArgs e)
        {
            // Cancelling stops a separate browser window from opening; the link is downloaded here
            // instead.
            e.Cancel = true;       //打开新窗口(如：弹出式窗口广告)的操作立即被终止  

            WebBrowser wb = (WebBrowser)sender;
            string downLoadUrl = wb.Document.ActiveElement.GetAttribute("href");
            // Keeps the text after the last slash, so ".../files/a.zip" gives "a.zip"; with no
            // slash, LastIndexOf gives -1 and the whole string is kept.
            string fileName = downLoadUrl.Substring(downLoadUrl.LastIndexOf("/") + 1);

            SaveFileDialog sf1 = new SaveFileDialog();
            sf1.Filter = "文件*.*|*.*";
            sf1.Title = "将文件下载到";
            sf1.FileName = fileName;

            // If the dialog is cancelled, nothing is downloaded and no status is set.
            if (sf1.ShowDialog() == DialogResult.OK)
            {
                CommonFunction.DownloadFile(downLoadUrl, sf1.FileName);
                CommonFun.setStatusText(fileName + " 文件下载完成!", common.enumMessage.InformationInStatus);
            }
        }

        #endregion
    }
}
