using System.Windows.Forms;

namespace Express
{
    /// <summary>
    /// 发货单模板: prints a delivery note that the web back end keeps (str_serverFileName).
    /// </summary>
    public class frmDeliveryTamplate : Form
    {
        public string str_serverFileName = "";

        public frmDeliveryTamplate()
        {
            Text = "发货单模板";
        }

        /// <summary>
        /// 打印发货单
        /// </summary>
        public void FhPrint()
        {
            frmExpressTamplate.PrintServerFile(str_serverFileName, "发货单");
        }
    }
}
