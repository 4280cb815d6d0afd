namespace InstallTool
{
    partial class FormTest
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.txtIP3 = new System.Windows.Forms.TextBox();
            this.txtIP4 = new System.Windows.Forms.TextBox();
            this.txtIP5 = new System.Windows.Forms.TextBox();
            this.txtIP6 = new System.Windows.Forms.TextBox();
            this.txtIP7 = new System.Windows.Forms.TextBox();
            this.txtIP8 = new System.Windows.Forms.TextBox();
            this.txtIP9 = new System.Windows.Forms.TextBox();
            this.txtPort9 = new System.Windows.Forms.TextBox();
            this.txtPort8 = new System.Windows.Forms.TextBox();
            this.txtPort7 = new System.Windows.Forms.TextBox();
            this.txtPort6 = new System.Windows.Forms.TextBox();
            this.txtPort5 = new System.Windows.Forms.TextBox();
            this.txtPort4 = new System.Windows.Forms.TextBox();
            this.txtPort3 = new System.Windows.Forms.TextBox();
            this.txtPort2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPort1 = new System.Windows.Forms.TextBox();
            this.chkStart2 = new System.Windows.Forms.CheckBox();
            this.chkStart4 = new System.Windows.Forms.CheckBox();
            this.chkStart3 = new System.Windows.Forms.CheckBox();
            this.chkStart5 = new System.Windows.Forms.CheckBox();
            this.chkStart6 = new System.Windows.Forms.CheckBox();
            this.chkStart7 = new System.Windows.Forms.CheckBox();
            this.chkStart8 = new System.Windows.Forms.CheckBox();
            this.chkStart9 = new System.Windows.Forms.CheckBox();
            this.txtName9 = new System.Windows.Forms.TextBox();
            this.txtName8 = new System.Windows.Forms.TextBox();
            this.txtName7 = new System.Windows.Forms.TextBox();
            this.txtName6 = new System.Windows.Forms.TextBox();
            this.txtName5 = new System.Windows.Forms.TextBox();
            this.txtName4 = new System.Windows.Forms.TextBox();
            this.txtName3 = new System.Windows.Forms.TextBox();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.chkStart1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtIP1
            // 
            this.txtIP1.Location = new System.Drawing.Point(32, 39);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(112, 19);
            this.txtIP1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "IPアドレス";
            // 
            // txtIP2
            // 
            this.txtIP2.Location = new System.Drawing.Point(32, 64);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(112, 19);
            this.txtIP2.TabIndex = 2;
            // 
            // txtIP3
            // 
            this.txtIP3.Location = new System.Drawing.Point(32, 89);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(112, 19);
            this.txtIP3.TabIndex = 3;
            // 
            // txtIP4
            // 
            this.txtIP4.Location = new System.Drawing.Point(32, 114);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(112, 19);
            this.txtIP4.TabIndex = 4;
            // 
            // txtIP5
            // 
            this.txtIP5.Location = new System.Drawing.Point(32, 139);
            this.txtIP5.Name = "txtIP5";
            this.txtIP5.Size = new System.Drawing.Size(112, 19);
            this.txtIP5.TabIndex = 5;
            // 
            // txtIP6
            // 
            this.txtIP6.Location = new System.Drawing.Point(32, 164);
            this.txtIP6.Name = "txtIP6";
            this.txtIP6.Size = new System.Drawing.Size(112, 19);
            this.txtIP6.TabIndex = 6;
            // 
            // txtIP7
            // 
            this.txtIP7.Location = new System.Drawing.Point(32, 189);
            this.txtIP7.Name = "txtIP7";
            this.txtIP7.Size = new System.Drawing.Size(112, 19);
            this.txtIP7.TabIndex = 7;
            // 
            // txtIP8
            // 
            this.txtIP8.Location = new System.Drawing.Point(32, 214);
            this.txtIP8.Name = "txtIP8";
            this.txtIP8.Size = new System.Drawing.Size(112, 19);
            this.txtIP8.TabIndex = 8;
            // 
            // txtIP9
            // 
            this.txtIP9.Location = new System.Drawing.Point(32, 239);
            this.txtIP9.Name = "txtIP9";
            this.txtIP9.Size = new System.Drawing.Size(112, 19);
            this.txtIP9.TabIndex = 9;
            // 
            // txtPort9
            // 
            this.txtPort9.Location = new System.Drawing.Point(150, 239);
            this.txtPort9.Name = "txtPort9";
            this.txtPort9.Size = new System.Drawing.Size(63, 19);
            this.txtPort9.TabIndex = 19;
            // 
            // txtPort8
            // 
            this.txtPort8.Location = new System.Drawing.Point(150, 214);
            this.txtPort8.Name = "txtPort8";
            this.txtPort8.Size = new System.Drawing.Size(63, 19);
            this.txtPort8.TabIndex = 18;
            // 
            // txtPort7
            // 
            this.txtPort7.Location = new System.Drawing.Point(150, 189);
            this.txtPort7.Name = "txtPort7";
            this.txtPort7.Size = new System.Drawing.Size(63, 19);
            this.txtPort7.TabIndex = 17;
            // 
            // txtPort6
            // 
            this.txtPort6.Location = new System.Drawing.Point(150, 164);
            this.txtPort6.Name = "txtPort6";
            this.txtPort6.Size = new System.Drawing.Size(63, 19);
            this.txtPort6.TabIndex = 16;
            // 
            // txtPort5
            // 
            this.txtPort5.Location = new System.Drawing.Point(150, 139);
            this.txtPort5.Name = "txtPort5";
            this.txtPort5.Size = new System.Drawing.Size(63, 19);
            this.txtPort5.TabIndex = 15;
            // 
            // txtPort4
            // 
            this.txtPort4.Location = new System.Drawing.Point(150, 114);
            this.txtPort4.Name = "txtPort4";
            this.txtPort4.Size = new System.Drawing.Size(63, 19);
            this.txtPort4.TabIndex = 14;
            // 
            // txtPort3
            // 
            this.txtPort3.Location = new System.Drawing.Point(150, 89);
            this.txtPort3.Name = "txtPort3";
            this.txtPort3.Size = new System.Drawing.Size(63, 19);
            this.txtPort3.TabIndex = 13;
            // 
            // txtPort2
            // 
            this.txtPort2.Location = new System.Drawing.Point(150, 64);
            this.txtPort2.Name = "txtPort2";
            this.txtPort2.Size = new System.Drawing.Size(63, 19);
            this.txtPort2.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(153, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "ポート番号";
            // 
            // txtPort1
            // 
            this.txtPort1.Location = new System.Drawing.Point(150, 39);
            this.txtPort1.Name = "txtPort1";
            this.txtPort1.Size = new System.Drawing.Size(63, 19);
            this.txtPort1.TabIndex = 10;
            // 
            // chkStart2
            // 
            this.chkStart2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart2.AutoSize = true;
            this.chkStart2.Location = new System.Drawing.Point(323, 65);
            this.chkStart2.Name = "chkStart2";
            this.chkStart2.Size = new System.Drawing.Size(39, 22);
            this.chkStart2.TabIndex = 21;
            this.chkStart2.Text = "無効";
            this.chkStart2.UseVisualStyleBackColor = true;
            this.chkStart2.CheckedChanged += new System.EventHandler(this.chkStart2_CheckedChanged);
            // 
            // chkStart4
            // 
            this.chkStart4.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart4.AutoSize = true;
            this.chkStart4.Location = new System.Drawing.Point(323, 114);
            this.chkStart4.Name = "chkStart4";
            this.chkStart4.Size = new System.Drawing.Size(39, 22);
            this.chkStart4.TabIndex = 22;
            this.chkStart4.Text = "無効";
            this.chkStart4.UseVisualStyleBackColor = true;
            this.chkStart4.CheckedChanged += new System.EventHandler(this.chkStart4_CheckedChanged);
            // 
            // chkStart3
            // 
            this.chkStart3.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart3.AutoSize = true;
            this.chkStart3.Location = new System.Drawing.Point(323, 90);
            this.chkStart3.Name = "chkStart3";
            this.chkStart3.Size = new System.Drawing.Size(39, 22);
            this.chkStart3.TabIndex = 23;
            this.chkStart3.Text = "無効";
            this.chkStart3.UseVisualStyleBackColor = true;
            this.chkStart3.CheckedChanged += new System.EventHandler(this.chkStart3_CheckedChanged);
            // 
            // chkStart5
            // 
            this.chkStart5.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart5.AutoSize = true;
            this.chkStart5.Location = new System.Drawing.Point(323, 139);
            this.chkStart5.Name = "chkStart5";
            this.chkStart5.Size = new System.Drawing.Size(39, 22);
            this.chkStart5.TabIndex = 24;
            this.chkStart5.Text = "無効";
            this.chkStart5.UseVisualStyleBackColor = true;
            this.chkStart5.CheckedChanged += new System.EventHandler(this.chkStart5_CheckedChanged);
            // 
            // chkStart6
            // 
            this.chkStart6.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart6.AutoSize = true;
            this.chkStart6.Location = new System.Drawing.Point(323, 162);
            this.chkStart6.Name = "chkStart6";
            this.chkStart6.Size = new System.Drawing.Size(39, 22);
            this.chkStart6.TabIndex = 25;
            this.chkStart6.Text = "無効";
            this.chkStart6.UseVisualStyleBackColor = true;
            this.chkStart6.CheckedChanged += new System.EventHandler(this.chkStart6_CheckedChanged);
            // 
            // chkStart7
            // 
            this.chkStart7.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart7.AutoSize = true;
            this.chkStart7.Location = new System.Drawing.Point(323, 188);
            this.chkStart7.Name = "chkStart7";
            this.chkStart7.Size = new System.Drawing.Size(39, 22);
            this.chkStart7.TabIndex = 26;
            this.chkStart7.Text = "無効";
            this.chkStart7.UseVisualStyleBackColor = true;
            this.chkStart7.CheckedChanged += new System.EventHandler(this.chkStart7_CheckedChanged);
            // 
            // chkStart8
            // 
            this.chkStart8.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart8.AutoSize = true;
            this.chkStart8.Location = new System.Drawing.Point(323, 214);
            this.chkStart8.Name = "chkStart8";
            this.chkStart8.Size = new System.Drawing.Size(39, 22);
            this.chkStart8.TabIndex = 27;
            this.chkStart8.Text = "無効";
            this.chkStart8.UseVisualStyleBackColor = true;
            this.chkStart8.CheckedChanged += new System.EventHandler(this.chkStart8_CheckedChanged);
            // 
            // chkStart9
            // 
            this.chkStart9.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart9.AutoSize = true;
            this.chkStart9.Location = new System.Drawing.Point(323, 238);
            this.chkStart9.Name = "chkStart9";
            this.chkStart9.Size = new System.Drawing.Size(39, 22);
            this.chkStart9.TabIndex = 28;
            this.chkStart9.Text = "無効";
            this.chkStart9.UseVisualStyleBackColor = true;
            this.chkStart9.CheckedChanged += new System.EventHandler(this.chkStart9_CheckedChanged);
            // 
            // txtName9
            // 
            this.txtName9.Location = new System.Drawing.Point(219, 240);
            this.txtName9.Name = "txtName9";
            this.txtName9.Size = new System.Drawing.Size(98, 19);
            this.txtName9.TabIndex = 38;
            // 
            // txtName8
            // 
            this.txtName8.Location = new System.Drawing.Point(219, 215);
            this.txtName8.Name = "txtName8";
            this.txtName8.Size = new System.Drawing.Size(98, 19);
            this.txtName8.TabIndex = 37;
            // 
            // txtName7
            // 
            this.txtName7.Location = new System.Drawing.Point(219, 190);
            this.txtName7.Name = "txtName7";
            this.txtName7.Size = new System.Drawing.Size(98, 19);
            this.txtName7.TabIndex = 36;
            // 
            // txtName6
            // 
            this.txtName6.Location = new System.Drawing.Point(219, 165);
            this.txtName6.Name = "txtName6";
            this.txtName6.Size = new System.Drawing.Size(98, 19);
            this.txtName6.TabIndex = 35;
            // 
            // txtName5
            // 
            this.txtName5.Location = new System.Drawing.Point(219, 140);
            this.txtName5.Name = "txtName5";
            this.txtName5.Size = new System.Drawing.Size(98, 19);
            this.txtName5.TabIndex = 34;
            // 
            // txtName4
            // 
            this.txtName4.Location = new System.Drawing.Point(219, 115);
            this.txtName4.Name = "txtName4";
            this.txtName4.Size = new System.Drawing.Size(98, 19);
            this.txtName4.TabIndex = 33;
            // 
            // txtName3
            // 
            this.txtName3.Location = new System.Drawing.Point(219, 90);
            this.txtName3.Name = "txtName3";
            this.txtName3.Size = new System.Drawing.Size(98, 19);
            this.txtName3.TabIndex = 32;
            // 
            // txtName2
            // 
            this.txtName2.Location = new System.Drawing.Point(219, 65);
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(98, 19);
            this.txtName2.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(258, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 30;
            this.label3.Text = "名称";
            // 
            // txtName1
            // 
            this.txtName1.Location = new System.Drawing.Point(219, 40);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(98, 19);
            this.txtName1.TabIndex = 29;
            // 
            // chkStart1
            // 
            this.chkStart1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkStart1.AutoSize = true;
            this.chkStart1.Location = new System.Drawing.Point(323, 39);
            this.chkStart1.Name = "chkStart1";
            this.chkStart1.Size = new System.Drawing.Size(39, 22);
            this.chkStart1.TabIndex = 39;
            this.chkStart1.Text = "無効";
            this.chkStart1.UseVisualStyleBackColor = true;
            this.chkStart1.CheckedChanged += new System.EventHandler(this.chkStart1_CheckedChanged);
            // 
            // FormTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 306);
            this.Controls.Add(this.chkStart1);
            this.Controls.Add(this.txtName9);
            this.Controls.Add(this.txtName8);
            this.Controls.Add(this.txtName7);
            this.Controls.Add(this.txtName6);
            this.Controls.Add(this.txtName5);
            this.Controls.Add(this.txtName4);
            this.Controls.Add(this.txtName3);
            this.Controls.Add(this.txtName2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.chkStart9);
            this.Controls.Add(this.chkStart8);
            this.Controls.Add(this.chkStart7);
            this.Controls.Add(this.chkStart6);
            this.Controls.Add(this.chkStart5);
            this.Controls.Add(this.chkStart3);
            this.Controls.Add(this.chkStart4);
            this.Controls.Add(this.chkStart2);
            this.Controls.Add(this.txtPort9);
            this.Controls.Add(this.txtPort8);
            this.Controls.Add(this.txtPort7);
            this.Controls.Add(this.txtPort6);
            this.Controls.Add(this.txtPort5);
            this.Controls.Add(this.txtPort4);
            this.Controls.Add(this.txtPort3);
            this.Controls.Add(this.txtPort2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPort1);
            this.Controls.Add(this.txtIP9);
            this.Controls.Add(this.txtIP8);
            this.Controls.Add(this.txtIP7);
            this.Controls.Add(this.txtIP6);
            this.Controls.Add(this.txtIP5);
            this.Controls.Add(this.txtIP4);
            this.Controls.Add(this.txtIP3);
            this.Controls.Add(this.txtIP2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIP1);
            this.Name = "FormTest";
            this.Text = "テスト用通信画面";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.TextBox txtIP3;
        private System.Windows.Forms.TextBox txtIP4;
        private System.Windows.Forms.TextBox txtIP5;
        private System.Windows.Forms.TextBox txtIP6;
        private System.Windows.Forms.TextBox txtIP7;
        private System.Windows.Forms.TextBox txtIP8;
        private System.Windows.Forms.TextBox txtIP9;
        private System.Windows.Forms.TextBox txtPort9;
        private System.Windows.Forms.TextBox txtPort8;
        private System.Windows.Forms.TextBox txtPort7;
        private System.Windows.Forms.TextBox txtPort6;
        private System.Windows.Forms.TextBox txtPort5;
        private System.Windows.Forms.TextBox txtPort4;
        private System.Windows.Forms.TextBox txtPort3;
        private System.Windows.Forms.TextBox txtPort2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPort1;
        private System.Windows.Forms.CheckBox chkStart2;
        private System.Windows.Forms.CheckBox chkStart4;
        private System.Windows.Forms.CheckBox chkStart3;
        private System.Windows.Forms.CheckBox chkStart5;
        private System.Windows.Forms.CheckBox chkStart6;
        private System.Windows.Forms.CheckBox chkStart7;
        private System.Windows.Forms.CheckBox chkStart8;
        private System.Windows.Forms.CheckBox chkStart9;
        private System.Windows.Forms.TextBox txtName9;
        private System.Windows.Forms.TextBox txtName8;
        private System.Windows.Forms.TextBox txtName7;
        private System.Windows.Forms.TextBox txtName6;
        private System.Windows.Forms.TextBox txtName5;
        private System.Windows.Forms.TextBox txtName4;
        private System.Windows.Forms.TextBox txtName3;
        private System.Windows.Forms.TextBox txtName2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.CheckBox chkStart1;
    }
}
