namespace UHFA100_Demo
{
    partial class FormMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.outlookPanelEx_serial = new Owf.Controls.OutlookPanelEx();
            this.groupBox_serial = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_ports = new System.Windows.Forms.ComboBox();
            this.button_com_open = new System.Windows.Forms.Button();
            this.button_com_close = new System.Windows.Forms.Button();
            this.checkBox_rawdata = new System.Windows.Forms.CheckBox();
            this.chkA100OnLine = new System.Windows.Forms.CheckBox();
            this.oPE_Status = new Owf.Controls.OutlookPanelEx();
            this.outlookGroupBox1 = new Owf.Controls.OutlookGroupBox();
            this.label_battery_volt = new System.Windows.Forms.Label();
            this.dDC_Battery = new Owf.Controls.DigitalDisplayControl();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButton_btr_full = new System.Windows.Forms.RadioButton();
            this.radioButton_btr_charging = new System.Windows.Forms.RadioButton();
            this.radioButton_btr_discharging = new System.Windows.Forms.RadioButton();
            this.outlookGroupBox2 = new Owf.Controls.OutlookGroupBox();
            this.radioButton_bz_trigger = new System.Windows.Forms.RadioButton();
            this.radioButton_bz_always = new System.Windows.Forms.RadioButton();
            this.outlookGroupBox3 = new Owf.Controls.OutlookGroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label_key_read_click = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_key_fn1_click = new System.Windows.Forms.Label();
            this.outlookGroupBox4 = new Owf.Controls.OutlookGroupBox();
            this.radioButton_vol_vib = new System.Windows.Forms.RadioButton();
            this.radioButton_vol_mute = new System.Windows.Forms.RadioButton();
            this.radioButton_vol_min = new System.Windows.Forms.RadioButton();
            this.radioButton_vol_normal = new System.Windows.Forms.RadioButton();
            this.radioButton_vol_max = new System.Windows.Forms.RadioButton();
            this.outlookGroupBox7 = new Owf.Controls.OutlookGroupBox();
            this.button_beep = new System.Windows.Forms.Button();
            this.button_vibration = new System.Windows.Forms.Button();
            this.outlookGroupBox5 = new Owf.Controls.OutlookGroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_rfpwr = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBox_write_pwr = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.outlookGroupBox6 = new Owf.Controls.OutlookGroupBox();
            this.label_inventory_mode = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_inventory_timeout = new System.Windows.Forms.TextBox();
            this.button_inventory_timeout = new System.Windows.Forms.Button();
            this.outlookGroupBox8 = new Owf.Controls.OutlookGroupBox();
            this.rdbRFID = new System.Windows.Forms.RadioButton();
            this.rdbBCD = new System.Windows.Forms.RadioButton();
            this.rdbENC = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_bcd = new System.Windows.Forms.Button();
            this.button_encoding = new System.Windows.Forms.Button();
            this.outlookGroupBox9 = new Owf.Controls.OutlookGroupBox();
            this.radioButton_menu_enable = new System.Windows.Forms.RadioButton();
            this.radioButton_menu_disable = new System.Windows.Forms.RadioButton();
            this.outlookPanelEx2 = new Owf.Controls.OutlookPanelEx();
            this.tbcFunctions = new System.Windows.Forms.TabControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label_version_fw = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label_version_hw = new System.Windows.Forms.Label();
            System.Windows.Forms.LinkLabel linkLabel1 = new System.Windows.Forms.LinkLabel();
            System.Windows.Forms.LinkLabel linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.oPE_inventory = new Owf.Controls.OutlookPanelEx();
            this.ddc_ivt = new Owf.Controls.DigitalDisplayControl();
            this.radioButton_ac_single = new System.Windows.Forms.RadioButton();
            this.radioButton_ac_multi = new System.Windows.Forms.RadioButton();
            this.button_inventory_start = new System.Windows.Forms.Button();
            this.button_inventory_stop = new System.Windows.Forms.Button();
            this.button_inventory_clear = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.dsmListView_ivt = new UHFA100_Demo.dsmListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tbpSerialNumber = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox_inventory_mode = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_find_unit = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_find_threshold = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_search_bank = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox_search_offset = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox_search_length = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.button_find_param_set = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_target_id = new System.Windows.Forms.TextBox();
            this.button_targetID_add = new System.Windows.Forms.Button();
            this.listView_target_list = new System.Windows.Forms.ListView();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.button_target_list_apply = new System.Windows.Forms.Button();
            this.button_wildcard_set = new System.Windows.Forms.Button();
            this.button_target_list_clear = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.richTextBox_Old = new System.Windows.Forms.RichTextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.richTextBox_New = new System.Windows.Forms.RichTextBox();
            this.button_write = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.richTextBox_Result = new System.Windows.Forms.RichTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.richTextBox_TID = new System.Windows.Forms.RichTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.richTextBox_Serial = new System.Windows.Forms.RichTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.richTextBox_Chip_ID = new System.Windows.Forms.RichTextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_bank = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_BlockOffset = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_BlockCount = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_accesspwd_rw = new System.Windows.Forms.TextBox();
            this.Accesspwdset = new System.Windows.Forms.Button();
            this.button_memRead = new System.Windows.Forms.Button();
            this.button_memWrite = new System.Windows.Forms.Button();
            this.button_selectTarget = new System.Windows.Forms.Button();
            this.button_memClear = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_7words = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_31words = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.rTB_read = new System.Windows.Forms.RichTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rTB_write = new System.Windows.Forms.RichTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.rTB_error = new System.Windows.Forms.RichTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox_mem_killpwd = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox_mem_accesspwd = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBox_mem_epc = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBox_mem_tid = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox_mem_user = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_accesspwd_lock = new System.Windows.Forms.TextBox();
            this.button_mem_lock = new System.Windows.Forms.Button();
            this.radioButton_lcd_UHFA100 = new System.Windows.Forms.RadioButton();
            this.radioButton_lcd_host_count = new System.Windows.Forms.RadioButton();
            this.radioButton_lcd_host_text = new System.Windows.Forms.RadioButton();
            this.textBox_lcd_count = new System.Windows.Forms.TextBox();
            this.button_set_lcd_count = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_lcd_text1 = new System.Windows.Forms.TextBox();
            this.textBox_lcd_text2 = new System.Windows.Forms.TextBox();
            this.textBox_lcd_text3 = new System.Windows.Forms.TextBox();
            this.button_set_lcd_text = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox_Language_list = new System.Windows.Forms.ComboBox();
            this.button_language = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.maskedTextBox_BT_Device_Name = new System.Windows.Forms.MaskedTextBox();
            this.button_Bluetooth_Get = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_Bluetooth_Send = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_bt_reset = new System.Windows.Forms.Button();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox_Lowbatt_text = new System.Windows.Forms.TextBox();
            this.button_Lowbatt_send = new System.Windows.Forms.Button();
            this.button_Lowbatt_Get = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBox_Read_Speed = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_cw_on = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_cw_off = new System.Windows.Forms.Button();
            System.Windows.Forms.Button btnFactoryReset = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_Session_get = new System.Windows.Forms.Button();
            System.Windows.Forms.Button button_flag_get = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox_sn_result = new System.Windows.Forms.TextBox();
            this.btnSNget = new System.Windows.Forms.Button();
            this.remove_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outlookPanelEx_serial.SuspendLayout();
            this.groupBox_serial.SuspendLayout();
            this.oPE_Status.SuspendLayout();
            this.outlookGroupBox1.SuspendLayout();
            this.outlookGroupBox2.SuspendLayout();
            this.outlookGroupBox3.SuspendLayout();
            this.outlookGroupBox4.SuspendLayout();
            this.outlookGroupBox7.SuspendLayout();
            this.outlookGroupBox5.SuspendLayout();
            this.outlookGroupBox6.SuspendLayout();
            this.outlookGroupBox8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.outlookGroupBox9.SuspendLayout();
            this.outlookPanelEx2.SuspendLayout();
            this.oPE_inventory.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tbpSerialNumber.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tbcFunctions.SuspendLayout();
            this.remove_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // outlookPanelEx_serial
            // 
            this.outlookPanelEx_serial.Controls.Add(this.groupBox_serial);
            this.outlookPanelEx_serial.HeaderText = "Serial Communication";
            this.outlookPanelEx_serial.Location = new System.Drawing.Point(5, 5);
            this.outlookPanelEx_serial.Name = "outlookPanelEx_serial";
            this.outlookPanelEx_serial.Size = new System.Drawing.Size(310, 128);
            // 
            // groupBox_serial
            // 
            this.groupBox_serial.Controls.Add(this.label1);
            this.groupBox_serial.Controls.Add(this.comboBox_ports);
            this.groupBox_serial.Controls.Add(this.button_com_open);
            this.groupBox_serial.Controls.Add(this.button_com_close);
            this.groupBox_serial.Controls.Add(this.checkBox_rawdata);
            this.groupBox_serial.Controls.Add(this.chkA100OnLine);
            this.groupBox_serial.Location = new System.Drawing.Point(4, 26);
            this.groupBox_serial.Name = "groupBox_serial";
            this.groupBox_serial.Size = new System.Drawing.Size(300, 96);
            this.groupBox_serial.Text = "Port";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.Text = "Port";
            // 
            // comboBox_ports
            // 
            this.comboBox_ports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ports.FormattingEnabled = true;
            this.comboBox_ports.Location = new System.Drawing.Point(50, 20);
            this.comboBox_ports.Name = "comboBox_ports";
            this.comboBox_ports.Size = new System.Drawing.Size(150, 21);
            // 
            // button_com_open
            // 
            this.button_com_open.Enabled = false;
            this.button_com_open.Location = new System.Drawing.Point(204, 18);
            this.button_com_open.Name = "button_com_open";
            this.button_com_open.Size = new System.Drawing.Size(44, 25);
            this.button_com_open.Text = "Open";
            this.button_com_open.UseVisualStyleBackColor = true;
            this.button_com_open.Click += new System.EventHandler(this.button_com_open_Click);
            // 
            // button_com_close
            // 
            this.button_com_close.Enabled = false;
            this.button_com_close.Location = new System.Drawing.Point(250, 18);
            this.button_com_close.Name = "button_com_close";
            this.button_com_close.Size = new System.Drawing.Size(44, 25);
            this.button_com_close.Text = "Close";
            this.button_com_close.UseVisualStyleBackColor = true;
            this.button_com_close.Click += new System.EventHandler(this.button_com_close_Click);
            // 
            // checkBox_rawdata
            // 
            this.checkBox_rawdata.Location = new System.Drawing.Point(8, 56);
            this.checkBox_rawdata.Name = "checkBox_rawdata";
            this.checkBox_rawdata.Size = new System.Drawing.Size(110, 20);
            this.checkBox_rawdata.Text = "Raw Data";
            this.checkBox_rawdata.UseVisualStyleBackColor = true;
            this.checkBox_rawdata.CheckedChanged += new System.EventHandler(this.checkBox_rawdata_CheckedChanged);
            // 
            // chkA100OnLine
            // 
            this.chkA100OnLine.Location = new System.Drawing.Point(130, 56);
            this.chkA100OnLine.Name = "chkA100OnLine";
            this.chkA100OnLine.Size = new System.Drawing.Size(140, 20);
            this.chkA100OnLine.Text = "On-line Check";
            this.chkA100OnLine.UseVisualStyleBackColor = true;
            this.chkA100OnLine.CheckedChanged += new System.EventHandler(this.chkA100OnLine_CheckedChanged);
            // 
            // oPE_Status
            // 
            this.oPE_Status.Controls.Add(this.outlookGroupBox1);
            this.oPE_Status.Controls.Add(this.outlookGroupBox2);
            this.oPE_Status.Controls.Add(this.outlookGroupBox3);
            this.oPE_Status.Controls.Add(this.outlookGroupBox4);
            this.oPE_Status.Controls.Add(this.outlookGroupBox7);
            this.oPE_Status.Controls.Add(this.outlookGroupBox5);
            this.oPE_Status.Controls.Add(this.outlookGroupBox6);
            this.oPE_Status.Controls.Add(this.outlookGroupBox8);
            this.oPE_Status.Controls.Add(this.outlookGroupBox9);
            this.oPE_Status.HeaderText = "Status";
            this.oPE_Status.Location = new System.Drawing.Point(5, 138);
            this.oPE_Status.Name = "oPE_Status";
            this.oPE_Status.Size = new System.Drawing.Size(310, 497);
            // 
            // outlookGroupBox1
            // 
            this.outlookGroupBox1.Controls.Add(this.label_battery_volt);
            this.outlookGroupBox1.Controls.Add(this.dDC_Battery);
            this.outlookGroupBox1.Controls.Add(this.label6);
            this.outlookGroupBox1.Controls.Add(this.radioButton_btr_full);
            this.outlookGroupBox1.Controls.Add(this.radioButton_btr_charging);
            this.outlookGroupBox1.Controls.Add(this.radioButton_btr_discharging);
            this.outlookGroupBox1.Location = new System.Drawing.Point(4, 26);
            this.outlookGroupBox1.Name = "outlookGroupBox1";
            this.outlookGroupBox1.Size = new System.Drawing.Size(148, 134);
            this.outlookGroupBox1.Text = "Battery";
            // 
            // label_battery_volt
            // 
            this.label_battery_volt.Location = new System.Drawing.Point(6, 18);
            this.label_battery_volt.Name = "label_battery_volt";
            this.label_battery_volt.Size = new System.Drawing.Size(136, 16);
            // 
            // dDC_Battery
            // 
            this.dDC_Battery.DigitText = "000";
            this.dDC_Battery.Location = new System.Drawing.Point(6, 36);
            this.dDC_Battery.Name = "dDC_Battery";
            this.dDC_Battery.Size = new System.Drawing.Size(90, 34);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(100, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.Text = "%";
            // 
            // radioButton_btr_full
            // 
            this.radioButton_btr_full.Location = new System.Drawing.Point(6, 74);
            this.radioButton_btr_full.Name = "radioButton_btr_full";
            this.radioButton_btr_full.Size = new System.Drawing.Size(130, 18);
            this.radioButton_btr_full.Text = "Full";
            this.radioButton_btr_full.UseVisualStyleBackColor = true;
            // 
            // radioButton_btr_charging
            // 
            this.radioButton_btr_charging.Location = new System.Drawing.Point(6, 92);
            this.radioButton_btr_charging.Name = "radioButton_btr_charging";
            this.radioButton_btr_charging.Size = new System.Drawing.Size(130, 18);
            this.radioButton_btr_charging.Text = "Charging";
            this.radioButton_btr_charging.UseVisualStyleBackColor = true;
            // 
            // radioButton_btr_discharging
            // 
            this.radioButton_btr_discharging.Location = new System.Drawing.Point(6, 110);
            this.radioButton_btr_discharging.Name = "radioButton_btr_discharging";
            this.radioButton_btr_discharging.Size = new System.Drawing.Size(130, 18);
            this.radioButton_btr_discharging.Text = "Discharging";
            this.radioButton_btr_discharging.UseVisualStyleBackColor = true;
            // 
            // outlookGroupBox2
            // 
            this.outlookGroupBox2.Controls.Add(this.radioButton_bz_trigger);
            this.outlookGroupBox2.Controls.Add(this.radioButton_bz_always);
            this.outlookGroupBox2.Location = new System.Drawing.Point(4, 164);
            this.outlookGroupBox2.Name = "outlookGroupBox2";
            this.outlookGroupBox2.Size = new System.Drawing.Size(148, 66);
            this.outlookGroupBox2.Text = "Tag Report";
            // 
            // radioButton_bz_trigger
            // 
            this.radioButton_bz_trigger.Location = new System.Drawing.Point(6, 18);
            this.radioButton_bz_trigger.Name = "radioButton_bz_trigger";
            this.radioButton_bz_trigger.Size = new System.Drawing.Size(130, 20);
            this.radioButton_bz_trigger.Text = "Trigger";
            this.radioButton_bz_trigger.UseVisualStyleBackColor = true;
            this.radioButton_bz_trigger.CheckedChanged += new System.EventHandler(this.radioButton_bz_trigger_CheckedChanged);
            // 
            // radioButton_bz_always
            // 
            this.radioButton_bz_always.Location = new System.Drawing.Point(6, 40);
            this.radioButton_bz_always.Name = "radioButton_bz_always";
            this.radioButton_bz_always.Size = new System.Drawing.Size(130, 20);
            this.radioButton_bz_always.Text = "Always";
            this.radioButton_bz_always.UseVisualStyleBackColor = true;
            this.radioButton_bz_always.CheckedChanged += new System.EventHandler(this.radioButton_bz_always_CheckedChanged);
            // 
            // outlookGroupBox3
            // 
            this.outlookGroupBox3.Controls.Add(this.label8);
            this.outlookGroupBox3.Controls.Add(this.label_key_read_click);
            this.outlookGroupBox3.Controls.Add(this.label13);
            this.outlookGroupBox3.Controls.Add(this.label_key_fn1_click);
            this.outlookGroupBox3.Location = new System.Drawing.Point(4, 234);
            this.outlookGroupBox3.Name = "outlookGroupBox3";
            this.outlookGroupBox3.Size = new System.Drawing.Size(148, 66);
            this.outlookGroupBox3.Text = "Keys";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.Text = "Read";
            // 
            // label_key_read_click
            // 
            this.label_key_read_click.BackColor = System.Drawing.Color.LightGray;
            this.label_key_read_click.ForeColor = System.Drawing.Color.DarkGray;
            this.label_key_read_click.Location = new System.Drawing.Point(50, 18);
            this.label_key_read_click.Name = "label_key_read_click";
            this.label_key_read_click.Size = new System.Drawing.Size(90, 18);
            this.label_key_read_click.Text = "Released";
            this.label_key_read_click.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 16);
            this.label13.Text = "FN";
            // 
            // label_key_fn1_click
            // 
            this.label_key_fn1_click.BackColor = System.Drawing.Color.LightGray;
            this.label_key_fn1_click.ForeColor = System.Drawing.Color.DarkGray;
            this.label_key_fn1_click.Location = new System.Drawing.Point(50, 40);
            this.label_key_fn1_click.Name = "label_key_fn1_click";
            this.label_key_fn1_click.Size = new System.Drawing.Size(90, 18);
            this.label_key_fn1_click.Text = "Released";
            this.label_key_fn1_click.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // outlookGroupBox4
            // 
            this.outlookGroupBox4.Controls.Add(this.radioButton_vol_vib);
            this.outlookGroupBox4.Controls.Add(this.radioButton_vol_mute);
            this.outlookGroupBox4.Controls.Add(this.radioButton_vol_min);
            this.outlookGroupBox4.Controls.Add(this.radioButton_vol_normal);
            this.outlookGroupBox4.Controls.Add(this.radioButton_vol_max);
            this.outlookGroupBox4.Location = new System.Drawing.Point(4, 304);
            this.outlookGroupBox4.Name = "outlookGroupBox4";
            this.outlookGroupBox4.Size = new System.Drawing.Size(148, 130);
            this.outlookGroupBox4.Text = "Buzzer";
            // 
            // radioButton_vol_vib
            // 
            this.radioButton_vol_vib.Location = new System.Drawing.Point(6, 18);
            this.radioButton_vol_vib.Name = "radioButton_vol_vib";
            this.radioButton_vol_vib.Size = new System.Drawing.Size(130, 20);
            this.radioButton_vol_vib.Text = "Vibration";
            this.radioButton_vol_vib.UseVisualStyleBackColor = true;
            this.radioButton_vol_vib.CheckedChanged += new System.EventHandler(this.radioButton_vol_vib_CheckedChanged);
            // 
            // radioButton_vol_mute
            // 
            this.radioButton_vol_mute.Location = new System.Drawing.Point(6, 40);
            this.radioButton_vol_mute.Name = "radioButton_vol_mute";
            this.radioButton_vol_mute.Size = new System.Drawing.Size(130, 20);
            this.radioButton_vol_mute.Text = "Mute";
            this.radioButton_vol_mute.UseVisualStyleBackColor = true;
            this.radioButton_vol_mute.CheckedChanged += new System.EventHandler(this.radioButton_vol_mute_CheckedChanged);
            // 
            // radioButton_vol_min
            // 
            this.radioButton_vol_min.Location = new System.Drawing.Point(6, 62);
            this.radioButton_vol_min.Name = "radioButton_vol_min";
            this.radioButton_vol_min.Size = new System.Drawing.Size(130, 20);
            this.radioButton_vol_min.Text = "Min";
            this.radioButton_vol_min.UseVisualStyleBackColor = true;
            this.radioButton_vol_min.CheckedChanged += new System.EventHandler(this.radioButton_vol_min_CheckedChanged);
            // 
            // radioButton_vol_normal
            // 
            this.radioButton_vol_normal.Location = new System.Drawing.Point(6, 84);
            this.radioButton_vol_normal.Name = "radioButton_vol_normal";
            this.radioButton_vol_normal.Size = new System.Drawing.Size(130, 20);
            this.radioButton_vol_normal.Text = "Normal";
            this.radioButton_vol_normal.UseVisualStyleBackColor = true;
            this.radioButton_vol_normal.CheckedChanged += new System.EventHandler(this.radioButton_vol_normal_CheckedChanged);
            // 
            // radioButton_vol_max
            // 
            this.radioButton_vol_max.Location = new System.Drawing.Point(6, 106);
            this.radioButton_vol_max.Name = "radioButton_vol_max";
            this.radioButton_vol_max.Size = new System.Drawing.Size(130, 20);
            this.radioButton_vol_max.Text = "Max";
            this.radioButton_vol_max.UseVisualStyleBackColor = true;
            this.radioButton_vol_max.CheckedChanged += new System.EventHandler(this.radioButton_vol_max_CheckedChanged);
            // 
            // outlookGroupBox7
            // 
            this.outlookGroupBox7.Controls.Add(this.button_beep);
            this.outlookGroupBox7.Controls.Add(this.button_vibration);
            this.outlookGroupBox7.Location = new System.Drawing.Point(4, 438);
            this.outlookGroupBox7.Name = "outlookGroupBox7";
            this.outlookGroupBox7.Size = new System.Drawing.Size(148, 54);
            this.outlookGroupBox7.Text = "Sound";
            // 
            // button_beep
            // 
            this.button_beep.Location = new System.Drawing.Point(6, 20);
            this.button_beep.Name = "button_beep";
            this.button_beep.Size = new System.Drawing.Size(64, 26);
            this.button_beep.Text = "Beep";
            this.button_beep.UseVisualStyleBackColor = true;
            this.button_beep.Click += new System.EventHandler(this.button_beep_Click);
            // 
            // button_vibration
            // 
            this.button_vibration.Location = new System.Drawing.Point(74, 20);
            this.button_vibration.Name = "button_vibration";
            this.button_vibration.Size = new System.Drawing.Size(68, 26);
            this.button_vibration.Text = "Vibration";
            this.button_vibration.UseVisualStyleBackColor = true;
            this.button_vibration.Click += new System.EventHandler(this.button_vibration_Click);
            // 
            // outlookGroupBox5
            // 
            this.outlookGroupBox5.Controls.Add(this.label7);
            this.outlookGroupBox5.Controls.Add(this.comboBox_rfpwr);
            this.outlookGroupBox5.Controls.Add(this.label2);
            this.outlookGroupBox5.Controls.Add(this.label36);
            this.outlookGroupBox5.Controls.Add(this.comboBox_write_pwr);
            this.outlookGroupBox5.Controls.Add(this.label37);
            this.outlookGroupBox5.Location = new System.Drawing.Point(156, 26);
            this.outlookGroupBox5.Name = "outlookGroupBox5";
            this.outlookGroupBox5.Size = new System.Drawing.Size(148, 112);
            this.outlookGroupBox5.Text = "Power";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.Text = "RF Power";
            // 
            // comboBox_rfpwr
            // 
            this.comboBox_rfpwr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rfpwr.FormattingEnabled = true;
            this.comboBox_rfpwr.Location = new System.Drawing.Point(6, 38);
            this.comboBox_rfpwr.Name = "comboBox_rfpwr";
            this.comboBox_rfpwr.Size = new System.Drawing.Size(80, 21);
            this.comboBox_rfpwr.SelectedIndexChanged += new System.EventHandler(this.comboBox_rfpwr_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(90, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.Text = "dBm";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(6, 64);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 16);
            this.label36.Text = "Write Power";
            // 
            // comboBox_write_pwr
            // 
            this.comboBox_write_pwr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_write_pwr.FormattingEnabled = true;
            this.comboBox_write_pwr.Location = new System.Drawing.Point(6, 82);
            this.comboBox_write_pwr.Name = "comboBox_write_pwr";
            this.comboBox_write_pwr.Size = new System.Drawing.Size(80, 21);
            this.comboBox_write_pwr.SelectedIndexChanged += new System.EventHandler(this.comboBox_write_pwr_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(90, 85);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(40, 16);
            this.label37.Text = "dBm";
            // 
            // outlookGroupBox6
            // 
            this.outlookGroupBox6.Controls.Add(this.label_inventory_mode);
            this.outlookGroupBox6.Controls.Add(this.label10);
            this.outlookGroupBox6.Controls.Add(this.textBox_inventory_timeout);
            this.outlookGroupBox6.Controls.Add(this.button_inventory_timeout);
            this.outlookGroupBox6.Location = new System.Drawing.Point(156, 142);
            this.outlookGroupBox6.Name = "outlookGroupBox6";
            this.outlookGroupBox6.Size = new System.Drawing.Size(148, 94);
            this.outlookGroupBox6.Text = "Inventory";
            // 
            // label_inventory_mode
            // 
            this.label_inventory_mode.Location = new System.Drawing.Point(6, 18);
            this.label_inventory_mode.Name = "label_inventory_mode";
            this.label_inventory_mode.Size = new System.Drawing.Size(136, 16);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 16);
            this.label10.Text = "Timeout";
            // 
            // textBox_inventory_timeout
            // 
            this.textBox_inventory_timeout.Location = new System.Drawing.Point(6, 62);
            this.textBox_inventory_timeout.Name = "textBox_inventory_timeout";
            this.textBox_inventory_timeout.Size = new System.Drawing.Size(60, 20);
            // 
            // button_inventory_timeout
            // 
            this.button_inventory_timeout.Location = new System.Drawing.Point(72, 60);
            this.button_inventory_timeout.Name = "button_inventory_timeout";
            this.button_inventory_timeout.Size = new System.Drawing.Size(60, 24);
            this.button_inventory_timeout.Text = "Set";
            this.button_inventory_timeout.UseVisualStyleBackColor = true;
            this.button_inventory_timeout.Click += new System.EventHandler(this.button_inventory_timeout_Click);
            // 
            // outlookGroupBox8
            // 
            this.outlookGroupBox8.Controls.Add(this.rdbRFID);
            this.outlookGroupBox8.Controls.Add(this.rdbBCD);
            this.outlookGroupBox8.Controls.Add(this.rdbENC);
            this.outlookGroupBox8.Controls.Add(this.panel1);
            this.outlookGroupBox8.Location = new System.Drawing.Point(156, 240);
            this.outlookGroupBox8.Name = "outlookGroupBox8";
            this.outlookGroupBox8.Size = new System.Drawing.Size(148, 140);
            this.outlookGroupBox8.Text = "Mode";
            // 
            // rdbRFID
            // 
            this.rdbRFID.Location = new System.Drawing.Point(6, 18);
            this.rdbRFID.Name = "rdbRFID";
            this.rdbRFID.Size = new System.Drawing.Size(130, 20);
            this.rdbRFID.Text = "RFID";
            this.rdbRFID.UseVisualStyleBackColor = true;
            this.rdbRFID.CheckedChanged += new System.EventHandler(this.rdbRFID_CheckedChanged);
            // 
            // rdbBCD
            // 
            this.rdbBCD.Location = new System.Drawing.Point(6, 40);
            this.rdbBCD.Name = "rdbBCD";
            this.rdbBCD.Size = new System.Drawing.Size(130, 20);
            this.rdbBCD.Text = "BCD";
            this.rdbBCD.UseVisualStyleBackColor = true;
            this.rdbBCD.CheckedChanged += new System.EventHandler(this.rdbBCD_CheckedChanged);
            // 
            // rdbENC
            // 
            this.rdbENC.Location = new System.Drawing.Point(6, 62);
            this.rdbENC.Name = "rdbENC";
            this.rdbENC.Size = new System.Drawing.Size(130, 20);
            this.rdbENC.Text = "ENC";
            this.rdbENC.UseVisualStyleBackColor = true;
            this.rdbENC.CheckedChanged += new System.EventHandler(this.rdbENC_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_bcd);
            this.panel1.Controls.Add(this.button_encoding);
            this.panel1.Location = new System.Drawing.Point(6, 86);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 32);
            // 
            // button_bcd
            // 
            this.button_bcd.Location = new System.Drawing.Point(0, 2);
            this.button_bcd.Name = "button_bcd";
            this.button_bcd.Size = new System.Drawing.Size(66, 26);
            this.button_bcd.Text = "Barcode";
            this.button_bcd.UseVisualStyleBackColor = true;
            this.button_bcd.Click += new System.EventHandler(this.button_bcd_Click);
            // 
            // button_encoding
            // 
            this.button_encoding.Location = new System.Drawing.Point(68, 2);
            this.button_encoding.Name = "button_encoding";
            this.button_encoding.Size = new System.Drawing.Size(70, 26);
            this.button_encoding.Text = "Encoding";
            this.button_encoding.UseVisualStyleBackColor = true;
            this.button_encoding.Click += new System.EventHandler(this.button_encoding_Click);
            // 
            // outlookGroupBox9
            // 
            this.outlookGroupBox9.Controls.Add(this.radioButton_menu_enable);
            this.outlookGroupBox9.Controls.Add(this.radioButton_menu_disable);
            this.outlookGroupBox9.Location = new System.Drawing.Point(156, 384);
            this.outlookGroupBox9.Name = "outlookGroupBox9";
            this.outlookGroupBox9.Size = new System.Drawing.Size(148, 66);
            this.outlookGroupBox9.Text = "Menu";
            // 
            // radioButton_menu_enable
            // 
            this.radioButton_menu_enable.Location = new System.Drawing.Point(6, 18);
            this.radioButton_menu_enable.Name = "radioButton_menu_enable";
            this.radioButton_menu_enable.Size = new System.Drawing.Size(130, 20);
            this.radioButton_menu_enable.Text = "Enable";
            this.radioButton_menu_enable.UseVisualStyleBackColor = true;
            this.radioButton_menu_enable.CheckedChanged += new System.EventHandler(this.radioButton_menu_enable_CheckedChanged);
            // 
            // radioButton_menu_disable
            // 
            this.radioButton_menu_disable.Location = new System.Drawing.Point(6, 40);
            this.radioButton_menu_disable.Name = "radioButton_menu_disable";
            this.radioButton_menu_disable.Size = new System.Drawing.Size(130, 20);
            this.radioButton_menu_disable.Text = "Disable";
            this.radioButton_menu_disable.UseVisualStyleBackColor = true;
            this.radioButton_menu_disable.CheckedChanged += new System.EventHandler(this.radioButton_menu_disable_CheckedChanged);
            // 
            // outlookPanelEx2
            // 
            this.outlookPanelEx2.Controls.Add(this.pictureBox2);
            this.outlookPanelEx2.Controls.Add(this.label19);
            this.outlookPanelEx2.Controls.Add(this.label_version_fw);
            this.outlookPanelEx2.Controls.Add(this.label20);
            this.outlookPanelEx2.Controls.Add(this.label_version_hw);
            this.outlookPanelEx2.Controls.Add(linkLabel1);
            this.outlookPanelEx2.Controls.Add(linkLabel2);
            this.outlookPanelEx2.HeaderText = "Version";
            this.outlookPanelEx2.Location = new System.Drawing.Point(5, 640);
            this.outlookPanelEx2.Name = "outlookPanelEx2";
            this.outlookPanelEx2.Size = new System.Drawing.Size(310, 120);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 28);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.TabStop = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(60, 30);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 16);
            this.label19.Text = "FW";
            // 
            // label_version_fw
            // 
            this.label_version_fw.Location = new System.Drawing.Point(92, 30);
            this.label_version_fw.Name = "label_version_fw";
            this.label_version_fw.Size = new System.Drawing.Size(200, 16);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(60, 52);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 16);
            this.label20.Text = "HW";
            // 
            // label_version_hw
            // 
            this.label_version_hw.Location = new System.Drawing.Point(92, 52);
            this.label_version_hw.Name = "label_version_hw";
            this.label_version_hw.Size = new System.Drawing.Size(200, 16);
            // 
            // linkLabel1
            // 
            linkLabel1.Location = new System.Drawing.Point(60, 84);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(60, 16);
            linkLabel1.Text = "Home";
            linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            linkLabel2.Location = new System.Drawing.Point(130, 84);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new System.Drawing.Size(60, 16);
            linkLabel2.Text = "Notice";
            linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // oPE_inventory
            // 
            this.oPE_inventory.Controls.Add(this.ddc_ivt);
            this.oPE_inventory.Controls.Add(this.radioButton_ac_single);
            this.oPE_inventory.Controls.Add(this.radioButton_ac_multi);
            this.oPE_inventory.Controls.Add(this.button_inventory_start);
            this.oPE_inventory.Controls.Add(this.button_inventory_stop);
            this.oPE_inventory.Controls.Add(this.button_inventory_clear);
            this.oPE_inventory.Controls.Add(this.btnExport);
            this.oPE_inventory.Controls.Add(this.pictureBox4);
            this.oPE_inventory.Controls.Add(this.labelProgress);
            this.oPE_inventory.Controls.Add(this.dsmListView_ivt);
            this.oPE_inventory.HeaderText = "Inventory";
            this.oPE_inventory.Location = new System.Drawing.Point(320, 5);
            this.oPE_inventory.Name = "oPE_inventory";
            this.oPE_inventory.Size = new System.Drawing.Size(520, 755);
            // 
            // ddc_ivt
            // 
            this.ddc_ivt.DigitText = "00000";
            this.ddc_ivt.Location = new System.Drawing.Point(8, 30);
            this.ddc_ivt.Name = "ddc_ivt";
            this.ddc_ivt.Size = new System.Drawing.Size(160, 52);
            // 
            // radioButton_ac_single
            // 
            this.radioButton_ac_single.Location = new System.Drawing.Point(176, 32);
            this.radioButton_ac_single.Name = "radioButton_ac_single";
            this.radioButton_ac_single.Size = new System.Drawing.Size(70, 20);
            this.radioButton_ac_single.Text = "Single";
            this.radioButton_ac_single.UseVisualStyleBackColor = true;
            this.radioButton_ac_single.CheckedChanged += new System.EventHandler(this.radioButton_ac_single_CheckedChanged);
            // 
            // radioButton_ac_multi
            // 
            this.radioButton_ac_multi.Location = new System.Drawing.Point(176, 58);
            this.radioButton_ac_multi.Name = "radioButton_ac_multi";
            this.radioButton_ac_multi.Size = new System.Drawing.Size(70, 20);
            this.radioButton_ac_multi.Text = "Multi";
            this.radioButton_ac_multi.UseVisualStyleBackColor = true;
            this.radioButton_ac_multi.CheckedChanged += new System.EventHandler(this.radioButton_ac_multi_CheckedChanged);
            // 
            // button_inventory_start
            // 
            this.button_inventory_start.Location = new System.Drawing.Point(250, 30);
            this.button_inventory_start.Name = "button_inventory_start";
            this.button_inventory_start.Size = new System.Drawing.Size(80, 24);
            this.button_inventory_start.Text = "Start";
            this.button_inventory_start.UseVisualStyleBackColor = true;
            this.button_inventory_start.Click += new System.EventHandler(this.button_inventory_start_Click);
            // 
            // button_inventory_stop
            // 
            this.button_inventory_stop.Location = new System.Drawing.Point(334, 30);
            this.button_inventory_stop.Name = "button_inventory_stop";
            this.button_inventory_stop.Size = new System.Drawing.Size(80, 24);
            this.button_inventory_stop.Text = "Stop";
            this.button_inventory_stop.UseVisualStyleBackColor = true;
            this.button_inventory_stop.Click += new System.EventHandler(this.button_inventory_stop_Click);
            // 
            // button_inventory_clear
            // 
            this.button_inventory_clear.Location = new System.Drawing.Point(418, 30);
            this.button_inventory_clear.Name = "button_inventory_clear";
            this.button_inventory_clear.Size = new System.Drawing.Size(80, 24);
            this.button_inventory_clear.Text = "Clear";
            this.button_inventory_clear.UseVisualStyleBackColor = true;
            this.button_inventory_clear.Click += new System.EventHandler(this.button_inventory_clear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(418, 58);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 24);
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = UHFA100_Demo.Properties.Resources.StandBy;
            this.pictureBox4.Location = new System.Drawing.Point(250, 58);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(24, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(280, 62);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(100, 16);
            this.labelProgress.Text = "Stand-by";
            // 
            // dsmListView_ivt
            // 
            this.dsmListView_ivt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.dsmListView_ivt.FullRowSelect = true;
            this.dsmListView_ivt.HideSelection = false;
            this.dsmListView_ivt.Location = new System.Drawing.Point(8, 90);
            this.dsmListView_ivt.Name = "dsmListView_ivt";
            this.dsmListView_ivt.Size = new System.Drawing.Size(502, 657);
            this.dsmListView_ivt.UseCompatibleStateImageBehavior = false;
            this.dsmListView_ivt.View = System.Windows.Forms.View.Details;
            this.dsmListView_ivt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dsmListView_ivt_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "UID";
            this.columnHeader3.Width = 170;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ASCII";
            this.columnHeader6.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Count";
            this.columnHeader7.Width = 45;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "RSSI";
            this.columnHeader8.Width = 45;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Distance";
            this.columnHeader9.Width = 60;
            // 
            // tbcFunctions
            // 
            this.tbcFunctions.Controls.Add(this.tabPage1);
            this.tbcFunctions.Controls.Add(this.tabPage6);
            this.tbcFunctions.Controls.Add(this.tabPage2);
            this.tbcFunctions.Controls.Add(this.tabPage3);
            this.tbcFunctions.Controls.Add(this.tabPage4);
            this.tbcFunctions.Location = new System.Drawing.Point(845, 5);
            this.tbcFunctions.Name = "tbcFunctions";
            this.tbcFunctions.SelectedIndex = 0;
            this.tbcFunctions.Size = new System.Drawing.Size(425, 755);
            this.tbcFunctions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbcFunctions_KeyDown);
            this.tbcFunctions.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbcFunctions_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(417, 729);
            this.tabPage1.Text = "Search";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox14);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(417, 729);
            this.tabPage6.Text = "Chip ID";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(417, 729);
            this.tabPage2.Text = "Memory";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.radioButton_lcd_UHFA100);
            this.tabPage3.Controls.Add(this.radioButton_lcd_host_count);
            this.tabPage3.Controls.Add(this.radioButton_lcd_host_text);
            this.tabPage3.Controls.Add(this.textBox_lcd_count);
            this.tabPage3.Controls.Add(this.button_set_lcd_count);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.textBox_lcd_text1);
            this.tabPage3.Controls.Add(this.textBox_lcd_text2);
            this.tabPage3.Controls.Add(this.textBox_lcd_text3);
            this.tabPage3.Controls.Add(this.button_set_lcd_text);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(417, 729);
            this.tabPage3.Text = "LCD";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Controls.Add(this.groupBox16);
            this.tabPage4.Controls.Add(this.groupBox20);
            this.tabPage4.Controls.Add(this.groupBox10);
            this.tabPage4.Controls.Add(button_cw_on);
            this.tabPage4.Controls.Add(button_cw_off);
            this.tabPage4.Controls.Add(btnFactoryReset);
            this.tabPage4.Controls.Add(button_Session_get);
            this.tabPage4.Controls.Add(button_flag_get);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(417, 729);
            this.tabPage4.Text = "Setting";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tbpSerialNumber
            // 
            this.tbpSerialNumber.Controls.Add(this.groupBox9);
            this.tbpSerialNumber.Location = new System.Drawing.Point(4, 22);
            this.tbpSerialNumber.Name = "tbpSerialNumber";
            this.tbpSerialNumber.Size = new System.Drawing.Size(417, 729);
            this.tbpSerialNumber.Text = "Serial Number";
            this.tbpSerialNumber.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.comboBox_inventory_mode);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox_find_unit);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.textBox_find_threshold);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.comboBox_search_bank);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.textBox_search_offset);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.textBox_search_length);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.button_find_param_set);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 150);
            this.groupBox1.Text = "Inventory Mode";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 16);
            this.label15.Text = "Mode";
            // 
            // comboBox_inventory_mode
            // 
            this.comboBox_inventory_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_inventory_mode.FormattingEnabled = true;
            this.comboBox_inventory_mode.Location = new System.Drawing.Point(60, 18);
            this.comboBox_inventory_mode.Name = "comboBox_inventory_mode";
            this.comboBox_inventory_mode.Size = new System.Drawing.Size(200, 21);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 16);
            this.label11.Text = "Step";
            // 
            // textBox_find_unit
            // 
            this.textBox_find_unit.Location = new System.Drawing.Point(60, 47);
            this.textBox_find_unit.Name = "textBox_find_unit";
            this.textBox_find_unit.Size = new System.Drawing.Size(50, 20);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(120, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 16);
            this.label12.Text = "Threshold";
            // 
            // textBox_find_threshold
            // 
            this.textBox_find_threshold.Location = new System.Drawing.Point(186, 47);
            this.textBox_find_threshold.Name = "textBox_find_threshold";
            this.textBox_find_threshold.Size = new System.Drawing.Size(50, 20);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(240, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 16);
            this.label17.Text = "dBm";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 16);
            this.label14.Text = "Bank";
            // 
            // comboBox_search_bank
            // 
            this.comboBox_search_bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_search_bank.FormattingEnabled = true;
            this.comboBox_search_bank.Location = new System.Drawing.Point(60, 76);
            this.comboBox_search_bank.Name = "comboBox_search_bank";
            this.comboBox_search_bank.Size = new System.Drawing.Size(100, 21);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(170, 80);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(44, 16);
            this.label44.Text = "Offset";
            // 
            // textBox_search_offset
            // 
            this.textBox_search_offset.Location = new System.Drawing.Point(216, 77);
            this.textBox_search_offset.Name = "textBox_search_offset";
            this.textBox_search_offset.Size = new System.Drawing.Size(40, 20);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 110);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(48, 16);
            this.label45.Text = "Length";
            // 
            // textBox_search_length
            // 
            this.textBox_search_length.Location = new System.Drawing.Point(60, 107);
            this.textBox_search_length.Name = "textBox_search_length";
            this.textBox_search_length.Size = new System.Drawing.Size(40, 20);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(104, 110);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(40, 16);
            this.label46.Text = "words";
            // 
            // button_find_param_set
            // 
            this.button_find_param_set.Location = new System.Drawing.Point(310, 104);
            this.button_find_param_set.Name = "button_find_param_set";
            this.button_find_param_set.Size = new System.Drawing.Size(80, 26);
            this.button_find_param_set.Text = "Set";
            this.button_find_param_set.UseVisualStyleBackColor = true;
            this.button_find_param_set.Click += new System.EventHandler(this.button_find_param_set_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_target_id);
            this.groupBox2.Controls.Add(this.button_targetID_add);
            this.groupBox2.Controls.Add(this.listView_target_list);
            this.groupBox2.Controls.Add(this.button_target_list_apply);
            this.groupBox2.Controls.Add(this.button_wildcard_set);
            this.groupBox2.Controls.Add(this.button_target_list_clear);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Location = new System.Drawing.Point(6, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 400);
            this.groupBox2.Text = "Target List";
            // 
            // textBox_target_id
            // 
            this.textBox_target_id.Location = new System.Drawing.Point(8, 20);
            this.textBox_target_id.Name = "textBox_target_id";
            this.textBox_target_id.Size = new System.Drawing.Size(290, 20);
            // 
            // button_targetID_add
            // 
            this.button_targetID_add.Location = new System.Drawing.Point(304, 18);
            this.button_targetID_add.Name = "button_targetID_add";
            this.button_targetID_add.Size = new System.Drawing.Size(86, 24);
            this.button_targetID_add.Text = "Add";
            this.button_targetID_add.UseVisualStyleBackColor = true;
            this.button_targetID_add.Click += new System.EventHandler(this.button_targetID_add_Click);
            // 
            // listView_target_list
            // 
            this.listView_target_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.listView_target_list.ContextMenuStrip = this.remove_menu;
            this.listView_target_list.FullRowSelect = true;
            this.listView_target_list.HideSelection = false;
            this.listView_target_list.Location = new System.Drawing.Point(8, 48);
            this.listView_target_list.Name = "listView_target_list";
            this.listView_target_list.Size = new System.Drawing.Size(290, 340);
            this.listView_target_list.UseCompatibleStateImageBehavior = false;
            this.listView_target_list.View = System.Windows.Forms.View.Details;
            this.listView_target_list.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_target_list_MouseDown);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "No";
            this.columnHeader4.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "UID";
            this.columnHeader5.Width = 230;
            // 
            // button_target_list_apply
            // 
            this.button_target_list_apply.Location = new System.Drawing.Point(304, 48);
            this.button_target_list_apply.Name = "button_target_list_apply";
            this.button_target_list_apply.Size = new System.Drawing.Size(86, 26);
            this.button_target_list_apply.Text = "Apply";
            this.button_target_list_apply.UseVisualStyleBackColor = true;
            this.button_target_list_apply.Click += new System.EventHandler(this.button_target_list_apply_Click);
            // 
            // button_wildcard_set
            // 
            this.button_wildcard_set.Location = new System.Drawing.Point(304, 80);
            this.button_wildcard_set.Name = "button_wildcard_set";
            this.button_wildcard_set.Size = new System.Drawing.Size(86, 26);
            this.button_wildcard_set.Text = "Wildcard";
            this.button_wildcard_set.UseVisualStyleBackColor = true;
            this.button_wildcard_set.Click += new System.EventHandler(this.button_wildcard_set_Click);
            // 
            // button_target_list_clear
            // 
            this.button_target_list_clear.Location = new System.Drawing.Point(304, 112);
            this.button_target_list_clear.Name = "button_target_list_clear";
            this.button_target_list_clear.Size = new System.Drawing.Size(86, 26);
            this.button_target_list_clear.Text = "Clear";
            this.button_target_list_clear.UseVisualStyleBackColor = true;
            this.button_target_list_clear.Click += new System.EventHandler(this.button_target_list_clear_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(304, 144);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(86, 26);
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label70);
            this.groupBox14.Controls.Add(this.richTextBox_Old);
            this.groupBox14.Controls.Add(this.label67);
            this.groupBox14.Controls.Add(this.richTextBox_New);
            this.groupBox14.Controls.Add(this.button_write);
            this.groupBox14.Controls.Add(this.label68);
            this.groupBox14.Controls.Add(this.richTextBox_Result);
            this.groupBox14.Controls.Add(this.label39);
            this.groupBox14.Controls.Add(this.richTextBox_TID);
            this.groupBox14.Controls.Add(this.label40);
            this.groupBox14.Controls.Add(this.richTextBox_Serial);
            this.groupBox14.Controls.Add(this.label41);
            this.groupBox14.Controls.Add(this.richTextBox_Chip_ID);
            this.groupBox14.Controls.Add(this.label42);
            this.groupBox14.Controls.Add(this.richTextBox2);
            this.groupBox14.Location = new System.Drawing.Point(6, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(400, 400);
            this.groupBox14.Text = "EPC Change";
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(8, 24);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(70, 16);
            this.label70.Text = "Old EPC";
            // 
            // richTextBox_Old
            // 
            this.richTextBox_Old.Location = new System.Drawing.Point(84, 20);
            this.richTextBox_Old.Name = "richTextBox_Old";
            this.richTextBox_Old.Size = new System.Drawing.Size(306, 36);
            this.richTextBox_Old.Text = "";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(8, 66);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(70, 16);
            this.label67.Text = "New EPC";
            // 
            // richTextBox_New
            // 
            this.richTextBox_New.Location = new System.Drawing.Point(84, 62);
            this.richTextBox_New.Name = "richTextBox_New";
            this.richTextBox_New.Size = new System.Drawing.Size(306, 36);
            this.richTextBox_New.Text = "";
            // 
            // button_write
            // 
            this.button_write.Location = new System.Drawing.Point(84, 104);
            this.button_write.Name = "button_write";
            this.button_write.Size = new System.Drawing.Size(100, 26);
            this.button_write.Text = "Write";
            this.button_write.UseVisualStyleBackColor = true;
            this.button_write.Click += new System.EventHandler(this.button_write_Click);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(8, 144);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(70, 16);
            this.label68.Text = "Result";
            // 
            // richTextBox_Result
            // 
            this.richTextBox_Result.Location = new System.Drawing.Point(84, 140);
            this.richTextBox_Result.Name = "richTextBox_Result";
            this.richTextBox_Result.Size = new System.Drawing.Size(306, 36);
            this.richTextBox_Result.Text = "";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 186);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 16);
            this.label39.Text = "TID";
            // 
            // richTextBox_TID
            // 
            this.richTextBox_TID.Location = new System.Drawing.Point(84, 182);
            this.richTextBox_TID.Name = "richTextBox_TID";
            this.richTextBox_TID.Size = new System.Drawing.Size(306, 36);
            this.richTextBox_TID.Text = "";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(8, 228);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(70, 16);
            this.label40.Text = "Serial";
            // 
            // richTextBox_Serial
            // 
            this.richTextBox_Serial.Location = new System.Drawing.Point(84, 224);
            this.richTextBox_Serial.Name = "richTextBox_Serial";
            this.richTextBox_Serial.Size = new System.Drawing.Size(306, 36);
            this.richTextBox_Serial.Text = "";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 270);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(70, 16);
            this.label41.Text = "Chip ID";
            // 
            // richTextBox_Chip_ID
            // 
            this.richTextBox_Chip_ID.Location = new System.Drawing.Point(84, 266);
            this.richTextBox_Chip_ID.Name = "richTextBox_Chip_ID";
            this.richTextBox_Chip_ID.Size = new System.Drawing.Size(306, 36);
            this.richTextBox_Chip_ID.Text = "";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 312);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 16);
            this.label42.Text = "Memo";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(84, 308);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(306, 80);
            this.richTextBox2.Text = "";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.comboBox_bank);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.textBox_BlockOffset);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.textBox_BlockCount);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.textBox_accesspwd_rw);
            this.groupBox6.Controls.Add(this.Accesspwdset);
            this.groupBox6.Controls.Add(this.button_memRead);
            this.groupBox6.Controls.Add(this.button_memWrite);
            this.groupBox6.Controls.Add(this.button_selectTarget);
            this.groupBox6.Controls.Add(this.button_memClear);
            this.groupBox6.Controls.Add(button_7words);
            this.groupBox6.Controls.Add(button_31words);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.rTB_read);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.rTB_write);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.rTB_error);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(400, 380);
            this.groupBox6.Text = "Read / Write";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.Text = "Bank";
            // 
            // comboBox_bank
            // 
            this.comboBox_bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bank.FormattingEnabled = true;
            this.comboBox_bank.Location = new System.Drawing.Point(60, 20);
            this.comboBox_bank.Name = "comboBox_bank";
            this.comboBox_bank.Size = new System.Drawing.Size(100, 21);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(170, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 16);
            this.label4.Text = "Offset";
            // 
            // textBox_BlockOffset
            // 
            this.textBox_BlockOffset.Location = new System.Drawing.Point(216, 21);
            this.textBox_BlockOffset.Name = "textBox_BlockOffset";
            this.textBox_BlockOffset.Size = new System.Drawing.Size(40, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(266, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.Text = "Count";
            // 
            // textBox_BlockCount
            // 
            this.textBox_BlockCount.Location = new System.Drawing.Point(308, 21);
            this.textBox_BlockCount.Name = "textBox_BlockCount";
            this.textBox_BlockCount.Size = new System.Drawing.Size(40, 20);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(352, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 16);
            this.label22.Text = "words";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 16);
            this.label9.Text = "Access Pwd";
            // 
            // textBox_accesspwd_rw
            // 
            this.textBox_accesspwd_rw.Location = new System.Drawing.Point(84, 51);
            this.textBox_accesspwd_rw.Name = "textBox_accesspwd_rw";
            this.textBox_accesspwd_rw.Size = new System.Drawing.Size(100, 20);
            this.textBox_accesspwd_rw.TextChanged += new System.EventHandler(this.textBox_accesspwd_rw_TextChanged);
            // 
            // Accesspwdset
            // 
            this.Accesspwdset.Location = new System.Drawing.Point(190, 49);
            this.Accesspwdset.Name = "Accesspwdset";
            this.Accesspwdset.Size = new System.Drawing.Size(50, 24);
            this.Accesspwdset.Text = "Set";
            this.Accesspwdset.UseVisualStyleBackColor = true;
            this.Accesspwdset.Click += new System.EventHandler(this.Accesspwdset_Click);
            // 
            // button_memRead
            // 
            this.button_memRead.Location = new System.Drawing.Point(8, 80);
            this.button_memRead.Name = "button_memRead";
            this.button_memRead.Size = new System.Drawing.Size(70, 26);
            this.button_memRead.Text = "Read";
            this.button_memRead.UseVisualStyleBackColor = true;
            this.button_memRead.Click += new System.EventHandler(this.button_memRead_Click);
            // 
            // button_memWrite
            // 
            this.button_memWrite.Location = new System.Drawing.Point(82, 80);
            this.button_memWrite.Name = "button_memWrite";
            this.button_memWrite.Size = new System.Drawing.Size(70, 26);
            this.button_memWrite.Text = "Write";
            this.button_memWrite.UseVisualStyleBackColor = true;
            this.button_memWrite.Click += new System.EventHandler(this.button_memWrite_Click);
            // 
            // button_selectTarget
            // 
            this.button_selectTarget.Location = new System.Drawing.Point(156, 80);
            this.button_selectTarget.Name = "button_selectTarget";
            this.button_selectTarget.Size = new System.Drawing.Size(70, 26);
            this.button_selectTarget.Text = "Select";
            this.button_selectTarget.UseVisualStyleBackColor = true;
            this.button_selectTarget.Click += new System.EventHandler(this.button_selectTarget_Click);
            // 
            // button_memClear
            // 
            this.button_memClear.Location = new System.Drawing.Point(230, 80);
            this.button_memClear.Name = "button_memClear";
            this.button_memClear.Size = new System.Drawing.Size(70, 26);
            this.button_memClear.Text = "Clear";
            this.button_memClear.UseVisualStyleBackColor = true;
            this.button_memClear.Click += new System.EventHandler(this.button_memClear_Click);
            // 
            // button_7words
            // 
            button_7words.Location = new System.Drawing.Point(8, 112);
            button_7words.Name = "button_7words";
            button_7words.Size = new System.Drawing.Size(80, 26);
            button_7words.Text = "7 Words";
            button_7words.UseVisualStyleBackColor = true;
            button_7words.Click += new System.EventHandler(this.button_7words_Click);
            // 
            // button_31words
            // 
            button_31words.Location = new System.Drawing.Point(92, 112);
            button_31words.Name = "button_31words";
            button_31words.Size = new System.Drawing.Size(80, 26);
            button_31words.Text = "31 Words";
            button_31words.UseVisualStyleBackColor = true;
            button_31words.Click += new System.EventHandler(this.button_31words_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 148);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 16);
            this.label16.Text = "Read";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // rTB_read
            // 
            this.rTB_read.Location = new System.Drawing.Point(60, 144);
            this.rTB_read.Name = "rTB_read";
            this.rTB_read.Size = new System.Drawing.Size(330, 80);
            this.rTB_read.Text = "";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 232);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 16);
            this.label18.Text = "Write";
            // 
            // rTB_write
            // 
            this.rTB_write.Location = new System.Drawing.Point(60, 228);
            this.rTB_write.Name = "rTB_write";
            this.rTB_write.Size = new System.Drawing.Size(330, 80);
            this.rTB_write.Text = "";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 316);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 16);
            this.label35.Text = "Result";
            // 
            // rTB_error
            // 
            this.rTB_error.Location = new System.Drawing.Point(60, 312);
            this.rTB_error.Name = "rTB_error";
            this.rTB_error.Size = new System.Drawing.Size(330, 60);
            this.rTB_error.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.comboBox_mem_killpwd);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.comboBox_mem_accesspwd);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.comboBox_mem_epc);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this.comboBox_mem_tid);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.comboBox_mem_user);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.textBox_accesspwd_lock);
            this.groupBox7.Controls.Add(this.button_mem_lock);
            this.groupBox7.Location = new System.Drawing.Point(6, 392);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(400, 172);
            this.groupBox7.Text = "Lock";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 16);
            this.label23.Text = "Kill Pwd";
            // 
            // comboBox_mem_killpwd
            // 
            this.comboBox_mem_killpwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mem_killpwd.FormattingEnabled = true;
            this.comboBox_mem_killpwd.Location = new System.Drawing.Point(84, 18);
            this.comboBox_mem_killpwd.Name = "comboBox_mem_killpwd";
            this.comboBox_mem_killpwd.Size = new System.Drawing.Size(180, 21);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 16);
            this.label24.Text = "Access Pwd";
            // 
            // comboBox_mem_accesspwd
            // 
            this.comboBox_mem_accesspwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mem_accesspwd.FormattingEnabled = true;
            this.comboBox_mem_accesspwd.Location = new System.Drawing.Point(84, 42);
            this.comboBox_mem_accesspwd.Name = "comboBox_mem_accesspwd";
            this.comboBox_mem_accesspwd.Size = new System.Drawing.Size(180, 21);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 70);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 16);
            this.label25.Text = "EPC";
            // 
            // comboBox_mem_epc
            // 
            this.comboBox_mem_epc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mem_epc.FormattingEnabled = true;
            this.comboBox_mem_epc.Location = new System.Drawing.Point(84, 66);
            this.comboBox_mem_epc.Name = "comboBox_mem_epc";
            this.comboBox_mem_epc.Size = new System.Drawing.Size(180, 21);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 94);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 16);
            this.label26.Text = "TID";
            // 
            // comboBox_mem_tid
            // 
            this.comboBox_mem_tid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mem_tid.FormattingEnabled = true;
            this.comboBox_mem_tid.Location = new System.Drawing.Point(84, 90);
            this.comboBox_mem_tid.Name = "comboBox_mem_tid";
            this.comboBox_mem_tid.Size = new System.Drawing.Size(180, 21);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 118);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 16);
            this.label27.Text = "User";
            // 
            // comboBox_mem_user
            // 
            this.comboBox_mem_user.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mem_user.FormattingEnabled = true;
            this.comboBox_mem_user.Location = new System.Drawing.Point(84, 114);
            this.comboBox_mem_user.Name = "comboBox_mem_user";
            this.comboBox_mem_user.Size = new System.Drawing.Size(180, 21);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 146);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 16);
            this.label28.Text = "Password";
            // 
            // textBox_accesspwd_lock
            // 
            this.textBox_accesspwd_lock.Location = new System.Drawing.Point(84, 142);
            this.textBox_accesspwd_lock.Name = "textBox_accesspwd_lock";
            this.textBox_accesspwd_lock.Size = new System.Drawing.Size(100, 20);
            // 
            // button_mem_lock
            // 
            this.button_mem_lock.Location = new System.Drawing.Point(190, 140);
            this.button_mem_lock.Name = "button_mem_lock";
            this.button_mem_lock.Size = new System.Drawing.Size(70, 24);
            this.button_mem_lock.Text = "Lock";
            this.button_mem_lock.UseVisualStyleBackColor = true;
            this.button_mem_lock.Click += new System.EventHandler(this.button_mem_lock_Click);
            // 
            // radioButton_lcd_UHFA100
            // 
            this.radioButton_lcd_UHFA100.Location = new System.Drawing.Point(10, 10);
            this.radioButton_lcd_UHFA100.Name = "radioButton_lcd_UHFA100";
            this.radioButton_lcd_UHFA100.Size = new System.Drawing.Size(120, 20);
            this.radioButton_lcd_UHFA100.Text = "UHFA100";
            this.radioButton_lcd_UHFA100.UseVisualStyleBackColor = true;
            this.radioButton_lcd_UHFA100.CheckedChanged += new System.EventHandler(this.radioButton_lcd_UHFA100_CheckedChanged);
            // 
            // radioButton_lcd_host_count
            // 
            this.radioButton_lcd_host_count.Location = new System.Drawing.Point(10, 34);
            this.radioButton_lcd_host_count.Name = "radioButton_lcd_host_count";
            this.radioButton_lcd_host_count.Size = new System.Drawing.Size(120, 20);
            this.radioButton_lcd_host_count.Text = "Host Count";
            this.radioButton_lcd_host_count.UseVisualStyleBackColor = true;
            this.radioButton_lcd_host_count.CheckedChanged += new System.EventHandler(this.radioButton_lcd_host_count_CheckedChanged);
            // 
            // radioButton_lcd_host_text
            // 
            this.radioButton_lcd_host_text.Location = new System.Drawing.Point(10, 58);
            this.radioButton_lcd_host_text.Name = "radioButton_lcd_host_text";
            this.radioButton_lcd_host_text.Size = new System.Drawing.Size(120, 20);
            this.radioButton_lcd_host_text.Text = "Host Text";
            this.radioButton_lcd_host_text.UseVisualStyleBackColor = true;
            this.radioButton_lcd_host_text.CheckedChanged += new System.EventHandler(this.radioButton_lcd_host_text_CheckedChanged);
            // 
            // textBox_lcd_count
            // 
            this.textBox_lcd_count.Location = new System.Drawing.Point(10, 90);
            this.textBox_lcd_count.Name = "textBox_lcd_count";
            this.textBox_lcd_count.Size = new System.Drawing.Size(100, 20);
            // 
            // button_set_lcd_count
            // 
            this.button_set_lcd_count.Location = new System.Drawing.Point(116, 88);
            this.button_set_lcd_count.Name = "button_set_lcd_count";
            this.button_set_lcd_count.Size = new System.Drawing.Size(90, 24);
            this.button_set_lcd_count.Text = "Set Count";
            this.button_set_lcd_count.UseVisualStyleBackColor = true;
            this.button_set_lcd_count.Click += new System.EventHandler(this.button_set_lcd_count_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 124);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 16);
            this.label21.Text = "Text";
            // 
            // textBox_lcd_text1
            // 
            this.textBox_lcd_text1.Location = new System.Drawing.Point(10, 144);
            this.textBox_lcd_text1.Name = "textBox_lcd_text1";
            this.textBox_lcd_text1.Size = new System.Drawing.Size(200, 20);
            // 
            // textBox_lcd_text2
            // 
            this.textBox_lcd_text2.Location = new System.Drawing.Point(10, 170);
            this.textBox_lcd_text2.Name = "textBox_lcd_text2";
            this.textBox_lcd_text2.Size = new System.Drawing.Size(200, 20);
            // 
            // textBox_lcd_text3
            // 
            this.textBox_lcd_text3.Location = new System.Drawing.Point(10, 196);
            this.textBox_lcd_text3.Name = "textBox_lcd_text3";
            this.textBox_lcd_text3.Size = new System.Drawing.Size(200, 20);
            // 
            // button_set_lcd_text
            // 
            this.button_set_lcd_text.Location = new System.Drawing.Point(216, 194);
            this.button_set_lcd_text.Name = "button_set_lcd_text";
            this.button_set_lcd_text.Size = new System.Drawing.Size(90, 24);
            this.button_set_lcd_text.Text = "Set Text";
            this.button_set_lcd_text.UseVisualStyleBackColor = true;
            this.button_set_lcd_text.Click += new System.EventHandler(this.button_set_lcd_text_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label43);
            this.groupBox15.Controls.Add(this.comboBox_Language_list);
            this.groupBox15.Controls.Add(this.button_language);
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(400, 56);
            this.groupBox15.Text = "Language";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(64, 16);
            this.label43.Text = "Language";
            // 
            // comboBox_Language_list
            // 
            this.comboBox_Language_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Language_list.FormattingEnabled = true;
            this.comboBox_Language_list.Location = new System.Drawing.Point(76, 20);
            this.comboBox_Language_list.Name = "comboBox_Language_list";
            this.comboBox_Language_list.Size = new System.Drawing.Size(140, 21);
            // 
            // button_language
            // 
            this.button_language.Location = new System.Drawing.Point(224, 18);
            this.button_language.Name = "button_language";
            this.button_language.Size = new System.Drawing.Size(60, 24);
            this.button_language.Text = "Set";
            this.button_language.UseVisualStyleBackColor = true;
            this.button_language.Click += new System.EventHandler(this.button_language_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label49);
            this.groupBox16.Controls.Add(this.maskedTextBox_BT_Device_Name);
            this.groupBox16.Controls.Add(this.button_Bluetooth_Get);
            this.groupBox16.Controls.Add(button_Bluetooth_Send);
            this.groupBox16.Controls.Add(button_bt_reset);
            this.groupBox16.Location = new System.Drawing.Point(6, 68);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(400, 56);
            this.groupBox16.Text = "Bluetooth";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 24);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(40, 16);
            this.label49.Text = "Name";
            // 
            // maskedTextBox_BT_Device_Name
            // 
            this.maskedTextBox_BT_Device_Name.Location = new System.Drawing.Point(52, 20);
            this.maskedTextBox_BT_Device_Name.Name = "maskedTextBox_BT_Device_Name";
            this.maskedTextBox_BT_Device_Name.Size = new System.Drawing.Size(140, 20);
            // 
            // button_Bluetooth_Get
            // 
            this.button_Bluetooth_Get.Location = new System.Drawing.Point(198, 18);
            this.button_Bluetooth_Get.Name = "button_Bluetooth_Get";
            this.button_Bluetooth_Get.Size = new System.Drawing.Size(50, 24);
            this.button_Bluetooth_Get.Text = "Get";
            this.button_Bluetooth_Get.UseVisualStyleBackColor = true;
            this.button_Bluetooth_Get.Click += new System.EventHandler(this.button_Bluetooth_Get_Click);
            // 
            // button_Bluetooth_Send
            // 
            button_Bluetooth_Send.Location = new System.Drawing.Point(252, 18);
            button_Bluetooth_Send.Name = "button_Bluetooth_Send";
            button_Bluetooth_Send.Size = new System.Drawing.Size(50, 24);
            button_Bluetooth_Send.Text = "Set";
            button_Bluetooth_Send.UseVisualStyleBackColor = true;
            button_Bluetooth_Send.Click += new System.EventHandler(this.button_Bluetooth_Send_Click);
            // 
            // button_bt_reset
            // 
            button_bt_reset.Location = new System.Drawing.Point(306, 18);
            button_bt_reset.Name = "button_bt_reset";
            button_bt_reset.Size = new System.Drawing.Size(60, 24);
            button_bt_reset.Text = "Reset";
            button_bt_reset.UseVisualStyleBackColor = true;
            button_bt_reset.Click += new System.EventHandler(this.button_bt_reset_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label53);
            this.groupBox20.Controls.Add(this.textBox_Lowbatt_text);
            this.groupBox20.Controls.Add(this.button_Lowbatt_send);
            this.groupBox20.Controls.Add(this.button_Lowbatt_Get);
            this.groupBox20.Location = new System.Drawing.Point(6, 130);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(400, 56);
            this.groupBox20.Text = "Low Battery";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 24);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(40, 16);
            this.label53.Text = "Level";
            // 
            // textBox_Lowbatt_text
            // 
            this.textBox_Lowbatt_text.Location = new System.Drawing.Point(52, 20);
            this.textBox_Lowbatt_text.Name = "textBox_Lowbatt_text";
            this.textBox_Lowbatt_text.Size = new System.Drawing.Size(60, 20);
            this.textBox_Lowbatt_text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Lowbatt_text_KeyPress);
            // 
            // button_Lowbatt_send
            // 
            this.button_Lowbatt_send.Location = new System.Drawing.Point(118, 18);
            this.button_Lowbatt_send.Name = "button_Lowbatt_send";
            this.button_Lowbatt_send.Size = new System.Drawing.Size(50, 24);
            this.button_Lowbatt_send.Text = "Set";
            this.button_Lowbatt_send.UseVisualStyleBackColor = true;
            this.button_Lowbatt_send.Click += new System.EventHandler(this.button_Lowbatt_send_Click);
            // 
            // button_Lowbatt_Get
            // 
            this.button_Lowbatt_Get.Location = new System.Drawing.Point(172, 18);
            this.button_Lowbatt_Get.Name = "button_Lowbatt_Get";
            this.button_Lowbatt_Get.Size = new System.Drawing.Size(50, 24);
            this.button_Lowbatt_Get.Text = "Get";
            this.button_Lowbatt_Get.UseVisualStyleBackColor = true;
            this.button_Lowbatt_Get.Click += new System.EventHandler(this.button_Lowbatt_Get_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBox_Read_Speed);
            this.groupBox10.Controls.Add(this.button1);
            this.groupBox10.Controls.Add(this.button2);
            this.groupBox10.Location = new System.Drawing.Point(6, 192);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(400, 56);
            this.groupBox10.Text = "Read Speed";
            // 
            // comboBox_Read_Speed
            // 
            this.comboBox_Read_Speed.Items.AddRange(new object[] {
            "Slow",
            "Normal",
            "Fast"});
            this.comboBox_Read_Speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Read_Speed.FormattingEnabled = true;
            this.comboBox_Read_Speed.Location = new System.Drawing.Point(8, 20);
            this.comboBox_Read_Speed.Name = "comboBox_Read_Speed";
            this.comboBox_Read_Speed.Size = new System.Drawing.Size(120, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(134, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 24);
            this.button1.Text = "Set";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(188, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(50, 24);
            this.button2.Text = "Get";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_cw_on
            // 
            button_cw_on.Location = new System.Drawing.Point(6, 256);
            button_cw_on.Name = "button_cw_on";
            button_cw_on.Size = new System.Drawing.Size(90, 26);
            button_cw_on.Text = "Carrier On";
            button_cw_on.UseVisualStyleBackColor = true;
            button_cw_on.Click += new System.EventHandler(this.button_cw_on_Click);
            // 
            // button_cw_off
            // 
            button_cw_off.Location = new System.Drawing.Point(100, 256);
            button_cw_off.Name = "button_cw_off";
            button_cw_off.Size = new System.Drawing.Size(90, 26);
            button_cw_off.Text = "Carrier Off";
            button_cw_off.UseVisualStyleBackColor = true;
            button_cw_off.Click += new System.EventHandler(this.button_cw_off_Click);
            // 
            // btnFactoryReset
            // 
            btnFactoryReset.Location = new System.Drawing.Point(194, 256);
            btnFactoryReset.Name = "btnFactoryReset";
            btnFactoryReset.Size = new System.Drawing.Size(100, 26);
            btnFactoryReset.Text = "Factory Reset";
            btnFactoryReset.UseVisualStyleBackColor = true;
            btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);
            // 
            // button_Session_get
            // 
            button_Session_get.Location = new System.Drawing.Point(6, 288);
            button_Session_get.Name = "button_Session_get";
            button_Session_get.Size = new System.Drawing.Size(90, 26);
            button_Session_get.Text = "Session";
            button_Session_get.UseVisualStyleBackColor = true;
            button_Session_get.Click += new System.EventHandler(this.button_Session_get_Click);
            // 
            // button_flag_get
            // 
            button_flag_get.Location = new System.Drawing.Point(100, 288);
            button_flag_get.Name = "button_flag_get";
            button_flag_get.Size = new System.Drawing.Size(90, 26);
            button_flag_get.Text = "Flag";
            button_flag_get.UseVisualStyleBackColor = true;
            button_flag_get.Click += new System.EventHandler(this.button_flag_get_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label33);
            this.groupBox9.Controls.Add(this.textBox_sn_result);
            this.groupBox9.Controls.Add(this.btnSNget);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(400, 60);
            this.groupBox9.Text = "Serial Number";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 16);
            this.label33.Text = "Serial";
            // 
            // textBox_sn_result
            // 
            this.textBox_sn_result.Location = new System.Drawing.Point(52, 20);
            this.textBox_sn_result.Name = "textBox_sn_result";
            this.textBox_sn_result.Size = new System.Drawing.Size(200, 20);
            // 
            // btnSNget
            // 
            this.btnSNget.Location = new System.Drawing.Point(258, 18);
            this.btnSNget.Name = "btnSNget";
            this.btnSNget.Size = new System.Drawing.Size(60, 24);
            this.btnSNget.Text = "Get";
            this.btnSNget.UseVisualStyleBackColor = true;
            this.btnSNget.Click += new System.EventHandler(this.btnSNget_Click);
            // 
            // remove_menu
            // 
            this.remove_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            removeToolStripMenuItem});
            this.remove_menu.Name = "remove_menu";
            this.remove_menu.Size = new System.Drawing.Size(118, 26);
            this.remove_menu.Opening += new System.ComponentModel.CancelEventHandler(this.remove_menu_Opening);
            // 
            // removeToolStripMenuItem
            // 
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            removeToolStripMenuItem.Text = "Remove";
            removeToolStripMenuItem.Click += new System.EventHandler(this.target_remove);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1275, 765);
            this.Controls.Add(this.outlookPanelEx_serial);
            this.Controls.Add(this.oPE_Status);
            this.Controls.Add(this.outlookPanelEx2);
            this.Controls.Add(this.oPE_inventory);
            this.Controls.Add(this.tbcFunctions);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UHFA100 Demo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.outlookPanelEx_serial.ResumeLayout(false);
            this.groupBox_serial.ResumeLayout(false);
            this.oPE_Status.ResumeLayout(false);
            this.outlookGroupBox1.ResumeLayout(false);
            this.outlookGroupBox2.ResumeLayout(false);
            this.outlookGroupBox3.ResumeLayout(false);
            this.outlookGroupBox4.ResumeLayout(false);
            this.outlookGroupBox7.ResumeLayout(false);
            this.outlookGroupBox5.ResumeLayout(false);
            this.outlookGroupBox6.ResumeLayout(false);
            this.outlookGroupBox8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.outlookGroupBox9.ResumeLayout(false);
            this.outlookPanelEx2.ResumeLayout(false);
            this.oPE_inventory.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tbpSerialNumber.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.tbcFunctions.ResumeLayout(false);
            this.remove_menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
