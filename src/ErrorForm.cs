/*
 * A borderless gray dialog that shows one error message beside the system error icon and closes
 * from its single button. The static strings hold the localized message texts read from the
 * resources when the type is first used, for callers to pass to SetText. SetText centres the form
 * over its Owner, so Owner must be set before it is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InstallTool.Properties;

namespace InstallTool {
    public class ErrorForm : Form {
		/// <summary>
		/// Read once at type initialization, so a later change of UI culture does not change these
		/// texts.
		/// </summary>
		public static string txtErrorUnexpectedError = Resources.txtErrorUnexpectedError;
		public static string txtErrorPort = Resources.txtErrorPort;
		public static string txtErrorSearch = Resources.txtErrorSearch;
		public static string txtErrorSelectNothing = Resources.txtErrorSelectNothing;
		public static string txtErrorDisConnected = Resources.txtErrorDisConnected;
		public static string txtErrorIPAdderssOverlapInit = Resources.txtErrorIPAdderssOverlapInit;
		public static string txtErrorIPAdderssOverlap = Resources.txtErrorIPAdderssOverlap;
		public static string txtErrorInputNothing = Resources.txtErrorInputNothing;
		public static string txtErrorInputNumeric = Resources.txtErrorInputNumeric;
		public static string txtErrorInputDisabled = Resources.txtErrorInputDisabled;
		public static string txtErrorInputLength = Resources.txtErrorInputLength;
		public static string txtErrorMaxConnect = Resources.txtErrorMaxConnect;
		public static string txtErrorConnection = Resources.txtErrorConnection;
		public static string txtErrorSavingPower = Resources.txtErrorSavingPower;
		public static string txtErrorTimeout = Resources.txtErrorTimeout;
		public static string txtErrorFailure = Resources.txtErrorFailure;
		public static string txtErrorEditParameter = Resources.txtErrorEditParameter;
		public static string txtErrorEditCustom = Resources.txtErrorEditCustom;
		public static string txtErrorGetInfomation = Resources.txtErrorGetInfomation;
		public static string txtErrorGetImage = Resources.txtErrorGetImage;
		public static string txtErrorGetResult = Resources.txtErrorGetResult;
		public static string txtErrorSetLED = Resources.txtErrorSetLED;
		public static string txtErrorSetNetwork = Resources.txtErrorSetNetwork;
		public static string txtErrorSetParameter = Resources.txtErrorSetParameter;
		public static string txtErrorSetCustom = Resources.txtErrorSetCustom;
		public static string txtErrorIPAdderss = Resources.txtErrorIPAdderss;
		public static string txtErrorSubnetmask = Resources.txtErrorSubnetmask;
		public static string txtErrorHOSTAdderss = Resources.txtErrorHOSTAdderss;
		public static string txtErrorIPnetwork = Resources.txtErrorIPnetwork;
		public static string txtErrorIPHost = Resources.txtErrorIPHost;
		public static string txtErrorGWaynetwork = Resources.txtErrorGWaynetwork;
		public static string txtErrorGWayHost = Resources.txtErrorGWayHost;
		public static string txtErrorHostnetwork = Resources.txtErrorHostnetwork;
		public static string txtErrorHostHost = Resources.txtErrorHostHost;
		public static string txtErrorMaskAll = Resources.txtErrorMaskAll;
		public static string txtErrorMaskSelection = Resources.txtErrorMaskSelection;
		public static string txtErrorMaskValue = Resources.txtErrorMaskValue;
		public static string txtErrorMaskAround = Resources.txtErrorMaskAround;
		public static string txtErrorBulkParameter = Resources.txtErrorBulkParameter;

		private IContainer components;
		private TextBox textBox1;
		private Button button1;
		private PictureBox pictureBox1;

        public ErrorForm() {
            this.InitializeComponent();

            // The system error icon is drawn onto a 32×32 bitmap, and the Graphics is disposed
            // before the bitmap is shown in pictureBox1.
            var icon = new Bitmap(32, 32);
            var graphics = Graphics.FromImage(icon);
            graphics.DrawIcon(SystemIcons.Error, 0, 0);
            graphics.Dispose();

            this.pictureBox1.Image = icon;
        }

        public void SetText(string text) {
            this.textBox1.Text = text;
            // Select(0, 0) leaves the caret at the start with nothing selected, so the read-only
            // text is not shown highlighted.
            this.textBox1.Select(0, 0);
            // Centres over the owner, e.g. an owner at (100, 100) sized 800×600 and a 400×200 form
            // give (300, 300); a null Owner throws.
            this.Location = new Point(this.Owner.Location.X + (this.Owner.Width - Width) / 2,
                this.Owner.Location.Y + (this.Owner.Height - Height) / 2);
        }

        /// <summary>
        /// The form has no border or control box, so this button is its visible way to close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            Close();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e) {
            Graphics graphics = e.Graphics;
        }

        /// <summary>
        /// components is disposed only when disposing is true and it was created.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources; the
        /// code adds the gray, borderless, read-only styling and the click handler.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorForm));
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = Color.Gray;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Cursor = Cursors.Default;
            this.textBox1.ForeColor = Color.White;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ErrorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorForm";
            this.ShowInTaskbar = false;
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
