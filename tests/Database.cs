/*
 * Runs a private database server process for the test run and points the program at it. Every test
 * class in the "database" collection shares it through an xUnit collection fixture. The
 * constructor starts the process and waits for its first output line, then writes an encrypted
 * connection string into Config.xml and resets the global link settings. Dispose clears pooled
 * connections, kills the process and removes its data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using E.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a new database and points the program's
    /// settings (Config.xml beside the tests) at it.
    /// </summary>
    public class Database : IDisposable
    {
        readonly Process standIn;
        public readonly string DataFolder;

        public Database()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // A fresh temporary folder per run holds the server's data; tests also write backup
            // and attach files there.
            DataFolder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            int port = FreePort();
            standIn = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", Path.Combine(dir, "SqlServerStandIn.exe"), port, DataFolder, Path.Combine(dir, "Express.sql")))
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, which is taken as readiness; no
            // further output is read.
            standIn.StandardOutput.ReadLine();

            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(dir, "Config.xml"));
            ((XmlElement)config.SelectSingleNode("//ConnectionString")).SetAttribute("value",
                Encrypt("Data Source=127.0.0.1," + port + ";Initial Catalog=Express;User ID=sa;Password=standin"));
            config.Save(Path.Combine(dir, "Config.xml"));
            Directory.CreateDirectory(Path.Combine(dir, "OperationLog"));
            CommonValue.Global.DBLink = "";
            CommonValue.Global.DBLinkName = "";
            CommonValue.Global.OperaUser = "tester";
        }

        /// <summary>
        /// Binding a loopback listener to port 0 lets the OS pick a free port, which is read and
        /// then released for the caller.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string Encrypt(string text)
        {
            // The same eight ASCII bytes serve as both the DES key and the IV.
            byte[] key = Encoding.ASCII.GetBytes("E.Common");
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, new DESCryptoServiceProvider().CreateEncryptor(key, key), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public void Dispose()
        {
            // Pooled connections are cleared before the kill, so no client connection is left on
            // the server when it stops.
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            if (!standIn.HasExited) standIn.Kill();
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<Database> { }
}
