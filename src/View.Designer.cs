namespace InstallTool
{
	partial class View
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblRT = new System.Windows.Forms.Label();
			this.lblRTCount = new System.Windows.Forms.Label();
			this.lblATCount = new System.Windows.Forms.Label();
			this.lblAT = new System.Windows.Forms.Label();
			this.prgBar = new System.Windows.Forms.ProgressBar();
			this.chkLED = new System.Windows.Forms.CheckBox();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.chkExpansion = new System.Windows.Forms.CheckBox();
			this.chkDetect = new System.Windows.Forms.CheckBox();
			this.btnImage = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AllowDrop = true;
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(7, 3);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(46, 12);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "lblName";
			// 
			// lblRT
			// 
			this.lblRT.AllowDrop = true;
			this.lblRT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRT.AutoSize = true;
			this.lblRT.Location = new System.Drawing.Point(267, 17);
			this.lblRT.Name = "lblRT";
			this.lblRT.Size = new System.Drawing.Size(30, 12);
			this.lblRT.TabIndex = 0;
			this.lblRT.Text = "RT : ";
			// 
			// lblRTCount
			// 
			this.lblRTCount.AllowDrop = true;
			this.lblRTCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRTCount.AutoSize = true;
			this.lblRTCount.Location = new System.Drawing.Point(291, 17);
			this.lblRTCount.Name = "lblRTCount";
			this.lblRTCount.Size = new System.Drawing.Size(17, 12);
			this.lblRTCount.TabIndex = 2;
			this.lblRTCount.Text = "99";
			// 
			// lblATCount
			// 
			this.lblATCount.AllowDrop = true;
			this.lblATCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblATCount.AutoSize = true;
			this.lblATCount.Location = new System.Drawing.Point(291, 29);
			this.lblATCount.Name = "lblATCount";
			this.lblATCount.Size = new System.Drawing.Size(17, 12);
			this.lblATCount.TabIndex = 4;
			this.lblATCount.Text = "99";
			// 
			// lblAT
			// 
			this.lblAT.AllowDrop = true;
			this.lblAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAT.AutoSize = true;
			this.lblAT.Location = new System.Drawing.Point(267, 29);
			this.lblAT.Name = "lblAT";
			this.lblAT.Size = new System.Drawing.Size(30, 12);
			this.lblAT.TabIndex = 3;
			this.lblAT.Text = "AT : ";
			// 
			// prgBar
			// 
			this.prgBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.prgBar.Location = new System.Drawing.Point(251, 1);
			this.prgBar.Name = "prgBar";
			this.prgBar.Size = new System.Drawing.Size(60, 15);
			this.prgBar.TabIndex = 10;
			// 
			// chkLED
			// 
			this.chkLED.AllowDrop = true;
			this.chkLED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkLED.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkLED.AutoSize = true;
			this.chkLED.BackgroundImage = global::InstallTool.Properties.Resources.LED_OFF;
			this.chkLED.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.chkLED.Location = new System.Drawing.Point(268, 154);
			this.chkLED.MinimumSize = new System.Drawing.Size(40, 40);
			this.chkLED.Name = "chkLED";
			this.chkLED.Size = new System.Drawing.Size(40, 40);
			this.chkLED.TabIndex = 2;
			this.chkLED.UseVisualStyleBackColor = true;
			this.chkLED.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
			// 
			// picImage
			// 
			this.picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picImage.Location = new System.Drawing.Point(2, 17);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(260, 260);
			this.picImage.TabIndex = 1;
			this.picImage.TabStop = false;
			this.picImage.Paint += new System.Windows.Forms.PaintEventHandler(this.picImage_Paint);
			this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
			this.picImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseMove);
			this.picImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseUp);
			// 
			// chkExpansion
			// 
			this.chkExpansion.AllowDrop = true;
			this.chkExpansion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkExpansion.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkExpansion.AutoSize = true;
			this.chkExpansion.BackgroundImage = global::InstallTool.Properties.Resources.EXPANSION_TRUE_OFF;
			this.chkExpansion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.chkExpansion.Location = new System.Drawing.Point(268, 112);
			this.chkExpansion.MinimumSize = new System.Drawing.Size(40, 40);
			this.chkExpansion.Name = "chkExpansion";
			this.chkExpansion.Size = new System.Drawing.Size(40, 40);
			this.chkExpansion.TabIndex = 1;
			this.chkExpansion.UseVisualStyleBackColor = true;
			this.chkExpansion.CheckedChanged += new System.EventHandler(this.chkExpansion_CheckedChanged);
			// 
			// chkDetect
			// 
			this.chkDetect.AllowDrop = true;
			this.chkDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDetect.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkDetect.AutoSize = true;
			this.chkDetect.BackgroundImage = global::InstallTool.Properties.Resources.DETECT_OFF;
			this.chkDetect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.chkDetect.Location = new System.Drawing.Point(268, 237);
			this.chkDetect.MinimumSize = new System.Drawing.Size(40, 40);
			this.chkDetect.Name = "chkDetect";
			this.chkDetect.Size = new System.Drawing.Size(40, 40);
			this.chkDetect.TabIndex = 4;
			this.chkDetect.UseVisualStyleBackColor = true;
			this.chkDetect.CheckedChanged += new System.EventHandler(this.chkDetect_CheckedChanged);
			// 
			// btnImage
			// 
			this.btnImage.AllowDrop = true;
			this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImage.BackgroundImage = global::InstallTool.Properties.Resources.CAMERA_SHOT_OFF;
			this.btnImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnImage.Location = new System.Drawing.Point(268, 196);
			this.btnImage.MinimumSize = new System.Drawing.Size(40, 40);
			this.btnImage.Name = "btnImage";
			this.btnImage.Size = new System.Drawing.Size(40, 40);
			this.btnImage.TabIndex = 3;
			this.btnImage.UseVisualStyleBackColor = true;
			this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
			// 
			// View
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.chkLED);
			this.Controls.Add(this.prgBar);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.chkExpansion);
			this.Controls.Add(this.chkDetect);
			this.Controls.Add(this.btnImage);
			this.Controls.Add(this.lblATCount);
			this.Controls.Add(this.lblAT);
			this.Controls.Add(this.lblRTCount);
			this.Controls.Add(this.lblRT);
			this.Controls.Add(this.lblName);
			this.Name = "View";
			this.Size = new System.Drawing.Size(313, 280);
			this.Load += new System.EventHandler(this.View_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.View_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblRT;
		private System.Windows.Forms.Label lblRTCount;
		private System.Windows.Forms.Label lblATCount;
		private System.Windows.Forms.Label lblAT;
		private System.Windows.Forms.Button btnImage;
		private System.Windows.Forms.CheckBox chkDetect;
		internal System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.CheckBox chkExpansion;
		private System.Windows.Forms.ProgressBar prgBar;
		private System.Windows.Forms.CheckBox chkLED;
	}
}
