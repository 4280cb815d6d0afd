/*
 * Holds the install tool's support code: the program entry point, a file logger, a TCP client
 * wrapper and plain data holders for device and parameter settings. Main reads the configured
 * language and sets the culture, refuses to start a second copy, then runs the main form.
 * Socket.Connect must succeed before its read and reset methods are used, because they use the
 * network stream without a null check. Connect reports failures through the shared error logger on
 * FormMain. The three Logger write methods share one semaphore, so entries written to the same
 * file do not interleave.
 */
namespace InstallTool
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class Logger
    {
        private string _fileFullPath;
        /// <summary>
        /// A count of one lets only one write method at a time open and append to the file.
        /// </summary>
        private SemaphoreSlim _semaphoreSlim;

        public Logger()
        {
            _fileFullPath = string.Empty;
            _semaphoreSlim = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// 出力ファイル名(SetFilePath が呼ばれるまで使われる)
        /// </summary>
        public string fileName
        {
            get { return _fileFullPath; }
            set { _fileFullPath = value; }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it and the call returns at the first await;
        /// the entries go out in the order the semaphore is taken. Any failure, such as no path
        /// having been set, is swallowed by the empty catch and the entry is lost.
        /// </summary>
        public async void WriteCommandLog(string label, byte[] data)
        {
            await _semaphoreSlim.WaitAsync();
            try
            {
                using (var wirter = new StreamWriter(_fileFullPath, true, Encoding.UTF8))
                {
                    // BitConverter renders bytes as dash-separated hex, so { 0x01, 0xAB } becomes
                    // "01-AB".
                    string hexString = BitConverter.ToString(data);
                    string nowDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    string log = string.Format("{0} {1} {2}", nowDate, label, hexString);
                    await wirter.WriteLineAsync(log);
                }
            }
            catch { }
            finally
            {
                _semaphoreSlim.Release();
            }
        }
        public async void WriteDetectLog(int numBody, stPoint[] body)
        {
            await _semaphoreSlim.WaitAsync();
            try
            {
                StringBuilder builder = new StringBuilder();

                // Builds the comma-separated tail of the line. Two points (10,20) and (30,40) with
                // numBody 2 give "2,10,20,30,40". A null body logs only the count.
                builder.Append(numBody);

                if (body != null)
                {
                    foreach (stPoint point in body)
                    {
                        builder.Append(string.Format(",{0},{1}", point.nX, point.nY));
                    }
                }

                using (StreamWriter writer = new StreamWriter(_fileFullPath, true, Encoding.UTF8))
                {
                    string nowTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    // The line is date, time and then the tail, all comma-separated, so the file
                    // can be read as CSV.
                    string log = string.Format("{0},{1},{2}", DateTime.Now.ToString("yyyy/MM/dd"), DateTime.Now.ToString("HH:mm:ss.fff"), builder.ToString());
                    await writer.WriteLineAsync(log);
                }
            }
            catch { }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        public async void WriteErrorLog(Exception ex)
        {
            await _semaphoreSlim.WaitAsync();
            try
            {
                using (var writer = new StreamWriter(_fileFullPath, true, Encoding.UTF8))
                {
                    string nowDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    // The message and stack trace go on separate lines, and WriteLineAsync adds
                    // one more newline, which leaves a blank line after each error entry.
                    string log = string.Format("{0} {1}{2}{3}{4}", nowDate, ex.Message, Environment.NewLine, ex.StackTrace, Environment.NewLine);
                    await writer.WriteLineAsync(log);
                }
            }
            catch { }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        public void SetFilePath(string path, string file)
        {
            // Joins path and file with a forward slash. The directory is created here, but the
            // file is created only by the first write.
            _fileFullPath = string.Format("{0}/{1}", path, file);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }

    public class Socket : IDisposable
    {
        private bool _isDisposed;
        private IAsyncResult _iAsyncResult;
        protected TcpClient _tcpClient;
        protected NetworkStream _networkStream;

        public Socket()
        {
            _isDisposed = false;
            _tcpClient = null;
            _networkStream = null;
        }

        /// <summary>
        /// Returns 0 on success and Command.ERROR_CONNECT on a timeout or exception. The same
        /// timeout in milliseconds bounds both the connect wait and later sends.
        /// </summary>
        public int Connect(string ip, int port, int timeout)
        {
            int ret = 0;

            try
            {
                this.IP = ip;
                this.Port = port;
                _tcpClient = new TcpClient();
                _tcpClient.SendTimeout = timeout;

                _iAsyncResult = _tcpClient.BeginConnect(ip, port, null, null);
                // WaitOne returns false if the connect has not finished within the timeout. In
                // that case the stream is never set and an error is returned.
                bool success = _iAsyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(timeout));

                if (_iAsyncResult.IsCompleted && success)
                {
                    _networkStream = _tcpClient.GetStream();
                }
                else
                {
                    ret = Command.ERROR_CONNECT;
                }
            }
            catch (Exception ex)
            {
                ret = Command.ERROR_CONNECT;
                FormMain.ErrorLogger.WriteErrorLog(ex);
            }

            return ret;
        }

        /// <summary>
        /// 受信済みの未読データを読み捨てる
        /// </summary>
        public void ResetData()
        {
            // The short 10 ms timeout keeps this call from blocking for long. Only one Read of up
            // to 0x300000 (3,145,728) bytes is made, so more data than one read returns can
            // remain.
            _networkStream.ReadTimeout = 10;
            if (_networkStream.DataAvailable)
            {
                byte[] recvdata = new byte[0x300000];
                _networkStream.Read(recvdata, 0, recvdata.Length);
            }
        }

        /// <summary>
        /// データを送信する
        /// </summary>
        /// <param name="command"></param>
        public void SendData(byte[] command)
        {
            // Does nothing when there is no connection, so a send before Connect is silently
            // dropped.
            if (_tcpClient != null && _networkStream != null)
            {
                _networkStream.Write(command, 0, command.Length);
                _networkStream.Flush();
            }
        }

        /// <summary>
        /// Reads up to inSize bytes, looping until that many have arrived or the peer closes the
        /// stream. Once at least 6 bytes are buffered and the second byte is nonzero, it returns
        /// early with what it has. A read timeout or other IOException yields a one-byte zero
        /// array, so callers must check the length.
        /// </summary>
        public byte[] ReceiveData(int inSize)
        {
            byte[] recvdata = new byte[1];
            int nRemainSize = 0;
            byte[] readData = new byte[inSize];

            _networkStream.ReadTimeout = FormMain.SocketResponseTimeout;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    while (nRemainSize < inSize)
                    {
                        // Each read lands at offset 0 of readData and asks only for the bytes
                        // still missing. That chunk is then copied into the memory stream.
                        int nSize = _networkStream.Read(readData, 0, inSize - nRemainSize);
                        if (nSize == 0)
                        {
                            break;
                        }
                        ms.Write(readData, 0, nSize);
                        nRemainSize += nSize;

                        if (ms.Length >= 6)
                        {
                            if (ms.ToArray()[1] != 0)
                            {
                                break;
                            }
                        }
                    }
                    recvdata = ms.ToArray();
                }

                return recvdata;
            }
            catch (IOException) { return new byte[1]; }
        }

        public void Close()
        {
            if (_tcpClient != null)
            {
                // TcpClient.Close also closes the stream it handed out, so the stream Close below
                // it may act on a stream that is already closed. A client that never connected, or
                // whose peer dropped, is closed too, so its socket is released.
                _tcpClient.Close();

                _tcpClient = null;
            }

            if (_networkStream != null)
            {
                _networkStream.Close();
                _networkStream.Dispose();
                _networkStream = null;
            }
        }

        public string IP { get; set; }

        public int Port { get; set; }

        #region IDisposable メンバ

        /// <summary>
        /// Close runs only once, guarded by _isDisposed, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        #endregion

        protected virtual void Dispose(bool Disposing)
        {
            if (!_isDisposed)
            {
                Close();

                _isDisposed = true;
                if (Disposing)
                {
                    GC.SuppressFinalize(this);
                }
            }
        }
    }

    internal static class Program
    {
        public static string DevLan = "";
        public static string DevStr = "";
        public static string Language = "ja";
        [STAThread]
        private static void Main()
        {
            // The first two characters of the Language setting pick the culture. A missing
            // setting, or one shorter than two characters, throws here before any form is shown.
            Language = ConfigurationManager.AppSettings["Language"].ToString().Substring(0, 2);

            CultureInfo culture = new CultureInfo(Language);
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;

            DevLan = Language;
            // For a setting such as "ja-dev", the culture stays "ja" and DevLan becomes "ja".
            // Language then becomes "ja-dev" and DevStr becomes "dev". Characters 3 to 5 must read
            // exactly "dev".
            if (ConfigurationManager.AppSettings["Language"].ToString().Length >= 6 &&
                ConfigurationManager.AppSettings["Language"].ToString().Substring(3, 3).Equals("dev"))
            {
                Language += "-dev";
                DevStr = "dev";
            }
            else
            {
                DevStr = "";
            }
            // Counts processes that share this executable's name. More than one means another copy
            // is already running, so this one shows a warning and exits.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show(Properties.Resources.MessageProgramAlready, Properties.Resources.MessageProgramAlreadyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }

    /// <summary>
    /// Each edge starts at -1.
    /// </summary>
    public class stMask
    {
        public int nLeft = -1;
        public int nTop = -1;
        public int nRight = -1;
        public int nBottom = -1;
        
    }

    public struct stPoint
    {
        public int nX;
        public int nY;
    }

    public struct stIP
    {
        public int nIP0;
        public int nIP1;
        public int nIP2;
        public int nIP3;
    }

    /// <summary>
    /// View の LED 切替状態
    /// </summary>
    public enum LED { OFF = 0, ON = 1 }

    public class SettingData
    {
        /// <summary>
        /// A new instance starts with an empty machine list and a default Parameter.
        /// </summary>
        public List<HvcF> MachineList = new List<HvcF>();
        public Parameter Parameter = new Parameter();
       
    }

    public class HvcF
    {
        public stIP IP;
        public int Port;
        public string Name;
        public int BaseActionMode;
    }

    public class Parameter
    {
        public int nInstallationHeight;
        public int nSavingTime;
        public int nActionMode;
        public int nNumMaskList;
        /// <summary>
        /// The 16 slots start as null references and must be filled before their fields are read.
        /// </summary>
        public stMask[] MaskList = new stMask[16];
        public stIP Host;
        public bool bLED;
        public int nPIR;
    }

    public class ComboObject
    {
        public string Key { get; set; }
        public int Value { get; set; }

        public ComboObject(string strKey, int intValue)
        {
            this.Key = strKey;
            this.Value = intValue;
        }

        /// <summary>
        /// List controls that show the object itself display its Key, while Value carries the
        /// number.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }
    }
}
