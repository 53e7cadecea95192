/*
 * Builds a minimal xlsx package by hand as a zip archive. It holds content types, the package and
 * workbook relationships, a workbook naming one sheet, and that sheet, each added as one entry
 * containing one XML string.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Tests
{
    /// <summary>Writes a one-sheet .xlsx whose column B holds the given texts.</summary>
    public static class Workbook
    {
        /// <summary>
        /// Row i+1 gets its own number in column A and text i in column B as inline strings, so no
        /// shared-strings part is needed; Write(p, "UID", "X") gives rows 1 and 2 with B1 = UID and
        /// B2 = X.
        /// </summary>
        public static void Write(string path, params string[] columnB)
        {
            // ZipFile.Open in Create mode fails on an existing file, so any earlier copy is
            // removed first.
            File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Add(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add(zip, "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                    + string.Concat(columnB.Select((text, i) => string.Format("<row r=\"{0}\"><c r=\"A{0}\" t=\"inlineStr\"><is><t>{0}</t></is></c><c r=\"B{0}\" t=\"inlineStr\"><is><t>{1}</t></is></c></row>", i + 1, text)))
                    + "</sheetData></worksheet>");
            }
        }

        static void Add(ZipArchive zip, string name, string xml)
        {
            // Disposing the writer flushes and closes the entry stream; in Create mode only one
            // entry can be open at a time.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                writer.Write(xml);
        }
    }
}
