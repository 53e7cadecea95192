/*
 * Tests of UHFA100API against the A100Device reader model on COM7, loaded from tags.txt. Each test
 * builds a Reader, which turns every library notification into a line in a shared Events list and
 * opens the connection. A test then calls library methods and checks the results in one of three
 * ways: it polls Events through Saw, or it polls library getters or the model's Received and
 * Settings through Until, or it pushes raw reader lines with Device.Send to test parsing. Parallel
 * runs are turned off for the assembly because every Reader uses the same port name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UHFA100Library;
using Xunit;
using API = UHFA100Library.UHFA100API;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The reader stand-in on a pty linked as COM7, and the library connected to it.</summary>
    public sealed class Reader : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the model already exists when the
        /// constructor calls ConnectionOpen.
        /// </summary>
        public readonly A100Device.A100Device Device = new A100Device.A100Device("COM7", File.ReadAllLines("tags.txt"));
        public readonly API Api = new API();
        /// <summary>
        /// Every read, write and Clear of this list is done under lock (Events), so the test thread
        /// polls whole entries while handlers add to it.
        /// </summary>
        public readonly List<string> Events = new List<string>();
        public const string Epc1 = "3034257BF7194E4000001A85", Epc2 = "E2000017221101441890ABCD";

        public Reader()
        {
            // Each entry is a one-letter kind, a space and the payload's string form; for example,
            // a TagReportMode change becomes "P TagReportMode", which Saw must match exactly.
            Api.NotifyParameterChanged += p => Add("P " + p);
            Api.NotifyInventory += d => Add("I " + d);
            Api.NotifyButtonEvent += b => Add("B " + b);
            Api.NotifyError += d => Add("E " + d);
            Api.NotifyTagFound += d => Add("F " + d);
            Api.NotifyStatusCheck += s => Add("S " + s);
            Api.NotifyReadEvent += r => Add("R " + r);
            Api.NotifyInventoryBCD += d => Add("C " + d);
            // If the open fails, the test fails here in the constructor, before its using block
            // starts.
            Assert.True(Api.ConnectionOpen("COM7", 25));
        }

        void Add(string e) { lock (Events) Events.Add(e); }

        /// <summary>
        /// Matches a whole entry rather than a substring. It returns false after ms milliseconds
        /// instead of throwing, so a caller can also use Assert.False with a short window to check
        /// that an event did not come.
        /// </summary>
        public bool Saw(string e, int ms = 4000)
        {
            return Until(() => { lock (Events) return Events.Contains(e); }, ms);
        }

        public static bool Until(Func<bool> condition, int ms = 4000)
        {
            // Polls every 20 ms. With ms = 4000 the condition is checked at t = 0, 20, …, 3980,
            // and once more after the last sleep, so a condition that turns true at the deadline
            // still counts. With ms = 0, only the final check runs.
            for (int t = 0; t < ms; t += 20, Thread.Sleep(20))
                if (condition()) return true;
            return condition();
        }

        public void Dispose()
        {
            // Some tests close the connection themselves, or have it drop when the model goes
            // away, so Close runs only while the connection is still open.
            if (Api.IsOpen) Api.ConnectionClose();
            Device.Dispose();
        }
    }

    public class LibraryTests
    {
        [Fact]
        public void ConnectionOpenAndClose()
        {
            using (Reader r = new Reader())
            {
                Assert.True(r.Api.IsOpen);
                Assert.Equal("COM7", r.Api.PortName);
                // Checked without Until, so the test expects ">y v" to have reached the model
                // before ConnectionOpen returned.
                Assert.Contains(">y v", r.Device.Received);
                Assert.True(r.Api.ConnectionClose());
                Assert.False(r.Api.IsOpen);
            }
        }

        [Fact]
        public void SettingIsSentAndItsAnswerParsed()
        {
            using (Reader r = new Reader())
            {
                // These calls do not wait for an answer. Each getter below is read only after Saw
                // has seen the matching P event.
                r.Api.SetTagReportMode(API.TagReportMode.ALWAYS);
                r.Api.SetInventoryTimeout(30);
                r.Api.ReportInventoryTimeout();
                Assert.True(r.Saw("P TagReportMode"));
                Assert.Equal(API.TagReportMode.ALWAYS, r.Api.GetTagReportMode());
                // In the model, TagReportMode ALWAYS is stored as setting "b" = "1".
                Assert.Equal("1", r.Device.Settings["b"]);
                Assert.True(r.Saw("P InventoryTimeout"));
                Assert.Equal(30, r.Api.GetInventoryTimeout());
            }
        }

        [Fact]
        public void SynchronousSettings()
        {
            using (Reader r = new Reader())
            {
                // The Sync calls wait for the reply before returning, so their results are
                // asserted without polling.
                Assert.Equal(API.ContinuousMode.CONTINUOUS, r.Api.GetContinuousSync());
                Assert.True(r.Api.SetBuzzerVolumeSync(API.BuzzerVolume.MIN));
                Assert.Equal(API.BuzzerVolume.MIN, r.Api.GetBuzzerVolume());
                Assert.True(r.Api.SetRFPowerSync(12));
                // RFPower 12 is stored in the model as setting "p".
                Assert.Equal("12", r.Device.Settings["p"]);
            }
        }

        [Fact]
        public void InventoryAndTagList()
        {
            using (Reader r = new Reader())
            {
                r.Api.InventoryStart();
                Assert.True(r.Saw("R START"));
                // The first tag's entry has a comma and a value after the EPC, while the second
                // tag's entry is plain hex.
                Assert.True(r.Saw("I " + Reader.Epc1 + ",-110"));
                Assert.True(r.Saw("I 5553455231323334"));
                Assert.True(r.Api.InventoryStop());
                Assert.True(r.Saw("R STOP"));
                r.Api.ReportTagCount();
                // The count changes only when the answer to ReportTagCount is parsed, so it is
                // polled.
                Assert.True(Reader.Until(() => r.Api.GetTagCount() == 3));
                r.Api.TagListClear();
                r.Api.TagListAdd("ABCD");
                r.Api.Memory_Look();
                Assert.True(r.Saw("I ABCD"));
                // The test expects a max count of "MAX" to read back as "00000".
                r.Api.MaxCountSet("MAX");
                r.Api.EpcBitLengthSet("128");
                Assert.True(Reader.Until(() => r.Api.GetMax_tag_count() == "00000" && r.Api.GetEPC_bit_langth() == "128"));
                // The raw packet is sent as it is. ReportAllInformation then fills in the model
                // and serial number, which are polled.
                r.Api.SendUserPacket(">y y");
                r.Api.ReportAllInformation();
                Assert.True(Reader.Until(() => r.Api.GetModelNumber() == "A100" && r.Api.GetSerialNumber() == "RRA2A0000001"));
            }
        }

        [Fact]
        public void SearchTargetsAreFound()
        {
            using (Reader r = new Reader())
            {
                r.Api.ClearSearchTargetList();
                Assert.True(r.Api.AddSearchTargetUID(1, Reader.Epc2));
                // The second target is given by the EPC prefix "3034" together with a third
                // argument.
                Assert.True(r.Api.AddSearchTargetUID(2, "3034", "SHOE"));
                r.Api.SetInventoryMode(API.InventoryMode.SEARCH_SINGLE);
                r.Api.InventoryStart();
                // A found event gives the target's number, a comma and the EPC: target 1 is Epc2.
                Assert.True(r.Saw("F 1," + Reader.Epc2));
                r.Api.InventoryStop();
                r.Api.ClearSearchTargetList();
                // Clearing is checked on the model's target list, since no event is expected for
                // it.
                Assert.True(Reader.Until(() => r.Device.Targets.Count == 0));
            }
        }

        [Fact]
        public void MemoryAccess()
        {
            using (Reader r = new Reader())
            {
                string uid, data;
                Assert.True(r.Api.SelectTargetSync(API.MemoryBank.EPC, 2, 6, Reader.Epc2));
                // Lengths are counted in units of four hex digits. Writing 2 units, "12345678", at
                // offset 0 and then reading 3 units gives those 8 digits followed by "0000" for
                // the third unit, which was not written.
                Assert.True(r.Api.MemoryWriteSync(API.MemoryBank.USER, 0, 2, "12345678"));
                Assert.True(r.Saw("E No Error"));
                Assert.True(r.Api.MemoryReadSync(API.MemoryBank.USER, 0, 3, out uid, out data));
                Assert.Equal(Reader.Epc2, uid);
                Assert.Equal("123456780000", data);
                r.Api.AccessPwdSet("00000000");
                // Only the fifth permission is changed. The following write to USER is refused
                // with "Memory locked", which shows that this permission covers USER.
                r.Api.LockTag(API.AccessPermissionType.NO_CHANGE, API.AccessPermissionType.NO_CHANGE, API.AccessPermissionType.NO_CHANGE,
                    API.AccessPermissionType.NO_CHANGE, API.AccessPermissionType.ALWAYS_NOT_ACCESSIBLE, "00000000");
                r.Api.MemoryWrite(API.MemoryBank.USER, 0, 1, "FFFF");
                Assert.True(r.Saw("E Memory locked"));
                r.Api.SelectTarget(API.MemoryBank.EPC, 1, 0, "0000");
                r.Api.MemoryRead(API.MemoryBank.EPC, 2, 6);
                // The read result comes as the tag's UID, "M" and the data read; here both are
                // Epc1.
                Assert.True(r.Saw("I " + Reader.Epc1 + "M" + Reader.Epc1));
            }
        }

        [Fact]
        public void BarcodeRead()
        {
            using (Reader r = new Reader())
            {
                r.Api.BarcodeRead();
                Assert.True(r.Saw("C 8801234567890"));
                // The barcode arrives as a C event and is followed by a STOP read event.
                Assert.True(r.Saw("R STOP"));
                r.Api.BarcodeEncoding();
                Assert.True(Reader.Until(() => r.Device.Received.Contains(">j 1")));
            }
        }

        [Fact]
        public void ReaderControls()
        {
            using (Reader r = new Reader())
            {
                r.Api.SetReadSpeed(2);
                r.Api.GetReadSpeed();
                // GetSpeed changes only after GetReadSpeed's answer is parsed; the value set, 2,
                // reads back as Fast.
                Assert.True(Reader.Until(() => r.Api.GetSpeed() == API.ReadSpeed.Fast));
                r.Api.CarrierOn();
                r.Api.CarrierOff();
                r.Api.QDynamic();
                r.Api.QFixed(4);
                r.Api.MakeBeep();
                r.Api.MakeVibration();
                r.Api.BluetoothFactoryReset();
                r.Api.FactoryReset();
                string[] sent = { ">x d 1", ">x d 0", ">x q 99", ">x q 4", "7", "8", "9", ">x v" };
                // Only membership is checked, so the lines may reach the model in any order.
                Assert.True(Reader.Until(() => sent.All(r.Device.Received.Contains)));
                // The factory reset shows in the model as setting "e" = "1".
                Assert.True(Reader.Until(() => r.Device.Settings["e"] == "1"));
            }
        }

        [Fact]
        public void TemperatureData()
        {
            using (Reader r = new Reader())
            {
                string uid, data;
                Assert.True(r.Api.ReportTempDataSync(false, out uid, out data));
                Assert.Equal(Reader.Epc1, uid);
                // The model returns 16 data characters with the flag false and 128 with the flag
                // true.
                Assert.Equal(16, data.Length);
                Assert.True(r.Api.ReportTempDataSync(true, out uid, out data));
                Assert.Equal(128, data.Length);
            }
        }

        [Fact]
        public void EncSettingsRoundTrip()
        {
            using (Reader r = new Reader())
            {
                Assert.True(r.Api.SetENC_version("B2"));
                Assert.Equal("B2", r.Api.GetENC_version());
                Assert.True(r.Api.SetENC_brand("XY"));
                // "XY" reads back as "XY0".
                Assert.Equal("XY0", r.Api.GetENC_brand());
                Assert.True(r.Api.SetENC_style(1, 12, "0011"));
                // The mask is always 12 digits: "0011" is padded with zeros to "001100000000", and
                // the 14-digit "00111000000001" is cut to its first 12 digits, "001110000000".
                Assert.Equal("001100000000", r.Api.GetENC_style().mask);
                Assert.True(r.Api.SetENC_style(1, 12, "00111000000001"));
                Assert.Equal("001110000000", r.Api.GetENC_style().mask);
                Assert.True(r.Api.SetENC_color(14, 3, "110"));
                Assert.Equal(14, r.Api.GetENC_color().offset);
                Assert.True(r.Api.SetENC_size(18, 2));
                Assert.Equal(2, r.Api.GetENC_size().length);
                Assert.True(r.Api.SetENC_map(5, "9A", "XL"));
                Assert.Equal("XL", r.Api.GetENC_map(5).BCD_value);
                // A map index that was never set gives null.
                Assert.Null(r.Api.GetENC_map(6));
                // Lines after a synchronous get are parsed again.
                r.Device.Send(">b 1");
                Assert.True(r.Saw("P TagReportMode"));
            }
        }

        [Fact]
        public void ReaderEvents()
        {
            using (Reader r = new Reader())
            {
                // Saw checks only that each event is present; it does not check the order or which
                // line caused it. The message names the event that is missing.
                foreach (string line in new[] { ">f1 3", ">f1 4", ">f", ">aF", ">a3", ">l01", ">q" })
                    r.Device.Send(line);
                foreach (string e in new[] { "B TAGLISTCLEAR", "B SEARCH_LIST_CLEAR", "B FN", "R START", "R STOP", "S InitLoadingEnd", "P PowerOff" })
                    Assert.True(r.Saw(e), e);
            }
        }

        [Fact]
        public void LogWriteAppendsTimestampedLines()
        {
            // The file name carries today's date as yyyyMMdd. The log is read after the using
            // block, once the connection is closed.
            string log = Path.Combine(Application.StartupPath, "Logs", "Log" + DateTime.Today.ToString("yyyyMMdd") + ".log");
            using (Reader r = new Reader())
            {
                r.Api.LogWrite = true;
                r.Api.ReportDeviceName();
                Assert.True(r.Saw("P DeviceName"));
                r.Api.LogWrite = false;
            }
            string[] lines = File.ReadAllLines(log);
            // Each logged line starts with a bracketed timestamp beginning with yyyy-MM-dd and
            // ends with the direction and the raw line.
            Assert.Contains(lines, l => l.StartsWith("[" + DateTime.Today.ToString("yyyy-MM-dd")) && l.EndsWith("] : TXD: >y z"));
            Assert.Contains(lines, l => l.EndsWith("] : RXD: >z UHFA100"));
        }

        [Fact]
        public void OnLineCheckPollsThenReportsPowerDown()
        {
            using (Reader r = new Reader())
            {
                r.Api.SetA100OnLineCheck(true);
                // Two ">y v" lines are needed: one was sent on open and one by the online check's
                // polling.
                Assert.True(Reader.Until(() => r.Device.Received.Count(l => l == ">y v") == 2, 5000));
                r.Device.Dispose();
                // After the model is disposed, the polls get no answer; within 9 s the library
                // reports PowerDown and is no longer open.
                Assert.True(r.Saw("P PowerDown", 9000));
                Assert.False(r.Api.IsOpen);
            }
        }

        [Fact]
        public void ProductNumberLists()
        {
            using (Form form = new Form())
            {
                ComboBox[] boxes = { new ComboBox(), new ComboBox(), new ComboBox(), new ComboBox() };
                form.Controls.AddRange(boxes);
                // On a form, the boxes get a BindingContext, which a data-bound ComboBox needs
                // before it fills its items and SelectedValue.
                form.CreateControl();
                ProductNumber.GetModelList(boxes[0]);
                ProductNumber.GetCountryList(boxes[1]);
                ProductNumber.GetYearList(boxes[2]);
                ProductNumber.GetCustomerList(boxes[3]);
                Assert.Equal(new[] { 6, 6, 4, 4 }, boxes.Select(b => b.Items.Count));
                boxes[1].SelectedIndex = 3;
                // The value and the displayed text differ: the item shown as "CHINA" has the value
                // "SR".
                Assert.Equal("SR", boxes[1].SelectedValue);
                Assert.Equal("CHINA", boxes[1].Text);
            }
        }

        [Fact]
        public void ErrorReplyBecomesItsDescription()
        {
            using (Reader r = new Reader())
            {
                string uid, data;
                // No tag matches "FFFFFFFF", so the TID read that follows fails and reports "No
                // tag reply".
                Assert.True(r.Api.SelectTargetSync(API.MemoryBank.EPC, 2, 2, "FFFFFFFF"));
                Assert.False(r.Api.MemoryReadSync(API.MemoryBank.TID, 0, 2, out uid, out data));
                Assert.True(r.Saw("E No tag reply"));
                // An error line pushed by hand is also turned into its description.
                r.Device.Send(">E10004");
                Assert.True(r.Saw("E Invalid password"));
            }
        }

        [Fact]
        public void SynchronousCallFailsWhenReaderIsSilent()
        {
            using (Reader r = new Reader())
            {
                // Holding the model's lock keeps the reader from answering.
                lock (r.Device.Field)
                {
                    // While the model is held, the selection fails, the ENC version gives null and
                    // continuous mode falls back to CONTINUOUS.
                    Assert.False(r.Api.SelectTargetSync(API.MemoryBank.EPC, 2, 6, Reader.Epc1));
                    Assert.Null(r.Api.GetENC_version());
                    Assert.Equal(API.ContinuousMode.CONTINUOUS, r.Api.GetContinuousSync());
                }
                // Lines after the silent wait are parsed again.
                r.Device.Send(">b 1");
                Assert.True(r.Saw("P TagReportMode"));
            }
        }

        [Fact]
        public void RefusedEncArgumentLeavesEventsOn()
        {
            using (Reader r = new Reader())
            {
                // "123" is refused, unlike the two-character "B2" above. The DeviceName event that
                // follows shows that events still arrive after a refusal.
                Assert.False(r.Api.SetENC_version("123"));
                r.Api.ReportDeviceName();
                Assert.True(r.Saw("P DeviceName"));
                // The list is cleared so that the second Saw cannot match the first DeviceName
                // event.
                lock (r.Events) r.Events.Clear();
                // "00" has two digits for a length of 3, unlike the accepted "110" above.
                Assert.False(r.Api.SetENC_color(1, 3, "00"));
                r.Api.ReportDeviceName();
                Assert.True(r.Saw("P DeviceName"));
            }
        }

        [Fact]
        public void BatteryRateIsEstimatedFromVolts()
        {
            using (Reader r = new Reader())
            {
                r.Device.Send(">v 3.70");
                // When only volts are given, the rate is estimated: 3.70 V gives 50 and 4.20 V
                // gives 100.
                Assert.True(Reader.Until(() => r.Api.GetBatteryRate() == 50));
                r.Device.Send(">v 4.20");
                Assert.True(Reader.Until(() => r.Api.GetBatteryRate() == 100));
                r.Device.Send(">v 3.80,77");
                // A rate after the comma is taken as it is (77) instead of the estimate from 3.80
                // V.
                Assert.True(Reader.Until(() => r.Api.GetBatteryRate() == 77 && r.Api.GetBatteryVolt() == 3.8));
            }
            // The reader's volts carry a dot whatever the culture of the receiving thread.
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            // Under de-DE, "3,7" is the decimal form, so this repeats the 3.70 V case to check
            // that the dot is still read correctly. The previous culture is restored in finally so
            // that later tests are not affected.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Reader r = new Reader())
                {
                    r.Device.Send(">v 3.70");
                    Assert.True(Reader.Until(() => r.Api.GetBatteryRate() == 50 && r.Api.GetBatteryVolt() == 3.7));
                }
            }
            finally { CultureInfo.DefaultThreadCurrentCulture = culture; }
        }

        [Fact]
        public void BatteryWarningOnlyWhileDischargingAtOrBelowRate()
        {
            using (Reader r = new Reader())
            {
                r.Device.Send(">h 1 25");
                // Charge mode 1 reads as CHARGING.
                Assert.True(Reader.Until(() => r.Api.GetChargeMode() == API.ChargingMode.CHARGING));
                r.Device.Send(">v 3.40");
                Assert.True(Reader.Until(() => r.Api.GetBatteryRate() == 7));
                // At 3.40 V (rate 7), no warning may come within 300 ms while charging.
                Assert.False(r.Saw("S BatteryWarning", 300));
                r.Device.Send(">h 3 25");
                r.Device.Send(">v 3.52");
                // After a switch to charge mode 3, the next voltage report gives the warning.
                Assert.True(r.Saw("S BatteryWarning"));
            }
        }

        [Fact]
        public void BarcodeTypeComesFromSerialPrefix()
        {
            using (Reader r = new Reader())
            {
                r.Device.Send(">8 RRA1B0000002");
                Assert.True(Reader.Until(() => r.Api.GetBarcodeType() == API.BarcodeType.B1D));
                r.Device.Send(">8 RRA2B0000002");
                Assert.True(Reader.Until(() => r.Api.GetBarcodeType() == API.BarcodeType.B2D));
                r.Device.Send(">8 XXA2B0000002");
                // Serials "RRA1…" and "RRA2…" give B1D and B2D, but "XXA2…" gives NONE, so the
                // leading "RR" counts as well as the digit.
                Assert.True(Reader.Until(() => r.Api.GetBarcodeType() == API.BarcodeType.NONE));
            }
        }
    }
}
