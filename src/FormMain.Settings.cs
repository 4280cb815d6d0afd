/*
 * Moves settings between the tool's window, an XML settings file in the executable's folder, and
 * the per-device data held by a View. LoadXML and SaveXML read and write a serialized SettingData.
 * SaveXML merges only the chosen part into whatever the file already holds. SetHvcf, SetNetwork,
 * SetParameter, SetCustom and SetBulkParameter first reset their controls to blank or default
 * values. They then fill those controls only when the view's device info has been acquired, so a
 * null or unacquired view leaves them empty. SetCustom picks its custom slot from the installation
 * height control that SetParameter fills, and SetCustomToForm decodes a 200-byte working buffer as
 * big-endian fields through GetByteToInt.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using static InstallTool.Program;

namespace InstallTool
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Resets the parameter tab to defaults and then pre-fills the host address with fixed
        /// octets. Any exception is passed to SetErrorMessage instead of leaving the click handler.
        /// </summary>
        private void buttonDefaultParameter_Click(object sender, EventArgs e)
        {
            try
            {
                InitParameterForm();

                // Each octet goes in its own box; InitParameterForm has just blanked all four.
                HOST1textBox.Text = "192";
                HOST2textBox.Text = "168";
                HOST3textBox.Text = "167";
                HOST4textBox.Text = "1";

                // InitParameterForm has just emptied the mask list, so the count here is 0 and
                // both buttons end up enabled. The limits match SetParameter: adding stops at 16
                // masks, and the other mask button stops at 13.
                if (MasklistBox.Items.Count >= 16)
                {
                    buttonMaskAdd.Enabled = false;
                }
                else
                {
                    buttonMaskAdd.Enabled = true;
                }

                if (MasklistBox.Items.Count >= 13)
                {
                    buttonMaskAround.Enabled = false;
                }
                else
                {
                    buttonMaskAround.Enabled = true;
                }

                // Asks the currently selected connected view to refresh its image now that the
                // mask list is empty.
                GetSelctedConnectedView().RefreshImage();

                // Lets the reset values be sent with the update button even though nothing was
                // typed.
                buttonUpdateParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Reads the settings file in the executable's folder into loadData and returns LoadParam's
        /// result. The caller receives the loaded values through the ref argument; this method
        /// resets the parameter controls and device labels instead of filling them.
        /// </summary>
        private bool LoadXML(ref SettingData loadData)
        {
            // SaveXML uses this same path when it is given an empty file name.
            string operateFile = Application.StartupPath + @"\HVC-F_Install.config";

            //画面に保存内容を表示する。
            bool ret = LoadParam(ref loadData, operateFile);

            // Runs after loading, so the form shows defaults and blank labels whether LoadParam
            // succeeded or not.
            InitParameterForm();

            lblIP.Text = string.Empty;
            lblPort.Text = string.Empty;
            lblName.Text = string.Empty;

            return ret;
        }

        /// <summary>
        /// Puts every parameter control back to its default: height 3000, saving time off with 5
        /// preset, default action mode, no masks, blank host, LED off and all four PIR channels on.
        /// Unlike SetParameter, it leaves the mask add buttons and the device labels as they are.
        /// </summary>
        private void InitParameterForm()
        {
            nudInstallationHeight.Value = 3000;
            rdoSavingTimeOFF.Checked = true;
            nudSavingTime.Value = 5;
            rdoActionModeDefault.Checked = true;
            // The selection is cleared before the items are removed, so no selected index points
            // into the emptied list.
            MasklistBox.SelectedIndex = -1;
            MasklistBox.Items.Clear();
            MaskLefttextBox.Text = "";
            MaskToptextBox.Text = "";
            MaskRighttextBox.Text = "";
            MaskBottomtextBox.Text = "";
            // With no masks left, the mask editing controls are disabled.
            SetEnabledMaskListControls(false);
            HOST1textBox.Text = "";
            HOST2textBox.Text = "";
            HOST3textBox.Text = "";
            HOST4textBox.Text = "";
            checkBoxLED.Checked = false;

            chkPIR1.Checked = true;
            chkPIR2.Checked = true;
            chkPIR3.Checked = true;
            chkPIR4.Checked = true;
        }

        /// <summary>
        /// Writes settings to filename, or to the default file in the executable's folder when
        /// filename is empty; a null filename throws at the Equals call. When the file already
        /// exists, kbn picks which part is taken from the form, and the other part is carried over
        /// unchanged from the file.
        /// </summary>
        private void SaveXML(string filename, SaveXMLKbn kbn)
        {
            SettingData settingData = new SettingData();

            //filenameに空文字が渡された場合、デフォルトのファイル名を使用する。
            if (filename.Equals(string.Empty))
            {
                filename = Application.StartupPath + @"\HVC-F_Install.config";
            }

            // One serializer is used both to read the old file and to write the new one.
            XmlSerializer XmlSerial = new XmlSerializer(typeof(SettingData));

            //ファイルが既に存在していた場合。
            if (File.Exists(filename))
            {
                // The existing file is deserialized first so that, for example, saving only the
                // machine list keeps the parameter section stored before. A malformed file makes
                // Deserialize throw, and then nothing is written.
                using (FileStream fs = new FileStream(filename, FileMode.Open))
                {
                    settingData = (SettingData)XmlSerial.Deserialize(fs);

                    // A kbn value other than the three listed changes nothing, so the file is
                    // rewritten with its old content.
                    switch (kbn)
                    {
                        case SaveXMLKbn.Both:
                            {
                                SaveMachineList(ref settingData);

                                SaveParam(ref settingData);

                                break;
                            }
                        case SaveXMLKbn.MachineList:
                            {
                                SaveMachineList(ref settingData);
                                break;
                            }
                        case SaveXMLKbn.Parameter:
                            {
                                SaveParam(ref settingData);
                                break;
                            }
                    }
                }
            }
            else
            {
                // With no file yet there is nothing to keep, so both parts are filled from the
                // form whatever kbn says.
                SaveMachineList(ref settingData);

                SaveParam(ref settingData);
            }

            // Serialize
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                // FileMode.Create creates or truncates the file. The read stream above was closed
                // when its using block ended, so the same path can be opened again for writing.
                XmlSerial.Serialize(fs, settingData);
            }
        }

        /// <summary>
        /// Shows a device's connection state in its grid row: connected when the info was acquired,
        /// connecting when only an IP is set, and disconnected with ID -1 otherwise. When row is
        /// null it is looked up by the view's device ID, and nothing is changed if no row matches.
        /// The delete button is enabled only in the disconnected state.
        /// </summary>
        private void SetHvcf(View view, DataGridViewRow row)
        {
            try
            {
                //行が切り替わっても、Viewが切り替えられないように。
                dataGridView1.CurrentCellChanged -= new EventHandler(dataGridView1_CurrentCellChanged);

                if (view != null)
                {
                    //引数で行情報が渡されていない場合。
                    if (row == null)
                    {
                        // Finds the row by device ID. A null result makes the method return early,
                        // but the finally block still reattaches the cell-changed handler.
                        row = GetDataGridViewRow(view.HvcfInfo.ID);
                    }

                    if (row == null)
                    {
                        return;
                    }

                    // The acquired state is checked first, and it is the only branch that writes
                    // the version cell.
                    if (view.HvcfInfo.IsAcquired)
                    {
                        row.Cells[COL_INDEX_STATUS].Value = COL_STATUS_CONNECTED;
                        row.Cells[COL_INDEX_ID].Value = view.HvcfInfo.ID;
                        row.Cells[COL_INDEX_VERSION_INFO].Value = view.HvcfInfo.Version;
                        buttonHvcfDel.Enabled = false;
                    }
                    else if (!view.HvcfInfo.Connection.IP.Equals(string.Empty))
                    {
                        // An IP without acquired info is shown as connecting, and the version cell
                        // keeps whatever it held before.
                        row.Cells[COL_INDEX_STATUS].Value = COL_STATUS_CONNECTING;
                        row.Cells[COL_INDEX_ID].Value = view.HvcfInfo.ID;
                        buttonHvcfDel.Enabled = false;
                    }
                    else
                    {
                        row.Cells[COL_INDEX_STATUS].Value = COL_STATUS_DISCONNECT;
                        // The ID cell is set to -1 here and in the null-view branch below.
                        row.Cells[COL_INDEX_ID].Value = -1;
                        buttonHvcfDel.Enabled = true;
                    }
                }
                else
                {
                    // A null view gives no ID to look the row up by, so the caller must pass the
                    // row.
                    if (row == null)
                    {
                        return;
                    }

                    row.Cells[COL_INDEX_STATUS].Value = COL_STATUS_DISCONNECT;
                    row.Cells[COL_INDEX_ID].Value = -1;
                    buttonHvcfDel.Enabled = true;
                    return;
                }
            }
            finally
            {
                //この処理を書かないと、その後行が切り替わることができなくなる。
                dataGridView1.CurrentCellChanged += new EventHandler(dataGridView1_CurrentCellChanged);
            }
        }
        /// <summary>
        /// Blanks all network boxes and disables the group and its update button. It then fills IP,
        /// port, subnet mask and gateway only for a view whose device info was acquired.
        /// </summary>
        private void SetNetwork(View view)
        {
            IP1textBox.Text = "";
            IP2textBox.Text = "";
            IP3textBox.Text = "";
            IP4textBox.Text = "";
            PorttextBox.Text = "";
            SubNetMask1textBox.Text = "";
            SubNetMask2textBox.Text = "";
            SubNetMask3textBox.Text = "";
            SubNetMask4textBox.Text = "";
            Gateway1textBox.Text = "";
            Gateway2textBox.Text = "";
            Gateway3textBox.Text = "";
            Gateway4textBox.Text = "";
            // Disabled first and re-enabled only in the acquired branch below, so a missing or
            // unacquired view leaves no way to send network changes.
            grpNetwork.Enabled = false;
            buttonUpdateNetwork.Enabled = false;

            if (view != null)
            {
                if (view.HvcfInfo.IsAcquired)
                {
                    // The IP string is split on dots, and the four boxes are filled only when
                    // there are at least four parts. Any extra parts after the fourth are ignored,
                    // and an empty or malformed address leaves the boxes blank.
                    string[] ip = view.HvcfInfo.Connection.IP.Split('.');
                    if (ip.Length > 3)
                    {
                        IP1textBox.Text = ip[0];
                        IP2textBox.Text = ip[1];
                        IP3textBox.Text = ip[2];
                        IP4textBox.Text = ip[3];
                    }
                    PorttextBox.Text = view.HvcfInfo.Connection.Port.ToString();

                    // SubnetMask and Gateway are read at indexes 0 to 3, one element per octet, so
                    // each must hold at least four entries.
                    SubNetMask1textBox.Text = view.HvcfInfo.Connection.SubnetMask[0].ToString();
                    SubNetMask2textBox.Text = view.HvcfInfo.Connection.SubnetMask[1].ToString();
                    SubNetMask3textBox.Text = view.HvcfInfo.Connection.SubnetMask[2].ToString();
                    SubNetMask4textBox.Text = view.HvcfInfo.Connection.SubnetMask[3].ToString();

                    Gateway1textBox.Text = view.HvcfInfo.Connection.Gateway[0].ToString();
                    Gateway2textBox.Text = view.HvcfInfo.Connection.Gateway[1].ToString();
                    Gateway3textBox.Text = view.HvcfInfo.Connection.Gateway[2].ToString();
                    Gateway4textBox.Text = view.HvcfInfo.Connection.Gateway[3].ToString();

                    buttonUpdateNetwork.Enabled = true;
                    grpNetwork.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Resets the parameter tab, then loads it from an acquired device: labels, installation
        /// height, action mode, saving time, mask list, host, LED and PIR channels. Finally
        /// SetEnabledParameter runs, and LockParameter receives the acquired flag, which is false
        /// for a null view.
        /// </summary>
        private void SetParameter(View view)
        {
            lblIP.Text = string.Empty;
            lblPort.Text = string.Empty;
            lblName.Text = string.Empty;

            nudInstallationHeight.Value = 3000;
            nudSavingTime.Value = 5;
            rdoSavingTimeOFF.Checked = true;
            rdoActionModeDefault.Checked = true;
            MasklistBox.SelectedIndex = -1;
            MasklistBox.Items.Clear();
            // Both mask buttons start disabled and are re-enabled further down only for an
            // acquired device.
            buttonMaskAdd.Enabled = false;
            buttonMaskAround.Enabled = false;
            SetEnabledMaskListControls(false);
            HOST1textBox.Text = "";
            HOST2textBox.Text = "";
            HOST3textBox.Text = "";
            HOST4textBox.Text = "";
            checkBoxLED.Checked = false;

            chkPIR1.Checked = true;
            chkPIR2.Checked = true;
            chkPIR3.Checked = true;
            chkPIR4.Checked = true;

            if (view != null)
            {
                if (view.HvcfInfo.IsAcquired)
                {
                    lblIP.Text = view.HvcfInfo.Connection.IP;
                    lblPort.Text = view.HvcfInfo.Connection.Port.ToString();
                    lblName.Text = view.HvcfInfo.HVCFName;
                    // The height is also stored in the nowHeight field, which other code in the
                    // form shares.
                    nowHeight = view.HvcfInfo.InstallationHeight;
                    nudInstallationHeight.Value = view.HvcfInfo.InstallationHeight;
                    // Action mode codes 0x00, 0x01, 0x02 and 0x04 select the default, meeting,
                    // passway and custom buttons. Any other code, such as 0x03, falls back to
                    // default.
                    switch (view.HvcfInfo.ActionMode)
                    {
                        case 0x00:
                            {
                                rdoActionModeDefault.Checked = true;
                                break;
                            }
                        case 0x01:
                            {
                                rdoActionModeMeeting.Checked = true;
                                break;
                            }
                        case 0x02:
                            {
                                rdoActionModePassway.Checked = true;
                                break;
                            }
                        case 0x04:
                            {
                                rdoActionModeCustom.Checked = true;
                                break;
                            }
                        default:
                            {
                                rdoActionModeDefault.Checked = true;
                                break;
                            }
                    }
                    // 0xff marks saving time as off and disables the spinner, which keeps the 5
                    // set above. Any other value turns saving time on and shows that value.
                    if (view.HvcfInfo.SavingTime == 0xff)
                    {
                        rdoSavingTimeOFF.Checked = true;
                        nudSavingTime.Enabled = false;
                    }
                    else
                    {
                        rdoSavingTimeON.Checked = true;
                        nudSavingTime.Enabled = true;
                        // The raw byte is read as a signed byte before it becomes the spinner
                        // value.
                        nudSavingTime.Value = (sbyte)view.HvcfInfo.SavingTime;
                    }
                    // A mask slot with -1 on any side is skipped, so the list shows only filled
                    // slots. For example, a slot with left 10 and right -1 is left out.
                    for (ushort count = 0; count < view.HvcfInfo.MaskList.Count(); count++)
                    {
                        if (view.HvcfInfo.MaskList[count].nLeft != -1 &&
                            view.HvcfInfo.MaskList[count].nTop != -1 &&
                            view.HvcfInfo.MaskList[count].nRight != -1 &&
                            view.HvcfInfo.MaskList[count].nBottom != -1)
                        {

                            MasklistBox.Items.Add(maskToString(view.HvcfInfo.MaskList[count]));
                        }
                    }
                    // The first mask is selected so the mask editors have an entry to show.
                    if (MasklistBox.Items.Count > 0)
                    {
                        MasklistBox.SelectedIndex = 0;
                        SetEnabledMaskListControls(true);
                    }
                    // Same limits as the default button: adding is allowed below 16 masks, and the
                    // other mask button below 13.
                    if (MasklistBox.Items.Count < 16) buttonMaskAdd.Enabled = true;

                    if (MasklistBox.Items.Count < 13) buttonMaskAround.Enabled = true;

                    // Host[0] to Host[3] fill the four octet boxes in order.
                    HOST1textBox.Text = view.HvcfInfo.Host[0].ToString();
                    HOST2textBox.Text = view.HvcfInfo.Host[1].ToString();
                    HOST3textBox.Text = view.HvcfInfo.Host[2].ToString();
                    HOST4textBox.Text = view.HvcfInfo.Host[3].ToString();
                    // Only LED value 0x02 checks the box; every other value, 0x01 included, leaves
                    // it unchecked.
                    if (view.HvcfInfo.LED == 0x02)
                    {
                        checkBoxLED.Checked = true;
                    }
                    else
                    {
                        checkBoxLED.Checked = false;
                    }

                    //PIRチャンネル状態の取得
                    byte pCh1 = 0x01;
                    // Each PIR channel is one bit of the PIR byte, with channel 1 in the lowest
                    // bit. For example, PIR 0x05 turns on channels 1 and 3 and leaves 2 and 4 off.
                    byte pCh2 = 0x02;
                    byte pCh3 = 0x04;
                    byte pCh4 = 0x08;

                    // All four boxes are cleared first, replacing the all-on default set above, so
                    // only the set bits end up checked.
                    chkPIR1.Checked = false;
                    chkPIR2.Checked = false;
                    chkPIR3.Checked = false;
                    chkPIR4.Checked = false;

                    if ((view.HvcfInfo.PIR & pCh1) == pCh1)  //PIR-ch1_ON
                    {
                        chkPIR1.Checked = true;
                    }

                    if ((view.HvcfInfo.PIR & pCh2) == pCh2)  //PIR-ch2_ON
                    {
                        chkPIR2.Checked = true;
                    }

                    if ((view.HvcfInfo.PIR & pCh3) == pCh3)  //PIR-ch3_ON
                    {
                        chkPIR3.Checked = true;
                    }

                    if ((view.HvcfInfo.PIR & pCh4) == pCh4)  //PIR-ch4_ON
                    {
                        chkPIR4.Checked = true;
                    }
                }
            }

            // Runs for every view, null included, after the controls hold their final values.
            SetEnabledParameter();

            // A null view is treated as not acquired.
            if (view == null)
            {
                LockParameter(false);
            }
            else
            {
                LockParameter(view.HvcfInfo.IsAcquired);
            }
        }

        /// <summary>
        /// Resets the two custom-settings tabs. For an acquired device it then shows the labels,
        /// the base action mode and the custom values of the height slot chosen from the
        /// installation height. The base mode group and the custom tab control are disabled here;
        /// re-enabling them is left to SetEnabledCustom and LockCustom.
        /// </summary>
        private void SetCustom(View view)
        {
            lblIP2.Text = string.Empty;
            lblPort2.Text = string.Empty;
            lblName2.Text = string.Empty;
            lblIP3.Text = string.Empty;
            lblPort3.Text = string.Empty;
            lblName3.Text = string.Empty;
            // All three base mode buttons start unchecked, so an unknown mode shows none selected.
            rdoBaseActionModeDefault.Checked = false;
            rdoBaseActionModeMeeting.Checked = false;
            rdoBaseActionModePassway.Checked = false;
            txtRetry.Text = string.Empty;
            txtHold.Text = string.Empty;
            txtCalibration.Text = string.Empty;
            txtBaseThreshold.Text = string.Empty;
            txtSizeMin.Text = string.Empty;
            txtWalk.Text = string.Empty;
            txtTracking.Text = string.Empty;
            txtFineMovement.Text = string.Empty;
            txtNewBody.Text = string.Empty;
            txtNotDetectedCount.Text = string.Empty;
            txtBelowArea.Text = string.Empty;
            txtBelowBody.Text = string.Empty;
            txtMarge.Text = string.Empty;
            txtDeleteSize.Text = string.Empty;
            txtMotionAreaLeft.Text = string.Empty;
            txtMotionAreaTop.Text = string.Empty;
            txtMotionAreaRight.Text = string.Empty;
            txtMotionAreaBottom.Text = string.Empty;
            txtMotionSizeMin.Text = string.Empty;
            txtMotionSizeMax.Text = string.Empty;
            txtMotionPitch1.Text = string.Empty;
            txtMotionPitch2.Text = string.Empty;
            txtMotionContractionPixcel0.Text = string.Empty;
            txtMotionContractionPixcel1.Text = string.Empty;
            txtMotionContractionPixcel2.Text = string.Empty;
            txtMotionExpansionPixcel0.Text = string.Empty;
            txtMotionExpansionPixcel1.Text = string.Empty;
            txtMotionExpansionPixcel2.Text = string.Empty;
            txtHumanCount.Text = string.Empty;
            // Index 0 is selected so SetCustomToForm decodes the first human area entry.
            cmbHumanIndex.SelectedIndex = 0;
            txtHumanAreaLeft.Text = string.Empty;
            txtHumanAreaTop.Text = string.Empty;
            txtHumanAreaRight.Text = string.Empty;
            txtHumanAreaBottom.Text = string.Empty;
            txtHumanSizeMin.Text = string.Empty;
            txtHumanSizeMax.Text = string.Empty;
            txtHumanThreshold.Text = string.Empty;

            grpBaseActionMode.Enabled = false;
            tabControl2.Enabled = false;

            if (view != null)
            {
                if (view.HvcfInfo.IsAcquired)
                {
                    lblIP2.Text = view.HvcfInfo.Connection.IP;
                    lblPort2.Text = view.HvcfInfo.Connection.Port.ToString();
                    lblName2.Text = view.HvcfInfo.HVCFName;
                    lblIP3.Text = view.HvcfInfo.Connection.IP;
                    lblPort3.Text = view.HvcfInfo.Connection.Port.ToString();
                    lblName3.Text = view.HvcfInfo.HVCFName;
                    // Only the three enum values select a button; any other value leaves all three
                    // unchecked.
                    switch (view.HvcfInfo.BaseActionMode)
                    {
                        case (Byte)EnumBaseActionMode.Default:
                            rdoBaseActionModeDefault.Checked = true;
                            break;

                        case (Byte)EnumBaseActionMode.Meeting:
                            rdoBaseActionModeMeeting.Checked = true;
                            break;

                        case (Byte)EnumBaseActionMode.Passway:
                            rdoBaseActionModePassway.Checked = true;
                            break;
                    }

                    int index = 0;
                    string heightText = string.Empty;
                    string heightLabel = string.Empty;
                    // The slot comes from the installation height control, which SetParameter
                    // fills from the device. If this runs before SetParameter, it uses whatever
                    // height the control already held. heightText and heightLabel are filled but
                    // not used here.
                    GetCustomHeightIndex(nudInstallationHeight.Value, ref index, ref heightText, ref heightLabel);
                    // Passing true copies the chosen slot's 200 bytes into the working buffer
                    // before decoding.
                    SetCustomToForm(view, index, true);

                    SetEnabledCustom();
                }
            }

            if (view == null)
            {
                LockCustom(false);
            }
            else
            {
                LockCustom(view.HvcfInfo.IsAcquired);
            }
        }

        /// <summary>
        /// Locks or unlocks the bulk parameter controls with the view's acquired and scale-up
        /// flags, or false for both when there is no view.
        /// </summary>
        private void SetBulkParameter(View view)
        {
            if (view == null)
            {
                LockBulkParameter(false, false);
            }
            else
            {
                LockBulkParameter(view.HvcfInfo.IsAcquired, view.HvcfInfo.IsScaleUp);
            }
        }

        /// <summary>
        /// Shows a device's custom values on the custom tab. When isInitialize is true, the 200
        /// bytes of Custom[hightIndex] are first copied into the shared _workCustomSetting buffer;
        /// when false, the buffer is decoded as it stands. The firmware version in the selected
        /// grid row chooses one of three layouts, and then every field is decoded from fixed
        /// offsets in the buffer.
        /// </summary>
        private void SetCustomToForm(View view, int hightIndex, Boolean isInitialize)
        {

            if (isInitialize)
            {
                // The copy covers offsets 0 to 199, where the last field decoded below ends: the
                // human threshold at 180 + 2 * index for index 9.
                for (int count = 0; count < 200; count++)
                {
                    _workCustomSetting[count] = view.HvcfInfo.Custom[hightIndex][count];
                }
            }
            // Ver1.1.1.15404より後 お願いしますV2 と Ver1.1.1.16677 の客先PJ用対応
            string FwVersion = dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString();
            // The version comes from the first selected grid row, so a row must be selected or
            // SelectedRows[0] throws. A positive result from the version check picks the newer
            // layout.
            if (CheckVer1_1_1_15404_Over(FwVersion) > 0)
            {
                // Newer layout: the base threshold moves up, some contraction and dilation boxes
                // are relabeled and moved to hold merge and tracking settings, and most other
                // detection fields are hidden.
                label63.Top = 85;
                txtBaseThreshold.Top = 80;
                label63.Text = (Program.DevLan.Equals("ja")) ? "動体差分閾値 : " : "Motion detection difference threshold :";
                label63.Visible = txtBaseThreshold.Visible = label55.Visible = label56.Visible = label62.Visible = txtHumanThreshold.Visible = true;
                txtMotionContractionPixcel0.Visible = txtMotionContractionPixcel1.Visible = txtMotionContractionPixcel2.Visible = txtMotionExpansionPixcel0.Visible = txtMotionExpansionPixcel1.Visible = true;
                label39.Visible = false;
                txtCalibration.Visible = false;
                label25.Visible = false;
                label30.Visible = false;
                label31.Visible = false;
                label32.Visible = false;
                label33.Visible = false;
                label34.Visible = false;
                label35.Visible = false;
                label36.Visible = false;
                label37.Visible = false;
                label38.Visible = false;
                txtSizeMin.Visible = false;
                txtWalk.Visible = false;
                txtTracking.Visible = false;
                txtFineMovement.Visible = false;
                txtNewBody.Visible = false;
                txtNotDetectedCount.Visible = false;
                txtBelowArea.Visible = false;
                txtBelowBody.Visible = false;
                txtMarge.Visible = false;
                txtDeleteSize.Visible = false;
                label43.Visible = false;
                label47.Visible = false;
                label49.Visible = false;
                label50.Visible = false;
                label51.Visible = false;
                label54.Visible = false;
                txtMotionAreaLeft.Visible = false;
                txtMotionAreaTop.Visible = false;
                txtMotionAreaRight.Visible = false;
                txtMotionAreaBottom.Visible = false;
                txtMotionSizeMin.Visible = false;
                txtMotionSizeMax.Visible = false;
                txtMotionPitch1.Visible = false;
                txtMotionPitch2.Visible = false;
                label55.Text = (Program.DevLan.Equals("ja")) ? "人体マージしきい値設定：" : "Human body merge threshold setting:";
                label55.Left = 15;
                label55.Top = 104;
                label55_2.Text = (Program.DevLan.Equals("ja")) ? "距離比率, 面積比率 Min, Max : " : "Distance ratio, Area ratio Min, Max:";
                label55_2.Visible = true;
                label55_2.Left = 30;
                label55_2.Top = 141;
                // The three contraction boxes sit in one row, 65 pixels apart (220, 285, 350),
                // beside the merge ratio label.
                txtMotionContractionPixcel0.Left = 220;
                txtMotionContractionPixcel0.Top = 137;
                txtMotionContractionPixcel1.Left = 285;
                txtMotionContractionPixcel1.Top = 137;
                txtMotionContractionPixcel2.Left = 350;
                txtMotionContractionPixcel2.Top = 137;
                label56.Text = (Program.DevLan.Equals("ja")) ? "トラッキング距離：" : "Tracking distance:";
                label56.Left = 15;
                label56.Top = 29;
                txtMotionExpansionPixcel0.Left = 220;
                txtMotionExpansionPixcel0.Top = 25;
                label56_2.Text = (Program.DevLan.Equals("ja")) ? "人体検出マージモード：" : "Human body detection merge mode:";
                label56_2.Visible = true;
                label56_2.Left = 15;
                label56_2.Top = 66;
                txtMotionExpansionPixcel1.Left = 220;
                txtMotionExpansionPixcel1.Top = 62;
                label56_3.Text = (Program.DevLan.Equals("ja")) ? "動体検出膨張ピクセル数(2) : " : "Number of dilated pixels for motion detection (2):";
                label56_3.Visible = false;
                label56_3.Left = 15;
                label56_3.Top = 203;
                txtMotionExpansionPixcel2.Left = 220;
                txtMotionExpansionPixcel2.Top = 200;
                txtMotionExpansionPixcel2.Visible = false;
                label58.Visible = false;
                label59.Visible = false;
                label60.Visible = false;
                label57.Visible = false;
                label61.Visible = false;
                txtHumanCount.Visible = false;
                cmbHumanIndex.Visible = false;
                txtHumanAreaLeft.Visible = false;
                txtHumanAreaTop.Visible = false;
                txtHumanAreaRight.Visible = false;
                txtHumanAreaBottom.Visible = false;
                txtHumanSizeMin.Visible = false;
                txtHumanSizeMax.Visible = false;
                label62.Top = 29;
                txtHumanThreshold.Top = 25;
                // When IsDemo is set, an extra note about low thresholds is shown under the human
                // threshold.
                if (IsDemo)
                {
                    label62_2.Text = (Program.DevLan.Equals("ja")) ? "※閾値を2以下に設定した場合、処理時間が1fps以下になる" : "* If the threshold is set to 2 or less, the processing time will be 1 fps or less";
                    label62_2.Left = 15;
                    label62_2.Top = 60;
                    label62_2.Visible = true;
                }
                else
                {
                    label62_2.Visible = false;
                }
            }
            else
            {
                // Older layout: calibration is shown in both sub-cases, and DevStr decides between
                // the full field set and a reduced one.
                label39.Visible = true;
                label39.Top = 83;
                txtCalibration.Visible = true;
                txtCalibration.Top = 80;
                // With "dev", every detection field is shown, and the contraction and dilation
                // labels keep their original meaning.
                if (Program.DevStr.Equals("dev"))
                {
                    label63.Top = 114;
                    txtBaseThreshold.Top = 110;
                    label63.Text = (Program.DevLan.Equals("ja")) ? "ベース閾値 : " : "Base threshold :";
                    label25.Visible = true;
                    label30.Visible = true;
                    label31.Visible = true;
                    label32.Visible = true;
                    label33.Visible = true;
                    label34.Visible = true;
                    label35.Visible = true;
                    label36.Visible = true;
                    label37.Visible = true;
                    label38.Visible = true;
                    txtSizeMin.Visible = true;
                    txtWalk.Visible = true;
                    txtTracking.Visible = true;
                    txtFineMovement.Visible = true;
                    txtNewBody.Visible = true;
                    txtNotDetectedCount.Visible = true;
                    txtBelowArea.Visible = true;
                    txtBelowBody.Visible = true;
                    txtMarge.Visible = true;
                    txtDeleteSize.Visible = true;
                    label43.Visible = true;
                    label47.Visible = true;
                    label49.Visible = true;
                    label50.Visible = true;
                    label51.Visible = true;
                    label54.Visible = true;
                    txtMotionAreaLeft.Visible = true;
                    txtMotionAreaTop.Visible = true;
                    txtMotionAreaRight.Visible = true;
                    txtMotionAreaBottom.Visible = true;
                    txtMotionSizeMin.Visible = true;
                    txtMotionSizeMax.Visible = true;
                    txtMotionPitch1.Visible = true;
                    txtMotionPitch2.Visible = true;
                    label55.Text = (Program.DevLan.Equals("ja")) ? "動体検出収縮ピクセル数(0, 1, 2) : " : "Motion detection contraction pixels (0, 1, 2) :";
                    label55.Left = 15;
                    label55.Top = 203;
                    // The English labels are longer, so the boxes shift 29 pixels right (249
                    // instead of 220) and keep the same 65-pixel spacing.
                    if (Program.DevLan.Equals("ja"))
                    {
                        txtMotionContractionPixcel0.Left = 220;
                        txtMotionContractionPixcel1.Left = 285;
                        txtMotionContractionPixcel2.Left = 350;
                    }
                    else
                    {
                        txtMotionContractionPixcel0.Left = 249;
                        txtMotionContractionPixcel1.Left = 314;
                        txtMotionContractionPixcel2.Left = 379;
                    }
                    txtMotionContractionPixcel0.Top = 200;
                    txtMotionContractionPixcel1.Top = 200;
                    txtMotionContractionPixcel2.Top = 200;
                    label56.Text = (Program.DevLan.Equals("ja")) ? "動体検出膨張ピクセル数(0, 1, 2) : " : "Motion detection dilation pixels (0, 1, 2) :";
                    label56.Left = 15;
                    label56.Top = 233;
                    if (Program.DevLan.Equals("ja"))
                    {
                        txtMotionExpansionPixcel0.Left = 220;
                        txtMotionExpansionPixcel1.Left = 285;
                        txtMotionExpansionPixcel2.Left = 350;
                    }
                    else
                    {
                        txtMotionExpansionPixcel0.Left = 249;
                        txtMotionExpansionPixcel1.Left = 314;
                        txtMotionExpansionPixcel2.Left = 379;
                    }
                    txtMotionExpansionPixcel0.Top = 230;
                    txtMotionExpansionPixcel1.Top = 230;
                    txtMotionExpansionPixcel2.Top = 230;
                    txtMotionExpansionPixcel2.Visible = true;
                    // The extra labels used only by the newer layout are blanked and hidden.
                    label55_2.Text = "";
                    label55_2.Visible = false;
                    label56_2.Text = "";
                    label56_2.Visible = false;
                    label56_3.Text = "";
                    label56_3.Visible = false;
                    label58.Visible = true;
                    label59.Visible = true;
                    label60.Visible = true;
                    label57.Visible = true;
                    label61.Visible = true;
                    txtHumanCount.Visible = true;
                    cmbHumanIndex.Visible = true;
                    txtHumanAreaLeft.Visible = true;
                    txtHumanAreaTop.Visible = true;
                    txtHumanAreaRight.Visible = true;
                    txtHumanAreaBottom.Visible = true;
                    txtHumanSizeMin.Visible = true;
                    txtHumanSizeMax.Visible = true;
                    label62.Top = 173;
                    txtHumanThreshold.Top = 170;
                    label62_2.Visible = false;
                }
                else
                {
                    // Without "dev", every detection field listed here is hidden, the base
                    // threshold included; calibration stays visible from above.
                    label63.Visible = false;
                    txtBaseThreshold.Visible = false;
                    label25.Visible = false;
                    label30.Visible = false;
                    label31.Visible = false;
                    label32.Visible = false;
                    label33.Visible = false;
                    label34.Visible = false;
                    label35.Visible = false;
                    label36.Visible = false;
                    label37.Visible = false;
                    label38.Visible = false;
                    txtSizeMin.Visible = false;
                    txtWalk.Visible = false;
                    txtTracking.Visible = false;
                    txtFineMovement.Visible = false;
                    txtNewBody.Visible = false;
                    txtNotDetectedCount.Visible = false;
                    txtBelowArea.Visible = false;
                    txtBelowBody.Visible = false;
                    txtMarge.Visible = false;
                    txtDeleteSize.Visible = false;
                    label43.Visible = false;
                    label47.Visible = false;
                    label49.Visible = false;
                    label50.Visible = false;
                    label51.Visible = false;
                    label54.Visible = false;
                    txtMotionAreaLeft.Visible = false;
                    txtMotionAreaTop.Visible = false;
                    txtMotionAreaRight.Visible = false;
                    txtMotionAreaBottom.Visible = false;
                    txtMotionSizeMin.Visible = false;
                    txtMotionSizeMax.Visible = false;
                    txtMotionPitch1.Visible = false;
                    txtMotionPitch2.Visible = false;
                    label55.Visible = false;
                    txtMotionContractionPixcel0.Visible = false;
                    txtMotionContractionPixcel1.Visible = false;
                    txtMotionContractionPixcel2.Visible = false;
                    label56.Visible = false;
                    txtMotionExpansionPixcel0.Visible = false;
                    txtMotionExpansionPixcel1.Visible = false;
                    txtMotionExpansionPixcel2.Visible = false;
                    label58.Visible = false;
                    label59.Visible = false;
                    label60.Visible = false;
                    label57.Visible = false;
                    label61.Visible = false;
                    txtHumanCount.Visible = false;
                    cmbHumanIndex.Visible = false;
                    txtHumanAreaLeft.Visible = false;
                    txtHumanAreaTop.Visible = false;
                    txtHumanAreaRight.Visible = false;
                    txtHumanAreaBottom.Visible = false;
                    txtHumanSizeMin.Visible = false;
                    txtHumanSizeMax.Visible = false;
                    label62.Visible = false;
                    txtHumanThreshold.Visible = false;
                }
            }

            // Every field is read at a fixed byte offset as a big-endian value, 2 bytes wide
            // unless noted. Hold sits at offset 2.
            txtHold.Text = GetByteToInt(_workCustomSetting, 2, 2).ToString();
            // Ver1.1.1.15404より後 お願いしますV2 と Ver1.1.1.16677 の客先PJ用対応
            if (CheckVer1_1_1_15404_Over(FwVersion) > 0)
            {
                // In the newer layout, retry mirrors hold and cannot be edited, and the human
                // index selector is disabled, so the index cannot be changed here.
                txtRetry.Text = txtHold.Text;
                txtRetry.Enabled = false;
                cmbHumanIndex.Enabled = false;
            }
            else
            {
                // Retry occupies offsets 0 and 1.
                txtRetry.Text = GetByteToInt(_workCustomSetting, 0, 2).ToString();
                txtRetry.Enabled = true;
                cmbHumanIndex.Enabled = true;
            }
            txtCalibration.Text = GetByteToInt(_workCustomSetting, 4, 2).ToString();
            txtBaseThreshold.Text = GetByteToInt(_workCustomSetting, 6, 2).ToString();
            txtSizeMin.Text = GetByteToInt(_workCustomSetting, 8, 2).ToString();
            txtWalk.Text = GetByteToInt(_workCustomSetting, 10, 2).ToString();
            txtTracking.Text = GetByteToInt(_workCustomSetting, 12, 2).ToString();
            txtFineMovement.Text = GetByteToInt(_workCustomSetting, 14, 2).ToString();
            txtNewBody.Text = GetByteToInt(_workCustomSetting, 16, 2).ToString();
            // The not-detected count is the only 4-byte field, at offsets 18 to 21, which is why
            // the next field starts at 22.
            txtNotDetectedCount.Text = GetByteToInt(_workCustomSetting, 18, 4).ToString();
            txtBelowArea.Text = GetByteToInt(_workCustomSetting, 22, 2).ToString();
            txtBelowBody.Text = GetByteToInt(_workCustomSetting, 24, 2).ToString();
            txtMarge.Text = GetByteToInt(_workCustomSetting, 26, 2).ToString();
            txtDeleteSize.Text = GetByteToInt(_workCustomSetting, 28, 2).ToString();
            txtMotionAreaLeft.Text = GetByteToInt(_workCustomSetting, 30, 2).ToString();
            txtMotionAreaTop.Text = GetByteToInt(_workCustomSetting, 32, 2).ToString();
            txtMotionAreaRight.Text = GetByteToInt(_workCustomSetting, 34, 2).ToString();
            txtMotionAreaBottom.Text = GetByteToInt(_workCustomSetting, 36, 2).ToString();
            txtMotionSizeMin.Text = GetByteToInt(_workCustomSetting, 38, 2).ToString();
            txtMotionSizeMax.Text = GetByteToInt(_workCustomSetting, 40, 2).ToString();
            txtMotionPitch1.Text = GetByteToInt(_workCustomSetting, 42, 2).ToString();
            txtMotionPitch2.Text = GetByteToInt(_workCustomSetting, 44, 2).ToString();
            txtMotionContractionPixcel0.Text = GetByteToInt(_workCustomSetting, 46, 2).ToString();
            txtMotionContractionPixcel1.Text = GetByteToInt(_workCustomSetting, 48, 2).ToString();
            txtMotionContractionPixcel2.Text = GetByteToInt(_workCustomSetting, 50, 2).ToString();
            txtMotionExpansionPixcel0.Text = GetByteToInt(_workCustomSetting, 52, 2).ToString();
            txtMotionExpansionPixcel1.Text = GetByteToInt(_workCustomSetting, 54, 2).ToString();
            txtMotionExpansionPixcel2.Text = GetByteToInt(_workCustomSetting, 56, 2).ToString();
            txtHumanCount.Text = GetByteToInt(_workCustomSetting, 58, 2).ToString();
            // Each human index has an area block of four 2-byte values starting at 60 + 8 * index,
            // plus size min, size max and threshold at 140, 160 and 180 plus 2 * index. For
            // example, index 2 reads its area at 76, 78, 80 and 82 and its threshold at 184. The
            // area blocks fill offsets 60 to 139, so the layout holds ten indexes.
            int humanIndex = cmbHumanIndex.SelectedIndex;
            txtHumanAreaLeft.Text = GetByteToInt(_workCustomSetting, 60 + (8 * humanIndex), 2).ToString();
            txtHumanAreaTop.Text = GetByteToInt(_workCustomSetting, 62 + (8 * humanIndex), 2).ToString();
            txtHumanAreaRight.Text = GetByteToInt(_workCustomSetting, 64 + (8 * humanIndex), 2).ToString();
            txtHumanAreaBottom.Text = GetByteToInt(_workCustomSetting, 66 + (8 * humanIndex), 2).ToString();
            txtHumanSizeMin.Text = GetByteToInt(_workCustomSetting, 140 + (2 * humanIndex), 2).ToString();
            txtHumanSizeMax.Text = GetByteToInt(_workCustomSetting, 160 + (2 * humanIndex), 2).ToString();
            txtHumanThreshold.Text = GetByteToInt(_workCustomSetting, 180 + (2 * humanIndex), 2).ToString();
        }
        /// <summary>
        /// Builds an int from 1, 2 or 4 bytes of data read big-endian, reversing them into a
        /// little-endian array for BitConverter.ToInt32; this relies on a little-endian host. The
        /// top value of each width becomes -1, and any other length returns 0. start plus length
        /// must stay inside data, or the array index throws.
        /// </summary>
        private int GetByteToInt(byte[] data, int start, int length)
        {
            int ret = 0;
            switch (length)
            {
                case 1:
                    {
                        // A single byte is zero-extended, so 0xff reads as 255 and is then turned
                        // into -1.
                        ret = BitConverter.ToInt32(new byte[] { data[start], 0x00, 0x00, 0x00 }, 0);
                        if (ret == 0xff)
                        {
                            ret = -1;
                        }
                        break;
                    }
                case 2:
                    {
                        // data[start] becomes the high byte. Bytes 0x01, 0x2C give 0x012C = 300,
                        // and 0xFF, 0xFF give 65535, which is turned into -1.
                        ret = BitConverter.ToInt32(new byte[] { data[start + 1], data[start], 0x00, 0x00 }, 0);
                        if (ret == 0xffff)
                        {
                            ret = -1;
                        }
                        break;
                    }

                case 4:
                    {
                        // All four bytes are reversed, so data[start] ends up as the sign byte.
                        // Bytes 0x00 0x00 0x01 0x00 give 256, and four 0xFF bytes already read as
                        // -1 without the check below.
                        ret = BitConverter.ToInt32(new byte[] { data[start + 3], data[start + 2], data[start + 1], data[start] }, 0);
                        if (ret == 0x7fffffff)
                        {
                            ret = -1;
                        }
                        break;
                    }
            }
            return ret;
        }
    }
}
