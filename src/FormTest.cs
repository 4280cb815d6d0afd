/*
 * Runs a test screen that acts as up to nine simulated devices, each listening on TCP at an IP and
 * port taken from its row. The constructor fills every row with defaults and loads two text files
 * of canned replies. Toggling a row's button starts a background listener. The listener reads
 * fixed 12-byte requests, picks a hex reply string by matching the request, turns the hex into
 * bytes and writes them back. Requests that match no known pattern get the next line of the
 * detection file, in rotation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Configuration;

namespace InstallTool
{
    public partial class FormTest : Form
    {
        /// <summary>
        /// One hex reply per line of the detection file, handed out in turn by the fallback branch
        /// of StartListener.
        /// </summary>
        string[] _detectData = null;
        /// <summary>
        /// Whole text of the image file, sent with hyphens removed when the matching request
        /// arrives.
        /// </summary>
        string _imageData = string.Empty;

        public FormTest()
        {
            InitializeComponent();

            // The indexer returns null for a missing key, so ToString throws here if DebugIP is
            // absent from the config.
            string debugIP = ConfigurationManager.AppSettings["DebugIP"].ToString();
            this.txtIP1.Text = debugIP;
            this.txtIP2.Text = debugIP;
            this.txtIP3.Text = debugIP;
            this.txtIP4.Text = debugIP;
            this.txtIP5.Text = debugIP;
            this.txtIP6.Text = debugIP;
            this.txtIP7.Text = debugIP;
            this.txtIP8.Text = debugIP;
            this.txtIP9.Text = debugIP;

            // Row n defaults to port 9600 + n, and each name box below reuses that port number.
            this.txtPort1.Text = "9601";
            this.txtPort2.Text = "9602";
            this.txtPort3.Text = "9603";
            this.txtPort4.Text = "9604";
            this.txtPort5.Text = "9605";
            this.txtPort6.Text = "9606";
            this.txtPort7.Text = "9607";
            this.txtPort8.Text = "9608";
            this.txtPort9.Text = "9609";

            this.txtName1.Text = "HVC-F 9601";
            this.txtName2.Text = "HVC-F 9602";
            this.txtName3.Text = "HVC-F 9603";
            this.txtName4.Text = "HVC-F 9604";
            this.txtName5.Text = "HVC-F 9605";
            this.txtName6.Text = "HVC-F 9606";
            this.txtName7.Text = "HVC-F 9607";
            this.txtName8.Text = "HVC-F 9608";
            this.txtName9.Text = "HVC-F 9609";

            // Relative path, so it is resolved against the working directory; a missing file makes
            // the constructor throw.
            using (StreamReader sr = new StreamReader("TestDataDetect.txt"))
            {
                string data = sr.ReadToEnd();
                // CRLF is normalised first so that splitting on '\n' leaves no trailing '\r' on
                // any line. A trailing newline still yields a final empty element.
                data = data.Replace("\r\n", "\n");
                _detectData = data.Split('\n');
            }

            using (StreamReader sr = new StreamReader("TestDataImage.txt"))
            {
                _imageData = sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Each handler pairs its button with the same-numbered IP and port boxes. int.Parse throws
        /// FormatException for a non-numeric port before ChangeConnect runs.
        /// </summary>
        private void chkStart1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP1.Text, int.Parse(this.txtPort1.Text), chk);
        }

        private void chkStart2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP2.Text, int.Parse(this.txtPort2.Text), chk);
        }

        private void chkStart3_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP3.Text, int.Parse(this.txtPort3.Text), chk);
        }

        private void chkStart4_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP4.Text, int.Parse(this.txtPort4.Text), chk);
        }

        private void chkStart5_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP5.Text, int.Parse(this.txtPort5.Text), chk);
        }

        private void chkStart6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP6.Text, int.Parse(this.txtPort6.Text), chk);
        }

        private void chkStart7_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP7.Text, int.Parse(this.txtPort7.Text), chk);
        }

        private void chkStart8_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP8.Text, int.Parse(this.txtPort8.Text), chk);
        }

        private void chkStart9_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ChangeConnect(this.txtIP9.Text, int.Parse(this.txtPort9.Text), chk);
        }

        private void ChangeConnect(CheckBox chk)
        {
        }

        /// <summary>
        /// Pressing the button in starts a listener for that row. Releasing it only changes the
        /// label.
        /// </summary>
        private void ChangeConnect(string ip, int port, CheckBox chk)
        {
            if (chk.Checked)
            {
                chk.Text = "有効";
                // Runs on the thread pool so the blocking accept and read calls stay off the UI
                // thread.
                Task.Run(() => StartListener(ip, port, chk));
            }
            else
            {
                // The running listener notices this only when its outer loop condition is next
                // tested, which is after the current client session ends.
                chk.Text = "無効";
            }
        }

        private void StartListener(string ip, int port, CheckBox chk)
        {
            // IPAddress.Parse needs a literal address and throws on a host name or malformed text.
            TcpListener server = new TcpListener(IPAddress.Parse(ip), port);
            server.Start();
            // Declared outside the accept loop, so the rotation continues across successive
            // clients. It starts again at 0 only when a new listener starts.
            int index_detect_result = 0;
            while (chk.Checked)
            {
                // Blocks until a client connects.
                TcpClient client = server.AcceptTcpClient();

                try
                {
                    while (true)
                    {
                        // Prints whether another connection is already waiting to be accepted.
                        Console.WriteLine(server.Pending().ToString());
                        NetworkStream ns = client.GetStream();

                        byte[] recieveBuff = new byte[12];
                        byte[] sendBuff = new byte[12];
                        // Read may fill fewer than 12 bytes, and the unfilled positions stay zero.
                        // A closed connection reads 0 bytes and leaves the whole buffer zero.
                        ns.Read(recieveBuff, 0, recieveBuff.Length);

                        bool isRecived = false;
                        foreach (byte data in recieveBuff)
                        {
                            if (data != 0)
                            {
                                isRecived = true;
                            }
                        }

                        // An all-zero request ends this client's session, and the client is closed
                        // below.
                        if (!isRecived)
                        {
                            break;
                        }

                        string tmp = string.Empty;
                        // Formats bytes as uppercase hex pairs joined by hyphens, e.g. {0xFE,
                        // 0x00} gives "FE-00", which is the form every case below compares
                        // against.
                        string tmpRecieve = BitConverter.ToString(recieveBuff);
                        if (tmpRecieve.Equals("FE-82-00-08-3F-3D-42-3F-3E-38-46-33"))
                        {
                            // FPGA-CPU-Request
                            tmp = _imageData.Replace("-", "");
                        }
                        else if (tmpRecieve.Equals("FE-00-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // 情報1種類Req
                            tmp = "FE000000001442355A2D303031303031202001010100000C2C00";
                        }
                        else if (tmpRecieve.Equals("FE-E2-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // IPアドレス取得Req
                            tmp = "FE000000000E2580C0A80009C0A80001FFFFFF00";
                        }
                        else if (tmpRecieve.Equals("FE-64-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // インターバル取得Req
                            tmp = "FE00000000020BB8";
                        }
                        else if (tmpRecieve.Equals("FE-66-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // ストロボタイミング取得Req
                            tmp = "FE00000000020500";
                        }
                        else if (tmpRecieve.Equals("FE-68-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // 設置高期間取得Req
                            tmp = "FE00000000020400";
                        }
                        else if (tmpRecieve.CompareTo("FE-62-00-01-00-00-00-00-00-00-00-00") >= 0 && tmpRecieve.CompareTo("FE-62-00-01-FF-00-00-00-00-00-00-00") <= 0)
                        {
                            // アクション取得Req
                            tmp = "FE0000000008FFFFFFFFFFFFFFFF";
                        }
                        else if (tmpRecieve.Equals("FE-E4-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // 認証ID取得Req
                            tmp = "FE0000000004C0A80002";
                        }
                        else if (tmpRecieve.Equals("FE-6A-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // 画像圧縮比率取得Req
                            tmp = "FE00000000020200";
                        }
                        else if (tmpRecieve.Equals("FE-E8-00-00-00-00-00-00-00-00-00-00"))
                        {
                            // バージョン取得Req
                            tmp = "FE00000000010F";
                        }
                        else if (tmpRecieve.Equals("FE-74-00-0A-3F-3D-42-3F-3E-38-46-33"))
                        {
                            // RAW取得
                            tmp = "FE00000000C80000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                        }
                        else
                        {
                            tmp = _detectData[index_detect_result].Replace("-", "");
                            if (index_detect_result == _detectData.Count() - 1)
                            {
                                index_detect_result = 0;
                            }
                            else
                            {
                                ++index_detect_result;
                            }
                        }

                        List<byte> sendBytes = new List<byte>();
                        // Each pair of hex digits becomes one byte, e.g. "FE0102" gives 0xFE,
                        // 0x01, 0x02. Integer division drops an odd final character. A non-hex
                        // pair throws FormatException, which the catch below handles.
                        for (int i = 0; i < tmp.Length / 2; i++)
                        {
                            sendBytes.Add(Convert.ToByte(tmp.Substring(i * 2, 2), 16));
                        }

                        byte[] sendBuff2 = sendBytes.ToArray();

                        ns.Write(sendBuff2, 0, sendBuff2.Length);
                        // Pauses 100 ms before waiting for the next request.
                        Thread.Sleep(100);
                    }

                    client.Close();
                    client = null;
                }
                catch (Exception ex)
                {
                    // Any exception, such as a reset by the peer, closes this client and logs it.
                    // The loop then goes back to accepting while the button stays pressed.
                    client.Close();
                    FormMain.ErrorLogger.WriteErrorLog(ex);
                }
            }

            // Reached only after the outer loop sees the button released; this stops listening and
            // frees the port.
            server.Stop();
            server = null;
        }
    }
}
