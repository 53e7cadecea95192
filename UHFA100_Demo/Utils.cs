/*
 * WinForms helpers for a reader demo, with three groups of code that share no state. WMI lookups
 * fill a combo box with the serial ports in use; fixed number ranges fill the power combo boxes;
 * text is appended to a RichTextBox on its UI thread. The rest converts between hex text and byte
 * arrays. HexToASCII depends on HexStringToBinary, which needs its hex pairs separated by spaces.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace UHFA100_Demo
{
    class Utils
    {
        /// <summary>
        /// Binds the table from ComPortList, so the selected value is the port name, such as
        /// "COM5", and the shown text is "COM5(UHFA100-USB)".
        /// </summary>
        public static void GetComList(ComboBox cbox)
        {
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";
            cbox.DataSource = ComPortList();
        }
        /// <summary>
        /// Queries Win32_PnPEntity for devices reporting no configuration error. It keeps only
        /// those whose caption holds "(COM", and builds one CD/NM row for each. Progress for each
        /// port is written to WinConsole.
        /// </summary>
        public static DataTable ComPortList()
        {
            string Bt_addr;

            DataTable listDT = new DataTable();
            listDT.Columns.Add("CD");
            listDT.Columns.Add("NM");
            
            SelectQuery searchQuery = new SelectQuery("SELECT Caption, PNPDeviceID FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0 ");
            ManagementObjectSearcher searchProcedure = new ManagementObjectSearcher(searchQuery);

            if (searchProcedure != null)
            {
                foreach (ManagementObject item in searchProcedure.Get())
                {
                    DataRow drow;
                    string com = "";
                    object capObj = item.GetPropertyValue("Caption");
                    object pnpDeviceObj = item.GetPropertyValue("PNPDeviceID");                    
                    string caption = "";

                    try
                    {
                        if (capObj != null)
                        {
                            caption = capObj.ToString();
                        }
                    }
                    catch
                    {
                        continue;
                    }


                    try
                    {
                        // Takes the text from the last "(COM" and strips the brackets, so "USB
                        // Serial Device (COM5)" gives "COM5". With no match, LastIndexOf returns
                        // -1 and Substring throws; the empty catch leaves com empty, and the next
                        // check skips the device.
                        com = caption.Substring(caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                    }
                    catch
                    {
                    }
                    
                    if (com == string.Empty)
                    {
                        continue;
                    }

                    // Devices whose PNPDeviceID contains this run of zeros are left out of the
                    // list.
                    if (pnpDeviceObj.ToString().Contains("&000000000000"))
                    {
                        continue;
                    }

                    if (pnpDeviceObj.ToString().StartsWith("BTHENUM"))
                    {
                        // Splits the ID on '&' and takes six characters from index 6 of the fifth
                        // field. An ID with fewer fields or a shorter fifth field throws here,
                        // outside any try.
                        Bt_addr = "UHFA100-" + pnpDeviceObj.ToString().Split('&')[4].Substring(6, 6);
                    }
                    else
                    {
                        Bt_addr = "UHFA100-USB";
                    }

                    try
                    {
                        if (capObj.ToString().Contains("COM"))
                        {
                            WinConsole.WriteLine("PNPDeviceID: {0} ", pnpDeviceObj.ToString());
                            WinConsole.WriteLine("Caption: {0} ", capObj.ToString());
                            WinConsole.WriteLine("COM Port: {0} ", com);
                            WinConsole.WriteLine("BT Addr:  {0} ", Bt_addr);
                            WinConsole.WriteLine("");
                        }
                    }
                    catch
                    {

                    }

                    if(com != string.Empty)
                    {
                        drow = listDT.NewRow();
                        drow[0] = com;                        
                        drow[1] = string.Format("{0}({1})",com, Bt_addr);

                        // On an empty table InsertAt appends, so the first port lands at index 0.
                        // Each later port is inserted at index 1, which puts them after the first
                        // in reverse discovery order.
                        listDT.Rows.InsertAt(drow, 1);
                    }
                    

                }
                
            }

            return listDT;
        }


        /// <summary>
        /// Inserting each value at index 0 reverses the loop, so the list runs 30 down to 3. CD and
        /// NM hold the same number.
        /// </summary>
        public static void GetPowerStandardList(ComboBox cbox)
        {
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";

            DataTable listDT = new DataTable();
            listDT.Columns.Add("CD");
            listDT.Columns.Add("NM");

            
            for(int i = 3;i <= 30;i++)
			{
                DataRow drow = listDT.NewRow();
                drow[0] = i;
                drow[1] = i;

                listDT.Rows.InsertAt(drow, 0);
            }


         

            cbox.DataSource = listDT;
        }
        /// <summary>
        /// Same pattern as the standard list, giving 23 down to 10.
        /// </summary>
        public static void GetPowerShortList(ComboBox cbox)
        {
            cbox.ValueMember = "CD";
            cbox.DisplayMember = "NM";

            DataTable listDT = new DataTable();
            listDT.Columns.Add("CD");
            listDT.Columns.Add("NM");


            for (int i = 10; i <= 23; i++)
            {
                DataRow drow = listDT.NewRow();
                drow[0] = i;
                drow[1] = i;

                listDT.Rows.InsertAt(drow, 0);
            }




            cbox.DataSource = listDT;
        }



        /// <summary>
        /// Shorthand for the overload below using a regular font style.
        /// </summary>
        public static void AddText(RichTextBox rBox, System.Drawing.Color color, string text)
        {
            AddText(rBox, FontStyle.Regular, color, text);
        }


        public static void AddText(RichTextBox rBox, System.Drawing.FontStyle style
            , System.Drawing.Color color, string text)
        {
            
             // Invoke runs the block on the control's UI thread and waits for it, so callers on
             // worker threads can log safely.
             rBox.Invoke(new EventHandler(delegate
              {
                    
                  System.Drawing.Font font = new System.Drawing.Font(rBox.Font.Name, rBox.Font.Size, style);
                  // A zero-length selection at the end makes the following font and color apply
                  // only to the appended text.
                  rBox.SelectionStart = rBox.TextLength;
                  rBox.SelectionLength = 0;

                 
                  rBox.SelectionFont = font;
                  rBox.SelectionColor = color;

                  rBox.AppendText(text);
                  // Restores the default color so text typed or appended later doesn't inherit
                  // this color.
                  rBox.SelectionColor = rBox.ForeColor;

            
              }));
        }

        /// <summary>
        /// Reads two hex digits per byte, so "0A1F" gives {0x0A, 0x1F}. An odd final digit is
        /// dropped by the halving. Bad digits or null input make it return null.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            try
            {
                byte[] arr = new byte[hex.Length >> 1];

                for (int i = 0; i < arr.Length; ++i)
                {
                    string hexStr = hex.Substring(i * 2, 2);
                    arr[i] = byte.Parse(hexStr, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                }

                return arr;
            }
            catch
            {
                return null;
            }        
        }

        /// <summary>
        /// Removes spaces one at a time, so "A B C" becomes "ABC". The loop runs only while a space
        /// sits past index 0, so a string starting with a space, such as " A B", comes back
        /// unchanged.
        /// </summary>
        public static string StringSubGap(string Origin)
        {
            int pos = 0;
            string strResult;
            string strTemp;

            strResult = Origin;

            while (strResult.IndexOf(" ") > 0)
            {
                pos = strResult.IndexOf(" ");
                strTemp = strResult.Substring(0, pos);
               
                strTemp = strTemp + strResult.Substring(pos + 1, strResult.Length - pos - 1);
                strResult = strTemp;
            }

            return strResult;
        }
        /// <summary>
        /// Formats each byte as two uppercase hex digits joined by spaces, so {0x0A, 0xFF} gives
        /// "0A FF". Null input is caught and gives an empty string.
        /// </summary>
        public static string ByteToString(byte[] ids)
        {
            string result = string.Empty;
			try
			{
                foreach (byte id in ids)
                    result += string.Format("{0:X02} ", id);
                
                    return result.Trim();

            }
			catch
			{
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Unlike the array version, the trailing space is kept: 0x0A gives "0A ".
        /// </summary>
        public static string ByteToString(byte ids)
        {
            return string.Format("{0:X02} ", ids);


        }

        /// <summary>
        /// Splits the hex into pairs, parses them to bytes, and turns each byte into the character
        /// with that code. So "4142" becomes "41 42 ", then {65, 66}, then "AB". With an odd length
        /// the last single digit becomes its own byte.
        /// </summary>
        public static string HexToASCII(string hex)
        {
            string newstr = Regex.Replace(hex, ".{2}", "$0 ");
            byte[] data = HexStringToBinary(newstr);
            
            string dataValue = "";
            
            for (int i = 0; i < data.Length; i++)

            {
                dataValue = dataValue + data[i].ToString() + " ";
            }
            string[] singleData = dataValue.Trim().Split(' ');
            char[] charData = new char[singleData.Length];
            
            for(int i = 0;i < charData.Length;++i)

            {
                int value = Convert.ToInt32(singleData[i]);
                charData[i] = Convert.ToChar(value);
            }

            return new string(charData);
        }

        public static byte[] HexStringToBinary(string hexstring)
        {
            // Every space-separated token is parsed as base-16. A token above FF, or any non-hex
            // text, makes Convert.ToByte throw, and nothing here catches it.
            string[] tmpary = hexstring.Trim().Split(' ');
            
            Byte[] buff = new Byte[tmpary.Length];
            
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = Convert.ToByte(tmpary[i], 16);
                
            }
            
            return buff;
        }

    }
}
