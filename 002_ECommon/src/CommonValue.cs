using System;
using System.Windows.Forms;

namespace E.Common
{
    /// <summary>
    /// The program's shared values.
    /// </summary>
    public class CommonValue
    {
        public static class Global
        {
            private static string _operaUser = "";
            private static string _passWord = "";
            private static string _dbLink = "";
            private static string _dbLinkName = "";
            private static string _operationLogPath = "";
            private static string _applicationPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            private static WebBrowser _currentWebbrowser;
            /// <summary>
            /// 当前操作员
            /// </summary>
            public static string OperaUser
            {
                set { _operaUser = value; }
                get { return _operaUser; }
            }
            public static string passWord
            {
                set { _passWord = value; }
                get { return _passWord; }
            }
            /// <summary>
            /// 数据库连接串 ("" until it is read from the settings)
            /// </summary>
            public static string DBLink
            {
                set { _dbLink = value; }
                get { return _dbLink; }
            }
            /// <summary>
            /// The settings name that LinksHelper.GetConnectionString last read its link from.
            /// </summary>
            public static string DBLinkName
            {
                set { _dbLinkName = value; }
                get { return _dbLinkName; }
            }
            /// <summary>
            /// 操作日志文件夹 ("" until it is read from the settings)
            /// </summary>
            public static string OperationLogPath
            {
                set { _operationLogPath = value; }
                get { return _operationLogPath; }
            }
            /// <summary>
            /// 程序所在文件夹, without a trailing separator
            /// </summary>
            public static string ApplicationPath
            {
                set { _applicationPath = value; }
                get { return _applicationPath; }
            }
            public static WebBrowser CurrentWebbrowser
            {
                set { _currentWebbrowser = value; }
                get { return _currentWebbrowser; }
            }
        }
    }
}
