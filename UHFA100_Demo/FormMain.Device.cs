/*
 * Handles the form's device controls. Each event handler reads values from the UI, checks some of
 * them, and passes a command to the shared A100 object. Results and errors go to rich text boxes
 * or message boxes. Besides single commands, the code exports the inventory list to a tab- or
 * comma-delimited file and imports target IDs from column B of an Excel sheet. It also rewrites an
 * EPC on a background thread through a fixed chain of synchronous calls: select by old EPC, read
 * the TID prefix, read the full TID, select by TID, then write the new PC word and EPC. When any
 * step fails, the chain sends a zero-length EPC select and stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using UHFA100Library;
using Microsoft.Win32;
using UHFA100_Demo.Properties;
using System.Runtime.Remoting.Messaging;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;


namespace UHFA100_Demo
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void button_test_wild_Click(object sender, EventArgs e)
        {
        }

        private void button_inventory_timeout_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Non-numeric text is swallowed by the empty catch, so the button does nothing.
                int timeout = int.Parse(textBox_inventory_timeout.Text);
                // Values of 65000 or more are dropped without any message, so the device keeps its
                // previous timeout.
                if (timeout < 65000)
                    A100.SetInventoryTimeout(timeout);
            }
            catch
            {
            }
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog s = new SaveFileDialog();
                // FilterIndex is 1-based, so index 1 is the tab-delimited entry and anything else
                // is treated as CSV.
                s.Filter = "Text File(Tab Delimited) (*.txt) |*.txt|CSV File(Comma Delimited) (*.csv)|*.csv";
                if (s.ShowDialog() == DialogResult.OK)
                {
                    FileStream fs = new FileStream(s.FileName, System.IO.FileMode.Create, FileAccess.ReadWrite);
                    // Encoding.Default writes in the system's ANSI code page, not UTF-8.
                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);

                    // Takes columns 2, 4 and 5 of each inventory row, so the list view must have
                    // at least six columns. A shorter row throws, and the catch below shows the
                    // message.
                    foreach (ListViewItem item in dsmListView_ivt.Items)
                    {
                        string epc = item.SubItems[2].Text;
                        string count = item.SubItems[4].Text;
                        string rssi = item.SubItems[5].Text;

                        // In CSV mode the EPC and count are written as ="..." formulas, so a
                        // spreadsheet keeps them as text. This preserves leading zeros and long
                        // hex strings. RSSI is written as a plain value.
                        if (s.FilterIndex.Equals(1))
                            sw.WriteLine(epc + "\t" + count + "\t" + rssi);
                        else
                            sw.WriteLine("=\"" + epc + "\",=\"" + count + "\"," + rssi);
                    }
                    sw.Flush();
                    // Closing the FileStream ends the file after the explicit flush. If an
                    // exception is thrown in the loop, the stream is left open.
                    fs.Close();

                    MessageBox.Show("Complete file created.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Releases one COM reference with Marshal.ReleaseComObject and then forces a garbage
        /// collection in the finally block. The collection runs whether or not the release throws.
        /// </summary>
        private static void ReleaseExcelObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    Marshal.ReleaseComObject(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                obj = null;
                throw ex;
            }
            finally
            {
                GC.Collect();
            }
        }

        private void button_bt_reset_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first because the Bluetooth factory reset is sent to the
            // device as soon as the user agrees.
            if (MessageBox.Show("Do you want to run ?", "Bluetooth Factory Reset", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                A100.BluetoothFactoryReset();
            }     
        }
        /// <summary>
        /// Prefills a 7-word write at word offset 1. The sample is 28 hex characters, which equals
        /// 7 × 4 and so passes the length check in button_selectTarget_Click. Its first word 3000
        /// has the same form as the PC word built in Select_write for a 6-word EPC: 6 &lt;&lt; 3 =
        /// 0x30, followed by 00.
        /// </summary>
        private void button_7words_Click(object sender, EventArgs e)
        {
            string data = "3000111122223333444455556666";
            textBox_BlockOffset.Text = "1";
            textBox_BlockCount.Text = "7";

            rTB_write.Clear();
            Utils.AddText(rTB_write, Color.Blue, data);
        }

        /// <summary>
        /// Builds a 31-word sample: "F000" followed by "0001" through "0030". That is 4 + 30 × 4 =
        /// 124 hex characters, or 31 words. F000 matches the PC-word pattern for 30 words, since 30
        /// &lt;&lt; 3 = 0xF0.
        /// </summary>
        private void button_31words_Click(object sender, EventArgs e)
        {
            string data = "F000";
            for (int i = 1; i < 31; i++)
            {
                data = data + string.Format("{0:0000}", i);
            }
            textBox_BlockOffset.Text = "1";
            textBox_BlockCount.Text = "31";

            rTB_write.Clear();
            Utils.AddText(rTB_write, Color.Blue, data);
        }

        private void button_cw_on_Click(object sender, EventArgs e)
        {
            A100.CarrierOn();
        }

        private void button_cw_off_Click(object sender, EventArgs e)
        {
            A100.CarrierOff();
        }

        /// <summary>
        /// Each of the five combo boxes must have a selection whose text is an AccessPermissionType
        /// name. Otherwise Enum.Parse (or the null SelectedItem) throws, and nothing here catches
        /// it.
        /// </summary>
        private void button_mem_lock_Click(object sender, EventArgs e)
        {
            UHFA100API.AccessPermissionType killPermission = (UHFA100API.AccessPermissionType)Enum.Parse(typeof(UHFA100API.AccessPermissionType), comboBox_mem_killpwd.SelectedItem.ToString());
            UHFA100API.AccessPermissionType accessPermission = (UHFA100API.AccessPermissionType)Enum.Parse(typeof(UHFA100API.AccessPermissionType), comboBox_mem_accesspwd.SelectedItem.ToString());
            UHFA100API.AccessPermissionType epcPermission = (UHFA100API.AccessPermissionType)Enum.Parse(typeof(UHFA100API.AccessPermissionType), comboBox_mem_epc.SelectedItem.ToString());
            UHFA100API.AccessPermissionType tidPermission = (UHFA100API.AccessPermissionType)Enum.Parse(typeof(UHFA100API.AccessPermissionType), comboBox_mem_tid.SelectedItem.ToString());
            UHFA100API.AccessPermissionType userPermission = (UHFA100API.AccessPermissionType)Enum.Parse(typeof(UHFA100API.AccessPermissionType), comboBox_mem_user.SelectedItem.ToString());

            string pwd = textBox_accesspwd_lock.Text;

            // The output boxes are cleared before the call so they show only what this lock
            // command produces.
            rTB_error.Clear();
            rTB_read.Clear();

            A100.LockTag(killPermission, accessPermission, epcPermission, tidPermission, userPermission, pwd);
        }

        private void button_mem_kill_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tbcFunctions_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F12 toggles the serial number tab, which is only added when exactly five
            // tabs are shown and only removed when exactly six are shown.
            if (e.KeyData == (Keys.F12 | Keys.Shift | Keys.Control))
            {
                if (tbcFunctions.TabPages.Count == 5)
                {
                    tbcFunctions.TabPages.Add(tbpSerialNumber);
                }
                else if (tbcFunctions.TabPages.Count == 6) tbcFunctions.TabPages.Remove(tbpSerialNumber);
            }
        }
        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            A100.FactoryReset();
        }

        private void btnSNget_Click(object sender, EventArgs e)
        {
            A100.ReportSerialNumber();
        }

        private void radioButton_menu_enable_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_menu_enable.Checked)
                A100.SetMenuEnable(true);
        }

        private void radioButton_menu_disable_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_menu_disable.Checked)
                A100.SetMenuEnable(false);
        }

        /// <summary>
        /// Checks the offset, the word count and the hex data before sending a select. The data
        /// must be exactly wordLength × 4 hex characters after gaps are removed, so 2 words need 8
        /// characters.
        /// </summary>
        private void button_selectTarget_Click(object sender, EventArgs e)
        {
            UHFA100API.MemoryBank bank = (UHFA100API.MemoryBank)Enum.Parse(typeof(UHFA100API.MemoryBank), comboBox_bank.SelectedItem.ToString());
            int startAddress;
            // Initialised to 0 so that a parse failure on the first field still leaves a defined
            // value. The method returns in that case anyway.
            int wordLength = 0;

            rTB_error.Clear();
            rTB_read.Clear();

            try
            {
                startAddress = Int32.Parse(textBox_BlockOffset.Text.Trim());
                wordLength = Int32.Parse(textBox_BlockCount.Text.Trim());
            }
            catch
            {
                Utils.AddText(rTB_error, Color.Red, "Error: offset or length is not valid");
                return;
            }

            // A zero count is rejected here because the length check below would otherwise accept
            // empty data.
            if (wordLength == 0)
            {
                Utils.AddText(rTB_error, Color.Red, "Error: word length is 0");
                return;
            }

            string str_write = Utils.StringSubGap(rTB_write.Text);
            int dataLength = wordLength * 4;
            if (str_write.Length != dataLength)
            {
                Utils.AddText(rTB_error, Color.Red, "Error: Data length is not equal to Block count");
                return;
            }

            // A null result from StringToByteArray means the text is not valid hex.
            byte[] data_write = Utils.StringToByteArray(str_write);
            if (data_write == null)
            {
                Utils.AddText(rTB_error, Color.Red, "Error: Input datas need Hex-code checking.");
                return;
            }

            // Rewrites the input box with the bytes converted back to a string with no spaces, so
            // the user sees the normalised data.
            rTB_write.Clear();
            String s = Utils.ByteToString(data_write).Trim().Replace(" ", "");
            Utils.AddText(rTB_write, Color.Blue, s);


            // Sends the gap-stripped text as entered, not the normalised string shown in the box.
            A100.SelectTarget(bank, startAddress, wordLength, str_write);
        }

        private void chkA100OnLine_CheckedChanged(object sender, EventArgs e)
        {
            if (chkA100OnLine.Checked)
                A100.SetA100OnLineCheck(true);
            else
                A100.SetA100OnLineCheck(false);

            // Saves the check state to user settings right away, so the choice persists.
            Settings.Default.A100OnLine = chkA100OnLine.Checked;
            Settings.Default.Save();
        }
        private void rdbRFID_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button being unchecked and on the one being
            // checked. The Checked guard makes only the newly selected mode send a command.
            if (rdbRFID.Checked)
                A100.SetA100Mode(UHFA100API.A100Mode.RFID);
        }

        private void rdbBCD_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBCD.Checked)
                A100.SetA100Mode(UHFA100API.A100Mode.BCD);
        }

        private void rdbENC_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbENC.Checked)
                A100.SetA100Mode(UHFA100API.A100Mode.ENC);
        }

        private void button_bcd_Click(object sender, EventArgs e)
        {
            // The barcode read is skipped when the device reports no barcode type.
            if (A100.GetBarcodeType() != UHFA100API.BarcodeType.NONE)
                A100.BarcodeRead();
        }
        private void button_encoding_Click(object sender, EventArgs e)
        {
            if (A100.GetBarcodeType() != UHFA100API.BarcodeType.NONE)
                A100.BarcodeEncoding();
        }

        private void comboBox_write_pwr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Sends the item's position in the list, not its text, as the power value. The list
            // order therefore sets the power levels.
            int power = comboBox_write_pwr.SelectedIndex;
            A100.SetWritePower(power);
        }

        private void button_vibration_Click(object sender, EventArgs e)
        {
            A100.MakeVibration();
        }

        private void button_beep_Click(object sender, EventArgs e)
        {
            A100.MakeBeep();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Excel files|*.xlsx;*.xls";
            openFileDialog1.Title = "Select excel File";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application ExcelApp = new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel.Workbook wb = ExcelApp.Workbooks.Open(openFileDialog1.FileName,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing,Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets.get_Item(1);

                    // Starts from the whole of column B. get_End(xlDown) moves down from its first
                    // cell the way Ctrl+Down does, so the range usually stops at the last cell
                    // before the first blank in the column.
                    Excel.Range range = (Excel.Range)ws.Columns[2,Type.Missing]; // [column 2]
                    Excel.Range max = range.get_End(Excel.XlDirection.xlDown);  //row max
                    range = ws.get_Range("B1", max);

                    // For a multi-cell range, Value2 returns a 1-based two-dimensional object
                    // array. If the range is a single cell, Value2 is a scalar, the cast throws,
                    // and the catch adds the exception text to the list.
                    Array values = (Array)range.Cells.Value2;

                    string[] resultStrings = ConvertToStringArray(values);

                    for ( int i = 0 ; i < resultStrings.Length; i++)
                    {
                        // Numbers each row after those already in the list, so repeated imports
                        // append to the list rather than replace it.
                        add_target_uid_to_listview(listView_target_list.Items.Count + 1, resultStrings[i]);
                    }
                }
                catch (Exception ex)
                {
                    add_target_uid_to_listview(1,ex.ToString());
                }
            }
        }
        /// <summary>
        /// Flattens a 1-based [row, 1] array, as Excel returns it, into a 0-based string array.
        /// Because there is one column, values.Length equals the row count. Empty cells come back
        /// as null and become "".
        /// </summary>
        private string[] ConvertToStringArray(System.Array values)
        {
            
            string[] theArray = new string[values.Length];
            for (int i = 1; i <= values.Length; i++)
            {
                if (values.GetValue(i, 1) == null) theArray[i - 1] = "";
                else theArray[i - 1] = values.GetValue(i, 1).ToString();
            }
            return theArray;

        }
        private void listView_target_list_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a left double-click. It copies the second column of the first selected
            // row, the imported ID, into the target ID box.
            if (e.Clicks == 2 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (listView_target_list.SelectedIndices.Count <= 0) return;

                int idx = listView_target_list.SelectedIndices[0];
                if (idx >= 0)
                {
                    textBox_target_id.Text = listView_target_list.Items[idx].SubItems[1].Text;
                }
            }

        }

        private void textBox_accesspwd_rw_TextChanged(object sender, EventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void Accesspwdset_Click(object sender, EventArgs e)
        {

            string str_write = textBox_accesspwd_rw.Text;
            rTB_error.Clear();
            rTB_read.Clear();

            // Eight characters means the access password is two 16-bit words in hex. Only the
            // length is checked, not whether the characters are hex.
            int dataLength1 = 8;

            if (str_write.Length != dataLength1)
            {
                Utils.AddText(rTB_error, Color.Red, "Error: Data length is not equal to Block count");
                return;
            }

            A100.AccessPwdSet(str_write);

        }

        private void button_epc_length_set_Click(object sender, EventArgs e)
        {

        }

        private void button_epc_length_set_Click_1(object sender, EventArgs e)
        {

        }

        private void button_tag_list_count_click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Reads the text boxes on the UI thread, then hands the strings to a new thread. The
        /// synchronous device calls in Select_write, including their Sleeps, therefore do not block
        /// the form.
        /// </summary>
        private void button_write_Click(object sender, EventArgs e)
        {
            string now_epc = richTextBox_Old.Text;
            string change_epc = richTextBox_New.Text;
          
            richTextBox_Result.Clear();
            richTextBox_TID.Clear();
            richTextBox_Serial.Clear();
            richTextBox_Chip_ID.Clear();
            
            Thread tw = new Thread(() => Select_write(now_epc,change_epc));
            tw.Start();
        }

        /// <summary>
        /// The caller must have an open connection. When IsOpen is false the method returns without
        /// any message.
        /// </summary>
        public void Select_write(string now_epc, string change_epc)
        {
            int startAddress, startAddress1;
            int wordLength = 0;
            int startAddress2;
            int wordLength1 = 2;
            string str_read = null;
            if (A100.IsOpen == true)
            {
                
                string str_tid = string.Empty;
                wordLength = 0;
                startAddress1 = 0;
                wordLength1 = 2;
                // The first select matches the old EPC from word 2 of the EPC bank, which skips
                // the CRC and PC words.
                startAddress = 2;

               
                // The new EPC must be a whole number of 16-bit words, i.e. a multiple of 4 hex
                // characters. For example, 24 characters is 6 words.
                int ep_leng = change_epc.Length % 4;
                if(ep_leng!= 0)
                {
                    Utils.AddText(richTextBox_Result, Color.Red, "Error: length is not valid");
                    return;
                }

                wordLength = change_epc.Length / 4;
                if (wordLength == 0)
                {
                    Utils.AddText(richTextBox_Result, Color.Red, "Error: word length is 0");
                    return;
                }
                string str_write = Utils.StringSubGap(now_epc);
                string str_write2 = Utils.StringSubGap(change_epc);

                byte[] data_write = Utils.StringToByteArray(str_write);
                byte[] data_write2 = Utils.StringToByteArray(str_write2);
                if (data_write == null || data_write2 == null)
                {
                    Utils.AddText(richTextBox_Result, Color.Red, "Error: Input datas need Hex-code checking.");
                    return;
                }

                String s = Utils.ByteToString(data_write).Trim().Replace(" ", "");
                // The match length comes from the old EPC without its gaps, unlike the new EPC
                // length checked above.
                wordLength = str_write.Length / 4;


                bool result1, result2;

                result1 = A100.SelectTargetSync(UHFA100API.MemoryBank.EPC, startAddress, wordLength, s);
                if (!result1)
                {
                    // select error
                    A100.SelectTargetSync(UHFA100API.MemoryBank.EPC, 1, 0, "0000");
                    return;
                }

                // Pauses between commands. All the Sleeps in this chain are fixed at 100 ms.
                Thread.Sleep(100);

                // Reads only the first 2 TID words, 8 hex characters, so tid_check can look up the
                // chip's TID length.
                result2 = A100.MemoryReadSync(UHFA100API.MemoryBank.TID, startAddress1, wordLength1, out str_read, out str_tid);
                if (!result2)
                {
                    // select error
                    A100.SelectTargetSync(UHFA100API.MemoryBank.EPC, 1, 0, "0000");
                    return;
                }
                Thread.Sleep(100);

                wordLength1 = tid_check(str_tid);
                // Reads the full TID length picked by tid_check, overwriting str_tid with the
                // longer value.
                result2 = A100.MemoryReadSync(UHFA100API.MemoryBank.TID, startAddress1, wordLength1, out str_read, out str_tid);

                if (!result2)
                {
                    // select error
                    A100.SelectTargetSync(UHFA100API.MemoryBank.EPC, 1, 0, "0000");
                    return;
                }

                Utils.AddText(richTextBox_TID, Color.Black, str_tid);

                // Selects the tag by its full TID. The write below then goes to this one tag even
                // if other tags share the old EPC.
                byte[] data_tid = Utils.StringToByteArray(str_tid);

                s = Utils.ByteToString(data_tid).Trim().Replace(" ", "");
                result1 = A100.SelectTargetSync(UHFA100API.MemoryBank.TID, startAddress1, wordLength1, s);

                if (!result1)
                {
                    // select error
                    A100.SelectTargetSync(UHFA100API.MemoryBank.EPC, 1, 0, "0000");
                    return;
                }

                Thread.Sleep(100);

                s = Utils.ByteToString(data_write2).Trim().Replace(" ", "");

                // Builds the PC word from the new EPC's word count. For 24 hex characters: 24 / 4
                // = 6 words, 6 & 0x3F = 6, 6 << 3 = 48 = 0x30, which gives "30" + "00" = "3000".
                int len1 = s.Length;
                string head_data = "";
                if (len1 %4 == 0)
                {
                    len1 = len1 / 4;
                    len1 = len1 & 0x3F;
                    len1 = len1 << 3;
                    head_data = System.Convert.ToString(len1, 16).PadLeft(2, '0') + "00";
                }


                startAddress2 = 1;

                wordLength = change_epc.Length / 4;
                // Writes from word 1 of the EPC bank, so the count is the EPC words plus 1 for the
                // PC word. A 6-word EPC is written as 7 words: "3000" followed by the new EPC.
                result1 = A100.MemoryWriteSync(UHFA100API.MemoryBank.EPC, startAddress2, (wordLength + 1), head_data + s);
                if (!result1)
                {
                    // select error
                    A100.SelectTargetSync(UHFA100API.MemoryBank.EPC, 1, 0, "0000");
                    return;
                }

                // On success the same zero-length select is sent with the asynchronous
                // SelectTarget, not SelectTargetSync.
                A100.SelectTarget(UHFA100API.MemoryBank.EPC, 1, 0, "0000");
            }
        }
        /// <summary>
        /// Maps the 8-character TID prefix read by Select_write to the number of TID words to read.
        /// Listed prefixes give 2, 4 or 6, and any other value, including an empty string, gives 6.
        /// For example, "E2001050" reads only 2 words, the same length as the prefix.
        /// </summary>
        private int tid_check(string tid)
        {
            int ret = 0;
            switch (tid)
            {
                case "E2006003":
                    ret = 4;
                    break;
                case "E2006004":
                    ret = 4;
                    break;
                case "E2001050":
                    ret = 2;
                    break;
                case "E2003412":
                    ret = 6;
                    break;
                case "E2801140":
                    ret = 6;
                    break;
                case "E2806810":
                    ret = 6;
                    break;
                default:
                    ret = 6;
                    break;
            }
               
            return ret;

        }

        private void button_language_Click(object sender, EventArgs e)
        {
            int language = comboBox_Language_list.SelectedIndex;
            A100.setLanguage(language);
        }

        private void tbcFunctions_Selected(object sender, TabControlEventArgs e)
        {
            // Only selecting tab index 1 changes the inventory mode. Switching to another tab does
            // not set it back.
            if (e.TabPageIndex.Equals(1))
            {
                // Chip ID
                A100.SetInventoryMode(UHFA100API.InventoryMode.INVENTORY_WITHMEMORY);
            }
        }

        private void button_Session_send_Click(object sender, EventArgs e)
        {
        }

        private void button_Bluetooth_Send_Click(object sender, EventArgs e)
        {
            // The masked text box's Text is sent as the device name.
            A100.SetDeviceName(maskedTextBox_BT_Device_Name.Text);
        }
        private void button_Bluetooth_Get_Click(object sender, EventArgs e)
        {
           A100.ReportDeviceName();
        }
        private void button_Session_get_Click(object sender, EventArgs e)
        {
            A100.ReportSession();
        }

        // setting 
        public bool setCommand(byte command)
        {
            bool result = false;
            int cnt = 0;

            string data = string.Format("{0:X4}", command);

            // Tries the USER word 2 write up to MAX_RETRY_COUNT (5) times and stops at the first
            // success; returns false if all of them fail.
            for (cnt = 0; cnt < MAX_RETRY_COUNT; cnt++)
            {
                result = A100.MemoryWriteSync(UHFA100API.MemoryBank.USER, 2, 1, data);
                if (result == true) { break; }
            }

            return result;
        }

        private void button_flag_send_Click(object sender, EventArgs e)
        {
        }

        private void button_flag_get_Click(object sender, EventArgs e)
        {
            A100.ReportFlag();
        }

        private void button_Lowbatt_send_Click(object sender, EventArgs e)
        {
            // The key filter still lets through '-' and '.', so the text may not be a number.
            int lowbat;
            if (!int.TryParse(textBox_Lowbatt_text.Text, out lowbat))
            {
                MessageBox.Show("Invalid Parameters inserted", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            A100.SetLowbatt(lowbat);
        }

        private void button_Lowbatt_Get_Click(object sender, EventArgs e)
        {
            A100.Reportlowbatt();
        }

        private void textBox_Lowbatt_text_KeyPress(object sender,System.Windows.Forms.KeyPressEventArgs e)
        {
            // (char)8 is Backspace, so editing still works while other non-digit characters are
            // blocked.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '-' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // As with write power, the selected index itself is sent as the read-speed value. The
            // result of GetReadSpeed in button2_Click is not used here.
            A100.SetReadSpeed(comboBox_Read_Speed.SelectedIndex);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            A100.GetReadSpeed();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: managed components are disposed only when called from
            // Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
