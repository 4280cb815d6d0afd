/*
 * Manages the device list grid. The grid is bound to a DataTable that is built from the loaded
 * settings. Each row can be linked to one of nine View panels. The constructor reads tuning values
 * from appSettings, and the Load handler rebuilds the grid, disables the editing panels and clears
 * old command logs. Ticking a row's Connect box takes a free View, writes the view number into the
 * row's hidden ID column and starts the view's connection. SetConnectAfter and SetDisConnectAfter
 * use that ID to find the row again. LinkDataGridViewToView then refreshes the editing panels. The
 * search button filters the rows through a shared BindingSource, and the validating handlers check
 * IP, port, name and duplicate IP/port entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace InstallTool
{
    public partial class FormMain : Form
    {
        public ProgressForm progressForm = new ProgressForm();
        public EnumPanelDivisionCount PanelDivisionCount { get; set; } = EnumPanelDivisionCount.Division1;

        /// <summary>
        /// The status texts are fixed per instance by Program.DevLan when the form is created. The
        /// same strings are written into the Status column, offered as filter choices and compared
        /// during search, so all of those places must use these fields.
        /// </summary>
        private string COL_STATUS_CONNECTED = Program.DevLan.Equals("ja") ? "通信" : "Connected";
        private string COL_STATUS_CONNECTING = Program.DevLan.Equals("ja") ? "接続中" : "Connecting";
        private string COL_STATUS_DISCONNECT = Program.DevLan.Equals("ja") ? "切断" : "Disconnect";

        private int nowHeight = 3000;

        private object _lockObject = new object();
        /// <summary>
        /// Serializes LinkDataGridViewToView, so that two calls cannot interleave their commits,
        /// recoloring and panel updates.
        /// </summary>
        private object _lockLinkDataGridViewToView = new object();

        private Point _clickedPoint = new Point(0, 0);
        private string _editIP = string.Empty;
        private int _editPort = 9600;
        private byte[] _workCustomSetting = new byte[200]; 
        /// <summary>
        /// Gives the search its row filter. Its DataSource is reset to the grid's table on every
        /// search click, and LinkDataGridViewToView commits it before reading the grid.
        /// </summary>
        private BindingSource _bindingSource = new BindingSource();
        /// <summary>
        /// Most of the startup configuration is read here, and each value is parsed directly. A
        /// missing key (null on ToString) or text that is not a number throws. All settings after
        /// that point then keep their defaults, and the catch only reports the error. ErrorLogger
        /// is created right after InitializeComponent, so that later failures in this block can be
        /// logged by SetErrorMessage(Exception).
        /// </summary>
        public FormMain()
        {
            try
            {
                InitializeComponent();

                // ログを出力するフォルダ、ファイル名を設定
                string ErrorFolderName = string.Format("{0}/Log/Error", Directory.GetCurrentDirectory());
                // The log file name follows the pattern error_yyyyMMdd.log and takes the current
                // date once, when the form is built.
                string ErrorFileName = string.Format("error_{0}.log", DateTime.Now.ToString("yyyyMMdd"));
                ErrorLogger = new Logger();
                ErrorLogger.SetFilePath(ErrorFolderName, ErrorFileName);

                // The setting is expected to be "R,G,B". For example, "200,230,255" gives
                // Color.FromArgb(200, 230, 255), which is fully opaque. Fewer than three parts
                // throws IndexOutOfRangeException, and non-numeric parts throw FormatException.
                string[] selectedColor = ConfigurationManager.AppSettings["BackColorSelectedView"].ToString().Split(',');
                BackColorSelectedView = System.Drawing.Color.FromArgb(int.Parse(selectedColor[0]), int.Parse(selectedColor[1]), int.Parse(selectedColor[2]));

                string[] droppedColor = ConfigurationManager.AppSettings["BackColorDroppedView"].ToString().Split(',');
                BackColorDroppedView = System.Drawing.Color.FromArgb(int.Parse(droppedColor[0]), int.Parse(droppedColor[1]), int.Parse(droppedColor[2]));

                // These are static, so every FormMain instance and any code reading FormMain sees
                // the values from the last form that was built.
                FormMain.MainThreadWaitTime = int.Parse(ConfigurationManager.AppSettings["MainThreadWaitTime"].ToString());
                FormMain.SocketConnectInitialTimeout = int.Parse(ConfigurationManager.AppSettings["SocketConnectInitialTimeout"].ToString());
                FormMain.SocketConnectTimeout = int.Parse(ConfigurationManager.AppSettings["SocketConnectTimeout"].ToString());
                FormMain.SocketConnectCheckTimeOut = int.Parse(ConfigurationManager.AppSettings["SocketConnectCheckTimeOut"].ToString());
                FormMain.SocketResponseTimeout = int.Parse(ConfigurationManager.AppSettings["SocketResponseTimeout"].ToString());
                // Kept as strings; in this code they serve only as tooltip text, chosen by
                // language below.
                MaxRetryCount = ConfigurationManager.AppSettings["MaxRetryCount"].ToString();
                MaxRetryCountEn = ConfigurationManager.AppSettings["MaxRetryCountEn"].ToString();
                MaxHoldCount = ConfigurationManager.AppSettings["MaxHoldCount"].ToString();
                MaxHoldCountEn = ConfigurationManager.AppSettings["MaxHoldCountEn"].ToString();

                FormMain.SetImageConnectingFlg = int.Parse(ConfigurationManager.AppSettings["SetImageConnectingFlg"].ToString());
                FormMain.ReShootingImageFlg = int.Parse(ConfigurationManager.AppSettings["ReShootingImageFlg"].ToString());
                // Outside the "dev" build, the re-shoot flag is forced to 0 whatever the config
                // says. Its wait time and wait count are still parsed. The network and parameter
                // reboot flags below follow the same rule.
                if (!Program.DevStr.Equals("dev"))
                {
                    FormMain.ReShootingImageFlg = 0;
                }
                FormMain.ReShootingImageWaitTime = int.Parse(ConfigurationManager.AppSettings["ReShootingImageWaitTime"].ToString());
                FormMain.ReShootingImageWaitCount = int.Parse(ConfigurationManager.AppSettings["ReShootingImageWaitCount"].ToString());
                FormMain.ReBootNetworkFlg = int.Parse(ConfigurationManager.AppSettings["ReBootNetworkFlg"].ToString());
                if (!Program.DevStr.Equals("dev"))
                {
                    FormMain.ReBootNetworkFlg = 0;
                }
                FormMain.ReBootNetworkWaitTime = int.Parse(ConfigurationManager.AppSettings["ReBootNetworkWaitTime"].ToString());
                FormMain.ReBootNetworkWaitCount = int.Parse(ConfigurationManager.AppSettings["ReBootNetworkWaitCount"].ToString());
                FormMain.ReBootParameterFlg = int.Parse(ConfigurationManager.AppSettings["ReBootParameterFlg"].ToString());
                if (!Program.DevStr.Equals("dev"))
                {
                    FormMain.ReBootParameterFlg = 0;
                }
                FormMain.ReBootParameterWaitTime = int.Parse(ConfigurationManager.AppSettings["ReBootParameterWaitTime"].ToString());
                FormMain.ReBootParameterWaitCount = int.Parse(ConfigurationManager.AppSettings["ReBootParameterWaitCount"].ToString());

                FormMain.ProgressBarWaitTime = int.Parse(ConfigurationManager.AppSettings["ProgressBarWaitTime"].ToString());

                FormMain.BulkParameterWaitTime = int.Parse(ConfigurationManager.AppSettings["BulkParameterWaitTime"].ToString());
                FormMain.BulkParameterWaitCount = int.Parse(ConfigurationManager.AppSettings["BulkParameterWaitCount"].ToString());

                // Only the exact text "1" turns demo mode on. Values such as "true" or " 1" leave
                // it false.
                FormMain.IsDemo = ConfigurationManager.AppSettings["IsDemo"].ToString() == "1" ? true : false;
                FormMain.DefaultIP = ConfigurationManager.AppSettings["DefaultIP"].ToString();

                // Only the retry and hold tooltips get their text here. The calibration tooltip
                // needs the installation height, so FormMain_Load fills it.
                if (Program.DevLan.Equals("ja"))
                {
                    ttRetry.ToolTipTitle = "最大リトライ回数";
                    ttHold.ToolTipTitle = "最大ホールド数";
                    ttCalibration.ToolTipTitle = "結果座標キャリブレーション係数";
                    // 結果座標キャリブレーション係数のツールチップは画面表示時にセットする
                    ttRetry.SetToolTip(txtRetry, FormMain.MaxRetryCount);
                    ttHold.SetToolTip(txtHold, FormMain.MaxHoldCount);
                }
                else
                {
                    ttRetry.ToolTipTitle = "Maximum number of retries";
                    ttHold.ToolTipTitle = "Maximum number of holds";
                    ttCalibration.ToolTipTitle = "Result coordinate calibration coefficient";
                    // 結果座標キャリブレーション係数のツールチップは画面表示時にセットする
                    ttRetry.SetToolTip(txtRetry, FormMain.MaxRetryCountEn);
                    ttHold.SetToolTip(txtHold, FormMain.MaxHoldCountEn);
                }

                // The nine views are registered in a fixed order. Connect later takes a row's ID
                // from the view's Name by removing "view", so view3 is linked through ID 3.
                _viewList = new List<View>();
                _viewList.Add(this.view1);
                _viewList.Add(this.view2);
                _viewList.Add(this.view3);
                _viewList.Add(this.view4);
                _viewList.Add(this.view5);
                _viewList.Add(this.view6);
                _viewList.Add(this.view7);
                _viewList.Add(this.view8);
                _viewList.Add(this.view9);

                foreach (View view in _viewList)
                {
                    view.OyaForm = this;
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The original form title is saved before any code changes Text.
                defautTitle = this.Text;

                // LoadXML fills loadData through ref, and SetDataGridView then rebuilds the grid
                // from its MachineList.
                SettingData loadData = new SettingData();
                this.LoadXML(ref loadData);

                this.SetDataGridView(loadData);
                // Selects the first device, so a selection exists from the start. With an empty
                // list, no row is selected.
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Rows[0].Selected = true;
                }

                // No device is connected yet, so all editing panels and their update buttons start
                // disabled.
                grpNetwork.Enabled = false;
                panelParameter.Enabled = false;
                panelCustom.Enabled = false;
                buttonUpdateNetwork.Enabled = false;
                buttonUpdateParameter.Enabled = false;
                buttonUpdateCustom.Enabled = false;

                // KeyPreview lets the form receive key events before the focused control does.
                this.KeyPreview = true;

                int index = 0;
                string height = string.Empty;
                string calibration = string.Empty;
                // GetCustomHeightIndex fills index, height and calibration for the current
                // installation height. Only calibration is used here, to set the static
                // coefficient and its tooltip.
                GetCustomHeightIndex(nudInstallationHeight.Value, ref index, ref height, ref calibration);
                FormMain.CalibrationCoefficient = calibration;
                ttCalibration.SetToolTip(txtCalibration, FormMain.CalibrationCoefficient);

                // Layout for zero connections. CellContentClick changes the split as connections
                // are added or removed.
                this.SetSplitView(0);

                // エクスポートファイルの掃除
                try
                {
                    // Every top-level file in Log/Command under the working directory is deleted
                    // at each start, and subfolders are left alone. The inner try means a locked
                    // or undeletable file is only logged and does not abort the rest of the load.
                    string DiretoryPath = string.Format("{0}/Log/Command", Directory.GetCurrentDirectory());
                    if (Directory.Exists(DiretoryPath))
                    {
                        // ディレクトリ情報を生成
                        DirectoryInfo di = new DirectoryInfo(DiretoryPath);

                        foreach (FileInfo f in di.GetFiles())
                        {
                            // ファイル削除
                            f.Delete();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.WriteErrorLog(ex);
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void SetDataGridView(SettingData loadData)
        {
            // Detaches the old source and removes all rows and columns, so that binding the new
            // table creates its columns from scratch.
            dataGridView1.DataSource = null;
            dataGridView1.DataMember = "";
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.MultiSelect = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.RowsDefaultCellStyle.BackColor = SystemColors.Control;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.InactiveCaption;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The columns are added in the same order in both languages, and the grid's columns
            // follow this order. The COL_INDEX_* constants used below index into them. The search
            // filter and the Connect-column check in CellContentClick use the header names, so
            // renaming or reordering a column affects all of these.
            DataTable table = new DataTable("Table");
            if (Program.DevLan.Equals("ja"))
            {
                table.Columns.Add("接続", Type.GetType("System.Boolean"));
                table.Columns.Add("IPアドレス", Type.GetType("System.String"));
                table.Columns.Add("ポート番号", Type.GetType("System.Int32"));
                table.Columns.Add("名称", Type.GetType("System.String"));
                table.Columns.Add("状態", Type.GetType("System.String"));
                table.Columns.Add("ID", Type.GetType("System.Int32"));
                table.Columns.Add("ベース動作モード", Type.GetType("System.Int32"));
                table.Columns.Add("Version", Type.GetType("System.String"));
            }
            else
            {
                table.Columns.Add("Connect", Type.GetType("System.Boolean"));
                table.Columns.Add("IP address", Type.GetType("System.String"));
                table.Columns.Add("Port number", Type.GetType("System.Int32"));
                table.Columns.Add("Name", Type.GetType("System.String"));
                table.Columns.Add("Status", Type.GetType("System.String"));
                table.Columns.Add("ID", Type.GetType("System.Int32"));
                table.Columns.Add("Base action mode", Type.GetType("System.Int32"));
                table.Columns.Add("Version", Type.GetType("System.String"));
            }

            for (int index = 0; index < loadData.MachineList.Count; index++)
            {
                string ipString = string.Format("{0}.{1}.{2}.{3}",
                    loadData.MachineList[index].IP.nIP0, loadData.MachineList[index].IP.nIP1,
                    loadData.MachineList[index].IP.nIP2, loadData.MachineList[index].IP.nIP3);

                // Every row starts unchecked, with status Disconnect and ID -1, meaning no view is
                // assigned. Seven values are given for eight columns, so Version is left as
                // DBNull.
                table.Rows.Add(new object[] { false, ipString, loadData.MachineList[index].Port, loadData.MachineList[index].Name, COL_STATUS_DISCONNECT, -1, loadData.MachineList[index].BaseActionMode });
            }

            dataGridView1.DataSource = table;
            dataGridView1.RowHeadersWidth = 40;
            if (Program.DevLan.Equals("ja"))
            {
                dataGridView1.Columns[COL_INDEX_CONNECT].Width = 40;
                dataGridView1.Columns[COL_INDEX_IP].Width = 90;
                dataGridView1.Columns[COL_INDEX_PORT].Width = 90;
                dataGridView1.Columns[COL_INDEX_NAME].Width = 140;
                dataGridView1.Columns[COL_INDEX_STATUS].Width = 70;
                dataGridView1.Columns[COL_INDEX_ID].Width = 50;
                dataGridView1.Columns[COL_INDEX_BASE_ACTION_MODE].Width = 180;
                dataGridView1.Columns[COL_INDEX_VERSION_INFO].Width = 20;
            }
            else
            {
                dataGridView1.Columns[COL_INDEX_CONNECT].Width = 60;
                dataGridView1.Columns[COL_INDEX_IP].Width = 90;
                dataGridView1.Columns[COL_INDEX_PORT].Width = 90;
                dataGridView1.Columns[COL_INDEX_NAME].Width = 105;
                dataGridView1.Columns[COL_INDEX_STATUS].Width = 85;
                dataGridView1.Columns[COL_INDEX_ID].Width = 50;
                dataGridView1.Columns[COL_INDEX_BASE_ACTION_MODE].Width = 180;
                dataGridView1.Columns[COL_INDEX_VERSION_INFO].Width = 20;
            }
            // ID, base action mode and version stay in the table but are hidden. The ID links a
            // row to its view, and the base mode is copied into the view on connect.
            dataGridView1.Columns[COL_INDEX_ID].Visible = false;
            dataGridView1.Columns[COL_INDEX_BASE_ACTION_MODE].Visible = false;
            dataGridView1.Columns[COL_INDEX_VERSION_INFO].Visible = false;
            // Port numbers are centered.
            dataGridView1.Columns[COL_INDEX_PORT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // All rows start unchecked, so SetReadOnly leaves IP, port and name editable.
            SetReadOnly();

            // Index 0 means "no status filter". Items 1 to 3 are the exact status texts written
            // into rows, and the search compares them with "=".
            if (Program.DevLan.Equals("ja"))
            {
                comboBoxHvcfSearch.Items.Add("全件");
            }
            else
            {
                comboBoxHvcfSearch.Items.Add("All");
            }
            comboBoxHvcfSearch.Items.Add(COL_STATUS_CONNECTED);
            comboBoxHvcfSearch.Items.Add(COL_STATUS_CONNECTING);
            comboBoxHvcfSearch.Items.Add(COL_STATUS_DISCONNECT);
            comboBoxHvcfSearch.SelectedIndex = 0;

            // Sets the delete button for whichever row was selected when the grid was built.
            SetEnableControlsHvcf();
        }

        private void SetReadOnly()
        {
            // A null or checked Connect box locks the row's IP, port and name. Only an unchecked
            // box unlocks them.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell cell = ((DataGridViewCheckBoxCell)row.Cells[COL_INDEX_CONNECT]);
                if (cell.Value == null || (bool)cell.Value == true)
                {
                    SetReadOnlyRow(row, true);
                }
                else
                {
                    SetReadOnlyRow(row, false);
                }
            }
        }

        private void SetReadOnlyRow(DataGridViewRow row, bool isReadOnly)
        {
            // Column 0, the Connect checkbox, is never touched, so it stays clickable. Columns 1
            // to 3 (IP, port, name in the table order) follow isReadOnly. Status and every hidden
            // column from 4 on are always read-only. For example, isReadOnly false makes IP, port
            // and name editable while Status stays locked.
            for (int index = 1; index < dataGridView1.ColumnCount; index++)
            {
                if (index < 4)
                {
                    row.Cells[index].ReadOnly = isReadOnly;
                }
                else
                {
                    row.Cells[index].ReadOnly = true;
                }
            }
        }

        public void SetWarningMessage(string warningMessage, WarningForm.ButtonType type)
        {
            // From a worker thread, Invoke runs the text update on the UI thread and waits for it.
            // The warning dialog is then started on the calling thread in either case.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.MessageTextBox.Text = warningMessage;
                }));
            }
            else
            {
                this.MessageTextBox.Text = warningMessage;
            }

            this.warningDialogInThread(warningMessage, type);
        }

        public void SetErrorMessage(string errorMessage)
        {
            // Same thread handling as SetWarningMessage: the text is set on the UI thread, then
            // the error dialog is raised.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.MessageTextBox.Text = errorMessage;
                }));
            }
            else
            {
                this.MessageTextBox.Text = errorMessage;
            }

            this.errorDialogInThread(errorMessage);
        }

        public void SetErrorMessage(Exception ex)
        {
            // The textbox is skipped once the form is disposed, but the exception is still logged
            // and the dialog still shown. The user sees only the generic unexpected-error text;
            // the exception details go to the log.
            if (this.IsDisposed == false)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.MessageTextBox.Text = ErrorForm.txtErrorUnexpectedError;
                    }));
                }
                else
                {
                    this.MessageTextBox.Text = ErrorForm.txtErrorUnexpectedError;
                }
            }

            // エラーをログ出力
            ErrorLogger.WriteErrorLog(ex);
            this.errorDialogInThread(ErrorForm.txtErrorUnexpectedError);
        }

        /// <summary>
        /// Escapes text for a DataColumn expression LIKE pattern. Brackets, '*' and '%' are wrapped
        /// in brackets so they match literally, and a single quote is doubled to stay inside the
        /// quoted literal. For example, a*b's becomes a[*]b''s.
        /// </summary>
        private static string EscapeFilterLikeValue(string value)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    builder.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    builder.Append("''");
                }
                else
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        private void buttonHvcfSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A BindingSource over a DataTable works on the table's DefaultView, the same view
                // the grid shows. Setting Filter below therefore hides rows in the grid itself.
                this._bindingSource.DataSource = dataGridView1.DataSource;

                string searchCondition = string.Empty;
                // Each non-empty box adds one condition, joined with AND. For example, IP
                // "192.168" and port "10000" give "[IP address] LIKE '%192.168%' AND [Port number]
                // = 10000". The English names contain spaces and need brackets; the Japanese names
                // do not.
                if (IPSearchtextBox.Text.Equals(string.Empty) == false)
                {
                    searchCondition += (searchCondition.Equals(string.Empty)) ? string.Empty : " AND ";
                    if (Program.DevLan.Equals("ja"))
                    {
                        searchCondition += "IPアドレス LIKE '%" + EscapeFilterLikeValue(IPSearchtextBox.Text) + "%'";
                    }
                    else
                    {
                        searchCondition += "[IP address] LIKE '%" + EscapeFilterLikeValue(IPSearchtextBox.Text) + "%'";
                    }
                }
                if (PortHvcfSearchtextBox.Text.Equals(string.Empty) == false)
                {
                    searchCondition += (searchCondition.Equals(string.Empty)) ? string.Empty : " AND ";
                    if (Program.DevLan.Equals("ja"))
                    {
                        // A port that is not a number throws FormatException, which ends in the
                        // generic error dialog. Parsing and reprinting also normalizes input, so
                        // "010000" becomes 10000.
                        searchCondition += "ポート番号 = " + int.Parse(PortHvcfSearchtextBox.Text).ToString();
                    }
                    else
                    {
                        searchCondition += "[Port number] = " + int.Parse(PortHvcfSearchtextBox.Text).ToString();
                    }
                }
                if (NameHvcfSearchtextBox.Text.Equals(string.Empty) == false)
                {
                    searchCondition += (searchCondition.Equals(string.Empty)) ? string.Empty : " AND ";
                    if (Program.DevLan.Equals("ja"))
                    {
                        searchCondition += "名称 LIKE '%" + EscapeFilterLikeValue(NameHvcfSearchtextBox.Text) + "%'";
                    }
                    else
                    {
                        searchCondition += "Name LIKE '%" + EscapeFilterLikeValue(NameHvcfSearchtextBox.Text) + "%'";
                    }
                }
                // Index 0 is "All" and adds no condition. Other items are the fixed status
                // strings, compared exactly.
                if (comboBoxHvcfSearch.SelectedIndex > 0)
                {
                    searchCondition += (searchCondition.Equals(string.Empty)) ? string.Empty : " AND ";
                    if (Program.DevLan.Equals("ja"))
                    {
                        searchCondition += "状態 = '" + comboBoxHvcfSearch.SelectedItem?.ToString() + "'";
                    }
                    else
                    {
                        searchCondition += "Status = '" + comboBoxHvcfSearch.SelectedItem?.ToString() + "'";
                    }
                }

                // The handlers are unhooked while the filter changes. The grid's rows and current
                // cell shift as rows are hidden, and this keeps the relinking and duplicate-check
                // handlers out of that update. They are hooked back immediately after.
                this.dataGridView1.CurrentCellChanged -= new System.EventHandler(this.dataGridView1_CurrentCellChanged);
                this.dataGridView1.RowValidating -= new DataGridViewCellCancelEventHandler(this.dataGridView1_RowValidating);
                this._bindingSource.Filter = searchCondition;
                this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
                this.dataGridView1.RowValidating += new DataGridViewCellCancelEventHandler(dataGridView1_RowValidating);

                // Scans only the rows that pass the new filter. Rows in Connected or Connecting
                // state get their Connect box set back to true, with CellContentClick unhooked
                // around each write.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Cells[COL_INDEX_STATUS].Value.ToString().Equals(this.COL_STATUS_CONNECTED) || row.Cells[COL_INDEX_STATUS].Value.ToString().Equals(this.COL_STATUS_CONNECTING))
                    {
                        this.dataGridView1.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
                        row.Cells[COL_INDEX_CONNECT].Value = true;
                        this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
                    }
                }

                // The row selected after filtering is relinked to its connected view, if it has
                // one.
                var selectedRow = this.dataGridView1.SelectedRows;
                DataGridViewRow selected = null;
                View nowView = null;
                if (selectedRow.Count > 0)
                {
                    selected = selectedRow[0];
                    string ip = selected.Cells[COL_INDEX_IP].Value.ToString();
                    int port = int.Parse(selected.Cells[COL_INDEX_PORT].Value.ToString());
                    nowView = this.GetConnecedView(ip, port);
                    this.LinkDataGridViewToView(selected, nowView);
                }

                // With no selected row, or no connected view for it, network editing is unlocked
                // (false). Otherwise the view's scale-up state decides.
                if (nowView == null)
                {
                    LockNetwork(false);
                }
                else
                {
                    LockNetwork(nowView.HvcfInfo.IsScaleUp);
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative column index means the row header was clicked; nothing is done.
                if (e.ColumnIndex < 0)
                {
                    return;
                }

                // A negative row index is a column-header click, such as sorting, which can change
                // which row is selected. The current selection is relinked, and connection
                // handling is skipped.
                if (e.RowIndex < 0)
                {
                    var selectedRow = this.dataGridView1.SelectedRows;
                    if (selectedRow.Count > 0)
                    {
                        var selected = selectedRow[0];
                        View nowView = this.GetConnecedView(selected.Cells[COL_INDEX_IP].Value.ToString(), int.Parse(selected.Cells[COL_INDEX_PORT].Value.ToString()));
                        this.LinkDataGridViewToView(selected, nowView);
                    }

                    return;
                }
                SetReadOnly();

                // The Connect column is found by its header text, so the name must match what
                // SetDataGridView creates for the current language.
                string checkBoxColumnName = "接続";
                if (!Program.DevLan.Equals("ja")) checkBoxColumnName = "Connect";
                DataGridView dgv = (DataGridView)sender;
                if (dgv.Columns[e.ColumnIndex].Name == checkBoxColumnName)
                {
                    // すぐCheckを反映するためdataGridView1.EndEdit();
                    dataGridView1.EndEdit();

                    // 接続数
                    int connectedCnt = GetConnectedCount();
                    DataGridViewRow row = dgv.Rows[e.RowIndex];
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // connectedCnt is read before Connect or DisConnect runs. When connecting, 10
                    // refuses the request, and 2 or 5 is passed to SetSplitView. When
                    // disconnecting, 1 or 4 is passed. Any other count keeps the current layout.
                    if (chk.Value != null && (bool)chk.Value == true)
                    {
                        // ①Connect押された場合
                        if (connectedCnt == 10)
                        {
                            // The box is unchecked and committed, so it visibly reverts before the
                            // max-connection error appears.
                            chk.Value = false;
                            // すぐCheckを反映するためdataGridView1.EndEdit();
                            dataGridView1.EndEdit();
                            this.SetErrorMessage(ErrorForm.txtErrorMaxConnect);
                            return;
                        }
                        // If no free view is available, Connect leaves the row as it is.
                        this.Connect(row);
                        if (connectedCnt == 2 || connectedCnt == 5)
                        {
                            this.SetSplitView(connectedCnt);
                        }
                    }
                    else
                    {
                        // ②DisConnect押された場合
                        this.DisConnect(row);
                        if (connectedCnt == 1 || connectedCnt == 4)
                        {
                            this.SetSplitView(connectedCnt);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // CancelEdit drops any pending cell value first. EndEdit then closes the editor, so a
            // double-click cannot leave a half-edited cell behind.
            dataGridView1.CancelEdit();
            dataGridView1.EndEdit();
        }

        private void Connect(DataGridViewRow row)
        {
            // A view with no active connection is taken. With none free, nothing happens.
            View view = GetDisConnecedView();
            if (view != null)
            {
                // The view's previous connection data is reset before the new target is written
                // into it.
                this.InitHvcfInfo(view);

                string IP = row.Cells[COL_INDEX_IP].Value.ToString();
                int Port = int.Parse(row.Cells[COL_INDEX_PORT].Value.ToString());
                string name = row.Cells[COL_INDEX_NAME].Value.ToString();

                view.HvcfInfo.Connection.IP = IP;
                view.HvcfInfo.Connection.Port = Port;
                view.HvcfInfo.HVCFName = name;
                view.HvcfInfo.HVCFFullName = string.Format("{0}({1})[{2}]", IP, Port, name);
                view.HvcfInfo.BaseActionMode = int.Parse(row.Cells[COL_INDEX_BASE_ACTION_MODE].Value.ToString());
                // The view number from its Name, for example "view7" gives 7. The same number goes
                // into the row's hidden ID column below, which is how GetDataGridViewRow later
                // finds this row.
                view.HvcfInfo.ID = int.Parse(view.Name.Replace("view", ""));

                row.Cells[COL_INDEX_STATUS].Value = COL_STATUS_CONNECTING;
                row.Cells[COL_INDEX_ID].Value = int.Parse(view.Name.Replace("view", ""));

                // Deleting is disabled while a connection is under way.
                this.buttonHvcfDel.Enabled = false;

                // IP, port and name are locked so the target cannot change mid-connection.
                this.SetReadOnlyRow(row, true);
                // The connection is started only after the view and the row are fully set up.
                view.Connect();
            }
        }

        private DataGridViewRow GetDataGridViewRow(int id)
        {
            // Scans only the rows the grid currently shows, that is, those passing the search
            // filter. It returns the first row whose hidden ID equals id, or null. Rows with no
            // view hold -1 and never match a view number.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells[COL_INDEX_ID].Value.Equals(id))
                {
                    return row;
                }
            }

            return null;
        }

        public void SetConnectAfter(bool isSuccess, View view)
        {
            // The row is found through the ID that Connect wrote into it.
            DataGridViewRow row = this.GetDataGridViewRow(view.HvcfInfo.ID);

            // On failure, the box is unchecked and committed, the view is reset to free, and the
            // split is recomputed from the new count.
            if (isSuccess == false)
            {
                row.Cells[COL_INDEX_CONNECT].Value = false;
                dataGridView1.EndEdit();
                this.InitHvcfInfo(view);

                int connectedCnt = this.GetConnectedCount();
                this.SetSplitView(connectedCnt);
            }

            // isInitialize false means the panels are not cleared when this row is not the
            // selected one. This keeps the panels of the device the user is looking at.
            this.LinkDataGridViewToView(row, view, false);
            view.RefreshImage();
        }
        private void InitHvcfInfo(View view)
        {
            // All connection data is replaced. Only the parent splitter panel and the scale-up
            // flag carry over, because they describe where the view sits in the layout.
            SplitterPanel orginalOyaSplitterPanel = view.HvcfInfo.OyaSplitterPanel;
            bool orginalIsScaleUp = view.HvcfInfo.IsScaleUp;
            view.HvcfInfo = new HvcfInfo();
            view.HvcfInfo.OyaSplitterPanel = orginalOyaSplitterPanel;
            view.HvcfInfo.IsScaleUp = orginalIsScaleUp;
        }

        private void DisConnect(DataGridViewRow row)
        {
            // The connected view is found by the row's IP and port. If none matches, an error
            // dialog is shown and nothing is disconnected.
            View view = this.GetConnecedView(row.Cells[COL_INDEX_IP].Value.ToString(), int.Parse(row.Cells[COL_INDEX_PORT].Value.ToString()));
            if (view == null)
            {
                this.errorDialogInThread(ErrorForm.txtErrorDisConnected);
                return;
            }
            view.DisConnect(row);
        }

        /// <summary>
        /// The view is reset before relinking. With isInitialize true and no acquired data left,
        /// the panels are cleared even when this row is selected.
        /// </summary>
        public void SetDisConnectAfter(View view, DataGridViewRow row)
        {
            this.InitHvcfInfo(view);
            this.LinkDataGridViewToView(row, view);
            view.RefreshImage();
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                // FormattedValue is the text being entered, before it is committed. A null value
                // is treated as empty.
                string value = (e.FormattedValue == null) ? string.Empty : e.FormattedValue.ToString();
                switch (e.ColumnIndex)
                {
                    case COL_INDEX_IP:
                        if (value.Equals(string.Empty))
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputNothing, Program.DevLan.Equals("ja") ? "IPアドレス" : "IP address"));
                            // CancelEdit reverts the cell to its old value, and e.Cancel keeps the
                            // edit from being accepted.
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else if (!Regex.IsMatch(value, @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}"))
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputDisabled, Program.DevLan.Equals("ja") ? "IPアドレス" : "IP address"));
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else
                        {
                            IPAddress address;
                            if (IPAddress.TryParse(value, out address) == false)
                            {
                                SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputDisabled, Program.DevLan.Equals("ja") ? "IPアドレス" : "IP address"));
                                dgv.CancelEdit();
                                e.Cancel = true;
                            }
                            else
                            {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Empty);
                            }
                        }
                        break;
                    case COL_INDEX_PORT:
                        if (value.Equals(string.Empty))
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputNothing, Program.DevLan.Equals("ja") ? "ポート番号" : "port number"));
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else if (!Regex.IsMatch(value, @"^[0-9]+$"))
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputNumeric, Program.DevLan.Equals("ja") ? "ポート番号" : "port number"));
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else if (int.Parse(value) < 1024 || 65535 < int.Parse(value))
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, ErrorForm.txtErrorPort);
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Empty);
                        }
                        break;
                    case COL_INDEX_NAME:
                        if (value.Equals(string.Empty))
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputNothing, Program.DevLan.Equals("ja") ? "名称" : "Name"));
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else if (value.Length > 20)
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Format(ErrorForm.txtErrorInputLength, Program.DevLan.Equals("ja") ? "名称" : "Name", 20));
                            dgv.CancelEdit();
                            e.Cancel = true;
                        }
                        else
                        {
                            SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Empty);
                        }
                        break;
                    // Other columns are not validated here; they are either the checkbox or
                    // read-only.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void dataGridView1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;

                // Rows with no IP value are not checked. Otherwise the IP and port pair is
                // compared against the other rows, with this row's own index excluded.
                if (dgv.Rows[e.RowIndex].Cells[COL_INDEX_IP].Value != null)
                {
                    string ip = dgv.Rows[e.RowIndex].Cells[COL_INDEX_IP].Value.ToString();
                    int port = int.Parse(dgv.Rows[e.RowIndex].Cells[COL_INDEX_PORT].Value.ToString());

                    if (this.IsOverlapIpPort(ip, port, e.RowIndex))
                    {
                        SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, ErrorForm.txtErrorIPAdderssOverlap);
                        dgv.CancelEdit();
                        e.Cancel = true;
                    }
                    else
                    {
                        SetErrorMessage(dgv, e.RowIndex, e.ColumnIndex, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                var selectedRow = this.dataGridView1.SelectedRows;
                // With no selected row (for example, after clicking the column headers), nothing
                // is relinked.
                if (selectedRow.Count == 0)
                {
                    // リストの並びをクリックしたとき
                    return;
                }

                // Any failure while reading the selected row is swallowed here and never shown to
                // the user.
                try
                {
                    var selected = selectedRow[0];
                    string ip = selected.Cells[COL_INDEX_IP].Value.ToString();
                    int port = int.Parse(selected.Cells[COL_INDEX_PORT].Value.ToString());
                    View view = this.GetConnecedView(ip, port);
                    this.LinkDataGridViewToView(selected, view);
                }
                catch (Exception)
                {
                    // 目視未接続のチェックつけた直後もここになるためNULLは無視する。行RowIndex、列ColumnIndexをどちらかを＝－1で判断する方法もあるがSelectionChanged／CurrentCellChangedの動作が複雑。
                }
            }
            catch (Exception ex)
            {
                this.SetErrorMessage(ex);
            }
        }

        private void LinkDataGridViewToView(DataGridViewRow row, View view, bool isInitialize = true)
        {
            lock (_lockLinkDataGridViewToView)
            {
                // Both the binding source and the grid commit pending edits first, so that
                // SetReadOnly sees the current checkbox values.
                this._bindingSource.EndEdit();
                dataGridView1.EndEdit();

                SetReadOnly();

                this.ChangeViewBackColor();

                this.SetHvcf(view, row);

                // The panels are filled only when the view has acquired data and the grid's
                // selected row carries that view's ID. For example, when device 3 finishes
                // connecting while row 5 is selected, row 5's panels are untouched.
                bool isSelectedRow = false;
                if (view != null && view.HvcfInfo.IsAcquired)
                {
                    var selectedRow = this.dataGridView1.SelectedRows;
                    if (selectedRow.Count > 0 && selectedRow[0].Cells[COL_INDEX_ID].Value.Equals(view.HvcfInfo.ID))
                    {
                        isSelectedRow = true;
                    }
                }

                if (isSelectedRow)
                {
                    this.SetNetwork(view);
                    this.SetParameter(view);
                    this.SetCustom(view);
                    this.SetBulkParameter(view);
                }
                else
                {
                    // When isInitialize is true, the panels are cleared with null. When it is
                    // false, they keep whatever they showed before.
                    if (isInitialize)
                    {
                        this.SetNetwork(null);
                        this.SetParameter(null);
                        this.SetCustom(null);
                        this.SetBulkParameter(null);
                    }
                }
            }
        }

        private void SetEnableControlsHvcf()
        {
            // Delete is allowed only for a selected device that has no connected view. An empty
            // list or no selection disables it.
            if (this.dataGridView1.Rows.Count == 0)
            {
                this.buttonHvcfDel.Enabled = false;
                return;
            }

            var selectedRow = this.dataGridView1.SelectedRows;
            if (selectedRow.Count == 0)
            {
                this.buttonHvcfDel.Enabled = false;
                return;
            }

            string ip = selectedRow[0].Cells[COL_INDEX_IP].Value.ToString();
            int port = int.Parse(selectedRow[0].Cells[COL_INDEX_PORT].Value.ToString());
            if (this.GetConnecedView(ip, port) == null)
            {
                this.buttonHvcfDel.Enabled = true;
            }
            else
            {
                this.buttonHvcfDel.Enabled = false;
            }
        }

        private void SetEnableControlsHvcf(DataGridViewRow row)
        {
            // Same rule as the parameterless overload, applied to the given row instead of the
            // selection.
            string ip = row.Cells[COL_INDEX_IP].Value.ToString();
            int port = int.Parse(row.Cells[COL_INDEX_PORT].Value.ToString());
            if (this.GetConnecedView(ip, port) == null)
            {
                this.buttonHvcfDel.Enabled = true;
            }
            else
            {
                this.buttonHvcfDel.Enabled = false;
            }
        }
    }
}
