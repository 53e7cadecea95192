using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.IO;

namespace UHFA100Library
{
    public partial class UHFA100API
    {
        /// <summary>
        /// Set by each synchronous request so port_DataReceived stores the next reply line in
        /// last_rx_packet instead of parsing it.
        /// </summary>
        private bool request_send = false;
        private string last_rx_packet = string.Empty;
        private static readonly object log_lock = new object();

        /// <summary>
        /// Milliseconds are appended after a colon, for example "2024-01-02 03:04:05:006".
        /// </summary>
        private string GetDateTime()
        {
            DateTime dt = DateTime.Now;
            return dt.ToString("yyyy-MM-dd HH:mm:ss") + ":" + dt.Millisecond.ToString("000");
        }

        /// <summary>
        /// Appends one timestamped line to a per-day file under Logs next to the executable, only
        /// while LogWrite is on. Called from the receive and timer threads, one line at a time under
        /// log_lock, and any I/O error is swallowed.
        /// </summary>
        private void Log(string str)
        {

            string file_name = Application.StartupPath + @"\Logs\Log" + DateTime.Today.ToString("yyyyMMdd") + ".log";
            string dir = Application.StartupPath + @"\Logs";
            DirectoryInfo di = new DirectoryInfo(dir);
            FileInfo fi = new FileInfo(file_name);

            lock (log_lock)
            try
            {
                // Checked after the paths are built, so path work is done even when logging is
                // off.
                if (!logWrite)
                    return;
                if (!di.Exists)//ログフォルダが無い時作成
                    Directory.CreateDirectory(dir);
                if (!fi.Exists) //今日のログファイル作成
                {
                    //新しいファイルを作成して書き込む
                    using (StreamWriter sw = File.CreateText(file_name))
                    {
                        string log_str = string.Format("[{0}] : {1}", GetDateTime(), str);

                        sw.WriteLine(log_str);
                        sw.Close();
                    }
                }
                else
                {
                    //既存のファイルに追記する
                    using (StreamWriter sw = File.AppendText(file_name))
                    {
                        string log_str = string.Format("[{0}] : {1}", GetDateTime(), str);

                        sw.WriteLine(log_str);
                        sw.Close();
                    }
                }
            }
            catch { }
        }
    }


}
