/*
 * Handles the parameter controls of the main form: editing a list of up to 16 mask rectangles,
 * reading the network, height, saving time, action mode, LED and PIR inputs, and writing them into
 * the selected connected view. The update handler checks the host address against the subnet mask
 * and asks for confirmation. Only then does it fill the view's HvcfInfo, disable the editing
 * panels, call LockViews and call UpdateParameter with the selected grid row. Mask entries are
 * kept as strings in MasklistBox, and the four coordinate boxes mirror whichever entry is
 * selected. Changing the height or clicking a base action mode finds a height band and loads a
 * 200-byte custom parameter block from an INI file chosen by the selected row's version text. Most
 * other input handlers only re-enable the update button, so a change is sent only when that button
 * is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Linq;

namespace InstallTool
{
    #region 手動変更
    public partial class FormMain : Form
    {
        /// <summary>
        /// Gathers every value from the controls before touching the view, so any early return
        /// leaves HvcfInfo unchanged. Exceptions that escape the inner address check, such as an
        /// empty selected-row collection, end in SetErrorMessage.
        /// </summary>
        private void buttonUpdateParameter_Click(object sender, EventArgs e)
        {
            try
            {
                // With no connected view selected there is nothing to write to, so the handler
                // stops after the error dialog.
                View view = GetSelctedConnectedView();
                if (view == null)
                {
                    // 画像が選択されていない場合
                    errorDialogInThread(ErrorForm.txtErrorSelectNothing);
                    return;
                }

                // HOST IPアドレスとサブネットマスクのチェック
                try
                {
                    // Parsed separately from hostIP below so that a format error, or a part outside
                    // 0 to 255, is reported here as an address error before the view is changed.
                    stIP iHost = new stIP();
                    stIP iSubnet = new stIP();
                    // byte.Parse throws for non-numeric text and for parts outside 0 to 255, and
                    // the catch below turns either case into the host address error.
                    iHost.nIP0 = byte.Parse(HOST1textBox.Text);
                    iHost.nIP1 = byte.Parse(HOST2textBox.Text);
                    iHost.nIP2 = byte.Parse(HOST3textBox.Text);
                    iHost.nIP3 = byte.Parse(HOST4textBox.Text);
                    // The mask parts go through int.Parse, so any integer text parses here and
                    // only non-numeric text reaches the catch.
                    iSubnet.nIP0 = int.Parse(SubNetMask1textBox.Text);
                    iSubnet.nIP1 = int.Parse(SubNetMask2textBox.Text);
                    iSubnet.nIP2 = int.Parse(SubNetMask3textBox.Text);
                    iSubnet.nIP3 = int.Parse(SubNetMask4textBox.Text);

                    uint uSubnet = (uint)((iSubnet.nIP0 << 24) + (iSubnet.nIP1 << 16) + (iSubnet.nIP2 << 8) + (iSubnet.nIP3 << 0));
                    uint uHost = (uint)((iHost.nIP0 << 24) + (iHost.nIP1 << 16) + (iHost.nIP2 << 8) + (iHost.nIP3 << 0));

                    if ((uHost & uSubnet) == uSubnet || (uHost & uSubnet) == 0)
                    {
                        // ネットワーク部が全ビット1、 又は0だった場合
                        errorDialogInThread(ErrorForm.txtErrorHostnetwork);
                        return;
                    }
                    else if (((uHost | uSubnet) ^ uSubnet) == 0 || ((uHost | uSubnet) ^ uSubnet) == ~uSubnet)
                    {
                        // ホスト部が全ビット1、 又は0だった場合
                        errorDialogInThread(ErrorForm.txtErrorHostHost);
                        return;
                    }
                }
                catch
                {
                    // IPアドレス計算エラー
                    errorDialogInThread(ErrorForm.txtErrorHOSTAdderss);
                    return;
                }

                // The cast drops any fractional part of the control's decimal value.
                int iInstallationHeight = (int)nudInstallationHeight.Value;
                // 0xFF is what is sent when saving time is OFF; the numeric control is read only
                // when ON is selected.
                byte cSavingTime = 0xFF;
                if (rdoSavingTimeOFF.Checked == true)
                {
                    cSavingTime = 0xFF;
                }
                else
                {
                    // Casting through sbyte keeps the low eight bits in two's complement, so 5
                    // becomes 0x05 and -3 would become 0xFD.
                    cSavingTime = (byte)(sbyte)nudSavingTime.Value;
                }
                // The codes are 0x00, 0x01, 0x02 and 0x04. If no radio button is checked the value
                // stays 0x00, and the last true test in this order wins.
                byte cActionMode = 0x00;
                if (rdoActionModeDefault.Checked == true)
                {
                    cActionMode = 0x00;
                }
                if (rdoActionModeMeeting.Checked == true)
                {
                    cActionMode = 0x01;
                }
                if (rdoActionModePassway.Checked == true)
                {
                    cActionMode = 0x02;
                }
                if (rdoActionModeCustom.Checked == true)
                {
                    cActionMode = 0x04;
                }

                //--------------------
                List<stMask> listMask = new List<stMask>();
                // Always builds exactly 16 entries: list entries are parsed in order and the
                // remaining slots keep a default stMask. For example, three list entries give
                // three parsed masks followed by thirteen defaults.
                for (int i = 0; i < 16; i++)
                {
                    stMask mask = new stMask();

                    if (i < MaskListBoxItemCount)
                    {
                        mask = maskFromString(MasklistBox.Items[i].ToString());
                    }
                    listMask.Add(mask);
                }

                //--------------------
                stIP hostIP = new stIP();
                hostIP.nIP0 = int.Parse(HOST1textBox.Text);
                hostIP.nIP1 = int.Parse(HOST2textBox.Text);
                hostIP.nIP2 = int.Parse(HOST3textBox.Text);
                hostIP.nIP3 = int.Parse(HOST4textBox.Text);

                //--------------------
                byte ledTemp = 0;
                // LED is sent as 2 when the box is checked and 0 otherwise.
                if (checkBoxLED.Checked == true)
                {
                    // ON
                    ledTemp = 2;
                }

                // Each PIR check box sets its own bit. Checking PIR1 and PIR3 gives 0x01 | 0x04 =
                // 0x05, and checking none gives 0.
                byte pir1 = 0x01;
                byte pir2 = 0x02;
                byte pir3 = 0x04;
                byte pir4 = 0x08;
                int pirTemp = 0;
                if (chkPIR1.Checked == true)
                {
                    pirTemp |= pir1;
                }
                if (chkPIR2.Checked == true)
                {
                    pirTemp |= pir2;
                }
                if (chkPIR3.Checked == true)
                {
                    pirTemp |= pir3;
                }
                if (chkPIR4.Checked == true)
                {
                    pirTemp |= pir4;
                }

                // 警告ダイアログの表示
                DialogResult warningResult = warningDialogInThread(string.Format(WarningForm.txtWarningUpdateParameterCanncel, view.HvcfInfo.HVCFFullName), WarningForm.ButtonType.OKCancel);
                // The confirmation comes after all values are gathered and before the first write,
                // so Cancel leaves the view exactly as it was.
                if (warningResult == DialogResult.Cancel)
                {
                    return;
                }

                // 表示更新のため
                view.ChkDetect = false;

                // 設置高さを変えた場合、初期値の変更もする
                if (view.HvcfInfo.InstallationHeight != iInstallationHeight)
                {
                    // BaseActionMode is reset to -1 only when the height really changes;
                    // SetUpdateCustomAfter later copies this value into the grid row.
                    view.HvcfInfo.BaseActionMode = -1;
                }

                view.HvcfInfo.InstallationHeight = iInstallationHeight;
                view.HvcfInfo.SavingTime = cSavingTime;
                view.HvcfInfo.ActionMode = cActionMode;
                view.HvcfInfo.MaskList = listMask;
                // The text round trip turns the int parts into bytes. The byte.Parse check above
                // has already rejected parts outside 0 to 255, so these values fit.
                view.HvcfInfo.Host[0] = byte.Parse(hostIP.nIP0.ToString());
                view.HvcfInfo.Host[1] = byte.Parse(hostIP.nIP1.ToString());
                view.HvcfInfo.Host[2] = byte.Parse(hostIP.nIP2.ToString());
                view.HvcfInfo.Host[3] = byte.Parse(hostIP.nIP3.ToString());
                view.HvcfInfo.LED = ledTemp;
                view.HvcfInfo.PIR = (byte)pirTemp;

                // 自動更新ボタンを非活性にする
                buttonUpdateParameter.Enabled = false;
                // Network
                panelNetwork.Enabled = false;
                // Parameter
                panelParameter.Enabled = false;
                // Custom
                panelCustom.Enabled = false;
                // Bulk
                panelBulkParameter.Enabled = false;

                //画像取得ボタンを活性にする
                LockViews(view.HvcfInfo.ID, false);

                // Runs last, after the update button and every editing panel are disabled and
                // LockViews has run, so no further edit can start from this form while the view
                // updates with the first selected grid row.
                view.UpdateParameter(dataGridView1.SelectedRows[0]);
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Appends a default rectangle while keeping the list at 16 entries or fewer. Add is
        /// disabled at 16 and the surround button at 13, because the surround button appends four
        /// entries at once and 12 + 4 reaches the 16 limit.
        /// </summary>
        private void buttonMaskAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (MasklistBox.Items.Count >= 16)
                {
                    // マスク数がいっぱい
                    errorDialogInThread(ErrorForm.txtErrorMaskAll);
                    return;
                }

                string maskText = "(350,350)-(370,370)";

                MasklistBox.Items.Add(maskText);
                // Selecting the new entry changes SelectedIndex, so SelectedIndexChanged fills the
                // four coordinate boxes and redraws the view image.
                MasklistBox.SelectedIndex = MasklistBox.Items.Count - 1;
                SetEnabledMaskListControls(true);

                if (MasklistBox.Items.Count >= 16)
                {
                    buttonMaskAdd.Enabled = false;
                }

                if (MasklistBox.Items.Count >= 13)
                {
                    buttonMaskAround.Enabled = false;
                }

                // Mask edits only mark the form as changed; the masks reach the view when the
                // update button is pressed.
                buttonUpdateParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Validates the four coordinate boxes and replaces the selected entry with the new
        /// rectangle. On a parse error or an out-of-range value, the boxes are refilled from the
        /// stored entry, so the list and the boxes stay consistent.
        /// </summary>
        private void buttonMaskChange_Click(object sender, EventArgs e)
        {
            try
            {
                int index = MasklistBox.SelectedIndex;
                if (index < 0)
                {
                    // マスク未選択
                    errorDialogInThread(ErrorForm.txtErrorMaskSelection);
                    return;
                }

                stMask mask = new stMask();
                try
                {
                    mask.nLeft = int.Parse(MaskLefttextBox.Text);
                    mask.nTop = int.Parse(MaskToptextBox.Text);
                    mask.nRight = int.Parse(MaskRighttextBox.Text);
                    mask.nBottom = int.Parse(MaskBottomtextBox.Text);

                    // Accepted rectangles satisfy 0 <= left <= right < IMAGE_DISP_WIDTH and 0 <=
                    // top <= bottom < IMAGE_DISP_HEIGHT. A one-unit rectangle such as left = right
                    // = 10 still passes.
                    if (mask.nLeft < 0 ||
                        mask.nLeft > mask.nRight ||
                        mask.nRight >= IMAGE_DISP_WIDTH ||
                        mask.nTop < 0 ||
                        mask.nTop > mask.nBottom ||
                        mask.nBottom >= IMAGE_DISP_HEIGHT)
                    {
                        // 値がマイナス
                        errorDialogInThread(ErrorForm.txtErrorMaskValue);
                        // Refilling the boxes from the stored entry throws the rejected input
                        // away, and the list itself is not touched.
                        index = MasklistBox.SelectedIndex;
                        if (index >= 0)
                        {
                            mask = maskFromString((string)MasklistBox.Items[index]);
                            MaskLefttextBox.Text = mask.nLeft.ToString();
                            MaskToptextBox.Text = mask.nTop.ToString();
                            MaskRighttextBox.Text = mask.nRight.ToString();
                            MaskBottomtextBox.Text = mask.nBottom.ToString();
                        }
                        return;
                    }
                }
                catch
                {
                    // 数値変換エラー
                    errorDialogInThread(ErrorForm.txtErrorMaskValue);
                    // Same restore path as above, for text that int.Parse cannot read.
                    index = MasklistBox.SelectedIndex;
                    if (index >= 0)
                    {
                        mask = maskFromString((string)MasklistBox.Items[index]);
                        MaskLefttextBox.Text = mask.nLeft.ToString();
                        MaskToptextBox.Text = mask.nTop.ToString();
                        MaskRighttextBox.Text = mask.nRight.ToString();
                        MaskBottomtextBox.Text = mask.nBottom.ToString();
                    }
                    return;
                }

                string maskText = maskToString(mask);

                // Removing and reinserting at the same index replaces the entry in place. This
                // keeps the order of the masks, which becomes their slot order in the 16-entry
                // list built on update.
                MasklistBox.Items.RemoveAt(index);
                MasklistBox.Items.Insert(index, maskText);
                // Puts the selection back on the replaced entry so the boxes keep showing it.
                MasklistBox.SelectedIndex = index;

                buttonUpdateParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Deletes the selected entry and selects the entry that moved into its place, or the new
        /// last entry when the last one was removed. For example, deleting index 4 of five entries
        /// selects index 3.
        /// </summary>
        private void buttonMaskDel_Click(object sender, EventArgs e)
        {
            try
            {
                int index = MasklistBox.SelectedIndex;
                if (index < 0)
                {
                    // マスク未選択
                    errorDialogInThread(ErrorForm.txtErrorMaskSelection);
                    return;
                }

                MasklistBox.Items.RemoveAt(index);

                // With the list empty there is nothing to show, so the coordinate controls are
                // disabled.
                if (MasklistBox.Items.Count <= 0)
                {
                    MasklistBox.SelectedIndex = -1;
                    SetEnabledMaskListControls(false);
                }
                else
                {
                    if (index >= MasklistBox.Items.Count)
                    {
                        index = MasklistBox.Items.Count - 1;
                    }
                    MasklistBox.SelectedIndex = index;
                    SetEnabledMaskListControls(true);
                }

                // After a removal there is room for at least one more entry, so Add comes back.
                // The surround button needs four free slots, so it returns only at 12 entries or
                // fewer.
                buttonMaskAdd.Enabled = true;

                if (MasklistBox.Items.Count <= 12)
                {
                    buttonMaskAround.Enabled = true;
                }

                buttonUpdateParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Appends four thin rectangles along the sides of a square whose size depends on the
        /// installation height. It is refused when fewer than four of the 16 slots are free.
        /// </summary>
        private void buttonMaskAround_Click(object sender, EventArgs e)
        {
            try
            {
                if (MasklistBox.Items.Count >= 13)
                {
                    // マスク数がいっぱい
                    errorDialogInThread(ErrorForm.txtErrorMaskAround);
                    return;
                }

                // The millimetre value is divided by 1000 as a decimal before conversion, so 2650
                // becomes 2.65.
                double hight = (double)(nudInstallationHeight.Value / 1000);

                // Heights above 2.8 are capped, so the size stops growing there.
                if (2.8 <= hight)
                {
                    hight = 2.8;
                }

                // Linear interpolation minus one: 2.5 gives floor(500 + 0 - 1) = 499, 2.65 gives
                // floor(500 + 110 - 1) = 609, and 2.8 or more gives 719. Heights below 2.5 give
                // sizes under 499.
                int size = (int)Math.Floor(500 + (220 * (hight - 2.50) / (2.8 - 2.50)) - 1);
                string maskFormat = "({0},{1})-({2},{3})";

                // For size 499 the four entries are (0,0)-(1,499), (0,0)-(499,1),
                // (498,0)-(499,499) and (0,498)-(499,499), each two units wide along one side of
                // the square from (0,0) to (size,size).
                MasklistBox.Items.Add(string.Format(maskFormat, 0, 0, 1, size));
                MasklistBox.Items.Add(string.Format(maskFormat, 0, 0, size, 1));
                MasklistBox.Items.Add(string.Format(maskFormat, size - 1, 0, size, size));
                MasklistBox.Items.Add(string.Format(maskFormat, 0, size - 1, size, size));

                // Selecting the last added strip fills the boxes through SelectedIndexChanged and
                // redraws the image.
                MasklistBox.SelectedIndex = MasklistBox.Items.Count - 1;
                SetEnabledMaskListControls(true);

                if (MasklistBox.Items.Count >= 16)
                {
                    buttonMaskAdd.Enabled = false;
                }

                if (MasklistBox.Items.Count >= 13)
                {
                    buttonMaskAround.Enabled = false;
                }

                buttonUpdateParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Keeps the four coordinate boxes in step with the selection, clearing them when nothing
        /// is selected, then redraws the selected view's image so the mask change is visible.
        /// </summary>
        private void MasklistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = MasklistBox.SelectedIndex;
                if (index >= 0)
                {
                    stMask mask = new stMask();

                    // 画像描画
                    mask = maskFromString((string)MasklistBox.Items[index]);
                    MaskLefttextBox.Text = mask.nLeft.ToString();
                    MaskToptextBox.Text = mask.nTop.ToString();
                    MaskRighttextBox.Text = mask.nRight.ToString();
                    MaskBottomtextBox.Text = mask.nBottom.ToString();

                }
                else
                {
                    MaskLefttextBox.Text = "";
                    MaskToptextBox.Text = "";
                    MaskRighttextBox.Text = "";
                    MaskBottomtextBox.Text = "";
                }

                View view = GetSelctedConnectedView();
                if (view != null)
                {
                    view.RefreshImage();
                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Maps a height in millimetres to a band index from 0 to 11, with a label and a
        /// three-value tooltip. Bands are 100 mm wide up to 2999, 200 mm up to 3599, 400 mm for
        /// 3600 to 3999 and 500 mm up to 4999; for example, 3250 falls in 3200 - 3399 and gives
        /// index 6.
        /// </summary>
        private void GetCustomHeightIndex(decimal hight, ref int index, ref string text, ref string tooltip)
        {
            // Runs under _lockObject, so it never overlaps other code that holds the same lock.
            lock (_lockObject)
            {
                if (2500 <= hight && hight <= 2599)
                {
                    // Sit: 158, Mid: 188, Stand: 290
                    text = "0 : 2500 - 2599 [mm]";
                    index = 0;
                    // Only the value "ja" selects the Japanese tooltip; any other language value
                    // gives the English one.
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：158]、[中間：188]、[立ち：290]" : "[Sit: 158], [Mid: 188], [Stand: 290]";
                }
                else if (2600 <= hight && hight <= 2699)
                {
                    // Sit: 150, Mid: 182, Stand: 275
                    text = "1 : 2600 - 2699 [mm]";
                    index = 1;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：150]、[中間：182]、[立ち：275]" : "[Sit: 150], [Mid: 182], [Stand: 275]";
                }
                else if (2700 <= hight && hight <= 2799)
                {
                    // Sit: 143, Mid: 178, Stand: 260
                    text = "2 : 2700 - 2799 [mm]";
                    index = 2;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：143]、[中間：178]、[立ち：260]" : "[Sit: 143], [Mid: 178], [Stand: 260]";
                }
                else if (2800 <= hight && hight <= 2899)
                {
                    // Sit: 137, Mid: 174, Stand: 245
                    text = "3 : 2800 - 2899 [mm]";
                    index = 3;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：137]、[中間：174]、[立ち：245]" : "[Sit: 137], [Mid: 174], [Stand: 245]";
                }
                else if (2900 <= hight && hight <= 2999)
                {
                    // Sit: 132, Mid: 170, Stand: 235
                    text = "4 : 2900 - 2999 [mm]";
                    index = 4;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：132]、[中間：170]、[立ち：235]" : "[Sit: 132], [Mid: 170], [Stand: 235]";
                }
                else if (3000 <= hight && hight <= 3199)
                {
                    // Sit: 128, Mid: 167, Stand: 225
                    text = "5 : 3000 - 3199 [mm]";
                    index = 5;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：128]、[中間：167]、[立ち：225]" : "[Sit: 128], [Mid: 167], [Stand: 225]";
                }
                else if (3200 <= hight && hight <= 3399)
                {
                    // Sit: 122, Mid: 160, Stand: 208
                    text = "6 : 3200 - 3399 [mm]";
                    index = 6;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：122]、[中間：160]、[立ち：208]" : "[Sit: 122], [Mid: 160], [Stand: 208]";
                }
                else if (3400 <= hight && hight <= 3599)
                {
                    // Sit: 117, Mid: 154, Stand: 195
                    text = "7 : 3400 - 3599 [mm]";
                    index = 7;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：117]、[中間：154]、[立ち：195]" : "[Sit: 117], [Mid: 154], [Stand: 195]";
                }
                else if (3600 <= hight && hight <= 3999)
                {
                    // Sit: 113, Mid: 150, Stand: 185
                    text = "8 : 3600 - 3999 [mm]";
                    index = 8;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：113]、[中間：150]、[立ち：185]" : "[Sit: 113], [Mid: 150], [Stand: 185]";
                }
                else if (4000 <= hight && hight <= 4499)
                {
                    // Sit: 108, Mid: 143, Stand: 170
                    text = "9 : 4000 - 4499 [mm]";
                    index = 9;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：108]、[中間：143]、[立ち：170]" : "[Sit: 108], [Mid: 143], [Stand: 170]";
                }
                else if (4500 <= hight && hight <= 4999)
                {
                    // Sit: 105, Mid: 137, Stand: 160
                    text = "10 : 4500 - 4999 [mm]";
                    index = 10;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：105]、[中間：137]、[立ち：160]" : "[Sit: 105], [Mid: 137], [Stand: 160]";
                }
                else
                {
                    // Sit: 104, Mid: 135, Stand: 155
                    text = "11 : 5000 - 5000 [mm]";
                    // Every value not matched above ends here: 5000, and also anything below 2500
                    // or above 5000, gets index 11.
                    index = 11;
                    tooltip = Program.DevLan.Equals("ja") ? "[座り：104]、[中間：135]、[立ち：155]" : "[Sit: 104], [Mid: 135], [Stand: 155]";
                }
            }
        }

        /// <summary>
        /// Copies the view's BaseActionMode into the grid row's base action mode column; after a
        /// height change the parameter update has set it to -1.
        /// </summary>
        public void SetUpdateCustomAfter(DataGridViewRow row, View view)
        {
            row.Cells[COL_INDEX_BASE_ACTION_MODE].Value = view.HvcfInfo.BaseActionMode;
        }
        /// <summary>
        /// A height change marks the parameters as changed, refreshes the band label and
        /// calibration tooltip, stores the band index on the selected view, and reloads the custom
        /// block for the checked base mode.
        /// </summary>
        private void nudInstallationHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                buttonUpdateParameter.Enabled = true;

                // HeightIndexの取得
                int index = 0;
                string text = string.Empty;
                string tooltip = string.Empty;
                GetCustomHeightIndex(nudInstallationHeight.Value, ref index, ref text, ref tooltip);
                lblCustomHeightIndex.Text = text;
                CalibrationCoefficient = tooltip;
                ttCalibration.SetToolTip(txtCalibration, CalibrationCoefficient);

                View view = GetSelctedConnectedView();
                if (view != null)
                {
                    // HeightIndex is written to the view at once, unlike the other parameters,
                    // which wait for the update button.
                    view.HvcfInfo.HeightIndex = index;
                }

                // estimationHeightをCustomIni用に同期する
                if (rdoBaseActionModeDefault.Checked == true)
                {
                    // Only the Default, Meeting and Passway base modes reload custom data here;
                    // with none of them checked nothing is reloaded. An INI value that fails to
                    // parse reaches the catch below.
                    SetCustomIniData(EnumBaseActionMode.Default);
                }

                if (rdoBaseActionModeMeeting.Checked == true)
                {
                    SetCustomIniData(EnumBaseActionMode.Meeting);
                }

                if (rdoBaseActionModePassway.Checked == true)
                {
                    SetCustomIniData(EnumBaseActionMode.Passway);
                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        private void rdoActionModeDefault_CheckedChanged(object sender, EventArgs e)
        {
            //　更新ボタンを活性化する
            buttonUpdateParameter.Enabled = true;
        }

        private void rdoActionModeMeeting_CheckedChanged(object sender, EventArgs e)
        {
            //　更新ボタンを活性化する
            buttonUpdateParameter.Enabled = true;
        }

        private void rdoActionModePassway_CheckedChanged(object sender, EventArgs e)
        {
            //　更新ボタンを活性化する
            buttonUpdateParameter.Enabled = true;
        }

        private void rdoActionModeCustom_CheckedChanged(object sender, EventArgs e)
        {
            //　更新ボタンを活性化する
            buttonUpdateParameter.Enabled = true;
        }

        /// <summary>
        /// Reloads the custom block for this base mode and enables buttonUpdateCustom, which is
        /// separate from the parameter update button.
        /// </summary>
        private void rdoBaseActionModeDefault_Click(object sender, EventArgs e)
        {
            try
            {
                SetCustomIniData(EnumBaseActionMode.Default);
                buttonUpdateCustom.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        private void rdoBaseActionModeMeeting_Click(object sender, EventArgs e)
        {
            try
            {
                SetCustomIniData(EnumBaseActionMode.Meeting);
                buttonUpdateCustom.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }		    
        }

        private void rdoBaseActionModePassway_Click(object sender, EventArgs e)
        {
            try
            {
                SetCustomIniData(EnumBaseActionMode.Passway);
                buttonUpdateCustom.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Finds the height band, refreshes the calibration tooltip, and replaces
        /// _workCustomSetting with the INI values for that band and base mode. It then passes the
        /// band index to SetCustomToForm for the selected view. The enum's numeric value becomes
        /// the section label.
        /// </summary>
        private void SetCustomIniData(EnumBaseActionMode baseActionMode)
        {
            int index = 0;
            string text = string.Empty;
            string tooltip = string.Empty;
            GetCustomHeightIndex(nudInstallationHeight.Value, ref index, ref text, ref tooltip);
            CalibrationCoefficient = tooltip;
            ttCalibration.SetToolTip(txtCalibration, CalibrationCoefficient);
            // GetCustomFromIniFile starts from a copy of the current _workCustomSetting, so this
            // field must already hold at least 200 bytes before the first call.
            _workCustomSetting = GetCustomFromIniFile(index, ((int)baseActionMode).ToString());

            View view = GetSelctedConnectedView();
            // view is null when no connected view is selected, and it is passed on as is.
            SetCustomToForm(view, index ,false);
        }

        /// <summary>
        /// Builds a 200-byte block from the section "INDEX_" + two-digit band + "_OPEMODE_" +
        /// label; band 5 with label "1" reads INDEX_05_OPEMODE_1. Each key must parse as Int32, or
        /// the exception goes back to the calling handler.
        /// </summary>
        private byte[] GetCustomFromIniFile(int index, string label)
        {
            // A positive result from CheckVer1_1_1_15404_Over for the first selected row's version
            // text selects CustomParam_V1_1_1_15404_later.ini; any other result selects
            // CustomParam.ini. _iniFile is replaced on every call.
            if (CheckVer1_1_1_15404_Over(dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0)
            {
                _iniFile = new IniFile("CustomParam_V1_1_1_15404_later.ini");
            }
            else
            {
                _iniFile = new IniFile("CustomParam.ini");
            }

            // Bytes 0-17 hold nine 16-bit fields and 18-21 one 32-bit field. Bytes 22-59 hold
            // nineteen 16-bit fields, 60-139 ten rectangles of four 16-bit values, and 140-159,
            // 160-179 and 180-199 ten 16-bit values each.
            byte[] _customSetting = new byte[200];
            byte[] temp;

            // Copies the first 200 bytes of _workCustomSetting; a shorter array makes this loop
            // throw.
            for (int i = 0; i < 200; i++)
            {
                _customSetting[i] = _workCustomSetting[i];
            }

            // [0 - 499]
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MaxRetryCount")));
            // BitConverter.GetBytes puts the low byte first on little-endian machines such as
            // x86/x64 Windows. Writing temp[1] then temp[0] therefore stores the low 16 bits high
            // byte first: 300 (0x012C) becomes 0x01, 0x2C, and any bits above the lowest 16 are
            // dropped.
            _customSetting[0] = temp[1]; _customSetting[1] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MaxHoldCount")));
            _customSetting[2] = temp[1]; _customSetting[3] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "ResCalibration")));
            _customSetting[4] = temp[1]; _customSetting[5] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BaseThresh")));
            _customSetting[6] = temp[1]; _customSetting[7] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MinHumanSize")));
            _customSetting[8] = temp[1]; _customSetting[9] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "WalkThresh")));
            _customSetting[10] = temp[1]; _customSetting[11] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "TrackingThresh")));
            _customSetting[12] = temp[1]; _customSetting[13] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "SlightMoveThresh")));
            _customSetting[14] = temp[1]; _customSetting[15] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "DetectNewBdThresh")));
            _customSetting[16] = temp[1]; _customSetting[17] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MaxBdRetryCount")));
            // This field keeps all four bytes, highest first: 70000 (0x00011170) becomes 0x00,
            // 0x01, 0x11, 0x70.
            _customSetting[18] = temp[3]; _customSetting[19] = temp[2];
            _customSetting[20] = temp[1]; _customSetting[21] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BelowAreaThresh")));
            _customSetting[22] = temp[1]; _customSetting[23] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BelowBdSizeThresh")));
            _customSetting[24] = temp[1]; _customSetting[25] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "OverlapThresh")));
            _customSetting[26] = temp[1]; _customSetting[27] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "DelSpot")));
            _customSetting[28] = temp[1]; _customSetting[29] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODetectArea_L")));
            _customSetting[30] = temp[1]; _customSetting[31] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODetectArea_T")));
            _customSetting[32] = temp[1]; _customSetting[33] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODetectArea_R")));
            _customSetting[34] = temp[1]; _customSetting[35] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODetectArea_B")));
            _customSetting[36] = temp[1]; _customSetting[37] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOMinSize")));
            _customSetting[38] = temp[1]; _customSetting[39] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOMaxSize")));
            _customSetting[40] = temp[1]; _customSetting[41] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOPitchX1")));
            _customSetting[42] = temp[1]; _customSetting[43] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOPitchX2")));
            _customSetting[44] = temp[1]; _customSetting[45] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOErosionPixel_A")));
            _customSetting[46] = temp[1]; _customSetting[47] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOErosionPixel_B")));
            _customSetting[48] = temp[1]; _customSetting[49] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MOErosionPixel_C")));
            _customSetting[50] = temp[1]; _customSetting[51] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODilationPixel_A")));
            _customSetting[52] = temp[1]; _customSetting[53] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODilationPixel_B")));
            _customSetting[54] = temp[1]; _customSetting[55] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "MODilationPixel_C")));
            _customSetting[56] = temp[1]; _customSetting[57] = temp[0];
            temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "DivAreaNum")));
            _customSetting[58] = temp[1]; _customSetting[59] = temp[0];
            // For area i, the four rectangle values go to bytes 60 + 8i through 67 + 8i. The size
            // and threshold values go to 140 + 2i, 160 + 2i and 180 + 2i, so area 9 ends at bytes
            // 139, 159, 179 and 199, the end of the block.
            for (int i = 0; i < 10; i++)
            {
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDDetectArea_L_" + i)));
                _customSetting[60 + (i * 8)] = temp[1]; _customSetting[61 + (i * 8)] = temp[0];
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDDetectArea_T_" + i)));
                _customSetting[62 + (i * 8)] = temp[1]; _customSetting[63 + (i * 8)] = temp[0];
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDDetectArea_R_" + i)));
                _customSetting[64 + (i * 8)] = temp[1]; _customSetting[65 + (i * 8)] = temp[0];
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDDetectArea_B_" + i)));
                _customSetting[66 + (i * 8)] = temp[1]; _customSetting[67 + (i * 8)] = temp[0];
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDMinSize_" + i)));
                _customSetting[140 + (i * 2)] = temp[1]; _customSetting[141 + (i * 2)] = temp[0];
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDMaxSize_" + i)));
                _customSetting[160 + (i * 2)] = temp[1]; _customSetting[161 + (i * 2)] = temp[0];
                temp = BitConverter.GetBytes(Int32.Parse(_iniFile.Read("INDEX_" + string.Format("{0:D2}", index) + "_OPEMODE_" + label, "BDThresh_" + i)));
                _customSetting[180 + (i * 2)] = temp[1]; _customSetting[181 + (i * 2)] = temp[0];
            }

            return _customSetting;
        }

        /// <summary>
        /// These change handlers only re-enable the parameter update button; the new value is read
        /// when that button is pressed.
        /// </summary>
        private void cmbRetry_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void cmbHold_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void cmbCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }        

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        /// <summary>
        /// ON makes the numeric box usable and OFF disables it. This matches the update handler,
        /// which sends 0xFF and ignores the box when OFF is checked.
        /// </summary>
        private void rdoSavingTimeON_CheckedChanged(object sender, EventArgs e)
        {
            nudSavingTime.Enabled = true;
            buttonUpdateParameter.Enabled = true;
        }

        private void rdoSavingTimeOFF_CheckedChanged(object sender, EventArgs e)
        {
            nudSavingTime.Enabled = false;
            buttonUpdateParameter.Enabled = true;
        }

        /// <summary>
        /// Host text changes only mark the form as changed; the address is checked against the mask
        /// when the update button is pressed.
        /// </summary>
        private void HOST1textBox_TextChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void HOST2textBox_TextChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void HOST3textBox_TextChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void HOST4textBox_TextChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void checkBoxLED_CheckedChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        /// <summary>
        /// A PIR box change only enables the update button; its bit is read in the update handler.
        /// </summary>
        private void chkPIR1_CheckedChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void chkPIR2_CheckedChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void chkPIR3_CheckedChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        private void chkPIR4_CheckedChanged(object sender, EventArgs e)
        {
            buttonUpdateParameter.Enabled = true;
        }

        /// <summary>
        /// Rewrites the text as the truncated integer value, so the display matches the
        /// whole-millimetre height the update handler sends.
        /// </summary>
        private void nudInstallationHeight_Leave(object sender, EventArgs e)
        {
            try
            {
                int height = (int)nudInstallationHeight.Value;
                nudInstallationHeight.Text = height.ToString();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// The displayed saving time is reset to the integer part of the control's value when focus
        /// leaves.
        /// </summary>
        private void nudSavingTime_Leave(object sender, EventArgs e)
        {
            try
            {
                int savingTime = (int)nudSavingTime.Value;
                nudSavingTime.Text = savingTime.ToString();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Normalizes the first host part when focus leaves: non-numeric text becomes 192, values
        /// are clamped to 1..223, and 127 becomes 128. For example, "250" becomes 223, "0" becomes
        /// 1 and "abc" becomes 192.
        /// </summary>
        private void HOST1textBox_Leave(object sender, EventArgs e)
        {
            int value = 192;

            try
            {
                value = int.Parse(HOST1textBox.Text);
            }
            catch
            {
                value = 192;
            }

            // In IPv4, first parts of 224 and above are multicast or reserved and 127 is the
            // loopback block, so none of these is left in the box.
            if (value > 223)
            {
                value = 223;
            }

            if (value < 1)
            {
                value = 1;
            }

            if (value == 127)
            {
                value = 128;
            }

            HOST1textBox.Text = value.ToString();
        }
    }
    #endregion
}
