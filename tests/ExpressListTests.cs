/*
 * Tests the print calls of the express bill list form against a local HTTP file server. Each test
 * instance creates a site folder with a Web/kdPrint subfolder and serves it with python3's
 * http.server on a free port. It then rewrites WebPostUrl in Config.xml and restores the saved
 * file on dispose. The test prints two bills that exist, tries one that does not, and opens the
 * template form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Express;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class ExpressListTests : IDisposable
    {
        readonly string site = Path.Combine(Path.GetTempPath(), "webbackend-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        readonly string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");
        readonly string savedConfig;

        /// <summary>The web back end's stand-in: a file server on a free port, named in the settings.</summary>
        public ExpressListTests()
        {
            Directory.CreateDirectory(Path.Combine(site, "Web", "kdPrint"));
            int port = Database.FreePort();
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + site) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // The whole original Config.xml text is kept so Dispose can restore it; the fixture's
            // connection string lives in the same file.
            savedConfig = File.ReadAllText(config);
            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            ((XmlElement)doc.SelectSingleNode("//WebPostUrl")).SetAttribute("value", "http://127.0.0.1:" + port + "/{3}&user={0}&password={1}&passport={2}");
            doc.Save(config);
            // Polls up to 50 times, 100 ms apart (about five seconds), until the server accepts a
            // TCP connection. If it never does, the loop ends without error and the test runs
            // anyway.
            for (int i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            File.WriteAllText(config, savedConfig);
            if (!server.HasExited) server.Kill();
            Directory.Delete(site, true);
        }

        [Fact]
        public void The_pages_print_calls_print_the_fetched_bill_and_report_an_unknown_one()
        {
            File.WriteAllText(Path.Combine(site, "Web", "kdPrint", "KD-T1.txt"), "快递单 KD-T1\n收件人: 张三");
            File.WriteAllText(Path.Combine(site, "Web", "kdPrint", "FH-T1.txt"), "发货单 FH-T1\n产品 P100 数量 10");
            // Printed text accumulates in Printer, so clearing it first lets the checks see only
            // this test's output.
            Printer.Clear();
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmExpressList form = Ui.Open<frmExpressList>(main, "快递单打印");
                form.btn_kdPrint("KD-T1.txt");
                form.btn_fhPrint("FH-T1.txt");
                string printed = Printer.Text();
                Assert.Contains("KD-T1", printed);
                Assert.Contains("FH-T1", printed);

                Printer.Clear();
                // For a bill the server does not have, the form raises a dialog that is answered
                // with OK, and nothing may be printed.
                Ui.Run(() => form.btn_kdPrint("KD-none.txt"), Ui.Press(DialogResult.OK));
                Assert.Equal("", Printer.Text().Trim());

                form.expressTemplateSet();
                // Pending messages are pumped so the template form is registered as an MDI child
                // before the check.
                Application.DoEvents();
                Assert.Contains(main.MdiChildren, f => f is frmExpressTamplate);
            }
        }
    }
}
