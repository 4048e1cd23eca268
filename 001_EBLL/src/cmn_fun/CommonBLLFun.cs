/*
 * Shared helpers for the business layer: error logging, operation logging and thin wrappers over
 * CommonDALFun. The error and operation loggers first find their caller through a StackTrace. They
 * take frame 1 and format it as DeclaringType.Name:Name, falling back to UnKnow. Error entries go
 * to dal_operationErrLog. Operation entries are serialized with JSONSerializer, tagged with
 * CommonValue.Global.OperaUser, and appended to a per-day XML file under the application path. The
 * database wrappers pass their arguments straight to CommonDALFun and rethrow whatever it throws.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using System.IO;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;
using System.Reflection;

using E.Model.common;

using E.DAL.cmn_fun;
using E.Common;
using E.DAL;

namespace E.BLL.cmn_fun
{
    /// <summary>
    /// 服务层共用方法
    /// </summary>
    public class CommonBLLFun
    {

        /// <summary>
        /// 写服务器运行错误日志,调用AddOperationErrLog(string str_model,string str_desc)
        /// </summary>
        public static void AddOperationErrLog(string str_desc)
        {
            // This fallback name is kept when the stack lookup fails or yields no method.
            string ss_Model = "UnKnow";
            try
            {
                //调用para
                StackTrace my = new StackTrace(true);
                // Frame 0 is this method, so frame 1 is the business method that called it, for
                // example bll_user:Delete; any wrapper inserted in between would be logged
                // instead.
                MethodBase method = my.GetFrame(1).GetMethod();
                if (method != null)
                {
                    ss_Model = method.DeclaringType.Name + ":" + method.Name;
                }
            }
            catch (Exception)
            {

            }
            // This runs even when the stack lookup failed, because the empty catch above swallows
            // any error from it.
            AddOperationErrLog(ss_Model, str_desc);

        }


        /// <summary>
        /// Writes the entry through a new dal_operationErrLog on each call; no stack or file work
        /// happens in this overload.
        /// </summary>
        public static void AddOperationErrLog(string str_model, string str_desc)
        {
            dal_operationErrLog oprationLog = new dal_operationErrLog();
            oprationLog.Add(str_model, str_desc);

        }





        /// <summary>
        /// 写操作日志,xml文件，文件名：sys_opera_report-yyyy-MM-dd.xml
        /// </summary>
        public static void AddOperationLog(object obj_operaMsg)
        {
            string ss_Model = "UnKnow";
            try
            {
                //调用para
                StackTrace my = new StackTrace(true);
                // Uses the same caller lookup as AddOperationErrLog. It must stay in this method,
                // because moving it into a helper would shift the frame and log the helper's name.
                MethodBase method = my.GetFrame(1).GetMethod();
                if (method != null)
                {
                    ss_Model = method.DeclaringType.Name + ":" + method.Name;
                }
            }
            catch (Exception)
            {

            }
            try
            {
                // The argument is serialized whole, so a list passed here becomes one JSON value;
                // the acting user is read from CommonValue.Global.OperaUser.
                AddOperationLog(ss_Model, JSONSerializer.ToJSON(obj_operaMsg), CommonValue.Global.OperaUser);
            }
            catch (Exception)
            {
                throw;
            }
            
        }




        /// <summary>
        /// 写操作日志,xml文件，文件名：sys_opera_report-yyyy-MM-dd.xml
        /// </summary>
        public static void AddOperationLog(IList<object> ilst_operaMsg)
        {
            // Overload resolution picks this method only for arguments typed as IList<object>;
            // IList<int>, IList<string> and IList<m_packlist> do not convert to that type and go
            // to the object overload.
            string ss_Model = "UnKnow";
            try
            {
                //调用para
                StackTrace my =new StackTrace(true) ;
                MethodBase method = my.GetFrame(1).GetMethod();
                if (method != null)
                {
                    ss_Model = method.DeclaringType.Name + ":" + method.Name;
                }
            }
            catch (Exception)
            {

            }
            try
            {
                StringBuilder ssb = new StringBuilder();
                foreach (object oj in ilst_operaMsg)
                {
                    // Each item is serialized on its own and prefixed with ||, so two items give
                    // ||first||second, and an empty list gives an empty message.
                    ssb.Append("||"+JSONSerializer.ToJSON(oj));
                }
                AddOperationLog(ss_Model, ssb.ToString(), CommonValue.Global.OperaUser);
            }
            catch (Exception)
            {
                // A failure while serializing or writing is logged under the caller's name with a
                // fixed description, then rethrown.
                AddOperationErrLog(ss_Model,"解析操作日志出错");
                throw;
            }
        }




        /// <summary>
        /// 写操作日志,xml文件，文件名：sys_opera_report-yyyy-MM-dd.xml
        /// </summary>
        public static void AddOperationLog(string str_model, string str_operaMsg, string str_creator)
        {

            // Taken once so that the file name and the DateTime element share the same moment;
            // this is local time, not UTC.
            string ss_curdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The first ten characters are the yyyy-MM-dd part, which gives one file per day. The
            // value of GetOperationLogPath is joined to the file name with no separator, so it
            // must end with one for the file to land inside that folder.
            string ss_logPath = CommonValue.Global.ApplicationPath + "\\" +
                               dal_operationLog.GetOperationLogPath() + "sys_opera_report-" + ss_curdate.Substring(0, 10) + ".xml";

            FileInfo fi = new FileInfo(ss_logPath);
            // A missing day file is created holding only an empty operalog root, so the load below
            // always finds the root element.
            if (!fi.Exists)
            {
                XmlDocument xmlDocNew = new XmlDocument();
                XmlElement xmlMainNEW = xmlDocNew.CreateElement("operalog");
                xmlDocNew.AppendChild(xmlMainNEW);
                xmlDocNew.Save(ss_logPath);
            }

            // The whole day file is loaded and rewritten on every call, so the cost grows with the
            // number of lines already logged that day.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(ss_logPath);
            XmlNode xmlMain = xmlDoc.SelectSingleNode("operalog");

            // Each entry is one LogLine with DateTime, UserName, Model and Msg children, in that
            // order.
            XmlElement xmlLine = xmlDoc.CreateElement("LogLine");

            XmlElement xmlDatetime = xmlDoc.CreateElement("DateTime");
            xmlDatetime.InnerText = ss_curdate.ToString();
            xmlLine.AppendChild(xmlDatetime);

            XmlElement xmlUseName = xmlDoc.CreateElement("UserName");
            xmlUseName.InnerText = str_creator;
            xmlLine.AppendChild(xmlUseName);

            XmlElement xmlModule = xmlDoc.CreateElement("Model");
            xmlModule.InnerText = str_model;
            xmlLine.AppendChild(xmlModule);

            XmlElement xmlMsg = xmlDoc.CreateElement("Msg");
            xmlMsg.InnerText = str_operaMsg;
            xmlLine.AppendChild(xmlMsg);

            xmlMain.AppendChild(xmlLine);
            // Saving over the same path stores the appended line.
            xmlDoc.Save(ss_logPath);
        }

        #region 通用方法
        // 通用方法
        /// <summary>
        /// 执行查询，返回DataTable对象
        /// sql中的变量格式采用@v1,@v2,@v3...,对应顺序为IList，IList对象是无序的，所以要长度和格式都要一致
        /// </summary>
        public static DataTable ExecuteForDataTable(string str_sql, IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Forwards unchanged to CommonDALFun.ExecuteForDataTable; unlike the entity
                // wrappers, this writes nothing to the error log on failure.
                return CommonDALFun.ExecuteForDataTable(str_sql, ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                throw ex  ;
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="ilist_sqlAndParamsList">多条SQL语句</param>		
        public static m_sqlTransReturn ExecuteSqlTran(IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList)
        {
            try
            {
                // Passed straight to CommonDALFun; the m_sqlTransReturn comes back without being
                // examined.
                return CommonDALFun.ExecuteSqlTran(ilist_sqlAndParamsList, ilst_extendSqlList);
            }
            catch (Exception ex)
            {
                throw ex  ;
            }

        }


       
        /// <summary>
        /// This overload also takes a main statement, its parameters and str_foreighKey; how these
        /// relate to the statement list is decided in CommonDALFun.
        /// </summary>
        public static m_sqlTransReturn ExecuteSqlTran(string str_mainSql, IList<m_keyValue>ilst_mainParm, string str_foreighKey, IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList)
        {
            try
            {
                return CommonDALFun.ExecuteSqlTran(str_mainSql, ilst_mainParm, str_foreighKey, ilist_sqlAndParamsList, ilst_extendSqlList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// 执行sql，sql语句均在master中执行，未来数据库list功能在此功能上进行
        /// </summary>
        public static int DataBaseRunSql(string str_sql)
        {
            try
            {
                // Forwarded as is; no error-log entry is written here when the call throws.
                return CommonDALFun.DataBaseRunSql(str_sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 附加数据库【附加数据库语法】exec sp_attach_db @dbname = N'数据库名', 
        /// @filename1 = N'数据库mdf文件', 
        /// @filename2=N'数据库ldf文件' 
        /// </summary>
        /// <param name="str_DataBaseName">附加数据库名</param>
        /// <param name="str_DataBase_MDF">附加数据库MDF文件名</param>
        /// <param name="str_DataBase_LDF">附加数据库LDF文件名</param>
        public static int AttachDataBase(string str_DataBaseName, string str_DataBase_MDF, string str_DataBase_LDF)
        {
            try
            {
                // The database name and file names reach CommonDALFun.AttachDataBase unchanged.
                return CommonDALFun.AttachDataBase(str_DataBaseName, str_DataBase_MDF, str_DataBase_LDF);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 分离数据库[@dbname='数据库名'时 ，on更新正在连接的，需要输入指定的数据库名]
        /// </summary>
        /// <param name="str_DataBaseName">待分离的数据库名</param>
        public static int DetachDatabase(string str_DataBaseName)
        {
            try
            {
                return CommonDALFun.DetachDatabase(str_DataBaseName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="str_DataBaseName">待备份数据库名</param>
        /// <param name="str_DataBaseOfBackupPath">备份数据库目录</param>
        /// <param name="str_DataBaseOfBackupName">备份数据库名</param>
        /// <returns></returns>
        public static int BackupDataBase(string str_DataBaseName, string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
        {
            try
            {
                // Returns the int from CommonDALFun unchanged.
                return CommonDALFun.BackupDataBase(str_DataBaseName, str_DataBaseOfBackupPath, str_DataBaseOfBackupName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 替换数据库
        /// </summary>
        /// <param name="str_DataBaseName">待替换数据库名</param>
        /// <param name="str_DataBaseOfBackupPath">备份数据库目录</param>
        /// <param name="str_DataBaseOfBackupName">备份数据库名</param>
        /// <returns></returns>
        public static int ReplaceDataBase(string str_DataBaseName, string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
        {
            try
            {
                return CommonDALFun.ReplaceDataBase(str_DataBaseName,str_DataBaseOfBackupPath,str_DataBaseOfBackupName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据库list
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetDatabaseList(string str_conn)
        {
            try
            {
                // Returns the list built by CommonDALFun; nothing is cached at this layer.
                return CommonDALFun.GetDatabaseList(str_conn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
