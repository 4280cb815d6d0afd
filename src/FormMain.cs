/*
 * Moves the main window's settings between its controls and XML files, and declares the form's
 * fields. LoadParam deserializes a SettingData file, clamps or defaults its values and writes them
 * into the parameter controls. SaveParam reads those controls back into a new Parameter, and
 * SaveMachineList rebuilds the machine list from the grid's DataTable. LoadBulkParameter applies
 * the same range rules to a standalone Parameter file but leaves the UI alone. Masks and device
 * addresses travel as text through paired format and parse helpers, and two dialog helpers let
 * worker threads show errors and warnings on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace InstallTool
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Static, so every FormMain instance and any other class reaching FormMain.ErrorLogger
        /// share one logger. That logger is set up with the file name ErrorLog.csv.
        /// </summary>
        public static Logger ErrorLogger = new Logger() { fileName = "ErrorLog.csv" };

        /// <summary>
        /// Column positions in the machine-list DataTable behind dataGridView1. SaveMachineList
        /// reads rows through these indices, so they must match the table's column order. Only the
        /// IP, port, name and base-action-mode columns are read when saving.
        /// </summary>
        private const byte COL_INDEX_CONNECT = 0;
        private const byte COL_INDEX_IP = 1;
        private const byte COL_INDEX_PORT = 2;
        private const byte COL_INDEX_NAME = 3;
        private const byte COL_INDEX_STATUS = 4;
        private const byte COL_INDEX_ID = 5;
        private const byte COL_INDEX_BASE_ACTION_MODE = 6;
        private const byte COL_INDEX_VERSION_INFO = 7;       

        /// <summary>
        /// Shared colour for a selected view. BackColorDroppedView below gets no initializer, so it
        /// starts as the default Color value until something assigns it.
        /// </summary>
        public static System.Drawing.Color BackColorSelectedView = Color.FromArgb(224, 255, 255);
        public static System.Drawing.Color BackColorDroppedView;
        private IniFile _iniFile;

        private string defautTitle;
        /// <summary>
        /// File names for the full settings and the bulk parameter set. The first is read as a
        /// SettingData document and the second as a bare Parameter document.
        /// </summary>
        private const string CONFIG_FILE_NAME = "HVC-F_Install.config";
        private const string CONFIG_FILE_NAME_BULK_PARAMETER = "HVC-F_Install_Bulk_Parameter.config";
        #region "定数定義"
      
        #endregion
        #region "フィールド"
        private List<View> _viewList;           //!< Viewリスト
        private bool _isMouseDown;              //!< マウスダウン状態
        private View _dragView;                 //!< ドラッグ中のView
        #endregion

        #region "共通処理"
        
        //==========================================================================
        //!< エラーメッセージ表示(別スレッドから呼び出し)
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private void errorDialogInThread(string text)
        {
            // Controls may only be touched on the thread that created them. When a worker thread
            // calls in, the dialog is built inside Invoke, and the early return keeps it from
            // being built a second time below.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    var dialog = new ErrorForm
                    {
                        Owner = this,
                    };
                    dialog.SetText(text);
                    // Show is modeless. Invoke returns as soon as the dialog is on screen, so the
                    // worker thread does not wait for the user. Focus then hands the keyboard back
                    // to the main form.
                    dialog.Show();
                    this.Focus();
                }));
                return;
            }

            var dialogmain = new ErrorForm
            {
                Owner = this,
            };
            dialogmain.SetText(text);
            dialogmain.Show();
            this.Focus();
        }

        //==========================================================================
        //!< 警告メッセージ表示(別スレッドから呼び出し)
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private DialogResult warningDialogInThread(string text, WarningForm.ButtonType type)
        {
            // Stays None only if no dialog result is ever assigned. Both branches below overwrite
            // it with the value ShowDialog returns.
            DialogResult res = System.Windows.Forms.DialogResult.None;
            if (this.InvokeRequired)
            {
                // Invoke runs the lambda synchronously on the UI thread. ShowDialog is modal, so
                // the calling worker thread blocks here until the user closes the warning. The
                // captured res then carries the chosen button back.
                this.Invoke((Action)(() =>
                {
                    var dialog = new WarningForm(type)
                    {
                        Owner = this,
                    };
                    dialog.SetText(text);
                    res = dialog.ShowDialog();
                }));
            }
            else
            {
                var dialogmain = new WarningForm(type)
                {
                    Owner = this,
                };
                dialogmain.SetText(text);
                res = dialogmain.ShowDialog();
            }

            return res;
        }

        //==========================================================================
        //!< IPと文字を結合して文字列返却
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private string ipToString(stIP ip, int nPort, string strName)
        {
            string strRes = "";
            strRes = strRes + ip.nIP0.ToString() + ".";
            strRes = strRes + ip.nIP1.ToString() + ".";
            strRes = strRes + ip.nIP2.ToString() + ".";
            strRes = strRes + ip.nIP3.ToString() + "(";
            strRes = strRes + nPort.ToString() + ")[";
            strRes = strRes + strName + "]";
            return strRes;
        }

        //==========================================================================
        //!< 文字列からIP、ポート、名前を取得
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private stIP ipFromString(string strIP, ref int nPort, ref string strName)
        {
            // Peels the text apart left to right. Each step finds the next delimiter ('.', '.',
            // '.', '(', ')', '[', ']'), parses the piece before it and drops everything through
            // that delimiter. Port and name come back through the ref parameters. If a delimiter
            // is missing, IndexOf returns -1 and Substring throws. A part that is not a number
            // makes int.Parse throw.
            stIP ipRes;

            int index = strIP.IndexOf(".");
            ipRes.nIP0 = int.Parse(strIP.Substring(0, index));
            strIP = strIP.Substring(index + 1);

            index = strIP.IndexOf(".");
            ipRes.nIP1 = int.Parse(strIP.Substring(0, index));
            strIP = strIP.Substring(index + 1);

            index = strIP.IndexOf(".");
            ipRes.nIP2 = int.Parse(strIP.Substring(0, index));
            strIP = strIP.Substring(index + 1);

            index = strIP.IndexOf("(");
            ipRes.nIP3 = int.Parse(strIP.Substring(0, index));
            strIP = strIP.Substring(index + 1);

            index = strIP.IndexOf(")");
            nPort = int.Parse(strIP.Substring(0, index));
            strIP = strIP.Substring(index + 1);

            // The text between ')' and '[' is discarded. Only what sits inside the brackets
            // becomes the name.
            index = strIP.IndexOf("[");
            strIP = strIP.Substring(index + 1);

            index = strIP.IndexOf("]");
            strName = strIP.Substring(0, index).ToString();

            return ipRes;
        }

        //==========================================================================
        //!< 文字返却
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private string maskToString(stMask mask)
        {
            // Formats a mask as (left,top)-(right,bottom). For example, 10,20,300,400 gives
            // "(10,20)-(300,400)". maskFromString reads this exact layout back.
            return "(" + mask.nLeft.ToString() + "," + mask.nTop.ToString() + ")" + "-(" + mask.nRight.ToString() + "," + mask.nBottom.ToString() + ")";
        }

        //==========================================================================
        //!< 文字列からマスク取得
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private stMask maskFromString(string strMask)
        {
            // Walks the "(l,t)-(r,b)" text. It skips the opening '(' and reads left up to ','. It
            // reads top up to the three-character ")-(" separator, so it jumps ahead by 3. Then it
            // reads right up to ',' and bottom up to the closing ')'. With "(10,20)-(300,400)"
            // this yields 10, 20, 300 and 400.
            stMask mask = new stMask();

            int index = strMask.IndexOf("(");
            strMask = strMask.Substring(index + 1);
            index = strMask.IndexOf(",");
            mask.nLeft = int.Parse(strMask.Substring(0, index));
            strMask = strMask.Substring(index + 1);
            index = strMask.IndexOf(")-(");
            mask.nTop = int.Parse(strMask.Substring(0, index));
            strMask = strMask.Substring(index + 3);
            index = strMask.IndexOf(",");
            mask.nRight = int.Parse(strMask.Substring(0, index));
            strMask = strMask.Substring(index + 1);
            index = strMask.IndexOf(")");
            mask.nBottom = int.Parse(strMask.Substring(0, index));

            return mask;
        }

        //==========================================================================
        //!< パラメ取得
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private bool LoadParam(ref SettingData loadData, string filename)
        {
            // If the file is missing, the method returns false and leaves both loadData and every
            // control untouched. Errors from opening or deserializing the file are not caught here
            // and pass to the caller.
            if (!File.Exists(filename))
            {
                return false;
            }

            var seri = new XmlSerializer(typeof(SettingData));
            using (var sr = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                loadData = (SettingData)seri.Deserialize(sr);
            }

            // Clamps the height into 2500..5000 in the data itself, before it reaches the numeric
            // control. For example, 6000 is stored and shown as 5000.
            if (loadData.Parameter.nInstallationHeight < 2500)
            {
               loadData.Parameter.nInstallationHeight = 2500;
            }
            if (loadData.Parameter.nInstallationHeight > 5000)
            {
               loadData.Parameter.nInstallationHeight = 5000;
            }
            nudInstallationHeight.Value = loadData.Parameter.nInstallationHeight;

            // The value 255 is the marker for the OFF radio button. In that case the numeric box
            // is disabled and reset to 5, and SaveParam writes 255 back whenever OFF is checked.
            // Any other value turns ON and is clamped into 1..30 for display only, without
            // changing loadData.
            if (loadData.Parameter.nSavingTime == 255)
            {
                rdoSavingTimeOFF.Checked = true;
                nudSavingTime.Enabled = false;
                nudSavingTime.Value = 5;
            }
            else
            {
                if (loadData.Parameter.nSavingTime < 1)
                {
                    rdoSavingTimeON.Checked = true;
                    nudSavingTime.Enabled = true;
                    nudSavingTime.Value = 1;
                }
                else if (loadData.Parameter.nSavingTime > 30)
                {
                    rdoSavingTimeON.Checked = true;
                    nudSavingTime.Enabled = true;
                    nudSavingTime.Value = 30;
                }
                else
                {
                    rdoSavingTimeON.Checked = true;
                    nudSavingTime.Enabled = true;
                    nudSavingTime.Value = loadData.Parameter.nSavingTime;
                }
            }

            // Action modes 0, 1, 2 and 4 each select one radio button. Any other value, including
            // 3, falls back to the default button. SaveParam maps the same buttons back to the
            // same numbers.
            switch (loadData.Parameter.nActionMode)
            {
                case 0:
                    rdoActionModeDefault.Checked = true;
                    break;
                case 1:
                    rdoActionModeMeeting.Checked = true;
                    break;
                case 2:
                    rdoActionModePassway.Checked = true;
                    break;
                case 4:
                    rdoActionModeCustom.Checked = true;
                    break;
                default:
                    rdoActionModeDefault.Checked = true;
                    break;
            }

            // Rebuilds the mask list from the first nNumMaskList array entries. An entry with any
            // edge outside 0..719 is skipped without notice. The loop ends once the entry at index
            // 15 has been added.
            MasklistBox.Items.Clear();
            for (int x = 0; x < loadData.Parameter.nNumMaskList; x++)
            {
                stMask mask = loadData.Parameter.MaskList[x];
                if (mask.nLeft >= 0 && mask.nTop >= 0 && mask.nRight >= 0 && mask.nBottom >= 0 && mask.nLeft <= 719 && mask.nTop <= 719 && mask.nRight <= 719 && mask.nBottom <= 719)
                {
                    string strMask = maskToString(mask);
                    MasklistBox.Items.Add(strMask);
                    //最大16個
                    if (x == 15)
                    {
                        break;
                    }
                }
            }
            // Starts with no row selected.
            MasklistBox.SelectedIndex = -1;

            // An all-zero host counts as unset and is shown as a fixed default address. SaveParam
            // also writes all zeros when the host boxes cannot be parsed, so on the next load an
            // unparsable host comes back as that default.
            if (loadData.Parameter.Host.nIP0 == 0 && loadData.Parameter.Host.nIP1 == 0 && loadData.Parameter.Host.nIP2 == 0 && loadData.Parameter.Host.nIP3 == 0)
            {
                this.HOST1textBox.Text = "192";
                this.HOST2textBox.Text = "168";
                this.HOST3textBox.Text = "167";
                this.HOST4textBox.Text = "1";
            }
            else
            {
                this.HOST1textBox.Text = loadData.Parameter.Host.nIP0.ToString();
                this.HOST2textBox.Text = loadData.Parameter.Host.nIP1.ToString();
                this.HOST3textBox.Text = loadData.Parameter.Host.nIP2.ToString();
                this.HOST4textBox.Text = loadData.Parameter.Host.nIP3.ToString();
            }

            checkBoxLED.Checked = loadData.Parameter.bLED;

            // Each of the four PIR checkboxes maps to one bit. Bit 0 is chkPIR1 and bit 3 is
            // chkPIR4. SaveParam uses the same masks to rebuild the value.
            byte f1 = 0b00000001;
            byte f2 = 0b00000010;
            byte f3 = 0b00000100;
            byte f4 = 0b00001000;

            // Clamps nPIR into 0..15, the range four bits can hold, before decoding it. For
            // example, 5 (binary 0101) checks chkPIR1 and chkPIR3 and clears the other two.
            if (loadData.Parameter.nPIR < 0)
            {
               loadData.Parameter.nPIR = 0;
            }
            if (loadData.Parameter.nPIR > 15)
            {
               loadData.Parameter.nPIR = 15;
            }
            if ((loadData.Parameter.nPIR & f1) == f1)
            {
                chkPIR1.Checked = true;
            }
            else
            {
                chkPIR1.Checked = false;
            }
            if ((loadData.Parameter.nPIR & f2) == f2)
            {
                chkPIR2.Checked = true;
            }
            else
            {
                chkPIR2.Checked = false;
            }
            if ((loadData.Parameter.nPIR & f3) == f3)
            {
                chkPIR3.Checked = true;
            }
            else
            {
                chkPIR3.Checked = false;
            }
            if ((loadData.Parameter.nPIR & f4) == f4)
            {
                chkPIR4.Checked = true;
            }
            else
            {
                chkPIR4.Checked = false;
            }

             // True tells the caller that the file was read and the controls now show its values.
             return true;
        }

        /// <summary>
        /// Replaces any existing machine list with one HvcF per row of the grid's data source.
        /// DataSource must be a DataTable, or the cast throws. The status, ID and version columns
        /// are not carried over.
        /// </summary>
        private void SaveMachineList(ref SettingData save)
        {
            save.MachineList = new List<HvcF>();
            foreach (DataRow dr in ((DataTable)dataGridView1.DataSource).Rows)
            {
                HvcF hvcf = new HvcF();
                // The IP cell must hold four dot-separated numbers. Fewer parts throw
                // IndexOutOfRangeException, and a part that is not a number makes int.Parse throw.
                // Port and base action mode must also parse as integers.
                string[] ipValue = dr[COL_INDEX_IP].ToString().Split('.');

                hvcf.IP.nIP0 = int.Parse(ipValue[0]);
                hvcf.IP.nIP1 = int.Parse(ipValue[1]);
                hvcf.IP.nIP2 = int.Parse(ipValue[2]);
                hvcf.IP.nIP3 = int.Parse(ipValue[3]);
                hvcf.Port = int.Parse(dr[COL_INDEX_PORT].ToString());
                hvcf.Name = dr[COL_INDEX_NAME].ToString();
                hvcf.BaseActionMode = int.Parse(dr[COL_INDEX_BASE_ACTION_MODE].ToString());

                save.MachineList.Add(hvcf);
            }


        }

        //==========================================================================
        //!< パラメ保存
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private void SaveParam(ref SettingData save)
        {
            // Starts from a new Parameter, so nothing from the previously loaded file survives.
            // Every field comes from the current state of the controls.
            save.Parameter = new Parameter();

            save.Parameter.nInstallationHeight = (int)nudInstallationHeight.Value;

            // The OFF radio is written as the 255 marker that LoadParam recognises. Otherwise the
            // numeric box value is stored.
            if (rdoSavingTimeOFF.Checked)
            {
                save.Parameter.nSavingTime = 255;
            }
            else
            {
                save.Parameter.nSavingTime = (int)nudSavingTime.Value;
            }

            // These checks are independent ifs, so if more than one button were checked, the last
            // matching one wins. Radio buttons in one group normally leave only one checked.
            if (rdoActionModeDefault.Checked)
            {
                save.Parameter.nActionMode = 0;
            }
            if (rdoActionModeMeeting.Checked)
            {
                save.Parameter.nActionMode = 1;
            }
            if (rdoActionModePassway.Checked)
            {
                save.Parameter.nActionMode = 2;
            }
            if (rdoActionModeCustom.Checked)
            {
                save.Parameter.nActionMode = 4;
            }

            // Each list line is parsed back with maskFromString. This relies on every item being
            // the exact string produced by maskToString.
            save.Parameter.nNumMaskList = MasklistBox.Items.Count;
            save.Parameter.MaskList = new stMask[save.Parameter.nNumMaskList];
            for (int x = 0; x < save.Parameter.nNumMaskList; x++)
            {
                save.Parameter.MaskList[x] = maskFromString((string)MasklistBox.Items[x]);
            }
            // byte.Parse accepts only 0..255. Any empty, non-numeric or out-of-range box lands in
            // the catch and zeroes all four octets. This includes octets that were already
            // assigned, so no half-parsed address is kept.
            try
            {
                save.Parameter.Host.nIP0 = byte.Parse(this.HOST1textBox.Text);
                save.Parameter.Host.nIP1 = byte.Parse(this.HOST2textBox.Text);
                save.Parameter.Host.nIP2 = byte.Parse(this.HOST3textBox.Text);
                save.Parameter.Host.nIP3 = byte.Parse(this.HOST4textBox.Text);
            }
            catch
            {
                save.Parameter.Host.nIP0 = 0;
                save.Parameter.Host.nIP1 = 0;
                save.Parameter.Host.nIP2 = 0;
                save.Parameter.Host.nIP3 = 0;
            }

            save.Parameter.bLED = checkBoxLED.Checked;

            byte f1 = 0b00000001;
            byte f2 = 0b00000010;
            byte f3 = 0b00000100;
            byte f4 = 0b00001000;

            // Packs the four checkboxes into a bit field. For example, chkPIR1 and chkPIR4 checked
            // give 0b1001, which is 9.
            int nFlag = 0b00000000;
            if (chkPIR1.Checked)
            {
                nFlag |= f1;
            }
            if (chkPIR2.Checked)
            {
                nFlag |= f2;
            }
            if (chkPIR3.Checked)
            {
                nFlag |= f3;
            }
            if (chkPIR4.Checked)
            {
                nFlag |= f4;
            }
            save.Parameter.nPIR = nFlag;
        }

        //==========================================================================
        //!< パラメ取得
        //
        //  @param       void
        //--------------------------------------------------------------------------
        private void LoadBulkParameter(ref Parameter param, string filename)
        {
            // Follows the same validation rules as LoadParam but works on the Parameter alone and
            // never touches controls. When the file is missing, the method returns and param keeps
            // the value it arrived with.
            if (!File.Exists(filename))
            {
                return;
            }

            var seri = new XmlSerializer(typeof(Parameter));
            using (var sr = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                param = (Parameter)seri.Deserialize(sr);
            }

            if (param.nInstallationHeight < 2500)
            {
                param.nInstallationHeight = 2500;
            }
            if (param.nInstallationHeight > 5000)
            {
                param.nInstallationHeight = 5000;
            }
            // As in LoadParam, 255 is left alone as the OFF marker. Any other value is clamped
            // into 1..30, here written back into the data.
            if (param.nSavingTime != 255)
            {
                if (param.nSavingTime < 1)
                {
                    param.nSavingTime = 1;
                }
                else if (param.nSavingTime > 30)
                {
                    param.nSavingTime = 30;
                }
            }

            // Keeps action modes 0, 1, 2 and 4 and resets any other value to 0.
            switch (param.nActionMode)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 4:
                    break;
                default:
                    param.nActionMode = 0;
                    break;
            }

            // Invalid masks are not removed. Each edge is overwritten with -1, so the array length
            // and nNumMaskList stay unchanged, and later range checks such as LoadParam's 0..719
            // filter reject the entry. The loop reads the array only up to nNumMaskList - 1, so
            // that count must not exceed the array length.
            for (int x = param.nNumMaskList - 1; x >= 0; x--)
            {
                stMask mask = param.MaskList[x];
                if (mask.nLeft < 0 || mask.nTop < 0 || mask.nRight < 0 || mask.nBottom < 0 || mask.nLeft > 719 || mask.nTop > 719 || mask.nRight > 719 || mask.nBottom > 719)
                {
                    mask.nLeft = -1;
                    mask.nTop = -1;
                    mask.nRight = -1;
                    mask.nBottom = -1;
                    param.MaskList[x] = mask;
                }
            }

            // Same rule as LoadParam: an all-zero host is replaced by the fixed default, here
            // stored in the data.
            if (param.Host.nIP0 == 0 && param.Host.nIP1 == 0 && param.Host.nIP2 == 0 && param.Host.nIP3 == 0)
            {
                param.Host.nIP0 = 192;
                param.Host.nIP1 = 168;
                param.Host.nIP2 = 167;
                param.Host.nIP3 = 1;
            }

            // Keeps the PIR value within the four-bit range 0..15.
            if (param.nPIR < 0)
            {
                param.nPIR = 0;
            }
            if (param.nPIR > 15)
            {
                param.nPIR = 15;
            }
        }

        /// <summary>
        /// Lets code outside this form read or set the parameter-edit checkbox without direct
        /// access to the control. The next property does the same for the custom-edit checkbox.
        /// </summary>
        public bool ChkEditParameterChecked
        {
            get { return this.chkEditParameter.Checked; }
            set { this.chkEditParameter.Checked = value; }
        }

        public bool ChkEditCustomChecked
        {
            get { return this.chkEditCustom.Checked; }
            set { this.chkEditCustom.Checked = value; }
        }
        #endregion

        /// <summary>
        /// Humanブロックパラメータ
        /// </summary>
        public static string MaxRetryCount = "リトライ回数,3～20回,「リトライ回数」とは下表の数値をいい、左が最小値、右が最大値です。" +
            "（範囲外の値を入力した場合、入力範囲の上限値または下限値として動作します）";
        /// <summary>
        /// English label paired with the Japanese text above it. Each Japanese string holds three
        /// comma-separated parts: a label, a range and an explanatory note, in that order.
        /// </summary>
        public static string MaxRetryCountEn = "Retry Count";

        public static string MaxHoldCount = "人⇔物ホールド時間,0～10秒,「人⇔物ホールド時間」とは下表の数値をいい、左が最小値、右が最大値です。" +
            "（範囲外の値を入力した場合、入力範囲の上限値または下限値として動作します）";
        public static string MaxHoldCountEn = "Human-Object Transition Hold Time";

        /// <summary>
        /// Baseブロックパラメータ
        /// </summary>
        public static string CalibrationCoefficient = "較正係数,1～200,「較正係数」とは下表の数値をいい、左が最小値、右が最大値です。" +
            "（範囲外の値を入力した場合、入力範囲の上限値または下限値として動作します）";

        #region "機種リスト関連"
        /// <summary>
        /// ネットワーク探索打ち切りフラグ
        /// </summary>
        private bool IsNetworkSearchCancel = false;
        /// <summary>
        /// Starts null and is only assigned elsewhere, so readers must allow for it being unset.
        /// </summary>
        private DataTable _networkSearchTable = null;

        #endregion


        #region "パラメータ設定"
        /// <summary>
        /// Starts at zero.
        /// </summary>
        private int _humanIndex = 0x00;
        #endregion

        #region "コントロール"
        /// <summary>
        /// Container that the designer pattern uses for components such as the tooltips. Disposing
        /// it disposes them.
        /// </summary>
        private IContainer components;
        private TextBox IP3textBox;
        private TextBox IP1textBox;
        private TextBox IP2textBox;
        private TextBox IP4textBox;
        private Label label8;
        private Label label7;
        private Label label6;
        private RadioButton rdoActionModePassway;
        private RadioButton rdoActionModeMeeting;
        private RadioButton rdoActionModeDefault;
        private ListBox MasklistBox;
        private Button buttonUpdateNetwork;
        private Button buttonUpdateParameter;
        private NumericUpDown nudInstallationHeight;
        private TextBox MaskBottomtextBox;
        private TextBox MaskRighttextBox;
        private TextBox MaskLefttextBox;
        private TextBox MaskToptextBox;
        private Button buttonMaskChange;
        private Button buttonMaskAdd;
        private Button buttonMaskDel;
        private Label label17;
        private Label label16;
        private Label label15;
        private TextBox Gateway3textBox;
        private TextBox Gateway1textBox;
        private TextBox Gateway2textBox;
        private TextBox Gateway4textBox;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox SubNetMask3textBox;
        private TextBox SubNetMask1textBox;
        private TextBox SubNetMask2textBox;
        private TextBox SubNetMask4textBox;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox HOST3textBox;
        private TextBox HOST1textBox;
        private TextBox HOST2textBox;
        private TextBox HOST4textBox;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label24;
        private NumericUpDown nudSavingTime;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label29;
        private TextBox PorttextBox;
        private CheckBox checkBoxLED;
        private RadioButton rdoSavingTimeOFF;
        private RadioButton rdoSavingTimeON;
        private Panel panel1;
        private Button buttonDefaultParameter;
        private Button buttonLoadParameter;
        private Button buttonSaveParameter;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private RadioButton rdoActionModeCustom;
        private SplitContainer scSplitBase;
        private SplitContainer scSplit4;
        private SplitContainer scSplit4Left;
        private SplitContainer scSplit4Right;
        private SplitContainer scSplit1;
        private SplitContainer scSplit9;
        private SplitContainer scSplit9Left;
        private SplitContainer scSplit9LeftBottom;
        private SplitContainer scSplit9Right;
        private SplitContainer scSplit9RightCenter;
        private SplitContainer scSplit9RightCenterBottom;
        private SplitContainer scSplit9RightRight;
        private SplitContainer scSplit9RightRightBottom;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label52;
        /// <summary>
        /// Unlike most controls here, this field is public, so other classes can write to the
        /// message box directly. The drag image picture box below is also public.
        /// </summary>
        public TextBox MessageTextBox;
        private GroupBox grpLED;
        private GroupBox grpMask;
        private GroupBox grpHost;
        private GroupBox grpPIR;
        private GroupBox grpActionMode;
        private GroupBox groupBox7;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label lblIP;
        private Label lblPort;
        private Label lblName;
        private GroupBox grpSaveTime;
        private Panel panel4;
        private GroupBox grpHight;
        private Label label48;
        private Panel panelParameter;
        public PictureBox picDragDropImage;
        /// <summary>
        /// The nine View fields are individual controls. _viewList and _dragView above hold
        /// references used for selection and dragging.
        /// </summary>
        private View view9;
        private View view8;
        private View view7;
        private View view6;
        private View view5;
        private View view4;
        private View view3;
        private View view2;
        private View view1;
        private GroupBox grpNetwork;
        private GroupBox groupBox3;
        private Button buttonHvcfDel;
        private Button buttonHvcfAdd;
        private ComboBox comboBoxHvcfSearch;
        private DataGridView dataGridView1;
        private Button buttonHvcfSearch;
        private TextBox NameHvcfSearchtextBox;
        private TextBox IPSearchtextBox;
        private TextBox PortHvcfSearchtextBox;
        private Button buttonSearchNetwork;
        private ProgressBar prgBar;
        private Button buttonSearchNetworkCancel;
        private Button buttonSearchPort;
        private GroupBox groupBox1;
        private CheckBox chkEditParameter;
        private TabPage panelCustom;
        private CheckBox chkEditCustom;
        private GroupBox groupBox2;
        private Label lblName2;
        private Label lblPort2;
        private Label lblIP2;
        private Label label4;
        private Label label5;
        private Label label23;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Panel panel2;
        private RadioButton rdoBaseActionModePassway;
        private RadioButton rdoBaseActionModeDefault;
        private RadioButton rdoBaseActionModeMeeting;
        private Label lblCustomHeightIndex;
        private CheckBox chkPIR4;
        private CheckBox chkPIR3;
        private CheckBox chkPIR2;
        private CheckBox chkPIR1;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private Label label25;
        private TextBox txtWalk;
        private TextBox txtSizeMin;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private TextBox txtTracking;
        private TextBox txtMarge;
        private TextBox txtNotDetectedCount;
        private TextBox txtBelowArea;
        private TextBox txtBelowBody;
        private TextBox txtDeleteSize;
        private TextBox txtNewBody;
        private TextBox txtFineMovement;
        private Label label56;
        private Label label55;
        private Label label54;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label47;
        private TextBox txtMotionSizeMin;
        private Label label43;
        private TextBox txtMotionExpansionPixcel0;
        private TextBox txtMotionAreaLeft;
        private TextBox txtMotionContractionPixcel0;
        private TextBox txtMotionPitch2;
        private TextBox txtMotionPitch1;
        private TextBox txtMotionSizeMax;
        private Label label60;
        private Label label59;
        private Label label58;
        private Label label57;
        private TextBox txtMotionExpansionPixcel2;
        private TextBox txtMotionContractionPixcel2;
        private TextBox txtMotionExpansionPixcel1;
        private TextBox txtMotionContractionPixcel1;
        private TextBox txtMotionAreaRight;
        private TextBox txtMotionAreaBottom;
        private TextBox txtMotionAreaTop;
        private Label label61;
        private Label label62;
        private TextBox txtHumanSizeMin;
        private TextBox txtHumanSizeMax;
        private TextBox txtHumanThreshold;
        private TextBox txtHumanCount;
        private TextBox txtHumanAreaRight;
        private TextBox txtHumanAreaBottom;
        private TextBox txtHumanAreaTop;
        private TextBox txtHumanAreaLeft;
        /// <summary>
        /// Selects which human block set the txtHuman boxes show. _humanIndex holds the current
        /// choice, starting at zero.
        /// </summary>
        private ComboBox cmbHumanIndex;
        private Button buttonUpdateCustom;
        private TextBox txtBaseThreshold;
        private TextBox txtRetry;
        private TextBox txtHold;
        private TextBox txtCalibration;
        private Label label63;
        /// <summary>
        /// One tooltip per custom field. Their texts pair naturally with the retry, hold and
        /// calibration strings declared above.
        /// </summary>
        private ToolTip ttRetry;
        private ToolTip ttHold;
        private ToolTip ttCalibration;
        private GroupBox grpBaseActionMode;
        private Panel panelNetwork;
        private Button buttonMaskAround;
        private TabPage tabPage3;
        private GroupBox groupBox5;
        private Button buttonSaveBulkParameter;
        private Button buttonUpdateBulkParameter;
        private GroupBox groupBox4;
        private Label lblName3;
        private Label lblPort3;
        private Label lblIP3;
        private Label label53;
        private Label label64;
        private Label label65;
        private Panel panelBulkParameter;
        private Label label56_2;
        private Label label55_2;
        private Label label56_3;
        private Label label62_2;
        #endregion

    }
}
