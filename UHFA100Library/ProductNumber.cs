/*
 * Fills WinForms combo boxes with fixed lists of code/name pairs. Each static method builds a new
 * two-column DataTable in memory, adds its rows in a set order and binds the table to the given
 * ComboBox. The box shows the NM column and reports the CD column as its value. There is no shared
 * state between the methods, and they can be called in any order.
 */
using System.Windows.Forms;
using System.Data;

namespace UHFA100Library
{
    public class ProductNumber
    {
        public static void GetModelList(ComboBox cbox)
        {
            // These names must match the CD and NM columns added below. They are set before
            // DataSource so that binding uses them as soon as the table is assigned.
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";

            DataTable dt = new DataTable();
            // The columns are added without a type, so both hold strings, and SelectedValue comes
            // back as a string such as "U2".
            dt.Columns.Add("CD");
            dt.Columns.Add("NM");

            DataRow dr = dt.NewRow();

            dr[0] = "U2";
            dr[1] = "U2(NL-RM2000)";
            // Passing indexes 0, 1, 2 and so on in turn places each row at the end, so the list
            // shows rows in the order they are written.
            dt.Rows.InsertAt(dr, 0);

            dr = dt.NewRow();
            dr[0] = "B1";
            dr[1] = "B1(NL-RM2000)+1D";
            dt.Rows.InsertAt(dr, 1);

            dr = dt.NewRow();
            dr[0] = "B2";
            dr[1] = "B2(NL-RM2000)+2D";
            dt.Rows.InsertAt(dr, 2);


            dr = dt.NewRow();
            dr[0] = "A0";
            dr[1] = "A0(RS-500IB)";
            dt.Rows.InsertAt(dr, 3);

            dr = dt.NewRow();
            dr[0] = "A1";
            dr[1] = "A1(RS-500IB)+1D";
            dt.Rows.InsertAt(dr, 4);


            dr = dt.NewRow();
            dr[0] = "A2";
            dr[1] = "A2(RS-500IB)+2D";
            dt.Rows.InsertAt(dr, 5);

            // Assigning a freshly built table replaces any list the box was bound to before, so a
            // second call resets the items instead of adding to them.
            cbox.DataSource = dt;
        }

        public static void GetCountryList(ComboBox cbox)
        {
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";

            DataTable dt = new DataTable();
            dt.Columns.Add("CD");
            dt.Columns.Add("NM");

            DataRow dr = dt.NewRow();

            dr[0] = "KC";
            dr[1] = "KOREA";
            dt.Rows.InsertAt(dr, 0);

            dr = dt.NewRow();
            dr[0] = "FC";
            dr[1] = "FCC";
            dt.Rows.InsertAt(dr, 1);

            dr = dt.NewRow();
            dr[0] = "CE";
            dr[1] = "EUROPE";
            dt.Rows.InsertAt(dr, 2);

            dr = dt.NewRow();
            dr[0] = "SR";
            dr[1] = "CHINA";
            dt.Rows.InsertAt(dr, 3);

            dr = dt.NewRow();
            dr[0] = "ID";
            dr[1] = "SINGAPORE";
            dt.Rows.InsertAt(dr, 4);

            dr = dt.NewRow();
            dr[0] = "JP";
            dr[1] = "JAPAN";
            dt.Rows.InsertAt(dr, 5);

            cbox.DataSource = dt;
        }

        /// <summary>
        /// Each year is stored under a one-letter code, so picking "2016" makes SelectedValue "C".
        /// </summary>
        public static void GetYearList(ComboBox cbox)
        {
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";

            DataTable dt = new DataTable();

            dt.Columns.Add("CD");
            dt.Columns.Add("NM");

            DataRow dr = dt.NewRow();

            dr[0] = "A";
            dr[1] = "2014";
            dt.Rows.InsertAt(dr, 0);

            dr = dt.NewRow();
            dr[0] = "B";
            dr[1] = "2015";
            dt.Rows.InsertAt(dr, 1);

            dr = dt.NewRow();
            dr[0] = "C";
            dr[1] = "2016";
            dt.Rows.InsertAt(dr, 2);

            dr = dt.NewRow();
            dr[0] = "D";
            dr[1] = "2017";
            dt.Rows.InsertAt(dr, 3);

            cbox.DataSource = dt;
        }

        /// <summary>
        /// The codes here are the digit strings "0" to "3", not integers, so callers reading
        /// SelectedValue have to compare it as a string.
        /// </summary>
        public static void GetCustomerList(ComboBox cbox)
        {
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";

            DataTable dt = new DataTable();
            dt.Columns.Add("CD");
            dt.Columns.Add("NM");

            DataRow dr = dt.NewRow();

            dr[0] = "0";
            dr[1] = "일반용";
            dt.Rows.InsertAt(dr, 0);

            dr = dt.NewRow();
            dr[0] = "1";
            dr[1] = "NORTHWIND(미국)";
            dt.Rows.InsertAt(dr, 1);

            dr = dt.NewRow();
            dr[0] = "2";
            dr[1] = "기관A";
            dt.Rows.InsertAt(dr, 2);

            dr = dt.NewRow();
            dr[0] = "3";
            dr[1] = "기관B";
            dt.Rows.InsertAt(dr, 3);

            cbox.DataSource = dt;
        }


    }
}
