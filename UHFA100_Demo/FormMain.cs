/*
 * Drives a reader connection through UHFA100Library.UHFA100API from the main window. The
 * constructor fills the controls with defaults and saved settings, subscribes to the API's
 * notification events and starts a polling thread. Handlers that touch controls switch to the UI
 * thread with Invoke. Inventory strings are sorted by their shape into memory-read, tag-count or
 * tag-report parsers. A parameter-changed notification carries only the parameter's kind, so the
 * handler reads the current value back through the API's getters and shows it in the matching
 * control. Power-off and power-down notices close the connection from a worker thread and then
 * report why.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data;
using System.ComponentModel;
using System.Drawing;

namespace UHFA100_Demo
{
    public partial class FormMain : Form
    {
        private ContextMenuStrip remove_menu;
        private DataRow[] items_uid;

        private GroupBox groupBox_serial;
        private ComboBox comboBox_ports;
        private Label label1;
        private Button button_com_open;
        private CheckBox checkBox_rawdata;
        private Button button_com_close;
        private Owf.Controls.OutlookPanelEx outlookPanelEx_serial;
        /// <summary>
        /// Inventory list. Its item count is compared with the API's tag count on TagCount
        /// notifications, and the polling thread copies it into read_count_temp.
        /// </summary>
        private dsmListView dsmListView_ivt;
        private Owf.Controls.OutlookPanelEx oPE_inventory;
        /// <summary>
        /// Inventory counter display. TAGLISTCLEAR resets it to five zeros.
        /// </summary>
        private Owf.Controls.DigitalDisplayControl ddc_ivt;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private RadioButton radioButton_ac_single;
        private RadioButton radioButton_ac_multi;
        private Button button_inventory_stop;
        private Button button_inventory_start;
        private Button button_inventory_clear;
        private Owf.Controls.OutlookPanelEx oPE_Status;
        private Label label_battery_volt;
        private Owf.Controls.OutlookGroupBox outlookGroupBox1;
        private Label label6;
        private Owf.Controls.DigitalDisplayControl dDC_Battery;
        private RadioButton radioButton_btr_full;
        private RadioButton radioButton_btr_charging;
        private RadioButton radioButton_btr_discharging;
        private Owf.Controls.OutlookGroupBox outlookGroupBox2;
        private RadioButton radioButton_bz_always;
        private RadioButton radioButton_bz_trigger;
        private Owf.Controls.OutlookGroupBox outlookGroupBox3;
        private Label label_key_read_click;
        private Label label8;
        private Label label_key_fn1_click;
        private Label label13;
        private Owf.Controls.OutlookGroupBox outlookGroupBox4;
        private RadioButton radioButton_vol_max;
        private RadioButton radioButton_vol_normal;
        private RadioButton radioButton_vol_min;
        private RadioButton radioButton_vol_mute;
        private RadioButton radioButton_vol_vib;
        private Owf.Controls.OutlookGroupBox outlookGroupBox5;
        private ComboBox comboBox_rfpwr;
        private Label label7;
        private Owf.Controls.OutlookPanelEx outlookPanelEx2;
        private PictureBox pictureBox2;
        private Label label19;
        private Label label_version_fw;
        private Label label20;
        private Label label_version_hw;
        private Owf.Controls.OutlookGroupBox outlookGroupBox7;
        private Owf.Controls.OutlookGroupBox outlookGroupBox6;
        private Label label_inventory_mode;
        private TextBox textBox_inventory_timeout;
        private Label label10;
        private Button button_inventory_timeout;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button btnExport;
        private Owf.Controls.OutlookGroupBox outlookGroupBox8;
        private RadioButton rdbENC;
        private RadioButton rdbBCD;
        private RadioButton rdbRFID;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private PictureBox pictureBox4;
        private Label labelProgress;
        private Owf.Controls.OutlookGroupBox outlookGroupBox9;
        private RadioButton radioButton_menu_disable;
        private RadioButton radioButton_menu_enable;
        private CheckBox chkA100OnLine;
        private Panel panel1;
        private Button button_encoding;
        private Button button_bcd;
        private Label label37;
        private ComboBox comboBox_write_pwr;
        private Label label36;
        private Label label2;
        private Button button_vibration;
        private Button button_beep;
        private TabControl tbcFunctions;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private Button btnImport;
        private Button button_target_list_clear;
        private Button button_target_list_apply;
        private Button button_wildcard_set;
        private Button button_targetID_add;
        private TextBox textBox_target_id;
        private ListView listView_target_list;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private GroupBox groupBox1;
        private ComboBox comboBox_inventory_mode;
        private Button button_find_param_set;
        private Label label17;
        private Label label11;
        private Label label14;
        private TextBox textBox_find_threshold;
        private TextBox textBox_find_unit;
        private Label label12;
        private Label label15;
        private TabPage tabPage2;
        private GroupBox groupBox7;
        private Button button_mem_lock;
        private TextBox textBox_accesspwd_lock;
        private Label label28;
        private ComboBox comboBox_mem_user;
        private ComboBox comboBox_mem_tid;
        private ComboBox comboBox_mem_epc;
        private ComboBox comboBox_mem_accesspwd;
        private ComboBox comboBox_mem_killpwd;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private GroupBox groupBox6;
        private Button Accesspwdset;
        private Label label22;
        private Button button_selectTarget;
        private Button button_memWrite;
        private Label label35;
        private Label label5;
        private RichTextBox rTB_error;
        private Label label18;
        private ComboBox comboBox_bank;
        private TextBox textBox_BlockOffset;
        private Label label3;
        private TextBox textBox_BlockCount;
        private Button button_memRead;
        private TextBox textBox_accesspwd_rw;
        private Label label9;
        private Label label4;
        private RichTextBox rTB_write;
        private RichTextBox rTB_read;
        private Label label16;
        private Button button_memClear;
        private TabPage tabPage3;
        private TextBox textBox_lcd_text3;
        private TextBox textBox_lcd_text2;
        private TextBox textBox_lcd_count;
        private TextBox textBox_lcd_text1;
        private Label label21;
        private RadioButton radioButton_lcd_UHFA100;
        private RadioButton radioButton_lcd_host_count;
        private RadioButton radioButton_lcd_host_text;
        private Button button_set_lcd_count;
        private Button button_set_lcd_text;
        private TabPage tbpSerialNumber;
        private GroupBox groupBox9;
        private TextBox textBox_sn_result;
        private Button btnSNget;
        private Label label33;
        private TabPage tabPage4;
        private TabPage tabPage6;
        private GroupBox groupBox14;
        private Label label67;
        private RichTextBox richTextBox_New;
        private Button button_write;
        private Label label68;
        private RichTextBox richTextBox_Result;
        private Label label70;
        private RichTextBox richTextBox_Old;
        private Label label42;
        private Label label41;
        private Label label40;
        private RichTextBox richTextBox_Serial;
        private RichTextBox richTextBox_Chip_ID;
        private RichTextBox richTextBox2;
        private RichTextBox richTextBox_TID;
        private Label label39;
        private GroupBox groupBox15;
        private ComboBox comboBox_Language_list;
        private Button button_language;
        private Label label43;
        private ComboBox comboBox_search_bank;
        private TextBox textBox_search_offset;
        private Label label44;
        private TextBox textBox_search_length;
        private Label label45;
        private Label label46;
        private GroupBox groupBox16;
        private Label label49;
        private MaskedTextBox maskedTextBox_BT_Device_Name;
        private Button button_Bluetooth_Get;
        private GroupBox groupBox20;
        private TextBox textBox_Lowbatt_text;
        private Button button_Lowbatt_send;
        private Button button_Lowbatt_Get;
        private Label label53;
        private GroupBox groupBox10;
        private Button button1;
        private Button button2;
        private ComboBox comboBox_Read_Speed;

        private IContainer components = null;

        /// <summary>
        /// Created in the constructor before any event is subscribed. Every handler below reads
        /// device state from this instance through its getters.
        /// </summary>
        UHFA100Library.UHFA100API A100 = null;
        /// <summary>
        /// Maps a bank index from 0 to 3 to its name. For example, index 2 gives "TID".
        /// </summary>
        string[] str_bank = { "RESERVED", "EPC", "TID", "USER" };

        /// <summary>
        /// Twelve flags, each a distinct single bit running from 0x0800 down to 0x0001. They can be
        /// combined with bitwise OR and tested with AND without overlap. For example, START | STOP
        /// gives 0x0180.
        /// </summary>
        public const int MODE = 0x0800;
        public const int DATE = 0x0400;
        public const int PERIOD = 0x0200;
        public const int START = 0x0100;
        public const int STOP = 0x0080;
        public const int RESET = 0x0040;
        public const int NEXTPAGE = 0x0020;
        public const int TEMP = 0x0010;
        public const int LEDON = 0x0008;
        public const int LEDOFF = 0x0004;
        public const int TEMPCAL = 0x0002;
        public const int EXECUTE = 0x0001;

        /// <summary>
        /// Win32 SendMessage imported from user32. The window handle is passed as an int.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Set to true on a READSTART button event or a START read event, and to false on READSTOP
        /// or STOP. It is written only inside Invoke delegates, so always on the UI thread.
        /// </summary>
        bool Read_check = false;
        /// <summary>
        /// Started at the end of the constructor and aborted in FormMain_FormClosing. Nothing else
        /// ends its loop.
        /// </summary>
        private Thread Read_count_Thread = null;
        /// <summary>
        /// Gets three string columns (BARCODE, INDEX, TAGID) at the end of the constructor.
        /// </summary>
        DataTable dataTableUid = new DataTable();
        /// <summary>
        /// Last inventory list count that the polling thread saw while the connection was open.
        /// </summary>
        int read_count_temp = 0;
        /// <summary>
        /// Guards ack_received, which the API's error callback writes.
        /// </summary>
        object locker = new object();

        const int MAX_RETRY_COUNT = 5;

        public FormMain()
        {
            // Must run first. Every line below reads or sets controls that this call creates.
            InitializeComponent();

            // hide WinConsole
            WinConsole.Visible = false;
            WinConsole.Title = "Raw Data Logger";
            WinConsole.Initialize();

            // com port list
            Utils.GetComList(comboBox_ports);
            // Open is enabled only when at least one port was found. With no ports, both buttons
            // keep their designer state.
            if (comboBox_ports.Items.Count > 0)
            {
                button_com_open.Enabled = true;
                button_com_close.Enabled = false;
            }

            // The API instance must exist before the event subscriptions below, or they would fail
            // on a null reference.
            A100 = new UHFA100Library.UHFA100API();

            // Event handler for the parameter changed event.
            A100.NotifyParameterChanged += new UHFA100Library.ParameterDelegate(A100_NotifyParameterChanged);
            // Each notification kind has its own handler. The handlers touch controls only inside
            // Invoke.
            A100.NotifyInventory += new UHFA100Library.DataDelegate(A100_NotifyInventory);
            A100.NotifyButtonEvent += new UHFA100Library.ButtonDelegate(A100_NotifyButtonEvent);
            A100.NotifyError += new UHFA100Library.DataDelegate(A100_NotifyError);
            A100.NotifyTagFound += new UHFA100Library.DataDelegate(A100_NotifyTagFound);
            A100.NotifyStatusCheck += new UHFA100Library.StatusDelegate(A100_NotifyStatus);
            A100.NotifyInventoryBCD += new UHFA100Library.DataDelegate(A100_NotifyInventoryBCD);
            A100.NotifyReadEvent += new UHFA100Library.ReadDelegate(A100_NotifyReadEvent);

            label_battery_volt.Text = "Volts: 0.000 [V]";
            // Restores the online flag and the raw-data console choice from the saved application
            // settings.
            chkA100OnLine.Checked = UHFA100_Demo.Properties.Settings.Default.A100OnLine;
            checkBox_rawdata.Checked = UHFA100_Demo.Properties.Settings.Default.ConsoleEnable;

            // Library logging and console visibility both follow the same ConsoleEnable setting
            // that was just loaded into the checkbox, so the three agree at startup.
            A100.LogWrite = UHFA100_Demo.Properties.Settings.Default.ConsoleEnable;
            WinConsole.Visible = checkBox_rawdata.Checked;

            Utils.GetPowerStandardList(comboBox_rfpwr);
            // Selects the first power entry after the list is filled. The same is done for the
            // write-power list just below.
            comboBox_rfpwr.SelectedIndex = 0;

            Utils.GetPowerStandardList(comboBox_write_pwr);
            comboBox_write_pwr.SelectedIndex = 0;

            // Bank choices come from the MemoryBank enum, which Enum.GetValues returns sorted by
            // underlying value. Index 1 selects the second value. Together with offset 2 and count
            // 6, this forms the default read request.
            comboBox_bank.DataSource = Enum.GetValues(typeof(UHFA100Library.UHFA100API.MemoryBank));
            comboBox_bank.SelectedIndex = 1;
            textBox_BlockOffset.Text = "2";
            textBox_BlockCount.Text = "6";

            comboBox_search_bank.DataSource = Enum.GetValues(typeof(UHFA100Library.UHFA100API.MemoryBank));
            textBox_search_offset.Text = "2";
            textBox_search_length.Text = "6";

            // Each memory area gets the same five lock actions in the same order, so one index
            // means the same action in every box.
            comboBox_mem_killpwd.Items.AddRange(new object[] { "ACCESSIBLE", "ALWAYS_ACCESSIBLE", "SECURED_ACCESSIBLE", "ALWAYS_NOT_ACCESSIBLE", "NO_CHANGE" });
            comboBox_mem_accesspwd.Items.AddRange(new object[] { "ACCESSIBLE", "ALWAYS_ACCESSIBLE", "SECURED_ACCESSIBLE", "ALWAYS_NOT_ACCESSIBLE", "NO_CHANGE" });
            comboBox_mem_epc.Items.AddRange(new object[] { "ACCESSIBLE", "ALWAYS_ACCESSIBLE", "SECURED_ACCESSIBLE", "ALWAYS_NOT_ACCESSIBLE", "NO_CHANGE" });
            comboBox_mem_tid.Items.AddRange(new object[] { "ACCESSIBLE", "ALWAYS_ACCESSIBLE", "SECURED_ACCESSIBLE", "ALWAYS_NOT_ACCESSIBLE", "NO_CHANGE" });
            comboBox_mem_user.Items.AddRange(new object[] { "ACCESSIBLE", "ALWAYS_ACCESSIBLE", "SECURED_ACCESSIBLE", "ALWAYS_NOT_ACCESSIBLE", "NO_CHANGE" });

            // Index 4 is NO_CHANGE in each list, so by default a lock request leaves every area as
            // it is.
            comboBox_mem_killpwd.SelectedIndex = 4;
            comboBox_mem_accesspwd.SelectedIndex = 4;
            comboBox_mem_epc.SelectedIndex = 4;
            comboBox_mem_tid.SelectedIndex = 4;
            comboBox_mem_user.SelectedIndex = 4;

            radioButton_vol_max.Checked = true;
            radioButton_bz_trigger.Checked = true;

            // The inventory-mode handler later sets SelectedIndex straight from the enum's integer
            // value. This relies on the values matching positions in this list.
            comboBox_inventory_mode.DataSource = Enum.GetValues(typeof(UHFA100Library.UHFA100API.InventoryMode));
            // Read-speed items come from the designer. The ReadSpeed handler later sets
            // SelectedIndex from (int)A100.GetSpeed().
            comboBox_Read_Speed.SelectedIndex = 1;

            comboBox_Language_list.DataSource = Enum.GetValues(typeof(UHFA100Library.UHFA100API.Language));
            comboBox_Language_list.SelectedIndex = 0;
            // A new Thread is a foreground thread by default, so this loop keeps the process alive
            // until FormMain_FormClosing aborts it.
            Read_count_Thread = new Thread(read_count_send);
            Read_count_Thread.Start();

            // All three columns hold strings.
            dataTableUid.Columns.Add("BARCODE", typeof(string));
            dataTableUid.Columns.Add("INDEX", typeof(string));
            dataTableUid.Columns.Add("TAGID", typeof(string));
        }

        /// <summary>
        /// Runs forever on its own thread. Every 500 ms, while the connection is open, it copies
        /// the inventory list's item count into read_count_temp when the count differs. While the
        /// connection is closed it only sleeps.
        /// </summary>
        public void read_count_send()
        {
            while (true)
            {
                if (A100.IsOpen)
                {
                    if (read_count_temp != dsmListView_ivt.Items.Count)
                    {
                        read_count_temp = dsmListView_ivt.Items.Count;
                    }
                }
                Thread.Sleep(500);
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the connection only if the API instance exists and is open, then aborts the
        /// polling thread so the process can exit.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (A100 != null)
            {
                if (A100.IsOpen) A100.ConnectionClose();
            }
            Read_count_Thread.Abort();
        }

        /// <summary>
        /// Set to true under locker each time the API reports an error result, including the "No
        /// Error" success result.
        /// </summary>
        private bool ack_received = false;
        private bool rssi = false;


        /// <summary>
        /// The API reports every memory access result through this callback. It first records under
        /// the lock that a reply arrived. Then, on the UI thread, it clears both result boxes and
        /// writes the outcome to each.
        /// </summary>
        private void A100_NotifyError(String data)
        {
            lock (locker)
            {
                ack_received = true;
            }

            // Invoke blocks this callback's thread until the UI thread has run the delegate.
            this.Invoke((EventHandler)delegate
            {
                rTB_error.Clear();
                richTextBox_Result.Clear();

                // Only the exact text "No Error" counts as success and is shown in blue. Any other
                // text is shown in red with an "Error: " prefix. For example, "X" becomes "Error:
                // X".
                if (data.Equals("No Error"))
                {
                    Utils.AddText(rTB_error, Color.Blue, "Memory access success");
                    Utils.AddText(richTextBox_Result, Color.Blue, "Memory access success");
                }
                else
                {
                    Utils.AddText(rTB_error, Color.Red, string.Format("Error: {0}", data));
                    Utils.AddText(richTextBox_Result, Color.Red, string.Format("Error: {0}", data));
                }
            });
        }


        /// <summary>
        /// Maps device button events to UI changes on the UI thread.
        /// </summary>
        private void A100_NotifyButtonEvent(UHFA100Library.ButtonEvent buttonType)
        {
            this.Invoke((EventHandler)delegate
            {
                switch (buttonType)
                {
                    case UHFA100Library.ButtonEvent.FN:
                        {
                            // The FN key work runs on its own new thread. Start returns at once,
                            // so the UI thread does not wait for A100_FnKeyFired.
                            Thread findThread = new Thread(A100_FnKeyFired);
                            findThread.Start();
                            break;
                        }
                    case UHFA100Library.ButtonEvent.READSTART:
                        {
                            // Shows the read key as held down and marks reading as active.
                            label_key_read_click.BackColor = Color.Red;
                            label_key_read_click.ForeColor = Color.White;
                            label_key_read_click.Text = "Clicked";
                            Read_check = true;
                            break;
                        }
                    case UHFA100Library.ButtonEvent.READSTOP:
                        {
                            // Restores the released look and marks reading as inactive.
                            label_key_read_click.BackColor = Color.LightGray;
                            label_key_read_click.ForeColor = Color.DarkGray;
                            label_key_read_click.Text = "Released";
                            Read_check = false;
                            break;
                        }
                    case UHFA100Library.ButtonEvent.TAGLISTCLEAR:
                        {
                            // Clears the local tag list and its counter together, so the list and
                            // the display stay in step.
                            dsmListView_ivt.Items.Clear();
                            ddc_ivt.DigitText = "00000";
                            break;
                        }
                    case UHFA100Library.ButtonEvent.SEARCH_LIST_CLEAR:
                        {

                            break;
                        }
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Like the READSTART and READSTOP button cases, but also swaps the status image and
        /// progress text between Reading and Stand-by.
        /// </summary>
        private void A100_NotifyReadEvent(UHFA100Library.ReadEvent readType)
        {
            this.Invoke((EventHandler)delegate
            {
                switch (readType)
                {
                    case UHFA100Library.ReadEvent.START:
                        {
                            label_key_read_click.BackColor = Color.Red;
                            label_key_read_click.ForeColor = Color.White;
                            label_key_read_click.Text = "Clicked";
                            pictureBox4.Image = Properties.Resources.Reading;
                            labelProgress.Text = "Reading";
                            Read_check = true;
                            break;
                        }
                    case UHFA100Library.ReadEvent.STOP:
                        {
                            label_key_read_click.BackColor = Color.LightGray;
                            label_key_read_click.ForeColor = Color.DarkGray;
                            label_key_read_click.Text = "Released";
                            pictureBox4.Image = Properties.Resources.StandBy;
                            labelProgress.Text = "Stand-by";
                            Read_check = false;
                            break;
                        }
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Routes one inventory string. Any string containing an 'M' goes to the memory-read
        /// parser. Otherwise, a space at index 2 marks a tag count, and anything else is a tag
        /// report. The checks run on the raw string, but each parser gets it with leading and
        /// trailing NUL characters trimmed. For example, "01 12" has a space at index 2 and goes to
        /// the count path.
        /// </summary>
        private void A100_NotifyInventory(string data)
        {
            if (data.Contains("M")) A100_ParseMemoryReadReport(data.Trim('\0'));
            else if (data.Substring(2, 1).Equals(" "))
            {
                A100_TagListReportCount(data.Trim('\0'));
            }
            else A100_ParseTagReport(data.Trim('\0'));
        }

        /// <summary>
        /// Takes everything after the first three characters as the count. For example, "01 12"
        /// gives "12".
        /// </summary>
        private void A100_TagListReportCount(string data)
        {
            string count = data.Substring(3);
        }

        /// <summary>
        /// Barcode inventory reports use the same tag parser with a "B" marker, unlike the
        /// single-argument call in A100_NotifyInventory.
        /// </summary>
        private void A100_NotifyInventoryBCD(string data)
        {
            A100_ParseTagReport(data.Trim('\0'), "B");
        }

        /// <summary>
        /// Expects "number,uid". Device number 0 is ignored, and every other number, 99999
        /// included, passes the uid and number to UpdateUID. For example, "3,ABC" calls
        /// UpdateUID("ABC", 3). A non-numeric first field or a missing comma throws inside the try
        /// and is swallowed by the empty catch, so the report is dropped.
        /// </summary>
        private void A100_NotifyTagFound(string data)
        {
            string[] splitData = data.Split(',');
            try
            {
                ulong devNumber = Convert.ToUInt32(splitData[0]);
                string uid = splitData[1];

                if (devNumber == 0)
                {
                }
                else if (devNumber == 99999)
                {
                    UpdateUID(uid, devNumber);
                }
                else
                {
                    UpdateUID(uid, devNumber);
                }

                // trigger mode
                if (A100.GetTagReportMode() == UHFA100Library.UHFA100API.TagReportMode.TRIGGER && devNumber == 1)
                {
                }
            }
            catch { }
        }

        /// <summary>
        /// The notification names only which parameter changed. Each case reads the current value
        /// back from the API and shows it in its control, all on the UI thread.
        /// </summary>
        private void A100_NotifyParameterChanged(UHFA100Library.A100Parameter parameterType)
        {
            this.Invoke((EventHandler)delegate
            {
                switch (parameterType)
                {
                    case UHFA100Library.A100Parameter.BatteryStatus:
                        {
                            // Formats voltage to three decimals and charge rate to three digits.
                            // For example, 3.7 and 85 give "Volts: 3.700 [V]" and "085".
                            label_battery_volt.Text = string.Format("Volts: {0:F3} [V]", A100.GetBatteryVolt());
                            dDC_Battery.DigitText = string.Format("{0:000}", A100.GetBatteryRate());
                            break;
                        }
                    case UHFA100Library.A100Parameter.BuzzerVolume:
                        {
                            switch (A100.GetBuzzerVolume())
                            {
                                case UHFA100Library.UHFA100API.BuzzerVolume.MAX:
                                    radioButton_vol_max.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.BuzzerVolume.MIN:
                                    radioButton_vol_min.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.BuzzerVolume.MUTE:
                                    radioButton_vol_mute.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.BuzzerVolume.NORMAL:
                                    radioButton_vol_normal.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.BuzzerVolume.VIBRATION:
                                    radioButton_vol_vib.Checked = true;
                                    break;
                            }
                            break;
                        }
                    case UHFA100Library.A100Parameter.ChargingStatus:
                        {
                            switch (A100.GetChargeMode())
                            {
                                case UHFA100Library.UHFA100API.ChargingMode.CHARGING:
                                    radioButton_btr_charging.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.ChargingMode.DISCHARGING:
                                    radioButton_btr_discharging.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.ChargingMode.FULL:
                                    radioButton_btr_full.Checked = true;
                                    break;
                            }
                            // A charging-status change also refreshes the low-battery text from
                            // GetLowbatt.
                            textBox_Lowbatt_text.Text = Convert.ToString(A100.GetLowbatt());
                            break;
                        }
                    case UHFA100Library.A100Parameter.ContinuousMode:
                        {
                            // Any continuous mode other than SINGLE is shown as multi.
                            if (A100.GetContinuous() == UHFA100Library.UHFA100API.ContinuousMode.SINGLE) radioButton_ac_single.Checked = true;
                            else radioButton_ac_multi.Checked = true;
                            break;
                        }
                    case UHFA100Library.A100Parameter.FindStepUnit:
                        {
                            int find_step_unit = A100.GetFindStepUnit();
                            textBox_find_unit.Text = find_step_unit.ToString();
                            break;
                        }
                    case UHFA100Library.A100Parameter.FindThreshold:
                        {
                            int find_threshold = A100.GetFindThreshold();
                            textBox_find_threshold.Text = find_threshold.ToString();
                            break;
                        }
                    case UHFA100Library.A100Parameter.InventoryMode:
                        {
                            // The enum's integer value is used as the list index. The label then
                            // shows the selected enum name.
                            comboBox_inventory_mode.SelectedIndex = (int)A100.GetInventoryMode();
                            label_inventory_mode.Text = comboBox_inventory_mode.SelectedValue.ToString();
                            break;
                        }
                    case UHFA100Library.A100Parameter.RFPower:
                        {
                            int rf_power = A100.GetRFPower();
                            // The RF power value is used directly as an index into the list that
                            // Utils.GetPowerStandardList filled.
                            comboBox_rfpwr.SelectedIndex = rf_power;
                            break;
                        }
                    case UHFA100Library.A100Parameter.TagReportMode:
                        {
                            switch (A100.GetTagReportMode())
                            {
                                case UHFA100Library.UHFA100API.TagReportMode.ALWAYS:
                                    radioButton_bz_always.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.TagReportMode.TRIGGER:
                                    radioButton_bz_trigger.Checked = true;
                                    break;
                            }
                            break;
                        }
                    case UHFA100Library.A100Parameter.Version:
                        {
                            label_version_hw.Text = A100.GetVersionHW();
                            label_version_fw.Text = A100.GetVersionFW();
                            break;
                        }
                    case UHFA100Library.A100Parameter.TagCount:
                        {
                            // A count mismatch between the device and the local list starts
                            // SyncTagList on a new thread, so the UI thread is not held up. Equal
                            // counts leave the list alone.
                            int tagListCnt = A100.GetTagCount();
                            int itemListCnt = dsmListView_ivt.Items.Count;

                            if (itemListCnt != tagListCnt)
                            {
                                new Thread(SyncTagList).Start();
                            }

                            break;
                        }
                    case UHFA100Library.A100Parameter.PowerOff:
                        {
                            // PowerOff passes true and PowerDown passes false. CloseThreadFunction
                            // uses this to pick the information or error message.
                            Thread closeThread = new Thread(CloseThreadFunction);
                            closeThread.Start(true);
                            break;
                        }
                    case UHFA100Library.A100Parameter.PowerDown:
                        {
                            Thread closeThread = new Thread(CloseThreadFunction);
                            closeThread.Start(false);
                            break;
                        }
                    case UHFA100Library.A100Parameter.LCDControlMode:
                        // Shows which side controls the LCD: host count, host text or the device.
                        switch (A100.GetLCDControlMode())
                        {
                            case UHFA100Library.UHFA100API.LCDControlMode.HOST_COUNT:
                                radioButton_lcd_host_count.Checked = true;
                                break;
                            case UHFA100Library.UHFA100API.LCDControlMode.HOST_TEXT:
                                radioButton_lcd_host_text.Checked = true;
                                break;
                            case UHFA100Library.UHFA100API.LCDControlMode.A100:
                                radioButton_lcd_UHFA100.Checked = true;
                                break;
                        }
                        break;
                    case UHFA100Library.A100Parameter.InventoryTimeout:
                        {
                            int timeout = A100.GetInventoryTimeout();
                            textBox_inventory_timeout.Text = timeout.ToString();
                            break;
                        }
                    case UHFA100Library.A100Parameter.A100Mode:
                        {
                            switch (A100.GetA100Mode())
                            {
                                case UHFA100Library.UHFA100API.A100Mode.RFID:
                                    rdbRFID.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.A100Mode.BCD:
                                    rdbBCD.Checked = true;
                                    break;
                                case UHFA100Library.UHFA100API.A100Mode.ENC:
                                    rdbENC.Checked = true;
                                    break;
                            }
                            break;
                        }
                    case UHFA100Library.A100Parameter.BarcodeType:
                        {
                            // A 1D or 2D barcode type relabels the barcode radio button and
                            // enables both barcode-related modes. Any other type disables rdbBCD
                            // and rdbENC and leaves rdbRFID untouched.
                            switch (A100.GetBarcodeType())
                            {
                                case UHFA100Library.UHFA100API.BarcodeType.B1D:
                                    rdbBCD.Text = "B1D";
                                    rdbBCD.Enabled = true;
                                    rdbENC.Enabled = true;
                                    break;
                                case UHFA100Library.UHFA100API.BarcodeType.B2D:
                                    rdbBCD.Text = "B2D";
                                    rdbBCD.Enabled = true;
                                    rdbENC.Enabled = true;
                                    break;
                                default:
                                    rdbBCD.Enabled = false;
                                    rdbENC.Enabled = false;
                                    break;
                            }
                            break;
                        }
                    case UHFA100Library.A100Parameter.SerialNumber:
                        {
                            // The serial number is split on ';' and only its first field goes into
                            // the header. For example, name "N" and serial "S1;S2" give "Serial
                            // Communication(N / S1)".
                            string[] serialNumber = A100.GetSerialNumber().Split(';');
                            outlookPanelEx_serial.HeaderText = string.Format(
                                "{0}({1} / {2})",
                                "Serial Communication",
                                A100.GetDeviceName(),
                                serialNumber[0]);
                            // The handler is already on the UI thread, and the serial number page
                            // may be hidden (no handle to Invoke on), so the text is set directly.
                            textBox_sn_result.Text = A100.GetSerialNumber();
                            // The first serial field drives the RF power list rebuild.
                            RFPowerListChange(serialNumber[0]);
                            break;
                        }
                    case UHFA100Library.A100Parameter.MenuEnable:
                        {
                            if (A100.GetMenuEnable()) radioButton_menu_enable.Checked = true;
                            else radioButton_menu_disable.Checked = true;
                            break;
                        }
                    case UHFA100Library.A100Parameter.DeviceName:
                        {
                            // A device name change rebuilds the same header as the SerialNumber
                            // case and also fills the Bluetooth name box.
                            string[] serialNumber = A100.GetSerialNumber().Split(';');
                            outlookPanelEx_serial.HeaderText = string.Format(
                                "{0}({1} / {2})",
                                "Serial Communication",
                                A100.GetDeviceName(),
                                serialNumber[0]);
                            maskedTextBox_BT_Device_Name.Text = A100.GetDeviceName();
                            break;
                        }
                    case UHFA100Library.A100Parameter.WritePower:
                        {
                            // The write power value is used as a list index. An out-of-range value
                            // is swallowed by the catch, so the previous selection stays.
                            int write_pwr = A100.GetWritePower();
                            try
                            {
                                comboBox_write_pwr.SelectedIndex = write_pwr;
                            }
                            catch
                            {
                            }
                            break;
                        }
                    case UHFA100Library.A100Parameter.Language:
                        {
                            // This assumes the Language enum values equal their positions in the
                            // list.
                            comboBox_Language_list.SelectedIndex = (int)A100.GetLanguage();
                            break;
                        }
                    case UHFA100Library.A100Parameter.ReadSpeed:
                        // Like the Language case, this casts the enum straight to a list position.
                        comboBox_Read_Speed.SelectedIndex = (int)A100.GetSpeed();
                        break;
                }
            });
        }

        /// <summary>
        /// Refills the RF power list while its SelectedIndexChanged handler is detached, so the
        /// refill does not fire that handler. A null or empty serial skips everything. Otherwise
        /// the serial needs at least four characters for Substring(2, 2). For example, "AB12" gives
        /// "12".
        /// </summary>
        private void RFPowerListChange(string sn)
        {
            if(!string.IsNullOrEmpty(sn))
            {
                comboBox_rfpwr.SelectedIndexChanged -= comboBox_rfpwr_SelectedIndexChanged;
                string HW_type = sn.Substring(2, 2);
                Utils.GetPowerStandardList(comboBox_rfpwr);
                
                comboBox_rfpwr.SelectedIndexChanged += comboBox_rfpwr_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Runs on a worker thread started with a bool. It waits one second, then runs the
        /// close-button handler on the UI thread with null arguments. Invoke waits for that to
        /// finish, so the message appears after the connection is closed. True reports a power-off
        /// by the user, and false reports an abnormal power-down.
        /// </summary>
        private void CloseThreadFunction(object normal)
        {
            bool closeType = (bool)normal;

            Thread.Sleep(1000);

            this.Invoke((EventHandler)delegate
            {
                button_com_close_Click(null, null);
            });

            if (closeType) MessageBox.Show("UHFA100 is turned off by user", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else MessageBox.Show("UHFA100 is turned down abnormaly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
