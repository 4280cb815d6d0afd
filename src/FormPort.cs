using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using InstallTool.Properties;

namespace InstallTool {
    /// <summary>
    /// ポート検索(1アドレスの開始～終了ポートに接続し、応答したポートを一覧表示)
    /// </summary>
    public class FormPort : Form {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtIP;
        private TextBox txtPortStart;
        private TextBox txtPortEnd;
        private Button buttonSearch;
        private ListBox lstPort;

        /// <summary>
        /// Must be set before Search is clicked, because every error path reports through it.
        /// </summary>
        public FormMain OyaForm { get; set; }

        public FormPort(string ip) {
            this.InitializeComponent();
            this.txtIP.Text = ip;
        }

        private async void buttonSearch_Click(object sender, EventArgs e) {
            int nStart;
            int nEnd;
            // An end below 0 or a start above 65535 falls through to the start-greater-than-end
            // message below, because the end is already 0 to 65535.
            if (!int.TryParse(this.txtPortStart.Text, out nStart) || !int.TryParse(this.txtPortEnd.Text, out nEnd)
                || nStart < 0 || nEnd > 65535) {
                OyaForm.SetErrorMessage(Resources.MessagePortNoPort);
                return;
            }
            if (nStart > nEnd) {
                OyaForm.SetErrorMessage(Resources.MessagePortLargeSmall);
                return;
            }

            string ip = this.txtIP.Text;
            this.lstPort.Items.Clear();
            // Disabled so that a second click cannot start an overlapping scan. The finally block
            // always turns it back on.
            this.buttonSearch.Enabled = false;
            try {
                int found = 0;
                for (int port = nStart; port <= nEnd; port++) {
                    // A copy for each port, so the lambda reads this iteration's port.
                    int target = port;
                    // Each port is probed on a pool thread so the form stays responsive. Ports are
                    // still tried one at a time, in order.
                    bool open = await Task.Run(() => {
                        using (Socket socket = new Socket()) {
                            return socket.Connect(ip, target, FormMain.SocketConnectCheckTimeOut) == Command.NORMAL;
                        }
                    });
                    if (open) {
                        this.lstPort.Items.Add(target);
                        found++;
                    }
                }
                // Shown only when no port in the range answered.
                if (found == 0) {
                    OyaForm.SetErrorMessage(Resources.MessagePortNoConnect);
                }
            } catch (Exception ex) {
                FormMain.ErrorLogger.WriteErrorLog(ex);
                OyaForm.SetErrorMessage(Resources.MessagePortScanFailed);
            } finally {
                this.buttonSearch.Enabled = true;
            }
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtIP = new TextBox();
            this.txtPortStart = new TextBox();
            this.txtPortEnd = new TextBox();
            this.buttonSearch = new Button();
            this.lstPort = new ListBox();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "IP address";
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "Start port";
            this.label3.Location = new Point(12, 75);
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "End port";
            this.txtIP.Location = new Point(100, 12);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(150, 20);
            this.txtPortStart.Location = new Point(100, 42);
            this.txtPortStart.Name = "txtPortStart";
            this.txtPortStart.Size = new Size(80, 20);
            this.txtPortStart.Text = "9600";
            this.txtPortEnd.Location = new Point(100, 72);
            this.txtPortEnd.Name = "txtPortEnd";
            this.txtPortEnd.Size = new Size(80, 20);
            this.txtPortEnd.Text = "9600";
            this.buttonSearch.Location = new Point(190, 70);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(60, 26);
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.lstPort.Location = new Point(12, 105);
            this.lstPort.Name = "lstPort";
            this.lstPort.Size = new Size(238, 120);
            this.ClientSize = new Size(264, 240);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.txtPortStart);
            this.Controls.Add(this.txtPortEnd);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.lstPort);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Port search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
