/*
 * Handles the custom-settings editor for the view selected in the grid, along with several input
 * fields that clamp their values when they lose focus. Turning on the edit checkbox loads a
 * 200-byte work buffer from the view's stored block for its installation height and locks the
 * other views. Switching the human index stores the boxes of the old slot in that buffer and then
 * shows the new slot. The update button merges the form fields over the buffer and hands the
 * result to View.UpdateCustom. TextChanged handlers turn the update button on, Leave handlers
 * force each field into its range, and two buttons load or save a parameter file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using InstallTool.Properties;
using System.Xml.Serialization;
using System.Media;

namespace InstallTool
{
    public partial class FormMain : Form
    {
		/// <summary>
		/// When the second address octet box loses focus, its text is normalised. Text that
		/// int.Parse rejects (empty, letters, or outside the int range) becomes 168. The value is
		/// then clamped to 0..255 and written back, so "300" becomes "255", "-4" becomes "0" and
		/// "abc" becomes "168".
		/// </summary>
		private void HOST2textBox_Leave(object sender, EventArgs e)
        {
            int val = 168;
			
			try{
				val = int.Parse(this.HOST2textBox.Text);
			} catch {
				// The fallback is applied before the clamp below and already lies inside 0..255,
				// so it is written back unchanged.
				val = 168;
			}
            
            //max: 255
            if (val > 255) val = 255;
            //min: 0
            if (val < 0) val = 0;
            this.HOST2textBox.Text = val.ToString();
        }

        #region HOST3textBox_Leave
        /// <summary>
        /// Applies the same rule to the third octet box, with 167 as the fallback. For example, "x"
        /// becomes "167" and "999" becomes "255".
        /// </summary>
        private void HOST3textBox_Leave(object sender, EventArgs e)
        {
            int val = 167;

			try{
				val = int.Parse(this.HOST3textBox.Text);
			} catch {
				val = 167;
			}
            
            //max: 255
            if (val > 255) val = 255;
            //min: 0
            if (val < 0) val = 0;
            // Writing the clamped text back means the box always shows a decimal integer in 0..255
            // after focus leaves it.
            this.HOST3textBox.Text = val.ToString();
        }
        #endregion

        #region HOST4textBox_Leave
        /// <summary>
        /// Applies the same rule to the fourth octet box, with 1 as the fallback. For example, ""
        /// becomes "1" and "256" becomes "255".
        /// </summary>
        private void HOST4textBox_Leave(object sender, EventArgs e)
        {
            int val = 1;
			
			try{
				val = int.Parse(this.HOST4textBox.Text);
			} catch {
				val = 1;
			}
            
            //max: 255
            if (val > 255) val = 255;
            //min: 0
            if (val < 0) val = 0;
            this.HOST4textBox.Text = val.ToString();
        }
        #endregion


        #region chkEditCustom_CheckedChanged
        /// <summary>
        /// Switches the selected view into or out of custom-edit mode. Checking the box loads the
        /// work buffer, records the connection from the labels and sets IsEditCustom. Unchecking it
        /// while the update button is enabled asks for confirmation and then refreshes the view
        /// from its grid row. Every path that does not return early then refreshes the checkbox
        /// image, the enabled state of the custom controls and the locks. Any exception is reported
        /// through SetErrorMessage.
        /// </summary>
        private void chkEditCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                View myView = GetSelctedConnectedView();
                CheckBox chk = (CheckBox)sender;

                bool blnCheck = chk.Checked;
                bool blnConnectSessision = true;
                // The update button's state is captured before anything below changes it, so the
                // unchecked branch can tell whether there are unsent edits.
                bool blnEnabledPreButton = buttonUpdateCustom.Enabled;

                // These are reset on every toggle. Only a successful switch into edit mode below
                // fills _editIP and _editPort from the labels; every other path leaves the empty
                // IP and port 9600.
                _editIP = string.Empty;
                _editPort = 9600;

                int heightIndex = 0;
                string heightLeft = string.Empty;
                string heightRight = string.Empty;
                // When IsEditCustom is already true, the buffer is not reloaded. The re-check done
                // by Cancel below takes this path.
                if (myView != null && blnCheck && !myView.HvcfInfo.IsEditCustom)
                {
                    // GetCustomHeightIndex returns the slot index through heightIndex; the two
                    // label strings are not used in this method.
                    GetCustomHeightIndex(myView.HvcfInfo.InstallationHeight,
                                    ref heightIndex, ref heightLeft, ref heightRight);

                    // The work buffer is reloaded from the stored block for the current
                    // installation height when editing starts. Unchecking, and the check put back
                    // by Cancel, keep it, so edits not yet sent survive until OK drops them.
                    for (int i = 0; i < 200; i++)
                    {
                        // Copies byte by byte into the existing _workCustomSetting array, so the
                        // stored block and the work buffer do not share an array.
                        _workCustomSetting[i] = myView.HvcfInfo.Custom[heightIndex][i];
                    }
                }

                // Remembers which human slot the text boxes currently show, so
                // cmbHumanIndex_SelectedIndexChanged knows where to save them before it switches.
                _humanIndex = cmbHumanIndex.SelectedIndex;

                // With no view or an empty IP, IsEditCustom is left untouched. Only the image, the
                // enabled state and the locks below are refreshed, using blnConnectSessision
                // false.
                if (myView == null || myView.HvcfInfo.Connection.IP.Equals(string.Empty))
                {
                    blnConnectSessision = false;
                }
                else
                {
                    blnConnectSessision = true;
                    if (blnCheck)
                    {
                        // Parameter editing and custom editing exclude each other. Setting Checked
                        // back to false raises CheckedChanged again, so the unchecked branch runs
                        // nested before this call returns and then turns the update button off.
                        if (myView.HvcfInfo.IsEditParameter)
                        {
                            errorDialogInThread(ErrorForm.txtErrorEditParameter);
                            chk.Checked = false;
                            buttonUpdateCustom.Enabled = false;
                            return;
                        }

                        // The port label goes through int.Parse. If it is not numeric, the catch
                        // below reports the exception and IsEditCustom stays false.
                        _editIP = this.lblIP.Text;
                        _editPort = int.Parse(this.lblPort.Text);

                        myView.HvcfInfo.IsEditCustom = true;

                    }
                    else if (blnEnabledPreButton)
                    {
                        // An enabled update button stands for edits that have not been sent. Only
                        // in that case does unchecking ask before anything is dropped.
                        if (warningDialogInThread(WarningForm.txtWarningEditCustomCanncel,
                                                            WarningForm.ButtonType.OKCancel)
                            == DialogResult.Cancel)
                        {
                            // Putting the check back raises this handler again with the box
                            // checked. Because IsEditCustom is still true, the work buffer is not
                            // reloaded, so the pending edits survive.
                            chk.Checked = true;
                            buttonUpdateCustom.Enabled = true;
                            return;
                        }

                        // On OK, the view's controls are refilled from its grid row, which
                        // replaces the values typed into the form.
                        DataGridViewRow selecteRow = GetDataGridViewRow(myView.HvcfInfo.ID);
                        LinkDataGridViewToView(selecteRow, myView, true);

                        myView.HvcfInfo.IsEditCustom = false;
                    }
                    else
                    {
                        // With no pending edits, unchecking only clears the flag and the form
                        // contents stay as they are.
                        myView.HvcfInfo.IsEditCustom = false;
                    }
                }

                // blnCheck is the state read on entry. A nested call from the branches above has
                // already drawn its own image by the time this outer call continues.
                chk.BackgroundImage = GetResourceEditChecked(blnConnectSessision, blnCheck);
                // SetEnabledCustom always turns the update button off, so after a completed toggle
                // it stays off until a field raises TextChanged.
                SetEnabledCustom();

                // With no view, all four locks are released. Otherwise they follow the view's
                // IsScaleUp and IsAcquired flags, and LockViews receives the view ID and the
                // inverse of the check state.
                if (myView == null)
                {
                    LockNetwork(false);
                    LockParameter(false);
                    LockCustom(false);
                    LockBulkParameter(false, false);
                }
                else
                {
                    LockNetwork(myView.HvcfInfo.IsScaleUp);
                    LockParameter(myView.HvcfInfo.IsAcquired);
                    LockCustom(myView.HvcfInfo.IsAcquired);
                    LockBulkParameter(myView.HvcfInfo.IsAcquired, myView.HvcfInfo.IsScaleUp);
                    LockViews(myView.HvcfInfo.ID, !blnCheck);
                }

            }
            catch (Exception ex)
            {
                // Parse failures and errors from the dialogs or lock calls are reported here
                // instead of escaping the event handler.
                SetErrorMessage(ex);
            }

        }
        #endregion

        #region cmbHumanIndex_SelectedIndexChanged
        /// <summary>
        /// Switches the human-area boxes to another slot. It first stores the seven boxes of the
        /// old slot (_humanIndex) in the work buffer, then makes the new combo index current and
        /// shows that slot's seven values from the buffer. Buffer edits made here reach the device
        /// only through GetCustomFromForm on update.
        /// </summary>
        private void cmbHumanIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            View myView = GetSelctedConnectedView();
            // Without a view it returns before saving anything, so neither the buffer nor
            // _humanIndex changes, even though the combo now shows another index.
            if (myView == null)
            {
                return;
            }

            int heightIndex = 0;
            string heightLeft = string.Empty;
            string heightRight = string.Empty;
            GetCustomHeightIndex(nudInstallationHeight.Value,
                                    ref heightIndex, ref heightLeft, ref heightRight);

            int intValue = 0;
            // TryParse sets intValue to 0 on failure, so an empty or non-numeric box is stored as
            // 0 in the slot.
            int.TryParse(txtHumanAreaLeft.Text, out intValue);
            // Each value is stored high byte first in two bytes, taking bytes[1] and bytes[0] of a
            // little-endian BitConverter result. For example, 300 = 0x012C is stored as 0x01,
            // 0x2C, and -1 is stored as 0xFF, 0xFF. Bits above 16 are dropped.
            byte[] bytes = BitConverter.GetBytes(intValue);
            // Each slot's area rectangle takes 8 bytes starting at 60 + 8 × slot (left, top,
            // right, bottom). Slot 2 therefore puts left at 76..77 and bottom at 82..83, and slot
            // 9 ends at byte 139, just before the size block.
            _workCustomSetting[60 + 8 * _humanIndex] = bytes[1];
            _workCustomSetting[61 + 8 * _humanIndex] = bytes[0];

            int.TryParse(txtHumanAreaTop.Text, out intValue);
            bytes = BitConverter.GetBytes(intValue);
            _workCustomSetting[62 + 8 * _humanIndex] = bytes[1];
            _workCustomSetting[63 + 8 * _humanIndex] = bytes[0];

            int.TryParse(txtHumanAreaRight.Text, out intValue);
            bytes = BitConverter.GetBytes(intValue);
            _workCustomSetting[64 + 8 * _humanIndex] = bytes[1];
            _workCustomSetting[65 + 8 * _humanIndex] = bytes[0];

            int.TryParse(txtHumanAreaBottom.Text, out intValue);
            bytes = BitConverter.GetBytes(intValue);
            _workCustomSetting[66 + 8 * _humanIndex] = bytes[1];
            _workCustomSetting[67 + 8 * _humanIndex] = bytes[0];

            int.TryParse(txtHumanSizeMin.Text, out intValue);
            bytes = BitConverter.GetBytes(intValue);
            // Size min, size max and threshold each use a 2-byte-per-slot array starting at 140,
            // 160 and 180. Slot 9's threshold occupies bytes 198..199, the last two bytes of the
            // 200-byte buffer, so slots 0..9 fit without overlap.
            _workCustomSetting[140 + 2 * _humanIndex] = bytes[1];
            _workCustomSetting[141 + 2 * _humanIndex] = bytes[0];

            int.TryParse(txtHumanSizeMax.Text, out intValue);
            bytes = BitConverter.GetBytes(intValue);
            _workCustomSetting[160 + 2 * _humanIndex] = bytes[1];
            _workCustomSetting[161 + 2 * _humanIndex] = bytes[0];

            int.TryParse(txtHumanThreshold.Text, out intValue);
            bytes = BitConverter.GetBytes(intValue);
            _workCustomSetting[180 + 2 * _humanIndex] = bytes[1];
            _workCustomSetting[181 + 2 * _humanIndex] = bytes[0];

            // _humanIndex must still hold the old slot while the writes above run. Updating it
            // here, only after saving, keeps one slot's values from ending up in another.
            int index = cmbHumanIndex.SelectedIndex;
            _humanIndex = index;

            // GetByteToInt reads two bytes at the given offset. Assigning the Text properties can
            // raise the TextChanged handlers below and so turn the update button on.
            txtHumanAreaLeft.Text = GetByteToInt(_workCustomSetting, 60 + 8 * index, 2).ToString();
            txtHumanAreaTop.Text = GetByteToInt(_workCustomSetting, 62 + 8 * index, 2).ToString();
            txtHumanAreaRight.Text = GetByteToInt(_workCustomSetting, 64 + 8 * index, 2).ToString();
            txtHumanAreaBottom.Text = GetByteToInt(_workCustomSetting, 66 + 8 * index, 2).ToString();
            txtHumanSizeMin.Text = GetByteToInt(_workCustomSetting, 140 + 2 * index, 2).ToString();
            txtHumanSizeMax.Text = GetByteToInt(_workCustomSetting, 160 + 2 * index, 2).ToString();
            txtHumanThreshold.Text = GetByteToInt(_workCustomSetting, 180 + 2 * index, 2).ToString();

        }
        #endregion


        #region buttonUpdateCustom_Click
        /// <summary>
        /// Sends the edited custom block to the selected view after the user confirms. It records
        /// the base action mode, stores the form's block in the view's slot for its installation
        /// height, then disables the editing panels, locks the views and calls UpdateCustom with
        /// the first selected grid row.
        /// </summary>
        private void buttonUpdateCustom_Click(object sender, EventArgs e)
        {
            try
            {
                View myView = GetSelctedConnectedView();

                if (myView == null)
                {
                    errorDialogInThread(ErrorForm.txtErrorSelectNothing);
                    return;
                }

                // BaseActionMode stays -1 when no radio button is checked. If several were
                // checked, the last test would win.
                int BaseActionMode = -1;
                if (this.rdoBaseActionModeDefault.Checked) BaseActionMode = 0;
                if (this.rdoBaseActionModeMeeting.Checked) BaseActionMode = 1;
                if (this.rdoBaseActionModePassway.Checked) BaseActionMode = 2;

                //----------------------
                //更新しますか。
                //更新を中止する場合Cancelボタンを押してください
                //「O.K.」〔Cancel〕
                DialogResult ret = warningDialogInThread(
                                                string.Format(
                                                WarningForm.txtWarningUpdateCustomCanncel,
                                                myView.HvcfInfo.HVCFFullName),
                                                WarningForm.ButtonType.OKCancel);

                // Cancel returns before anything on the view is changed.
                if (ret == DialogResult.Cancel)
                {
                    return;
                }

                myView.ChkDetect = false;

                int index = 0;
                string heightText = string.Empty, heightTooltip = string.Empty;


                // The slot is chosen from the view's stored InstallationHeight, which is the same
                // source chkEditCustom used to fill the work buffer. The block goes back to the
                // slot it was loaded from as long as that height has not changed meanwhile.
                GetCustomHeightIndex(myView.HvcfInfo.InstallationHeight,
                        ref index, ref heightText, ref heightTooltip);

                

                // This assignment, like ChkDetect above, happens before GetCustomFromForm. If a
                // box holds non-numeric text, int.Parse throws there and the catch reports it;
                // both fields keep their new values while Custom[index] is not replaced.
                myView.HvcfInfo.BaseActionMode = BaseActionMode;

                // A freshly built array replaces the slot, so the work buffer and the stored block
                // remain separate arrays.
                myView.HvcfInfo.Custom[index] = GetCustomFromForm();
                buttonUpdateCustom.Enabled = false;

                // The panels and the other views stay disabled after this method returns; this
                // method does not re-enable them.
                panelNetwork.Enabled = false;
                panelParameter.Enabled = false;
                panelCustom.Enabled = false;
                panelBulkParameter.Enabled = false;
                LockViews(myView.HvcfInfo.ID, false);
                // Precondition: dataGridView1 needs a selected row. SelectedRows[0] throws on an
                // empty selection, and that exception ends up in the catch below.
                myView.UpdateCustom(dataGridView1.SelectedRows[0], index);
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }

        }
        #endregion

        /// <summary>
        /// Builds the 200-byte custom block. It starts from a copy of the work buffer and
        /// overwrites the fixed fields in bytes 0..59 and the currently selected human slot with
        /// the parsed box values. Every field is two bytes, high byte first, except the one 4-byte
        /// field at 18..21. Any box that int.Parse rejects makes the whole call throw.
        /// </summary>
        private byte[] GetCustomFromForm()
        {
            byte[] custom = new byte[200];
            byte[] bytes;
            // Copying the buffer first keeps the human slots that are not currently shown, which
            // cmbHumanIndex_SelectedIndexChanged saved there, and any bytes no field below covers.
            for (int i = 0; i < 200; i++) custom[i] = _workCustomSetting[i];

            // Example of the two-byte encoding: 3000 = 0x0BB8 gives custom[0] = 0x0B and custom[1]
            // = 0xB8. A value above 65535 keeps only its low 16 bits, and -1 becomes 0xFF, 0xFF.
            bytes = BitConverter.GetBytes(int.Parse(this.txtRetry.Text));
            custom[0] = bytes[1]; custom[1] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHold.Text));
            custom[2] = bytes[1]; custom[3] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtCalibration.Text));
            custom[4] = bytes[1]; custom[5] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtBaseThreshold.Text));
            custom[6] = bytes[1]; custom[7] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtSizeMin.Text));
            custom[8] = bytes[1]; custom[9] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtWalk.Text));
            custom[10] = bytes[1]; custom[11] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtTracking.Text));
            custom[12] = bytes[1]; custom[13] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtFineMovement.Text));
            custom[14] = bytes[1]; custom[15] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtNewBody.Text));
            custom[16] = bytes[1]; custom[17] = bytes[0];

            // This field is written as four bytes, high byte first. Its Leave range tops out at
            // 16777215 = 0x00FFFFFF, which is stored as 0x00, 0xFF, 0xFF, 0xFF.
            bytes = BitConverter.GetBytes(int.Parse(this.txtNotDetectedCount.Text));
            custom[18] = bytes[3]; custom[19] = bytes[2]; custom[20] = bytes[1]; custom[21] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtBelowArea.Text));
            custom[22] = bytes[1]; custom[23] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtBelowBody.Text));
            custom[24] = bytes[1]; custom[25] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMarge.Text));
            custom[26] = bytes[1]; custom[27] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtDeleteSize.Text));
            custom[28] = bytes[1]; custom[29] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionAreaLeft.Text));
            custom[30] = bytes[1]; custom[31] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionAreaTop.Text));
            custom[32] = bytes[1]; custom[33] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionAreaRight.Text));
            custom[34] = bytes[1]; custom[35] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionAreaBottom.Text));
            custom[36] = bytes[1]; custom[37] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionSizeMin.Text));
            custom[38] = bytes[1]; custom[39] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionSizeMax.Text));
            custom[40] = bytes[1]; custom[41] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionPitch1.Text));
            custom[42] = bytes[1]; custom[43] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionPitch2.Text));
            custom[44] = bytes[1]; custom[45] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionContractionPixcel0.Text));
            custom[46] = bytes[1]; custom[47] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionContractionPixcel1.Text));
            custom[48] = bytes[1]; custom[49] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionContractionPixcel2.Text));
            custom[50] = bytes[1]; custom[51] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionExpansionPixcel0.Text));
            custom[52] = bytes[1]; custom[53] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionExpansionPixcel1.Text));
            custom[54] = bytes[1]; custom[55] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtMotionExpansionPixcel2.Text));
            custom[56] = bytes[1]; custom[57] = bytes[0];

            // Bytes 58..59 complete the fixed fields; the per-slot human data begins at byte 60.
            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanCount.Text));
            custom[58] = bytes[1]; custom[59] = bytes[0];

            // Only the slot the combo shows now is taken from the boxes. The other slots come from
            // the buffer copy above, using the same offsets as cmbHumanIndex_SelectedIndexChanged.
            int index = this.cmbHumanIndex.SelectedIndex;

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanAreaLeft.Text));
            custom[60 + 8 * index] = bytes[1];
            custom[61 + 8 * index] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanAreaTop.Text));
            custom[62 + 8 * index] = bytes[1];
            custom[63 + 8 * index] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanAreaRight.Text));
            custom[64 + 8 * index] = bytes[1];
            custom[65 + 8 * index] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanAreaBottom.Text));
            custom[66 + 8 * index] = bytes[1];
            custom[67 + 8 * index] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanSizeMin.Text));
            custom[140 + 2 * index] = bytes[1];
            custom[141 + 2 * index] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanSizeMax.Text));
            custom[160 + 2 * index] = bytes[1];
            custom[161 + 2 * index] = bytes[0];

            bytes = BitConverter.GetBytes(int.Parse(this.txtHumanThreshold.Text));
            custom[180 + 2 * index] = bytes[1];
            custom[181 + 2 * index] = bytes[0];

            return custom;
        }

        #region カスタマイズ設定 項目が変更された場合 更新ボタンを有効にする。
        /// <summary>
        /// Sets whether the custom fields can be edited. The base-action-mode group and the second
        /// tab control are enabled only when custom action mode is selected and the edit box is
        /// checked. In every case the update button is turned off, so the next field change is what
        /// turns it back on.
        /// </summary>
        private void SetEnabledCustom()
        {
            if (this.rdoActionModeCustom.Checked && this.chkEditCustom.Checked)
            {
                this.grpBaseActionMode.Enabled = true;
                this.tabControl2.Enabled = true;
            }
            else
            {
                this.grpBaseActionMode.Enabled = false;
                this.tabControl2.Enabled = false;
            }

            // Callers depend on this reset. chkEditCustom_CheckedChanged calls this method after
            // each completed toggle, which leaves the button off until a field changes.
            this.buttonUpdateCustom.Enabled = false;
        }
        #endregion

        #region

        #region txtRetry_TextChanged
        /// <summary>
        /// Each of the TextChanged handlers that follow turns the update button on.
        /// chkEditCustom_CheckedChanged reads that state as "unsent edits exist", and the button is
        /// what starts buttonUpdateCustom_Click.
        /// </summary>
        private void txtRetry_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHold_TextChanged
        private void txtHold_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtCalibration_TextChanged
        private void txtCalibration_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtBaseThreshold_TextChanged
        private void txtBaseThreshold_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtSizeMin_TextChanged
        private void txtSizeMin_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtWalk_TextChanged
        private void txtWalk_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtTracking_TextChanged
        private void txtTracking_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtFineMovement_TextChanged
        private void txtFineMovement_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtNewBody_TextChanged
        private void txtNewBody_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtNotDetectedCount_TextChanged
        /// <summary>
        /// The four-byte field reports changes the same way as the two-byte fields.
        /// </summary>
        private void txtNotDetectedCount_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtBelowArea_TextChanged
        private void txtBelowArea_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtBelowBody_TextChanged
        private void txtBelowBody_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMarge_TextChanged
        private void txtMarge_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtDeleteSize_TextChanged
        private void txtDeleteSize_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionAreaLeft_TextChanged
        private void txtMotionAreaLeft_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionAreaTop_TextChanged
        private void txtMotionAreaTop_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionAreaRight_TextChanged
        private void txtMotionAreaRight_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionAreaBottom_TextChanged
        private void txtMotionAreaBottom_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionSizeMin_TextChanged
        private void txtMotionSizeMin_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionSizeMax_TextChanged
        private void txtMotionSizeMax_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionPitch1_TextChanged
        private void txtMotionPitch1_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionPitch2_TextChanged
        private void txtMotionPitch2_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionContractionPixcel0_TextChanged
        private void txtMotionContractionPixcel0_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionContractionPixcel1_TextChanged
        private void txtMotionContractionPixcel1_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionContractionPixcel2_TextChanged
        private void txtMotionContractionPixcel2_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionExpansionPixcel0_TextChanged
        private void txtMotionExpansionPixcel0_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionExpansionPixcel1_TextChanged
        private void txtMotionExpansionPixcel1_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtMotionExpansionPixcel2_TextChanged
        private void txtMotionExpansionPixcel2_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanCount_TextChanged
        private void txtHumanCount_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanAreaLeft_TextChanged
        /// <summary>
        /// The human-area handlers also fire when cmbHumanIndex_SelectedIndexChanged fills the
        /// boxes for another slot, so a slot switch alone can turn the update button on.
        /// </summary>
        private void txtHumanAreaLeft_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanAreaTop_TextChanged
        private void txtHumanAreaTop_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanAreaRight_TextChanged
        private void txtHumanAreaRight_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanAreaBottom_TextChanged
        private void txtHumanAreaBottom_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanSizeMin_TextChanged
        private void txtHumanSizeMin_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanSizeMax_TextChanged
        private void txtHumanSizeMax_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #region txtHumanThreshold_TextChanged
        private void txtHumanThreshold_TextChanged(object sender, EventArgs e)
        {
            this.buttonUpdateCustom.Enabled = true;
        }
        #endregion

        #endregion

        /// <summary>
        /// Returns strVal as an integer clamped to min..max. Text that int.Parse rejects, including
        /// numbers too large for int, first becomes 0 and is then clamped. For example, "abc" with
        /// range 1..5000 gives "1", and "99999" gives "5000". The min test runs before the max
        /// test, so when min is greater than max the result is max.
        /// </summary>
        private string CheckCustomParameter(string strVal, int min, int max)
        {
            int val = 0;
            try
            {
                val = int.Parse(strVal);
            }
            catch
            {
                val = 0;
            }
            if (val < min) val = min;
            if (val > max) val = max;
            return val.ToString();
        }

        #region

        #region txtRetry_Leave
        /// <summary>
        /// The Leave handlers that follow pass their box through CheckCustomParameter. Afterwards
        /// every field holds an integer string that GetCustomFromForm can parse and that fits its
        /// byte width.
        /// </summary>
        private void txtRetry_Leave(object sender, EventArgs e)
        {
            this.txtRetry.Text = CheckCustomParameter(this.txtRetry.Text, 0, 3000);
        }
        #endregion

        #region txtHold_Leave
        /// <summary>
        /// When CheckVer1_1_1_15404_Over returns a positive value for the selected row's version
        /// text, Retry is set equal to Hold. Both boxes share the range 0..3000, so the copied
        /// value already suits Retry.
        /// </summary>
        private void txtHold_Leave(object sender, EventArgs e)
        {
            this.txtHold.Text = CheckCustomParameter(this.txtHold.Text, 0, 3000);
            // Precondition for this and the other version checks: dataGridView1 needs a selected
            // row. There is no try block here, so an exception from SelectedRows[0] or the cell
            // value leaves the handler.
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            this.txtRetry.Text = this.txtHold.Text;
			}
        }
        #endregion

        #region txtCalibration_Leave
        private void txtCalibration_Leave(object sender, EventArgs e)
        {
            this.txtCalibration.Text = CheckCustomParameter(this.txtCalibration.Text, 100, 300);
        }
        #endregion

        #region txtBaseThreshold_Leave
        private void txtBaseThreshold_Leave(object sender, EventArgs e)
        {
            // The upper limit depends on the version check: 0..25500 when it is positive and
            // 10..200 otherwise. Even 25500 fits within the two bytes GetCustomFromForm writes.
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            this.txtBaseThreshold.Text = CheckCustomParameter(this.txtBaseThreshold.Text, 0, 25500);
			} else {
	            this.txtBaseThreshold.Text = CheckCustomParameter(this.txtBaseThreshold.Text, 10, 200);
			}
        }
        #endregion

        #region txtSizeMin_Leave
        private void txtSizeMin_Leave(object sender, EventArgs e)
        {
            this.txtSizeMin.Text = CheckCustomParameter(this.txtSizeMin.Text, 1, 200);
        }
        #endregion

        #region txtWalk_Leave
        private void txtWalk_Leave(object sender, EventArgs e)
        {
            this.txtWalk.Text = CheckCustomParameter(this.txtWalk.Text, 0, 8192);
        }
        #endregion

        #region txtTracking_Leave
        private void txtTracking_Leave(object sender, EventArgs e)
        {
            this.txtTracking.Text = CheckCustomParameter(this.txtTracking.Text, 1, 500);
        }
        #endregion

        #region txtFineMovement_Leave
        private void txtFineMovement_Leave(object sender, EventArgs e)
        {
            this.txtFineMovement.Text = CheckCustomParameter(this.txtFineMovement.Text, 1, 500);
        }
        #endregion

        #region txtNewBody_Leave
        private void txtNewBody_Leave(object sender, EventArgs e)
        {
            this.txtNewBody.Text = CheckCustomParameter(this.txtNewBody.Text, 1, 5000);
        }
        #endregion

        #region txtNotDetectedCount_Leave
        private void txtNotDetectedCount_Leave(object sender, EventArgs e)
        {
            // The largest allowed value, 16777215, takes three significant bytes of the four-byte
            // field in GetCustomFromForm.
            this.txtNotDetectedCount.Text = CheckCustomParameter(this.txtNotDetectedCount.Text, 1, 16777215);
        }
        #endregion

        #region txtBelowArea_Leave
        private void txtBelowArea_Leave(object sender, EventArgs e)
        {
            this.txtBelowArea.Text = CheckCustomParameter(this.txtBelowArea.Text, 1, 8192);
        }
        #endregion

        #region txtBelowBody_Leave
        private void txtBelowBody_Leave(object sender, EventArgs e)
        {
            this.txtBelowBody.Text = CheckCustomParameter(this.txtBelowBody.Text, 1, 500);
        }
        #endregion

        #region txtMarge_Leave
        private void txtMarge_Leave(object sender, EventArgs e)
        {
            this.txtMarge.Text = CheckCustomParameter(this.txtMarge.Text, 1, 5000);
        }
        #endregion

        #region txtDeleteSize_Leave
        private void txtDeleteSize_Leave(object sender, EventArgs e)
        {
            // For example, "9" becomes "5" and "0" becomes "1".
            this.txtDeleteSize.Text = CheckCustomParameter(this.txtDeleteSize.Text, 1, 5);
        }
        #endregion

        #region txtMotionAreaLeft_Leave
        private void txtMotionAreaLeft_Leave(object sender, EventArgs e)
        {
            // The minimum of -1 is stored by GetCustomFromForm as 0xFF, 0xFF.
            this.txtMotionAreaLeft.Text = CheckCustomParameter(this.txtMotionAreaLeft.Text, -1, 8191);
        }
        #endregion

        #region txtMotionAreaTop_Leave
        private void txtMotionAreaTop_Leave(object sender, EventArgs e)
        {
            this.txtMotionAreaTop.Text = CheckCustomParameter(this.txtMotionAreaTop.Text, -1, 8191);
        }
        #endregion

        #region txtMotionAreaRight_Leave
        private void txtMotionAreaRight_Leave(object sender, EventArgs e)
        {
            this.txtMotionAreaRight.Text = CheckCustomParameter(this.txtMotionAreaRight.Text, -1, 8191);
        }
        #endregion

        #region txtMotionAreaBottom_Leave
        private void txtMotionAreaBottom_Leave(object sender, EventArgs e)
        {
            this.txtMotionAreaBottom.Text = CheckCustomParameter(this.txtMotionAreaBottom.Text, -1, 8191);
        }
        #endregion

        #region txtMotionSizeMin_Leave
        private void txtMotionSizeMin_Leave(object sender, EventArgs e)
        {
            // The size bounds are the same 8..8192 for min and max, and this handler does not
            // compare the two boxes with each other.
            this.txtMotionSizeMin.Text = CheckCustomParameter(this.txtMotionSizeMin.Text, 8, 8192);
        }
        #endregion

        #region txtMotionSizeMax_Leave
        private void txtMotionSizeMax_Leave(object sender, EventArgs e)
        {
            this.txtMotionSizeMax.Text = CheckCustomParameter(this.txtMotionSizeMax.Text, 8, 8192);
        }
        #endregion

        #region txtMotionPitch1_Leave
        private void txtMotionPitch1_Leave(object sender, EventArgs e)
        {
            this.txtMotionPitch1.Text = CheckCustomParameter(this.txtMotionPitch1.Text, 0, 4096);
        }
        #endregion

        #region txtMotionPitch2_Leave
        private void txtMotionPitch2_Leave(object sender, EventArgs e)
        {
            this.txtMotionPitch2.Text = CheckCustomParameter(this.txtMotionPitch2.Text, 0, 4096);
        }
        #endregion

        #region txtMotionContractionPixcel0_Leave
        private void txtMotionContractionPixcel0_Leave(object sender, EventArgs e)
        {
            // When the version check is positive the limit is 0..400; otherwise it is 0..8192.
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            this.txtMotionContractionPixcel0.Text = CheckCustomParameter(this.txtMotionContractionPixcel0.Text, 0, 400);
			} else {
	            this.txtMotionContractionPixcel0.Text = CheckCustomParameter(this.txtMotionContractionPixcel0.Text, 0, 8192);
			}
        }
        #endregion

        #region txtMotionContractionPixcel1_Leave
        private void txtMotionContractionPixcel1_Leave(object sender, EventArgs e)
        {
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            // In the positive-version branch, the upper bound is the current value of the
	            // Pixcel2 box, which keeps Pixcel1 ≤ Pixcel2. With Pixcel2 at 120, entering 150
	            // here gives "120". int.Parse throws if the Pixcel2 box is not numeric.
	            this.txtMotionContractionPixcel1.Text = CheckCustomParameter(this.txtMotionContractionPixcel1.Text, 0, int.Parse(this.txtMotionContractionPixcel2.Text));
			} else {
	            this.txtMotionContractionPixcel1.Text = CheckCustomParameter(this.txtMotionContractionPixcel1.Text, 0, 8192);
			}
        }
        #endregion

        #region txtMotionContractionPixcel2_Leave
        private void txtMotionContractionPixcel2_Leave(object sender, EventArgs e)
        {
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            // Mirrors the rule above: the lower bound is the Pixcel1 value, and 400 is the
	            // upper bound. With Pixcel1 at 150, entering 100 gives "150". If Pixcel1 is above
	            // 400, the result is 400 because max is applied last.
	            this.txtMotionContractionPixcel2.Text = CheckCustomParameter(this.txtMotionContractionPixcel2.Text, int.Parse(this.txtMotionContractionPixcel1.Text), 400);
			} else {
	            this.txtMotionContractionPixcel2.Text = CheckCustomParameter(this.txtMotionContractionPixcel2.Text, 0, 8192);
			}
        }
        #endregion

        #region txtMotionExpansionPixcel0_Leave
        private void txtMotionExpansionPixcel0_Leave(object sender, EventArgs e)
        {
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            this.txtMotionExpansionPixcel0.Text = CheckCustomParameter(this.txtMotionExpansionPixcel0.Text, 0, 1000);
			} else {
	            this.txtMotionExpansionPixcel0.Text = CheckCustomParameter(this.txtMotionExpansionPixcel0.Text, 0, 8192);
			}
        }
        #endregion

        #region txtMotionExpansionPixcel1_Leave
        private void txtMotionExpansionPixcel1_Leave(object sender, EventArgs e)
        {
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0) {
	            // In the positive-version branch this field may only be 0, 1 or 2; any other
	            // number is clamped to that range.
	            this.txtMotionExpansionPixcel1.Text = CheckCustomParameter(this.txtMotionExpansionPixcel1.Text, 0, 2);
			} else {
	            this.txtMotionExpansionPixcel1.Text = CheckCustomParameter(this.txtMotionExpansionPixcel1.Text, 0, 8192);
			}
        }
        #endregion

        #region txtMotionExpansionPixcel2_Leave
        private void txtMotionExpansionPixcel2_Leave(object sender, EventArgs e)
        {
            // Unlike the other motion fields, this one has no version-dependent range.
            this.txtMotionExpansionPixcel2.Text = CheckCustomParameter(this.txtMotionExpansionPixcel2.Text, 0, 8192);
        }
        #endregion

        #region txtHumanCount_Leave
        private void txtHumanCount_Leave(object sender, EventArgs e)
        {
            // The human count is limited to 1..10. Ten matches the number of slots (0..9) that fit
            // in the per-slot areas of the 200-byte block.
            this.txtHumanCount.Text = CheckCustomParameter(this.txtHumanCount.Text, 1, 10);
        }
        #endregion

        #region txtHumanAreaLeft_Leave
        private void txtHumanAreaLeft_Leave(object sender, EventArgs e)
        {
            // The same -1..8191 range applies to all four human-area sides. A value of -1 is
            // stored as 0xFF, 0xFF.
            this.txtHumanAreaLeft.Text = CheckCustomParameter(this.txtHumanAreaLeft.Text, -1, 8191);
        }
        #endregion

        #region txtHumanAreaTop_Leave
        private void txtHumanAreaTop_Leave(object sender, EventArgs e)
        {
            this.txtHumanAreaTop.Text = CheckCustomParameter(this.txtHumanAreaTop.Text, -1, 8191);
        }
        #endregion

        #region txtHumanAreaRight_Leave
        private void txtHumanAreaRight_Leave(object sender, EventArgs e)
        {
            this.txtHumanAreaRight.Text = CheckCustomParameter(this.txtHumanAreaRight.Text, -1, 8191);
        }
        #endregion

        #region txtHumanAreaBottom_Leave
        private void txtHumanAreaBottom_Leave(object sender, EventArgs e)
        {
            this.txtHumanAreaBottom.Text = CheckCustomParameter(this.txtHumanAreaBottom.Text, -1, 8191);
        }
        #endregion

        #region txtHumanSizeMin_Leave
        private void txtHumanSizeMin_Leave(object sender, EventArgs e)
        {
            // The size bounds are the same 20..8191 for min and max, and the two boxes are not
            // compared with each other.
            this.txtHumanSizeMin.Text = CheckCustomParameter(this.txtHumanSizeMin.Text, 20, 8191);
        }
        #endregion

        #region txtHumanSizeMax_Leave
        private void txtHumanSizeMax_Leave(object sender, EventArgs e)
        {
            this.txtHumanSizeMax.Text = CheckCustomParameter(this.txtHumanSizeMax.Text, 20, 8191);
        }
        #endregion

        #region txtHumanThreshold_Leave
        private void txtHumanThreshold_Leave(object sender, EventArgs e)
        {
            // The lower bound of 50 applies only when the version check is positive and IsDemo is
            // false. In every other case the range is 1..1000.
            if (CheckVer1_1_1_15404_Over(this.dataGridView1.SelectedRows[0].Cells[COL_INDEX_VERSION_INFO].Value.ToString()) > 0 && !IsDemo) {
	            this.txtHumanThreshold.Text = CheckCustomParameter(this.txtHumanThreshold.Text, 50, 1000);
			} else {
	            this.txtHumanThreshold.Text = CheckCustomParameter(this.txtHumanThreshold.Text, 1, 1000);
			}
        }
        #endregion

        #endregion

        #region 設定ロード 保存

        #region buttonLoadParameter_Click
        /// <summary>
        /// Lets the user pick a parameter file and loads it through LoadParam. It then sets up the
        /// mask list controls for the loaded masks, redraws the selected view's image and enables
        /// the parameter update button. Errors from any step are reported through SetErrorMessage.
        /// </summary>
        private void buttonLoadParameter_Click(object sender, EventArgs e)
        {
            try
            {
                this.openFileDialog1.FileName = CONFIG_FILE_NAME;
                this.openFileDialog1.InitialDirectory = "";

                this.openFileDialog1.Filter = Program.DevLan.Equals("ja")
                                        ? "configファイル(*.config)|*.config|すべてのファイル(*.*)|*.*"
                                        : "config file (*.config)|*.config|all files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 preselects the "all files" entry rather than the
                // .config filter.
                this.openFileDialog1.FilterIndex = 2;

                this.openFileDialog1.Title = Program.DevLan.Equals("ja")
                                            ? "設定ファイルを選択してください"
                                            : "Select a configuration file";

                this.openFileDialog1.RestoreDirectory = true;

                this.openFileDialog1.CheckFileExists = true;

                this.openFileDialog1.CheckPathExists = true;

                // Cancelling the dialog returns before anything is loaded or any button state
                // changes.
                if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                SettingData setData = new SettingData();

                string selectedFile = this.openFileDialog1.FileName;

                // setData is passed by reference, but this method does not read it afterwards.
                LoadParam(ref setData, selectedFile);
                
                //ロードしたマスク座標情報を描画する。そのため、座標設定機能を使用できるようにする。
                if (this.MasklistBox.Items.Count > 0)
                {
                    this.MasklistBox.SelectedIndex = 0;
                    this.SetEnabledMaskListControls(true);
                }
                
                //座標設定数がMAX16を超えないように、追加ボタンを制御する
                if(this.MasklistBox.Items.Count >= 16)
                    this.buttonMaskAdd.Enabled = false;
                else
                    this.buttonMaskAdd.Enabled = true;
                    
                //座標設定数がMAX13を超えないように、周囲マスクボタンを制御する
                if(this.MasklistBox.Items.Count >= 13)
                    this.buttonMaskAround.Enabled = false;
                else
                    this.buttonMaskAround.Enabled = true;
                
                //座標マスク画像を再描画する
                GetSelctedConnectedView().RefreshImage();
                
                   
                // Enabling this button lets the loaded values be sent. The GetSelctedConnectedView
                // call just before it needs a selected connected view; a null result throws and is
                // reported by the catch below.
                this.buttonUpdateParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                // Errors from LoadParam, the mask controls and the image refresh are all reported
                // here. Steps that already ran before the failure keep their effect.
                SetErrorMessage(ex);
            }
        }
        #endregion

        #region buttonSaveParameter_Click
        /// <summary>
        /// Lets the user choose a file name and writes the parameters there with SaveXML using
        /// SaveXMLKbn.Parameter. Cancelling writes nothing, and any exception is reported through
        /// SetErrorMessage.
        /// </summary>
        private void buttonSaveParameter_Click(object sender, EventArgs e)
        {
            try
            {
                this.saveFileDialog1.FileName = CONFIG_FILE_NAME;
                this.saveFileDialog1.InitialDirectory = "";
                this.saveFileDialog1.Filter = Program.DevLan.Equals("ja")
                                            ? "configファイル(*.config)|*.config|すべてのファイル(*.*)|*.*"
                                            : "config file (*.config)|*.config|all files (*.*)|*.*";

                this.saveFileDialog1.FilterIndex = 2;

                this.saveFileDialog1.Title = Program.DevLan.Equals("ja")
                                            ? "保存先のファイルを選択してください"
                                            : "Select a file to save to";
                
                this.saveFileDialog1.RestoreDirectory = true;

                // With OverwritePrompt set, the dialog asks for confirmation before an existing
                // file is replaced.
                this.saveFileDialog1.OverwritePrompt = true;

                this.saveFileDialog1.CheckPathExists = true;

                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string selectedFile = this.saveFileDialog1.FileName;

                    // SaveXML decides what goes into the file; this handler only supplies the path
                    // and the Parameter kind.
                    SaveXML(selectedFile, SaveXMLKbn.Parameter);

                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }
        #endregion 

        #endregion
    }
}
