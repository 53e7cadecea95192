/*
 * Handles the reader's reports and the form's inventory, memory, search-target, LCD, buzzer and
 * port controls. Methods whose names start with A100_ parse report text and pass UIDs to the
 * UpdateUID or UpdateUIDforAccess overloads. Those overloads keep four things in step: the
 * inventory list dsmListView_ivt, its five-digit counter ddc_ivt, the export button and the target
 * list listView_target_list. All list and control work goes through Control.Invoke, which runs the
 * delegate on the form's thread and waits for it, so values set inside a delegate can be read
 * right after the call. Button and radio handlers turn form input into A100 calls. Shared state
 * includes the list rows, the rssi and items_uid fields, and the locker and ack_received pair that
 * SyncTagList waits on.
 */
namespace UHFA100_Demo
{
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using Microsoft.Office.Interop.Excel;
    using UHFA100Library;
    using static UHFA100Library.UHFA100API;
    using System.IO.Compression;
    using System.CodeDom.Compiler;
    using System.Security.Cryptography;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Management;
    using System.Drawing;
    using System.Security.Policy;
    using System.Data;


    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows a warning box for a low-battery status and ignores every other status value.
        /// Invoke does not return until its delegate finishes, so the calling thread stays blocked
        /// until the user closes the message box.
        /// </summary>
        private void A100_NotifyStatus(A100StatusParameter parameterType)  // Handling power state event
        {
            this.Invoke(new EventHandler(delegate
            {
                switch (parameterType)
                {
                    case A100StatusParameter.BatteryWarning:
                        MessageBox.Show("Please charge the battery.!!", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    default:
                        break;
                }
            }));
        }

        /// <summary>
        /// Sends every UID in the inventory list to the reader's tag list one at a time, then
        /// empties the list and counter and calls ReportTagList. The row count is read once at the
        /// start, so a row added during the sync is not sent but is still cleared at the end.
        /// Running this on the form's thread would freeze the form inside the acknowledgement wait
        /// below.
        /// </summary>
        private void SyncTagList()
        {
            int count = 0;
            string uid = string.Empty;

            this
            .Invoke(new EventHandler(delegate
            {
                // The count is read through Invoke because the list belongs to the form's thread;
                // Invoke returns only after the delegate has run, so count is set before the loop
                // starts.
                count = dsmListView_ivt.Items.Count;
            }));

            for (int i = 0; i < count; i++)
            {

                #region TagList UID 얻어옴

                this.Invoke(new EventHandler(delegate
                {
                    // Column 2 holds the UID in the row layout that the UpdateUID overloads build;
                    // i is read inside the delegate, which is safe because Invoke finishes before
                    // i changes.
                    uid = dsmListView_ivt.Items[i].SubItems[2].Text;   // 조회한 리스트에서 UID를 읽어옴
                }));
                #endregion


                #region Tag UID를 전송

                // ack_received is cleared under the lock before the UID is sent, so an acknowledgement
                // that comes back quickly is not lost between the send and the wait.
                lock (locker)
                {
                    ack_received = false;                       // 설정 값
                }

                A100.TagListAdd(uid);                // 입력 목록을 전송  

                // Spins until another handler sets ack_received back to true, so each UID is sent
                // only after the previous one is acknowledged. If no acknowledgement arrives, this
                // loop never ends and blocks the calling thread.
                while (true)
                {
                    Thread.Sleep(0);
                    lock (locker)
                    {
                        if (ack_received == true) break;
                    }
                }

                #endregion
            }

            // The list and counter are reset only after every UID has been acknowledged, and
            // ReportTagList is issued after that reset.
            this.Invoke(new EventHandler(delegate
            {
                dsmListView_ivt.Items.Clear();              // 입력 리스트를 지움
                ddc_ivt.DigitText = "00000";

            }));

            A100.ReportTagList();
        }

        /// <summary>
        /// Flashes the Fn key label red with "Clicked", then after 400 ms turns it gray with
        /// "Released". The pause happens on the calling thread between two separate Invoke calls.
        /// When this runs on another thread, the form's thread is not held during the pause.
        /// </summary>
        private void A100_FnKeyFired()
        {
            label_key_fn1_click
            .Invoke(new EventHandler(delegate
            {
                label_key_fn1_click.BackColor = System.Drawing.Color.Red;
                label_key_fn1_click.ForeColor = System.Drawing.Color.White;
                label_key_fn1_click.Text = "Clicked";
            }));
            System.Threading.Thread.Sleep(400);
            label_key_fn1_click
            .Invoke(new EventHandler(delegate
            {
                label_key_fn1_click.BackColor = System.Drawing.Color.LightGray;
                label_key_fn1_click.ForeColor = System.Drawing.Color.DarkGray;
                label_key_fn1_click.Text = "Released";
            }));
        }

        /// <summary>
        /// Reads "UID,RSSI" report text, of which only the first two comma-separated fields are
        /// used. Text without a comma is taken as a bare UID and goes to the two-argument UpdateUID
        /// with index 0.
        /// </summary>
        private void A100_ParseTagReport(string data)
        {
            if (data.Contains(",") == true)
            {
                string[] sp_uid = data.Split(',');
                double rssi = Convert.ToDouble(sp_uid[1]);
                double f = 30 - A100.GetRFPower();
                // 실험 캘리브레이션 결과에 따른 반사손실 보정
                double m = Math.Sqrt(0.4 / (f - rssi - 130));
                // Worked value: GetRFPower returns 0, so f = 30; with rssi = -120, 30 + 120 - 130
                // = 20, and 0.4 / 20 = 0.02, whose square root is about 0.1414. That value is
                // shown as "0.141" in column 6.
                UpdateUID(sp_uid[0], rssi, m);
            }
            else
            {
                UpdateUID(data, 0);
            }
        }

        /// <summary>
        /// Works like the one-argument version but forwards mode ("R" or "B") so new rows record
        /// their source. Text without a comma goes to the UpdateUID overload that takes an index
        /// and a mode.
        /// </summary>
        private void A100_ParseTagReport(string data, string mode)  // mode = R : UHF, mode = B : 2D Barcode
        {
            if (data.Contains(",") == true)
            {
                string[] sp_uid = data.Split(',');
                double rssi = Convert.ToDouble(sp_uid[1]);
                double f = 30 - A100.GetRFPower();
                // 실험 캘리브레이션 결과에 따른 반사손실 보정
                double m = Math.Sqrt(0.4 / (f - rssi - 130));
                UpdateUID(sp_uid[0], rssi, m, mode);
            }
            else
            {
                UpdateUID(data, 0, mode);
            }
        }


        /// <summary>
        /// Expects data of the form UID + 'M' + read data, e.g. "ABCDM1234" splits into "ABCD" and
        /// "1234". Data with no 'M' gives a one-element array, and reading m[1] then throws through
        /// Invoke to the caller. UpdateUIDforAccess is called while already on the form's thread,
        /// so its own Invoke runs at once.
        /// </summary>
        private void A100_ParseMemoryReadReport(string data)  // data =  tag_uid + 'M' + read_data
        {
            this
            .Invoke(new EventHandler(delegate
            {
                string[] m = data.Split('M');
                UpdateUIDforAccess(data);

                rTB_read.Clear();

                Utils.AddText(rTB_read, Color.Gray, "UID: ");
                Utils.AddText(rTB_read, Color.Blue, string.Format("{0}", m[0]));

                // offset and length are not used for output; int.Parse still throws if either
                // text box is not a number.
                if (m[1].Length > 0)
                {
                    int offset = int.Parse(textBox_BlockOffset.Text.Trim());
                    int length = int.Parse(textBox_BlockCount.Text.Trim());

                    // When the part after 'M' is empty, only the UID line is written to rTB_read.
                    Utils.AddText(rTB_read, FontStyle.Regular, Color.Gray, "\r\nDATA: ");
                    Utils.AddText(rTB_read, Color.OrangeRed, m[1]);
                }
            }));
        }

        /// <summary>
        /// Produces the same output in rTB_read as the one-argument version.
        /// </summary>
        private void A100_ParseMemoryReadReport(string data, string mode)  // data =  tag_uid + 'M' + read_data
        {
            this
            .Invoke(new EventHandler(delegate
            {
                string[] m = data.Split('M');
                UpdateUIDforAccess(data);

                rTB_read.Clear();

                Utils.AddText(rTB_read, Color.Gray, "UID: ");
                Utils.AddText(rTB_read, Color.Blue, string.Format("{0}", m[0]));

                if (m[1].Length > 0)
                {
                    int offset = int.Parse(textBox_BlockOffset.Text.Trim());
                    int length = int.Parse(textBox_BlockCount.Text.Trim());

                    Utils.AddText(rTB_read, FontStyle.Regular, Color.Gray, "\r\nDATA: ");
                    Utils.AddText(rTB_read, Color.OrangeRed, m[1]);
                }
            }));
        }

        /// <summary>
        /// Adds or refreshes a row keyed by UID with columns 0 five-digit index, 1 "R", 2 UID, 3
        /// UID as ASCII, 4 read count, 5 RSSI and 6 distance value; the list must have at least
        /// seven columns. found_item and new_item are set inside the first Invoke and read after it
        /// returns, which works because Invoke waits for its delegate.
        /// </summary>
        private void UpdateUID(string UID, double RSSI, double meter)
        {
            bool new_item = false;
            ListViewItem found_item = null;

            #region 입력된 TagList를 포함한 데이터를 리스트뷰에 업뎃
            this.dsmListView_ivt
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    found_item = dsmListView_ivt.FindItemWithText(UID, true, 0, false);

                if (found_item != null)
                {
                    // The count text in column 4 is parsed, incremented and written back, e.g. "3"
                    // becomes "4". RSSI and distance are overwritten with the latest read.
                    found_item.SubItems[4].Text = Convert.ToString(Convert.ToInt32(found_item.SubItems[4].Text) + 1);  // 디턱을 1 증가
                    found_item.SubItems[5].Text = string.Format("{0}", RSSI);
                    found_item.SubItems[6].Text = string.Format("{0:F3}", meter);

                }
                else  // 새 디턱
                {
                    new_item = true;

                    String[] array = new String[dsmListView_ivt.Columns.Count];
                    // The index is the row count before adding plus one, e.g. with 5 rows the new
                    // row gets "00006".
                    array[0] = string.Format("{0:D5}", dsmListView_ivt.Items.Count + 1);
                    array[1] = "R";
                    array[2] = UID;
                    array[3] = Utils.HexToASCII(UID);
                    array[4] = "1";
                    array[5] = string.Format("{0}", RSSI);
                    array[6] = string.Format("{0:F3}", meter);

                    // Add the items to the ListView.
                    dsmListView_ivt.BeginUpdate();
                    // BeginUpdate and EndUpdate suspend redrawing while the row is added.
                    dsmListView_ivt.Items.Add(new ListViewItem(array));
                    dsmListView_ivt.EndUpdate();
                }
            }));
            #endregion

            #region 새 디턱 발생시 태그리스트에서 삭제
            if (new_item == true)
            {
                ddc_ivt
                .Invoke(new EventHandler(delegate
                {
                    // The count is read after the row was added in the earlier Invoke, so the
                    // counter includes the new row.
                    ddc_ivt.DigitText = string.Format("{0:00000}", dsmListView_ivt.Items.Count);  // 디턱 갯수 변경 표시
                }));

                listView_target_list
                .Invoke(new EventHandler(delegate
                {
                    // The one-argument FindItemWithText is a prefix search that also covers
                    // subitems, so the first target whose text begins with the UID is removed.
                    // When nothing matches, itm is null, IndexOf gives -1 and nothing is removed.
                    ListViewItem itm = listView_target_list.FindItemWithText(UID);
                    listView_target_list.BeginUpdate();
                    int idx = listView_target_list.Items.IndexOf(itm);
                    if (idx >= 0)
                        listView_target_list.Items.RemoveAt(idx);
                    listView_target_list.EndUpdate();
                }));
            }
            #endregion

            #region 디턱 발생시 리포트 파일 저장을 위해 export 버튼 활성화.

            this
            .Invoke(new EventHandler(delegate
            {
                // The export button is turned on here, and in this code only
                // button_inventory_clear_Click turns it off again.
                if (dsmListView_ivt.Items.Count > 0)
                    btnExport.Enabled = true;

            }));
            #endregion

        }

        /// <summary>
        /// Same as the overload above except that column 1 takes mode. For any mode other than "R",
        /// column 3 repeats the UID instead of its ASCII form, e.g. barcode "1234" fills both
        /// columns with "1234".
        /// </summary>
        private void UpdateUID(string UID, double RSSI, double meter, string mode)
        {
            bool new_item = false;
            ListViewItem found_item = null;

            #region 입력된 TagList를 포함한 데이터를 리스트뷰에 업뎃
            this.dsmListView_ivt
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    found_item = dsmListView_ivt.FindItemWithText(UID, true, 0, false);

                if (found_item != null)
                {
                    found_item.SubItems[4].Text = Convert.ToString(Convert.ToInt32(found_item.SubItems[4].Text) + 1);  // 디턱을 1 증가
                    found_item.SubItems[5].Text = string.Format("{0}", RSSI);
                    found_item.SubItems[6].Text = string.Format("{0:F3}", meter);
                }
                else  // 새 디턱
                {
                    new_item = true;
                    String[] array = new String[dsmListView_ivt.Columns.Count];
                    array[0] = string.Format("{0:D5}", dsmListView_ivt.Items.Count + 1);
                    array[1] = mode;
                    array[2] = UID;
                    if (mode.Equals("R")) array[3] = Utils.HexToASCII(UID);
                    else array[3] = UID;  // Barcode
                    array[4] = "1";
                    array[5] = string.Format("{0}", RSSI);
                    array[6] = string.Format("{0:F3}", meter);

                    // Add the items to the ListView.
                    dsmListView_ivt.BeginUpdate();
                    dsmListView_ivt.Items.Add(new ListViewItem(array));
                    dsmListView_ivt.EndUpdate();

                }
            }));
            #endregion

            #region 새 디턱 발생시 태그리스트에서 삭제
            if (new_item == true)
            {
                ddc_ivt
                .Invoke(new EventHandler(delegate
                {
                    ddc_ivt.DigitText = string.Format("{0:00000}", dsmListView_ivt.Items.Count);  // 디턱 갯수 변경 표시
                }));

                listView_target_list
                .Invoke(new EventHandler(delegate
                {
                    ListViewItem itm = listView_target_list.FindItemWithText(UID);
                    listView_target_list.BeginUpdate();
                    int idx = listView_target_list.Items.IndexOf(itm);
                    if (idx >= 0)
                        listView_target_list.Items.RemoveAt(idx);
                    listView_target_list.EndUpdate();
                }));
            }
            #endregion

            #region 디턱 발생시 리포트 파일 저장을 위해 export 버튼 활성화.

            this
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    btnExport.Enabled = true;

            }));
            #endregion

        }

        /// <summary>
        /// Handles reports without a comma. Such a report may carry a second part after an 'R',
        /// e.g. "ABCDR5678" splits into "ABCD" and "5678". The result of that check is stored in
        /// the form's rssi field, so it outlives this call.
        /// </summary>
        private void UpdateUID(string UID, ulong tag_index)
        {
            bool new_item = false;
            ListViewItem found_item = null;
            string[] raw_data = new String[2];

            string[] uid_parts = UID.Split('R');
            if (uid_parts.Length == 1)
            {
                raw_data[0] = uid_parts[0];
                raw_data[1] = "";
                rssi = false;
            }
            else
            {
                raw_data[0] = uid_parts[0];
                raw_data[1] = uid_parts[1];
                rssi = true;
            }

            #region 입력된 TagList를 포함한 데이터를 리스트뷰에 업뎃
            this.dsmListView_ivt
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    found_item = dsmListView_ivt.FindItemWithText(raw_data[0].Trim(), true, 0, false);

                if (found_item != null)
                {
                    found_item.SubItems[4].Text = Convert.ToString(Convert.ToInt32(found_item.SubItems[4].Text) + 1);  // 디턱을 1 증가
                    // For a report with an 'R' part, the existing row's column 3 is replaced with
                    // the text after 'R'; otherwise only the count changes.
                    if (rssi == true) found_item.SubItems[3].Text = raw_data[1];

                }
                else  // 새 디턱
                {
                    new_item = true;
                    // UID, ASCII, TAG count
                    String[] array = new String[dsmListView_ivt.Columns.Count];
                    array[0] = string.Format("{0:D5}", dsmListView_ivt.Items.Count + 1);
                    array[1] = "R";
                    if (rssi == true)
                    {
                        // With an 'R' part, column 2 gets the text before 'R' and column 3 the
                        // text after it. Without one, column 2 gets the full UID and column 3 its
                        // ASCII form. Columns 5 and 6 are left null by this overload.
                        array[2] = raw_data[0];
                        array[3] = raw_data[1];
                    }
                    else
                    {
                        array[2] = UID;
                        array[3] = Utils.HexToASCII(raw_data[0]);
                    }

                    array[4] = "1";

                    // Add the items to the ListView.
                    dsmListView_ivt.BeginUpdate();
                    dsmListView_ivt.Items.Add(new ListViewItem(array));
                    dsmListView_ivt.EndUpdate();

                }
            }));
            #endregion

            #region 새 디턱 발생시 태그리스트에서 삭제
            if (new_item == true)
            {
                ddc_ivt
                .Invoke(new EventHandler(delegate
                {
                    ddc_ivt.DigitText = string.Format("{0:00000}", dsmListView_ivt.Items.Count);  // 디턱 갯수 변경 표시
                }));

                listView_target_list
                .Invoke(new EventHandler(delegate
                {
                    // This prefix search uses the full UID including any 'R' part, so "ABCDR5678"
                    // only finds a target whose text begins with that whole string.
                    ListViewItem itm = listView_target_list.FindItemWithText(UID);
                    listView_target_list.BeginUpdate();
                    int idx = listView_target_list.Items.IndexOf(itm);
                    if (idx >= 0)
                        listView_target_list.Items.RemoveAt(idx);
                    listView_target_list.EndUpdate();
                }));
            }
            #endregion

            #region 디턱 발생시 리포트 파일 저장을 위해 export 버튼 활성화.

            this
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    btnExport.Enabled = true;

            }));
            #endregion
        }

        //Inventory Ack 기본형태 (UID, TAG Position, CRC)
        //(UID, RSSI, TAG Position, CRC)
        private void UpdateUID(string UID, ulong tag_index, string mode)
        {
            // For mode "B" the barcode is also looked up in dataTableUid, and a hit starts a
            // search thread. Otherwise the rows are handled like the mode-aware overload above,
            // but without RSSI or distance columns. The lookup runs before the row is added or
            // counted.
            bool new_item = false;
            ListViewItem found_item = null;

            #region 입력된 TagList를 포함한 데이터를 리스트뷰에 업뎃
            this.dsmListView_ivt
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    found_item = dsmListView_ivt.FindItemWithText(UID, true, 0, false);

                {
                    if (mode.Equals("B"))  // 2D Barcode 탐색 시, DataTable UID 참조
                    {
                        // Doubling single quotes keeps the DataTable filter well formed, e.g. UID
                        // "AB'C" gives BARCODE = 'AB''C'. Select returns an empty array when no
                        // row matches. items_uid is a form field that the next barcode report
                        // overwrites.
                        items_uid = dataTableUid.Select(string.Format("BARCODE = '{0}'", UID.Replace("'", "''")));
                        if (items_uid.Length != 0)
                        {
                            // The search is started on a new thread because Barcode_search calls
                            // reader APIs and Invoke. Calling Invoke on the UI thread while this
                            // delegate runs there would otherwise wait on itself.
                            Thread t = new Thread(Barcode_search);
                            t.Start(items_uid);
                        }
                    }

                    if (found_item != null)
                    {
                        found_item.SubItems[4].Text = Convert.ToString(Convert.ToInt32(found_item.SubItems[4].Text) + 1);  // 디턱을 1 증가
                    }
                    else  // 새 디턱
                    {
                        new_item = true;
                        // UID, ASCII, TAG count
                        String[] array = new String[dsmListView_ivt.Columns.Count];
                        array[0] = string.Format("{0:D5}", dsmListView_ivt.Items.Count + 1);
                        array[1] = mode;
                        array[2] = UID;
                        if (mode.Equals("R")) array[3] = Utils.HexToASCII(UID);
                        else array[3] = UID;  // Barcode
                        array[4] = "1";

                        // Add the items to the ListView.
                        dsmListView_ivt.BeginUpdate();
                        dsmListView_ivt.Items.Add(new ListViewItem(array));
                        dsmListView_ivt.EndUpdate();
                    }
                }
            }));
            #endregion

            #region 새 디턱 발생시 태그리스트에서 삭제
            if (new_item == true)
            {
                ddc_ivt
                .Invoke(new EventHandler(delegate
                {
                    ddc_ivt.DigitText = string.Format("{0:00000}", dsmListView_ivt.Items.Count);  // 디턱 갯수 변경 표시
                }));

                listView_target_list
                .Invoke(new EventHandler(delegate
                {
                    ListViewItem itm = listView_target_list.FindItemWithText(UID);
                    listView_target_list.BeginUpdate();
                    int idx = listView_target_list.Items.IndexOf(itm);
                    if (idx >= 0)
                        listView_target_list.Items.RemoveAt(idx);
                    listView_target_list.EndUpdate();
                }));
            }
            #endregion

            #region 디턱 발생시 리포트 파일 저장을 위해 export 버튼 활성화.

            this
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    btnExport.Enabled = true;

            }));
            #endregion

        }

        /// <summary>
        /// Searches the rows handed in as args, so a second barcode scan that replaces items_uid
        /// before this thread runs does not change them. Column 1 must parse as Int16 and is sent
        /// plus one as the search index; column 2 is the UID.
        /// </summary>
        public void Barcode_search(Object args)
        {
            DataRow[] obj = (DataRow[])args;
            // The search targets are cleared before the rows are added, the same pattern used by
            // button_target_list_apply_Click and button_wildcard_set_Click.
            A100.ClearSearchTargetList();

            // UHF Library Setting //
            A100.SetA100Mode(A100Mode.RFID);
            for (int i = 0; i < obj.Length; i++)
            {
                // Example: column 1 text "0" gives search index 1. Text that is not a number in
                // the Int16 range throws on this worker thread and is not caught here.
                int count = Convert.ToInt16(obj[i][1].ToString()) + 1;
                string uid = obj[i][2].ToString();

                A100.AddSearchTargetUID(count, uid);
            }
            // The reader is set to RFID, loaded with targets and put in search mode before
            // InventoryStart, so the inventory begins only after every target row has been added.
            A100.SetInventoryMode(InventoryMode.SEARCH_MULTI);  // Access MODE
            // Only this label update needs Invoke; the A100 calls run directly on the worker
            // thread.
            label_inventory_mode
                .Invoke(new EventHandler(delegate
                {
                    // SelectedValue shows whatever the combo box currently selects, which need not
                    // be SEARCH_MULTI.
                    label_inventory_mode.Text = comboBox_inventory_mode.SelectedValue.ToString();
                }));

            A100.InventoryStart();
        }

        /// <summary>
        /// Adds a row for a memory-read report only when no row matches the UID; existing rows keep
        /// their count unchanged. The argument is the full report, so only the text before 'M' is
        /// used as the UID.
        /// </summary>
        private void UpdateUIDforAccess(string UID)
        {
            ListViewItem found_item = null;
            

            string[] datas = UID.Split('M');
            this
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    found_item = dsmListView_ivt.FindItemWithText(datas[0], true, 0, false);

                if (found_item == null)   // 디턱의 index가 -1 이면 새로운 UID스캔
                {
                    String[] array = new String[dsmListView_ivt.Columns.Count];
                    array[0] = string.Format("{0:00000}", dsmListView_ivt.Items.Count + 1);
                    array[1] = "R";
                    // In INVENTORY_WITHMEMORY mode column 3 shows the data after 'M'; otherwise it
                    // shows the UID decoded as ASCII. Example "ABCDM1234" in that mode gives
                    // column 2 "ABCD" and column 3 "1234".
                    if (A100.GetInventoryMode().Equals(InventoryMode.INVENTORY_WITHMEMORY))
                    {
                        array[2] = datas[0];
                        array[3] = datas[1];

                    }
                    else
                    {
                        array[2] = datas[0];
                        array[3] = Utils.HexToASCII(datas[0]);
                    }


                    array[4] = "1";

                    // Add the items to the ListView.
                    dsmListView_ivt.BeginUpdate();
                    dsmListView_ivt.Items.Add(new ListViewItem(array));
                    dsmListView_ivt.EndUpdate();

                    // Unlike UpdateUID, the counter and export button are updated inside the same
                    // Invoke, and the target list is left unchanged.
                    ddc_ivt.DigitText = string.Format("{0:00000}", dsmListView_ivt.Items.Count);
                    if (dsmListView_ivt.Items.Count > 0)
                        btnExport.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// Like the one-argument version, but the whole argument is the UID with no 'M' split,
        /// column 1 takes mode, and column 3 is always the ASCII form.
        /// </summary>
        private void UpdateUIDforAccess(string UID, string mode)
        {
            ListViewItem found_item = null;

            this
            .Invoke(new EventHandler(delegate
            {
                if (dsmListView_ivt.Items.Count > 0)
                    found_item = dsmListView_ivt.FindItemWithText(UID, true, 0, false);

                if (found_item == null)   // 디턱의 index가 -1 이면 새로운 UID스캔
                {
                    String[] array = new String[dsmListView_ivt.Columns.Count];
                    array[0] = string.Format("{0:00000}", dsmListView_ivt.Items.Count + 1);
                    array[1] = mode;
                    array[2] = UID;
                    array[3] = Utils.HexToASCII(UID);
                    array[4] = "1";

                    // Add the items to the ListView.
                    dsmListView_ivt.BeginUpdate();
                    dsmListView_ivt.Items.Add(new ListViewItem(array));
                    dsmListView_ivt.EndUpdate();

                    ddc_ivt.DigitText = string.Format("{0:00000}", dsmListView_ivt.Items.Count);
                    if (dsmListView_ivt.Items.Count > 0)
                        btnExport.Enabled = true;
                }
            }));
        }

        private void checkBox_rawdata_CheckedChanged(object sender, EventArgs e)
        {
            // Logging and the console window follow the checkbox together, and the choice is saved
            // to ConsoleEnable so it carries over to the next run.
            A100.LogWrite = checkBox_rawdata.Checked;
            WinConsole.Visible = checkBox_rawdata.Checked;

            UHFA100_Demo.Properties.Settings.Default.ConsoleEnable = checkBox_rawdata.Checked;
            UHFA100_Demo.Properties.Settings.Default.Save();
        }

        private void button_com_open_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected port name and the value 25 are handed to ConnectionOpen. With no
                // selection, SelectedValue is null and ToString throws, which the catch below
                // reports.
                A100.ConnectionOpen(comboBox_ports.SelectedValue.ToString(), 25);

                if (A100.IsOpen)
                {
                    WinConsole.WriteLine("{0} is opend successfully", A100.PortName);
                    UHFA100_Demo.Properties.Settings.Default.ComPortName = A100.PortName;
                    UHFA100_Demo.Properties.Settings.Default.Save();

                    // ReportAllInformation is requested only after a successful open.
                    A100.ReportAllInformation();
                }
                else
                {
                    WinConsole.WriteLine("Failed to open {0}", A100.PortName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Com-Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WinConsole.WriteLine("Failed to open {0}", A100.PortName);
                WinConsole.WriteLine(ex.Message);
            }

            // The port controls are set from IsOpen after success, failure and exceptions alike,
            // so they always match the state IsOpen reports.
            comboBox_ports.Enabled = !A100.IsOpen;
            button_com_open.Enabled = !A100.IsOpen;
            button_com_close.Enabled = A100.IsOpen;
        }

        private void button_com_close_Click(object sender, EventArgs e)
        {
            if (A100.ConnectionClose() == true)
            {
                WinConsole.WriteLine("{0} is closed successfully", A100.PortName);
            }
            else
            {
                MessageBox.Show("Error on closing", "Com-Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The status picture and label return to stand-by whether or not the close succeeded.
            pictureBox4.Image = UHFA100_Demo.Properties.Resources.StandBy;
            labelProgress.Text = "Stand-by";
            comboBox_ports.Enabled = !A100.IsOpen;
            button_com_open.Enabled = !A100.IsOpen;
            button_com_close.Enabled = A100.IsOpen;
        }

        private void radioButton_ac_multi_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being checked and for the one being
            // cleared; testing Checked sends one command per switch. The radio handlers below
            // follow the same rule.
            if (radioButton_ac_multi.Checked)
                A100.SetContinuous(ContinuousMode.CONTINUOUS);
        }

        private void radioButton_ac_single_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ac_single.Checked)
                A100.SetContinuous(ContinuousMode.SINGLE);
        }

        private void button_inventory_start_Click(object sender, EventArgs e)
        {
            A100.InventoryStart();
        }

        private void button_inventory_stop_Click(object sender, EventArgs e)
        {
            A100.InventoryStop();
        }

        private void button_inventory_clear_Click(object sender, EventArgs e)
        {
            // The reader's tag list and the form's list are cleared together. The counter is
            // reset, and export stays disabled until an UpdateUID overload adds a row again.
            A100.TagListClear();  // UHF MCU TagList
            dsmListView_ivt.Items.Clear();  // FormMain ListView
            ddc_ivt.DigitText = "00000";  // DigitalTaxCounter 
            btnExport.Enabled = false;
        }

        private void button_memClear_Click(object sender, EventArgs e)
        {
            rTB_error.Clear();
            rTB_read.Clear();
            rTB_write.Clear();
        }

        private void button_memRead_Click(object sender, EventArgs e)
        {
            // The bank combo text must match a MemoryBank member name exactly. With no selection,
            // SelectedItem is null and ToString throws.
            MemoryBank memBank = (MemoryBank)Enum.Parse(typeof(MemoryBank), comboBox_bank.SelectedItem.ToString());
            int offset = 0;
            int length = 0;

            rTB_error.Clear();
            // rTB_read is the box A100_ParseMemoryReadReport writes into, so clearing it here
            // leaves only the new result.
            rTB_read.Clear();

            try
            {
                offset = int.Parse(textBox_BlockOffset.Text.Trim());
                length = int.Parse(textBox_BlockCount.Text.Trim());
            }
            catch
            {
                Utils.AddText(rTB_error, Color.Red, "Error: offset or length is not valid");
                return;
            }

            // Beyond parsing, offset and length are not checked here; a zero length is passed on,
            // unlike the write path.
            A100.MemoryRead(memBank, offset, length);
        }

        private void button_memWrite_Click(object sender, EventArgs e)
        {
            MemoryBank memBank = (MemoryBank)Enum.Parse(typeof(MemoryBank), comboBox_bank.SelectedItem.ToString());

            int offset = 0;
            int length = 0;

            rTB_error.Clear();
            rTB_read.Clear();


            try
            {
                offset = int.Parse(textBox_BlockOffset.Text.Trim());
                length = int.Parse(textBox_BlockCount.Text.Trim());
            }
            catch
            {
                Utils.AddText(rTB_error, Color.Red, "Error: offset or length is not valid");
                return;
            }

            //////////////////////////////////////////////////////////////////
            // checking the input values

            if (length == 0)
            {
                Utils.AddText(rTB_error, Color.Red, "Error: word length is 0");
            }
            else
            {
                // Length counts words of four hex digits each, so length 2 needs exactly eight
                // characters after StringSubGap, e.g. "12AB34CD". A negative length can never
                // match and gets the same error.
                string str_write = Utils.StringSubGap(rTB_write.Text);

                int length_x4 = length * 4;
                if (str_write.Length != length_x4)
                {
                    Utils.AddText(rTB_error, Color.Red, "Error: Data length is not equal to Block count");
                }
                else
                {
                    // A null result from StringToByteArray is treated as non-hex input, and
                    // nothing is written.
                    byte[] data = Utils.StringToByteArray(str_write);  // hex to byte array
                    if (data == null)
                    {
                        Utils.AddText(rTB_error, Color.Red, "Error: Input datas need Hex-code checking.");
                    }
                    else
                    {
                        // The write box is refilled with the byte array turned back into hex with
                        // spaces removed. The device receives str_write, the gap-stripped input
                        // text, not the byte array.
                        rTB_write.Clear();
                        string dataStr = Utils.ByteToString(data).Trim().Replace(" ", "");
                        Utils.AddText(rTB_write, Color.Blue, dataStr);

                        A100.MemoryWrite(memBank, offset, length, str_write);
                    }
                }
            }
        }

        private void radioButton_bz_trigger_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_bz_trigger.Checked)
                A100.SetTagReportMode(TagReportMode.TRIGGER);
        }

        private void radioButton_bz_always_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_bz_always.Checked)
                A100.SetTagReportMode(TagReportMode.ALWAYS);
        }

        private void radioButton_vol_vib_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_vol_vib.Checked)
                A100.SetBuzzerVolume(BuzzerVolume.VIBRATION);
        }

        private void radioButton_vol_mute_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_vol_mute.Checked)
                A100.SetBuzzerVolume(BuzzerVolume.MUTE);
        }

        private void radioButton_vol_min_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_vol_min.Checked)
                A100.SetBuzzerVolume(BuzzerVolume.MIN);
        }

        private void radioButton_vol_normal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_vol_normal.Checked)
                A100.SetBuzzerVolume(BuzzerVolume.NORMAL);
        }

        private void radioButton_vol_max_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_vol_max.Checked)
                A100.SetBuzzerVolume(BuzzerVolume.MAX);
        }

        private void comboBox_rfpwr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index itself is sent as the power value, e.g. the third entry sends 2.
            // With no selection SelectedIndex is -1 and is sent as is. A100_ParseTagReport reads
            // this power back to compute column 6.
            int rf = comboBox_rfpwr.SelectedIndex;
            A100.SetRFPower(rf);
        }

        private void radioButton_lcd_UHFA100_CheckedChanged(object sender, EventArgs e)
        {
            // The three LCD handlers take the button from sender, so each must be wired only to
            // its own radio button.
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
                A100.SetLCDControlMode(LCDControlMode.A100);
        }

        private void radioButton_lcd_host_count_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
                A100.SetLCDControlMode(LCDControlMode.HOST_COUNT);
        }

        private void radioButton_lcd_host_text_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
                A100.SetLCDControlMode(LCDControlMode.HOST_TEXT);
        }

        private void button_set_lcd_count_Click(object sender, EventArgs e)
        {
            Int32 count = 0;
            try
            {
                // Text that does not parse leaves count at 0, e.g. "" or "abc" sends 0 to the
                // display.
                count = Convert.ToInt32(textBox_lcd_count.Text);
            }
            catch { }
            A100.SetLCDCount(count);
        }

        private void button_set_lcd_text_Click(object sender, EventArgs e)
        {
            A100.SetLCDText(1, textBox_lcd_text1.Text);
            A100.SetLCDText(2, textBox_lcd_text2.Text);
            A100.SetLCDText(3, textBox_lcd_text3.Text);
        }

        private void button_find_param_set_Click(object sender, EventArgs e)
        {
            Int16 threshold = 0;
            Int16 unit = 0;
            Int32 offset = 0;
            Int32 length = 0;
            // SelectedIndex is cast straight to InventoryMode, so the combo box entries must
            // follow the enum's numeric order.
            InventoryMode mode = (InventoryMode)comboBox_inventory_mode.SelectedIndex;
            MemoryBank bank = (MemoryBank)Enum.Parse(typeof(MemoryBank), comboBox_search_bank.SelectedItem.ToString());

            bool isError = false;

            try
            {
                offset = int.Parse(textBox_search_offset.Text.Trim());
                length = int.Parse(textBox_search_length.Text.Trim());
                unit = Int16.Parse(textBox_find_unit.Text.Trim());
                threshold = Int16.Parse(textBox_find_threshold.Text.Trim());
            }
            catch
            {
                isError = true;
            }

            if (isError == false)
            {


                // INVENTORY_WITHMEMORY uses the bank, offset and length as a select filter and
                // ignores the step unit and threshold; the other modes set step and threshold and
                // ignore the bank window. All four fields must parse, even the ones that are not
                // used.
                if (mode == InventoryMode.INVENTORY_WITHMEMORY) // Access를 위한 EPC Select Mode
                {
                    A100.SetInventoryMode(mode, bank, offset, length);
                }
                else
                {
                    A100.SetFindStepUnit(unit);
                    A100.SetFindThreshold(threshold);
                    A100.SetInventoryMode(mode);
                    // Only this branch updates the mode label; choosing INVENTORY_WITHMEMORY
                    // leaves the label unchanged.
                    label_inventory_mode.Text = comboBox_inventory_mode.SelectedValue.ToString(); // inventory mode list select 

                }
            }
            else
            {
                MessageBox.Show("Invalid Parameters inserted", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button_targetID_add_Click(object sender, EventArgs e)
        {
            // Any non-empty text is accepted, including spaces only; the next number is the row
            // count plus one.
            if (textBox_target_id.Text.Length == 0)
            {
                MessageBox.Show("Invalid UID", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                add_target_uid_to_listview(listView_target_list.Items.Count + 1, textBox_target_id.Text);
        }

        private void add_target_uid_to_listview(int index, string uid)
        {
            ListViewItem found_item = null;

            // The exact-match lookup covers both columns, so a UID already in the list is skipped
            // without a message.
            if (listView_target_list.Items.Count > 0)
                found_item = listView_target_list.FindItemWithText(uid, true, 0, false);

            if (found_item == null)   // 리스트의 index가 -1 이면 새로운 UID추가
            {
                String[] array = new String[listView_target_list.Columns.Count];

                // "{0:D3}" pads to at least three digits: 7 becomes "007", while 1000 stays
                // "1000".
                array[0] = string.Format("{0:D3}", index);
                array[1] = uid;

                // Add the items to the ListView.
                listView_target_list.BeginUpdate();
                listView_target_list.Items.Add(new ListViewItem(array));
                listView_target_list.EndUpdate();
            }
        }

        private void button_target_list_apply_Click(object sender, EventArgs e)
        {
            // Targets are cleared and then sent in list order with the number from column 0.
            A100.ClearSearchTargetList();
            foreach (ListViewItem item in listView_target_list.Items)
            {
                // Column 0 text such as "007" parses as 7; text outside the Int16 range throws.
                int findIndex = Convert.ToInt16(item.SubItems[0].Text);
                string findUID = item.SubItems[1].Text;
                A100.AddSearchTargetUID(findIndex, findUID);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("http://www.vendor.example/");

            // Process.Start with a URL relies on the shell to open it in the default browser.
            Process.Start(sInfo);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("http://www.vendor.example/common_eng/news/notice.php");

            Process.Start(sInfo);
        }

        private void dsmListView_ivt_MouseDown(object sender, MouseEventArgs e)
        {
            //마우스 버튼의 클릭 개수가 2 이고 좌측 마우스 버튼이 눌러진 경우 에만 처리.
            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                // Only a left double-click with a selected row does anything.
                if (!(dsmListView_ivt.SelectedIndices.Count > 0)) return;
                //선택된 아이템의 인덱스를 얻어옴.
                int nItemIndex = dsmListView_ivt.SelectedIndices[0];

                //선택된 아이템의 부가 정보를 확인이 필요한 경우 보여줌.
                if (nItemIndex >= 0)
                {
                    // Column 2 holds the UID, which is copied to both the target box and
                    // richTextBox_Old.
                    textBox_target_id.Text = dsmListView_ivt.Items[nItemIndex].SubItems[2].Text;
                    richTextBox_Old.Text = dsmListView_ivt.Items[nItemIndex].SubItems[2].Text;
                }
            }
        }
        
        private void target_remove(object sender, EventArgs e)
        {
            if (!(listView_target_list.SelectedIndices.Count > 0)) return;
            int nItemIndex = listView_target_list.SelectedIndices[0];
            // found_item is fetched but only the index is used for removal.
            ListViewItem found_item = listView_target_list.Items[nItemIndex];

            listView_target_list.BeginUpdate();
            listView_target_list.Items.RemoveAt(nItemIndex);

            // Rows after the removed one are renumbered so column 0 stays 1 to n: removing row 2
            // of 4 turns "003" and "004" into "002" and "003". The reader's target list changes
            // only when apply or wildcard set runs again.
            for (int i = nItemIndex; i < listView_target_list.Items.Count; i++)
            {
                listView_target_list.Items[i].SubItems[0].Text = string.Format("{0:D3}", (i + 1));
            }

            listView_target_list.EndUpdate();
        }

        private void remove_menu_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling the menu when nothing is selected keeps the remove command hidden;
            // target_remove still checks the selection itself.
            if (!(listView_target_list.SelectedIndices.Count > 0))
                e.Cancel = true;
        }

        private void button_target_list_clear_Click(object sender, EventArgs e)
        {
            // Clears both the form's list and the reader's target list, unlike target_remove,
            // which only changes the form's list.
            listView_target_list.Items.Clear();
            A100.ClearSearchTargetList();
        }

        private void button_wildcard_set_Click(object sender, EventArgs e)
        {
            A100.ClearSearchTargetList();
            foreach (ListViewItem item in listView_target_list.Items)
            {
                // Same as apply, but each number is offset by 900, e.g. "001" is sent as 901.
                int findIndex = Convert.ToInt16(item.SubItems[0].Text) + 900;
                string findUID = item.SubItems[1].Text;
                A100.AddSearchTargetUID(findIndex, findUID);
            }
        }

        private void button_test_single_Click(object sender, EventArgs e)
        {
        }

        private void button_test_multi_Click(object sender, EventArgs e)
        {
        }
    }
}
