/*
 * Drives a handheld reader over a serial port with short text commands ending in a carriage
 * return, and keeps a cached copy of the device's settings. Fire-and-forget methods only send; the
 * reply later reaches port_DataReceived on the receive thread, which passes ">" lines to parseRXD
 * to update the cached fields and raise the Notify events. Blocking methods instead set
 * request_send, clear last_rx_packet and poll it in 1 ms sleeps until an expected prefix or an
 * iteration limit, so only one of them can usefully wait at a time. ConnectionOpen must succeed
 * before any command goes out, and it starts the one-second watchdog timer.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace UHFA100Library
{
    /// <summary>
    /// Parse command from A100 RFID Module. Only works if the device is connected to the PC and is powered
    /// </summary>
    public partial class UHFA100API
    {
        //----------------------------------------------------------
        /// <summary>
        /// User can specify which bank to use
        /// </summary>
        //----------------------------------------------------------
        public enum MemoryBank
        {
            /// <summary>
            /// The numeric value of each bank is what goes on the wire: MemoryRead and
            /// MemoryReadSync format it as two decimal digits, so EPC becomes "01", while
            /// MemoryWrite and SelectTarget format it as two hex digits, which gives the same text
            /// for 0 to 3.
            /// </summary>
            RESERVED = 0, EPC = 1, TID = 2, USER = 3
        }

        /// <summary>
        /// Sent as its integer by SetTagReportMode and SetTagSelectMode ("&gt;x b 1" for ALWAYS)
        /// and read back by parseRXD from a "B" reply, so these values must stay in step with the
        /// device's numbering.
        /// </summary>
        public enum TagReportMode
        {
            TRIGGER = 0,
            ALWAYS = 1
        }

        /// <summary>
        /// Cast to and from the integer in "&gt;x c n" requests and "C" replies; GetContinuousSync
        /// parses the reply digit straight into this type.
        /// </summary>
        public enum ContinuousMode
        {
            SINGLE = 0,
            CONTINUOUS = 1
        }

        /// <summary>
        /// The ordinal is the volume code in "&gt;x s n"; an "S" reply is cast back to this type,
        /// and since a cast to an enum keeps any integer, a code above 4 becomes an unnamed value
        /// rather than an error.
        /// </summary>
        public enum BuzzerVolume
        {
            VIBRATION = 0,
            MUTE = 1,
            MIN = 2,
            NORMAL = 3,
            MAX = 4
        }

        /// <summary>
        /// The ordinal is the first argument of "&gt;x m" in both SetInventoryMode overloads, and
        /// "M" replies are parsed back into it.
        /// </summary>
        public enum InventoryMode
        {
            INVENTORY_NORMAL = 0,
            INVENTORY_WITHMEMORY = 1,
            SEARCH_SINGLE = 2,
            SEARCH_MULTI = 3,
            SEARCH_WILDCARD = 4
        }

        /// <summary>
        /// LockTag sends one ordinal per memory area, so NO_CHANGE goes out as 4 and ACCESSIBLE as
        /// 0.
        /// </summary>
        public enum AccessPermissionType
        {
            ACCESSIBLE = 0,
            ALWAYS_ACCESSIBLE = 1,
            SECURED_ACCESSIBLE = 2,
            ALWAYS_NOT_ACCESSIBLE = 3,
            NO_CHANGE = 4
        }

        /// <summary>
        /// Declaration order matters: each code's ordinal indexes ErrorDiscription, and a reply
        /// body such as "10003" is turned into a member by prefixing "E" and calling Enum.Parse, so
        /// a new code must be added to both lists at the same position.
        /// </summary>
        public enum ErrorCode
        {
            E00000, E00001, E00002, E00003, E00004, E10001, E10002, E10003, E10004, E10005,
            E10006, E10007, E10008, E10009, E1FFFF, E20000, E20003, E20004, E2000B, E2000F, E40000
        }

        /// <summary>
        /// Filled from a "W" reply after InventoryStatus sends "&gt;y w"; GetInventoryStatus
        /// returns the last parsed value.
        /// </summary>
        public enum InventoryStatusMode
        {
            WAIT_STATUS = 0,
            ON_INVENTORY = 1
        }

        /// <summary>
        /// parseRXD reads only the first character of an "H" reply into this type; DISCHARGING is
        /// also the starting value, and it is the only state in which battery warnings are raised.
        /// </summary>
        public enum ChargingMode
        {
            ERROR = 0,
            CHARGING = 1,
            FULL = 2,
            DISCHARGING = 3
        }

        /// <summary>
        /// Normal: display select target string, Host_count: display external command string, Host_text display external command string
        /// </summary>
        public enum LCDControlMode
        {
            A100 = 0, // Normal: display select target string
            HOST_COUNT = 1, // Host_count: display external command string
            HOST_TEXT = 2 // Host_text display external command string
        }

        /// <summary>
        /// Normal A100 mode: RFID reader, Temperature mode: A100 charger for TSD (surface temperature dosimeter) 
        /// </summary>
        public enum A100Mode
        {
            RFID = 0, // Normal A100 mode: RFID reader
            TEMPERATURE = 1, // Temperature mode: A100 charger for TSD (surface temperature dosimeter) 
            BCD = 2, // Barcode Reader
            ENC = 3 // RFID Barcode Reader
        }

        /// <summary>
        /// Not reported directly: parseRXD derives it from the first four characters of the serial
        /// number in an "8" reply.
        /// </summary>
        public enum BarcodeType
        {
            NONE = 0,
            B1D = 1,
            B2D = 2
        }

        public enum Language
        {
            English = 0,
            Chinese = 1
        }

        public enum Flag
        {
            A = 0,
            B = 1
        }

        public enum ReadSpeed
        {
            Slow = 0,
            Normal = 1,
            Fast = 2
        }

        /// <summary>
        /// SessionDefault is never produced by parseRXD, which maps only reply bodies 0, 1 and 2;
        /// SetSession takes a plain int instead of this type.
        /// </summary>
        public enum Session
        {
            Session0 = 0,
            Session1 = 1,
            Session2 = 2,
            Session3 = 3,
            SessionDefault = 4
        }

        /// <summary>
        /// Every event here is raised synchronously on whichever thread ran the receive handler or
        /// the timer, not on a UI thread, so WinForms subscribers must marshal before touching
        /// controls.
        /// </summary>
        public event ParameterDelegate NotifyParameterChanged;

        /// <summary>
        /// Raised with the upper-cased body of both "R" (inventory data) and "T" (tag list)
        /// replies, so subscribers cannot tell the two apart from the argument alone.
        /// </summary>
        public event DataDelegate NotifyInventory;
        public event ButtonDelegate NotifyButtonEvent;
        /// <summary>
        /// Receives the text from ErrorDiscription, not the numeric code; MemoryWriteSync raises it
        /// even on success, with "No Error".
        /// </summary>
        public event DataDelegate NotifyError;
        public event DataDelegate NotifyTagFound;
        public event StatusDelegate NotifyStatusCheck;
        public event ReadDelegate NotifyReadEvent;
        public event DataDelegate NotifyInventoryBCD;


        private BuzzerVolume _BuzzerVolume;
        private string _VersionHW;
        private string _VersionFW;
        private string _DeviceName;
        private string _ModelNumber;

        /// <summary>
        /// Public, so its settings can be changed before ConnectionOpen; the constructor sets only
        /// the baud rate.
        /// </summary>
        public SerialPort port = null;
        /// <summary>
        /// Drives the online watchdog; it is created stopped, started only after a successful
        /// handshake and stopped first in ConnectionClose.
        /// </summary>
        private System.Timers.Timer timer_one_sec;
        /// <summary>
        /// Set to true by the receive handler for every non-empty line, whatever its prefix;
        /// GetContinuousSync and WaitAck clear it and then wait for it.
        /// </summary>
        private bool response_received = false;
        /// <summary>
        /// Entry n describes the ErrorCode with ordinal n, and both lists hold 21 entries. Example:
        /// "&gt;E10003" gives body "10003", Enum.Parse returns E10003 at position 7, and the text
        /// raised is "No tag reply".
        /// </summary>
        public string[] ErrorDiscription = { 
            "No Error",
            "Invalid protocol",
            "Invalid parameter",
            "Unknown command",
            "Operation failed",
            "Handle mismatch",
            "CRC error",
            "No tag reply",
            "Invalid password",
            "Zero kill password",
            "Tag lost",
            "Command format error",
            "Read count invalid",
            "Out of retries",
            "Operation failed",
            "General error",
            "No memory",
            "Memory locked",
            "Insufficient power",
            "Unkown error",
            "Tag sync end"};
        /// <summary>
        /// From here on the fields are local copies of device settings; they start at these
        /// defaults and change when parseRXD handles a reply or when a setter sees its write
        /// succeed, so they can differ from the device until it reports.
        /// </summary>
        private ContinuousMode _ContinuousMode = ContinuousMode.CONTINUOUS;
        private InventoryMode _InventoryMode = InventoryMode.INVENTORY_NORMAL;
        private TagReportMode _TagReportMode = TagReportMode.TRIGGER;
        private ChargingMode _ChargingMode = ChargingMode.DISCHARGING;
        private InventoryStatusMode _InventoryStatusMode = InventoryStatusMode.WAIT_STATUS;
        private LCDControlMode _LCDControlMode = LCDControlMode.A100;
        private A100Mode _A100Mode = A100Mode.RFID;
        private BarcodeType _BarcodeType = BarcodeType.NONE;
        private Session _Session = Session.Session0;
        private Language _Language = Language.English;
        private Flag _Flag = Flag.A;
        private ReadSpeed rspeed = ReadSpeed.Normal;
        /// <summary>
        /// Also the comparison value for SetRFPower and SetRFPowerSync: a request equal to the
        /// cached 30 is not sent at all.
        /// </summary>
        private int _RFPower = 30;
        private int _WritePower = 30;
        private int _FindStepUnit = 3;
        private int _FindThreshold = 8;
        /// <summary>
        /// Rate and voltage are written together by the "V" handler; 100 matches the rate that
        /// handler assigns at or above 4.1 V.
        /// </summary>
        private int _Battery_rate = 100;
        private string _EPC_bit_Length = "256";
        private string _Max_tag_count = "0";
        private int _Lowbatt = 50;
        private double _Battery_volt = 4.1d;
        private int _TagCount = 0;
        /// <summary>
        /// Percentage at or below which a "V" report raises BatteryWarning while discharging; the
        /// two-argument ConnectionOpen overwrites it.
        /// </summary>
        private int _BatteryWarning_rate = 25;
        private DateTime _StartTime = DateTime.Now;
        private string _SerialNumber = "NOT_YET_DEF!";
        private int _CustomerCode = 0;

        private bool _FlashLock = false;
        private bool _MenuEnable = true;

        /// <summary>
        /// While false the timer does nothing, so silence from the device never marks the link
        /// offline.
        /// </summary>
        private bool _A100OnLineCheck = false;
        private int _InventoryTimeout = 60;

        /// <summary>
        /// Seconds since the last received line, counted up by the timer and reset to 0 by the
        /// receive handler.
        /// </summary>
        private int sec_no_rx = 0;
        /// <summary>
        /// Backs IsOpen; true after a successful handshake, false after ConnectionClose or after
        /// six silent seconds with online checking on, even though the port itself stays open in
        /// that second case.
        /// </summary>
        private bool connection_online = false;
        private bool logWrite = false;

        /// <summary>
        /// Builds the port and timer but opens nothing; no command can go out until ConnectionOpen,
        /// because SendPacket returns false while the port is closed.
        /// </summary>
        public UHFA100API()
        {
            port = new SerialPort();
            // Only the baud rate is set; data bits, parity, stop bits and the newline keep the
            // SerialPort defaults, and ReadLine in the receive handler relies on that default
            // newline.
            port.BaudRate = 115200;

            timer_one_sec = new System.Timers.Timer();
            timer_one_sec.Interval = 1000;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the watchdog runs
            // alongside both the caller and the receive handler.
            timer_one_sec.Elapsed += new ElapsedEventHandler(timer_one_sec_Elapsed);
            sec_no_rx = 0;

        }

        /// <summary>
        /// function parles logs
        /// </summary>
        public bool LogWrite
        {
            get { return logWrite; }
            set { logWrite = value; }
        }

        /// <summary>
        /// return opening portname
        /// </summary>
        public string PortName
        {
            get { return port.PortName; }
        }

        /// <summary>
        /// function check whether A100 is opened
        /// </summary>
        public bool IsOpen
        {
            // Reports the handshake and watchdog state rather than port.IsOpen, so it turns false
            // when the watchdog declares the device silent while the port remains open.
            get { return connection_online; }
        }

        /// <summary>
        /// Opens a new connection with the port name
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public bool ConnectionOpen(string portName)
        {
            // Returns false when the port opened but no reply containing ">" came back within
            // about a second; exceptions while opening are rethrown by the catch below rather than
            // turned into false.
            bool result = false;
            try
            {
                // Reopening a live port tears the old session down first, stopping the timer and
                // detaching the handler, so a second ConnectionOpen does not attach the receive
                // handler twice.
                if (port.IsOpen)
                {
                    ConnectionClose();
                }

                port.PortName = portName;
                port.Open();

                if (port.IsOpen)
                {
                    string response = string.Empty;
                    int timeout = 1000;
                    // The handshake is a battery query; SendPacketSync discards stale input first
                    // so old bytes are not mistaken for the reply. The receive handler is not
                    // attached yet, so this reply is read here and never reaches parseRXD.
                    bool success = SendPacketSync(">y v");

                    System.Console.WriteLine("TX ok: " + success.ToString());

                    // Sized one byte larger than the read count, so the buffer is never completely
                    // filled and the unused bytes stay zero.
                    byte[] bytes = new byte[port.ReadBufferSize + 1];
                    // Checks every 100 ms, at most ten times for the 1000 ms budget, and stops at
                    // the first check that finds any byte waiting.
                    while (timeout > 0)
                    {
                        Thread.Sleep(100);
                        timeout -= 100;

                        if (port.BytesToRead > 0)
                        {
                            // Reads whatever has arrived, up to the buffer size, in one call; a
                            // reply still arriving may be only partly read, which suffices as long
                            // as its ">" is in that part.
                            port.Read(bytes, 0, port.ReadBufferSize);
                            break;
                        }
                    }

                    // Decoding the whole buffer turns the unused zero bytes into null characters;
                    // they do not affect the Contains test that follows.
                    response = Encoding.ASCII.GetString(bytes);

                    // Any ">" in the decoded bytes counts as a successful handshake; the reply's
                    // content is not checked further.
                    if (response.Contains(">"))
                    {
                        // If the handshake fails the port is closed again, and IsOpen reports false.
                        port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
                        // Both flags are set before the timer starts, because the timer returns at
                        // once while connection_online is false.
                        connection_online = result = true;
                        // Mono's SerialPort never raises DataReceived, so the port is polled while connected.
                        if (Type.GetType("Mono.Runtime") != null)
                            new Thread(() => { while (port.IsOpen && connection_online) { port_DataReceived(port, null); Thread.Sleep(10); } }) { IsBackground = true }.Start();
                        timer_one_sec.Start();
                    }
                    else port.Close();
                }
           }
            catch { throw; }
            return result;
        }

        /// <summary>
        /// Opens new connection with the given port name and battery warning rate(Default is 25)
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="batteryWarningRate"></param>
        /// <returns></returns>
        public bool ConnectionOpen(string portName, int batteryWarningRate)
        {
            // Stored before connecting, so the first battery report is already compared against
            // it.
            _BatteryWarning_rate = batteryWarningRate;
            return ConnectionOpen(portName);
        }

        /// <summary>
        /// close the existing connection 
        /// </summary>
        /// <returns></returns>
        public bool ConnectionClose()
        {
            try
            {
                // Stopping the timer first keeps it from probing or declaring power-down on a port
                // that is being closed.
                timer_one_sec.Stop();
                port.Close();
                // Clearing the flag also ends the Mono polling thread, whose loop runs only while
                // the port is open and this flag is true.
                connection_online = false;
                // Removing a new delegate instance works because delegates compare equal when they
                // wrap the same method on the same object.
                port.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
            }
            catch { throw; }
            // Reports only whether the port ended up closed; errors from Close are rethrown.
            return !port.IsOpen;
        }

        private void timer_one_sec_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Once the link is marked offline the counter stops advancing, and the timer does
            // nothing until connection_online is true again, as ConnectionOpen sets it.
            if (!connection_online) return;
            if (_A100OnLineCheck)
            {
                // Every received line resets this to 0 on the receive thread, so it counts whole
                // seconds of silence. Example: lines stop arriving; the third tick sends a battery
                // query, and if that also draws no line, the sixth tick marks the link offline.
                sec_no_rx++;

                if (sec_no_rx == 3)
                {// 3 seconds
                    // The probe gives a quiet but powered device something to answer, and any
                    // answer resets the counter before the offline limit is reached.
                    if (_A100OnLineCheck)
                        ReportBatteryStatus();
                }

                if (sec_no_rx == 6)
                { //6 seconds
                    if (_A100OnLineCheck)
                    {
                        // Marks the link offline and raises PowerDown, but the port stays open and
                        // the receive handler stays attached.
                        connection_online = false;
                        NotifyParameter(A100Parameter.PowerDown);
                    }
                    sec_no_rx = 0;
                }
            }
        }

        public bool SendPacket(string tx_packet)
        {
            // Every public send appends a carriage return; the text is trimmed first, so leading
            // or trailing spaces in a command are lost.
            return SendPacket(tx_packet, true);
        }

        public bool SendPacketSync(string tx_packet)
        {
            // Returns false without discarding or sending when the port is closed.
            if (!port.IsOpen) return false;
            // Discarding the input buffer drops any unread reply from earlier commands, so the
            // next line stored belongs to this request; it also drops any unsolicited report not
            // yet read.
            port.DiscardInBuffer();
            return SendPacket(tx_packet);
        }

        private bool SendPacket(string tx_packet, bool linefeeder)
        {
            try
            {
                if (!port.IsOpen) return false;

                // Example: " >x p 25 " becomes ">x p 25\r"; only the carriage return is added.
                string msg = linefeeder ? string.Format("{0}\r", tx_packet.Trim()) : tx_packet.Trim();
                // Commands starting ">a " (access password) and ">l " (lock, which carries a
                // password) are logged as their first three characters plus asterisks, so ">a
                // 12345678" appears as ">a ********"; the full text is still what is written to
                // the port.
                string log_msg = (msg.StartsWith(">a ") || msg.StartsWith(">l ")) ? msg.Substring(0, 3) + "********" : msg;
                Console.WriteLine("TXD: {0}", log_msg);
                Log(string.Format("TXD: {0}", log_msg));
                port.Write(msg);

                return true;

            }
            catch (TimeoutException)
            {
                // A write timeout reports false just as a closed port does; any other exception
                // propagates to the caller.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// function blocking until response arrived
        /// </summary>
        /// <param name="timeout_millisecond"></param>
        /// <returns></returns>
        private bool WaitAck(int timeout_millisecond)
        {
            // Waits for any line at all, not for a particular reply, in 100 ms steps. Example:
            // with 1000 ms it checks the flag up to ten times and gives up once 1000 ms of sleep
            // have accumulated.
            if (!port.IsOpen)
                return false;

            bool response_arrived = false;
            int pulse = 100;
            int time_acc = 0;

            // Clearing the flag here means a line that arrived before the call does not count.
            response_received = false;

            while (true)
            {
                if (response_received)
                {
                    response_arrived = true;
                    break;
                }

                Thread.Sleep(pulse);
                time_acc += pulse;
                if (time_acc >= timeout_millisecond)
                {
                    break;
                }

            }
            return response_arrived;
        }

        /// <summary>
        /// Sends the user packet.
        /// </summary>
        /// <param name="txt">The packet, Please refer to A100 user guide for specific packet</param>
        public void SendUserPacket(string txt)
        {
            // Passes the text through unchanged apart from trimming and the appended carriage
            // return, so the caller must supply the prefix the device expects.
            SendPacket(txt);

        }

        /// <summary>
        /// Sets the continuous or single mode
        /// </summary>
        /// <param name="mode">mode</param>
        public void SetContinuous(ContinuousMode mode)
        {
            // A request equal to the cached mode is skipped, so the cache has to reflect the
            // device (through ReportContinuous or GetContinuousSync) for the command to go out
            // after the device changed on its own.
            if (mode == _ContinuousMode)
                return;
            // The cache changes when the write succeeded, not when the device confirmed it.
            if (SendPacket(string.Format(">x c {0}", (int)mode)))
                _ContinuousMode = mode;
        }

        /// <summary>
        /// Gets the continuous/single mode
        /// </summary>
        /// <returns>mode</returns>
        public ContinuousMode GetContinuous()
        {
            return _ContinuousMode;
        }

        /// <summary>
        /// Requests A100 for the current continuous mode and waits for the response
        /// </summary>
        /// <returns></returns>
        public ContinuousMode GetContinuousSync()
        {
            // Unlike the other methods here that send and wait, this one stops on the first line
            // of any kind rather than on a specific prefix, and then treats that line as the
            // continuous-mode reply.
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;

            SendPacket(">y c");

            // Bounded at 1000 iterations of a sleep of at least 1 ms, so the real wait can exceed
            // one second.
            while (!response_received)
            {
                Thread.Sleep(1);
                timeout++;
                if (timeout == 1000)
                {
                    break;
                }
            }
            request_send = false;
            if (last_rx_packet.Length < 2) return _ContinuousMode; // no reply within the wait
            // Example: a stored reply ">c 1" gives " 1" after the two-character prefix, trimmed to
            // "1", which casts to CONTINUOUS.
            string body = last_rx_packet.Substring(2).ToUpper().Trim();

            _ContinuousMode = (ContinuousMode)int.Parse(body);
            return _ContinuousMode;
        }

        public void ReportContinuous()
        {
            SendPacket(">y c");
        }

        /// <summary>
        /// Sets the tag report mode
        /// </summary>
        /// <param name="mode">mode</param>
        public void SetTagReportMode(TagReportMode mode)
        {
            if (mode == _TagReportMode)
                return;
            if (SendPacket(string.Format(">x b {0}", (int)mode)))
                _TagReportMode = mode;
        }

        /// <summary>
        /// In case of multi-select, we don't know exactly when all select will be ended because each select could trigger different tags.
        /// We give this API to select target according to what kind of tag family you want to output.
        /// e.g You can choose either TRIGGER or ALWAYS mode as below
        /// A guide on how to use - SelectTarget() API first, then SetTagSelectMode(A100Library.UHFA100API.TagReportMode.ALWAYS), then InventoryStart();
        /// </summary>
        /// <param name="mode">mode</param>
        public void SetTagSelectMode(TagReportMode mode)
        {
            // Unlike SetTagReportMode, this always sends and always updates the cache, even when
            // the mode is unchanged or the write failed.
            SendPacket(string.Format(">x b {0}", (int)mode));
            _TagReportMode = mode;
        }

        /// <summary>
        /// Gets the current tag report mode
        /// </summary>
        /// <returns>mode</returns>
        public TagReportMode GetTagReportMode()
        {
            return _TagReportMode;
        }

        public void ReportTagReportMode()
        {
            SendPacket(">y b");
        }

        /// <summary>
        /// Query the current status of inventory process
        /// </summary>
        /// <returns></returns>
        public InventoryStatusMode GetInventoryStatus()
        {
            return _InventoryStatusMode;
        }

        public void InventoryStatus()
        {
            // The answer arrives later as a "W" reply, which parseRXD stores for
            // GetInventoryStatus.
            SendPacket(">y w");
        }

        public void SetBuzzerVolume(BuzzerVolume volume)
        {
            if (volume == _BuzzerVolume)
                return;
            // The cached volume is not changed here; it follows only from an "S" reply parsed
            // later or from SetBuzzerVolumeSync.
            SendPacket(string.Format(">x s {0}", (int)volume));
        }

        public bool SetBuzzerVolumeSync(BuzzerVolume volume)
        {
            // An unchanged volume counts as success without any traffic.
            if (volume == _BuzzerVolume)
                return true;

            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            bool result = true;

            SendPacketSync(string.Format(">x s {0}", (int)volume));

            while (true)
            {
                Thread.Sleep(1);
                // Waits for a stored line containing ">s" (lower case, since Contains is
                // case-sensitive) and only then updates the cache.
                if (last_rx_packet.Contains(">s"))
                {
                    _BuzzerVolume = volume;
                    break;
                }
                // The comparison uses the value before the increment, so without a reply the loop
                // leaves after 1502 passes with timeout at 1502; a reply found by pass 1501 leaves
                // it at 1500 or less, which the "> 1500" check below treats as success.
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) result = false;
            return result;
        }

        public BuzzerVolume GetBuzzerVolume()
        {
            return _BuzzerVolume;
        }

        public void ReportBuzzerVolume()
        {
            SendPacket(">y s");
        }

        /// <summary>
        /// Sets the Radio Frequency Power level. 0 is the min & 30 is the max value
        /// </summary>
        /// <param name="attenuation"></param>
        public void SetRFPower(int attenuation)
        {
            if (_RFPower == attenuation)
                return;
            // Like SetBuzzerVolume, this sends without touching _RFPower; the cache follows a
            // later "P" reply or SetRFPowerSync.
            SendPacket(string.Format(">x p {0}", attenuation));
        }

        public bool SetRFPowerSync(int attenuation)
        {
            if (_RFPower == attenuation)
                return true;

            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            bool result = true;

            // Example: 20 goes out as ">x p 20", and the cache becomes 20 once a line containing
            // ">p" is stored within the iteration limit.
            SendPacketSync(string.Format(">x p {0}", attenuation));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">p"))
                {
                    _RFPower = attenuation;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) result = false;
            return result;
        }

        public int GetRFPower()
        {
            return _RFPower;
        }

        public void ReportRFPower()
        {
            SendPacket(">y p");
        }


        /// <summary>
        /// Sets the write power level (0 min ~ 30 max)
        /// </summary>
        /// <param name="attenuation"></param>
        public void SetWritePower(int attenuation)
        {
            if (_WritePower == attenuation)
                return;
            // Write power uses command character 5; a "5" reply updates _WritePower through
            // parseRXD.
            SendPacket(string.Format(">x 5 {0}", attenuation));
        }

        public int GetWritePower()
        {
            return _WritePower;
        }

        public void ReportWritePower()
        {
            SendPacket(">y 5");
        }

        /// <summary>
        /// Sets the step range of thr search mode
        /// </summary>
        /// <param name="step"></param>
        public void SetFindStepUnit(int step)
        {
            if (_FindStepUnit == step)
                return;
            SendPacket(string.Format(">x u {0}", step));
        }

        public int GetFindStepUnit()
        {
            return _FindStepUnit;
        }

        public void ReportFindStepUnit()
        {
            SendPacket(">y u");
        }

        /// <summary>
        /// Sets the alarm threshold in dBm. Between -90 ~ 10 dBm
        /// </summary>
        /// <param name="dBm"></param>
        public void SetFindThreshold(int dBm)
        {
            if (_FindThreshold == dBm)
                return;
            // {0:D} prints the integer in decimal with a leading minus when negative, so -60
            // becomes ">x k -60".
            SendPacket(string.Format(">x k {0:D}", dBm));
        }

        public int GetFindThreshold()
        {
            return _FindThreshold;
        }

        public void ReportFindThreshold()
        {
            SendPacket(">y k");
        }

        /// <summary>
        /// Could be: CHARGING, FULL, DISCHARGING.
        /// </summary>
        /// <returns></returns>
        public ChargingMode GetChargeMode()
        {
            return _ChargingMode;
        }

        public void ReportChargeMode()
        {
            SendPacket(">y h");
        }

        /// <summary>
        /// Gets the current battery voltage.
        /// </summary>
        /// <returns></returns>
        public double GetBatteryVolt()
        {
            return _Battery_volt;
        }

        /// <summary>
        /// Gets the current battery rate.
        /// </summary>
        /// <returns></returns>
        public int GetBatteryRate()
        {
            return _Battery_rate;
        }

        /// <summary>
        /// Reports the current battery status
        /// </summary>
        public void ReportBatteryStatus()
        {
            // Also the watchdog's probe after three silent seconds; the "V" reply refreshes
            // voltage and rate.
            SendPacket(">y v");
        }

        public void Reportlowbatt()
        {
            // Sends the same request as ReportChargeMode; the single "H" reply carries both the
            // charging mode and the low-battery value.
            SendPacket(">y h");
        }

        /// <summary>
        /// Reports the current session
        /// </summary>
        public void ReportSession()
        {
            SendPacket(">y 4");
        }

        /// <summary>
        /// Gets the current session
        /// </summary>
        /// <returns></returns>
        public Session GetSession()
        {
            return _Session;
        }

        /// <summary>
        /// Gets the current language
        /// </summary>
        /// <returns></returns>
        public Language GetLanguage()
        {
            return _Language;
        }

        /// <summary>
        /// Gets the session flag
        /// </summary>
        /// <returns></returns>
        public Flag GetFlag()
        {
            return _Flag;
        }

        /// <summary>
        /// Gets the current speed
        /// </summary>
        /// <returns></returns>
        public ReadSpeed GetSpeed()
        {
            return rspeed;
        }

        /// <summary>
        /// Gets the EPC bit length
        /// </summary>
        /// <returns></returns>
        public string GetEPC_bit_langth()
        {
            return _EPC_bit_Length;
        }

        /// <summary>
        /// Gets the max tag count
        /// </summary>
        /// <returns></returns>

        public string GetMax_tag_count()
        {
            return _Max_tag_count;
        }

        /// <summary>
        /// Gets the Lowbatt value
        /// </summary>
        /// <returns></returns>

        public int GetLowbatt()
        {
            return _Lowbatt;
        }

        /// <summary>
        /// Sets the session
        /// </summary>
        /// <param name="session"></param>

        public void SetSession(int session)
        {
            // Sends the number as given; parseRXD maps only replies 0 to 2 back into Session.
            SendPacket(string.Format(">x 4 {0}", session));
        }

        /// <summary>
        /// Sets the Lowbatt value
        /// </summary>
        /// <param name="Lowbatt"></param>

        public void SetLowbatt(int Lowbatt)
        {
            SendPacket(string.Format(">x h {0}", Lowbatt));
        }

        /// <summary>
        /// Sets the devicename
        /// </summary>
        /// <param name="DeviceName"></param>

        public void SetDeviceName(string DeviceName)
        {
            SendPacket(string.Format(">x z {0}", DeviceName));
        }

        /// <summary>
        /// Adds the array index and its corresponding UID for search
        /// </summary>
        /// <param name="index">array index</param>
        /// <param name="UID">UID without length</param>
        /// <returns>true on success. otisewise false.</returns>
        public bool AddSearchTargetUID(int index, string UID)
        {
            // Success needs an ">E" reply whose code is exactly 00000 within 3000 iterations; any
            // other code returns false without raising NotifyError.
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            // The index is padded to three digits, so index 7 is sent as ">x l 007" followed by
            // the UID.
            SendPacketSync(string.Format(">x l {0:D3} {1}", index, UID));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 3000)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 3000) return false;
            // The two-character ">E" prefix is cut off and the rest trimmed, so ">E 00000" and
            // ">E00000" both give "00000".
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds the array index, UID and vendor name for display search
        /// </summary>
        /// <param name="index"></param>
        /// <param name="UID"></param>
        /// <param name="NAME">vendor name</param>
        /// <returns>true on success. otisewise false.</returns>
        public bool AddSearchTargetUID(int index, string UID, string NAME)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            // This overload sends the index without padding, so index 7 goes out as "7" rather
            // than "007".
            SendPacketSync(string.Format(">x l {0} {1} {2}", index, UID, NAME));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 3000)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 3000) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Clears the current search target list
        /// </summary>
        public void ClearSearchTargetList()
        {
            SendPacket(">x l c");
        }

        /// <summary>
        /// Sets the invetory mode
        /// </summary>
        /// <param name="mode">mode</param>
        public void SetInventoryMode(InventoryMode mode)
        {
            if (_InventoryMode == mode)
                return;
            // The cache is updated only when the command was sent.
            if (SendPacket(string.Format(">x m {0}", (int)mode)))
                _InventoryMode = mode;
        }

        /// <summary>
        /// Sets the inventory mode
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        public void SetInventoryMode(InventoryMode mode, MemoryBank bank, int offset, int length)
        {
            // The cache is updated before sending and regardless of the result, unlike the
            // one-argument overload.
            _InventoryMode = mode;
            // Example: SEARCH_SINGLE on EPC with offset 2 and length 6 is sent as ">x m 2 01 02
            // 06".
            SendPacket(string.Format(">x m {0} {1:D02} {2:D02} {3:D02}", (int)mode, (int)bank, offset, length));
        }

        /// <summary>
        /// Gets the current inventory mode
        /// </summary>
        /// <returns>mode</returns>
        public InventoryMode GetInventoryMode()
        {
            return _InventoryMode;
        }

        public void ReportInventoryMode()
        {
            SendPacket(">y m");
        }

        /// <summary>
        /// Gets the current version of HW
        /// </summary>
        /// <returns>hardware version</returns>
        public string GetVersionHW()
        {
            return _VersionHW;
        }

        /// <summary>
        /// Gets the current version of FW
        /// </summary>
        /// <returns>firmware version</returns>
        public string GetVersionFW()
        {
            return _VersionFW;
        }

        public void ReportVersion()
        {
            SendPacket(">y d");
        }

        /// <summary>
        /// Gets the device name
        /// </summary>
        /// <returns>device name</returns>
        public string GetDeviceName()
        {
            return _DeviceName;
        }

        public void ReportDeviceName()
        {
            SendPacket(">y z");
        }

        /// <summary>
        /// Gets (CPU) model number
        /// </summary>
        /// <returns></returns>
        public string GetModelNumber()
        {
            return _ModelNumber;
        }

        public void ReportModelNumber()
        {
            SendPacket(">y y");
        }

        /// <summary>
        /// Gets the count of the current tag
        /// </summary>
        /// <returns>counter value</returns>
        public int GetTagCount()
        {
            return _TagCount;
        }

        public void ReportTagCount()
        {
            SendPacket(">y n");
        }

        public void ReportTagList()
        {
            SendPacket(">y t");
        }

        /// <summary>
        /// Sets the inventory command timeout. Must be more than 3!
        /// </summary>
        /// <param name="timeout"></param>
        public void SetInventoryTimeout(int timeout)
        {
            if (_InventoryTimeout == timeout)
                return;
            // Example: 30 becomes ">x i 30"; the cache is updated only if the write succeeded.
            if (SendPacket(string.Format(">x i {0}", timeout)))
                _InventoryTimeout = timeout;
        }

        public int GetInventoryTimeout()
        {
            return _InventoryTimeout;
        }

        public void ReportInventoryTimeout()
        {
            SendPacket(">y i");
        }

        /// <summary>
        /// Reports all the parameters
        /// </summary>
        public void ReportAllInformation()
        {
            SendPacket(">i");
        }

        public void ReportMaxTagCount()
        {
            SendPacket(">y 3");
        }

        public void ReportLanguage()
        {
            SendPacket(">y 1");
        }

        public void ReportFlag()
        {
            SendPacket(">y 0");
        }

        public void SetA100Mode(A100Mode mode)
        {
            if (_A100Mode == mode)
                return;
            // The cache changes before sending, so it holds the new mode even if the write fails;
            // a later "6" reply overwrites it with the device's value.
            _A100Mode = mode;
            SendPacket(string.Format(">x 6 {0}", (int)mode));
        }

        /// <summary>
        /// Sets the A100 session flag to either "A" or "B".
        /// </summary>
        /// <param name="flag"></param>
        public void SetFlag(Flag flag)
        {
            if (_Flag == flag)
                return;
            // Flag A is sent as 0 and B as 1, matching how case "0" in parseRXD reads them back.
            if (SendPacket(string.Format(">x 0 {0}", (int)flag)))
                _Flag = flag;
        }

        public A100Mode GetA100Mode()
        {
            return _A100Mode;
        }

        public void ReportA100Mode()
        {
        }

        public BarcodeType GetBarcodeType()
        {
            return _BarcodeType;
        }

        public void ReportBarcodeType()
        {
            SendPacket(">y 6");
        }

        public void SetLCDControlMode(LCDControlMode mode)
        {
            if (_LCDControlMode == mode)
                return;
            if (SendPacket(string.Format(">x o {0}", (int)mode)))
                _LCDControlMode = mode;
        }

        public LCDControlMode GetLCDControlMode()
        {
            return _LCDControlMode;
        }

        public void ReportLCDControlMode()
        {
            SendPacket(">y o");
        }

        /// <summary>
        /// Sets the LCD count (when LCDControlMode is HOST_COUNT )
        /// </summary>
        /// <param name="count"></param>
        public void SetLCDCount(int count)
        {
            // The count is padded to five digits after the fixed line number 0, so 42 becomes ">x
            // x 0 00042".
            SendPacket(string.Format(">x x 0 {0:D5}", count));
        }

        /// <summary>
        /// Sets the LCD text (when LCDControlMode is HOST_TEXT )
        /// </summary>
        /// <param name="line"></param>
        /// <param name="text"></param>
        public void SetLCDText(int line, string text)
        {
            // Text longer than 16 characters is cut to its first 16 before sending.
            string str = (text.Length <= 16) ? text : text.Substring(0, 16);
            SendPacket(string.Format(">x x {0} {1}", line, str));
        }

        public void TagListAdd(string UID)
        {
            SendPacket(string.Format(">x t {0}", UID));
        }

        /// <summary>
        /// Starts the Inventory
        /// </summary>
        public void InventoryStart()
        {
            // An "A" report with body F is mapped by parseRXD to ReadEvent.START, and body 3 to
            // STOP.
            SendPacket(">f");
            Log("============InventoryStart");
        }

        /// <summary>
        /// Stop the Inventory
        /// </summary>
        /// <returns></returns>
        public bool InventoryStop()
        {
            // Stop is the bare text "3" without a ">" prefix, still followed by a carriage return;
            // the result only says the write succeeded.
            bool result = SendPacket("3");
            Log("============InventoryStop");
            return result;
        }

        /// <summary>
        /// On the fly tag list lookup
        /// </summary>
        public void Memory_Look()
        {
            SendPacket(">l");
            Log("============MemoryLook");
        }

        /// <summary>
        /// Pull the trigger and read the barcode
        /// </summary>
        public void BarcodeRead()
        {
            SendPacket(">j 0");
        }

        /// <summary>
        /// Pull the trigger and encode the barcode
        /// </summary>
        public void BarcodeEncoding()
        {
            SendPacket(">j 1");
        }

        /// <summary>
        /// Clears the EPC list
        /// </summary>
        public void TagListClear()
        {
            SendPacket(">c");
        }

        /// <summary>
        /// Requests A100 to read the tag memory (no wait for the response)
        /// </summary>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void MemoryRead(MemoryBank bank, int offset, int count)
        {
            SendPacket(string.Format(">r {0:D02} {1:D02} {2:D02}", (int)bank, offset, count));
        }

        public void Send_count(int count)
        {
        }

        /// <summary>
        /// Sets the access password(Acess password is a 4 digit value)
        /// </summary>
        /// <param name="accesspwd"></param>
        public void AccessPwdSet(string accesspwd)
        {
            // The log shows this command masked, because it starts with ">a ".
            SendPacket(string.Format(">a {0:D08}", accesspwd));
        }

        /// <summary>
        /// Sets the epclength with the specified bit value
        /// </summary>
        /// <param name="epclength"></param>
        public void EpcBitLengthSet(string epclength)
        {
            SendPacket(string.Format(">m {0:D03}", epclength));
        }

        /// <summary>
        /// Sets how many tags A100 would hold
        /// </summary>
        /// <param name="epclength"></param>
        public void MaxCountSet(string epclength)
        {
            // "MAX" is sent as the zero count ">t 00000"; other text must parse as a 16-bit
            // integer, so "250" becomes ">t 00250" and anything above 32767 makes Convert.ToInt16
            // throw OverflowException.
            if (epclength.Equals("MAX"))
            {
                SendPacket(">t 00000");
            }
            else
            {
                SendPacket(string.Format(">t {0:D05}", Convert.ToInt16(epclength)));
            }
        }

        /// <summary>
        /// Sends a blocking call command to A100 to read the tag data. Waiting for at least 5 sec for a response from A100
        /// </summary>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <param name="uid"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool MemoryReadSync(MemoryBank bank, int offset, int count, out string uid, out string data)
        {
            // Waits up to 1500 iterations for an ">E" error line or an ">R" data line; on error
            // both out values are empty and NotifyError gets the description.
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            SendPacketSync(string.Format(">r {0:D02} {1:D02} {2:D02}", (int)bank, offset, count));

            while (true)
            {
                Thread.Sleep(1);
                // The prefix test is case-sensitive and matches anywhere in the stored line.
                if (last_rx_packet.Contains(">E") || last_rx_packet.Contains(">R"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500)
            {
                uid = string.Empty;
                data = string.Empty;
                return false; // time out error
            }
            // Example: an error line ">E10007" gives body "10007", which Enum.Parse turns into
            // E10007 and ErrorDiscription into "Command format error".
            string body = response.Substring(2).ToUpper().Trim();
            if (response.Contains(">E"))
            {
                uid = string.Empty;
                data = string.Empty;
                ErrorCode errCodeEnum = (ErrorCode)Enum.Parse(typeof(ErrorCode), string.Format("E{0}", body), true);
                int errCode = (int)errCodeEnum;
                if (NotifyError != null)
                    NotifyError(ErrorDiscription[errCode]);
                return false;
            }
            else
            {
                // response = new packet
                response = response.Substring(2);
                // Everything after the two-character prefix is split on 'M': the text before the
                // first M is the uid and the text between the first and second M is the data.
                // Example: " E2001234M0A0B" yields uid " E2001234", with its leading space kept
                // since nothing is trimmed, and data "0A0B".
                string[] items = response.Split('M');
                uid = items[0];
                data = items[1];
                return true;
            }
        }

        /// <summary>
        /// Writes into A100 tag buffer (no validate)
        /// </summary>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <param name="data"></param>
        public void MemoryWrite(MemoryBank bank, int offset, int count, string data)
        {
            // Bank is formatted as two hex digits and offset and count as two decimals, so USER
            // with offset 0 and count 4 gives ">w 03 00 04" followed by the data.
            SendPacket(string.Format(">w {0:X02} {1:D02} {2:D02} {3:D02}", (int)bank, offset, count, data));
        }

        /// <summary>
        /// Writes into A100 tag buffer and validate the contents
        /// </summary>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool MemoryWriteSync(MemoryBank bank, int offset, int count, string data)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            // After sending, a fixed 10 ms pause comes before the polling, which then waits up to
            // 2000 iterations for an ">E" line.
            SendPacketSync(string.Format(">w {0:X02} {1:D02} {2:D02} {3:D02}", (int)bank, offset, count, data));
            Thread.Sleep(10);
            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 2000)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 2000) return false;
            string body = response.Substring(2).ToUpper().Trim();
            // NotifyError is raised for every reply, success included, where the description is
            // "No Error"; the return value is then decided from the code alone.
            ErrorCode errCodeEnum = (ErrorCode)Enum.Parse(typeof(ErrorCode), string.Format("E{0}", body), true);
            int errCode = (int)errCodeEnum;
            if (NotifyError != null)
                NotifyError(ErrorDiscription[errCode]);
            if (body.Equals("00000"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Select command for advanced query behavior. Refer to Gen 2 tag specification for more details
        /// </summary>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <param name="data"></param>
        public void SelectTarget(MemoryBank bank, int offset, int count, string data)
        {
            SendPacket(string.Format(">s {0:X02} {1:D02} {2:D02} {3:D02}", (int)bank, offset, count, data));
        }

        /// <summary>
        /// Select command for advanced query. Refer to Gen 2 tag specification for more details
        /// </summary>
        /// <param name="bank"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SelectTargetSync(MemoryBank bank, int offset, int count, string data)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            // Waits up to 3000 iterations and, like AddSearchTargetUID, returns true only for code
            // 00000 without raising NotifyError.
            SendPacketSync(string.Format(">s {0:X02} {1:D02} {2:D02} {3:D02}", (int)bank, offset, count, data));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 3000)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 3000) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000"))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Turns on the carrier signal
        /// </summary>
        public void CarrierOn()
        {
            SendPacket(">x d 1");
        }

        /// <summary>
        /// Turns off the carrier signal
        /// caution!!! A100 doesn't respond this message. So you can't guarantee just by this API
        /// </summary>

        public void CarrierOff()
        {
            SendPacket(">x d 0");
        }

        /// <summary>
        /// Set channel without SW automatic channel allocation
        /// Default: 0 - SW automatic channel allocation 
        /// 1 - 20 fixed channel select
        /// </summary>
        /// <param name="channel"></param>
        public void SetReadSpeed(int channel)
        {
            // Sends the value after ">x e"; an "E" reply of 0, 1 or 2 is read back into the
            // ReadSpeed cache, while any other body is treated as an error code.
            SendPacket(string.Format(">x e {0}", channel));
        }

        /// <summary>
        /// 0 : Slow 1 : Normal 2 : Fast
        /// Top ReadSpeed selectable with SW automatic channel allocation
        /// </summary>
        public void GetReadSpeed()
        {
            // This only sends the request; the reply updates the cache later, and GetSpeed returns
            // it.
            SendPacket(">y e");
        }

        public void QDynamic()
        {
            // Sends the fixed argument 99, while QFixed sends the caller's value under the same
            // command character.
            SendPacket(">x q 99");
        }

        public void QFixed(int value)
        {
            SendPacket(string.Format(">x q {0}", value));
        }

        public void LockTag(AccessPermissionType killpwd, AccessPermissionType accesspwd, AccessPermissionType epc, AccessPermissionType tid, AccessPermissionType user, string pwd)
        {
            // Each permission is sent as its ordinal followed by the password, so all NO_CHANGE
            // except EPC SECURED_ACCESSIBLE gives ">l 4 4 2 4 4" plus the password; the log masks
            // everything after ">l ".
            SendPacket(string.Format(">l {0} {1} {2} {3} {4} {5}", (int)killpwd, (int)accesspwd, (int)epc, (int)tid, (int)user, pwd));
        }

        public void BluetoothFactoryReset()
        {
            SendPacket("9");
        }

        public void FactoryReset()
        {
            SendPacket(">x v");
        }

        /// <summary>
        /// Set the serial number (12bytes)
        /// </summary>
        /// <param name="snumber"></param>
        public void SetSerialNumber(string snumber)
        {
            // Sends exactly the first 12 characters; a shorter string makes Substring throw
            // ArgumentOutOfRangeException before anything is sent.
            SendPacket(string.Format(">x 8 {0}", snumber.Substring(0, 12)));
        }

        public void setLanguage(int Language)// Level 1
        {
            SendPacket(string.Format(">x 1 {0}", Language));
        }

        public string GetSerialNumber()
        {
            return _SerialNumber;
        }

        public void ReportSerialNumber()
        {
            SendPacket(">y 8");
        }

        public void SetCustomerCode(int code)
        {
            SendPacket(string.Format(">x 9 {0}", code));
        }

        public int GetCustomerCode()
        {
            return _CustomerCode;
        }

        public void ReportCustomerCode()
        {
            SendPacket(">y 9");
        }

        public void SetFlashLock(bool flash_lock)
        {
            // Sends 1 or 0; _FlashLock changes only when a "7" reply is parsed.
            SendPacket(string.Format(">x 7 {0}", flash_lock ? 1 : 0));
        }

        public bool GetFlashLock()
        {
            return _FlashLock;
        }

        public void ReportFlashLock()
        {
            SendPacket(">y 7");
        }

        public void SetMenuEnable(bool enabled)
        {
            // Unlike SetFlashLock, the cache is set right away whether or not the write succeeded;
            // an "A" report with body 0 or 1 overwrites it later.
            SendPacket(string.Format(">x a {0}", enabled ? 1 : 0));
            _MenuEnable = enabled;
        }

        public bool GetMenuEnable()
        {
            return _MenuEnable;
        }

        public void ReportMenuEnable()
        {
            SendPacket(">y a");
        }

        public void SetA100OnLineCheck(bool enabled)
        {
            // Only switches the watchdog on or off locally; nothing is sent, and the silence
            // counter keeps its current value.
            _A100OnLineCheck = enabled;
        }

        public bool GetA100OnLineCheck()
        {
            return _A100OnLineCheck;
        }

        /// <summary>
        /// Requests an tag and temperature data.
        /// TSD provides max 8 bytes
        /// TSL provides max 64 bytes memory
        /// </summary>
        public void ReportTempData()
        {
            SendPacket(">p");
        }

        /// <summary>
        /// Request TSD or TSL 
        /// </summary>
        /// <param name="large_memory"></param>
        /// <param name="uid"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ReportTempDataSync(bool large_memory, out string uid, out string data)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            // Large memory adds the argument 1; the reply is read the same way as in
            // MemoryReadSync, but an error only returns false, without NotifyError.
            if (large_memory)
                SendPacketSync(">p 1");
            else
                SendPacketSync(">p");

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") || last_rx_packet.Contains(">R"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500)
            {
                uid = string.Empty;
                data = string.Empty;
                return false; // time out error
            }
            if (response.Contains(">E"))
            {
                uid = string.Empty;
                data = string.Empty;
                return false;
            }
            else
            {
                // response = new packet
                response = response.Substring(2);
                // Split on 'M' as in MemoryReadSync: uid is the text before the first M and data
                // the text between the first and second.
                string[] items = response.Split('M');
                uid = items[0];
                data = items[1];
                return true;
            }
        }

        public void MakeBeep()
        {
            // Beep, vibration, inventory stop and Bluetooth reset each use a bare single-digit
            // command without the ">" prefix.
            SendPacket("7");
        }

        public void MakeVibration()
        {
            SendPacket("8");
        }

        /// <summary>
        /// Runs on the SerialPort's event thread, or on the polling thread under Mono with null
        /// arguments; it drains the complete lines now buffered, routes each one and records that
        /// the device is alive.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                while (port.BytesToRead > 0)
                {
                    // ReadLine waits for the port's newline, so a half-received line holds this
                    // handler until the rest arrives; Trim removes a carriage return and spaces
                    // around the line.
                    string line = port.ReadLine().Trim();
                    if (line.Length > 0)
                    {
                        // Lines starting ">v" are still routed and parsed below, but are not
                        // printed or logged.
                        if (!line.StartsWith(">v"))
                        {
                            Console.WriteLine("RXD: {0}", line);
                            Log(string.Format("RXD: {0}", line));
                        }
                        // this takes care of incoming RXD which is device data
                        if (line.StartsWith(">") || line.StartsWith("<"))
                        {
                            // While a blocking request waits, each ">" or "<" line replaces
                            // last_rx_packet instead of being parsed, so only the latest line is
                            // kept, and unsolicited reports arriving meanwhile neither update
                            // caches nor raise events.
                            if (request_send)
                                last_rx_packet = line;
                            else
                            {
                                // Outside a request only ">" lines are parsed; "<" lines are
                                // dropped, and lines with neither prefix only count as activity.
                                if (line.StartsWith(">"))
                                    parseRXD(line);
                            }
                        }
                        // Set after the line is stored, so a loop that stops on it finds the line.
                        response_received = true;
                        // Any non-empty line, whatever its content, resets the watchdog counter.
                        sec_no_rx = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this pass; it is printed and logged but not rethrown.
                Console.WriteLine(ex.Message);
                Log(string.Format("ERROR: {0}", ex.Message));
            }
        }

        private void NotifyParameter(A100Parameter type)
        {
            // Raised only when a subscriber exists; it runs on the receive thread, or on the timer
            // thread for PowerDown.
            if (NotifyParameterChanged != null)
                NotifyParameterChanged(type);
        }

        private void NotifyButton(ButtonEvent type)
        {
            if (NotifyButtonEvent != null)
                NotifyButtonEvent(type);
        }

        private void NotifyStatus(A100StatusParameter type)
        {
            if (NotifyStatusCheck != null)
                NotifyStatusCheck(type);
        }

        private void NotifyReadStatus(ReadEvent type)
        {
            if (NotifyReadEvent != null)
                NotifyReadEvent(type);
        }

        /// <summary>
        /// Dispatches a line by its second character; any exception, from a short line, a failed
        /// int.Parse or an unknown error code, is swallowed, so one bad reply is ignored, though
        /// assignments made earlier in the same case remain.
        /// </summary>
        private void parseRXD(string packet)
        {
            try
            {
                // Example: ">p 25" gives function "P" and body "25", so the RF power cache becomes
                // 25; both parts are upper-cased, so lower-case replies reach the same cases.
                string cmd_func = packet.Substring(1, 1).ToUpper();
                string cmd_body = packet.Substring(2).ToUpper().Trim();

                switch (cmd_func)
                {
                    case "A": //	F	Read Start
                        // Bodies F and 3 report the start and stop of reading, and 0 and 1 report
                        // the menu being disabled or enabled; other bodies are only logged.
                        if (cmd_body.Equals("F"))
                            NotifyReadStatus(ReadEvent.START);
                        else if (cmd_body.Equals("3"))
                            NotifyReadStatus(ReadEvent.STOP);
                        else if (cmd_body.Equals("0"))
                        {
                            _MenuEnable = false;
                            NotifyParameter(A100Parameter.MenuEnable);
                        }
                        else if (cmd_body.Equals("1"))
                        {
                            _MenuEnable = true;
                            NotifyParameter(A100Parameter.MenuEnable);
                        }
                        Log(string.Format("============ {0}", packet));
                        break;
                    case "B":	//	Tag Report Mode
                        _TagReportMode = (TagReportMode)int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.TagReportMode);
                        break;
                    case "C":	//	Continuous Mode
                        _ContinuousMode = (ContinuousMode)int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.ContinuousMode);
                        break;
                    case "D":	//	Version
                        // Example: "1.02,2.10" gives hardware "1.02" and firmware "2.10"; a body
                        // without a comma sets the hardware value, after which the caught
                        // exception skips the firmware value and the notification.
                        string[] items = Regex.Split(cmd_body, ",");
                        _VersionHW = items[0];
                        _VersionFW = items[1];
                        NotifyParameter(A100Parameter.Version);
                        break;
                    case "E":	//	Read Speed, Error
                        // Bodies 0, 1 and 2 are read-speed replies; any other body, such as
                        // "00000" or "10003", is an error code, so a command reply arriving
                        // outside a blocking request raises NotifyError, with "No Error" for
                        // success.
                        if (cmd_body.Equals("0"))
                        {
                            rspeed = ReadSpeed.Slow;
                        }
                        else if (cmd_body.Equals("1"))
                        {
                            rspeed = ReadSpeed.Normal;
                        }
                        else if (cmd_body.Equals("2"))
                        {
                            rspeed = ReadSpeed.Fast;
                        }
                        else
                        {
                            ErrorCode errCodeEnum = (ErrorCode)Enum.Parse(typeof(ErrorCode), string.Format("E{0}", cmd_body), true);
                            int errCode = (int)errCodeEnum;
                            if (NotifyError != null)
                                NotifyError(ErrorDiscription[errCode]);
                            // This break skips the ReadSpeed notification below, so errors never
                            // report a read-speed change.
                            break;
                        }
                        NotifyParameter(A100Parameter.ReadSpeed);
                        break;
                    case "F":	//	Function Button
                        // Example: a body "1 3" reports the tag-list-clear button and "1 4" the
                        // search-list-clear button; every other body is treated as the function
                        // button.
                        if (cmd_body.Equals("1 3"))
                            NotifyButton(ButtonEvent.TAGLISTCLEAR);
                        else if (cmd_body.Equals("1 4"))
                            NotifyButton(ButtonEvent.SEARCH_LIST_CLEAR);
                        else
                            NotifyButton(ButtonEvent.FN);
                        break;
                    case "G":  // receive tag data when it is found
                        // Tag-found reports pass the upper-cased body straight to NotifyTagFound.
                        if (NotifyTagFound != null)
                            NotifyTagFound(cmd_body);
                        break;
                    case "H":	// Charge Mode
                        // Example: body "3 50" sets DISCHARGING from the first character and a
                        // low-battery value of 50 from characters 2 and 3; a one-digit value such
                        // as "3 5" throws in Substring after the mode is stored, so no
                        // notification follows.
                        _ChargingMode = (ChargingMode)int.Parse(cmd_body.Substring(0, 1));
                        _Lowbatt = int.Parse(cmd_body.Substring(2, 2));
                        NotifyParameter(A100Parameter.ChargingStatus);
                        break;
                    case "I":	//	Inventory timeout
                        _InventoryTimeout = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.InventoryTimeout);
                        break;
                    case "J":	//	Barcode Read
                        if (cmd_body.Equals("F"))
                        {
                            NotifyReadStatus(ReadEvent.START);
                        }
                        else if (cmd_body.Equals("3"))
                        {
                            NotifyReadStatus(ReadEvent.STOP);
                        }
                        else
                        {
                            // Any body other than F or 3 is barcode data, passed upper-cased to
                            // NotifyInventoryBCD.
                            if (NotifyInventoryBCD != null)
                                NotifyInventoryBCD(cmd_body);
                        }
                        Log(string.Format("============ {0}", packet));
                        break;
                    case "K":	//	Find Threshold
                        _FindThreshold = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.FindThreshold);
                        break;
                    case "L":
                        // Only body "01" is recognised, as the end of initial loading; other
                        // bodies are dropped without notice.
                        switch (cmd_body)
                        {
                            case "01":
                                NotifyStatus(A100StatusParameter.InitLoadingEnd);
                                break;
                        }
                        break;
                    case "M":	//	Inventory Mode
                        _InventoryMode = (InventoryMode)int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.InventoryMode);
                        break;
                    case "N":	//	Tag Count
                        _TagCount = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.TagCount);
                        break;
                    case "O":	//	LCD Control Mode
                        _LCDControlMode = (LCDControlMode)int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.LCDControlMode);
                        break;
                    case "P":	//	RF Power Level
                        _RFPower = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.RFPower);
                        break;
                    case "Q":
                        // Raises PowerOff without changing connection_online, unlike the
                        // watchdog's PowerDown.
                        NotifyParameter(A100Parameter.PowerOff);
                        break;
                    case "R":	//	Inventory Data
                        if (NotifyInventory != null)
                            NotifyInventory(cmd_body);
                        break;
                    case "S":	//	Buzzer Volume
                        _BuzzerVolume = (BuzzerVolume)int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.BuzzerVolume);
                        break;
                    case "T":	//	Tag List Data
                        if (NotifyInventory != null)
                            NotifyInventory(cmd_body);
                        break;
                    case "U":	//	Find Step Unit
                        _FindStepUnit = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.FindStepUnit);
                        break;
                    case "V":	//	Battery Voltage
                        if (!cmd_body.Contains(","))
                        {
                            // The rate is estimated linearly from 3.35 V at 0 %, adding one
                            // percent per 7 mV, and kept between 0 and 100. For example 3.70 V
                            // gives (0.35 / 0.007) = 50 %.
                            _Battery_volt = double.Parse(cmd_body, CultureInfo.InvariantCulture);
                            // At 4.1 V or above the rate is fixed at 100; below it the estimate is
                            // truncated toward zero, so 3.356 V gives 0 and 3.40 V gives 7.
                            if (_Battery_volt >= 4.1d)
                                _Battery_rate = 100;
                            else
                                _Battery_rate = Math.Max(0, Math.Min(100, (int)((_Battery_volt - 3.35d) / 0.007d)));
                        }
                        else
                        {
                            // The comma form carries the device's own rate, so "3.85,70" sets 3.85
                            // V and 70 % with no estimate; the invariant culture keeps the decimal
                            // point parsing the same under any system locale.
                            string[] items_b = Regex.Split(cmd_body, ",");
                            _Battery_volt = double.Parse(items_b[0], CultureInfo.InvariantCulture);
                            _Battery_rate = int.Parse(items_b[1]);
                        }
                        NotifyParameter(A100Parameter.BatteryStatus);

                        // Example: with the default warning rate 25, a report of 20 % raises
                        // BatteryWarning only while the last "H" reply, or the default, says
                        // DISCHARGING; it is raised on every such report, not once.
                        if (_Battery_rate <= _BatteryWarning_rate &&
                            _ChargingMode == ChargingMode.DISCHARGING)
                        {// Battery Warning
                            NotifyStatus(A100StatusParameter.BatteryWarning);
                        }
                        break;
                    case "W":	//	Inventory Execute Status
                        _InventoryStatusMode = (InventoryStatusMode)int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.InventoryStatus);
                        break;
                    // X replies are recognised but ignored, so they do not reach the unparsed log
                    // below.
                    case "X":
                        break;
                    case "Y":	//	Model Number
                        _ModelNumber = cmd_body;
                        NotifyParameter(A100Parameter.ModelNumber);
                        break;
                    case "Z":	//	Device Name
                        _DeviceName = cmd_body;
                        NotifyParameter(A100Parameter.DeviceName);
                        break;
                    case "0":
                        // Bodies other than 0 and 1 keep the current flag but still raise the Flag
                        // notification; cases 1, 4 and 6 follow the same pattern.
                        if (cmd_body.Equals("0"))
                        {
                            _Flag = Flag.A;
                        }
                        else if (cmd_body.Equals("1"))
                        {
                            _Flag = Flag.B;
                        }
                        NotifyParameter(A100Parameter.Flag);
                        break;
                    case "1":
                        if (cmd_body.Equals("0"))
                        {
                            _Language = Language.English;
                        }
                        else if (cmd_body.Equals("1"))
                        {
                            _Language = Language.Chinese;
                        }
                        NotifyParameter(A100Parameter.Language);
                        break;
                    case "2":
                        _EPC_bit_Length = cmd_body;
                        NotifyParameter(A100Parameter.EPC_bit_length);
                        break;
                    case "3":
                        _Max_tag_count = cmd_body;
                        NotifyParameter(A100Parameter.Max_tag_max_count);
                        break;
                    case "4":
                        if (cmd_body.Equals("0"))
                        {
                            _Session = Session.Session0;
                        }
                        else if (cmd_body.Equals("1"))
                        {
                            _Session = Session.Session1;
                        }
                        else if (cmd_body.Equals("2"))
                        {
                            _Session = Session.Session2;
                        }
                        NotifyParameter(A100Parameter.Session);
                        break;
                    case "5":
                        _WritePower = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.WritePower);
                        break;
                    case "6":
                        if (cmd_body.Equals("0"))
                        {
                            _A100Mode = A100Mode.RFID;
                        }
                        else if (cmd_body.Equals("1"))
                        {
                            _A100Mode = A100Mode.TEMPERATURE;
                        }
                        else if (cmd_body.Equals("2"))
                        {
                            _A100Mode = A100Mode.BCD;
                        }
                        else if (cmd_body.Equals("3"))
                        {
                            _A100Mode = A100Mode.ENC;
                        }
                        NotifyParameter(A100Parameter.A100Mode);
                        break;
                    case "7":
                        // Any body other than exactly "1" reads as unlocked.
                        _FlashLock = cmd_body.Equals("1");
                        NotifyParameter(A100Parameter.FlashLock);
                        break;
                    case "8":
                        _SerialNumber = cmd_body;
                        NotifyParameter(A100Parameter.SerialNumber);
                        // The barcode type follows from the serial prefix: "RRA1" means 1D, "RRA2"
                        // 2D, anything else NONE. A serial shorter than four characters throws
                        // here after SerialNumber was stored and notified, so the barcode type
                        // keeps its previous value.
                        switch (cmd_body.Substring(0, 4))
                        {
                            case "RRA1": _BarcodeType = BarcodeType.B1D; break;
                            case "RRA2": _BarcodeType = BarcodeType.B2D; break;
                            default: _BarcodeType = BarcodeType.NONE; break;
                        }
                        NotifyParameter(A100Parameter.BarcodeType);
                        break;
                    case "9":
                        _CustomerCode = int.Parse(cmd_body);
                        NotifyParameter(A100Parameter.CustomerCode);
                        break;
                    default:
                        // Every letter and digit has a case above, so only other characters in the
                        // function position end up here, printed and logged.
                        Console.WriteLine("Unparsed RXD: {0}, {1}", cmd_func, cmd_body);
                        Log(string.Format("Unparsed RXD: {0}, {1}", cmd_func, cmd_body));
                        break;
                }
            }
            catch { }

        }
    }
}
