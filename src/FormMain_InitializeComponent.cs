namespace InstallTool
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region InitializeComponent (Visual Studio Designer Generate Code)

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            InstallTool.HvcfInfo hvcfInfo1 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo1 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo1 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo2 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo2 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo2 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo3 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo3 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo3 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo4 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo4 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo4 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo5 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo5 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo5 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo6 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo6 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo6 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo7 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo7 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo7 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo8 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo8 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo8 = new InstallTool.HvcfInfo.ConnectionInfo();
            InstallTool.HvcfInfo hvcfInfo9 = new InstallTool.HvcfInfo();
            InstallTool.HvcfInfo.BodyDetectInfo bodyDetectInfo9 = new InstallTool.HvcfInfo.BodyDetectInfo();
            InstallTool.HvcfInfo.ConnectionInfo connectionInfo9 = new InstallTool.HvcfInfo.ConnectionInfo();
            this.scSplitBase = new System.Windows.Forms.SplitContainer();
            this.label52 = new System.Windows.Forms.Label();
            this.MessageTextBox = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelNetwork = new System.Windows.Forms.Panel();
            this.buttonUpdateNetwork = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonSearchPort = new System.Windows.Forms.Button();
            this.buttonSearchNetworkCancel = new System.Windows.Forms.Button();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.buttonSearchNetwork = new System.Windows.Forms.Button();
            this.buttonHvcfDel = new System.Windows.Forms.Button();
            this.buttonHvcfAdd = new System.Windows.Forms.Button();
            this.comboBoxHvcfSearch = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonHvcfSearch = new System.Windows.Forms.Button();
            this.NameHvcfSearchtextBox = new System.Windows.Forms.TextBox();
            this.IPSearchtextBox = new System.Windows.Forms.TextBox();
            this.PortHvcfSearchtextBox = new System.Windows.Forms.TextBox();
            this.grpNetwork = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.PorttextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.IP4textBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.IP2textBox = new System.Windows.Forms.TextBox();
            this.Gateway3textBox = new System.Windows.Forms.TextBox();
            this.IP1textBox = new System.Windows.Forms.TextBox();
            this.Gateway1textBox = new System.Windows.Forms.TextBox();
            this.IP3textBox = new System.Windows.Forms.TextBox();
            this.Gateway2textBox = new System.Windows.Forms.TextBox();
            this.Gateway4textBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.SubNetMask4textBox = new System.Windows.Forms.TextBox();
            this.SubNetMask3textBox = new System.Windows.Forms.TextBox();
            this.SubNetMask2textBox = new System.Windows.Forms.TextBox();
            this.SubNetMask1textBox = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelParameter = new System.Windows.Forms.Panel();
            this.grpActionMode = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoActionModeCustom = new System.Windows.Forms.RadioButton();
            this.rdoActionModeMeeting = new System.Windows.Forms.RadioButton();
            this.rdoActionModePassway = new System.Windows.Forms.RadioButton();
            this.rdoActionModeDefault = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSaveParameter = new System.Windows.Forms.Button();
            this.buttonDefaultParameter = new System.Windows.Forms.Button();
            this.buttonLoadParameter = new System.Windows.Forms.Button();
            this.chkEditParameter = new System.Windows.Forms.CheckBox();
            this.grpLED = new System.Windows.Forms.GroupBox();
            this.checkBoxLED = new System.Windows.Forms.CheckBox();
            this.buttonUpdateParameter = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.grpHost = new System.Windows.Forms.GroupBox();
            this.HOST1textBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.HOST3textBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.HOST4textBox = new System.Windows.Forms.TextBox();
            this.HOST2textBox = new System.Windows.Forms.TextBox();
            this.grpSaveTime = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdoSavingTimeOFF = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.rdoSavingTimeON = new System.Windows.Forms.RadioButton();
            this.nudSavingTime = new System.Windows.Forms.NumericUpDown();
            this.grpHight = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.nudInstallationHeight = new System.Windows.Forms.NumericUpDown();
            this.grpMask = new System.Windows.Forms.GroupBox();
            this.buttonMaskAround = new System.Windows.Forms.Button();
            this.MasklistBox = new System.Windows.Forms.ListBox();
            this.buttonMaskAdd = new System.Windows.Forms.Button();
            this.buttonMaskChange = new System.Windows.Forms.Button();
            this.buttonMaskDel = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.MaskBottomtextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.MaskToptextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.MaskLefttextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.MaskRighttextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.grpPIR = new System.Windows.Forms.GroupBox();
            this.chkPIR4 = new System.Windows.Forms.CheckBox();
            this.chkPIR3 = new System.Windows.Forms.CheckBox();
            this.chkPIR2 = new System.Windows.Forms.CheckBox();
            this.chkPIR1 = new System.Windows.Forms.CheckBox();
            this.panelCustom = new System.Windows.Forms.TabPage();
            this.grpBaseActionMode = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoBaseActionModePassway = new System.Windows.Forms.RadioButton();
            this.rdoBaseActionModeDefault = new System.Windows.Forms.RadioButton();
            this.rdoBaseActionModeMeeting = new System.Windows.Forms.RadioButton();
            this.buttonUpdateCustom = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtBaseThreshold = new System.Windows.Forms.TextBox();
            this.txtRetry = new System.Windows.Forms.TextBox();
            this.txtHold = new System.Windows.Forms.TextBox();
            this.txtCalibration = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtTracking = new System.Windows.Forms.TextBox();
            this.txtMarge = new System.Windows.Forms.TextBox();
            this.txtNotDetectedCount = new System.Windows.Forms.TextBox();
            this.txtBelowArea = new System.Windows.Forms.TextBox();
            this.txtBelowBody = new System.Windows.Forms.TextBox();
            this.txtDeleteSize = new System.Windows.Forms.TextBox();
            this.txtNewBody = new System.Windows.Forms.TextBox();
            this.txtFineMovement = new System.Windows.Forms.TextBox();
            this.txtWalk = new System.Windows.Forms.TextBox();
            this.txtSizeMin = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label56_3 = new System.Windows.Forms.Label();
            this.label56_2 = new System.Windows.Forms.Label();
            this.label55_2 = new System.Windows.Forms.Label();
            this.txtMotionExpansionPixcel2 = new System.Windows.Forms.TextBox();
            this.txtMotionContractionPixcel2 = new System.Windows.Forms.TextBox();
            this.txtMotionExpansionPixcel1 = new System.Windows.Forms.TextBox();
            this.txtMotionContractionPixcel1 = new System.Windows.Forms.TextBox();
            this.txtMotionAreaRight = new System.Windows.Forms.TextBox();
            this.txtMotionAreaBottom = new System.Windows.Forms.TextBox();
            this.txtMotionAreaTop = new System.Windows.Forms.TextBox();
            this.txtMotionExpansionPixcel0 = new System.Windows.Forms.TextBox();
            this.txtMotionAreaLeft = new System.Windows.Forms.TextBox();
            this.txtMotionContractionPixcel0 = new System.Windows.Forms.TextBox();
            this.txtMotionPitch2 = new System.Windows.Forms.TextBox();
            this.txtMotionPitch1 = new System.Windows.Forms.TextBox();
            this.txtMotionSizeMax = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtMotionSizeMin = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txtHumanSizeMin = new System.Windows.Forms.TextBox();
            this.txtHumanSizeMax = new System.Windows.Forms.TextBox();
            this.txtHumanThreshold = new System.Windows.Forms.TextBox();
            this.txtHumanCount = new System.Windows.Forms.TextBox();
            this.txtHumanAreaRight = new System.Windows.Forms.TextBox();
            this.txtHumanAreaBottom = new System.Windows.Forms.TextBox();
            this.txtHumanAreaTop = new System.Windows.Forms.TextBox();
            this.txtHumanAreaLeft = new System.Windows.Forms.TextBox();
            this.cmbHumanIndex = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label62_2 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblName2 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblPort2 = new System.Windows.Forms.Label();
            this.lblCustomHeightIndex = new System.Windows.Forms.Label();
            this.lblIP2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.chkEditCustom = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panelBulkParameter = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblName3 = new System.Windows.Forms.Label();
            this.lblPort3 = new System.Windows.Forms.Label();
            this.lblIP3 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonSaveBulkParameter = new System.Windows.Forms.Button();
            this.buttonUpdateBulkParameter = new System.Windows.Forms.Button();
            this.picDragDropImage = new System.Windows.Forms.PictureBox();
            this.scSplit9 = new System.Windows.Forms.SplitContainer();
            this.scSplit9Left = new System.Windows.Forms.SplitContainer();
            this.scSplit9LeftBottom = new System.Windows.Forms.SplitContainer();
            this.scSplit9Right = new System.Windows.Forms.SplitContainer();
            this.scSplit9RightCenter = new System.Windows.Forms.SplitContainer();
            this.scSplit9RightCenterBottom = new System.Windows.Forms.SplitContainer();
            this.scSplit9RightRight = new System.Windows.Forms.SplitContainer();
            this.scSplit9RightRightBottom = new System.Windows.Forms.SplitContainer();
            this.scSplit4 = new System.Windows.Forms.SplitContainer();
            this.scSplit4Left = new System.Windows.Forms.SplitContainer();
            this.scSplit4Right = new System.Windows.Forms.SplitContainer();
            this.scSplit1 = new System.Windows.Forms.SplitContainer();
            this.view9 = new InstallTool.View();
            this.view8 = new InstallTool.View();
            this.view7 = new InstallTool.View();
            this.view6 = new InstallTool.View();
            this.view5 = new InstallTool.View();
            this.view4 = new InstallTool.View();
            this.view3 = new InstallTool.View();
            this.view2 = new InstallTool.View();
            this.view1 = new InstallTool.View();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ttRetry = new System.Windows.Forms.ToolTip(this.components);
            this.ttHold = new System.Windows.Forms.ToolTip(this.components);
            this.ttCalibration = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scSplitBase)).BeginInit();
            this.scSplitBase.Panel1.SuspendLayout();
            this.scSplitBase.Panel2.SuspendLayout();
            this.scSplitBase.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelNetwork.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.grpNetwork.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelParameter.SuspendLayout();
            this.grpActionMode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpLED.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpHost.SuspendLayout();
            this.grpSaveTime.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSavingTime)).BeginInit();
            this.grpHight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInstallationHeight)).BeginInit();
            this.grpMask.SuspendLayout();
            this.grpPIR.SuspendLayout();
            this.panelCustom.SuspendLayout();
            this.grpBaseActionMode.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panelBulkParameter.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDragDropImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9)).BeginInit();
            this.scSplit9.Panel1.SuspendLayout();
            this.scSplit9.Panel2.SuspendLayout();
            this.scSplit9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9Left)).BeginInit();
            this.scSplit9Left.Panel2.SuspendLayout();
            this.scSplit9Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9LeftBottom)).BeginInit();
            this.scSplit9LeftBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9Right)).BeginInit();
            this.scSplit9Right.Panel1.SuspendLayout();
            this.scSplit9Right.Panel2.SuspendLayout();
            this.scSplit9Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightCenter)).BeginInit();
            this.scSplit9RightCenter.Panel2.SuspendLayout();
            this.scSplit9RightCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightCenterBottom)).BeginInit();
            this.scSplit9RightCenterBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightRight)).BeginInit();
            this.scSplit9RightRight.Panel2.SuspendLayout();
            this.scSplit9RightRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightRightBottom)).BeginInit();
            this.scSplit9RightRightBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit4)).BeginInit();
            this.scSplit4.Panel1.SuspendLayout();
            this.scSplit4.Panel2.SuspendLayout();
            this.scSplit4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit4Left)).BeginInit();
            this.scSplit4Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit4Right)).BeginInit();
            this.scSplit4Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSplit1)).BeginInit();
            this.scSplit1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scSplitBase
            // 
            resources.ApplyResources(this.scSplitBase, "scSplitBase");
            this.scSplitBase.Name = "scSplitBase";
            // 
            // scSplitBase.Panel1
            // 
            resources.ApplyResources(this.scSplitBase.Panel1, "scSplitBase.Panel1");
            this.scSplitBase.Panel1.Controls.Add(this.label52);
            this.scSplitBase.Panel1.Controls.Add(this.MessageTextBox);
            this.scSplitBase.Panel1.Controls.Add(this.tabControl1);
            this.ttHold.SetToolTip(this.scSplitBase.Panel1, resources.GetString("scSplitBase.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplitBase.Panel1, resources.GetString("scSplitBase.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplitBase.Panel1, resources.GetString("scSplitBase.Panel1.ToolTip2"));
            // 
            // scSplitBase.Panel2
            // 
            resources.ApplyResources(this.scSplitBase.Panel2, "scSplitBase.Panel2");
            this.scSplitBase.Panel2.Controls.Add(this.picDragDropImage);
            this.scSplitBase.Panel2.Controls.Add(this.scSplit9);
            this.scSplitBase.Panel2.Controls.Add(this.scSplit4);
            this.scSplitBase.Panel2.Controls.Add(this.scSplit1);
            this.scSplitBase.Panel2.Controls.Add(this.view9);
            this.scSplitBase.Panel2.Controls.Add(this.view8);
            this.scSplitBase.Panel2.Controls.Add(this.view7);
            this.scSplitBase.Panel2.Controls.Add(this.view6);
            this.scSplitBase.Panel2.Controls.Add(this.view5);
            this.scSplitBase.Panel2.Controls.Add(this.view4);
            this.scSplitBase.Panel2.Controls.Add(this.view3);
            this.scSplitBase.Panel2.Controls.Add(this.view2);
            this.scSplitBase.Panel2.Controls.Add(this.view1);
            this.ttHold.SetToolTip(this.scSplitBase.Panel2, resources.GetString("scSplitBase.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplitBase.Panel2, resources.GetString("scSplitBase.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplitBase.Panel2, resources.GetString("scSplitBase.Panel2.ToolTip2"));
            this.scSplitBase.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplitBase, resources.GetString("scSplitBase.ToolTip"));
            this.ttHold.SetToolTip(this.scSplitBase, resources.GetString("scSplitBase.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplitBase, resources.GetString("scSplitBase.ToolTip2"));
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            this.ttHold.SetToolTip(this.label52, resources.GetString("label52.ToolTip"));
            this.ttCalibration.SetToolTip(this.label52, resources.GetString("label52.ToolTip1"));
            this.ttRetry.SetToolTip(this.label52, resources.GetString("label52.ToolTip2"));
            this.label52.DoubleClick += new System.EventHandler(this.label52_DoubleClick);
            // 
            // MessageTextBox
            // 
            resources.ApplyResources(this.MessageTextBox, "MessageTextBox");
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.TabStop = false;
            this.ttRetry.SetToolTip(this.MessageTextBox, resources.GetString("MessageTextBox.ToolTip"));
            this.ttHold.SetToolTip(this.MessageTextBox, resources.GetString("MessageTextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.MessageTextBox, resources.GetString("MessageTextBox.ToolTip2"));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.panelCustom);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.ttCalibration.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            this.ttHold.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip1"));
            this.ttRetry.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip2"));
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panelNetwork);
            this.tabPage1.Name = "tabPage1";
            this.ttHold.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip2"));
            // 
            // panelNetwork
            // 
            resources.ApplyResources(this.panelNetwork, "panelNetwork");
            this.panelNetwork.Controls.Add(this.buttonUpdateNetwork);
            this.panelNetwork.Controls.Add(this.groupBox3);
            this.panelNetwork.Controls.Add(this.grpNetwork);
            this.panelNetwork.Name = "panelNetwork";
            this.ttRetry.SetToolTip(this.panelNetwork, resources.GetString("panelNetwork.ToolTip"));
            this.ttHold.SetToolTip(this.panelNetwork, resources.GetString("panelNetwork.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panelNetwork, resources.GetString("panelNetwork.ToolTip2"));
            // 
            // buttonUpdateNetwork
            // 
            resources.ApplyResources(this.buttonUpdateNetwork, "buttonUpdateNetwork");
            this.buttonUpdateNetwork.Name = "buttonUpdateNetwork";
            this.ttHold.SetToolTip(this.buttonUpdateNetwork, resources.GetString("buttonUpdateNetwork.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonUpdateNetwork, resources.GetString("buttonUpdateNetwork.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonUpdateNetwork, resources.GetString("buttonUpdateNetwork.ToolTip2"));
            this.buttonUpdateNetwork.UseVisualStyleBackColor = true;
            this.buttonUpdateNetwork.Click += new System.EventHandler(this.buttonUpdateNetwork_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.buttonSearchPort);
            this.groupBox3.Controls.Add(this.buttonSearchNetworkCancel);
            this.groupBox3.Controls.Add(this.prgBar);
            this.groupBox3.Controls.Add(this.buttonSearchNetwork);
            this.groupBox3.Controls.Add(this.buttonHvcfDel);
            this.groupBox3.Controls.Add(this.buttonHvcfAdd);
            this.groupBox3.Controls.Add(this.comboBoxHvcfSearch);
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Controls.Add(this.buttonHvcfSearch);
            this.groupBox3.Controls.Add(this.NameHvcfSearchtextBox);
            this.groupBox3.Controls.Add(this.IPSearchtextBox);
            this.groupBox3.Controls.Add(this.PortHvcfSearchtextBox);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.ttCalibration.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            this.ttRetry.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip1"));
            this.ttHold.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip2"));
            // 
            // buttonSearchPort
            // 
            resources.ApplyResources(this.buttonSearchPort, "buttonSearchPort");
            this.buttonSearchPort.Name = "buttonSearchPort";
            this.ttHold.SetToolTip(this.buttonSearchPort, resources.GetString("buttonSearchPort.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonSearchPort, resources.GetString("buttonSearchPort.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonSearchPort, resources.GetString("buttonSearchPort.ToolTip2"));
            this.buttonSearchPort.UseVisualStyleBackColor = true;
            this.buttonSearchPort.Click += new System.EventHandler(this.buttonSearchPort_Click);
            // 
            // buttonSearchNetworkCancel
            // 
            resources.ApplyResources(this.buttonSearchNetworkCancel, "buttonSearchNetworkCancel");
            this.buttonSearchNetworkCancel.Name = "buttonSearchNetworkCancel";
            this.ttHold.SetToolTip(this.buttonSearchNetworkCancel, resources.GetString("buttonSearchNetworkCancel.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonSearchNetworkCancel, resources.GetString("buttonSearchNetworkCancel.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonSearchNetworkCancel, resources.GetString("buttonSearchNetworkCancel.ToolTip2"));
            this.buttonSearchNetworkCancel.UseVisualStyleBackColor = true;
            this.buttonSearchNetworkCancel.Click += new System.EventHandler(this.buttonSearchNetworkCancel_Click);
            // 
            // prgBar
            // 
            resources.ApplyResources(this.prgBar, "prgBar");
            this.prgBar.Name = "prgBar";
            this.ttHold.SetToolTip(this.prgBar, resources.GetString("prgBar.ToolTip"));
            this.ttCalibration.SetToolTip(this.prgBar, resources.GetString("prgBar.ToolTip1"));
            this.ttRetry.SetToolTip(this.prgBar, resources.GetString("prgBar.ToolTip2"));
            // 
            // buttonSearchNetwork
            // 
            resources.ApplyResources(this.buttonSearchNetwork, "buttonSearchNetwork");
            this.buttonSearchNetwork.Name = "buttonSearchNetwork";
            this.ttHold.SetToolTip(this.buttonSearchNetwork, resources.GetString("buttonSearchNetwork.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonSearchNetwork, resources.GetString("buttonSearchNetwork.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonSearchNetwork, resources.GetString("buttonSearchNetwork.ToolTip2"));
            this.buttonSearchNetwork.UseVisualStyleBackColor = true;
            this.buttonSearchNetwork.Click += new System.EventHandler(this.buttonSearchNetwork_Click);
            // 
            // buttonHvcfDel
            // 
            resources.ApplyResources(this.buttonHvcfDel, "buttonHvcfDel");
            this.buttonHvcfDel.Name = "buttonHvcfDel";
            this.ttHold.SetToolTip(this.buttonHvcfDel, resources.GetString("buttonHvcfDel.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonHvcfDel, resources.GetString("buttonHvcfDel.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonHvcfDel, resources.GetString("buttonHvcfDel.ToolTip2"));
            this.buttonHvcfDel.UseVisualStyleBackColor = true;
            this.buttonHvcfDel.Click += new System.EventHandler(this.buttonHvcfDel_Click);
            // 
            // buttonHvcfAdd
            // 
            resources.ApplyResources(this.buttonHvcfAdd, "buttonHvcfAdd");
            this.buttonHvcfAdd.Name = "buttonHvcfAdd";
            this.ttHold.SetToolTip(this.buttonHvcfAdd, resources.GetString("buttonHvcfAdd.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonHvcfAdd, resources.GetString("buttonHvcfAdd.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonHvcfAdd, resources.GetString("buttonHvcfAdd.ToolTip2"));
            this.buttonHvcfAdd.UseVisualStyleBackColor = true;
            this.buttonHvcfAdd.Click += new System.EventHandler(this.buttonHvcfAdd_Click);
            // 
            // comboBoxHvcfSearch
            // 
            resources.ApplyResources(this.comboBoxHvcfSearch, "comboBoxHvcfSearch");
            this.comboBoxHvcfSearch.DisplayMember = "0";
            this.comboBoxHvcfSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHvcfSearch.FormattingEnabled = true;
            this.comboBoxHvcfSearch.Name = "comboBoxHvcfSearch";
            this.ttHold.SetToolTip(this.comboBoxHvcfSearch, resources.GetString("comboBoxHvcfSearch.ToolTip"));
            this.ttRetry.SetToolTip(this.comboBoxHvcfSearch, resources.GetString("comboBoxHvcfSearch.ToolTip1"));
            this.ttCalibration.SetToolTip(this.comboBoxHvcfSearch, resources.GetString("comboBoxHvcfSearch.ToolTip2"));
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.ttCalibration.SetToolTip(this.dataGridView1, resources.GetString("dataGridView1.ToolTip"));
            this.ttHold.SetToolTip(this.dataGridView1, resources.GetString("dataGridView1.ToolTip1"));
            this.ttRetry.SetToolTip(this.dataGridView1, resources.GetString("dataGridView1.ToolTip2"));
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_RowValidating);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // buttonHvcfSearch
            // 
            resources.ApplyResources(this.buttonHvcfSearch, "buttonHvcfSearch");
            this.buttonHvcfSearch.Name = "buttonHvcfSearch";
            this.ttHold.SetToolTip(this.buttonHvcfSearch, resources.GetString("buttonHvcfSearch.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonHvcfSearch, resources.GetString("buttonHvcfSearch.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonHvcfSearch, resources.GetString("buttonHvcfSearch.ToolTip2"));
            this.buttonHvcfSearch.UseVisualStyleBackColor = true;
            this.buttonHvcfSearch.Click += new System.EventHandler(this.buttonHvcfSearch_Click);
            // 
            // NameHvcfSearchtextBox
            // 
            resources.ApplyResources(this.NameHvcfSearchtextBox, "NameHvcfSearchtextBox");
            this.NameHvcfSearchtextBox.Name = "NameHvcfSearchtextBox";
            this.ttRetry.SetToolTip(this.NameHvcfSearchtextBox, resources.GetString("NameHvcfSearchtextBox.ToolTip"));
            this.ttHold.SetToolTip(this.NameHvcfSearchtextBox, resources.GetString("NameHvcfSearchtextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.NameHvcfSearchtextBox, resources.GetString("NameHvcfSearchtextBox.ToolTip2"));
            // 
            // IPSearchtextBox
            // 
            resources.ApplyResources(this.IPSearchtextBox, "IPSearchtextBox");
            this.IPSearchtextBox.Name = "IPSearchtextBox";
            this.ttRetry.SetToolTip(this.IPSearchtextBox, resources.GetString("IPSearchtextBox.ToolTip"));
            this.ttHold.SetToolTip(this.IPSearchtextBox, resources.GetString("IPSearchtextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.IPSearchtextBox, resources.GetString("IPSearchtextBox.ToolTip2"));
            // 
            // PortHvcfSearchtextBox
            // 
            resources.ApplyResources(this.PortHvcfSearchtextBox, "PortHvcfSearchtextBox");
            this.PortHvcfSearchtextBox.Name = "PortHvcfSearchtextBox";
            this.ttRetry.SetToolTip(this.PortHvcfSearchtextBox, resources.GetString("PortHvcfSearchtextBox.ToolTip"));
            this.ttHold.SetToolTip(this.PortHvcfSearchtextBox, resources.GetString("PortHvcfSearchtextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.PortHvcfSearchtextBox, resources.GetString("PortHvcfSearchtextBox.ToolTip2"));
            // 
            // grpNetwork
            // 
            resources.ApplyResources(this.grpNetwork, "grpNetwork");
            this.grpNetwork.Controls.Add(this.label15);
            this.grpNetwork.Controls.Add(this.label29);
            this.grpNetwork.Controls.Add(this.label6);
            this.grpNetwork.Controls.Add(this.PorttextBox);
            this.grpNetwork.Controls.Add(this.label7);
            this.grpNetwork.Controls.Add(this.label8);
            this.grpNetwork.Controls.Add(this.label17);
            this.grpNetwork.Controls.Add(this.IP4textBox);
            this.grpNetwork.Controls.Add(this.label16);
            this.grpNetwork.Controls.Add(this.IP2textBox);
            this.grpNetwork.Controls.Add(this.Gateway3textBox);
            this.grpNetwork.Controls.Add(this.IP1textBox);
            this.grpNetwork.Controls.Add(this.Gateway1textBox);
            this.grpNetwork.Controls.Add(this.IP3textBox);
            this.grpNetwork.Controls.Add(this.Gateway2textBox);
            this.grpNetwork.Controls.Add(this.Gateway4textBox);
            this.grpNetwork.Controls.Add(this.label11);
            this.grpNetwork.Controls.Add(this.label12);
            this.grpNetwork.Controls.Add(this.label10);
            this.grpNetwork.Controls.Add(this.label13);
            this.grpNetwork.Controls.Add(this.label9);
            this.grpNetwork.Controls.Add(this.label14);
            this.grpNetwork.Controls.Add(this.SubNetMask4textBox);
            this.grpNetwork.Controls.Add(this.SubNetMask3textBox);
            this.grpNetwork.Controls.Add(this.SubNetMask2textBox);
            this.grpNetwork.Controls.Add(this.SubNetMask1textBox);
            this.grpNetwork.Name = "grpNetwork";
            this.grpNetwork.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpNetwork, resources.GetString("grpNetwork.ToolTip"));
            this.ttRetry.SetToolTip(this.grpNetwork, resources.GetString("grpNetwork.ToolTip1"));
            this.ttHold.SetToolTip(this.grpNetwork, resources.GetString("grpNetwork.ToolTip2"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.ttHold.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            this.ttCalibration.SetToolTip(this.label15, resources.GetString("label15.ToolTip1"));
            this.ttRetry.SetToolTip(this.label15, resources.GetString("label15.ToolTip2"));
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.ttHold.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            this.ttCalibration.SetToolTip(this.label29, resources.GetString("label29.ToolTip1"));
            this.ttRetry.SetToolTip(this.label29, resources.GetString("label29.ToolTip2"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.ttHold.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            this.ttCalibration.SetToolTip(this.label6, resources.GetString("label6.ToolTip1"));
            this.ttRetry.SetToolTip(this.label6, resources.GetString("label6.ToolTip2"));
            // 
            // PorttextBox
            // 
            resources.ApplyResources(this.PorttextBox, "PorttextBox");
            this.PorttextBox.Name = "PorttextBox";
            this.ttRetry.SetToolTip(this.PorttextBox, resources.GetString("PorttextBox.ToolTip"));
            this.ttHold.SetToolTip(this.PorttextBox, resources.GetString("PorttextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.PorttextBox, resources.GetString("PorttextBox.ToolTip2"));
            this.PorttextBox.Leave += new System.EventHandler(this.PorttextBox_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.ttHold.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            this.ttCalibration.SetToolTip(this.label7, resources.GetString("label7.ToolTip1"));
            this.ttRetry.SetToolTip(this.label7, resources.GetString("label7.ToolTip2"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.ttHold.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            this.ttCalibration.SetToolTip(this.label8, resources.GetString("label8.ToolTip1"));
            this.ttRetry.SetToolTip(this.label8, resources.GetString("label8.ToolTip2"));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.ttHold.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            this.ttCalibration.SetToolTip(this.label17, resources.GetString("label17.ToolTip1"));
            this.ttRetry.SetToolTip(this.label17, resources.GetString("label17.ToolTip2"));
            // 
            // IP4textBox
            // 
            resources.ApplyResources(this.IP4textBox, "IP4textBox");
            this.IP4textBox.Name = "IP4textBox";
            this.ttRetry.SetToolTip(this.IP4textBox, resources.GetString("IP4textBox.ToolTip"));
            this.ttHold.SetToolTip(this.IP4textBox, resources.GetString("IP4textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.IP4textBox, resources.GetString("IP4textBox.ToolTip2"));
            this.IP4textBox.Leave += new System.EventHandler(this.IP4textBox_Leave);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.ttHold.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            this.ttCalibration.SetToolTip(this.label16, resources.GetString("label16.ToolTip1"));
            this.ttRetry.SetToolTip(this.label16, resources.GetString("label16.ToolTip2"));
            // 
            // IP2textBox
            // 
            resources.ApplyResources(this.IP2textBox, "IP2textBox");
            this.IP2textBox.Name = "IP2textBox";
            this.ttRetry.SetToolTip(this.IP2textBox, resources.GetString("IP2textBox.ToolTip"));
            this.ttHold.SetToolTip(this.IP2textBox, resources.GetString("IP2textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.IP2textBox, resources.GetString("IP2textBox.ToolTip2"));
            this.IP2textBox.Leave += new System.EventHandler(this.IP2textBox_Leave);
            // 
            // Gateway3textBox
            // 
            resources.ApplyResources(this.Gateway3textBox, "Gateway3textBox");
            this.Gateway3textBox.Name = "Gateway3textBox";
            this.ttRetry.SetToolTip(this.Gateway3textBox, resources.GetString("Gateway3textBox.ToolTip"));
            this.ttHold.SetToolTip(this.Gateway3textBox, resources.GetString("Gateway3textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.Gateway3textBox, resources.GetString("Gateway3textBox.ToolTip2"));
            this.Gateway3textBox.Leave += new System.EventHandler(this.Gateway3textBox_Leave);
            // 
            // IP1textBox
            // 
            resources.ApplyResources(this.IP1textBox, "IP1textBox");
            this.IP1textBox.Name = "IP1textBox";
            this.ttRetry.SetToolTip(this.IP1textBox, resources.GetString("IP1textBox.ToolTip"));
            this.ttHold.SetToolTip(this.IP1textBox, resources.GetString("IP1textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.IP1textBox, resources.GetString("IP1textBox.ToolTip2"));
            this.IP1textBox.Leave += new System.EventHandler(this.IP1textBox_Leave);
            // 
            // Gateway1textBox
            // 
            resources.ApplyResources(this.Gateway1textBox, "Gateway1textBox");
            this.Gateway1textBox.Name = "Gateway1textBox";
            this.ttRetry.SetToolTip(this.Gateway1textBox, resources.GetString("Gateway1textBox.ToolTip"));
            this.ttHold.SetToolTip(this.Gateway1textBox, resources.GetString("Gateway1textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.Gateway1textBox, resources.GetString("Gateway1textBox.ToolTip2"));
            this.Gateway1textBox.Leave += new System.EventHandler(this.Gateway1textBox_Leave);
            // 
            // IP3textBox
            // 
            resources.ApplyResources(this.IP3textBox, "IP3textBox");
            this.IP3textBox.Name = "IP3textBox";
            this.ttRetry.SetToolTip(this.IP3textBox, resources.GetString("IP3textBox.ToolTip"));
            this.ttHold.SetToolTip(this.IP3textBox, resources.GetString("IP3textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.IP3textBox, resources.GetString("IP3textBox.ToolTip2"));
            this.IP3textBox.Leave += new System.EventHandler(this.IP3textBox_Leave);
            // 
            // Gateway2textBox
            // 
            resources.ApplyResources(this.Gateway2textBox, "Gateway2textBox");
            this.Gateway2textBox.Name = "Gateway2textBox";
            this.ttRetry.SetToolTip(this.Gateway2textBox, resources.GetString("Gateway2textBox.ToolTip"));
            this.ttHold.SetToolTip(this.Gateway2textBox, resources.GetString("Gateway2textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.Gateway2textBox, resources.GetString("Gateway2textBox.ToolTip2"));
            this.Gateway2textBox.Leave += new System.EventHandler(this.Gateway2textBox_Leave);
            // 
            // Gateway4textBox
            // 
            resources.ApplyResources(this.Gateway4textBox, "Gateway4textBox");
            this.Gateway4textBox.Name = "Gateway4textBox";
            this.ttRetry.SetToolTip(this.Gateway4textBox, resources.GetString("Gateway4textBox.ToolTip"));
            this.ttHold.SetToolTip(this.Gateway4textBox, resources.GetString("Gateway4textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.Gateway4textBox, resources.GetString("Gateway4textBox.ToolTip2"));
            this.Gateway4textBox.Leave += new System.EventHandler(this.Gateway4textBox_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.ttHold.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            this.ttCalibration.SetToolTip(this.label11, resources.GetString("label11.ToolTip1"));
            this.ttRetry.SetToolTip(this.label11, resources.GetString("label11.ToolTip2"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.ttHold.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            this.ttCalibration.SetToolTip(this.label12, resources.GetString("label12.ToolTip1"));
            this.ttRetry.SetToolTip(this.label12, resources.GetString("label12.ToolTip2"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.ttHold.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            this.ttCalibration.SetToolTip(this.label10, resources.GetString("label10.ToolTip1"));
            this.ttRetry.SetToolTip(this.label10, resources.GetString("label10.ToolTip2"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.ttHold.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            this.ttCalibration.SetToolTip(this.label13, resources.GetString("label13.ToolTip1"));
            this.ttRetry.SetToolTip(this.label13, resources.GetString("label13.ToolTip2"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.ttHold.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            this.ttCalibration.SetToolTip(this.label9, resources.GetString("label9.ToolTip1"));
            this.ttRetry.SetToolTip(this.label9, resources.GetString("label9.ToolTip2"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.ttHold.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            this.ttCalibration.SetToolTip(this.label14, resources.GetString("label14.ToolTip1"));
            this.ttRetry.SetToolTip(this.label14, resources.GetString("label14.ToolTip2"));
            // 
            // SubNetMask4textBox
            // 
            resources.ApplyResources(this.SubNetMask4textBox, "SubNetMask4textBox");
            this.SubNetMask4textBox.Name = "SubNetMask4textBox";
            this.ttRetry.SetToolTip(this.SubNetMask4textBox, resources.GetString("SubNetMask4textBox.ToolTip"));
            this.ttHold.SetToolTip(this.SubNetMask4textBox, resources.GetString("SubNetMask4textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.SubNetMask4textBox, resources.GetString("SubNetMask4textBox.ToolTip2"));
            this.SubNetMask4textBox.Leave += new System.EventHandler(this.SubNetMask4textBox_Leave);
            // 
            // SubNetMask3textBox
            // 
            resources.ApplyResources(this.SubNetMask3textBox, "SubNetMask3textBox");
            this.SubNetMask3textBox.Name = "SubNetMask3textBox";
            this.ttRetry.SetToolTip(this.SubNetMask3textBox, resources.GetString("SubNetMask3textBox.ToolTip"));
            this.ttHold.SetToolTip(this.SubNetMask3textBox, resources.GetString("SubNetMask3textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.SubNetMask3textBox, resources.GetString("SubNetMask3textBox.ToolTip2"));
            this.SubNetMask3textBox.Leave += new System.EventHandler(this.SubNetMask3textBox_Leave);
            // 
            // SubNetMask2textBox
            // 
            resources.ApplyResources(this.SubNetMask2textBox, "SubNetMask2textBox");
            this.SubNetMask2textBox.Name = "SubNetMask2textBox";
            this.ttRetry.SetToolTip(this.SubNetMask2textBox, resources.GetString("SubNetMask2textBox.ToolTip"));
            this.ttHold.SetToolTip(this.SubNetMask2textBox, resources.GetString("SubNetMask2textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.SubNetMask2textBox, resources.GetString("SubNetMask2textBox.ToolTip2"));
            this.SubNetMask2textBox.Leave += new System.EventHandler(this.SubNetMask2textBox_Leave);
            // 
            // SubNetMask1textBox
            // 
            resources.ApplyResources(this.SubNetMask1textBox, "SubNetMask1textBox");
            this.SubNetMask1textBox.Name = "SubNetMask1textBox";
            this.ttRetry.SetToolTip(this.SubNetMask1textBox, resources.GetString("SubNetMask1textBox.ToolTip"));
            this.ttHold.SetToolTip(this.SubNetMask1textBox, resources.GetString("SubNetMask1textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.SubNetMask1textBox, resources.GetString("SubNetMask1textBox.ToolTip2"));
            this.SubNetMask1textBox.Leave += new System.EventHandler(this.SubNetMask1textBox_Leave);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.panelParameter);
            this.tabPage2.Name = "tabPage2";
            this.ttHold.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip2"));
            // 
            // panelParameter
            // 
            resources.ApplyResources(this.panelParameter, "panelParameter");
            this.panelParameter.Controls.Add(this.grpActionMode);
            this.panelParameter.Controls.Add(this.groupBox1);
            this.panelParameter.Controls.Add(this.chkEditParameter);
            this.panelParameter.Controls.Add(this.grpLED);
            this.panelParameter.Controls.Add(this.buttonUpdateParameter);
            this.panelParameter.Controls.Add(this.groupBox7);
            this.panelParameter.Controls.Add(this.grpHost);
            this.panelParameter.Controls.Add(this.grpSaveTime);
            this.panelParameter.Controls.Add(this.grpHight);
            this.panelParameter.Controls.Add(this.grpMask);
            this.panelParameter.Controls.Add(this.grpPIR);
            this.panelParameter.Name = "panelParameter";
            this.ttRetry.SetToolTip(this.panelParameter, resources.GetString("panelParameter.ToolTip"));
            this.ttHold.SetToolTip(this.panelParameter, resources.GetString("panelParameter.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panelParameter, resources.GetString("panelParameter.ToolTip2"));
            // 
            // grpActionMode
            // 
            resources.ApplyResources(this.grpActionMode, "grpActionMode");
            this.grpActionMode.Controls.Add(this.panel1);
            this.grpActionMode.Name = "grpActionMode";
            this.grpActionMode.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpActionMode, resources.GetString("grpActionMode.ToolTip"));
            this.ttRetry.SetToolTip(this.grpActionMode, resources.GetString("grpActionMode.ToolTip1"));
            this.ttHold.SetToolTip(this.grpActionMode, resources.GetString("grpActionMode.ToolTip2"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.rdoActionModeCustom);
            this.panel1.Controls.Add(this.rdoActionModeMeeting);
            this.panel1.Controls.Add(this.rdoActionModePassway);
            this.panel1.Controls.Add(this.rdoActionModeDefault);
            this.panel1.Name = "panel1";
            this.ttRetry.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            this.ttHold.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip2"));
            // 
            // rdoActionModeCustom
            // 
            resources.ApplyResources(this.rdoActionModeCustom, "rdoActionModeCustom");
            this.rdoActionModeCustom.Name = "rdoActionModeCustom";
            this.rdoActionModeCustom.TabStop = true;
            this.ttHold.SetToolTip(this.rdoActionModeCustom, resources.GetString("rdoActionModeCustom.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoActionModeCustom, resources.GetString("rdoActionModeCustom.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoActionModeCustom, resources.GetString("rdoActionModeCustom.ToolTip2"));
            this.rdoActionModeCustom.UseVisualStyleBackColor = true;
            this.rdoActionModeCustom.CheckedChanged += new System.EventHandler(this.rdoActionModeCustom_CheckedChanged);
            // 
            // rdoActionModeMeeting
            // 
            resources.ApplyResources(this.rdoActionModeMeeting, "rdoActionModeMeeting");
            this.rdoActionModeMeeting.Name = "rdoActionModeMeeting";
            this.rdoActionModeMeeting.TabStop = true;
            this.ttHold.SetToolTip(this.rdoActionModeMeeting, resources.GetString("rdoActionModeMeeting.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoActionModeMeeting, resources.GetString("rdoActionModeMeeting.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoActionModeMeeting, resources.GetString("rdoActionModeMeeting.ToolTip2"));
            this.rdoActionModeMeeting.UseVisualStyleBackColor = true;
            this.rdoActionModeMeeting.CheckedChanged += new System.EventHandler(this.rdoActionModeMeeting_CheckedChanged);
            // 
            // rdoActionModePassway
            // 
            resources.ApplyResources(this.rdoActionModePassway, "rdoActionModePassway");
            this.rdoActionModePassway.Name = "rdoActionModePassway";
            this.rdoActionModePassway.TabStop = true;
            this.ttHold.SetToolTip(this.rdoActionModePassway, resources.GetString("rdoActionModePassway.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoActionModePassway, resources.GetString("rdoActionModePassway.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoActionModePassway, resources.GetString("rdoActionModePassway.ToolTip2"));
            this.rdoActionModePassway.UseVisualStyleBackColor = true;
            this.rdoActionModePassway.CheckedChanged += new System.EventHandler(this.rdoActionModePassway_CheckedChanged);
            // 
            // rdoActionModeDefault
            // 
            resources.ApplyResources(this.rdoActionModeDefault, "rdoActionModeDefault");
            this.rdoActionModeDefault.Name = "rdoActionModeDefault";
            this.rdoActionModeDefault.TabStop = true;
            this.ttHold.SetToolTip(this.rdoActionModeDefault, resources.GetString("rdoActionModeDefault.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoActionModeDefault, resources.GetString("rdoActionModeDefault.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoActionModeDefault, resources.GetString("rdoActionModeDefault.ToolTip2"));
            this.rdoActionModeDefault.UseVisualStyleBackColor = true;
            this.rdoActionModeDefault.CheckedChanged += new System.EventHandler(this.rdoActionModeDefault_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonSaveParameter);
            this.groupBox1.Controls.Add(this.buttonDefaultParameter);
            this.groupBox1.Controls.Add(this.buttonLoadParameter);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.ttCalibration.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.ttRetry.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip1"));
            this.ttHold.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip2"));
            // 
            // buttonSaveParameter
            // 
            resources.ApplyResources(this.buttonSaveParameter, "buttonSaveParameter");
            this.buttonSaveParameter.Name = "buttonSaveParameter";
            this.ttHold.SetToolTip(this.buttonSaveParameter, resources.GetString("buttonSaveParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonSaveParameter, resources.GetString("buttonSaveParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonSaveParameter, resources.GetString("buttonSaveParameter.ToolTip2"));
            this.buttonSaveParameter.UseVisualStyleBackColor = true;
            this.buttonSaveParameter.Click += new System.EventHandler(this.buttonSaveParameter_Click);
            // 
            // buttonDefaultParameter
            // 
            resources.ApplyResources(this.buttonDefaultParameter, "buttonDefaultParameter");
            this.buttonDefaultParameter.Name = "buttonDefaultParameter";
            this.ttHold.SetToolTip(this.buttonDefaultParameter, resources.GetString("buttonDefaultParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonDefaultParameter, resources.GetString("buttonDefaultParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonDefaultParameter, resources.GetString("buttonDefaultParameter.ToolTip2"));
            this.buttonDefaultParameter.UseVisualStyleBackColor = true;
            this.buttonDefaultParameter.Click += new System.EventHandler(this.buttonDefaultParameter_Click);
            // 
            // buttonLoadParameter
            // 
            resources.ApplyResources(this.buttonLoadParameter, "buttonLoadParameter");
            this.buttonLoadParameter.Name = "buttonLoadParameter";
            this.ttHold.SetToolTip(this.buttonLoadParameter, resources.GetString("buttonLoadParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonLoadParameter, resources.GetString("buttonLoadParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonLoadParameter, resources.GetString("buttonLoadParameter.ToolTip2"));
            this.buttonLoadParameter.UseVisualStyleBackColor = true;
            this.buttonLoadParameter.Click += new System.EventHandler(this.buttonLoadParameter_Click);
            // 
            // chkEditParameter
            // 
            resources.ApplyResources(this.chkEditParameter, "chkEditParameter");
            this.chkEditParameter.AllowDrop = true;
            this.chkEditParameter.BackgroundImage = global::InstallTool.Properties.Resources.EDIT_FALSE_OFF;
            this.chkEditParameter.Name = "chkEditParameter";
            this.ttHold.SetToolTip(this.chkEditParameter, resources.GetString("chkEditParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.chkEditParameter, resources.GetString("chkEditParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.chkEditParameter, resources.GetString("chkEditParameter.ToolTip2"));
            this.chkEditParameter.UseVisualStyleBackColor = true;
            this.chkEditParameter.CheckedChanged += new System.EventHandler(this.chkEditParameter_CheckedChanged);
            // 
            // grpLED
            // 
            resources.ApplyResources(this.grpLED, "grpLED");
            this.grpLED.Controls.Add(this.checkBoxLED);
            this.grpLED.Name = "grpLED";
            this.grpLED.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpLED, resources.GetString("grpLED.ToolTip"));
            this.ttRetry.SetToolTip(this.grpLED, resources.GetString("grpLED.ToolTip1"));
            this.ttHold.SetToolTip(this.grpLED, resources.GetString("grpLED.ToolTip2"));
            // 
            // checkBoxLED
            // 
            resources.ApplyResources(this.checkBoxLED, "checkBoxLED");
            this.checkBoxLED.Name = "checkBoxLED";
            this.ttHold.SetToolTip(this.checkBoxLED, resources.GetString("checkBoxLED.ToolTip"));
            this.ttCalibration.SetToolTip(this.checkBoxLED, resources.GetString("checkBoxLED.ToolTip1"));
            this.ttRetry.SetToolTip(this.checkBoxLED, resources.GetString("checkBoxLED.ToolTip2"));
            this.checkBoxLED.UseVisualStyleBackColor = true;
            this.checkBoxLED.CheckedChanged += new System.EventHandler(this.checkBoxLED_CheckedChanged);
            // 
            // buttonUpdateParameter
            // 
            resources.ApplyResources(this.buttonUpdateParameter, "buttonUpdateParameter");
            this.buttonUpdateParameter.Name = "buttonUpdateParameter";
            this.ttHold.SetToolTip(this.buttonUpdateParameter, resources.GetString("buttonUpdateParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonUpdateParameter, resources.GetString("buttonUpdateParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonUpdateParameter, resources.GetString("buttonUpdateParameter.ToolTip2"));
            this.buttonUpdateParameter.UseVisualStyleBackColor = true;
            this.buttonUpdateParameter.Click += new System.EventHandler(this.buttonUpdateParameter_Click);
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox7.Controls.Add(this.lblName);
            this.groupBox7.Controls.Add(this.lblPort);
            this.groupBox7.Controls.Add(this.lblIP);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.label45);
            this.groupBox7.Controls.Add(this.label46);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.ttCalibration.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
            this.ttRetry.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip1"));
            this.ttHold.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip2"));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.ttHold.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip2"));
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            this.ttHold.SetToolTip(this.lblPort, resources.GetString("lblPort.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblPort, resources.GetString("lblPort.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblPort, resources.GetString("lblPort.ToolTip2"));
            // 
            // lblIP
            // 
            resources.ApplyResources(this.lblIP, "lblIP");
            this.lblIP.Name = "lblIP";
            this.ttHold.SetToolTip(this.lblIP, resources.GetString("lblIP.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblIP, resources.GetString("lblIP.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblIP, resources.GetString("lblIP.ToolTip2"));
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            this.ttHold.SetToolTip(this.label44, resources.GetString("label44.ToolTip"));
            this.ttCalibration.SetToolTip(this.label44, resources.GetString("label44.ToolTip1"));
            this.ttRetry.SetToolTip(this.label44, resources.GetString("label44.ToolTip2"));
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            this.ttHold.SetToolTip(this.label45, resources.GetString("label45.ToolTip"));
            this.ttCalibration.SetToolTip(this.label45, resources.GetString("label45.ToolTip1"));
            this.ttRetry.SetToolTip(this.label45, resources.GetString("label45.ToolTip2"));
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            this.ttHold.SetToolTip(this.label46, resources.GetString("label46.ToolTip"));
            this.ttCalibration.SetToolTip(this.label46, resources.GetString("label46.ToolTip1"));
            this.ttRetry.SetToolTip(this.label46, resources.GetString("label46.ToolTip2"));
            // 
            // grpHost
            // 
            resources.ApplyResources(this.grpHost, "grpHost");
            this.grpHost.Controls.Add(this.HOST1textBox);
            this.grpHost.Controls.Add(this.label28);
            this.grpHost.Controls.Add(this.label27);
            this.grpHost.Controls.Add(this.HOST3textBox);
            this.grpHost.Controls.Add(this.label26);
            this.grpHost.Controls.Add(this.HOST4textBox);
            this.grpHost.Controls.Add(this.HOST2textBox);
            this.grpHost.Name = "grpHost";
            this.grpHost.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpHost, resources.GetString("grpHost.ToolTip"));
            this.ttRetry.SetToolTip(this.grpHost, resources.GetString("grpHost.ToolTip1"));
            this.ttHold.SetToolTip(this.grpHost, resources.GetString("grpHost.ToolTip2"));
            // 
            // HOST1textBox
            // 
            resources.ApplyResources(this.HOST1textBox, "HOST1textBox");
            this.HOST1textBox.Name = "HOST1textBox";
            this.ttRetry.SetToolTip(this.HOST1textBox, resources.GetString("HOST1textBox.ToolTip"));
            this.ttHold.SetToolTip(this.HOST1textBox, resources.GetString("HOST1textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.HOST1textBox, resources.GetString("HOST1textBox.ToolTip2"));
            this.HOST1textBox.TextChanged += new System.EventHandler(this.HOST1textBox_TextChanged);
            this.HOST1textBox.Leave += new System.EventHandler(this.HOST1textBox_Leave);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.ttHold.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            this.ttCalibration.SetToolTip(this.label28, resources.GetString("label28.ToolTip1"));
            this.ttRetry.SetToolTip(this.label28, resources.GetString("label28.ToolTip2"));
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.ttHold.SetToolTip(this.label27, resources.GetString("label27.ToolTip"));
            this.ttCalibration.SetToolTip(this.label27, resources.GetString("label27.ToolTip1"));
            this.ttRetry.SetToolTip(this.label27, resources.GetString("label27.ToolTip2"));
            // 
            // HOST3textBox
            // 
            resources.ApplyResources(this.HOST3textBox, "HOST3textBox");
            this.HOST3textBox.Name = "HOST3textBox";
            this.ttRetry.SetToolTip(this.HOST3textBox, resources.GetString("HOST3textBox.ToolTip"));
            this.ttHold.SetToolTip(this.HOST3textBox, resources.GetString("HOST3textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.HOST3textBox, resources.GetString("HOST3textBox.ToolTip2"));
            this.HOST3textBox.TextChanged += new System.EventHandler(this.HOST3textBox_TextChanged);
            this.HOST3textBox.Leave += new System.EventHandler(this.HOST3textBox_Leave);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.ttHold.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            this.ttCalibration.SetToolTip(this.label26, resources.GetString("label26.ToolTip1"));
            this.ttRetry.SetToolTip(this.label26, resources.GetString("label26.ToolTip2"));
            // 
            // HOST4textBox
            // 
            resources.ApplyResources(this.HOST4textBox, "HOST4textBox");
            this.HOST4textBox.Name = "HOST4textBox";
            this.ttRetry.SetToolTip(this.HOST4textBox, resources.GetString("HOST4textBox.ToolTip"));
            this.ttHold.SetToolTip(this.HOST4textBox, resources.GetString("HOST4textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.HOST4textBox, resources.GetString("HOST4textBox.ToolTip2"));
            this.HOST4textBox.TextChanged += new System.EventHandler(this.HOST4textBox_TextChanged);
            this.HOST4textBox.Leave += new System.EventHandler(this.HOST4textBox_Leave);
            // 
            // HOST2textBox
            // 
            resources.ApplyResources(this.HOST2textBox, "HOST2textBox");
            this.HOST2textBox.Name = "HOST2textBox";
            this.ttRetry.SetToolTip(this.HOST2textBox, resources.GetString("HOST2textBox.ToolTip"));
            this.ttHold.SetToolTip(this.HOST2textBox, resources.GetString("HOST2textBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.HOST2textBox, resources.GetString("HOST2textBox.ToolTip2"));
            this.HOST2textBox.TextChanged += new System.EventHandler(this.HOST2textBox_TextChanged);
            this.HOST2textBox.Leave += new System.EventHandler(this.HOST2textBox_Leave);
            // 
            // grpSaveTime
            // 
            resources.ApplyResources(this.grpSaveTime, "grpSaveTime");
            this.grpSaveTime.Controls.Add(this.panel4);
            this.grpSaveTime.Name = "grpSaveTime";
            this.grpSaveTime.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpSaveTime, resources.GetString("grpSaveTime.ToolTip"));
            this.ttRetry.SetToolTip(this.grpSaveTime, resources.GetString("grpSaveTime.ToolTip1"));
            this.ttHold.SetToolTip(this.grpSaveTime, resources.GetString("grpSaveTime.ToolTip2"));
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.rdoSavingTimeOFF);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.rdoSavingTimeON);
            this.panel4.Controls.Add(this.nudSavingTime);
            this.panel4.Name = "panel4";
            this.ttRetry.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
            this.ttHold.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip2"));
            // 
            // rdoSavingTimeOFF
            // 
            resources.ApplyResources(this.rdoSavingTimeOFF, "rdoSavingTimeOFF");
            this.rdoSavingTimeOFF.Name = "rdoSavingTimeOFF";
            this.rdoSavingTimeOFF.TabStop = true;
            this.ttHold.SetToolTip(this.rdoSavingTimeOFF, resources.GetString("rdoSavingTimeOFF.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoSavingTimeOFF, resources.GetString("rdoSavingTimeOFF.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoSavingTimeOFF, resources.GetString("rdoSavingTimeOFF.ToolTip2"));
            this.rdoSavingTimeOFF.UseVisualStyleBackColor = true;
            this.rdoSavingTimeOFF.CheckedChanged += new System.EventHandler(this.rdoSavingTimeOFF_CheckedChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.ttHold.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            this.ttCalibration.SetToolTip(this.label24, resources.GetString("label24.ToolTip1"));
            this.ttRetry.SetToolTip(this.label24, resources.GetString("label24.ToolTip2"));
            // 
            // rdoSavingTimeON
            // 
            resources.ApplyResources(this.rdoSavingTimeON, "rdoSavingTimeON");
            this.rdoSavingTimeON.Name = "rdoSavingTimeON";
            this.rdoSavingTimeON.TabStop = true;
            this.ttHold.SetToolTip(this.rdoSavingTimeON, resources.GetString("rdoSavingTimeON.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoSavingTimeON, resources.GetString("rdoSavingTimeON.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoSavingTimeON, resources.GetString("rdoSavingTimeON.ToolTip2"));
            this.rdoSavingTimeON.UseVisualStyleBackColor = true;
            this.rdoSavingTimeON.CheckedChanged += new System.EventHandler(this.rdoSavingTimeON_CheckedChanged);
            // 
            // nudSavingTime
            // 
            resources.ApplyResources(this.nudSavingTime, "nudSavingTime");
            this.nudSavingTime.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudSavingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSavingTime.Name = "nudSavingTime";
            this.ttCalibration.SetToolTip(this.nudSavingTime, resources.GetString("nudSavingTime.ToolTip"));
            this.ttHold.SetToolTip(this.nudSavingTime, resources.GetString("nudSavingTime.ToolTip1"));
            this.ttRetry.SetToolTip(this.nudSavingTime, resources.GetString("nudSavingTime.ToolTip2"));
            this.nudSavingTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSavingTime.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            this.nudSavingTime.Leave += new System.EventHandler(this.nudSavingTime_Leave);
            // 
            // grpHight
            // 
            resources.ApplyResources(this.grpHight, "grpHight");
            this.grpHight.Controls.Add(this.label48);
            this.grpHight.Controls.Add(this.nudInstallationHeight);
            this.grpHight.Name = "grpHight";
            this.grpHight.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpHight, resources.GetString("grpHight.ToolTip"));
            this.ttRetry.SetToolTip(this.grpHight, resources.GetString("grpHight.ToolTip1"));
            this.ttHold.SetToolTip(this.grpHight, resources.GetString("grpHight.ToolTip2"));
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            this.ttHold.SetToolTip(this.label48, resources.GetString("label48.ToolTip"));
            this.ttCalibration.SetToolTip(this.label48, resources.GetString("label48.ToolTip1"));
            this.ttRetry.SetToolTip(this.label48, resources.GetString("label48.ToolTip2"));
            // 
            // nudInstallationHeight
            // 
            resources.ApplyResources(this.nudInstallationHeight, "nudInstallationHeight");
            this.nudInstallationHeight.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudInstallationHeight.Minimum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            this.nudInstallationHeight.Name = "nudInstallationHeight";
            this.ttCalibration.SetToolTip(this.nudInstallationHeight, resources.GetString("nudInstallationHeight.ToolTip"));
            this.ttHold.SetToolTip(this.nudInstallationHeight, resources.GetString("nudInstallationHeight.ToolTip1"));
            this.ttRetry.SetToolTip(this.nudInstallationHeight, resources.GetString("nudInstallationHeight.ToolTip2"));
            this.nudInstallationHeight.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudInstallationHeight.ValueChanged += new System.EventHandler(this.nudInstallationHeight_ValueChanged);
            this.nudInstallationHeight.Leave += new System.EventHandler(this.nudInstallationHeight_Leave);
            // 
            // grpMask
            // 
            resources.ApplyResources(this.grpMask, "grpMask");
            this.grpMask.Controls.Add(this.buttonMaskAround);
            this.grpMask.Controls.Add(this.MasklistBox);
            this.grpMask.Controls.Add(this.buttonMaskAdd);
            this.grpMask.Controls.Add(this.buttonMaskChange);
            this.grpMask.Controls.Add(this.buttonMaskDel);
            this.grpMask.Controls.Add(this.label22);
            this.grpMask.Controls.Add(this.MaskBottomtextBox);
            this.grpMask.Controls.Add(this.label21);
            this.grpMask.Controls.Add(this.MaskToptextBox);
            this.grpMask.Controls.Add(this.label20);
            this.grpMask.Controls.Add(this.MaskLefttextBox);
            this.grpMask.Controls.Add(this.label19);
            this.grpMask.Controls.Add(this.MaskRighttextBox);
            this.grpMask.Controls.Add(this.label18);
            this.grpMask.Name = "grpMask";
            this.grpMask.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpMask, resources.GetString("grpMask.ToolTip"));
            this.ttRetry.SetToolTip(this.grpMask, resources.GetString("grpMask.ToolTip1"));
            this.ttHold.SetToolTip(this.grpMask, resources.GetString("grpMask.ToolTip2"));
            // 
            // buttonMaskAround
            // 
            resources.ApplyResources(this.buttonMaskAround, "buttonMaskAround");
            this.buttonMaskAround.Name = "buttonMaskAround";
            this.ttHold.SetToolTip(this.buttonMaskAround, resources.GetString("buttonMaskAround.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonMaskAround, resources.GetString("buttonMaskAround.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonMaskAround, resources.GetString("buttonMaskAround.ToolTip2"));
            this.buttonMaskAround.UseVisualStyleBackColor = true;
            this.buttonMaskAround.Click += new System.EventHandler(this.buttonMaskAround_Click);
            // 
            // MasklistBox
            // 
            resources.ApplyResources(this.MasklistBox, "MasklistBox");
            this.MasklistBox.FormattingEnabled = true;
            this.MasklistBox.Name = "MasklistBox";
            this.ttCalibration.SetToolTip(this.MasklistBox, resources.GetString("MasklistBox.ToolTip"));
            this.ttHold.SetToolTip(this.MasklistBox, resources.GetString("MasklistBox.ToolTip1"));
            this.ttRetry.SetToolTip(this.MasklistBox, resources.GetString("MasklistBox.ToolTip2"));
            this.MasklistBox.SelectedIndexChanged += new System.EventHandler(this.MasklistBox_SelectedIndexChanged);
            // 
            // buttonMaskAdd
            // 
            resources.ApplyResources(this.buttonMaskAdd, "buttonMaskAdd");
            this.buttonMaskAdd.Name = "buttonMaskAdd";
            this.ttHold.SetToolTip(this.buttonMaskAdd, resources.GetString("buttonMaskAdd.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonMaskAdd, resources.GetString("buttonMaskAdd.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonMaskAdd, resources.GetString("buttonMaskAdd.ToolTip2"));
            this.buttonMaskAdd.UseVisualStyleBackColor = true;
            this.buttonMaskAdd.Click += new System.EventHandler(this.buttonMaskAdd_Click);
            // 
            // buttonMaskChange
            // 
            resources.ApplyResources(this.buttonMaskChange, "buttonMaskChange");
            this.buttonMaskChange.Name = "buttonMaskChange";
            this.ttHold.SetToolTip(this.buttonMaskChange, resources.GetString("buttonMaskChange.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonMaskChange, resources.GetString("buttonMaskChange.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonMaskChange, resources.GetString("buttonMaskChange.ToolTip2"));
            this.buttonMaskChange.UseVisualStyleBackColor = true;
            this.buttonMaskChange.Click += new System.EventHandler(this.buttonMaskChange_Click);
            // 
            // buttonMaskDel
            // 
            resources.ApplyResources(this.buttonMaskDel, "buttonMaskDel");
            this.buttonMaskDel.Name = "buttonMaskDel";
            this.ttHold.SetToolTip(this.buttonMaskDel, resources.GetString("buttonMaskDel.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonMaskDel, resources.GetString("buttonMaskDel.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonMaskDel, resources.GetString("buttonMaskDel.ToolTip2"));
            this.buttonMaskDel.UseVisualStyleBackColor = true;
            this.buttonMaskDel.Click += new System.EventHandler(this.buttonMaskDel_Click);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.ttHold.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            this.ttCalibration.SetToolTip(this.label22, resources.GetString("label22.ToolTip1"));
            this.ttRetry.SetToolTip(this.label22, resources.GetString("label22.ToolTip2"));
            // 
            // MaskBottomtextBox
            // 
            resources.ApplyResources(this.MaskBottomtextBox, "MaskBottomtextBox");
            this.MaskBottomtextBox.Name = "MaskBottomtextBox";
            this.ttRetry.SetToolTip(this.MaskBottomtextBox, resources.GetString("MaskBottomtextBox.ToolTip"));
            this.ttHold.SetToolTip(this.MaskBottomtextBox, resources.GetString("MaskBottomtextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.MaskBottomtextBox, resources.GetString("MaskBottomtextBox.ToolTip2"));
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.ttHold.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            this.ttCalibration.SetToolTip(this.label21, resources.GetString("label21.ToolTip1"));
            this.ttRetry.SetToolTip(this.label21, resources.GetString("label21.ToolTip2"));
            // 
            // MaskToptextBox
            // 
            resources.ApplyResources(this.MaskToptextBox, "MaskToptextBox");
            this.MaskToptextBox.Name = "MaskToptextBox";
            this.ttRetry.SetToolTip(this.MaskToptextBox, resources.GetString("MaskToptextBox.ToolTip"));
            this.ttHold.SetToolTip(this.MaskToptextBox, resources.GetString("MaskToptextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.MaskToptextBox, resources.GetString("MaskToptextBox.ToolTip2"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.ttHold.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            this.ttCalibration.SetToolTip(this.label20, resources.GetString("label20.ToolTip1"));
            this.ttRetry.SetToolTip(this.label20, resources.GetString("label20.ToolTip2"));
            // 
            // MaskLefttextBox
            // 
            resources.ApplyResources(this.MaskLefttextBox, "MaskLefttextBox");
            this.MaskLefttextBox.Name = "MaskLefttextBox";
            this.ttRetry.SetToolTip(this.MaskLefttextBox, resources.GetString("MaskLefttextBox.ToolTip"));
            this.ttHold.SetToolTip(this.MaskLefttextBox, resources.GetString("MaskLefttextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.MaskLefttextBox, resources.GetString("MaskLefttextBox.ToolTip2"));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.ttHold.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            this.ttCalibration.SetToolTip(this.label19, resources.GetString("label19.ToolTip1"));
            this.ttRetry.SetToolTip(this.label19, resources.GetString("label19.ToolTip2"));
            // 
            // MaskRighttextBox
            // 
            resources.ApplyResources(this.MaskRighttextBox, "MaskRighttextBox");
            this.MaskRighttextBox.Name = "MaskRighttextBox";
            this.ttRetry.SetToolTip(this.MaskRighttextBox, resources.GetString("MaskRighttextBox.ToolTip"));
            this.ttHold.SetToolTip(this.MaskRighttextBox, resources.GetString("MaskRighttextBox.ToolTip1"));
            this.ttCalibration.SetToolTip(this.MaskRighttextBox, resources.GetString("MaskRighttextBox.ToolTip2"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.ttHold.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            this.ttCalibration.SetToolTip(this.label18, resources.GetString("label18.ToolTip1"));
            this.ttRetry.SetToolTip(this.label18, resources.GetString("label18.ToolTip2"));
            // 
            // grpPIR
            // 
            resources.ApplyResources(this.grpPIR, "grpPIR");
            this.grpPIR.Controls.Add(this.chkPIR4);
            this.grpPIR.Controls.Add(this.chkPIR3);
            this.grpPIR.Controls.Add(this.chkPIR2);
            this.grpPIR.Controls.Add(this.chkPIR1);
            this.grpPIR.Name = "grpPIR";
            this.grpPIR.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpPIR, resources.GetString("grpPIR.ToolTip"));
            this.ttRetry.SetToolTip(this.grpPIR, resources.GetString("grpPIR.ToolTip1"));
            this.ttHold.SetToolTip(this.grpPIR, resources.GetString("grpPIR.ToolTip2"));
            // 
            // chkPIR4
            // 
            resources.ApplyResources(this.chkPIR4, "chkPIR4");
            this.chkPIR4.Name = "chkPIR4";
            this.ttHold.SetToolTip(this.chkPIR4, resources.GetString("chkPIR4.ToolTip"));
            this.ttCalibration.SetToolTip(this.chkPIR4, resources.GetString("chkPIR4.ToolTip1"));
            this.ttRetry.SetToolTip(this.chkPIR4, resources.GetString("chkPIR4.ToolTip2"));
            this.chkPIR4.UseVisualStyleBackColor = true;
            this.chkPIR4.CheckedChanged += new System.EventHandler(this.chkPIR4_CheckedChanged);
            // 
            // chkPIR3
            // 
            resources.ApplyResources(this.chkPIR3, "chkPIR3");
            this.chkPIR3.Name = "chkPIR3";
            this.ttHold.SetToolTip(this.chkPIR3, resources.GetString("chkPIR3.ToolTip"));
            this.ttCalibration.SetToolTip(this.chkPIR3, resources.GetString("chkPIR3.ToolTip1"));
            this.ttRetry.SetToolTip(this.chkPIR3, resources.GetString("chkPIR3.ToolTip2"));
            this.chkPIR3.UseVisualStyleBackColor = true;
            this.chkPIR3.CheckedChanged += new System.EventHandler(this.chkPIR3_CheckedChanged);
            // 
            // chkPIR2
            // 
            resources.ApplyResources(this.chkPIR2, "chkPIR2");
            this.chkPIR2.Name = "chkPIR2";
            this.ttHold.SetToolTip(this.chkPIR2, resources.GetString("chkPIR2.ToolTip"));
            this.ttCalibration.SetToolTip(this.chkPIR2, resources.GetString("chkPIR2.ToolTip1"));
            this.ttRetry.SetToolTip(this.chkPIR2, resources.GetString("chkPIR2.ToolTip2"));
            this.chkPIR2.UseVisualStyleBackColor = true;
            this.chkPIR2.CheckedChanged += new System.EventHandler(this.chkPIR2_CheckedChanged);
            // 
            // chkPIR1
            // 
            resources.ApplyResources(this.chkPIR1, "chkPIR1");
            this.chkPIR1.Name = "chkPIR1";
            this.ttHold.SetToolTip(this.chkPIR1, resources.GetString("chkPIR1.ToolTip"));
            this.ttCalibration.SetToolTip(this.chkPIR1, resources.GetString("chkPIR1.ToolTip1"));
            this.ttRetry.SetToolTip(this.chkPIR1, resources.GetString("chkPIR1.ToolTip2"));
            this.chkPIR1.UseVisualStyleBackColor = true;
            this.chkPIR1.CheckedChanged += new System.EventHandler(this.chkPIR1_CheckedChanged);
            // 
            // panelCustom
            // 
            resources.ApplyResources(this.panelCustom, "panelCustom");
            this.panelCustom.BackColor = System.Drawing.SystemColors.Control;
            this.panelCustom.Controls.Add(this.grpBaseActionMode);
            this.panelCustom.Controls.Add(this.buttonUpdateCustom);
            this.panelCustom.Controls.Add(this.tabControl2);
            this.panelCustom.Controls.Add(this.groupBox2);
            this.panelCustom.Controls.Add(this.chkEditCustom);
            this.panelCustom.Name = "panelCustom";
            this.ttHold.SetToolTip(this.panelCustom, resources.GetString("panelCustom.ToolTip"));
            this.ttRetry.SetToolTip(this.panelCustom, resources.GetString("panelCustom.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panelCustom, resources.GetString("panelCustom.ToolTip2"));
            // 
            // grpBaseActionMode
            // 
            resources.ApplyResources(this.grpBaseActionMode, "grpBaseActionMode");
            this.grpBaseActionMode.Controls.Add(this.panel2);
            this.grpBaseActionMode.Name = "grpBaseActionMode";
            this.grpBaseActionMode.TabStop = false;
            this.ttCalibration.SetToolTip(this.grpBaseActionMode, resources.GetString("grpBaseActionMode.ToolTip"));
            this.ttRetry.SetToolTip(this.grpBaseActionMode, resources.GetString("grpBaseActionMode.ToolTip1"));
            this.ttHold.SetToolTip(this.grpBaseActionMode, resources.GetString("grpBaseActionMode.ToolTip2"));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.rdoBaseActionModePassway);
            this.panel2.Controls.Add(this.rdoBaseActionModeDefault);
            this.panel2.Controls.Add(this.rdoBaseActionModeMeeting);
            this.panel2.Name = "panel2";
            this.ttRetry.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            this.ttHold.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip2"));
            // 
            // rdoBaseActionModePassway
            // 
            resources.ApplyResources(this.rdoBaseActionModePassway, "rdoBaseActionModePassway");
            this.rdoBaseActionModePassway.Name = "rdoBaseActionModePassway";
            this.ttHold.SetToolTip(this.rdoBaseActionModePassway, resources.GetString("rdoBaseActionModePassway.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoBaseActionModePassway, resources.GetString("rdoBaseActionModePassway.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoBaseActionModePassway, resources.GetString("rdoBaseActionModePassway.ToolTip2"));
            this.rdoBaseActionModePassway.UseVisualStyleBackColor = true;
            this.rdoBaseActionModePassway.Click += new System.EventHandler(this.rdoBaseActionModePassway_Click);
            // 
            // rdoBaseActionModeDefault
            // 
            resources.ApplyResources(this.rdoBaseActionModeDefault, "rdoBaseActionModeDefault");
            this.rdoBaseActionModeDefault.Name = "rdoBaseActionModeDefault";
            this.ttHold.SetToolTip(this.rdoBaseActionModeDefault, resources.GetString("rdoBaseActionModeDefault.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoBaseActionModeDefault, resources.GetString("rdoBaseActionModeDefault.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoBaseActionModeDefault, resources.GetString("rdoBaseActionModeDefault.ToolTip2"));
            this.rdoBaseActionModeDefault.UseVisualStyleBackColor = true;
            this.rdoBaseActionModeDefault.Click += new System.EventHandler(this.rdoBaseActionModeDefault_Click);
            // 
            // rdoBaseActionModeMeeting
            // 
            resources.ApplyResources(this.rdoBaseActionModeMeeting, "rdoBaseActionModeMeeting");
            this.rdoBaseActionModeMeeting.Name = "rdoBaseActionModeMeeting";
            this.ttHold.SetToolTip(this.rdoBaseActionModeMeeting, resources.GetString("rdoBaseActionModeMeeting.ToolTip"));
            this.ttCalibration.SetToolTip(this.rdoBaseActionModeMeeting, resources.GetString("rdoBaseActionModeMeeting.ToolTip1"));
            this.ttRetry.SetToolTip(this.rdoBaseActionModeMeeting, resources.GetString("rdoBaseActionModeMeeting.ToolTip2"));
            this.rdoBaseActionModeMeeting.UseVisualStyleBackColor = true;
            this.rdoBaseActionModeMeeting.Click += new System.EventHandler(this.rdoBaseActionModeMeeting_Click);
            // 
            // buttonUpdateCustom
            // 
            resources.ApplyResources(this.buttonUpdateCustom, "buttonUpdateCustom");
            this.buttonUpdateCustom.Name = "buttonUpdateCustom";
            this.ttHold.SetToolTip(this.buttonUpdateCustom, resources.GetString("buttonUpdateCustom.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonUpdateCustom, resources.GetString("buttonUpdateCustom.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonUpdateCustom, resources.GetString("buttonUpdateCustom.ToolTip2"));
            this.buttonUpdateCustom.UseVisualStyleBackColor = true;
            this.buttonUpdateCustom.Click += new System.EventHandler(this.buttonUpdateCustom_Click);
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.ttCalibration.SetToolTip(this.tabControl2, resources.GetString("tabControl2.ToolTip"));
            this.ttHold.SetToolTip(this.tabControl2, resources.GetString("tabControl2.ToolTip1"));
            this.ttRetry.SetToolTip(this.tabControl2, resources.GetString("tabControl2.ToolTip2"));
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.txtBaseThreshold);
            this.tabPage4.Controls.Add(this.txtRetry);
            this.tabPage4.Controls.Add(this.txtHold);
            this.tabPage4.Controls.Add(this.txtCalibration);
            this.tabPage4.Controls.Add(this.label63);
            this.tabPage4.Controls.Add(this.label39);
            this.tabPage4.Controls.Add(this.label41);
            this.tabPage4.Controls.Add(this.label40);
            this.tabPage4.Name = "tabPage4";
            this.ttHold.SetToolTip(this.tabPage4, resources.GetString("tabPage4.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage4, resources.GetString("tabPage4.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage4, resources.GetString("tabPage4.ToolTip2"));
            // 
            // txtBaseThreshold
            // 
            resources.ApplyResources(this.txtBaseThreshold, "txtBaseThreshold");
            this.txtBaseThreshold.Name = "txtBaseThreshold";
            this.ttRetry.SetToolTip(this.txtBaseThreshold, resources.GetString("txtBaseThreshold.ToolTip"));
            this.ttHold.SetToolTip(this.txtBaseThreshold, resources.GetString("txtBaseThreshold.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtBaseThreshold, resources.GetString("txtBaseThreshold.ToolTip2"));
            this.txtBaseThreshold.TextChanged += new System.EventHandler(this.txtBaseThreshold_TextChanged);
            this.txtBaseThreshold.Leave += new System.EventHandler(this.txtBaseThreshold_Leave);
            // 
            // txtRetry
            // 
            resources.ApplyResources(this.txtRetry, "txtRetry");
            this.txtRetry.Name = "txtRetry";
            this.ttRetry.SetToolTip(this.txtRetry, resources.GetString("txtRetry.ToolTip"));
            this.ttHold.SetToolTip(this.txtRetry, resources.GetString("txtRetry.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtRetry, resources.GetString("txtRetry.ToolTip2"));
            this.txtRetry.TextChanged += new System.EventHandler(this.txtRetry_TextChanged);
            this.txtRetry.Leave += new System.EventHandler(this.txtRetry_Leave);
            // 
            // txtHold
            // 
            resources.ApplyResources(this.txtHold, "txtHold");
            this.txtHold.Name = "txtHold";
            this.ttRetry.SetToolTip(this.txtHold, resources.GetString("txtHold.ToolTip"));
            this.ttHold.SetToolTip(this.txtHold, resources.GetString("txtHold.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHold, resources.GetString("txtHold.ToolTip2"));
            this.txtHold.TextChanged += new System.EventHandler(this.txtHold_TextChanged);
            this.txtHold.Leave += new System.EventHandler(this.txtHold_Leave);
            // 
            // txtCalibration
            // 
            resources.ApplyResources(this.txtCalibration, "txtCalibration");
            this.txtCalibration.Name = "txtCalibration";
            this.ttRetry.SetToolTip(this.txtCalibration, resources.GetString("txtCalibration.ToolTip"));
            this.ttHold.SetToolTip(this.txtCalibration, resources.GetString("txtCalibration.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtCalibration, resources.GetString("txtCalibration.ToolTip2"));
            this.txtCalibration.TextChanged += new System.EventHandler(this.txtCalibration_TextChanged);
            this.txtCalibration.Leave += new System.EventHandler(this.txtCalibration_Leave);
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            this.ttHold.SetToolTip(this.label63, resources.GetString("label63.ToolTip"));
            this.ttCalibration.SetToolTip(this.label63, resources.GetString("label63.ToolTip1"));
            this.ttRetry.SetToolTip(this.label63, resources.GetString("label63.ToolTip2"));
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            this.ttHold.SetToolTip(this.label39, resources.GetString("label39.ToolTip"));
            this.ttCalibration.SetToolTip(this.label39, resources.GetString("label39.ToolTip1"));
            this.ttRetry.SetToolTip(this.label39, resources.GetString("label39.ToolTip2"));
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            this.ttHold.SetToolTip(this.label41, resources.GetString("label41.ToolTip"));
            this.ttCalibration.SetToolTip(this.label41, resources.GetString("label41.ToolTip1"));
            this.ttRetry.SetToolTip(this.label41, resources.GetString("label41.ToolTip2"));
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            this.ttHold.SetToolTip(this.label40, resources.GetString("label40.ToolTip"));
            this.ttCalibration.SetToolTip(this.label40, resources.GetString("label40.ToolTip1"));
            this.ttRetry.SetToolTip(this.label40, resources.GetString("label40.ToolTip2"));
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.txtTracking);
            this.tabPage5.Controls.Add(this.txtMarge);
            this.tabPage5.Controls.Add(this.txtNotDetectedCount);
            this.tabPage5.Controls.Add(this.txtBelowArea);
            this.tabPage5.Controls.Add(this.txtBelowBody);
            this.tabPage5.Controls.Add(this.txtDeleteSize);
            this.tabPage5.Controls.Add(this.txtNewBody);
            this.tabPage5.Controls.Add(this.txtFineMovement);
            this.tabPage5.Controls.Add(this.txtWalk);
            this.tabPage5.Controls.Add(this.txtSizeMin);
            this.tabPage5.Controls.Add(this.label38);
            this.tabPage5.Controls.Add(this.label37);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.label35);
            this.tabPage5.Controls.Add(this.label34);
            this.tabPage5.Controls.Add(this.label33);
            this.tabPage5.Controls.Add(this.label32);
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Name = "tabPage5";
            this.ttHold.SetToolTip(this.tabPage5, resources.GetString("tabPage5.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage5, resources.GetString("tabPage5.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage5, resources.GetString("tabPage5.ToolTip2"));
            // 
            // txtTracking
            // 
            resources.ApplyResources(this.txtTracking, "txtTracking");
            this.txtTracking.Name = "txtTracking";
            this.ttRetry.SetToolTip(this.txtTracking, resources.GetString("txtTracking.ToolTip"));
            this.ttHold.SetToolTip(this.txtTracking, resources.GetString("txtTracking.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtTracking, resources.GetString("txtTracking.ToolTip2"));
            this.txtTracking.TextChanged += new System.EventHandler(this.txtTracking_TextChanged);
            this.txtTracking.Leave += new System.EventHandler(this.txtTracking_Leave);
            // 
            // txtMarge
            // 
            resources.ApplyResources(this.txtMarge, "txtMarge");
            this.txtMarge.Name = "txtMarge";
            this.ttRetry.SetToolTip(this.txtMarge, resources.GetString("txtMarge.ToolTip"));
            this.ttHold.SetToolTip(this.txtMarge, resources.GetString("txtMarge.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMarge, resources.GetString("txtMarge.ToolTip2"));
            this.txtMarge.TextChanged += new System.EventHandler(this.txtMarge_TextChanged);
            this.txtMarge.Leave += new System.EventHandler(this.txtMarge_Leave);
            // 
            // txtNotDetectedCount
            // 
            resources.ApplyResources(this.txtNotDetectedCount, "txtNotDetectedCount");
            this.txtNotDetectedCount.Name = "txtNotDetectedCount";
            this.ttRetry.SetToolTip(this.txtNotDetectedCount, resources.GetString("txtNotDetectedCount.ToolTip"));
            this.ttHold.SetToolTip(this.txtNotDetectedCount, resources.GetString("txtNotDetectedCount.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtNotDetectedCount, resources.GetString("txtNotDetectedCount.ToolTip2"));
            this.txtNotDetectedCount.TextChanged += new System.EventHandler(this.txtNotDetectedCount_TextChanged);
            this.txtNotDetectedCount.Leave += new System.EventHandler(this.txtNotDetectedCount_Leave);
            // 
            // txtBelowArea
            // 
            resources.ApplyResources(this.txtBelowArea, "txtBelowArea");
            this.txtBelowArea.Name = "txtBelowArea";
            this.ttRetry.SetToolTip(this.txtBelowArea, resources.GetString("txtBelowArea.ToolTip"));
            this.ttHold.SetToolTip(this.txtBelowArea, resources.GetString("txtBelowArea.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtBelowArea, resources.GetString("txtBelowArea.ToolTip2"));
            this.txtBelowArea.TextChanged += new System.EventHandler(this.txtBelowArea_TextChanged);
            this.txtBelowArea.Leave += new System.EventHandler(this.txtBelowArea_Leave);
            // 
            // txtBelowBody
            // 
            resources.ApplyResources(this.txtBelowBody, "txtBelowBody");
            this.txtBelowBody.Name = "txtBelowBody";
            this.ttRetry.SetToolTip(this.txtBelowBody, resources.GetString("txtBelowBody.ToolTip"));
            this.ttHold.SetToolTip(this.txtBelowBody, resources.GetString("txtBelowBody.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtBelowBody, resources.GetString("txtBelowBody.ToolTip2"));
            this.txtBelowBody.TextChanged += new System.EventHandler(this.txtBelowBody_TextChanged);
            this.txtBelowBody.Leave += new System.EventHandler(this.txtBelowBody_Leave);
            // 
            // txtDeleteSize
            // 
            resources.ApplyResources(this.txtDeleteSize, "txtDeleteSize");
            this.txtDeleteSize.Name = "txtDeleteSize";
            this.ttRetry.SetToolTip(this.txtDeleteSize, resources.GetString("txtDeleteSize.ToolTip"));
            this.ttHold.SetToolTip(this.txtDeleteSize, resources.GetString("txtDeleteSize.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtDeleteSize, resources.GetString("txtDeleteSize.ToolTip2"));
            this.txtDeleteSize.TextChanged += new System.EventHandler(this.txtDeleteSize_TextChanged);
            this.txtDeleteSize.Leave += new System.EventHandler(this.txtDeleteSize_Leave);
            // 
            // txtNewBody
            // 
            resources.ApplyResources(this.txtNewBody, "txtNewBody");
            this.txtNewBody.Name = "txtNewBody";
            this.ttRetry.SetToolTip(this.txtNewBody, resources.GetString("txtNewBody.ToolTip"));
            this.ttHold.SetToolTip(this.txtNewBody, resources.GetString("txtNewBody.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtNewBody, resources.GetString("txtNewBody.ToolTip2"));
            this.txtNewBody.TextChanged += new System.EventHandler(this.txtNewBody_TextChanged);
            this.txtNewBody.Leave += new System.EventHandler(this.txtNewBody_Leave);
            // 
            // txtFineMovement
            // 
            resources.ApplyResources(this.txtFineMovement, "txtFineMovement");
            this.txtFineMovement.Name = "txtFineMovement";
            this.ttRetry.SetToolTip(this.txtFineMovement, resources.GetString("txtFineMovement.ToolTip"));
            this.ttHold.SetToolTip(this.txtFineMovement, resources.GetString("txtFineMovement.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtFineMovement, resources.GetString("txtFineMovement.ToolTip2"));
            this.txtFineMovement.TextChanged += new System.EventHandler(this.txtFineMovement_TextChanged);
            this.txtFineMovement.Leave += new System.EventHandler(this.txtFineMovement_Leave);
            // 
            // txtWalk
            // 
            resources.ApplyResources(this.txtWalk, "txtWalk");
            this.txtWalk.Name = "txtWalk";
            this.ttRetry.SetToolTip(this.txtWalk, resources.GetString("txtWalk.ToolTip"));
            this.ttHold.SetToolTip(this.txtWalk, resources.GetString("txtWalk.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtWalk, resources.GetString("txtWalk.ToolTip2"));
            this.txtWalk.TextChanged += new System.EventHandler(this.txtWalk_TextChanged);
            this.txtWalk.Leave += new System.EventHandler(this.txtWalk_Leave);
            // 
            // txtSizeMin
            // 
            resources.ApplyResources(this.txtSizeMin, "txtSizeMin");
            this.txtSizeMin.Name = "txtSizeMin";
            this.ttRetry.SetToolTip(this.txtSizeMin, resources.GetString("txtSizeMin.ToolTip"));
            this.ttHold.SetToolTip(this.txtSizeMin, resources.GetString("txtSizeMin.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtSizeMin, resources.GetString("txtSizeMin.ToolTip2"));
            this.txtSizeMin.TextChanged += new System.EventHandler(this.txtSizeMin_TextChanged);
            this.txtSizeMin.Leave += new System.EventHandler(this.txtSizeMin_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            this.ttHold.SetToolTip(this.label38, resources.GetString("label38.ToolTip"));
            this.ttCalibration.SetToolTip(this.label38, resources.GetString("label38.ToolTip1"));
            this.ttRetry.SetToolTip(this.label38, resources.GetString("label38.ToolTip2"));
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.ttHold.SetToolTip(this.label37, resources.GetString("label37.ToolTip"));
            this.ttCalibration.SetToolTip(this.label37, resources.GetString("label37.ToolTip1"));
            this.ttRetry.SetToolTip(this.label37, resources.GetString("label37.ToolTip2"));
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            this.ttHold.SetToolTip(this.label36, resources.GetString("label36.ToolTip"));
            this.ttCalibration.SetToolTip(this.label36, resources.GetString("label36.ToolTip1"));
            this.ttRetry.SetToolTip(this.label36, resources.GetString("label36.ToolTip2"));
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            this.ttHold.SetToolTip(this.label35, resources.GetString("label35.ToolTip"));
            this.ttCalibration.SetToolTip(this.label35, resources.GetString("label35.ToolTip1"));
            this.ttRetry.SetToolTip(this.label35, resources.GetString("label35.ToolTip2"));
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.ttHold.SetToolTip(this.label34, resources.GetString("label34.ToolTip"));
            this.ttCalibration.SetToolTip(this.label34, resources.GetString("label34.ToolTip1"));
            this.ttRetry.SetToolTip(this.label34, resources.GetString("label34.ToolTip2"));
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            this.ttHold.SetToolTip(this.label33, resources.GetString("label33.ToolTip"));
            this.ttCalibration.SetToolTip(this.label33, resources.GetString("label33.ToolTip1"));
            this.ttRetry.SetToolTip(this.label33, resources.GetString("label33.ToolTip2"));
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.ttHold.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
            this.ttCalibration.SetToolTip(this.label32, resources.GetString("label32.ToolTip1"));
            this.ttRetry.SetToolTip(this.label32, resources.GetString("label32.ToolTip2"));
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.ttHold.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
            this.ttCalibration.SetToolTip(this.label31, resources.GetString("label31.ToolTip1"));
            this.ttRetry.SetToolTip(this.label31, resources.GetString("label31.ToolTip2"));
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.ttHold.SetToolTip(this.label30, resources.GetString("label30.ToolTip"));
            this.ttCalibration.SetToolTip(this.label30, resources.GetString("label30.ToolTip1"));
            this.ttRetry.SetToolTip(this.label30, resources.GetString("label30.ToolTip2"));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.ttHold.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            this.ttCalibration.SetToolTip(this.label25, resources.GetString("label25.ToolTip1"));
            this.ttRetry.SetToolTip(this.label25, resources.GetString("label25.ToolTip2"));
            // 
            // tabPage6
            // 
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.label56_3);
            this.tabPage6.Controls.Add(this.label56_2);
            this.tabPage6.Controls.Add(this.label55_2);
            this.tabPage6.Controls.Add(this.txtMotionExpansionPixcel2);
            this.tabPage6.Controls.Add(this.txtMotionContractionPixcel2);
            this.tabPage6.Controls.Add(this.txtMotionExpansionPixcel1);
            this.tabPage6.Controls.Add(this.txtMotionContractionPixcel1);
            this.tabPage6.Controls.Add(this.txtMotionAreaRight);
            this.tabPage6.Controls.Add(this.txtMotionAreaBottom);
            this.tabPage6.Controls.Add(this.txtMotionAreaTop);
            this.tabPage6.Controls.Add(this.txtMotionExpansionPixcel0);
            this.tabPage6.Controls.Add(this.txtMotionAreaLeft);
            this.tabPage6.Controls.Add(this.txtMotionContractionPixcel0);
            this.tabPage6.Controls.Add(this.txtMotionPitch2);
            this.tabPage6.Controls.Add(this.txtMotionPitch1);
            this.tabPage6.Controls.Add(this.txtMotionSizeMax);
            this.tabPage6.Controls.Add(this.label56);
            this.tabPage6.Controls.Add(this.label55);
            this.tabPage6.Controls.Add(this.label54);
            this.tabPage6.Controls.Add(this.label51);
            this.tabPage6.Controls.Add(this.label50);
            this.tabPage6.Controls.Add(this.label49);
            this.tabPage6.Controls.Add(this.label47);
            this.tabPage6.Controls.Add(this.txtMotionSizeMin);
            this.tabPage6.Controls.Add(this.label43);
            this.tabPage6.Name = "tabPage6";
            this.ttHold.SetToolTip(this.tabPage6, resources.GetString("tabPage6.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage6, resources.GetString("tabPage6.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage6, resources.GetString("tabPage6.ToolTip2"));
            // 
            // label56_3
            // 
            resources.ApplyResources(this.label56_3, "label56_3");
            this.label56_3.Name = "label56_3";
            this.ttHold.SetToolTip(this.label56_3, resources.GetString("label56_3.ToolTip"));
            this.ttCalibration.SetToolTip(this.label56_3, resources.GetString("label56_3.ToolTip1"));
            this.ttRetry.SetToolTip(this.label56_3, resources.GetString("label56_3.ToolTip2"));
            // 
            // label56_2
            // 
            resources.ApplyResources(this.label56_2, "label56_2");
            this.label56_2.Name = "label56_2";
            this.ttHold.SetToolTip(this.label56_2, resources.GetString("label56_2.ToolTip"));
            this.ttCalibration.SetToolTip(this.label56_2, resources.GetString("label56_2.ToolTip1"));
            this.ttRetry.SetToolTip(this.label56_2, resources.GetString("label56_2.ToolTip2"));
            // 
            // label55_2
            // 
            resources.ApplyResources(this.label55_2, "label55_2");
            this.label55_2.Name = "label55_2";
            this.ttHold.SetToolTip(this.label55_2, resources.GetString("label55_2.ToolTip"));
            this.ttCalibration.SetToolTip(this.label55_2, resources.GetString("label55_2.ToolTip1"));
            this.ttRetry.SetToolTip(this.label55_2, resources.GetString("label55_2.ToolTip2"));
            // 
            // txtMotionExpansionPixcel2
            // 
            resources.ApplyResources(this.txtMotionExpansionPixcel2, "txtMotionExpansionPixcel2");
            this.txtMotionExpansionPixcel2.Name = "txtMotionExpansionPixcel2";
            this.ttRetry.SetToolTip(this.txtMotionExpansionPixcel2, resources.GetString("txtMotionExpansionPixcel2.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionExpansionPixcel2, resources.GetString("txtMotionExpansionPixcel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionExpansionPixcel2, resources.GetString("txtMotionExpansionPixcel2.ToolTip2"));
            this.txtMotionExpansionPixcel2.TextChanged += new System.EventHandler(this.txtMotionExpansionPixcel2_TextChanged);
            this.txtMotionExpansionPixcel2.Leave += new System.EventHandler(this.txtMotionExpansionPixcel2_Leave);
            // 
            // txtMotionContractionPixcel2
            // 
            resources.ApplyResources(this.txtMotionContractionPixcel2, "txtMotionContractionPixcel2");
            this.txtMotionContractionPixcel2.Name = "txtMotionContractionPixcel2";
            this.ttRetry.SetToolTip(this.txtMotionContractionPixcel2, resources.GetString("txtMotionContractionPixcel2.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionContractionPixcel2, resources.GetString("txtMotionContractionPixcel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionContractionPixcel2, resources.GetString("txtMotionContractionPixcel2.ToolTip2"));
            this.txtMotionContractionPixcel2.TextChanged += new System.EventHandler(this.txtMotionContractionPixcel2_TextChanged);
            this.txtMotionContractionPixcel2.Leave += new System.EventHandler(this.txtMotionContractionPixcel2_Leave);
            // 
            // txtMotionExpansionPixcel1
            // 
            resources.ApplyResources(this.txtMotionExpansionPixcel1, "txtMotionExpansionPixcel1");
            this.txtMotionExpansionPixcel1.Name = "txtMotionExpansionPixcel1";
            this.ttRetry.SetToolTip(this.txtMotionExpansionPixcel1, resources.GetString("txtMotionExpansionPixcel1.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionExpansionPixcel1, resources.GetString("txtMotionExpansionPixcel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionExpansionPixcel1, resources.GetString("txtMotionExpansionPixcel1.ToolTip2"));
            this.txtMotionExpansionPixcel1.TextChanged += new System.EventHandler(this.txtMotionExpansionPixcel1_TextChanged);
            this.txtMotionExpansionPixcel1.Leave += new System.EventHandler(this.txtMotionExpansionPixcel1_Leave);
            // 
            // txtMotionContractionPixcel1
            // 
            resources.ApplyResources(this.txtMotionContractionPixcel1, "txtMotionContractionPixcel1");
            this.txtMotionContractionPixcel1.Name = "txtMotionContractionPixcel1";
            this.ttRetry.SetToolTip(this.txtMotionContractionPixcel1, resources.GetString("txtMotionContractionPixcel1.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionContractionPixcel1, resources.GetString("txtMotionContractionPixcel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionContractionPixcel1, resources.GetString("txtMotionContractionPixcel1.ToolTip2"));
            this.txtMotionContractionPixcel1.TextChanged += new System.EventHandler(this.txtMotionContractionPixcel1_TextChanged);
            this.txtMotionContractionPixcel1.Leave += new System.EventHandler(this.txtMotionContractionPixcel1_Leave);
            // 
            // txtMotionAreaRight
            // 
            resources.ApplyResources(this.txtMotionAreaRight, "txtMotionAreaRight");
            this.txtMotionAreaRight.Name = "txtMotionAreaRight";
            this.ttRetry.SetToolTip(this.txtMotionAreaRight, resources.GetString("txtMotionAreaRight.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionAreaRight, resources.GetString("txtMotionAreaRight.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionAreaRight, resources.GetString("txtMotionAreaRight.ToolTip2"));
            this.txtMotionAreaRight.TextChanged += new System.EventHandler(this.txtMotionAreaRight_TextChanged);
            this.txtMotionAreaRight.Leave += new System.EventHandler(this.txtMotionAreaRight_Leave);
            // 
            // txtMotionAreaBottom
            // 
            resources.ApplyResources(this.txtMotionAreaBottom, "txtMotionAreaBottom");
            this.txtMotionAreaBottom.Name = "txtMotionAreaBottom";
            this.ttRetry.SetToolTip(this.txtMotionAreaBottom, resources.GetString("txtMotionAreaBottom.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionAreaBottom, resources.GetString("txtMotionAreaBottom.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionAreaBottom, resources.GetString("txtMotionAreaBottom.ToolTip2"));
            this.txtMotionAreaBottom.TextChanged += new System.EventHandler(this.txtMotionAreaBottom_TextChanged);
            this.txtMotionAreaBottom.Leave += new System.EventHandler(this.txtMotionAreaBottom_Leave);
            // 
            // txtMotionAreaTop
            // 
            resources.ApplyResources(this.txtMotionAreaTop, "txtMotionAreaTop");
            this.txtMotionAreaTop.Name = "txtMotionAreaTop";
            this.ttRetry.SetToolTip(this.txtMotionAreaTop, resources.GetString("txtMotionAreaTop.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionAreaTop, resources.GetString("txtMotionAreaTop.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionAreaTop, resources.GetString("txtMotionAreaTop.ToolTip2"));
            this.txtMotionAreaTop.TextChanged += new System.EventHandler(this.txtMotionAreaTop_TextChanged);
            this.txtMotionAreaTop.Leave += new System.EventHandler(this.txtMotionAreaTop_Leave);
            // 
            // txtMotionExpansionPixcel0
            // 
            resources.ApplyResources(this.txtMotionExpansionPixcel0, "txtMotionExpansionPixcel0");
            this.txtMotionExpansionPixcel0.Name = "txtMotionExpansionPixcel0";
            this.ttRetry.SetToolTip(this.txtMotionExpansionPixcel0, resources.GetString("txtMotionExpansionPixcel0.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionExpansionPixcel0, resources.GetString("txtMotionExpansionPixcel0.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionExpansionPixcel0, resources.GetString("txtMotionExpansionPixcel0.ToolTip2"));
            this.txtMotionExpansionPixcel0.TextChanged += new System.EventHandler(this.txtMotionExpansionPixcel0_TextChanged);
            this.txtMotionExpansionPixcel0.Leave += new System.EventHandler(this.txtMotionExpansionPixcel0_Leave);
            // 
            // txtMotionAreaLeft
            // 
            resources.ApplyResources(this.txtMotionAreaLeft, "txtMotionAreaLeft");
            this.txtMotionAreaLeft.Name = "txtMotionAreaLeft";
            this.ttRetry.SetToolTip(this.txtMotionAreaLeft, resources.GetString("txtMotionAreaLeft.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionAreaLeft, resources.GetString("txtMotionAreaLeft.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionAreaLeft, resources.GetString("txtMotionAreaLeft.ToolTip2"));
            this.txtMotionAreaLeft.TextChanged += new System.EventHandler(this.txtMotionAreaLeft_TextChanged);
            this.txtMotionAreaLeft.Leave += new System.EventHandler(this.txtMotionAreaLeft_Leave);
            // 
            // txtMotionContractionPixcel0
            // 
            resources.ApplyResources(this.txtMotionContractionPixcel0, "txtMotionContractionPixcel0");
            this.txtMotionContractionPixcel0.Name = "txtMotionContractionPixcel0";
            this.ttRetry.SetToolTip(this.txtMotionContractionPixcel0, resources.GetString("txtMotionContractionPixcel0.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionContractionPixcel0, resources.GetString("txtMotionContractionPixcel0.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionContractionPixcel0, resources.GetString("txtMotionContractionPixcel0.ToolTip2"));
            this.txtMotionContractionPixcel0.TextChanged += new System.EventHandler(this.txtMotionContractionPixcel0_TextChanged);
            this.txtMotionContractionPixcel0.Leave += new System.EventHandler(this.txtMotionContractionPixcel0_Leave);
            // 
            // txtMotionPitch2
            // 
            resources.ApplyResources(this.txtMotionPitch2, "txtMotionPitch2");
            this.txtMotionPitch2.Name = "txtMotionPitch2";
            this.ttRetry.SetToolTip(this.txtMotionPitch2, resources.GetString("txtMotionPitch2.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionPitch2, resources.GetString("txtMotionPitch2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionPitch2, resources.GetString("txtMotionPitch2.ToolTip2"));
            this.txtMotionPitch2.TextChanged += new System.EventHandler(this.txtMotionPitch2_TextChanged);
            this.txtMotionPitch2.Leave += new System.EventHandler(this.txtMotionPitch2_Leave);
            // 
            // txtMotionPitch1
            // 
            resources.ApplyResources(this.txtMotionPitch1, "txtMotionPitch1");
            this.txtMotionPitch1.Name = "txtMotionPitch1";
            this.ttRetry.SetToolTip(this.txtMotionPitch1, resources.GetString("txtMotionPitch1.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionPitch1, resources.GetString("txtMotionPitch1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionPitch1, resources.GetString("txtMotionPitch1.ToolTip2"));
            this.txtMotionPitch1.TextChanged += new System.EventHandler(this.txtMotionPitch1_TextChanged);
            this.txtMotionPitch1.Leave += new System.EventHandler(this.txtMotionPitch1_Leave);
            // 
            // txtMotionSizeMax
            // 
            resources.ApplyResources(this.txtMotionSizeMax, "txtMotionSizeMax");
            this.txtMotionSizeMax.Name = "txtMotionSizeMax";
            this.ttRetry.SetToolTip(this.txtMotionSizeMax, resources.GetString("txtMotionSizeMax.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionSizeMax, resources.GetString("txtMotionSizeMax.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionSizeMax, resources.GetString("txtMotionSizeMax.ToolTip2"));
            this.txtMotionSizeMax.TextChanged += new System.EventHandler(this.txtMotionSizeMax_TextChanged);
            this.txtMotionSizeMax.Leave += new System.EventHandler(this.txtMotionSizeMax_Leave);
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            this.ttHold.SetToolTip(this.label56, resources.GetString("label56.ToolTip"));
            this.ttCalibration.SetToolTip(this.label56, resources.GetString("label56.ToolTip1"));
            this.ttRetry.SetToolTip(this.label56, resources.GetString("label56.ToolTip2"));
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            this.ttHold.SetToolTip(this.label55, resources.GetString("label55.ToolTip"));
            this.ttCalibration.SetToolTip(this.label55, resources.GetString("label55.ToolTip1"));
            this.ttRetry.SetToolTip(this.label55, resources.GetString("label55.ToolTip2"));
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            this.ttHold.SetToolTip(this.label54, resources.GetString("label54.ToolTip"));
            this.ttCalibration.SetToolTip(this.label54, resources.GetString("label54.ToolTip1"));
            this.ttRetry.SetToolTip(this.label54, resources.GetString("label54.ToolTip2"));
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            this.ttHold.SetToolTip(this.label51, resources.GetString("label51.ToolTip"));
            this.ttCalibration.SetToolTip(this.label51, resources.GetString("label51.ToolTip1"));
            this.ttRetry.SetToolTip(this.label51, resources.GetString("label51.ToolTip2"));
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            this.ttHold.SetToolTip(this.label50, resources.GetString("label50.ToolTip"));
            this.ttCalibration.SetToolTip(this.label50, resources.GetString("label50.ToolTip1"));
            this.ttRetry.SetToolTip(this.label50, resources.GetString("label50.ToolTip2"));
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            this.ttHold.SetToolTip(this.label49, resources.GetString("label49.ToolTip"));
            this.ttCalibration.SetToolTip(this.label49, resources.GetString("label49.ToolTip1"));
            this.ttRetry.SetToolTip(this.label49, resources.GetString("label49.ToolTip2"));
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.ttHold.SetToolTip(this.label47, resources.GetString("label47.ToolTip"));
            this.ttCalibration.SetToolTip(this.label47, resources.GetString("label47.ToolTip1"));
            this.ttRetry.SetToolTip(this.label47, resources.GetString("label47.ToolTip2"));
            // 
            // txtMotionSizeMin
            // 
            resources.ApplyResources(this.txtMotionSizeMin, "txtMotionSizeMin");
            this.txtMotionSizeMin.Name = "txtMotionSizeMin";
            this.ttRetry.SetToolTip(this.txtMotionSizeMin, resources.GetString("txtMotionSizeMin.ToolTip"));
            this.ttHold.SetToolTip(this.txtMotionSizeMin, resources.GetString("txtMotionSizeMin.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtMotionSizeMin, resources.GetString("txtMotionSizeMin.ToolTip2"));
            this.txtMotionSizeMin.TextChanged += new System.EventHandler(this.txtMotionSizeMin_TextChanged);
            this.txtMotionSizeMin.Leave += new System.EventHandler(this.txtMotionSizeMin_Leave);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            this.ttHold.SetToolTip(this.label43, resources.GetString("label43.ToolTip"));
            this.ttCalibration.SetToolTip(this.label43, resources.GetString("label43.ToolTip1"));
            this.ttRetry.SetToolTip(this.label43, resources.GetString("label43.ToolTip2"));
            // 
            // tabPage7
            // 
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.txtHumanSizeMin);
            this.tabPage7.Controls.Add(this.txtHumanSizeMax);
            this.tabPage7.Controls.Add(this.txtHumanThreshold);
            this.tabPage7.Controls.Add(this.txtHumanCount);
            this.tabPage7.Controls.Add(this.txtHumanAreaRight);
            this.tabPage7.Controls.Add(this.txtHumanAreaBottom);
            this.tabPage7.Controls.Add(this.txtHumanAreaTop);
            this.tabPage7.Controls.Add(this.txtHumanAreaLeft);
            this.tabPage7.Controls.Add(this.cmbHumanIndex);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.label62);
            this.tabPage7.Controls.Add(this.label62_2);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.label59);
            this.tabPage7.Controls.Add(this.label58);
            this.tabPage7.Controls.Add(this.label57);
            this.tabPage7.Name = "tabPage7";
            this.ttHold.SetToolTip(this.tabPage7, resources.GetString("tabPage7.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage7, resources.GetString("tabPage7.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage7, resources.GetString("tabPage7.ToolTip2"));
            // 
            // txtHumanSizeMin
            // 
            resources.ApplyResources(this.txtHumanSizeMin, "txtHumanSizeMin");
            this.txtHumanSizeMin.Name = "txtHumanSizeMin";
            this.ttRetry.SetToolTip(this.txtHumanSizeMin, resources.GetString("txtHumanSizeMin.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanSizeMin, resources.GetString("txtHumanSizeMin.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanSizeMin, resources.GetString("txtHumanSizeMin.ToolTip2"));
            this.txtHumanSizeMin.TextChanged += new System.EventHandler(this.txtHumanSizeMin_TextChanged);
            this.txtHumanSizeMin.Leave += new System.EventHandler(this.txtHumanSizeMin_Leave);
            // 
            // txtHumanSizeMax
            // 
            resources.ApplyResources(this.txtHumanSizeMax, "txtHumanSizeMax");
            this.txtHumanSizeMax.Name = "txtHumanSizeMax";
            this.ttRetry.SetToolTip(this.txtHumanSizeMax, resources.GetString("txtHumanSizeMax.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanSizeMax, resources.GetString("txtHumanSizeMax.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanSizeMax, resources.GetString("txtHumanSizeMax.ToolTip2"));
            this.txtHumanSizeMax.TextChanged += new System.EventHandler(this.txtHumanSizeMax_TextChanged);
            this.txtHumanSizeMax.Leave += new System.EventHandler(this.txtHumanSizeMax_Leave);
            // 
            // txtHumanThreshold
            // 
            resources.ApplyResources(this.txtHumanThreshold, "txtHumanThreshold");
            this.txtHumanThreshold.Name = "txtHumanThreshold";
            this.ttRetry.SetToolTip(this.txtHumanThreshold, resources.GetString("txtHumanThreshold.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanThreshold, resources.GetString("txtHumanThreshold.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanThreshold, resources.GetString("txtHumanThreshold.ToolTip2"));
            this.txtHumanThreshold.TextChanged += new System.EventHandler(this.txtHumanThreshold_TextChanged);
            this.txtHumanThreshold.Leave += new System.EventHandler(this.txtHumanThreshold_Leave);
            // 
            // txtHumanCount
            // 
            resources.ApplyResources(this.txtHumanCount, "txtHumanCount");
            this.txtHumanCount.Name = "txtHumanCount";
            this.ttRetry.SetToolTip(this.txtHumanCount, resources.GetString("txtHumanCount.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanCount, resources.GetString("txtHumanCount.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanCount, resources.GetString("txtHumanCount.ToolTip2"));
            this.txtHumanCount.TextChanged += new System.EventHandler(this.txtHumanCount_TextChanged);
            this.txtHumanCount.Leave += new System.EventHandler(this.txtHumanCount_Leave);
            // 
            // txtHumanAreaRight
            // 
            resources.ApplyResources(this.txtHumanAreaRight, "txtHumanAreaRight");
            this.txtHumanAreaRight.Name = "txtHumanAreaRight";
            this.ttRetry.SetToolTip(this.txtHumanAreaRight, resources.GetString("txtHumanAreaRight.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanAreaRight, resources.GetString("txtHumanAreaRight.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanAreaRight, resources.GetString("txtHumanAreaRight.ToolTip2"));
            this.txtHumanAreaRight.TextChanged += new System.EventHandler(this.txtHumanAreaRight_TextChanged);
            this.txtHumanAreaRight.Leave += new System.EventHandler(this.txtHumanAreaRight_Leave);
            // 
            // txtHumanAreaBottom
            // 
            resources.ApplyResources(this.txtHumanAreaBottom, "txtHumanAreaBottom");
            this.txtHumanAreaBottom.Name = "txtHumanAreaBottom";
            this.ttRetry.SetToolTip(this.txtHumanAreaBottom, resources.GetString("txtHumanAreaBottom.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanAreaBottom, resources.GetString("txtHumanAreaBottom.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanAreaBottom, resources.GetString("txtHumanAreaBottom.ToolTip2"));
            this.txtHumanAreaBottom.TextChanged += new System.EventHandler(this.txtHumanAreaBottom_TextChanged);
            this.txtHumanAreaBottom.Leave += new System.EventHandler(this.txtHumanAreaBottom_Leave);
            // 
            // txtHumanAreaTop
            // 
            resources.ApplyResources(this.txtHumanAreaTop, "txtHumanAreaTop");
            this.txtHumanAreaTop.Name = "txtHumanAreaTop";
            this.ttRetry.SetToolTip(this.txtHumanAreaTop, resources.GetString("txtHumanAreaTop.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanAreaTop, resources.GetString("txtHumanAreaTop.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanAreaTop, resources.GetString("txtHumanAreaTop.ToolTip2"));
            this.txtHumanAreaTop.TextChanged += new System.EventHandler(this.txtHumanAreaTop_TextChanged);
            this.txtHumanAreaTop.Leave += new System.EventHandler(this.txtHumanAreaTop_Leave);
            // 
            // txtHumanAreaLeft
            // 
            resources.ApplyResources(this.txtHumanAreaLeft, "txtHumanAreaLeft");
            this.txtHumanAreaLeft.Name = "txtHumanAreaLeft";
            this.ttRetry.SetToolTip(this.txtHumanAreaLeft, resources.GetString("txtHumanAreaLeft.ToolTip"));
            this.ttHold.SetToolTip(this.txtHumanAreaLeft, resources.GetString("txtHumanAreaLeft.ToolTip1"));
            this.ttCalibration.SetToolTip(this.txtHumanAreaLeft, resources.GetString("txtHumanAreaLeft.ToolTip2"));
            this.txtHumanAreaLeft.TextChanged += new System.EventHandler(this.txtHumanAreaLeft_TextChanged);
            this.txtHumanAreaLeft.Leave += new System.EventHandler(this.txtHumanAreaLeft_Leave);
            // 
            // cmbHumanIndex
            // 
            resources.ApplyResources(this.cmbHumanIndex, "cmbHumanIndex");
            this.cmbHumanIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHumanIndex.FormattingEnabled = true;
            this.cmbHumanIndex.Items.AddRange(new object[] {
            resources.GetString("cmbHumanIndex.Items"),
            resources.GetString("cmbHumanIndex.Items1"),
            resources.GetString("cmbHumanIndex.Items2"),
            resources.GetString("cmbHumanIndex.Items3"),
            resources.GetString("cmbHumanIndex.Items4"),
            resources.GetString("cmbHumanIndex.Items5"),
            resources.GetString("cmbHumanIndex.Items6"),
            resources.GetString("cmbHumanIndex.Items7"),
            resources.GetString("cmbHumanIndex.Items8"),
            resources.GetString("cmbHumanIndex.Items9")});
            this.cmbHumanIndex.Name = "cmbHumanIndex";
            this.ttHold.SetToolTip(this.cmbHumanIndex, resources.GetString("cmbHumanIndex.ToolTip"));
            this.ttRetry.SetToolTip(this.cmbHumanIndex, resources.GetString("cmbHumanIndex.ToolTip1"));
            this.ttCalibration.SetToolTip(this.cmbHumanIndex, resources.GetString("cmbHumanIndex.ToolTip2"));
            this.cmbHumanIndex.SelectedIndexChanged += new System.EventHandler(this.cmbHumanIndex_SelectedIndexChanged);
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            this.ttHold.SetToolTip(this.label61, resources.GetString("label61.ToolTip"));
            this.ttCalibration.SetToolTip(this.label61, resources.GetString("label61.ToolTip1"));
            this.ttRetry.SetToolTip(this.label61, resources.GetString("label61.ToolTip2"));
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            this.ttHold.SetToolTip(this.label62, resources.GetString("label62.ToolTip"));
            this.ttCalibration.SetToolTip(this.label62, resources.GetString("label62.ToolTip1"));
            this.ttRetry.SetToolTip(this.label62, resources.GetString("label62.ToolTip2"));
            // 
            // label62_2
            // 
            resources.ApplyResources(this.label62_2, "label62_2");
            this.label62_2.Name = "label62_2";
            this.ttHold.SetToolTip(this.label62_2, resources.GetString("label62_2.ToolTip"));
            this.ttCalibration.SetToolTip(this.label62_2, resources.GetString("label62_2.ToolTip1"));
            this.ttRetry.SetToolTip(this.label62_2, resources.GetString("label62_2.ToolTip2"));
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            this.ttHold.SetToolTip(this.label60, resources.GetString("label60.ToolTip"));
            this.ttCalibration.SetToolTip(this.label60, resources.GetString("label60.ToolTip1"));
            this.ttRetry.SetToolTip(this.label60, resources.GetString("label60.ToolTip2"));
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            this.ttHold.SetToolTip(this.label59, resources.GetString("label59.ToolTip"));
            this.ttCalibration.SetToolTip(this.label59, resources.GetString("label59.ToolTip1"));
            this.ttRetry.SetToolTip(this.label59, resources.GetString("label59.ToolTip2"));
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            this.ttHold.SetToolTip(this.label58, resources.GetString("label58.ToolTip"));
            this.ttCalibration.SetToolTip(this.label58, resources.GetString("label58.ToolTip1"));
            this.ttRetry.SetToolTip(this.label58, resources.GetString("label58.ToolTip2"));
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            this.ttHold.SetToolTip(this.label57, resources.GetString("label57.ToolTip"));
            this.ttCalibration.SetToolTip(this.label57, resources.GetString("label57.ToolTip1"));
            this.ttRetry.SetToolTip(this.label57, resources.GetString("label57.ToolTip2"));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.lblName2);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.lblPort2);
            this.groupBox2.Controls.Add(this.lblCustomHeightIndex);
            this.groupBox2.Controls.Add(this.lblIP2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.ttCalibration.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            this.ttRetry.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip1"));
            this.ttHold.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip2"));
            // 
            // lblName2
            // 
            resources.ApplyResources(this.lblName2, "lblName2");
            this.lblName2.Name = "lblName2";
            this.ttHold.SetToolTip(this.lblName2, resources.GetString("lblName2.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblName2, resources.GetString("lblName2.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblName2, resources.GetString("lblName2.ToolTip2"));
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            this.ttHold.SetToolTip(this.label42, resources.GetString("label42.ToolTip"));
            this.ttCalibration.SetToolTip(this.label42, resources.GetString("label42.ToolTip1"));
            this.ttRetry.SetToolTip(this.label42, resources.GetString("label42.ToolTip2"));
            // 
            // lblPort2
            // 
            resources.ApplyResources(this.lblPort2, "lblPort2");
            this.lblPort2.Name = "lblPort2";
            this.ttHold.SetToolTip(this.lblPort2, resources.GetString("lblPort2.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblPort2, resources.GetString("lblPort2.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblPort2, resources.GetString("lblPort2.ToolTip2"));
            // 
            // lblCustomHeightIndex
            // 
            resources.ApplyResources(this.lblCustomHeightIndex, "lblCustomHeightIndex");
            this.lblCustomHeightIndex.Name = "lblCustomHeightIndex";
            this.ttHold.SetToolTip(this.lblCustomHeightIndex, resources.GetString("lblCustomHeightIndex.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblCustomHeightIndex, resources.GetString("lblCustomHeightIndex.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblCustomHeightIndex, resources.GetString("lblCustomHeightIndex.ToolTip2"));
            // 
            // lblIP2
            // 
            resources.ApplyResources(this.lblIP2, "lblIP2");
            this.lblIP2.Name = "lblIP2";
            this.ttHold.SetToolTip(this.lblIP2, resources.GetString("lblIP2.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblIP2, resources.GetString("lblIP2.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblIP2, resources.GetString("lblIP2.ToolTip2"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.ttHold.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            this.ttCalibration.SetToolTip(this.label4, resources.GetString("label4.ToolTip1"));
            this.ttRetry.SetToolTip(this.label4, resources.GetString("label4.ToolTip2"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.ttHold.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            this.ttCalibration.SetToolTip(this.label5, resources.GetString("label5.ToolTip1"));
            this.ttRetry.SetToolTip(this.label5, resources.GetString("label5.ToolTip2"));
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.ttHold.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            this.ttCalibration.SetToolTip(this.label23, resources.GetString("label23.ToolTip1"));
            this.ttRetry.SetToolTip(this.label23, resources.GetString("label23.ToolTip2"));
            // 
            // chkEditCustom
            // 
            resources.ApplyResources(this.chkEditCustom, "chkEditCustom");
            this.chkEditCustom.AllowDrop = true;
            this.chkEditCustom.BackgroundImage = global::InstallTool.Properties.Resources.EDIT_FALSE_OFF;
            this.chkEditCustom.Name = "chkEditCustom";
            this.ttHold.SetToolTip(this.chkEditCustom, resources.GetString("chkEditCustom.ToolTip"));
            this.ttCalibration.SetToolTip(this.chkEditCustom, resources.GetString("chkEditCustom.ToolTip1"));
            this.ttRetry.SetToolTip(this.chkEditCustom, resources.GetString("chkEditCustom.ToolTip2"));
            this.chkEditCustom.UseVisualStyleBackColor = true;
            this.chkEditCustom.CheckedChanged += new System.EventHandler(this.chkEditCustom_CheckedChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.panelBulkParameter);
            this.tabPage3.Name = "tabPage3";
            this.ttHold.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip"));
            this.ttRetry.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip1"));
            this.ttCalibration.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip2"));
            // 
            // panelBulkParameter
            // 
            resources.ApplyResources(this.panelBulkParameter, "panelBulkParameter");
            this.panelBulkParameter.Controls.Add(this.groupBox4);
            this.panelBulkParameter.Controls.Add(this.groupBox5);
            this.panelBulkParameter.Controls.Add(this.buttonUpdateBulkParameter);
            this.panelBulkParameter.Name = "panelBulkParameter";
            this.ttRetry.SetToolTip(this.panelBulkParameter, resources.GetString("panelBulkParameter.ToolTip"));
            this.ttHold.SetToolTip(this.panelBulkParameter, resources.GetString("panelBulkParameter.ToolTip1"));
            this.ttCalibration.SetToolTip(this.panelBulkParameter, resources.GetString("panelBulkParameter.ToolTip2"));
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox4.Controls.Add(this.lblName3);
            this.groupBox4.Controls.Add(this.lblPort3);
            this.groupBox4.Controls.Add(this.lblIP3);
            this.groupBox4.Controls.Add(this.label53);
            this.groupBox4.Controls.Add(this.label64);
            this.groupBox4.Controls.Add(this.label65);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.ttCalibration.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            this.ttRetry.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip1"));
            this.ttHold.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip2"));
            // 
            // lblName3
            // 
            resources.ApplyResources(this.lblName3, "lblName3");
            this.lblName3.Name = "lblName3";
            this.ttHold.SetToolTip(this.lblName3, resources.GetString("lblName3.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblName3, resources.GetString("lblName3.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblName3, resources.GetString("lblName3.ToolTip2"));
            // 
            // lblPort3
            // 
            resources.ApplyResources(this.lblPort3, "lblPort3");
            this.lblPort3.Name = "lblPort3";
            this.ttHold.SetToolTip(this.lblPort3, resources.GetString("lblPort3.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblPort3, resources.GetString("lblPort3.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblPort3, resources.GetString("lblPort3.ToolTip2"));
            // 
            // lblIP3
            // 
            resources.ApplyResources(this.lblIP3, "lblIP3");
            this.lblIP3.Name = "lblIP3";
            this.ttHold.SetToolTip(this.lblIP3, resources.GetString("lblIP3.ToolTip"));
            this.ttCalibration.SetToolTip(this.lblIP3, resources.GetString("lblIP3.ToolTip1"));
            this.ttRetry.SetToolTip(this.lblIP3, resources.GetString("lblIP3.ToolTip2"));
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            this.ttHold.SetToolTip(this.label53, resources.GetString("label53.ToolTip"));
            this.ttCalibration.SetToolTip(this.label53, resources.GetString("label53.ToolTip1"));
            this.ttRetry.SetToolTip(this.label53, resources.GetString("label53.ToolTip2"));
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            this.ttHold.SetToolTip(this.label64, resources.GetString("label64.ToolTip"));
            this.ttCalibration.SetToolTip(this.label64, resources.GetString("label64.ToolTip1"));
            this.ttRetry.SetToolTip(this.label64, resources.GetString("label64.ToolTip2"));
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            this.ttHold.SetToolTip(this.label65, resources.GetString("label65.ToolTip"));
            this.ttCalibration.SetToolTip(this.label65, resources.GetString("label65.ToolTip1"));
            this.ttRetry.SetToolTip(this.label65, resources.GetString("label65.ToolTip2"));
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.buttonSaveBulkParameter);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.ttCalibration.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            this.ttRetry.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip1"));
            this.ttHold.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip2"));
            // 
            // buttonSaveBulkParameter
            // 
            resources.ApplyResources(this.buttonSaveBulkParameter, "buttonSaveBulkParameter");
            this.buttonSaveBulkParameter.Name = "buttonSaveBulkParameter";
            this.ttHold.SetToolTip(this.buttonSaveBulkParameter, resources.GetString("buttonSaveBulkParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonSaveBulkParameter, resources.GetString("buttonSaveBulkParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonSaveBulkParameter, resources.GetString("buttonSaveBulkParameter.ToolTip2"));
            this.buttonSaveBulkParameter.UseVisualStyleBackColor = true;
            this.buttonSaveBulkParameter.Click += new System.EventHandler(this.buttonSaveBulkParameter_Click);
            // 
            // buttonUpdateBulkParameter
            // 
            resources.ApplyResources(this.buttonUpdateBulkParameter, "buttonUpdateBulkParameter");
            this.buttonUpdateBulkParameter.Name = "buttonUpdateBulkParameter";
            this.ttHold.SetToolTip(this.buttonUpdateBulkParameter, resources.GetString("buttonUpdateBulkParameter.ToolTip"));
            this.ttCalibration.SetToolTip(this.buttonUpdateBulkParameter, resources.GetString("buttonUpdateBulkParameter.ToolTip1"));
            this.ttRetry.SetToolTip(this.buttonUpdateBulkParameter, resources.GetString("buttonUpdateBulkParameter.ToolTip2"));
            this.buttonUpdateBulkParameter.UseVisualStyleBackColor = true;
            this.buttonUpdateBulkParameter.Click += new System.EventHandler(this.buttonUpdateBulkParameter_Click);
            // 
            // picDragDropImage
            // 
            resources.ApplyResources(this.picDragDropImage, "picDragDropImage");
            this.picDragDropImage.Name = "picDragDropImage";
            this.picDragDropImage.TabStop = false;
            this.ttHold.SetToolTip(this.picDragDropImage, resources.GetString("picDragDropImage.ToolTip"));
            this.ttCalibration.SetToolTip(this.picDragDropImage, resources.GetString("picDragDropImage.ToolTip1"));
            this.ttRetry.SetToolTip(this.picDragDropImage, resources.GetString("picDragDropImage.ToolTip2"));
            // 
            // scSplit9
            // 
            resources.ApplyResources(this.scSplit9, "scSplit9");
            this.scSplit9.Name = "scSplit9";
            // 
            // scSplit9.Panel1
            // 
            resources.ApplyResources(this.scSplit9.Panel1, "scSplit9.Panel1");
            this.scSplit9.Panel1.Controls.Add(this.scSplit9Left);
            this.ttHold.SetToolTip(this.scSplit9.Panel1, resources.GetString("scSplit9.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9.Panel1, resources.GetString("scSplit9.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9.Panel1, resources.GetString("scSplit9.Panel1.ToolTip2"));
            // 
            // scSplit9.Panel2
            // 
            resources.ApplyResources(this.scSplit9.Panel2, "scSplit9.Panel2");
            this.scSplit9.Panel2.Controls.Add(this.scSplit9Right);
            this.ttHold.SetToolTip(this.scSplit9.Panel2, resources.GetString("scSplit9.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9.Panel2, resources.GetString("scSplit9.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9.Panel2, resources.GetString("scSplit9.Panel2.ToolTip2"));
            this.scSplit9.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9, resources.GetString("scSplit9.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9, resources.GetString("scSplit9.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9, resources.GetString("scSplit9.ToolTip2"));
            // 
            // scSplit9Left
            // 
            resources.ApplyResources(this.scSplit9Left, "scSplit9Left");
            this.scSplit9Left.Name = "scSplit9Left";
            // 
            // scSplit9Left.Panel1
            // 
            resources.ApplyResources(this.scSplit9Left.Panel1, "scSplit9Left.Panel1");
            this.scSplit9Left.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.ttHold.SetToolTip(this.scSplit9Left.Panel1, resources.GetString("scSplit9Left.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9Left.Panel1, resources.GetString("scSplit9Left.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9Left.Panel1, resources.GetString("scSplit9Left.Panel1.ToolTip2"));
            // 
            // scSplit9Left.Panel2
            // 
            resources.ApplyResources(this.scSplit9Left.Panel2, "scSplit9Left.Panel2");
            this.scSplit9Left.Panel2.Controls.Add(this.scSplit9LeftBottom);
            this.ttHold.SetToolTip(this.scSplit9Left.Panel2, resources.GetString("scSplit9Left.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9Left.Panel2, resources.GetString("scSplit9Left.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9Left.Panel2, resources.GetString("scSplit9Left.Panel2.ToolTip2"));
            this.scSplit9Left.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9Left, resources.GetString("scSplit9Left.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9Left, resources.GetString("scSplit9Left.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9Left, resources.GetString("scSplit9Left.ToolTip2"));
            // 
            // scSplit9LeftBottom
            // 
            resources.ApplyResources(this.scSplit9LeftBottom, "scSplit9LeftBottom");
            this.scSplit9LeftBottom.Name = "scSplit9LeftBottom";
            // 
            // scSplit9LeftBottom.Panel1
            // 
            resources.ApplyResources(this.scSplit9LeftBottom.Panel1, "scSplit9LeftBottom.Panel1");
            this.ttHold.SetToolTip(this.scSplit9LeftBottom.Panel1, resources.GetString("scSplit9LeftBottom.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9LeftBottom.Panel1, resources.GetString("scSplit9LeftBottom.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9LeftBottom.Panel1, resources.GetString("scSplit9LeftBottom.Panel1.ToolTip2"));
            // 
            // scSplit9LeftBottom.Panel2
            // 
            resources.ApplyResources(this.scSplit9LeftBottom.Panel2, "scSplit9LeftBottom.Panel2");
            this.ttHold.SetToolTip(this.scSplit9LeftBottom.Panel2, resources.GetString("scSplit9LeftBottom.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9LeftBottom.Panel2, resources.GetString("scSplit9LeftBottom.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9LeftBottom.Panel2, resources.GetString("scSplit9LeftBottom.Panel2.ToolTip2"));
            this.scSplit9LeftBottom.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9LeftBottom, resources.GetString("scSplit9LeftBottom.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9LeftBottom, resources.GetString("scSplit9LeftBottom.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9LeftBottom, resources.GetString("scSplit9LeftBottom.ToolTip2"));
            // 
            // scSplit9Right
            // 
            resources.ApplyResources(this.scSplit9Right, "scSplit9Right");
            this.scSplit9Right.Name = "scSplit9Right";
            // 
            // scSplit9Right.Panel1
            // 
            resources.ApplyResources(this.scSplit9Right.Panel1, "scSplit9Right.Panel1");
            this.scSplit9Right.Panel1.Controls.Add(this.scSplit9RightCenter);
            this.ttHold.SetToolTip(this.scSplit9Right.Panel1, resources.GetString("scSplit9Right.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9Right.Panel1, resources.GetString("scSplit9Right.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9Right.Panel1, resources.GetString("scSplit9Right.Panel1.ToolTip2"));
            // 
            // scSplit9Right.Panel2
            // 
            resources.ApplyResources(this.scSplit9Right.Panel2, "scSplit9Right.Panel2");
            this.scSplit9Right.Panel2.Controls.Add(this.scSplit9RightRight);
            this.ttHold.SetToolTip(this.scSplit9Right.Panel2, resources.GetString("scSplit9Right.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9Right.Panel2, resources.GetString("scSplit9Right.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9Right.Panel2, resources.GetString("scSplit9Right.Panel2.ToolTip2"));
            this.scSplit9Right.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9Right, resources.GetString("scSplit9Right.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9Right, resources.GetString("scSplit9Right.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9Right, resources.GetString("scSplit9Right.ToolTip2"));
            // 
            // scSplit9RightCenter
            // 
            resources.ApplyResources(this.scSplit9RightCenter, "scSplit9RightCenter");
            this.scSplit9RightCenter.Name = "scSplit9RightCenter";
            // 
            // scSplit9RightCenter.Panel1
            // 
            resources.ApplyResources(this.scSplit9RightCenter.Panel1, "scSplit9RightCenter.Panel1");
            this.ttHold.SetToolTip(this.scSplit9RightCenter.Panel1, resources.GetString("scSplit9RightCenter.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightCenter.Panel1, resources.GetString("scSplit9RightCenter.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightCenter.Panel1, resources.GetString("scSplit9RightCenter.Panel1.ToolTip2"));
            // 
            // scSplit9RightCenter.Panel2
            // 
            resources.ApplyResources(this.scSplit9RightCenter.Panel2, "scSplit9RightCenter.Panel2");
            this.scSplit9RightCenter.Panel2.Controls.Add(this.scSplit9RightCenterBottom);
            this.ttHold.SetToolTip(this.scSplit9RightCenter.Panel2, resources.GetString("scSplit9RightCenter.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightCenter.Panel2, resources.GetString("scSplit9RightCenter.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightCenter.Panel2, resources.GetString("scSplit9RightCenter.Panel2.ToolTip2"));
            this.scSplit9RightCenter.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9RightCenter, resources.GetString("scSplit9RightCenter.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9RightCenter, resources.GetString("scSplit9RightCenter.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9RightCenter, resources.GetString("scSplit9RightCenter.ToolTip2"));
            // 
            // scSplit9RightCenterBottom
            // 
            resources.ApplyResources(this.scSplit9RightCenterBottom, "scSplit9RightCenterBottom");
            this.scSplit9RightCenterBottom.Name = "scSplit9RightCenterBottom";
            // 
            // scSplit9RightCenterBottom.Panel1
            // 
            resources.ApplyResources(this.scSplit9RightCenterBottom.Panel1, "scSplit9RightCenterBottom.Panel1");
            this.ttHold.SetToolTip(this.scSplit9RightCenterBottom.Panel1, resources.GetString("scSplit9RightCenterBottom.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightCenterBottom.Panel1, resources.GetString("scSplit9RightCenterBottom.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightCenterBottom.Panel1, resources.GetString("scSplit9RightCenterBottom.Panel1.ToolTip2"));
            // 
            // scSplit9RightCenterBottom.Panel2
            // 
            resources.ApplyResources(this.scSplit9RightCenterBottom.Panel2, "scSplit9RightCenterBottom.Panel2");
            this.ttHold.SetToolTip(this.scSplit9RightCenterBottom.Panel2, resources.GetString("scSplit9RightCenterBottom.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightCenterBottom.Panel2, resources.GetString("scSplit9RightCenterBottom.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightCenterBottom.Panel2, resources.GetString("scSplit9RightCenterBottom.Panel2.ToolTip2"));
            this.scSplit9RightCenterBottom.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9RightCenterBottom, resources.GetString("scSplit9RightCenterBottom.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9RightCenterBottom, resources.GetString("scSplit9RightCenterBottom.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9RightCenterBottom, resources.GetString("scSplit9RightCenterBottom.ToolTip2"));
            // 
            // scSplit9RightRight
            // 
            resources.ApplyResources(this.scSplit9RightRight, "scSplit9RightRight");
            this.scSplit9RightRight.Name = "scSplit9RightRight";
            // 
            // scSplit9RightRight.Panel1
            // 
            resources.ApplyResources(this.scSplit9RightRight.Panel1, "scSplit9RightRight.Panel1");
            this.ttHold.SetToolTip(this.scSplit9RightRight.Panel1, resources.GetString("scSplit9RightRight.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightRight.Panel1, resources.GetString("scSplit9RightRight.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightRight.Panel1, resources.GetString("scSplit9RightRight.Panel1.ToolTip2"));
            // 
            // scSplit9RightRight.Panel2
            // 
            resources.ApplyResources(this.scSplit9RightRight.Panel2, "scSplit9RightRight.Panel2");
            this.scSplit9RightRight.Panel2.Controls.Add(this.scSplit9RightRightBottom);
            this.ttHold.SetToolTip(this.scSplit9RightRight.Panel2, resources.GetString("scSplit9RightRight.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightRight.Panel2, resources.GetString("scSplit9RightRight.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightRight.Panel2, resources.GetString("scSplit9RightRight.Panel2.ToolTip2"));
            this.scSplit9RightRight.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9RightRight, resources.GetString("scSplit9RightRight.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9RightRight, resources.GetString("scSplit9RightRight.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9RightRight, resources.GetString("scSplit9RightRight.ToolTip2"));
            // 
            // scSplit9RightRightBottom
            // 
            resources.ApplyResources(this.scSplit9RightRightBottom, "scSplit9RightRightBottom");
            this.scSplit9RightRightBottom.Name = "scSplit9RightRightBottom";
            // 
            // scSplit9RightRightBottom.Panel1
            // 
            resources.ApplyResources(this.scSplit9RightRightBottom.Panel1, "scSplit9RightRightBottom.Panel1");
            this.ttHold.SetToolTip(this.scSplit9RightRightBottom.Panel1, resources.GetString("scSplit9RightRightBottom.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightRightBottom.Panel1, resources.GetString("scSplit9RightRightBottom.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightRightBottom.Panel1, resources.GetString("scSplit9RightRightBottom.Panel1.ToolTip2"));
            // 
            // scSplit9RightRightBottom.Panel2
            // 
            resources.ApplyResources(this.scSplit9RightRightBottom.Panel2, "scSplit9RightRightBottom.Panel2");
            this.ttHold.SetToolTip(this.scSplit9RightRightBottom.Panel2, resources.GetString("scSplit9RightRightBottom.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit9RightRightBottom.Panel2, resources.GetString("scSplit9RightRightBottom.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit9RightRightBottom.Panel2, resources.GetString("scSplit9RightRightBottom.Panel2.ToolTip2"));
            this.scSplit9RightRightBottom.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit9RightRightBottom, resources.GetString("scSplit9RightRightBottom.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit9RightRightBottom, resources.GetString("scSplit9RightRightBottom.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit9RightRightBottom, resources.GetString("scSplit9RightRightBottom.ToolTip2"));
            // 
            // scSplit4
            // 
            resources.ApplyResources(this.scSplit4, "scSplit4");
            this.scSplit4.Name = "scSplit4";
            // 
            // scSplit4.Panel1
            // 
            resources.ApplyResources(this.scSplit4.Panel1, "scSplit4.Panel1");
            this.scSplit4.Panel1.Controls.Add(this.scSplit4Left);
            this.ttHold.SetToolTip(this.scSplit4.Panel1, resources.GetString("scSplit4.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit4.Panel1, resources.GetString("scSplit4.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit4.Panel1, resources.GetString("scSplit4.Panel1.ToolTip2"));
            // 
            // scSplit4.Panel2
            // 
            resources.ApplyResources(this.scSplit4.Panel2, "scSplit4.Panel2");
            this.scSplit4.Panel2.Controls.Add(this.scSplit4Right);
            this.ttHold.SetToolTip(this.scSplit4.Panel2, resources.GetString("scSplit4.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit4.Panel2, resources.GetString("scSplit4.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit4.Panel2, resources.GetString("scSplit4.Panel2.ToolTip2"));
            this.scSplit4.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit4, resources.GetString("scSplit4.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit4, resources.GetString("scSplit4.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit4, resources.GetString("scSplit4.ToolTip2"));
            // 
            // scSplit4Left
            // 
            resources.ApplyResources(this.scSplit4Left, "scSplit4Left");
            this.scSplit4Left.Name = "scSplit4Left";
            // 
            // scSplit4Left.Panel1
            // 
            resources.ApplyResources(this.scSplit4Left.Panel1, "scSplit4Left.Panel1");
            this.scSplit4Left.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.ttHold.SetToolTip(this.scSplit4Left.Panel1, resources.GetString("scSplit4Left.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit4Left.Panel1, resources.GetString("scSplit4Left.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit4Left.Panel1, resources.GetString("scSplit4Left.Panel1.ToolTip2"));
            // 
            // scSplit4Left.Panel2
            // 
            resources.ApplyResources(this.scSplit4Left.Panel2, "scSplit4Left.Panel2");
            this.ttHold.SetToolTip(this.scSplit4Left.Panel2, resources.GetString("scSplit4Left.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit4Left.Panel2, resources.GetString("scSplit4Left.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit4Left.Panel2, resources.GetString("scSplit4Left.Panel2.ToolTip2"));
            this.scSplit4Left.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit4Left, resources.GetString("scSplit4Left.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit4Left, resources.GetString("scSplit4Left.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit4Left, resources.GetString("scSplit4Left.ToolTip2"));
            // 
            // scSplit4Right
            // 
            resources.ApplyResources(this.scSplit4Right, "scSplit4Right");
            this.scSplit4Right.Name = "scSplit4Right";
            // 
            // scSplit4Right.Panel1
            // 
            resources.ApplyResources(this.scSplit4Right.Panel1, "scSplit4Right.Panel1");
            this.ttHold.SetToolTip(this.scSplit4Right.Panel1, resources.GetString("scSplit4Right.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit4Right.Panel1, resources.GetString("scSplit4Right.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit4Right.Panel1, resources.GetString("scSplit4Right.Panel1.ToolTip2"));
            // 
            // scSplit4Right.Panel2
            // 
            resources.ApplyResources(this.scSplit4Right.Panel2, "scSplit4Right.Panel2");
            this.ttHold.SetToolTip(this.scSplit4Right.Panel2, resources.GetString("scSplit4Right.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit4Right.Panel2, resources.GetString("scSplit4Right.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit4Right.Panel2, resources.GetString("scSplit4Right.Panel2.ToolTip2"));
            this.scSplit4Right.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit4Right, resources.GetString("scSplit4Right.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit4Right, resources.GetString("scSplit4Right.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit4Right, resources.GetString("scSplit4Right.ToolTip2"));
            // 
            // scSplit1
            // 
            resources.ApplyResources(this.scSplit1, "scSplit1");
            this.scSplit1.BackColor = System.Drawing.SystemColors.Control;
            this.scSplit1.Name = "scSplit1";
            // 
            // scSplit1.Panel1
            // 
            resources.ApplyResources(this.scSplit1.Panel1, "scSplit1.Panel1");
            this.scSplit1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.ttHold.SetToolTip(this.scSplit1.Panel1, resources.GetString("scSplit1.Panel1.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit1.Panel1, resources.GetString("scSplit1.Panel1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit1.Panel1, resources.GetString("scSplit1.Panel1.ToolTip2"));
            // 
            // scSplit1.Panel2
            // 
            resources.ApplyResources(this.scSplit1.Panel2, "scSplit1.Panel2");
            this.scSplit1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.ttHold.SetToolTip(this.scSplit1.Panel2, resources.GetString("scSplit1.Panel2.ToolTip"));
            this.ttRetry.SetToolTip(this.scSplit1.Panel2, resources.GetString("scSplit1.Panel2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.scSplit1.Panel2, resources.GetString("scSplit1.Panel2.ToolTip2"));
            this.scSplit1.TabStop = false;
            this.ttCalibration.SetToolTip(this.scSplit1, resources.GetString("scSplit1.ToolTip"));
            this.ttHold.SetToolTip(this.scSplit1, resources.GetString("scSplit1.ToolTip1"));
            this.ttRetry.SetToolTip(this.scSplit1, resources.GetString("scSplit1.ToolTip2"));
            // 
            // view9
            // 
            resources.ApplyResources(this.view9, "view9");
            this.view9.AllowDrop = true;
            this.view9.BackColor = System.Drawing.SystemColors.Control;
            this.view9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view9.CheckedCheckExpansion = false;
            this.view9.ChkDetect = false;
            this.view9.ChkLED = false;
            hvcfInfo1.ActionMode = 0;
            hvcfInfo1.BaseActionMode = 0;
            hvcfInfo1.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo1.BmpHVCF")));
            bodyDetectInfo1.Body = null;
            bodyDetectInfo1.NumBody = 0;
            bodyDetectInfo1.NumBodyAverage = 0;
            bodyDetectInfo1.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo1.NumBodyDateTimeList")));
            bodyDetectInfo1.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo1.NumBodyList")));
            hvcfInfo1.BodyDetect = bodyDetectInfo1;
            connectionInfo1.Gateway = new byte[4];
            connectionInfo1.IP = "";
            connectionInfo1.Port = 0;
            connectionInfo1.SubnetMask = new byte[4];
            hvcfInfo1.Connection = connectionInfo1;
            hvcfInfo1.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo1.Custom")));
            hvcfInfo1.HeightIndex = 0;
            hvcfInfo1.Host = new byte[4];
            hvcfInfo1.HVCFFullName = "";
            hvcfInfo1.HVCFName = "";
            hvcfInfo1.InstallationHeight = 0;
            hvcfInfo1.IsEditCustom = false;
            hvcfInfo1.IsEditParameter = false;
            hvcfInfo1.LED = 0;
            hvcfInfo1.MaskList = null;
            hvcfInfo1.OyaSplitterPanel = null;
            hvcfInfo1.PIR = 0;
            hvcfInfo1.SavingTime = 0;
            hvcfInfo1.Version = "";
            this.view9.HvcfInfo = hvcfInfo1;
            this.view9.InitialMaskCount = 0;
            this.view9.Name = "view9";
            this.ttHold.SetToolTip(this.view9, resources.GetString("view9.ToolTip"));
            this.ttRetry.SetToolTip(this.view9, resources.GetString("view9.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view9, resources.GetString("view9.ToolTip2"));
            this.view9.VisibleCheckExpansion = true;
            // 
            // view8
            // 
            resources.ApplyResources(this.view8, "view8");
            this.view8.AllowDrop = true;
            this.view8.BackColor = System.Drawing.SystemColors.Control;
            this.view8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view8.CheckedCheckExpansion = false;
            this.view8.ChkDetect = false;
            this.view8.ChkLED = false;
            hvcfInfo2.ActionMode = 0;
            hvcfInfo2.BaseActionMode = 0;
            hvcfInfo2.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo2.BmpHVCF")));
            bodyDetectInfo2.Body = null;
            bodyDetectInfo2.NumBody = 0;
            bodyDetectInfo2.NumBodyAverage = 0;
            bodyDetectInfo2.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo2.NumBodyDateTimeList")));
            bodyDetectInfo2.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo2.NumBodyList")));
            hvcfInfo2.BodyDetect = bodyDetectInfo2;
            connectionInfo2.Gateway = new byte[4];
            connectionInfo2.IP = "";
            connectionInfo2.Port = 0;
            connectionInfo2.SubnetMask = new byte[4];
            hvcfInfo2.Connection = connectionInfo2;
            hvcfInfo2.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo2.Custom")));
            hvcfInfo2.HeightIndex = 0;
            hvcfInfo2.Host = new byte[4];
            hvcfInfo2.HVCFFullName = "";
            hvcfInfo2.HVCFName = "";
            hvcfInfo2.InstallationHeight = 0;
            hvcfInfo2.IsEditCustom = false;
            hvcfInfo2.IsEditParameter = false;
            hvcfInfo2.LED = 0;
            hvcfInfo2.MaskList = null;
            hvcfInfo2.OyaSplitterPanel = null;
            hvcfInfo2.PIR = 0;
            hvcfInfo2.SavingTime = 0;
            hvcfInfo2.Version = "";
            this.view8.HvcfInfo = hvcfInfo2;
            this.view8.InitialMaskCount = 0;
            this.view8.Name = "view8";
            this.ttHold.SetToolTip(this.view8, resources.GetString("view8.ToolTip"));
            this.ttRetry.SetToolTip(this.view8, resources.GetString("view8.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view8, resources.GetString("view8.ToolTip2"));
            this.view8.VisibleCheckExpansion = true;
            // 
            // view7
            // 
            resources.ApplyResources(this.view7, "view7");
            this.view7.AllowDrop = true;
            this.view7.BackColor = System.Drawing.SystemColors.Control;
            this.view7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view7.CheckedCheckExpansion = false;
            this.view7.ChkDetect = false;
            this.view7.ChkLED = false;
            hvcfInfo3.ActionMode = 0;
            hvcfInfo3.BaseActionMode = 0;
            hvcfInfo3.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo3.BmpHVCF")));
            bodyDetectInfo3.Body = null;
            bodyDetectInfo3.NumBody = 0;
            bodyDetectInfo3.NumBodyAverage = 0;
            bodyDetectInfo3.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo3.NumBodyDateTimeList")));
            bodyDetectInfo3.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo3.NumBodyList")));
            hvcfInfo3.BodyDetect = bodyDetectInfo3;
            connectionInfo3.Gateway = new byte[4];
            connectionInfo3.IP = "";
            connectionInfo3.Port = 0;
            connectionInfo3.SubnetMask = new byte[4];
            hvcfInfo3.Connection = connectionInfo3;
            hvcfInfo3.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo3.Custom")));
            hvcfInfo3.HeightIndex = 0;
            hvcfInfo3.Host = new byte[4];
            hvcfInfo3.HVCFFullName = "";
            hvcfInfo3.HVCFName = "";
            hvcfInfo3.InstallationHeight = 0;
            hvcfInfo3.IsEditCustom = false;
            hvcfInfo3.IsEditParameter = false;
            hvcfInfo3.LED = 0;
            hvcfInfo3.MaskList = null;
            hvcfInfo3.OyaSplitterPanel = null;
            hvcfInfo3.PIR = 0;
            hvcfInfo3.SavingTime = 0;
            hvcfInfo3.Version = "";
            this.view7.HvcfInfo = hvcfInfo3;
            this.view7.InitialMaskCount = 0;
            this.view7.Name = "view7";
            this.ttHold.SetToolTip(this.view7, resources.GetString("view7.ToolTip"));
            this.ttRetry.SetToolTip(this.view7, resources.GetString("view7.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view7, resources.GetString("view7.ToolTip2"));
            this.view7.VisibleCheckExpansion = true;
            // 
            // view6
            // 
            resources.ApplyResources(this.view6, "view6");
            this.view6.AllowDrop = true;
            this.view6.BackColor = System.Drawing.SystemColors.Control;
            this.view6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view6.CheckedCheckExpansion = false;
            this.view6.ChkDetect = false;
            this.view6.ChkLED = false;
            hvcfInfo4.ActionMode = 0;
            hvcfInfo4.BaseActionMode = 0;
            hvcfInfo4.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo4.BmpHVCF")));
            bodyDetectInfo4.Body = null;
            bodyDetectInfo4.NumBody = 0;
            bodyDetectInfo4.NumBodyAverage = 0;
            bodyDetectInfo4.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo4.NumBodyDateTimeList")));
            bodyDetectInfo4.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo4.NumBodyList")));
            hvcfInfo4.BodyDetect = bodyDetectInfo4;
            connectionInfo4.Gateway = new byte[4];
            connectionInfo4.IP = "";
            connectionInfo4.Port = 0;
            connectionInfo4.SubnetMask = new byte[4];
            hvcfInfo4.Connection = connectionInfo4;
            hvcfInfo4.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo4.Custom")));
            hvcfInfo4.HeightIndex = 0;
            hvcfInfo4.Host = new byte[4];
            hvcfInfo4.HVCFFullName = "";
            hvcfInfo4.HVCFName = "";
            hvcfInfo4.InstallationHeight = 0;
            hvcfInfo4.IsEditCustom = false;
            hvcfInfo4.IsEditParameter = false;
            hvcfInfo4.LED = 0;
            hvcfInfo4.MaskList = null;
            hvcfInfo4.OyaSplitterPanel = null;
            hvcfInfo4.PIR = 0;
            hvcfInfo4.SavingTime = 0;
            hvcfInfo4.Version = "";
            this.view6.HvcfInfo = hvcfInfo4;
            this.view6.InitialMaskCount = 0;
            this.view6.Name = "view6";
            this.ttHold.SetToolTip(this.view6, resources.GetString("view6.ToolTip"));
            this.ttRetry.SetToolTip(this.view6, resources.GetString("view6.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view6, resources.GetString("view6.ToolTip2"));
            this.view6.VisibleCheckExpansion = true;
            // 
            // view5
            // 
            resources.ApplyResources(this.view5, "view5");
            this.view5.AllowDrop = true;
            this.view5.BackColor = System.Drawing.SystemColors.Control;
            this.view5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view5.CheckedCheckExpansion = false;
            this.view5.ChkDetect = false;
            this.view5.ChkLED = false;
            hvcfInfo5.ActionMode = 0;
            hvcfInfo5.BaseActionMode = 0;
            hvcfInfo5.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo5.BmpHVCF")));
            bodyDetectInfo5.Body = null;
            bodyDetectInfo5.NumBody = 0;
            bodyDetectInfo5.NumBodyAverage = 0;
            bodyDetectInfo5.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo5.NumBodyDateTimeList")));
            bodyDetectInfo5.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo5.NumBodyList")));
            hvcfInfo5.BodyDetect = bodyDetectInfo5;
            connectionInfo5.Gateway = new byte[4];
            connectionInfo5.IP = "";
            connectionInfo5.Port = 0;
            connectionInfo5.SubnetMask = new byte[4];
            hvcfInfo5.Connection = connectionInfo5;
            hvcfInfo5.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo5.Custom")));
            hvcfInfo5.HeightIndex = 0;
            hvcfInfo5.Host = new byte[4];
            hvcfInfo5.HVCFFullName = "";
            hvcfInfo5.HVCFName = "";
            hvcfInfo5.InstallationHeight = 0;
            hvcfInfo5.IsEditCustom = false;
            hvcfInfo5.IsEditParameter = false;
            hvcfInfo5.LED = 0;
            hvcfInfo5.MaskList = null;
            hvcfInfo5.OyaSplitterPanel = null;
            hvcfInfo5.PIR = 0;
            hvcfInfo5.SavingTime = 0;
            hvcfInfo5.Version = "";
            this.view5.HvcfInfo = hvcfInfo5;
            this.view5.InitialMaskCount = 0;
            this.view5.Name = "view5";
            this.ttHold.SetToolTip(this.view5, resources.GetString("view5.ToolTip"));
            this.ttRetry.SetToolTip(this.view5, resources.GetString("view5.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view5, resources.GetString("view5.ToolTip2"));
            this.view5.VisibleCheckExpansion = true;
            // 
            // view4
            // 
            resources.ApplyResources(this.view4, "view4");
            this.view4.AllowDrop = true;
            this.view4.BackColor = System.Drawing.SystemColors.Control;
            this.view4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view4.CheckedCheckExpansion = false;
            this.view4.ChkDetect = false;
            this.view4.ChkLED = false;
            hvcfInfo6.ActionMode = 0;
            hvcfInfo6.BaseActionMode = 0;
            hvcfInfo6.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo6.BmpHVCF")));
            bodyDetectInfo6.Body = null;
            bodyDetectInfo6.NumBody = 0;
            bodyDetectInfo6.NumBodyAverage = 0;
            bodyDetectInfo6.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo6.NumBodyDateTimeList")));
            bodyDetectInfo6.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo6.NumBodyList")));
            hvcfInfo6.BodyDetect = bodyDetectInfo6;
            connectionInfo6.Gateway = new byte[4];
            connectionInfo6.IP = "";
            connectionInfo6.Port = 0;
            connectionInfo6.SubnetMask = new byte[4];
            hvcfInfo6.Connection = connectionInfo6;
            hvcfInfo6.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo6.Custom")));
            hvcfInfo6.HeightIndex = 0;
            hvcfInfo6.Host = new byte[4];
            hvcfInfo6.HVCFFullName = "";
            hvcfInfo6.HVCFName = "";
            hvcfInfo6.InstallationHeight = 0;
            hvcfInfo6.IsEditCustom = false;
            hvcfInfo6.IsEditParameter = false;
            hvcfInfo6.LED = 0;
            hvcfInfo6.MaskList = null;
            hvcfInfo6.OyaSplitterPanel = null;
            hvcfInfo6.PIR = 0;
            hvcfInfo6.SavingTime = 0;
            hvcfInfo6.Version = "";
            this.view4.HvcfInfo = hvcfInfo6;
            this.view4.InitialMaskCount = 0;
            this.view4.Name = "view4";
            this.ttHold.SetToolTip(this.view4, resources.GetString("view4.ToolTip"));
            this.ttRetry.SetToolTip(this.view4, resources.GetString("view4.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view4, resources.GetString("view4.ToolTip2"));
            this.view4.VisibleCheckExpansion = true;
            // 
            // view3
            // 
            resources.ApplyResources(this.view3, "view3");
            this.view3.AllowDrop = true;
            this.view3.BackColor = System.Drawing.SystemColors.Control;
            this.view3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view3.CheckedCheckExpansion = false;
            this.view3.ChkDetect = false;
            this.view3.ChkLED = false;
            hvcfInfo7.ActionMode = 0;
            hvcfInfo7.BaseActionMode = 0;
            hvcfInfo7.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo7.BmpHVCF")));
            bodyDetectInfo7.Body = null;
            bodyDetectInfo7.NumBody = 0;
            bodyDetectInfo7.NumBodyAverage = 0;
            bodyDetectInfo7.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo7.NumBodyDateTimeList")));
            bodyDetectInfo7.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo7.NumBodyList")));
            hvcfInfo7.BodyDetect = bodyDetectInfo7;
            connectionInfo7.Gateway = new byte[4];
            connectionInfo7.IP = "";
            connectionInfo7.Port = 0;
            connectionInfo7.SubnetMask = new byte[4];
            hvcfInfo7.Connection = connectionInfo7;
            hvcfInfo7.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo7.Custom")));
            hvcfInfo7.HeightIndex = 0;
            hvcfInfo7.Host = new byte[4];
            hvcfInfo7.HVCFFullName = "";
            hvcfInfo7.HVCFName = "";
            hvcfInfo7.InstallationHeight = 0;
            hvcfInfo7.IsEditCustom = false;
            hvcfInfo7.IsEditParameter = false;
            hvcfInfo7.LED = 0;
            hvcfInfo7.MaskList = null;
            hvcfInfo7.OyaSplitterPanel = null;
            hvcfInfo7.PIR = 0;
            hvcfInfo7.SavingTime = 0;
            hvcfInfo7.Version = "";
            this.view3.HvcfInfo = hvcfInfo7;
            this.view3.InitialMaskCount = 0;
            this.view3.Name = "view3";
            this.ttHold.SetToolTip(this.view3, resources.GetString("view3.ToolTip"));
            this.ttRetry.SetToolTip(this.view3, resources.GetString("view3.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view3, resources.GetString("view3.ToolTip2"));
            this.view3.VisibleCheckExpansion = true;
            // 
            // view2
            // 
            resources.ApplyResources(this.view2, "view2");
            this.view2.AllowDrop = true;
            this.view2.BackColor = System.Drawing.SystemColors.Control;
            this.view2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view2.CheckedCheckExpansion = false;
            this.view2.ChkDetect = false;
            this.view2.ChkLED = false;
            hvcfInfo8.ActionMode = 0;
            hvcfInfo8.BaseActionMode = 0;
            hvcfInfo8.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo8.BmpHVCF")));
            bodyDetectInfo8.Body = null;
            bodyDetectInfo8.NumBody = 0;
            bodyDetectInfo8.NumBodyAverage = 0;
            bodyDetectInfo8.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo8.NumBodyDateTimeList")));
            bodyDetectInfo8.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo8.NumBodyList")));
            hvcfInfo8.BodyDetect = bodyDetectInfo8;
            connectionInfo8.Gateway = new byte[4];
            connectionInfo8.IP = "";
            connectionInfo8.Port = 0;
            connectionInfo8.SubnetMask = new byte[4];
            hvcfInfo8.Connection = connectionInfo8;
            hvcfInfo8.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo8.Custom")));
            hvcfInfo8.HeightIndex = 0;
            hvcfInfo8.Host = new byte[4];
            hvcfInfo8.HVCFFullName = "";
            hvcfInfo8.HVCFName = "";
            hvcfInfo8.InstallationHeight = 0;
            hvcfInfo8.IsEditCustom = false;
            hvcfInfo8.IsEditParameter = false;
            hvcfInfo8.LED = 0;
            hvcfInfo8.MaskList = null;
            hvcfInfo8.OyaSplitterPanel = null;
            hvcfInfo8.PIR = 0;
            hvcfInfo8.SavingTime = 0;
            hvcfInfo8.Version = "";
            this.view2.HvcfInfo = hvcfInfo8;
            this.view2.InitialMaskCount = 0;
            this.view2.Name = "view2";
            this.ttHold.SetToolTip(this.view2, resources.GetString("view2.ToolTip"));
            this.ttRetry.SetToolTip(this.view2, resources.GetString("view2.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view2, resources.GetString("view2.ToolTip2"));
            this.view2.VisibleCheckExpansion = true;
            // 
            // view1
            // 
            resources.ApplyResources(this.view1, "view1");
            this.view1.AllowDrop = true;
            this.view1.BackColor = System.Drawing.SystemColors.Control;
            this.view1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.view1.CheckedCheckExpansion = false;
            this.view1.ChkDetect = false;
            this.view1.ChkLED = false;
            hvcfInfo9.ActionMode = 0;
            hvcfInfo9.BaseActionMode = 0;
            hvcfInfo9.BmpHVCF = ((System.Drawing.Bitmap)(resources.GetObject("hvcfInfo9.BmpHVCF")));
            bodyDetectInfo9.Body = null;
            bodyDetectInfo9.NumBody = 0;
            bodyDetectInfo9.NumBodyAverage = 0;
            bodyDetectInfo9.NumBodyDateTimeList = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("bodyDetectInfo9.NumBodyDateTimeList")));
            bodyDetectInfo9.NumBodyList = ((System.Collections.Generic.List<int>)(resources.GetObject("bodyDetectInfo9.NumBodyList")));
            hvcfInfo9.BodyDetect = bodyDetectInfo9;
            connectionInfo9.Gateway = new byte[4];
            connectionInfo9.IP = "";
            connectionInfo9.Port = 0;
            connectionInfo9.SubnetMask = new byte[4];
            hvcfInfo9.Connection = connectionInfo9;
            hvcfInfo9.Custom = ((System.Collections.Generic.List<byte[]>)(resources.GetObject("hvcfInfo9.Custom")));
            hvcfInfo9.HeightIndex = 0;
            hvcfInfo9.Host = new byte[4];
            hvcfInfo9.HVCFFullName = "";
            hvcfInfo9.HVCFName = "";
            hvcfInfo9.InstallationHeight = 0;
            hvcfInfo9.IsEditCustom = false;
            hvcfInfo9.IsEditParameter = false;
            hvcfInfo9.LED = 0;
            hvcfInfo9.MaskList = null;
            hvcfInfo9.OyaSplitterPanel = null;
            hvcfInfo9.PIR = 0;
            hvcfInfo9.SavingTime = 0;
            hvcfInfo9.Version = "";
            this.view1.HvcfInfo = hvcfInfo9;
            this.view1.InitialMaskCount = 0;
            this.view1.Name = "view1";
            this.ttHold.SetToolTip(this.view1, resources.GetString("view1.ToolTip"));
            this.ttRetry.SetToolTip(this.view1, resources.GetString("view1.ToolTip1"));
            this.ttCalibration.SetToolTip(this.view1, resources.GetString("view1.ToolTip2"));
            this.view1.VisibleCheckExpansion = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // ttRetry
            // 
            this.ttRetry.AutoPopDelay = 5000;
            this.ttRetry.InitialDelay = 100;
            this.ttRetry.ReshowDelay = 100;
            this.ttRetry.Tag = "";
            this.ttRetry.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttRetry.ToolTipTitle = "最大リトライ回数";
            // 
            // ttHold
            // 
            this.ttHold.AutoPopDelay = 5000;
            this.ttHold.InitialDelay = 100;
            this.ttHold.ReshowDelay = 100;
            this.ttHold.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttHold.ToolTipTitle = "最大ホールド数";
            // 
            // ttCalibration
            // 
            this.ttCalibration.AutoPopDelay = 5000;
            this.ttCalibration.InitialDelay = 100;
            this.ttCalibration.ReshowDelay = 100;
            this.ttCalibration.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttCalibration.ToolTipTitle = "結果座標キャリブレーション係数";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scSplitBase);
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.ttHold.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ttRetry.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.ttCalibration.SetToolTip(this, resources.GetString("$this.ToolTip2"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.scSplitBase.Panel1.ResumeLayout(false);
            this.scSplitBase.Panel1.PerformLayout();
            this.scSplitBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplitBase)).EndInit();
            this.scSplitBase.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelNetwork.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.grpNetwork.ResumeLayout(false);
            this.grpNetwork.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            this.grpActionMode.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.grpLED.ResumeLayout(false);
            this.grpLED.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpHost.ResumeLayout(false);
            this.grpHost.PerformLayout();
            this.grpSaveTime.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSavingTime)).EndInit();
            this.grpHight.ResumeLayout(false);
            this.grpHight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInstallationHeight)).EndInit();
            this.grpMask.ResumeLayout(false);
            this.grpMask.PerformLayout();
            this.grpPIR.ResumeLayout(false);
            this.grpPIR.PerformLayout();
            this.panelCustom.ResumeLayout(false);
            this.panelCustom.PerformLayout();
            this.grpBaseActionMode.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panelBulkParameter.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDragDropImage)).EndInit();
            this.scSplit9.Panel1.ResumeLayout(false);
            this.scSplit9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9)).EndInit();
            this.scSplit9.ResumeLayout(false);
            this.scSplit9Left.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9Left)).EndInit();
            this.scSplit9Left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9LeftBottom)).EndInit();
            this.scSplit9LeftBottom.ResumeLayout(false);
            this.scSplit9Right.Panel1.ResumeLayout(false);
            this.scSplit9Right.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9Right)).EndInit();
            this.scSplit9Right.ResumeLayout(false);
            this.scSplit9RightCenter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightCenter)).EndInit();
            this.scSplit9RightCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightCenterBottom)).EndInit();
            this.scSplit9RightCenterBottom.ResumeLayout(false);
            this.scSplit9RightRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightRight)).EndInit();
            this.scSplit9RightRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit9RightRightBottom)).EndInit();
            this.scSplit9RightRightBottom.ResumeLayout(false);
            this.scSplit4.Panel1.ResumeLayout(false);
            this.scSplit4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit4)).EndInit();
            this.scSplit4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit4Left)).EndInit();
            this.scSplit4Left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit4Right)).EndInit();
            this.scSplit4Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSplit1)).EndInit();
            this.scSplit1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
