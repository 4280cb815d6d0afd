using System.Drawing;
using System.Windows.Forms;

namespace InstallTool {
    /// <summary>
    /// ネットワーク検索範囲(開始アドレス、終了アドレス)の入力
    /// </summary>
    public class FormNetwork : Form {
        private Label label1;
        private Label label2;
        private TextBox txtIPStart;
        private TextBox txtIPEnd;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Both boxes start at the given address, so the default range is that one host. IPStart
        /// and IPEnd return the raw text unchecked.
        /// </summary>
        public FormNetwork(string ip) {
            this.InitializeComponent();
            this.txtIPStart.Text = ip;
            this.txtIPEnd.Text = ip;
        }

        public string IPStart {
            get { return this.txtIPStart.Text; }
        }

        public string IPEnd {
            get { return this.txtIPEnd.Text; }
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtIPStart = new TextBox();
            this.txtIPEnd = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(90, 20);
            this.label1.Text = "Start address";
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "End address";
            this.txtIPStart.Location = new Point(110, 12);
            this.txtIPStart.Name = "txtIPStart";
            this.txtIPStart.Size = new Size(150, 20);
            this.txtIPEnd.Location = new Point(110, 42);
            this.txtIPEnd.Name = "txtIPEnd";
            this.txtIPEnd.Size = new Size(150, 20);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(94, 78);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(80, 26);
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(180, 78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 26);
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(276, 116);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIPStart);
            this.Controls.Add(this.txtIPEnd);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNetwork";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Network search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
