using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InstallTool.Properties;

namespace InstallTool {
    /// <summary>
    /// 処理中メッセージ表示(モードレス)
    /// </summary>
    public class ProgressForm : Form {
        public static string txtConnecting = Resources.txtConnecting;
        public static string txtGettingParams = Resources.txtGettingParams;
        public static string txtGettingImage = Resources.txtGettingImage;
        public static string txtSettingNetwork = Resources.txtSettingNetwork;
        public static string txtSettingParameter = Resources.txtSettingParameter;
        public static string txtSettingCustom = Resources.txtSettingCustom;

        private Label label1;

        public ProgressForm() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Re-centres over the owner on each call. With no owner the location is left as it is.
        /// </summary>
        public void SetText(string text) {
            this.label1.Text = text;
            if (this.Owner != null) {
                // Example: an owner at X 100 and 800 wide, with this 360-wide form, gives X = 100
                // + (800 - 360) / 2 = 320.
                this.Location = new Point(this.Owner.Location.X + (this.Owner.Width - Width) / 2,
                    this.Owner.Location.Y + (this.Owner.Height - Height) / 2);
            }
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Dock = DockStyle.Fill;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(360, 80);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
