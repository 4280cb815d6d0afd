using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InstallTool.Properties;

namespace InstallTool {
    public class WarningForm : Form {
        public enum ButtonType { OK, OKCancel }

        public static string txtWarningUpdateNetwork = Resources.txtWarningUpdateNetwork;
        public static string txtWarningUpdateNetworkCanncel = Resources.txtWarningUpdateNetworkCanncel;
        public static string txtWarningUpdateParameter = Resources.txtWarningUpdateParameter;
        public static string txtWarningUpdateParameterCanncel = Resources.txtWarningUpdateParameterCanncel;
        public static string txtWarningUpdateCustom = Resources.txtWarningUpdateCustom;
        public static string txtWarningUpdateCustomCanncel = Resources.txtWarningUpdateCustomCanncel;
        public static string txtWarningEditParameterCanncel = Resources.txtWarningEditParameterCanncel;
        public static string txtWarningEditCustomCanncel = Resources.txtWarningEditCustomCanncel;

        private TextBox textBox1;
        private Button buttonOK;
        private Button buttonCancel;
        private PictureBox pictureBox1;

        public WarningForm(ButtonType type) {
            this.InitializeComponent();

            // Drawn into a 32x32 bitmap to match pictureBox1's size.
            var icon = new Bitmap(32, 32);
            var graphics = Graphics.FromImage(icon);
            graphics.DrawIcon(SystemIcons.Warning, 0, 0);
            graphics.Dispose();
            this.pictureBox1.Image = icon;

            // OK のみの場合はキャンセルボタンを隠し、OK ボタンを右端に置く
            if (type == ButtonType.OK) {
                this.buttonCancel.Visible = false;
                this.buttonOK.Location = this.buttonCancel.Location;
            }
        }

        /// <summary>
        /// Needs Owner set before it is called, because Owner is read without a null check. Call it
        /// after the buttons are arranged so the centring uses the final size.
        /// </summary>
        public void SetText(string text) {
            this.textBox1.Text = text;
            // Leaves no text selected and the caret at the start, so the read-only message is not
            // shown highlighted.
            this.textBox1.Select(0, 0);
            // Example: an owner at Y 50 and 600 high, with this 146-high form, gives Y = 50 + (600
            // - 146) / 2 = 277.
            this.Location = new Point(this.Owner.Location.X + (this.Owner.Width - Width) / 2,
                this.Owner.Location.Y + (this.Owner.Height - Height) / 2);
        }

        private void InitializeComponent() {
            this.textBox1 = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.textBox1.BackColor = Color.Gray;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Cursor = Cursors.Default;
            this.textBox1.ForeColor = Color.White;
            this.textBox1.Location = new Point(60, 16);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(320, 80);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(200, 106);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(85, 28);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(295, 106);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(85, 28);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.pictureBox1.Location = new Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabStop = false;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(396, 146);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarningForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
