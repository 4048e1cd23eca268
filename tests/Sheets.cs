/*
 * Builds a minimal .xlsx in a randomly named temp file and returns its path. The worksheet XML is
 * assembled row by row. It is then written into a new zip archive together with the four package
 * parts that lead to it.
 */
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace Tests
{
    /// <summary>
    /// Writes a one-sheet .xlsx workbook: text cells are inline strings, numbers stay numbers.
    /// </summary>
    public static class Sheets
    {
        public static string Xlsx(params object[][] rows)
        {
            // A random name means ZipFile.Open in Create mode does not meet an existing file.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.AppendFormat("<row r=\"{0}\">", r + 1);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Column letters come from the index, so c = 2 in row index 0 gives C1.
                    string cell = (char)('A' + c % 26) + (c >= 26 ? "" : "") + (r + 1);
                    // Indexes 26 to 51 get a two-letter name, so c = 27 gives AB.
                    if (c >= 26) cell = "A" + (char)('A' + c - 26) + (r + 1);
                    object v = rows[r][c];
                    // A null value leaves the cell out, so the row has a gap there.
                    if (v == null) continue;
                    // Strings are escaped for XML, so & or < in a value cannot break the sheet.
                    // Other values are written with the invariant culture, so 1.5 stays 1.5
                    // whatever the local decimal separator.
                    if (v is string)
                        sheet.AppendFormat("<c r=\"{0}\" t=\"inlineStr\"><is><t>{1}</t></is></c>", cell, SecurityElement.Escape((string)v));
                    else
                        sheet.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<c r=\"{0}\"><v>{1}</v></c>", cell, v);
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                // The content types, the root relationship, the workbook and the workbook's
                // relationship lead a reader from the package root to sheet1.xml.
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Part(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Part(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Part(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
            return file;
        }

        static void Part(ZipArchive zip, string name, string xml)
        {
            // UTF8Encoding(false) writes no byte-order mark ahead of the XML declaration.
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
        }
    }
}
