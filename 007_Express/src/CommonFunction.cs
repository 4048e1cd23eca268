using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using E.Common;
using E.Model.common;
using ExcelDataReader;

namespace Express
{
    /// <summary>
    /// The front end's shared functions.
    /// </summary>
    public static class CommonFunction
    {
        /// <summary>
        /// 主窗体 (the MDI parent)
        /// </summary>
        public static Form frmMain;
        /// <summary>
        /// The Excel driver's connection format chosen for the next import.
        /// </summary>
        public static string Common_ExcelVer = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0";
        /// <summary>
        /// When the last message was shown; the forms' timers reset it to 就绪 after a while.
        /// </summary>
        public static DateTime DateTime_Remember = DateTime.Now;

        /// <summary>
        /// Shows a message: kind 0 information, 1 warning, 2 error. The timer is started so that the
        /// form can clear it.
        /// </summary>
        public static void addMsg(Timer timer, Label lab, int int_kind, string str_msg)
        {
            lab.Text = str_msg;
            lab.ForeColor = int_kind == 2 ? Color.Red : int_kind == 1 ? Color.Blue : Color.Black;
            DateTime_Remember = DateTime.Now;
            timer.Enabled = true;
        }

        /// <summary>
        /// Numbers the rows into the column (added as int when missing), from int_start on.
        /// </summary>
        public static void setRowNo(ref DataTable dt, int int_start, string str_columnName)
        {
            if (!dt.Columns.Contains(str_columnName))
                dt.Columns.Add(str_columnName, typeof(int));
            foreach (DataRow dr in dt.Rows)
                dr[str_columnName] = int_start++;
        }

        /// <summary>
        /// A row whose key column is filled starts a document: it becomes the group head (groupHead
        /// 1) with a new importGuid and the import time. The rows after it, whose key column is
        /// blank, take the head's values in the columns listed (separated by ';').
        /// </summary>
        public static void setRowsContent(ref DataTable dt, string str_keyColumn, string str_headColumns)
        {
            string[] columns = str_headColumns.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string importDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            DataRow head = null;
            foreach (DataRow dr in dt.Rows)
            {
                if (DBConvert.ToString(dr[str_keyColumn]).Trim() != "")
                {
                    head = dr;
                    dr["groupHead"] = 1;
                    dr["importGuid"] = Guid.NewGuid().ToString();
                    dr["importDate"] = importDate;
                }
                else if (head != null)
                {
                    foreach (string column in columns)
                        dr[column] = head[column];
                }
            }
        }

        /// <summary>
        /// Renames the columns named by each Key to its Value.
        /// </summary>
        public static void reSetColumnsName(ref DataTable dt, IList<m_keyValue> ilst_columnsName)
        {
            foreach (m_keyValue kv in ilst_columnsName)
            {
                string from = DBConvert.ToString(kv.Key), to = DBConvert.ToString(kv.Value);
                if (dt.Columns.Contains(from) && !dt.Columns.Contains(to))
                    dt.Columns[from].ColumnName = to;
            }
        }

        /// <summary>
        /// The conditions of a search form: an entry whose value is blank sets no condition.
        /// </summary>
        public static IList<m_condition> GetConditionByForm(IList<m_conditionByForm> ilst_conditionByForm)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            foreach (m_conditionByForm item in ilst_conditionByForm)
            {
                if (item.value == null || item.value.ToString().Trim() == "")
                    continue;
                ilst_condition.Add(new m_condition(item.key, item.value is string ? item.value.ToString().Trim() : item.value, item.type));
            }
            return ilst_condition;
        }

        /// <summary>
        /// Reads a workbook (.xls or .xlsx) into one table: the first row of a sheet names its
        /// columns, and the select list picks them: "[column]", "1 as name" or "'text' as name".
        /// Cells are read as text. str_sheet "A" reads every sheet, "" the first one.
        /// </summary>
        public static DataSet ImportFromExcel(string str_selectList, string str_fileName, string str_sheet)
        {
            List<string> items = new List<string>();
            foreach (Match m in Regex.Matches(str_selectList, @"\s*((?:\[[^\]]*\]|'(?:[^']|'')*'|[^,\['])+)\s*(,|$)"))
                if (m.Groups[1].Value.Trim() != "") items.Add(m.Groups[1].Value.Trim());

            DataTable dt = new DataTable("Sheet");
            object[] constants = new object[items.Count];
            for (int c = 0; c < items.Count; c++)
            {
                Match alias = Regex.Match(items[c], @"^(.*?)\s+as\s+(.+)$", RegexOptions.IgnoreCase);
                if (!alias.Success)
                {
                    dt.Columns.Add(items[c].Trim('[', ']'), typeof(string));
                    continue;
                }
                string constant = alias.Groups[1].Value.Trim();
                constants[c] = constant.StartsWith("'") ? (object)constant.Substring(1, constant.Length - 2).Replace("''", "'") : int.Parse(constant);
                dt.Columns.Add(alias.Groups[2].Value.Trim('[', ']'), constants[c].GetType());
            }

            using (FileStream stream = File.Open(str_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    Dictionary<string, int> header = new Dictionary<string, int>();
                    if (!reader.Read()) continue;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = CellText(reader.GetValue(i)).Trim();
                        if (name != "" && !header.ContainsKey(name)) header[name] = i;
                    }
                    while (reader.Read())
                    {
                        DataRow dr = dt.NewRow();
                        bool any = false;
                        for (int c = 0; c < items.Count; c++)
                        {
                            if (constants[c] != null)
                            {
                                dr[c] = constants[c];
                                continue;
                            }
                            int index;
                            if (!header.TryGetValue(dt.Columns[c].ColumnName, out index))
                                throw new ApplicationException("导入失败: 工作表[" + reader.Name + "]没有[" + dt.Columns[c].ColumnName + "]列!");
                            object value = index < reader.FieldCount ? reader.GetValue(index) : null;
                            if (value != null)
                            {
                                dr[c] = CellText(value);
                                any = true;
                            }
                        }
                        if (any) dt.Rows.Add(dr);
                    }
                } while (str_sheet == "A" && reader.NextResult());
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        private static string CellText(object value)
        {
            if (value == null) return "";
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                return dt.ToString(dt.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static void DownloadFile(string str_url, string str_fileName)
        {
            using (WebClient client = new WebClient())
                client.DownloadFile(str_url, str_fileName);
        }

        /// <summary>
        /// Opens the form as a child of the main form, with the given title.
        /// </summary>
        public static void OpenFormNone(Form frm, string str_title, Form frm_owner)
        {
            frm.Text = str_title;
            frm.MdiParent = frm_owner;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
    }
}
