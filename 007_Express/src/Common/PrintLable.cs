/*
 * Turns the rows of a DataTable into text labels and prints them. SendFileToPrintLab builds one
 * page string for each copy of each row from a template file, then passes the whole list to
 * PrintPages, which prints it as one document with one string per page. A failure at any step,
 * from reading the template to printing, comes back as a failed m_dbResult carrying the exception
 * message instead of as an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using E.Common;

namespace Express.Common
{
    /// <summary>
    /// Prints labels: each row fills the label template of its kind (Templates\&lt;kind&gt;.txt beside
    /// the program), its columns replacing the placeholders they are mapped to; the column mapped
    /// to %copie% says how many copies of the label are printed.
    /// </summary>
    public static class PrintLable
    {
        public static m_dbResult SendStringToPrintLab(DataTable dt, IList<mm_keyValue> ilst_replace, string str_printerName, string str_labKind)
        {
            // Same work and same result as SendFileToPrintLab.
            return SendFileToPrintLab(dt, ilst_replace, str_printerName, str_labKind);
        }

        public static m_dbResult SendFileToPrintLab(DataTable dt, IList<mm_keyValue> ilst_replace, string str_printerName, string str_labKind)
        {
            try
            {
                // A missing template file throws here, and the catch below turns that into a
                // failed result before anything is printed.
                string template = File.ReadAllText(Path.Combine(Path.Combine(CommonValue.Global.ApplicationPath, "Templates"), str_labKind + ".txt"));
                List<string> pages = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    string label = template;
                    int copies = 1;
                    foreach (mm_keyValue kv in ilst_replace)
                    {
                        // kv.key names the column to read; a column name the table lacks throws
                        // and fails the whole call.
                        string value = DBConvert.ToString(dr[DBConvert.ToString(kv.key)]);
                        // Mappings are applied in list order to the growing label, so a column
                        // value that contains a later placeholder is replaced too.
                        label = label.Replace(DBConvert.ToString(kv.value), value);
                        // The copy count comes from the raw column value. If several mappings
                        // target %copie%, the last one wins.
                        if (DBConvert.ToString(kv.value) == "%copie%")
                            copies = DBConvert.ToInt32(value);
                    }
                    // A copy count of 0 or less adds no pages for that row. For example, two rows
                    // with counts 3 and 1 give 4 pages.
                    for (int i = 0; i < copies; i++)
                        pages.Add(label);
                }
                PrintPages(pages, str_printerName, str_labKind);
                // The count returned is the number of pages sent, so an empty table returns
                // success with 0.
                return new m_dbResult(true, pages.Count);
            }
            catch (Exception ex)
            {
                // All errors, the printer check in PrintPages included, end here as a false result
                // with the message.
                return new m_dbResult(false, ex.Message);
            }
        }

        /// <summary>
        /// Prints each text as one page on the printer (its default printer when the name is "").
        /// </summary>
        public static void PrintPages(IList<string> pages, string str_printerName, string str_documentName)
        {
            using (PrintDocument doc = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                // An empty name keeps PrintDocument's default printer.
                if (str_printerName != "")
                    doc.PrinterSettings.PrinterName = str_printerName;
                if (!doc.PrinterSettings.IsValid)
                    throw new ApplicationException("打印机[" + str_printerName + "]不可用!");
                doc.DocumentName = str_documentName;
                // StandardPrintController prints without showing a progress dialog.
                doc.PrintController = new StandardPrintController();
                int index = 0;
                doc.PrintPage += (sender, e) =>
                {
                    e.Graphics.DrawString(pages[index], font, Brushes.Black, e.MarginBounds);
                    // Moves to the next text and asks for another page while any remain. With 3
                    // texts, index goes 1, 2, 3 and HasMorePages is true, true, false. Each text
                    // is drawn only within the margins of its own page and never flows onto the
                    // next one.
                    e.HasMorePages = ++index < pages.Count;
                };
                // Without this guard, an empty list would make the handler read pages[0] and
                // throw.
                if (pages.Count > 0)
                    doc.Print();
            }
        }
    }
}
