/*
 * Small WinForms helpers with no state between calls: to33 writes a number in base 33, two methods
 * drive a WebBrowser, and two show text to the user, either in a message box or in the first
 * status-bar item of open MDI windows.
 */
using System;
using System.Text;
using System.Windows.Forms;
using E.Model.common;

namespace E.Common
{
    public static class CommonFun
    {
        /// <summary>
        /// Exactly 33 symbols, so any remainder of 0 to 32 indexes into this string.
        /// </summary>
        private const string Digits33 = "0123456789ABCDEFGHJKLMNPQRSTUVWXY";

        /// <summary>
        /// The number in base 33 (digits, then the letters without I, O and Z).
        /// </summary>
        public static string to33(int int_number)
        {
            StringBuilder sb = new StringBuilder();
            // A do-while is used so that 0 still gives "0". For example, 100 gives 100 % 33 = 1,
            // then 3, so the result is "31". The number must not be negative, because % would then
            // give a negative index.
            do
            {
                sb.Insert(0, Digits33[int_number % 33]);
                int_number /= 33;
            } while (int_number > 0);
            return sb.ToString();
        }

        public static void webBrowser_clear(WebBrowser webb)
        {
            webb.Navigate("about:blank");
        }

        public static m_dbResult webBrowser_openUrl(WebBrowser webb, string str_url)
        {
            try
            {
                // A Navigate exception is not thrown to the caller; it comes back as a result
                // built from false and the exception message.
                webb.Navigate(str_url);
                return new m_dbResult(true, str_url);
            }
            catch (Exception ex)
            {
                return new m_dbResult(false, ex.Message);
            }
        }

        public static void MsgBoxShow(string str_msg, enumMessage msgType)
        {
            MessageBox.Show(str_msg, msgType == enumMessage.Error ? "错误" : "提示", MessageBoxButtons.OK,
                msgType == enumMessage.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the text in the status bar of the main (MDI) window.
        /// </summary>
        public static void setStatusText(string str_msg, enumMessage msgType)
        {
            foreach (Form frm in Application.OpenForms)
            {
                // Only MDI container forms and their direct child controls are searched. If none
                // is open, nothing changes; each StatusStrip that has items gets the text in its
                // first item.
                if (!frm.IsMdiContainer) continue;
                foreach (Control ctl in frm.Controls)
                {
                    StatusStrip status = ctl as StatusStrip;
                    if (status != null && status.Items.Count > 0)
                        status.Items[0].Text = str_msg;
                }
            }
        }
    }
}
