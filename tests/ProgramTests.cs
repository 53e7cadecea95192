/*
 * Drives the main form end to end through App and checks what reaches the screen, the device
 * object and the A100 object. Each fact opens its own App, acts on controls by name, and asserts
 * on control text, on lines the device records in Received, on its Settings, Field and Targets,
 * and on A100 getters. Effects that may land after a click returns are polled with App.Until
 * rather than asserted at once. Modal boxes are answered with Message and FileDialog. Facts that
 * change saved check boxes clear them again before disposing, so later Apps start unchecked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Taken from Reader so the EPC strings expected here are the same ones the reader side
        /// uses.
        /// </summary>
        const string Epc1 = Reader.Epc1, Epc2 = Reader.Epc2;

        [Fact]
        public void StartListsPortAndRestoresSavedSettings()
        {
            // The first App sets both check boxes and disposes; the second App must find them
            // checked, which shows the choices survive a restart.
            using (App app = new App(false))
            {
                Assert.Equal("COM7(UHFA100-USB)", app.Text("comboBox_ports"));
                Assert.True(app.Ui(() => app.Get<Button>("button_com_open").Enabled));
                app.Ui(() => { app.Get<CheckBox>("checkBox_rawdata").Checked = true; app.Get<CheckBox>("chkA100OnLine").Checked = true; });
            }
            using (App app = new App(false))
            {
                Assert.True(app.Ui(() => app.Get<CheckBox>("checkBox_rawdata").Checked && app.Get<CheckBox>("chkA100OnLine").Checked));
                // The raw-data box is expected to drive A100.LogWrite, and the online box
                // GetA100OnLineCheck.
                Assert.True(app.A100.LogWrite);
                Assert.True(app.A100.GetA100OnLineCheck());
                // Clear both again, otherwise every later App would start with logging and the
                // online check turned on.
                app.Ui(() => { app.Get<CheckBox>("checkBox_rawdata").Checked = false; app.Get<CheckBox>("chkA100OnLine").Checked = false; });
            }
        }

        [Fact]
        public void OpenFillsStatusAndCloseEnds()
        {
            using (App app = new App())
            {
                // These fields are filled from the reader's answers during open, so each expected
                // string follows from the device's reported state.
                Assert.Equal("Volts: 3.950 [V]", app.Text("label_battery_volt"));
                Assert.Equal("085", app.Ui(() => app.Get<Owf.Controls.DigitalDisplayControl>("dDC_Battery").DigitText));
                Assert.True(app.Ui(() => app.Get<RadioButton>("radioButton_btr_discharging").Checked && app.Get<RadioButton>("radioButton_bz_trigger").Checked
                    && app.Get<RadioButton>("radioButton_vol_max").Checked && app.Get<RadioButton>("rdbRFID").Checked && app.Get<RadioButton>("radioButton_menu_enable").Checked));
                Assert.Equal("INVENTORY_NORMAL", app.Text("label_inventory_mode"));
                Assert.Equal("60", app.Text("textBox_inventory_timeout"));
                Assert.Equal("B2D", app.Text("rdbBCD"));
                Assert.Equal("Normal", app.Text("comboBox_Read_Speed"));
                Assert.Equal("English", app.Text("comboBox_Language_list"));
                Assert.Equal("30", app.Text("comboBox_rfpwr"));
                Assert.Equal("1.00", app.Text("label_version_hw"));
                Assert.Equal("Serial Communication(UHFA100 / RRA2A0000001)", app.Ui(() => app.Get<Owf.Controls.OutlookPanelEx>("outlookPanelEx_serial").HeaderText));
                // Opening must have sent ">i" to the device.
                Assert.Contains(">i", app.Device.Received);

                // Closing flips the pair: open becomes enabled and close disabled, and A100
                // reports the port shut.
                app.Click("button_com_close");
                Assert.False(app.A100.IsOpen);
                Assert.True(app.Ui(() => app.Get<Button>("button_com_open").Enabled && !app.Get<Button>("button_com_close").Enabled));

                // The reader is gone: opening its port shows the error.
                app.Device.Dispose();
                // With the device disposed, reopening must raise a box starting "Com-Port Error: "
                // and leave the port closed.
                app.Click("button_com_open");
                Assert.StartsWith("Com-Port Error: ", app.Message());
                Assert.False(app.A100.IsOpen);
            }
        }
        [Fact]
        public void RawDataSwitchesTheLogFile()
        {
            // The log name is Log plus today's date in yyyyMMdd form, in a Logs folder under the
            // startup path.
            string log = Path.Combine(Application.StartupPath, "Logs", "Log" + DateTime.Today.ToString("yyyyMMdd") + ".log");
            using (App app = new App())
            {
                app.Ui(() => { app.Get<CheckBox>("checkBox_rawdata").Checked = true; });
                app.Click("button_beep");
                // With raw data on, the beep command "7" must show up as a "TXD: 7" line; polled
                // because the write can trail the click.
                Assert.True(App.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("TXD: 7")));
                app.Ui(() => { app.Get<CheckBox>("checkBox_rawdata").Checked = false; });
                app.Click("button_vibration");
                // With raw data off, "8" still reaches the device but no "TXD: 8" line may be
                // added to the same file.
                Assert.True(app.Received("8"));
                Assert.DoesNotContain("TXD: 8", File.ReadAllText(log));
            }
        }

        [Fact]
        public void OnLineCheckReportsAQuietReader()
        {
            using (App app = new App())
            {
                app.Ui(() => { app.Get<CheckBox>("chkA100OnLine").Checked = true; });
                string message;
                // Holding the model's lock keeps the reader quiet.
                lock (app.Device.Field)
                    message = app.Message(ms: 12000);
                // With the device silent for up to 12000 ms, the online check reports the abnormal
                // shutdown and the open button is enabled again.
                Assert.Equal("Error: UHFA100 is turned down abnormaly", message);
                Assert.True(app.Ui(() => app.Get<Button>("button_com_open").Enabled));
                // Unchecked so the saved setting does not carry over into later Apps.
                app.Ui(() => { app.Get<CheckBox>("chkA100OnLine").Checked = false; });
            }
        }

        [Fact]
        public void InventoryStartStopClearAndMode()
        {
            using (App app = new App())
            {
                app.Click("button_inventory_start");
                // Inventory is done once column 2 holds three entries.
                Assert.True(App.Until(() => app.Rows(2).Length == 3));
                // The first row reads 00001, R and Epc1 in its first three columns.
                Assert.Equal(new[] { "00001", "R", Epc1 }, app.Ui(() => app.Get<ListView>("dsmListView_ivt").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(i => i.Text).ToArray()));
                Assert.Equal("-110", app.Rows(5)[0]);
                Assert.Equal("0.200", app.Rows(6)[0]);
                Assert.Equal("USER1234", app.Rows(3)[2]);
                // A tag seen again without an 'R' part keeps its ASCII.
                Assert.True(App.Until(() => app.Rows(4)[2] != "1"));
                Assert.Equal("USER1234", app.Rows(3)[2]);
                // The counter shows the three rows zero-padded to five digits.
                Assert.Equal("00003", app.Ui(() => app.Get<Owf.Controls.DigitalDisplayControl>("ddc_ivt").DigitText));
                Assert.True(app.Ui(() => app.Get<Button>("btnExport").Enabled));
                app.Click("button_inventory_stop");
                Assert.True(App.Until(() => app.Text("labelProgress") == "Stand-by"));
                // Stopping sends "3" and the progress label returns to Stand-by.
                Assert.True(app.Received("3"));
                // Clearing empties the list, resets the counter to 00000 and sends ">c" to the
                // device.
                app.Click("button_inventory_clear");
                Assert.Empty(app.Rows(2));
                Assert.Equal("00000", app.Ui(() => app.Get<Owf.Controls.DigitalDisplayControl>("ddc_ivt").DigitText));
                Assert.True(app.Received(">c"));
                // The single and multi radio buttons store "0" and "1" under setting c.
                app.Check("radioButton_ac_single");
                Assert.True(App.Until(() => app.Device.Settings["c"] == "0"));
                app.Check("radioButton_ac_multi");
                Assert.True(App.Until(() => app.Device.Settings["c"] == "1"));
            }
        }

        [Fact]
        public void StatusControlsSendTheirSettings()
        {
            using (App app = new App())
            {
                // All controls are changed first and then checked together in one poll, since each
                // setting can arrive after its click returns.
                app.Check("radioButton_bz_always");
                app.Check("radioButton_vol_min");
                // Index 5 of the power list is expected to arrive as setting p equal to "5"; index
                // 3 of the write-power list as setting 5 equal to "3".
                app.Select("comboBox_rfpwr", 5);
                app.Select("comboBox_write_pwr", 3);
                app.Set("textBox_inventory_timeout", "30");
                app.Click("button_inventory_timeout");
                app.Check("rdbBCD");
                app.Check("radioButton_menu_disable");
                Assert.True(App.Until(() => app.Device.Settings["b"] == "1" && app.Device.Settings["s"] == "2" && app.Device.Settings["p"] == "5"
                    && app.Device.Settings["5"] == "3" && app.Device.Settings["i"] == "30" && app.Device.Settings["6"] == "2" && app.Device.Settings["a"] == "0"));
                // The A100 getters must reflect the same changes: minimum buzzer volume and write
                // power 3.
                Assert.True(App.Until(() => app.A100.GetBuzzerVolume() == UHFA100Library.UHFA100API.BuzzerVolume.MIN && app.A100.GetWritePower() == 3));
                Assert.True(app.Ui(() => app.Get<RadioButton>("radioButton_bz_always").Checked && app.Get<RadioButton>("rdbBCD").Checked && app.Get<RadioButton>("radioButton_menu_disable").Checked));
                // The timeout box keeps the value that was sent.
                Assert.Equal("30", app.Text("textBox_inventory_timeout"));
            }
        }

        [Fact]
        public void BarcodeButtonsReadBarcodes()
        {
            using (App app = new App())
            {
                app.Click("button_bcd");
                // A barcode read adds a row whose column 2 is the barcode text and whose column 1
                // in the first row is B.
                Assert.True(App.Until(() => app.Rows(2).Contains("8801234567890")));
                Assert.Equal("B", app.Rows(1)[0]);
                app.Click("button_encoding");
                // The encoding button sends ">j 1".
                Assert.True(app.Received(">j 1"));
            }
        }

        [Fact]
        public void BeepAndVibration()
        {
            using (App app = new App())
            {
                app.Click("button_beep");
                app.Click("button_vibration");
                // The beep sends "7" and vibration sends "8".
                Assert.True(app.Received("7") && app.Received("8"));
            }
        }

        [Fact]
        public void ExportWritesTabAndCommaFiles()
        {
            // Both outputs are deleted first so the reads below see only files written in this
            // run.
            string txt = Path.GetFullPath("export.txt"), csv = Path.GetFullPath("export.csv");
            File.Delete(txt);
            File.Delete(csv);
            using (App app = new App())
            {
                app.Click("button_inventory_start");
                Assert.True(App.Until(() => app.Rows(2).Length == 3));
                app.Click("button_inventory_stop");
                Assert.True(App.Until(() => app.Text("labelProgress") == "Stand-by"));
                app.Click("btnExport");
                app.FileDialog(txt);
                Assert.Equal(": Complete file created.", app.Message());
                // Tab export: first line is the EPC, the column-4 value and -110, joined by tabs.
                Assert.Equal(Epc1 + "\t" + app.Rows(4)[0] + "\t-110", File.ReadAllLines(txt)[0]);
                app.Click("btnExport");
                // The csv export passes 1 as an extra FileDialog argument; the box that follows is
                // dismissed without checking its text.
                app.FileDialog(csv, 1);
                app.Message();
                // One line per tag, three in all.
                Assert.Equal(3, File.ReadAllLines(csv).Length);
                // Csv lines wrap the EPC and the column-4 value as ="…" and leave -110 bare,
                // separated by commas.
                Assert.Equal("=\"" + Epc1 + "\",=\"" + app.Rows(4)[0] + "\",-110", File.ReadAllLines(csv)[0]);
            }
        }

        [Fact]
        public void SearchParametersSetTheInventoryMode()
        {
            using (App app = new App())
            {
                // Mode index 1 with bank index 2 must send exactly ">x m 1 02 02 06".
                app.Select("comboBox_inventory_mode", 1);
                app.Select("comboBox_search_bank", 2);
                app.Click("button_find_param_set");
                Assert.True(app.Received(">x m 1 02 02 06"));
                // Mode 1 leaves the label to the reader's answer.
                Assert.True(App.Until(() => app.Text("label_inventory_mode") == "INVENTORY_WITHMEMORY"));
                // Mode index 2 sends unit and threshold as settings u and k, with m equal to "2".
                app.Select("comboBox_inventory_mode", 2);
                app.Set("textBox_find_unit", "5");
                app.Set("textBox_find_threshold", "-50");
                app.Click("button_find_param_set");
                Assert.True(App.Until(() => app.Device.Settings["u"] == "5" && app.Device.Settings["k"] == "-50" && app.Device.Settings["m"] == "2"));
                // Checked without polling, once the settings have arrived.
                Assert.Equal("SEARCH_SINGLE", app.Text("label_inventory_mode"));
            }
        }

        [Fact]
        public void TargetListIsSearchedAndFoundTargetsLeaveIt()
        {
            // Column B holds UID then two ids, so an import adds three entries, the header
            // included.
            string xlsx = Path.GetFullPath("targets.xlsx");
            Workbook.Write(xlsx, "UID", "AAAA0001", "AAAA0002");
            using (App app = new App())
            {
                Func<string[]> targets = () => app.Ui(() => app.Get<ListView>("listView_target_list").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray());
                // FFFF is added first only to be removed through the context menu; the two that
                // remain are renumbered 001 and 002.
                foreach (string uid in new[] { "FFFF", Epc2, Epc1 })
                {
                    app.Set("textBox_target_id", uid);
                    app.Click("button_targetID_add");
                }
                app.Ui(() => { app.Get<ListView>("listView_target_list").Items[0].Selected = true; });
                app.Ui(() => app.Get<ContextMenuStrip>("remove_menu").Items[0].PerformClick());
                Assert.Equal(new[] { "001 " + Epc2, "002 " + Epc1 }, targets());
                app.Ui(() => { app.Get<ListView>("listView_target_list").Items[0].Selected = true; });
                // A double left click on the selected target copies its id back into the text box.
                app.Raise("listView_target_list", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                Assert.Equal(Epc2, app.Text("textBox_target_id"));

                app.Click("btnImport");
                app.FileDialog(xlsx);
                // Two targets plus three imported rows make five, and the last one keeps number
                // 005.
                Assert.True(App.Until(() => targets().Length == 5));
                Assert.Equal("005 AAAA0002", targets()[4]);

                app.Click("button_wildcard_set");
                // The wildcard button sends all five targets with the first entry's field 0 set to
                // "901"; applying the list resends them with "001".
                Assert.True(App.Until(() => app.Device.Targets.Count == 5 && app.Device.Targets[0][0] == "901"));
                app.Click("button_target_list_apply");
                Assert.True(App.Until(() => app.Device.Targets.Count == 5 && app.Device.Targets[0][0] == "001"));
                // Search mode index 3 followed by inventory finds the two tag targets. Those leave
                // the list, and the imported three keep numbers 003 to 005.
                app.Select("comboBox_inventory_mode", 3);
                app.Click("button_find_param_set");
                app.Click("button_inventory_start");
                Assert.True(App.Until(() => app.Rows(2).Length == 2 && targets().SequenceEqual(new[] { "003 UID", "004 AAAA0001", "005 AAAA0002" })));
                app.Click("button_inventory_stop");
                // Clearing empties both the on-screen list and the device's target list.
                app.Click("button_target_list_clear");
                Assert.Empty(targets());
                Assert.True(App.Until(() => app.Device.Targets.Count == 0));
            }
        }

        [Fact]
        public void MemoryPageReadsWritesSelectsAndLocks()
        {
            using (App app = new App())
            {
                // Every memory action reports its outcome in rTB_error.
                Func<string> result = () => app.Text("rTB_error");
                app.Set("rTB_write", Epc2);
                app.Click("button_selectTarget");
                Assert.True(App.Until(() => result() == "Memory access success"));
                app.Select("comboBox_bank", 3);
                app.Set("textBox_BlockOffset", "0");
                app.Set("textBox_BlockCount", "2");
                // Written with a space; after a successful write the box shows the same hex
                // without it.
                app.Set("rTB_write", "1234 5678");
                app.Click("button_memWrite");
                Assert.True(App.Until(() => result() == "Memory access success" && app.Text("rTB_write") == "12345678"));
                app.Click("button_memRead");
                // Either line break is accepted between the UID and DATA lines.
                Assert.True(App.Until(() => app.Text("rTB_read") == "UID: " + Epc2 + "\nDATA: 12345678" || app.Text("rTB_read") == "UID: " + Epc2 + "\r\nDATA: 12345678"));
                app.Set("textBox_accesspwd_rw", "00000000");
                app.Click("Accesspwdset");
                Assert.True(app.Received(">a 00000000"));
                app.Select("comboBox_mem_user", 3);
                app.Set("textBox_accesspwd_lock", "00000000");
                app.Click("button_mem_lock");
                // User-bank index 3 with password 00000000 must send exactly this lock line.
                Assert.True(app.Received(">l 4 4 4 4 3 00000000"));
                Assert.True(App.Until(() => result() == "Memory access success"));
                app.Click("button_memWrite");
                // Once the bank is locked, the same write is refused with "Memory locked".
                Assert.True(App.Until(() => result() == "Error: Memory locked"));
                app.ClickText("7 Words");
                // The preset buttons set the count and fill the data box with four hex digits per
                // word: 7 words give 28 digits, 31 words give 124.
                Assert.True(App.Until(() => app.Text("textBox_BlockCount") == "7" && app.Text("rTB_write") == "3000111122223333444455556666"));
                app.ClickText("31 Words");
                Assert.True(App.Until(() => app.Text("textBox_BlockCount") == "31" && app.Text("rTB_write").Length == 124));
                app.Click("button_memClear");
                // All three boxes must be empty, so their concatenation is empty.
                Assert.Equal("", app.Text("rTB_write") + app.Text("rTB_read") + app.Text("rTB_error"));
            }
        }

        [Fact]
        public void LcdModeCountAndText()
        {
            using (App app = new App())
            {
                app.Check("radioButton_lcd_host_count");
                // Host-count mode stores o as "1" and A100 reports HOST_COUNT.
                Assert.True(App.Until(() => app.Device.Settings["o"] == "1" && app.A100.GetLCDControlMode() == UHFA100Library.UHFA100API.LCDControlMode.HOST_COUNT));
                app.Set("textBox_lcd_count", "12");
                app.Click("button_set_lcd_count");
                // The count 12 is sent zero-padded to five digits.
                Assert.True(app.Received(">x x 0 00012"));
                app.Check("radioButton_lcd_host_text");
                app.Set("textBox_lcd_text1", "HELLO");
                app.Set("textBox_lcd_text3", "WORLD");
                app.Click("button_set_lcd_text");
                // Each filled text box sends its own line number with its text; boxes left empty
                // are not checked.
                Assert.True(app.Received(">x x 1 HELLO") && app.Received(">x x 3 WORLD"));
                // Read without polling, after the text lines have already been seen.
                Assert.Equal("2", app.Device.Settings["o"]);
            }
        }

        [Fact]
        public void ChipIdPageChangesATagsEpc()
        {
            using (App app = new App())
            {
                // Switching to the second tab sets search mode m to "1" on the device.
                app.Ui(() => { app.Get<TabControl>("tbcFunctions").SelectedIndex = 1; });
                Assert.True(App.Until(() => app.Device.Settings["m"] == "1"));
                app.Click("button_inventory_start");
                Assert.True(App.Until(() => app.Rows(2).Length == 3));
                app.Click("button_inventory_stop");
                // Column 3 of the second row holds that tag's TID.
                Assert.Equal("E2003412013CFF0012345678", app.Rows(3)[1]);
                app.Ui(() => { app.Get<ListView>("dsmListView_ivt").Items[1].Selected = true; });
                // A double click on the second row copies its EPC into both the old-EPC box and
                // the target id.
                app.Raise("dsmListView_ivt", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
                Assert.Equal(Epc2, app.Text("richTextBox_Old"));
                Assert.Equal(Epc2, app.Text("textBox_target_id"));
                app.Set("richTextBox_New", "1111222233334444");
                app.Click("button_write");
                // Allows up to 10000 ms for the write to report success. The device's second tag
                // must then carry the new EPC while its TID stays unchanged.
                Assert.True(App.Until(() => app.Text("richTextBox_Result") == "Memory access success", 10000));
                Assert.Equal("E2003412013CFF0012345678", app.Text("richTextBox_TID"));
                Assert.True(App.Until(() => app.Device.Field[1].Epc == "1111222233334444"));
            }
        }

        [Fact]
        public void SettingPage()
        {
            using (App app = new App())
            {
                // Language index 1 stores setting 1 as "1" and A100 reports Chinese.
                app.Select("comboBox_Language_list", 1);
                app.Click("button_language");
                Assert.True(App.Until(() => app.Device.Settings["1"] == "1" && app.A100.GetLanguage() == UHFA100Library.UHFA100API.Language.Chinese));
                // The name box is emptied first so the Get button is seen refilling it.
                app.Set("maskedTextBox_BT_Device_Name", "");
                app.Click("button_Bluetooth_Get");
                Assert.True(App.Until(() => app.Text("maskedTextBox_BT_Device_Name") == "UHFA100"));
                app.Set("maskedTextBox_BT_Device_Name", "READER2");
                // ClickText is scoped to groupBox16 so it presses the Set button inside that
                // group.
                app.ClickText("Set", "groupBox16");
                Assert.True(App.Until(() => app.Device.Settings["z"] == "READER2" && app.Ui(() => app.Get<Owf.Controls.OutlookPanelEx>("outlookPanelEx_serial").HeaderText).Contains("READER2")));
                app.ClickText("Reset");
                // The confirmation is answered Yes, after which "9" is sent.
                Assert.Equal("Bluetooth Factory Reset: Do you want to run ?", app.Message(DialogResult.Yes));
                Assert.True(app.Received("9"));
                app.Set("textBox_Lowbatt_text", "30");
                app.Click("button_Lowbatt_send");
                // Entering 30 is expected to be stored as setting h "3 30"; Get must then read 30
                // back into the emptied box.
                Assert.True(App.Until(() => app.Device.Settings["h"] == "3 30"));
                app.Set("textBox_Lowbatt_text", "");
                app.Click("button_Lowbatt_Get");
                Assert.True(App.Until(() => app.Text("textBox_Lowbatt_text") == "30"));
                // Speed index 2 must end as setting e "2" and A100 speed Fast after both buttons
                // are pressed.
                app.Select("comboBox_Read_Speed", 2);
                app.Click("button1");
                app.Click("button2");
                Assert.True(App.Until(() => app.Device.Settings["e"] == "2" && app.A100.GetSpeed() == UHFA100Library.UHFA100API.ReadSpeed.Fast));
                foreach (string caption in new[] { "Carrier On", "Carrier Off", "Session", "Flag", "Factory Reset" })
                    app.ClickText(caption);
                // Each caption in order sends its line; Factory Reset then returns setting 1 to
                // "0".
                Assert.True(new[] { ">x d 1", ">x d 0", ">y 4", ">y 0", ">x v" }.All(l => app.Received(l)));
                Assert.True(App.Until(() => app.Device.Settings["1"] == "0"));
            }
        }
        [Fact]
        public void HiddenSerialNumberPage()
        {
            using (App app = new App())
            {
                // The same Ctrl+Shift+F12 press shows the hidden tab (five to six pages) and hides
                // it again.
                KeyEventArgs keys = new KeyEventArgs(Keys.F12 | Keys.Shift | Keys.Control);
                app.Raise("tbcFunctions", "OnKeyDown", keys);
                Assert.Equal(6, app.Ui(() => app.Get<TabControl>("tbcFunctions").TabPages.Count));
                app.Set("textBox_sn_result", "");
                app.Click("btnSNget");
                // The serial-number page reads the reader's number into its emptied box.
                Assert.True(App.Until(() => app.Text("textBox_sn_result") == "RRA2A0000001"));
                app.Raise("tbcFunctions", "OnKeyDown", keys);
                Assert.Equal(5, app.Ui(() => app.Get<TabControl>("tbcFunctions").TabPages.Count));
            }
        }

        [Fact]
        public void ReaderEventsShowOnScreen()
        {
            using (App app = new App())
            {
                // A ">f" event shows Clicked and then Released on the key label.
                app.Device.Send(">f");
                Assert.True(App.Until(() => app.Text("label_key_fn1_click") == "Clicked"));
                Assert.True(App.Until(() => app.Text("label_key_fn1_click") == "Released"));
                // ">aF" and ">a3" switch the progress label to Reading and back to Stand-by.
                app.Device.Send(">aF");
                Assert.True(App.Until(() => app.Text("labelProgress") == "Reading"));
                app.Device.Send(">a3");
                Assert.True(App.Until(() => app.Text("labelProgress") == "Stand-by"));

                app.Click("button_inventory_start");
                Assert.True(App.Until(() => app.Rows(2).Length == 3));
                app.Click("button_inventory_stop");
                // After an inventory, ">f1 3" from the reader empties the tag list.
                app.Device.Send(">f1 3");
                Assert.True(App.Until(() => app.Rows(2).Length == 0));

                // A hand-added ABCD row plus a ">n 5" event must leave exactly ABCD in both the
                // device's tag list and the on-screen column.
                app.Ui(() => app.Get<ListView>("dsmListView_ivt").Items.Add(new ListViewItem(new[] { "00001", "R", "ABCD", "", "1", "", "" })));
                app.Device.TagList.Clear();
                app.Device.Send(">n 5");
                Assert.True(App.Until(() => app.Device.TagList.SequenceEqual(new[] { "ABCD" }) && app.Rows(2).SequenceEqual(new[] { "ABCD" })));

                // A 3.40 V report raises the charge warning.
                app.Device.Send(">v 3.40");
                Assert.Equal("Warning: Please charge the battery.!!", app.Message());
                // ">q" shows the user-off message and closes the port.
                app.Device.Send(">q");
                Assert.Equal("Information: UHFA100 is turned off by user", app.Message());
                Assert.False(app.A100.IsOpen);
            }
        }

        [Fact]
        public void VendorLinksStartTheUrlHandler()
        {
            using (App app = new App(false))
            {
                foreach (string caption in new[] { "Home", "Notice" })
                {
                    // Mono 6.8 finds xdg-open but never runs it, so Process.Start throws here; the
                    // trace shows the link's handler handing its URL to the system.
                    Exception e = Record.Exception(() => app.Ui(() =>
                    {
                        // Links are found by caption, and the protected OnLinkClicked is invoked
                        // through reflection to run the form's handler.
                        LinkLabel link = App.All(app.Form).OfType<LinkLabel>().Single(l => l.Text == caption);
                        typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    }));
                    // The failure's base stack must pass through shell-execute Process.Start and a
                    // FormMain.linkLabel handler.
                    Assert.NotNull(e);
                    Assert.Contains("Process.StartWithShellExecuteEx", e.GetBaseException().StackTrace);
                    Assert.Contains("FormMain.linkLabel", e.GetBaseException().StackTrace);
                }
            }
        }

        [Fact]
        public void SetCommandWritesUserWordTwo()
        {
            using (App app = new App())
            {
                // setCommand must succeed, and the first tag's memory must then read back hex
                // 001A.
                Assert.True(app.Form.setCommand(0x1A));
                Assert.Equal("001A", app.Device.Field[0].Words(3, 2, 1));
            }
        }

        [Fact]
        public void ClosingEndsConnectionAndPolling()
        {
            // Not in a using block, so the polling thread and A100 can be captured before
            // disposing.
            App app = new App();
            System.Threading.Thread polling = app.Get<System.Threading.Thread>("Read_count_Thread");
            UHFA100Library.UHFA100API a100 = app.A100;
            app.Dispose();
            // After disposing, the port is closed and the polling thread ends within 3000 ms.
            Assert.False(a100.IsOpen);
            Assert.True(polling.Join(3000));
        }

        [Fact]
        public void SearchAndTargetInputErrors()
        {
            using (App app = new App())
            {
                // An empty UID and a non-numeric unit each raise their own error box.
                app.Set("textBox_target_id", "");
                app.Click("button_targetID_add");
                Assert.Equal("Error: Invalid UID", app.Message());
                app.Set("textBox_find_unit", "x");
                app.Click("button_find_param_set");
                Assert.Equal("Error: Invalid Parameters inserted", app.Message());
            }
        }

        [Fact]
        public void MemoryInputErrors()
        {
            using (App app = new App())
            {
                // Sets count and data, presses the given button and returns the error text it
                // left.
                Func<string, string, string, string> write = (count, data, button) =>
                {
                    app.Set("textBox_BlockCount", count);
                    app.Set("rTB_write", data);
                    app.Click(button);
                    return app.Text("rTB_error");
                };
                Assert.Equal("Error: word length is 0", write("0", "", "button_memWrite"));
                Assert.Equal("Error: Data length is not equal to Block count", write("2", "1234", "button_memWrite"));
                Assert.Equal("Error: Input datas need Hex-code checking.", write("1", "12G4", "button_memWrite"));
                Assert.Equal("Error: word length is 0", write("0", "", "button_selectTarget"));
                // An empty count fails the read with the offset-or-length error.
                Assert.Equal("Error: offset or length is not valid", write("", "", "button_memRead"));
                // A four-character access password is rejected with the length error.
                app.Set("textBox_accesspwd_rw", "1234");
                app.Click("Accesspwdset");
                Assert.Equal("Error: Data length is not equal to Block count", app.Text("rTB_error"));
                // None of the rejected inputs may have sent a write or password line.
                Assert.DoesNotContain(app.Device.Received, l => l.StartsWith(">w") || l.StartsWith(">a "));
            }
        }

        [Fact]
        public void TagAccessRefusedByTheReader()
        {
            using (App app = new App())
            {
                app.Set("textBox_BlockCount", "2");
                app.Set("rTB_write", "FFFFFFFF");
                app.Click("button_selectTarget");
                app.Click("button_memRead");
                // FFFFFFFF selects no tag present, so the read reports no tag reply.
                Assert.True(App.Until(() => app.Text("rTB_error") == "Error: No tag reply"));
                app.Set("textBox_BlockCount", "6");
                app.Set("rTB_write", Epc1);
                app.Click("button_selectTarget");
                app.Set("textBox_accesspwd_lock", "12345678");
                app.Click("button_mem_lock");
                // Locking with a wrong password is refused by the reader.
                Assert.True(App.Until(() => app.Text("rTB_error") == "Error: Invalid password"));
            }
        }

        [Fact]
        public void LowBatteryEntryTakesDigitsOnly()
        {
            using (App app = new App(false))
            {
                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
                app.Raise("textBox_Lowbatt_text", "OnKeyPress", letter);
                app.Raise("textBox_Lowbatt_text", "OnKeyPress", digit);
                // The key filter marks a letter as handled so it never enters, and lets a digit
                // through.
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
                // Set bypasses the key filter, so "." still reaches the send button, which rejects
                // it.
                app.Set("textBox_Lowbatt_text", ".");
                app.Click("button_Lowbatt_send");
                Assert.Equal("Error: Invalid Parameters inserted", app.Message());
            }
        }
    }
}
