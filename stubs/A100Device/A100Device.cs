// Stand-in for the A100 reader (a device, not rebuilt): it answers the library's line protocol on a
// pseudo-terminal linked under a port name, from a small model of the tags and barcodes in front of
// it. Usage: A100Device.exe COM7 stubs/tags.txt; each line typed on its input is sent as the reader.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace A100Device
{
    public class Tag
    {
        // Banks in 16-bit words: 0 RESERVED, 1 EPC (CRC, PC, EPC words), 2 TID, 3 USER.
        public ushort[][] Banks = new ushort[4][];
        public string Rssi;
        // Lock codes of kill, access, EPC, TID and user (0 to 3).
        public int[] Locks = new int[5];

        public string Epc { get { return Hex(Banks[1].Skip(2).Take(Banks[1][1] >> 11)); } }
        public string Words(int bank, int offset, int count) { return Hex(Banks[bank].Skip(offset).Take(count)); }

        public static string Hex(IEnumerable<ushort> words) { return string.Concat(words.Select(w => w.ToString("X4"))); }
        public static ushort[] Parse(string hex)
        {
            return Enumerable.Range(0, hex.Length / 4).Select(i => Convert.ToUInt16(hex.Substring(i * 4, 4), 16)).ToArray();
        }

        public void SetCrc()
        {
            int crc = 0xFFFF;   // CRC-16 of the PC word and the EPC, as a Gen2 tag keeps it
            foreach (ushort w in Banks[1].Skip(1).Take(1 + (Banks[1][1] >> 11)))
                for (int bit = 15; bit >= 0; bit--)
                    crc = ((((crc >> 15) ^ (w >> bit)) & 1) != 0) ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            Banks[1][0] = (ushort)(crc ^ 0xFFFF);
        }
    }

    public class A100Device : IDisposable
    {
        static readonly string Defaults = "b=0|c=1|d=1.00,1.00|s=4|p=0|5=0|u=3|k=-60|h=3 25|v=3.95|m=0|i=60|o=0|6=0|8=RRA2A0000001|z=UHFA100|y=A100|a=1|1=0|0=0|4=0|e=1|7=0|9=0|2=096|3=0|w=0";

        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        public readonly List<Tag> Field = new List<Tag>();
        public readonly List<string> Barcodes = new List<string>();
        public readonly List<string> TagList = new List<string>();
        public readonly List<string[]> Targets = new List<string[]>();
        public string Q;   // Q of the air protocol, kept apart: a ">q" line means power off to the host
        readonly Dictionary<string, string> enc = new Dictionary<string, string>();
        readonly List<string> received = new List<string>();
        int[] filter;          // bank, offset, count of the select filter
        ushort[] filterData;
        int[] window;          // read window of inventory mode 1
        string password = "00000000";
        volatile bool running, disposed;
        int master, slave;
        readonly Thread reader;

        public A100Device(string link, IEnumerable<string> items)
        {
            Reset();
            foreach (string[] item in items.Select(l => l.Trim().Split(new[] { ' ' }, 2)).Where(i => i[0].Length > 0))
            {
                if (item[0] == "B") { Barcodes.Add(item[1].Trim()); continue; }
                string[] f = string.Join(" ", item).Split(' ');
                Tag tag = new Tag { Rssi = f.Length > 2 ? f[2] : null };
                ushort[] epc = Tag.Parse(f[0]);
                tag.Banks[0] = new ushort[4];
                tag.Banks[1] = new ushort[33];
                tag.Banks[1][1] = (ushort)(epc.Length << 11);
                epc.CopyTo(tag.Banks[1], 2);
                tag.SetCrc();
                tag.Banks[2] = Tag.Parse(f[1]);
                tag.Banks[3] = new ushort[32];
                Field.Add(tag);
            }

            master = open("/dev/ptmx", 2 | 0x100);   // O_RDWR | O_NOCTTY
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("cannot open a pseudo-terminal");
            string path = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(path, 2 | 0x100);   // kept open so the line survives the host reopening it
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            unlink(link);
            symlink(path, link);
            Console.WriteLine("A100 stand-in: {0} -> {1}", link, path);
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
        }

        /// <summary>Lines the host has sent so far, without their "\r".</summary>
        public List<string> Received { get { lock (received) return received.ToList(); } }

        /// <summary>Sends one line to the host as the reader.</summary>
        public void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            lock (Field)
                if (!disposed) write(master, bytes, (IntPtr)bytes.Length);
        }

        public void Dispose()
        {
            running = false;
            lock (Field)
            {
                disposed = true;
                close(master);
                close(slave);
            }
            reader.Join(1000);
        }

        void Reset()
        {
            Settings.Clear();
            foreach (string kv in Defaults.Split('|'))
                Settings[kv.Substring(0, 1)] = kv.Substring(2);
        }

        void Read()
        {
            byte[] buf = new byte[1024];
            StringBuilder line = new StringBuilder();
            short[] pfd = new short[4];
            while (!disposed)
            {
                pfd[0] = (short)master; pfd[1] = 0; pfd[2] = 1;   // fd (low half), events POLLIN
                if (poll(pfd, (IntPtr)1, 100) <= 0 || disposed) continue;
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(50); continue; }
                foreach (char c in Encoding.ASCII.GetString(buf, 0, n))
                {
                    if (c != '\r' && c != '\n') { line.Append(c); continue; }
                    string cmd = line.ToString().Trim();
                    line.Clear();
                    if (cmd.Length == 0) continue;
                    lock (received) received.Add(cmd);
                    try { lock (Field) Handle(cmd); }
                    catch (Exception) { Send(">E00002"); }
                }
            }
        }

        bool Matches(Tag t)
        {
            return filter == null || (filter[1] + filter[2] <= t.Banks[filter[0]].Length && t.Banks[filter[0]].Skip(filter[1]).Take(filter[2]).SequenceEqual(filterData));
        }

        Tag Selected() { return Field.FirstOrDefault(Matches); }

        void Handle(string cmd)
        {
            string[] a = cmd.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = a.Length > 2 ? cmd.Substring(cmd.IndexOf(' ', cmd.IndexOf(' ') + 1) + 1) : "";
            Tag tag;
            switch (a[0])
            {
                case ">x":
                    string key = a[1];
                    if (key == "h") Send(">h " + (Settings["h"] = Settings["h"].Substring(0, 1) + " " + int.Parse(a[2]).ToString("00")));
                    else if (key == "m")
                    {
                        Settings["m"] = a[2];
                        window = a.Length > 5 ? new[] { int.Parse(a[3]), int.Parse(a[4]), int.Parse(a[5]) } : null;
                        Send(">m " + a[2]);
                    }
                    else if (key == "l")
                    {
                        if (a[2] == "c") Targets.Clear();
                        else Targets.Add(a.Skip(2).ToArray());
                        Send(">E00000");
                    }
                    else if (key == "t") { if (!TagList.Contains(a[2])) TagList.Add(a[2]); Send(">E00000"); }
                    else if (key == "x") Console.WriteLine(a[2] == "0" ? "LCD count: " + a[3] : "LCD line " + a[2] + ": " + (a.Length > 3 ? cmd.Substring(7) : ""));
                    else if (key == "q") Q = a[2];
                    else if (key == "d") Console.WriteLine("Carrier " + (a[2] == "1" ? "on" : "off"));
                    else if (key == "v") { Reset(); Console.WriteLine("Factory reset"); }
                    else if ("bcsp5ukio6014z897ae".Contains(key) && key.Length == 1) Send(">" + key + " " + (Settings[key] = rest));
                    else Send(">E00003");
                    break;
                case ">y":
                    if (a[1] == "t") Memory();
                    else if (a[1] == "n") Send(">n " + TagList.Count);
                    else if (Settings.ContainsKey(a[1])) Send(">" + a[1] + " " + Settings[a[1]]);
                    else Send(">E00003");
                    break;
                case ">i":
                    foreach (var kv in Settings.ToList()) Send(">" + kv.Key + " " + kv.Value);
                    Send(">n " + TagList.Count);
                    break;
                case ">f":
                    Send(">aF");
                    running = true;
                    new Thread(() =>
                    {
                        do { Round(); if (Settings["c"] != "0") Thread.Sleep(500); } while (running && Settings["c"] != "0");
                        if (running) { running = false; Send(">a3"); }
                    }) { IsBackground = true }.Start();
                    break;
                case "3":
                    running = false;
                    Send(">a3");
                    break;
                case ">c":
                    TagList.Clear();
                    break;
                case ">l":
                    if (a.Length == 1) { Memory(); break; }
                    if ((tag = Selected()) == null) { Send(">E10003"); break; }
                    if (a[6].ToUpper() != tag.Words(0, 2, 2)) { Send(">E10004"); break; }
                    for (int i = 0; i < 5; i++)
                        if (a[i + 1] != "4") tag.Locks[i] = int.Parse(a[i + 1]);
                    Send(">E00000");
                    break;
                case ">s":
                    int sb = Convert.ToInt32(a[1], 16), so = int.Parse(a[2]), sc = int.Parse(a[3]);
                    filter = sc == 0 ? null : new[] { sb, so, sc };
                    filterData = sc == 0 ? null : Tag.Parse(a[4]).Take(sc).ToArray();
                    Send(">E00000");
                    break;
                case ">r":
                case ">w":
                    int bank = Convert.ToInt32(a[1], 16), offset = int.Parse(a[2]), count = int.Parse(a[3]);
                    if ((tag = Selected()) == null) Send(">E10003");
                    else if (a[0] == ">r" && offset + count > (bank == 1 ? 2 + (tag.Banks[1][1] >> 11) : tag.Banks[bank].Length)) Send(">E20003");
                    else if (a[0] == ">r") Send(">R" + tag.Epc + "M" + tag.Words(bank, offset, count));
                    else if (a.Length < 5 || a[4].Length != count * 4 || !a[4].All(Uri.IsHexDigit)) Send(">E00002");
                    else if (offset + count > tag.Banks[bank].Length) Send(">E20003");
                    else if ((bank == 0 ? tag.Locks.Take(2) : new[] { tag.Locks[bank + 1] }).Any(l => l == 3 || (l == 2 && password != tag.Words(0, 2, 2)))) Send(">E20004");
                    else
                    {
                        Tag.Parse(a[4]).CopyTo(tag.Banks[bank], offset);
                        tag.SetCrc();
                        Send(">E00000");
                    }
                    break;
                case ">a":
                    password = a[1].ToUpper();
                    Send(">E00000");
                    break;
                case ">j":
                    Send(">jF");
                    foreach (string b in Barcodes) Send(">J" + b);
                    Send(">j3");
                    break;
                case ">p":
                    if ((tag = Selected()) == null) Send(">E10003");
                    else Send(">R" + tag.Epc + "M" + tag.Words(3, 0, a.Length > 1 ? 32 : 4));
                    break;
                case ">t":
                    Send(">3 " + (Settings["3"] = a[1]));
                    break;
                case ">m":
                    Send(">2 " + (Settings["2"] = a[1]));
                    break;
                case "<x":
                    enc[a[1] == "m" ? "m " + a[2] : a[1]] = a[1] == "m" ? string.Join(" ", a.Skip(2)) : rest;
                    Send(">E00000");
                    break;
                case "<y":
                    string ek = a[1] == "m" ? "m " + a[2] : a[1];
                    Send(enc.ContainsKey(ek) ? "<" + a[1] + " " + enc[ek] : ">E00002");
                    break;
                case "7": Console.WriteLine("Beep"); break;
                case "8": Console.WriteLine("Vibration"); break;
                case "9": Console.WriteLine("Bluetooth reset"); break;
                default: Send(">E00003"); break;
            }
        }

        void Memory()
        {
            foreach (string uid in TagList.ToList()) Send(">T" + uid);
        }

        void Round()
        {
            int mode = int.Parse(Settings["m"]);
            foreach (Tag tag in Field.Where(Matches).ToList())
                lock (Field)
                {
                    if (!running) return;
                    string epc = tag.Epc;
                    if (mode == 0) Send(">R" + epc + (tag.Rssi != null ? "," + tag.Rssi : ""));
                    else if (mode == 1) Send(">R" + epc + "M" + (window != null ? tag.Words(window[0], window[1], window[2]) : tag.Words(2, 0, 6)));
                    else
                        foreach (string[] t in Targets.Where(t => mode == 4 ? epc.StartsWith(t[1]) : epc == t[1]))
                            Send(">g" + int.Parse(t[0]) + "," + epc);
                    if (!TagList.Contains(epc)) TagList.Add(epc);
                }
        }

        public static void Main(string[] args)
        {
            A100Device device = new A100Device(args[0], File.ReadAllLines(args[1]));
            string line;
            while ((line = Console.ReadLine()) != null)
                device.Send(line);
            Thread.Sleep(Timeout.Infinite);
        }

        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc")] static extern int poll(short[] fds, IntPtr nfds, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
    }
}
