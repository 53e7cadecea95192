// Stand-in for Microsoft Excel's interop (a host program that cannot run here): only what the
// program's import calls. The workbook is read with the ExcelDataReader package (.xlsx and .xls).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlDirection
    {
        xlDown = -4121
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// Every argument but Filename is ignored in this stub, and the whole workbook is read into
        /// memory through ExcelDataReader, whereas Excel itself honours options such as ReadOnly
        /// and Password.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook book = new Workbook();
            using (FileStream stream = File.OpenRead(Filename))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    Worksheet sheet = new Worksheet();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.GetValue(i);
                        sheet.rows.Add(row);
                    }
                    book.Worksheets.sheets.Add(sheet);
                } while (reader.NextResult());
            }
            return book;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets
    {
        internal readonly List<Worksheet> sheets = new List<Worksheet>();

        public object get_Item(object Index)
        {
            // Only a 1-based numeric index works in this stub; a sheet name, which Excel also
            // accepts, fails in Convert.ToInt32.
            return sheets[Convert.ToInt32(Index) - 1];
        }
    }

    public class Worksheet
    {
        internal readonly List<object[]> rows = new List<object[]>();

        /// <summary>The sheet's columns; [n, Type.Missing] is column n.</summary>
        public Range Columns
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = Cell(Cell1), last = Cell(Cell2);
            return new Range(this, first.row1, first.col1, last.row1, last.col1);
        }

        private Range Cell(object cell)
        {
            if (cell is Range) return (Range)cell;
            // Only a single-cell address such as "B3", or a Range, is understood in this stub; an
            // area address like "A1:C5", which Excel accepts, fails the pattern and then makes
            // int.Parse throw.
            Match m = Regex.Match(cell.ToString().ToUpper(), @"^([A-Z]+)(\d+)$");
            int col = 0;
            foreach (char c in m.Groups[1].Value) col = col * 26 + c - 'A' + 1;
            return new Range(this, int.Parse(m.Groups[2].Value), col, int.Parse(m.Groups[2].Value), col);
        }

        internal object Value(int row, int col)
        {
            object value = row <= rows.Count && col <= rows[row - 1].Length ? rows[row - 1][col - 1] : null;
            if (value is string && ((string)value).Length == 0) return null;
            if (value is DateTime) return ((DateTime)value).ToOADate();
            if (value is int || value is float) return Convert.ToDouble(value);
            return value;
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int row1, col1, row2, col2;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
        }

        /// <summary>On a range of whole columns, [n, Type.Missing] is its n-th column.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (ColumnIndex == Type.Missing)
                    return new Range(sheet, row1, col1 + Convert.ToInt32(RowIndex) - 1, row2, col1 + Convert.ToInt32(RowIndex) - 1);
                int r = row1 + Convert.ToInt32(RowIndex) - 1, c = col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        public Range Cells
        {
            get { return this; }
        }

        /// <summary>From a filled cell, the last filled cell before the first blank; from a blank cell,
        /// the next filled cell below (or the last row).</summary>
        public Range get_End(XlDirection Direction)
        {
            int r = row1;
            if (sheet.Value(r, col1) != null && sheet.Value(r + 1, col1) != null)
                while (sheet.Value(r + 1, col1) != null) r++;
            else
                for (r++; r < 1048576 && sheet.Value(r, col1) == null && r <= sheet.rows.Count; r++) { }
            r = Math.Min(r, 1048576);
            return new Range(sheet, r, col1, r, col1);
        }

        /// <summary>A single cell's value, or a 1-based object[rows, columns] for a larger range.</summary>
        public object Value2
        {
            get
            {
                if (row1 == row2 && col1 == col2) return sheet.Value(row1, col1);
                Array values = Array.CreateInstance(typeof(object), new[] { row2 - row1 + 1, col2 - col1 + 1 }, new[] { 1, 1 });
                for (int r = row1; r <= row2; r++)
                    for (int c = col1; c <= col2; c++)
                        values.SetValue(sheet.Value(r, c), r - row1 + 1, c - col1 + 1);
                return values;
            }
        }
    }
}
