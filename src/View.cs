/*
 * Displays one device's camera image in a picture box, with mask rectangles and detected-body dots
 * drawn on top, and runs that device's commands from background tasks. Connect probes the address,
 * reads the device settings into _hvcfInfo and may fetch the image. The Update methods write
 * settings back, and the detect checkbox polls body results in a loop until it is unticked. Each
 * exchange takes _lockObject, opens a new Socket, wraps it in a Command and closes it in a finally
 * block, reporting its steps through a Progress<int> that moves prgBar. The mouse handlers edit
 * the parent form's mask list in picture-box pixels and convert them to image coordinates through
 * GetScale and GetOffset, which depend on nowHeight. OyaForm must be set before the control loads,
 * because the handlers report errors through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Threading.Tasks;

namespace InstallTool
{
	public partial class View : UserControl
	{
		#region 変数

		/// <summary>
		/// Number of masks held after the last successful parameter write. UpdateParameter sends
		/// max(this, the parent's list count) masks: with 5 and 3 it sends 5, so slots beyond the
		/// current list are rewritten from MaskList as well.
		/// </summary>
		private int _initialMaskCount = 0;

		/// <summary>
		/// Installation height that drives GetOffset, the image scaling in picImage_Paint and the
		/// darkened border in SetMaskImage. It stays 3000 until GetInstallationHeight stores the
		/// device value during Connect.
		/// </summary>
		private int nowHeight = 3000;

		/// <summary>
		/// One progress window, reused for every exchange; displayDialogInThread shows it or hides
		/// it.
		/// </summary>
		private ProgressForm _progressForm = new ProgressForm();

		/// <summary>
		/// True while a mask in the parent's list is selected. It decides whether a drag draws a
		/// new rectangle or moves or resizes the selected one.
		/// </summary>
		private bool bMaskSelected = false;
		/// <summary>
		/// Set at MouseDown when the press lands in the bottom-right resize zone of the selected
		/// mask. MouseMove and MouseUp then move only ptUp instead of shifting the whole rectangle.
		/// </summary>
		private bool bMouseResizeRect = false;
		/// <summary>
		/// ptDown and ptUp are the top-left and bottom-right corners, in picture-box pixels, of the
		/// rectangle being edited. ptMove is the pointer position from which the next drag delta is
		/// measured.
		/// </summary>
		private Point ptUp;
		private Point ptDown;
		private Point ptMove;
		/// <summary>
		/// Outline that picImage_Paint draws in colMouse. It is drawn only while all four
		/// coordinates are zero or more, so MouseUp sets them to -1 to hide it.
		/// </summary>
		private Point ptMouse1 = new Point();
		private Point ptMouse2 = new Point();
		private Color colMouse;

		/// <summary>
		/// Device state read on connect and sent on update. The constructor gives it a
		/// display-sized bitmap so that Paint has something to draw before any image is fetched.
		/// </summary>
		private HvcfInfo _hvcfInfo = new HvcfInfo();
		/// <summary>
		/// Last image family chosen for chkExpansion. GetResourceExpansionConnect keeps the
		/// TRUE/FALSE part across connect and disconnect and only switches the ON/OFF part.
		/// </summary>
		private Expansion _enumExpansion = Expansion.TRUE_OFF;

		/// <summary>
		/// Replaced at the start of each device exchange and closed at its end. They are not kept
		/// open between calls.
		/// </summary>
		Socket _hvcfSocket;
		Command _hvcfCommand;
		/// <summary>
		/// Parent form. The event handlers report errors and forward mask and lock changes through
		/// it, so it must be assigned before the control is loaded.
		/// </summary>
		FormMain _oyaForm;
		/// <summary>
		/// Serialises the device exchanges run on pool threads. For example, a detect poll and an
		/// image fetch wait for each other instead of sharing _hvcfSocket.
		/// </summary>
		private object _lockObject = new object();
		
		/// <summary>
		/// Created in Connect with a per-day, per-address file name. GetBodyDetect appends one
		/// record per poll to it.
		/// </summary>
		Logger _detectLogger;  

		//
		// 拡大ボタンの表示状態
		//
		private enum Expansion
		{
			/// <summary>
			/// The TRUE_ images show while chkExpansion is unticked and the FALSE_ images show
			/// while it is ticked. The _ON/_OFF suffix follows whether Connection.IP is non-empty.
			/// </summary>
			TRUE_ON,
			TRUE_OFF,
			FALSE_ON,
			FALSE_OFF,
		}
		#endregion

		//-------------------------------------------------------------------------------------------

		#region プロパティ

		public HvcfInfo HvcfInfo
		{
			get
			{
				return this._hvcfInfo;
			}
			set
			{
				this._hvcfInfo = value;
			}
		}

		/// <summary>
		/// Write-only; it must be set before the Load event, because View_Load reports its errors
		/// through it.
		/// </summary>
		public FormMain OyaForm
		{
			set
			{
				this._oyaForm = value;
			}
		}

		public bool VisibleCheckExpansion
		{
			get
			{
				return this.chkExpansion.Visible;
			}
			set
			{
				this.chkExpansion.Visible = value;
			}
		}

		/// <summary>
		/// Setting this raises chkExpansion_CheckedChanged when the value changes, which sets
		/// IsScaleUp and calls the parent's ChangeScaleUpView or ChangeScaleDownView.
		/// </summary>
		public bool CheckedCheckExpansion
		{
			get
			{
				return this.chkExpansion.Checked;
			}
			set
			{
				this.chkExpansion.Checked = value;
			}
		}

		/// <summary>
		/// Read and written by the parent. UpdateParameter and UpdateBulkParameter overwrite it
		/// after a successful write.
		/// </summary>
		public int InitialMaskCount
		{
			get
			{
				return this._initialMaskCount;
			}
			set
			{
				this._initialMaskCount = value;
			}
		}

		/// <summary>
		/// Changing this raises chkLED_CheckedChanged, which sends the LED command to the device in
		/// the background.
		/// </summary>
		public bool ChkLED
		{
			get
			{
				return this.chkLED.Checked;
			}
			set
			{
				this.chkLED.Checked = value;
			}
		}

		/// <summary>
		/// Setting this to true starts the detect polling loop in chkDetect_CheckedChanged; setting
		/// it to false ends that loop after its current poll.
		/// </summary>
		public bool ChkDetect
		{
			get
			{
				return this.chkDetect.Checked;
			}
			set
			{
				this.chkDetect.Checked = value;
			}
		}
				
		#endregion

		//-------------------------------------------------------------------------------------------

		#region インスタンス生成

		public View()
		{
			InitializeComponent();

			// The bitmap is sized to the display area so that the crop arithmetic in
			// picImage_Paint works before a device image replaces it.
			this._hvcfInfo.BmpHVCF = new Bitmap(FormMain.IMAGE_DISP_WIDTH, FormMain.IMAGE_DISP_HEIGHT);
		}

		#endregion

		//-------------------------------------------------------------------------------------------

		#region イベント

		//
		// viewロード時の処理
		//
		private void View_Load(object sender, EventArgs e)
		{
			try
			{
				// The view starts blank: no name, no progress bar, and every control disabled
				// until Connect succeeds.
				this.lblName.Text = string.Empty;
				this.prgBar.Visible = false;
				// With no address set yet, GetResourceImage returns one of the OFF images.
				this.btnImage.BackgroundImage = this.GetResourceImage();
				this.SetEnabledControl(false);
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		//
		// KeyDown時の処理
		//
		private void View_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Delete acts only while picImage has focus; picImage_MouseDown gives it focus
				// when a mask edit starts.
				if ((e.KeyCode == Keys.Delete) && picImage.Focused)
				{
					this._oyaForm.ClickMaskDelButton();
					this.picImage.Refresh();
				}
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		#region イベント（イメージ・検知）

		#region イメージ取得チェックボックス

		//
		// 拡大
		//
		private void chkExpansion_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				CheckBox chk = (CheckBox)sender;
				bool isCheck = chk.Checked;
				if (isCheck)
				{
					// GetResourceExpansionChecked also records the chosen image in _enumExpansion
					// for later reconnects.
					chk.BackgroundImage = this.GetResourceExpansionChecked(isCheck);
					this._hvcfInfo.IsScaleUp = true;
					// The parent receives this view so it can enlarge or shrink the panel that
					// holds it.
					this._oyaForm.ChangeScaleUpView(this);
				}
				else
				{
					chk.BackgroundImage = this.GetResourceExpansionChecked(isCheck);
					this._hvcfInfo.IsScaleUp = false;
					this._oyaForm.ChangeScaleDownView(this);
				}
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		//
		// LED
		//
		private async void chkLED_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				CheckBox chk = (CheckBox)sender;
				bool isChecked = chk.Checked;
				if (isChecked)
				{
					// The LED value is stored before the task starts because SetLED reads it from
					// _hvcfInfo.
					this._hvcfInfo.LED = (byte)LED.ON;
				}
				else
				{
					this._hvcfInfo.LED = (byte)LED.OFF;
				}

				// The socket work runs on a pool thread so the UI stays responsive; SetLED has no
				// progress reporting.
				int nRet = await Task.Run(() => this.SetLED());

				// エラー
				if (nRet != Command.NORMAL)
				{
					if (nRet == Command.NACK)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
					}
					else if (nRet == Command.ERROR_TIMEOUT)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
					}
					else
					{
						// Unexpected codes are shown in two-digit hex with an "h" suffix; for
						// example, 26 is shown as "1Ah".
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSetLED, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
					}
				}

				// 正常
				if (nRet == Command.NORMAL)
				{
					if (isChecked)
					{
						// The on/off picture changes only after the device has accepted the
						// command.
						chk.BackgroundImage = Properties.Resources.LED_ON;
					}
					else
					{
						chk.BackgroundImage = Properties.Resources.LED_OFF;
					}
				}
				// 通信失敗
				else
				{
					// The box is flipped back with its handler detached. Otherwise the revert
					// would re-enter this method and send a second LED command.
					chk.CheckedChanged -= new System.EventHandler(this.chkLED_CheckedChanged);
					chk.Checked = !isChecked;
					chk.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
				}
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		#endregion

		#region イメージ取得ボタン

		//
		// 再取得
		//
		private async void btnImage_Click(object sender, EventArgs e)
		{
			try
			{
				// Controls stay disabled while the fetch runs so a second click or a mask edit
				// cannot start alongside it.
				this.SetEnabledControl(false);
				var progress = new Progress<int>(this.OnProgressChanged);
				this.prgBar.Visible = true;
								
                // The reset wait steps are added to the progress maximum that GetImage sets, so
                // the bar can reach its end.
                int reBootCount = 0;
                if (FormMain.ReShootingImageFlg == 1)
				{
					reBootCount = FormMain.ReShootingImageWaitCount;
				}

                // isConnect is false here, so GetImage resets the device first when
                // ReShootingImageFlg is 1.
                int nRet = await Task.Run(() => this.GetImage(progress, false, reBootCount));

				// 結果
				if (nRet != Command.NORMAL)
				{
					if (nRet == Command.NACK)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
					}
					else if (nRet == Command.ERROR_TIMEOUT)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
					}
					else
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorGetImage, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
					}
				}
				// The picture is repainted and the controls re-enabled whether or not the fetch
				// succeeded.
				this.picImage.Refresh();
				this.SetEnabledControl(true);
				prgBar.Visible = false;
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}
		        
		#endregion
		
		#region 検知取得チェックボックス

		//
		// 人体検知
		//
		private async void chkDetect_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				CheckBox chk = (CheckBox)sender;
				bool isCheck = chk.Checked;
				if (isCheck)
				{
					// The ticked picture is shown before the first poll so the user sees the loop
					// has started.
					chk.BackgroundImage = Properties.Resources.DETECT_ON;
				}
				else
				{
					chk.BackgroundImage = Properties.Resources.DETECT_OFF;
				}

                // Each pass awaits one poll, which also waits MainThreadWaitTime on the worker
                // thread. Between passes the user can untick the box; that raises this handler
                // again, and this loop ends after its current poll when it rereads Checked.
                while (isCheck)
                {
                    int nRet = await Task.Run(() => this.GetBodyDetect());

                    // 結果
                    if (nRet != Command.NORMAL)
                    {
                        if (nRet == Command.NACK)
                        {
                            this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
                        }
                        else if (nRet == Command.ERROR_TIMEOUT)
                        {
                            this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
                        }
                        else
                        {
                            this.errorDialogInThread(String.Format(ErrorForm.txtErrorGetResult, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
                        }
                    }

                    // 失敗
                    if (nRet != Command.NORMAL)
                    {
                        // On failure the box is unticked with the handler detached, so no second
                        // invocation runs, and the loop ends at the next check.
                        chk.CheckedChanged -= new System.EventHandler(this.chkDetect_CheckedChanged);
                        chk.Checked = false;
                        chk.CheckedChanged += new System.EventHandler(this.chkDetect_CheckedChanged);
                    }

                    isCheck = chk.Checked;
                    this.picImage.Refresh();
                }

                // Clearing the body list removes the dots at the next paint. NumBodyAverage is
                // left as it was, so the AT label keeps its last value.
                this._hvcfInfo.BodyDetect.NumBody = 0;
                this._hvcfInfo.BodyDetect.Body = null;

                if (isCheck)
                {
                    chk.BackgroundImage = Properties.Resources.DETECT_ON;
                }
                else
                {
                    chk.BackgroundImage = Properties.Resources.DETECT_OFF;
                }
                this.picImage.Refresh();
            }
            catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		#endregion

		#endregion

		#region イベント（操作）

		#region 通信設定タブ

		//
		// 通信設定反映ボタンクリック時の処理
		//
		public async void UpdateNetwork(DataGridViewRow row, string inIP, int inPort, stIP gateWay, stIP subNetmask)
		{
			try
			{
				// Controls are disabled until the write finishes; UpdateNetwork re-enables them
				// below on success and on a reported error.
				this.SetEnabledControl(false);
				var progress = new Progress<int>(this.OnProgressChanged);
				this.prgBar.Visible = true;

                // With reboot enabled, each reboot wait adds one progress step on top of the two
                // fixed steps.
                int reBootCount = 0;
                if (FormMain.ReBootNetworkFlg == 1)
				{
					reBootCount = FormMain.ReBootNetworkWaitCount;
				}
                int nRet = await Task.Run(() => this.UpdateNetwork(progress, inIP, inPort, gateWay, subNetmask, reBootCount));
				
				// 正常
				if (nRet == Command.NORMAL)
				{
					// Without a reboot, the parent shows the warning and relocks its tabs here.
					// With a reboot, ReConnect runs after the controls are re-enabled below.
					if (FormMain.ReBootNetworkFlg == 0)
					{
						this._oyaForm.SetWarningMessage(WarningForm.txtWarningUpdateNetwork, WarningForm.ButtonType.OK);
						this._oyaForm.LockParameter(this._hvcfInfo.IsAcquired);
						this._oyaForm.LockCustom(this._hvcfInfo.IsAcquired);
						this._oyaForm.LockBulkParameter(this._hvcfInfo.IsAcquired, this._hvcfInfo.IsScaleUp);
					}
					this._oyaForm.UpdateNetworkAfter(row, this);
					// The name label is rebuilt from HVCFFullName and Version after the parent has
					// applied the new address.
					this.SetInfomation();
				}
				// エラー
				else
				{
					if (nRet == Command.ERROR_TIMEOUT)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
					}
					else
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSetNetwork, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
					}
				}

				prgBar.Visible = false;
				this.SetEnabledControl(true);

				//reboot設定で、成功した場合
				if (nRet == Command.NORMAL && FormMain.ReBootNetworkFlg == 1)
				{
					// Runs after prgBar is hidden and the controls are enabled again, so
					// reconnecting starts from a normal view state.
					this._oyaForm.ReConnect(row, this);
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and shown in a dialog. The controls stay as they were
				// when it was thrown.
				FormMain.ErrorLogger.WriteErrorLog(ex);
				this.errorDialogInThread(String.Format(ErrorForm.txtErrorUnexpectedError, ex.Message));
			}
		}

		//
		// 通信設定をHVCFに反映する
		//
		private int UpdateNetwork(IProgress<int> iProgress, string inIP, int inPort, stIP gateWay, stIP subNetmask, int reBootCount)
		{
			int nRet = 0;
			int localCount = 1;
			try
			{
				// Passing true shows the progress window as well as putting the text into the
				// parent's message box.
				displayDialogInThread(String.Format(ProgressForm.txtSettingNetwork, this._hvcfInfo.HVCFFullName), true);
				lock (this._lockObject)
				{
					// For example, reBootCount 3 gives a maximum of 5: step 1 before connecting,
					// step 2 after the write, then steps 3 to 5 during the reboot waits.
					InitialProgressBar(2 + reBootCount);
					iProgress.Report(localCount++);

					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);

					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);

						byte[] newGateway = new byte[4];
						byte[] newSubnetMask = new byte[4];
						// Each octet goes through byte.Parse of its text, so a value outside 0 to
						// 255 throws an OverflowException. The outer catch turns that into
						// ERROR_NETWORK.
						newGateway[0] = byte.Parse(gateWay.nIP0.ToString());
						newGateway[1] = byte.Parse(gateWay.nIP1.ToString());
						newGateway[2] = byte.Parse(gateWay.nIP2.ToString());
						newGateway[3] = byte.Parse(gateWay.nIP3.ToString());
						newSubnetMask[0] = byte.Parse(subNetmask.nIP0.ToString());
						newSubnetMask[1] = byte.Parse(subNetmask.nIP1.ToString());
						newSubnetMask[2] = byte.Parse(subNetmask.nIP2.ToString());
						newSubnetMask[3] = byte.Parse(subNetmask.nIP3.ToString());

						nRet = this._hvcfCommand.UpdateNetwork(inPort, inIP, newGateway, newSubnetMask);
						// The new settings are stored once the device has accepted them, so on
						// failure the view keeps the ones it is connected with.
						if (nRet == Command.NORMAL)
						{
							this._hvcfInfo.Connection.IP = inIP;
							this._hvcfInfo.Connection.Port = inPort;
							this._hvcfInfo.Connection.Gateway = newGateway;
							this._hvcfInfo.Connection.SubnetMask = newSubnetMask;
						}
						iProgress.Report(localCount++);

						// 再起動
						if (nRet == Command.NORMAL && FormMain.ReBootNetworkFlg == 1)
						{
							// After a system reset the thread sleeps ReBootNetworkWaitCount times
							// ReBootNetworkWaitTime, reporting one step per wait. A failed reset
							// returns its own code instead.
							nRet = this._hvcfCommand.SetSystemReset();
							if (nRet == Command.NORMAL)
							{
								for (int k = 0; k < FormMain.ReBootNetworkWaitCount; k++)
								{
									Thread.Sleep(FormMain.ReBootNetworkWaitTime);
									iProgress.Report(localCount++);
								}
							}
						}
					}
					finally
					{
						// The socket is closed even when the command throws. The pause that
						// follows keeps the lock and the last progress value for
						// ProgressBarWaitTime.
						this._hvcfSocket.Close();
						Thread.Sleep(FormMain.ProgressBarWaitTime);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a bad octet, becomes ERROR_NETWORK. The caller shows it
				// as txtErrorSetNetwork with the code in hex.
				nRet = Command.ERROR_NETWORK;
				FormMain.ErrorLogger.WriteErrorLog(ex);
			}
			finally
			{
				// Clears the message text and hides the progress window on every path, including
				// after an exception.
				displayDialogInThread("", false);
			}

			return nRet;
		}

		#endregion

		#region パラメータ設定タブ

		//
		// パラメータ設定反映ボタンクリック時の処理
		//
		public async void UpdateParameter(DataGridViewRow row)
		{
			// Declared outside the try block so that the finally block can see whether the write
			// succeeded.
			int nRet = 0;
			try
			{
				var progress = new Progress<int>(this.OnProgressChanged);
				this.prgBar.Visible = true;

				int maskCount = 0;
				// Writing the larger of the two counts also sends mask slots left over from the
				// last update.
				if (this._initialMaskCount >= this._oyaForm.MaskListBoxItemCount)
				{
					maskCount = this._initialMaskCount;
				}
				else
				{
					maskCount = this._oyaForm.MaskListBoxItemCount;
				}

				int custom = 0;
				// ActionMode 4 adds one progress step. The private UpdateParameter sends no custom
				// data, so this value only enlarges the progress maximum.
				if (this._hvcfInfo.ActionMode == 4)
				{
					custom = 1;
				}

				int reBootCount = 0;
				if (FormMain.ReBootParameterFlg == 1)
				{
					reBootCount = FormMain.ReBootParameterWaitCount;
				}

				// LEDの状態を画面に合わせる
				if (this.HvcfInfo.LED != 2)
				{
					// A stored LED value of 2 is sent back as read; any other value is replaced by
					// the checkbox state before sending.
					if (this.chkLED.Checked)
					{
						this.HvcfInfo.LED = (byte)LED.ON;
					}
					else
					{
						this.HvcfInfo.LED = (byte)LED.OFF;
					}
				}

				// Runs on a pool thread. The caller receives one result code, which is the first
				// failure or the last step's result.
				nRet = await Task.Run(() => this.UpdateParameter(progress, maskCount, custom, reBootCount));

				// エラー
				if (nRet != Command.NORMAL)
				{
					if (nRet == Command.NACK)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
					}
					else if (nRet == Command.ERROR_TIMEOUT)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
					}
					else
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSetParameter, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
					}
				}

				this.prgBar.Visible = false;
				this.picImage.Refresh();

				// 成功
				if (nRet == Command.NORMAL)
				{
					// The new baseline counts MaskList entries whose nTop is not -1, so the next
					// update writes at least that many slots.
					this._initialMaskCount = this.GetMaskCount();
					// 通信設定の再起動がＯＦＦの場合
					if (FormMain.ReBootParameterFlg == 0)
					{
						// Without a reboot the parent is updated and warns at once. With a reboot,
						// it is updated after ReConnect below.
						this._oyaForm.SetUpdateParameterAfter(row, this);
						this._oyaForm.SetWarningMessage(WarningForm.txtWarningUpdateParameter, WarningForm.ButtonType.OK);
					}
				}

				//reboot設定で、成功した場合
				if (nRet == Command.NORMAL && FormMain.ReBootParameterFlg == 1)
				{
					this._oyaForm.ReConnect(row, this);
					this._oyaForm.SetUpdateParameterAfter(row, this);
				}
			}
			catch (Exception ex)
			{
				FormMain.ErrorLogger.WriteErrorLog(ex);
				this.errorDialogInThread(String.Format(ErrorForm.txtErrorUnexpectedError, ex.Message));
			}
			finally
			{
				// Ending edit mode also stops mask editing, because the mouse handlers return
				// early while ChkEditParameterChecked is false.
				this._oyaForm.ChkEditParameterChecked = false;

				// 通信設定の再起動がＯＮの場合は、再接続するので通信エラー
				if (nRet != Command.NORMAL || FormMain.ReBootParameterFlg != 1)
				{
					this._oyaForm.LockNetwork(this._hvcfInfo.IsScaleUp);
					this._oyaForm.LockParameter(this._hvcfInfo.IsAcquired);
					this._oyaForm.LockCustom(this._hvcfInfo.IsAcquired);
					this._oyaForm.LockBulkParameter(this._hvcfInfo.IsAcquired, this._hvcfInfo.IsScaleUp);
				}

				// 行表示のロック解除
				this._oyaForm.LockViews(this._hvcfInfo.ID, true);
			}
		}

		//
		// パラメータをHVCFに反映する
		//
		private int UpdateParameter(IProgress<int> iProgress, int maskCount, int custom, int reBootCount)
		{
			int nRet = 0;
			int localCount = 1;
			// For example, 3 masks, custom 1 and reBootCount 2 give 12. The six fixed sends plus
			// three masks report steps 1 to 9, the two reboot waits report 10 and 11, and the
			// finally block reports 12.
			int progressBarSize = 6 + maskCount + custom + reBootCount;
			try
			{
				displayDialogInThread(String.Format(ProgressForm.txtSettingParameter, this._hvcfInfo.HVCFFullName), true);
				lock (this._lockObject)
				{
					InitialProgressBar(progressBarSize);
					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);

					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);

						nRet = this._hvcfCommand.SetInstallationHeight(this._hvcfInfo.InstallationHeight);
						iProgress.Report(localCount++);
						// The sequence stops at the first nonzero result. The inner finally still
						// closes the socket and the outer finally still fills the bar.
						if (nRet != 0)
						{
							return nRet;
						}
						nRet = this._hvcfCommand.SetSavingTime(this._hvcfInfo.SavingTime);
						iProgress.Report(localCount++);
						if (nRet != 0)
						{
							return nRet;
						}
						nRet = this._hvcfCommand.SetActionMode(this._hvcfInfo.ActionMode);
						iProgress.Report(localCount++);
						if (nRet != 0)
						{
							return nRet;
						}
						// The index is a byte and is used directly on MaskList. If the list is
						// shorter than maskCount, the indexer throws and the catch returns
						// ERROR_PARAMETER.
						for (byte i = 0; i < maskCount; i++)
						{
							nRet = this._hvcfCommand.SetMask(i, this._hvcfInfo.MaskList[i]);
							iProgress.Report(localCount++);
							if (nRet != 0)
							{
								return nRet;
							}
						}
						nRet = this._hvcfCommand.SetHost(this._hvcfInfo.Host);
						iProgress.Report(localCount++);
						if (nRet != 0)
						{
							return nRet;
						}
						nRet = this._hvcfCommand.SetLED(this._hvcfInfo.LED);
						iProgress.Report(localCount++);
						if (nRet != 0)
						{
							return nRet;
						}
						nRet = this._hvcfCommand.SetPIR(this._hvcfInfo.PIR);
						iProgress.Report(localCount++);
						if (nRet != 0)
						{
							return nRet;
						}

						// 再起動
						if (nRet == Command.NORMAL && FormMain.ReBootParameterFlg == 1)
						{
							// The reset and its waits run only after the last setting (PIR) has
							// been accepted.
							nRet = this._hvcfCommand.SetSystemReset();
							if (nRet == Command.NORMAL)
							{
								for (int k = 0; k < FormMain.ReBootParameterWaitCount; k++)
								{
									Thread.Sleep(FormMain.ReBootParameterWaitTime);
									iProgress.Report(localCount++);
								}
							}
						}
					}
					finally
					{
						this._hvcfSocket.Close();
						Thread.Sleep(FormMain.ProgressBarWaitTime);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a short mask list, becomes ERROR_PARAMETER for the
				// caller's message.
				nRet = Command.ERROR_PARAMETER;
				FormMain.ErrorLogger.WriteErrorLog(ex);
			}
			finally
			{
				displayDialogInThread("", false);
				// Reporting the full size on every path leaves the bar at its end even after an
				// early return.
				iProgress.Report(progressBarSize);
			}

			return nRet;
		}

		#endregion

		#region カスタム設定タブ

		//
		// カスタム設定反映ボタンクリック時の処理
		//
		public async void UpdateCustom(DataGridViewRow row, int indexHeight)
		{
			try
			{
				var progress = new Progress<int>(this.OnProgressChanged);
				this.prgBar.Visible = true;

				// indexHeight selects which Custom entry is sent; the UI flow is otherwise the
				// same as UpdateParameter without a reboot.
				int nRet = await Task.Run(() => this.UpdateCustom(progress, indexHeight));

				// 正常
				if (nRet == Command.NORMAL)
				{
					this._oyaForm.SetWarningMessage(WarningForm.txtWarningUpdateCustom, WarningForm.ButtonType.OK);
				}
				// エラー
				else
				{
					if (nRet == Command.NACK)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
					}
					else if (nRet == Command.ERROR_TIMEOUT)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
					}
					else
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSetCustom, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
					}
				}

				// 正常
				if (nRet == Command.NORMAL)
				{
					// The parent applies the saved custom value to the row only after the device
					// has accepted it.
					this._oyaForm.SetUpdateCustomAfter(row, this);
				}

				this.prgBar.Visible = false;
				this.picImage.Refresh();
			}
			catch (Exception ex)
			{
				FormMain.ErrorLogger.WriteErrorLog(ex);
				this.errorDialogInThread(String.Format(ErrorForm.txtErrorUnexpectedError, ex.Message));
			}
			finally
			{
				// Custom edit mode ends and every tab is relocked regardless of the result, then
				// the row display is unlocked.
				this._oyaForm.ChkEditCustomChecked = false;
				this._oyaForm.LockNetwork(this._hvcfInfo.IsScaleUp);
				this._oyaForm.LockParameter(this._hvcfInfo.IsAcquired);
				this._oyaForm.LockCustom(this._hvcfInfo.IsAcquired);
				this._oyaForm.LockBulkParameter(this._hvcfInfo.IsAcquired, this._hvcfInfo.IsScaleUp);

				// 行表示のロック解除
				this._oyaForm.LockViews(this._hvcfInfo.ID, true);
			}
		}

		//
		// カスタム設定をHVCFに反映する
		//
		private int UpdateCustom(IProgress<int> iProgress, int indexHeight)
		{
			int nRet = 0;
			int localCount = 1;
			try
			{
				displayDialogInThread(String.Format(ProgressForm.txtSettingCustom, this._hvcfInfo.HVCFFullName), true);
				lock (this._lockObject)
				{
					// Two steps: one once the Command is built and one after SetCustom. The
					// finally block reports 2 again in case an exception skipped them.
					InitialProgressBar(2);
					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);

					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);
						iProgress.Report(localCount++);
						// An indexHeight outside the Custom list makes the indexer throw, which
						// the catch turns into ERROR_CUSTOM.
						nRet = this._hvcfCommand.SetCustom(indexHeight, this._hvcfInfo.Custom[indexHeight]);
						iProgress.Report(localCount++);
					}
					finally
					{
						this._hvcfSocket.Close();
						Thread.Sleep(FormMain.ProgressBarWaitTime);
					}
				}
			}
			catch (Exception ex)
			{
				nRet = Command.ERROR_CUSTOM;
				FormMain.ErrorLogger.WriteErrorLog(ex);
			}
			finally
			{
				displayDialogInThread("", false);
				iProgress.Report(2);
			}

			return nRet;
		}

		#endregion

		#region 一括設定タブ

		//
		// 一括設定反映ボタンクリック時の処理
		//
		public async void UpdateBulkParameter(DataGridViewRow row)
		{
			int nRet = 0;
			try
			{
				var progress = new Progress<int>(this.OnProgressChanged);
				this.prgBar.Visible = true;

				// Bulk updates write 16 mask slots, the same number as the list limit checked in
				// picImage_MouseUp.
				int maskCount = 16;

				int custom = 0;
				if (this._hvcfInfo.ActionMode == 4)
				{
					custom = 1;
				}

				int reBootCount = 0;
				if (FormMain.ReBootParameterFlg == 1)
				{
					reBootCount = FormMain.ReBootParameterWaitCount;
				}

				// LEDの状態を画面に合わせる
				if (this.HvcfInfo.LED != 2)
				{
					if (this.chkLED.Checked)
					{
						this.HvcfInfo.LED = (byte)LED.ON;
					}
					else
					{
						this.HvcfInfo.LED = (byte)LED.OFF;
					}
				}

				nRet = await Task.Run(() => this.UpdateParameter(progress, maskCount, custom, reBootCount));

				// エラー
				if (nRet != Command.NORMAL)
				{
					if (nRet == Command.NACK)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
					}
					else if (nRet == Command.ERROR_TIMEOUT)
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
					}
					else
					{
						this.errorDialogInThread(String.Format(ErrorForm.txtErrorSetParameter, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
					}
				}

				this.prgBar.Visible = false;
				this.picImage.Refresh();

				// 成功
				if (nRet == Command.NORMAL)
				{
					// After a bulk write the baseline becomes 16, so later single updates also
					// rewrite all 16 slots.
					this._initialMaskCount = 16;
					if (FormMain.ReBootParameterFlg == 0)
					{
						this._oyaForm.SetUpdateParameterAfter(row, this);
						this._oyaForm.SetWarningMessage(WarningForm.txtWarningUpdateParameter, WarningForm.ButtonType.OK);
					}
				}

				//reboot設定で、成功した場合
				if (nRet == Command.NORMAL && FormMain.ReBootParameterFlg == 1)
				{
					this._oyaForm.ReConnect(row, this);
					this._oyaForm.SetUpdateParameterAfter(row, this);
				}
			}
			catch (Exception ex)
			{
				FormMain.ErrorLogger.WriteErrorLog(ex);
				this.errorDialogInThread(String.Format(ErrorForm.txtErrorUnexpectedError, ex.Message));
			}
			finally
			{
				this._oyaForm.ChkEditParameterChecked = false;
				// Unlike UpdateParameter, this finally block does not call the parent's Lock
				// methods or LockViews; it only clears the edit and bulk flags.
				this._hvcfInfo.IsUpdateBulkParameter = false;
			}
		}

		#endregion

		#endregion
		
		#region イベント（イメージ描画）
		
		#region マウス操作

		//
		// MouseDown時の処理
		//
		private void picImage_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// Mask editing needs a connected address, parameter edit mode and an editable
				// device; the same three guards start MouseMove and MouseUp.
				if (this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					return;
				}
				//編集モードでない場合は操作させない
				if (!this._oyaForm.ChkEditParameterChecked)
				{
					return;
				}
				//パラメータが取得(編集)可能でない場合は操作させない
				if (!this._hvcfInfo.IsEditParameter)
				{
					return;
				}

				// Focus lets Delete reach View_KeyDown. Capture keeps mouse events coming while
				// the drag leaves the picture box, and MouseUp checks it.
				picImage.Focus();
				picImage.Capture = true;
				this._oyaForm.SetMaskArea(true, null);

				//選択行の範囲を設定し範囲内かをチェック
				if (this._oyaForm.MaskListBoxSelectedIndex >= 0)
				{
					// The selected mask is hit-tested first. A press outside it clears the
					// selection so that the scan below can pick another mask.
					stMask maskArea = this._oyaForm.GetMaskArea();
					this.MaskAreaToPoint(maskArea, ref ptDown, ref ptUp);
					//マウスの座標が選択行の範囲外であればリセット
					if (ptDown.X > e.X || ptDown.Y > e.Y || ptUp.X < e.X || ptUp.Y < e.Y)
					{
						bMaskSelected = false;
						this._oyaForm.MaskListBoxSelectedIndex = -1;
					}
				}

				//初期状態か、マスク範囲外か
				if (this._oyaForm.MaskListBoxSelectedIndex < 0)
				{
					bMaskSelected = false;
					this._oyaForm.MaskListBoxSelectedIndex = -1;
					// Masks are tested in list order and the first one that contains the press is
					// selected, so where masks overlap the lower index wins.
					for (int i = 0; i < this._oyaForm.MaskListBoxItemCount; i++)
					{
						//一行ずつ段位が損う箇所をチェック
						stMask maskArea = this._oyaForm.GetMaskArea(i);
						MaskAreaToPoint(maskArea, ref ptDown, ref ptUp);
						if (ptDown.X <= e.X && ptDown.Y <= e.Y && ptUp.X >= e.X && ptUp.Y >= e.Y)
						{
							//マウスの座標内にマスクが存在
							this._oyaForm.MaskListBoxSelectedIndex = i;
							bMaskSelected = true;
							break;
						}
					}
				}
				picImage.Refresh();

				//未選択状態
				if (!bMaskSelected)
				{
					// A new rectangle starts as a single point at the press.
					ptDown.X = e.X;
					ptDown.Y = e.Y;
					ptMove = ptDown;
					stMask maskArea = MaskAreaFromPoint(ptDown, ptMove);
					// A press whose image coordinate falls outside the display area releases
					// capture, so MouseMove and MouseUp ignore the drag.
					if (maskArea.nLeft < 0
						|| maskArea.nTop < 0
						|| maskArea.nRight >= FormMain.IMAGE_DISP_WIDTH
						|| maskArea.nBottom >= FormMain.IMAGE_DISP_HEIGHT)
					{
						picImage.Capture = false;
						return;
					}
				}
				//選択状態
				else
				{
					int index = this._oyaForm.MaskListBoxSelectedIndex;
					if (index < 0)
					{
						picImage.Capture = false;
						return;
					}
					stMask maskArea = this._oyaForm.GetMaskArea(index);
					MaskAreaToPoint(maskArea, ref ptDown, ref ptUp);
					ptMove.X = e.X;
					ptMove.Y = e.Y;
					if (ptDown.X <= ptMove.X && ptDown.Y <= ptMove.Y && ptUp.X >= ptMove.X && ptUp.Y >= ptMove.Y)
					{
						// The resize zone needs a mask at least 8 pixels wide and tall. For
						// example, with ptUp at (100,80), a press at (97,78) resizes and a press
						// at (95,78) moves.
						if (ptUp.X - ptDown.X >= 8
							&& ptUp.Y - ptDown.Y >= 8
							&& ptMove.X >= ptUp.X - 4
							&& ptMove.Y >= ptUp.Y - 4)
						{
							//マスク(右下)
							bMouseResizeRect = true;
							System.Windows.Forms.Cursor.Current = Cursors.SizeNWSE;
						}
						else
						{
							//マスク(その他)
							bMouseResizeRect = false;
							System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
						}
						// The selected mask is outlined in red while it is edited; new rectangles
						// are outlined in blue.
						DrawMaskFrame(ptDown, ptUp, Color.Red);
						maskArea = MaskAreaFromPoint(ptDown, ptUp);
						this._oyaForm.SetMaskArea(false, maskArea);
					}
					else
					{
						// A press outside the selected mask releases capture, which cancels the
						// drag.
						picImage.Capture = false;
					}
				}
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		//
		// MouseMove時の処理
		//
		private void picImage_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					return;
				}
				//編集モードでない場合は操作させない
				if (!this._oyaForm.ChkEditParameterChecked)
				{
					return;
				}
				//パラメータが参照(編集)可能でない場合は操作させない
				if (!this._hvcfInfo.IsEditParameter)
				{
					return;
				}

				stMask maskArea = new stMask();

				// 範囲内判定
				if (!picImage.Capture)
				{
					if (bMaskSelected)
					{
						int index = this._oyaForm.MaskListBoxSelectedIndex;
						if (index >= 0)
						{
							maskArea = this._oyaForm.GetMaskArea(index);
							MaskAreaToPoint(maskArea, ref ptDown, ref ptUp);
							ptMove.X = e.X;
							ptMove.Y = e.Y;
							if (ptDown.X <= ptMove.X && ptDown.Y <= ptMove.Y && ptUp.X >= ptMove.X && ptUp.Y >= ptMove.Y)
							{
								if (ptUp.X - ptDown.X >= 8
									&& ptUp.Y - ptDown.Y >= 8
									&& ptMove.X >= ptUp.X - 4
									&& ptMove.Y >= ptUp.Y - 4)
								{
									//マスク(右下)
									System.Windows.Forms.Cursor.Current = Cursors.SizeNWSE;
								}
								else
								{
									//マスク(その他)
									System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
								}
							}
						}
					}
					return;
				}

				// ドラッグ
				Point pt = new Point(e.X, e.Y);
				Point min = new Point();
				Point max = new Point();
				// The whole display area converted to picture-box pixels gives the min and max
				// used to clamp the drag.
				maskArea.nLeft = 0;
				maskArea.nTop = 0;
				maskArea.nRight = FormMain.IMAGE_DISP_WIDTH - 1;
				maskArea.nBottom = FormMain.IMAGE_DISP_HEIGHT - 1;
				MaskAreaToPoint(maskArea, ref min, ref max);
				// A new rectangle can only grow down and to the right of the press; the pointer is
				// clamped between ptDown and max on each axis.
				if (!bMaskSelected)
				{
					if (pt.X < ptDown.X)
					{
						pt.X = ptDown.X;
					}
					if (pt.X > max.X)
					{
						pt.X = max.X;
					}
					if (pt.Y < ptDown.Y)
					{
						pt.Y = ptDown.Y;
					}
					if (pt.Y > max.Y)
					{
						pt.Y = max.Y;
					}
					this.ptMove = pt;
					DrawMaskFrame(ptDown, ptMove, Color.Blue);
					maskArea = MaskAreaFromPoint(ptDown, ptMove);
					this._oyaForm.SetMaskArea(false, maskArea);
				}
				else
				{
					if (this._oyaForm.MaskListBoxSelectedIndex >= 0)
					{
						// Kept so ptMove can be advanced by how far the corner really moved after
						// clamping.
						Point oldUp = this.ptUp;
						if (this.bMouseResizeRect)
						{
							//マスク(右下)
							System.Windows.Forms.Cursor.Current = Cursors.SizeNWSE;
							// Resizing moves only the bottom-right corner by the pointer delta,
							// clamped so that it never passes ptDown or max.
							ptUp.X += pt.X - ptMove.X;
							ptUp.Y += pt.Y - ptMove.Y;
							if (ptUp.X < ptDown.X)
							{
								ptUp.X = ptDown.X;
							}
							if (ptUp.X > max.X)
							{
								ptUp.X = max.X;
							}
							if (ptUp.Y < ptDown.Y)
							{
								ptUp.Y = ptDown.Y;
							}
							if (ptUp.Y > max.Y)
							{
								ptUp.Y = max.Y;
							}
						}
						else
						{
							//マスク(その他)
							System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
							// Moving shifts both corners and then pushes the rectangle back inside
							// while keeping its size. For example, with min.X 10, ptDown.X 6 and
							// ptUp.X 46 become 10 and 50.
							ptDown.X += pt.X - ptMove.X;
							ptDown.Y += pt.Y - ptMove.Y;
							ptUp.X += pt.X - ptMove.X;
							ptUp.Y += pt.Y - ptMove.Y;
							if (ptDown.X < min.X)
							{
								ptUp.X += min.X - ptDown.X;
								ptDown.X = min.X;
							}
							if (ptUp.X > max.X)
							{
								ptDown.X -= ptUp.X - max.X;
								ptUp.X = max.X;
							}
							if (ptDown.Y < min.Y)
							{
								ptUp.Y += min.Y - ptDown.Y;
								ptDown.Y = min.Y;
							}
							if (ptUp.Y > max.Y)
							{
								ptDown.Y -= ptUp.Y - max.Y;
								ptUp.Y = max.Y;
							}
						}
						// When clamping pins the corner, ptMove stays put, so the rectangle moves
						// again only once the pointer comes back to where it met the edge.
						ptMove.X += ptUp.X - oldUp.X;
						ptMove.Y += ptUp.Y - oldUp.Y;
						DrawMaskFrame(ptDown, ptUp, Color.Red);
						maskArea = MaskAreaFromPoint(ptDown, ptUp);
						// The parent receives the area in image coordinates on every move, for its
						// live display of the mask.
						this._oyaForm.SetMaskArea(false, maskArea);
					}
				}
				picImage.Refresh();
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}

		//
		// MouseUp時の処理
		//
		private void picImage_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					return;
				}

				//編集モードでない場合は操作させない
				if (!this._oyaForm.ChkEditParameterChecked)
				{
					return;
				}

				//パラメータが参照(編集)可能でない場合は操作させない
				if (!this._hvcfInfo.IsEditParameter)
				{
					return;
				}

				// Only a drag accepted by MouseDown holds capture; other releases do nothing here.
				if (!picImage.Capture)
				{
					return;
				}
				picImage.Capture = false;
				Point min = new Point(), max = new Point();
				stMask maskArea = new stMask();
				maskArea.nLeft = 0;
				maskArea.nTop = 0;
				maskArea.nRight = FormMain.IMAGE_DISP_WIDTH - 1;
				maskArea.nBottom = FormMain.IMAGE_DISP_HEIGHT - 1;
				MaskAreaToPoint(maskArea, ref min, ref max);
				Point pt = new Point(e.X, e.Y);
				int index;
				// A release within one pixel right or below of ptDown, or anywhere left of or
				// above it, counts as a click. For example, with ptDown at (50,40), a release at
				// (51,60) is a click. The selection display is restored and the outline hidden.
				if (pt.X <= ptDown.X + 1 || pt.Y <= ptDown.Y + 1)
				{
					index = this._oyaForm.MaskListBoxSelectedIndex;
					if (index >= 0)
					{
						maskArea = this._oyaForm.GetMaskArea(index);
						this._oyaForm.SetMaskArea(false, maskArea);
					}
					else
					{
						this._oyaForm.SetMaskArea(true, null);
					}
					ptMouse1.X = -1;
					ptMouse1.Y = -1;
					ptMouse2.X = -1;
					ptMouse2.Y = -1;
					picImage.Refresh();
					return;
				}
				if (!bMaskSelected)
				{
					// A new mask is clamped edge by edge to 0 to IMAGE_DISP_WIDTH−1 and 0 to
					// IMAGE_DISP_HEIGHT−1, so a drag past the border is cut at the edge.
					maskArea = MaskAreaFromPoint(ptDown, pt);
					if (maskArea.nLeft < 0)
					{
						maskArea.nLeft = 0;
					}
					if (maskArea.nLeft >= FormMain.IMAGE_DISP_WIDTH)
					{
						maskArea.nLeft = FormMain.IMAGE_DISP_WIDTH - 1;
					}
					if (maskArea.nTop < 0)
					{
						maskArea.nTop = 0;
					}
					if (maskArea.nTop >= FormMain.IMAGE_DISP_HEIGHT)
					{
						maskArea.nTop = FormMain.IMAGE_DISP_HEIGHT - 1;
					}
					if (maskArea.nRight < 0)
					{
						maskArea.nRight = 0;
					}
					if (maskArea.nRight >= FormMain.IMAGE_DISP_WIDTH)
					{
						maskArea.nRight = FormMain.IMAGE_DISP_WIDTH - 1;
					}
					if (maskArea.nBottom < 0)
					{
						maskArea.nBottom = 0;
					}
					if (maskArea.nBottom >= FormMain.IMAGE_DISP_HEIGHT)
					{
						maskArea.nBottom = FormMain.IMAGE_DISP_HEIGHT - 1;
					}
					// Rectangles narrower or shorter than MASK_MIN in image units are dropped
					// without a message.
					if (maskArea.nRight >= (maskArea.nLeft + FormMain.MASK_MIN)
						&& maskArea.nBottom >= (maskArea.nTop + FormMain.MASK_MIN))
					{
						// With 16 masks in the list, a further rectangle is refused with an error
						// dialog.
						if (this._oyaForm.MaskListBoxItemCount >= 16)
						{
							this.errorDialogInThread(ErrorForm.txtErrorMaskAll);
						}
						else
						{
							// The new mask is appended, selected as the last item, and the mask
							// list controls and update button are enabled.
							MaskAreaToPoint(maskArea, ref ptDown, ref ptUp);
							this._oyaForm.AddMaskListBox(maskArea);
							this._oyaForm.MaskListBoxSelectedIndex = this._oyaForm.MaskListBoxItemCount - 1;
							this._oyaForm.SetEnabledMaskListControls(true);
							bMaskSelected = true;
							this._oyaForm.SetMaskArea(false, maskArea);
							this._oyaForm.SetEnabledUpdateButton(true);
						}
					}
				}
				else
				{
					// The final position is computed from the release point, using the same delta
					// against ptMove as the last MouseMove.
					index = this._oyaForm.MaskListBoxSelectedIndex;
					if (index >= 0)
					{
						if (this.bMouseResizeRect)
						{
							//マスク(右下)
							ptUp.X += pt.X - ptMove.X;
							ptUp.Y += pt.Y - ptMove.Y;
							maskArea = MaskAreaFromPoint(ptDown, ptUp);
							if (maskArea.nLeft < 0)
							{
								maskArea.nLeft = 0;
							}
							if (maskArea.nLeft >= FormMain.IMAGE_DISP_WIDTH)
							{
								maskArea.nLeft = FormMain.IMAGE_DISP_WIDTH - 1;
							}
							if (maskArea.nTop < 0)
							{
								maskArea.nTop = 0;
							}
							if (maskArea.nTop >= FormMain.IMAGE_DISP_HEIGHT)
							{
								maskArea.nTop = FormMain.IMAGE_DISP_HEIGHT - 1;
							}
							if (maskArea.nRight < 0)
							{
								maskArea.nRight = 0;
							}
							if (maskArea.nRight >= FormMain.IMAGE_DISP_WIDTH)
							{
								maskArea.nRight = FormMain.IMAGE_DISP_WIDTH - 1;
							}
							if (maskArea.nBottom < 0)
							{
								maskArea.nBottom = 0;
							}
							if (maskArea.nBottom >= FormMain.IMAGE_DISP_HEIGHT)
							{
								maskArea.nBottom = FormMain.IMAGE_DISP_HEIGHT - 1;
							}
						}
						else
						{
							//マスク(その他)
							ptDown.X += pt.X - ptMove.X;
							ptDown.Y += pt.Y - ptMove.Y;
							ptUp.X += pt.X - ptMove.X;
							ptUp.Y += pt.Y - ptMove.Y;
							maskArea = MaskAreaFromPoint(ptDown, ptUp);
							if (maskArea.nLeft < 0)
							{
								// A move past an edge shifts the mask back inside, keeping its
								// size, as on the right and bottom.
								maskArea.nRight += 0 - maskArea.nLeft;
								maskArea.nLeft = 0;
							}
							if (maskArea.nTop < 0)
							{
								maskArea.nBottom += 0 - maskArea.nTop;
								maskArea.nTop = 0;
							}
							if (maskArea.nRight >= FormMain.IMAGE_DISP_WIDTH)
							{
								maskArea.nLeft -= maskArea.nRight - FormMain.IMAGE_DISP_WIDTH + 1;
								maskArea.nRight = FormMain.IMAGE_DISP_WIDTH - 1;
							}
							if (maskArea.nBottom >= FormMain.IMAGE_DISP_HEIGHT)
							{
								maskArea.nTop -= maskArea.nBottom - FormMain.IMAGE_DISP_HEIGHT + 1;
								maskArea.nBottom = FormMain.IMAGE_DISP_HEIGHT - 1;
							}
						}
						// Edited masks are subject to the same MASK_MIN check as new ones; a
						// too-small result leaves the stored mask unchanged.
						if (maskArea.nRight >= (maskArea.nLeft + FormMain.MASK_MIN)
							&& maskArea.nBottom >= (maskArea.nTop + FormMain.MASK_MIN))
						{
							stMask maskAreaDb = this._oyaForm.GetMaskArea(index);
							// The update button is enabled only when the final area differs from
							// the one stored in the parent's list.
							if (maskAreaDb.nLeft != maskArea.nLeft || maskAreaDb.nRight != maskArea.nRight || maskAreaDb.nTop != maskArea.nTop ||
								maskAreaDb.nBottom != maskArea.nBottom) 
							{
								this._oyaForm.SetEnabledUpdateButton(true);
							}
							MaskAreaToPoint(maskArea, ref ptDown, ref ptUp);
							// The edited area is written back to the same index and that index is
							// selected again.
							this._oyaForm.InsertMaskListBox(index, maskArea);
							bMaskSelected = false;
							this._oyaForm.MaskListBoxSelectedIndex = index;
							bMaskSelected = true;
							this._oyaForm.SetMaskArea(false, maskArea);
						}
					}
				}

				// リセット
				index = this._oyaForm.MaskListBoxSelectedIndex;
				// Whatever happened above, the parent's area display is refreshed from the current
				// selection and the drag outline is hidden.
				if (index >= 0)
				{
					maskArea = this._oyaForm.GetMaskArea(index);
					this._oyaForm.SetMaskArea(false, maskArea);
				}
				else
				{
					this._oyaForm.SetMaskArea(true, null);
				}
				ptMouse1.X = -1;
				ptMouse1.Y = -1;
				ptMouse2.X = -1;
				ptMouse2.Y = -1;
				picImage.Refresh();
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}
		}
		
		#endregion
		
		#region イメージ取得部

		/// <summary>
		/// イメージ表示部を描画（マスク枠を更新）する。
		/// </summary>
		public void RefreshImage()
		{
			// Repainting reruns picImage_Paint, so mask changes made in the parent show at once.
			this.picImage.Refresh();
		}

		//
		// 画像描画時の処理
		//
		private void picImage_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;

				//イメージ領域座標　左上
				int iX1 = FormMain.IMAGE_DISP_WIDTH;
				int iY1 = FormMain.IMAGE_DISP_HEIGHT;

				//拡張率
				double dScale = this.GetScale();
				if (this.nowHeight < 2800)
				{
					dScale = dScale * 640.0 / 720.0 * this.nowHeight / 3000.0;
				}
				else
				{
					dScale = dScale * 640.0 / 720.0 * this.nowHeight / 3000.0;
				}

				//ピクチャーボックス×イメージ取得領域の長辺の長さで割った結果の小さい方の値から、イメージ取得領域平面サイズを計算
				iX1 = (int)(this.picImage.Size.Width / dScale);
				iY1 = (int)(this.picImage.Size.Height / dScale);
				if (iX1 > iY1)
				{
					iX1 = iY1;
				}
				else
				{
					iY1 = iX1;
				}

				//イメージ取得領域幅 × 拡張率 から、切り抜き後の画像サイズを割り出す（切り抜き後の画像サイズはイメージ取得領域の長辺より当然大きくなる。）
				int iWidth = (int)((double)iX1 * dScale + 0.5);
				int iHeight = (int)((double)iY1 * dScale + 0.5);
				// The drawn image is centred in the picture box; the source crop is centred in the
				// bitmap.
				int iLeft = (this.picImage.Size.Width - iWidth) / 2;
				int iTop = (this.picImage.Size.Height - iHeight) / 2;
				
				//画像の描画
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				g.DrawImage(this._hvcfInfo.BmpHVCF, new Rectangle(iLeft, iTop, iWidth, iHeight),
					new Rectangle((this._hvcfInfo.BmpHVCF.Width - iX1) / 2, (this._hvcfInfo.BmpHVCF.Height - iY1) / 2, iX1, iY1), GraphicsUnit.Pixel);
				
				//表示エリアの準備
				dScale = this.GetScale();
				int iOffset = this.GetOffset();
				iWidth = (int)((double)iOffset * dScale + 0.5);
				iHeight = (int)((double)iOffset * dScale + 0.5);
				iLeft = (this.picImage.Size.Width - iWidth) / 2;
				iTop = (this.picImage.Size.Height - iHeight) / 2;

				//表示エリアのデザイン定義
				Pen framePen = new Pen(Color.FromArgb(128, 255, 0, 0));
				SolidBrush frameSolidBrush = new SolidBrush(Color.FromArgb(128, 128, 0, 0));
				Pen frameSelectedPen = new Pen(Color.FromArgb(128, 0, 0, 255));
				SolidBrush frameSelectedSolidBrush = new SolidBrush(Color.FromArgb(128, 0, 0, 128));

				// In edit mode the parent's list is drawn; otherwise the masks read from the
				// device are drawn. In both cases the selected index is filled red and the others
				// blue.
				if (this._hvcfInfo.IsEditParameter)
				{
					//パラメータ変更可
					for (int i = 0; i < this._oyaForm.MaskListBoxItemCount; i++)
					{
						stMask maskArea = this._oyaForm.GetMaskArea(i);
						if (i == this._oyaForm.MaskListBoxSelectedIndex)
						{
							// Each edge is image coordinate × dScale, rounded by adding 0.5 and
							// truncating, then offset by iLeft or iTop; width and height come from
							// the scaled differences.
							g.FillRectangle(frameSolidBrush, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
							g.DrawRectangle(framePen, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
						}
						else
						{
							g.FillRectangle(frameSelectedSolidBrush, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
							g.DrawRectangle(frameSelectedPen, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
						}
					}
				}
				else
				{
					//パラメータ変更不可
					if (this._hvcfInfo.MaskList != null)
					{
						for (int i = 0; i < this._hvcfInfo.MaskList.Count(); i++)
						{
							stMask maskArea = this._hvcfInfo.MaskList[i];
							if (i == this._oyaForm.MaskListBoxSelectedIndex)
							{
								g.FillRectangle(frameSolidBrush, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
								g.DrawRectangle(framePen, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
							}
							else
							{
								g.FillRectangle(frameSelectedSolidBrush, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
								g.DrawRectangle(frameSelectedPen, (int)((double)maskArea.nLeft * dScale + 0.5 + iLeft), (int)((double)maskArea.nTop * dScale + 0.5 + iTop), (int)((double)(maskArea.nRight - maskArea.nLeft) * dScale + 0.5), (int)((double)(maskArea.nBottom - maskArea.nTop) * dScale + 0.5));
							}
						}
					}
				}
				
				//ブラシを片付ける
				frameSolidBrush.Dispose();
				frameSelectedSolidBrush.Dispose();
				framePen.Dispose();
				frameSelectedPen.Dispose();

				// 検知表示
				int size = 10;
				SolidBrush bodyDetectSolidBrush = new SolidBrush(Color.FromArgb(255, 0, 255, 0));
				// Each detected body is a 10-pixel dot centred on its scaled point. The detect poll
				// sets NumBody and Body one after the other on its own thread, so the points are
				// drawn from one copy of the array, which holds all of one poll's bodies.
				stPoint[] body = this._hvcfInfo.BodyDetect.Body;
				for (int i = 0; body != null && i < body.Length; i++)
				{
					g.FillEllipse(bodyDetectSolidBrush,
						(int)((double)body[i].nX * dScale + 0.5 + iLeft - size / 2),
						(int)((double)body[i].nY * dScale + 0.5 + iTop - size / 2),
						size, size);
				}
				bodyDetectSolidBrush.Dispose();

				// 人体数
				this.lblRTCount.Text = this._hvcfInfo.BodyDetect.NumBody.ToString();
				this.lblATCount.Text = this._hvcfInfo.BodyDetect.NumBodyAverage.ToString();

				// マウス操作
				if (ptMouse1.X >= 0 && ptMouse1.Y >= 0 && ptMouse2.X >= 0 && ptMouse2.Y >= 0)
				{
					Pen penMask = new Pen(colMouse);
					g.DrawRectangle(penMask, ptMouse1.X, ptMouse1.Y, ptMouse2.X - ptMouse1.X, ptMouse2.Y - ptMouse1.Y);
					penMask.Dispose();
				}
			}
			catch (Exception ex)
			{
				this._oyaForm.SetErrorMessage(ex);
			}

		}
		
		//拡大率を計算(左上基準)
		private double GetScale()
		{
			// The smaller ratio fits the whole display area in the box. For example, a 260×260 box
			// over a 520×390 area gives min(0.5, 0.667) = 0.5.
			double dScale1 = (double)picImage.Size.Width / (double)FormMain.IMAGE_DISP_WIDTH;
			double dScale2 = (double)picImage.Size.Height / (double)FormMain.IMAGE_DISP_HEIGHT;
			double dScale = 1.0;
			if (dScale1 < dScale2)
			{
				dScale = dScale1;
			}
			else
			{
				dScale = dScale2;
			}
			return dScale;
		}

		//設置高さからの差分を取得する（設置高さによる領域の広さを返却する）
		private int GetOffset()
		{
			// The arithmetic is done as long and divides as an integer. For example, 2650 gives
			// 500 + 220×150/300 = 610, 2600 gives 573, and 2500 gives 500.
			var iHeight = 0L;
			if (this.nowHeight >= 2800)
			{
				//設置高さ280cm以上はすべて設置高さ280cmの差分表示
				iHeight = 720;
			}
			else
			{
				//2500～2800内の設置高さパターン算出
				iHeight = 500 + 220 * (this.nowHeight - 2500) / 300;
			}
			return (int)iHeight;
		}

		//座標の変換
		private void MaskAreaToPoint(stMask maskArea, ref Point ptStart, ref Point ptEnd)
		{
			//拡大率と浮動小数点以下を認めない時の画像サイズを取得
			double dScale = GetScale();
			// Maps image coordinates to box pixels around a centred square of iOffset×dScale. With
			// dScale 0.5, offset 610 and a 260-pixel box, iLeft is (260−305)/2 = −22, so nLeft 100
			// becomes 50 − 22 = 28.
			int iOffset = GetOffset();

			int iWidth = (int)((double)iOffset * dScale + 0.5);
			int iHeight = (int)((double)iOffset * dScale + 0.5);
			int iLeft = (this.picImage.Size.Width - iWidth) / 2;
			int iTop = (this.picImage.Size.Height - iHeight) / 2;
			ptStart.X = (int)((double)maskArea.nLeft * dScale + 0.5) + iLeft;
			ptStart.Y = (int)((double)maskArea.nTop * dScale + 0.5) + iTop;
			ptEnd.X = (int)((double)maskArea.nRight * dScale + 0.5) + iLeft;
			ptEnd.Y = (int)((double)maskArea.nBottom * dScale + 0.5) + iTop;
		}

		//座標の変換
		private stMask MaskAreaFromPoint(Point ptStart, Point ptEnd)
		{
			// Point is a struct, so these fixes change only local copies. An end before the start
			// becomes start+1, a one-pixel span.
			if (ptStart.X > ptEnd.X)
			{
				ptEnd.X = ptStart.X + 1;
			}
			if (ptStart.Y > ptEnd.Y)
			{
				ptEnd.Y = ptStart.Y + 1;
			}
			stMask maskArea = new stMask();
			double dScale = GetScale();
			int iOffset = GetOffset();

			int iWidth = (int)((double)iOffset * dScale + 0.5);
			int iHeight = (int)((double)iOffset * dScale + 0.5);
			int iLeft = (this.picImage.Size.Width - iWidth) / 2;
			int iTop = (this.picImage.Size.Height - iHeight) / 2;
			// This is the inverse of MaskAreaToPoint: with the numbers above, x = 28 gives
			// (28+22)/0.5 = 100. Negative sums are truncated toward zero after adding 0.5.
			maskArea.nLeft = (int)((ptStart.X - iLeft) / dScale + 0.5);
			maskArea.nTop = (int)((ptStart.Y - iTop) / dScale + 0.5);
			maskArea.nRight = (int)((ptEnd.X - iLeft) / dScale + 0.5);
			maskArea.nBottom = (int)((ptEnd.Y - iTop) / dScale + 0.5);
			// The swaps make sure left ≤ right and top ≤ bottom before the area is returned.
			if (maskArea.nLeft > maskArea.nRight)
			{
				int iTmp = maskArea.nLeft;
				maskArea.nLeft = maskArea.nRight;
				maskArea.nRight = iTmp;
			}
			if (maskArea.nTop > maskArea.nBottom)
			{
				int iTmp = maskArea.nTop;
				maskArea.nTop = maskArea.nBottom;
				maskArea.nBottom = iTmp;
			}
			return maskArea;
		}
		
		//範囲外をグレーアウト（ピクセルをいじる部分のため安全コードを組んでいると非常に遅くなる。）
		private void SetMaskImage(ref System.Drawing.Bitmap bmpHVCF)
		{
			BitmapData bmpData = null;
			try
			{
				//範囲変更
				int iOffset = this.GetOffset();
				// The offset is converted to bitmap pixels. For example, at height 3000, 720 ×
				// 3000/640 × 720/3000 gives 810.
				iOffset = (int)(iOffset * 3000.0 / 640.0 * 720 / this.nowHeight);

				//イメージの平面サイズを保管
				int iWidth = bmpHVCF.Width;
				int iHeight = bmpHVCF.Height;

				//表示エリアを真中に設置
				int iWidth2 = (iWidth - iOffset) / 2;
				// The clear square is centred. For example, a 1000-pixel-wide bitmap with an
				// offset of 810 leaves 95 darkened columns on each side.
				int iHeight2 = (iHeight - iOffset) / 2;

				// モノクロ画像であることを前提としているので注意
				bmpData = bmpHVCF.LockBits(new Rectangle(0, 0, iWidth, iHeight),
					ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

				// 枠より上
				for (int iY = 0; iY < iHeight2; iY++)
				{
					unsafe
					{
						byte* bmpZero = (byte*)bmpData.Scan0 + (iY * bmpData.Stride);
						for (int iX = 0; iX < iWidth; iX++)
						{
							*bmpZero = (byte)((*bmpZero) / 10);
							bmpZero++;
						}
					}
				}

				// 枠より中央
				for (int iY = iHeight2; iY < iHeight2 + iOffset; iY++)
				{
					unsafe
					{
						byte* bmpZero = (byte*)bmpData.Scan0 + (iY * bmpData.Stride);
						for (int iX = 0; iX < iWidth2; iX++)
						{
							*bmpZero = (byte)((*bmpZero) / 10);
							bmpZero++;
						}
						// The pointer skips the clear middle run of iOffset bytes and darkens only
						// the left and right strips.
						bmpZero += iOffset;
						for (int iX = iWidth2 + iOffset; iX < iWidth; iX++)
						{
							*bmpZero = (byte)((*bmpZero) / 10);
							bmpZero++;
						}
					}
				}

				// 枠より下
				for (int iY = iHeight2 + iOffset; iY < iHeight; iY++)
				{
					unsafe
					{
						byte* bmpZero = (byte*)bmpData.Scan0 + (iY * bmpData.Stride);
						for (int iX = 0; iX < iWidth; iX++)
						{
							*bmpZero = (byte)((*bmpZero) / 10);
							bmpZero++;
						}
					}
				}
			}
			catch
			{
				// An exception stops the darkening where it is, and the finally block still
				// unlocks the bits.
				;
			}
			finally
			{
				if (bmpData != null)
				{
					bmpHVCF.UnlockBits(bmpData);
				}
			}
		}
		
		#endregion

		#region ヘルパーメソッド
		/// <summary>
		/// ドラッグ表示の更新
		/// </summary>
		/// <param name="pt1">ドラッグの左上</param>
		/// <param name="pt2">ドラッグの右下</param>
		/// <param name="col">ドラッグ枠の色</param>
		private void DrawMaskFrame(Point pt1, Point pt2, Color col)
		{
			// This only stores the outline; picImage_Paint draws it at the next Refresh.
			ptMouse1 = pt1;
			ptMouse2 = pt2;
			colMouse = col;
		}
		#endregion

		#endregion

		#endregion

		#region プログレスバー

		//
		// プログレスバーの初期化
		//
		private void InitialProgressBar(int max)
		{
			if (this.InvokeRequired)
			{
				// Called from worker tasks, so Invoke blocks the worker until the bar has been
				// reset on the UI thread.
				this.Invoke(new Action(() =>
				{
					prgBar.Minimum = 0;
					prgBar.Maximum = max;
					prgBar.Value = 0;
				}));
			}
			else
			{
				prgBar.Minimum = 0;
				prgBar.Maximum = max;
				prgBar.Value = 0;
			}
		}

		//
		// プログレスバーを現在値に変更
		//
		private void OnProgressChanged(int count)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(() =>
				{
					// ProgressBar.Value rejects values outside Minimum to Maximum, so callers must
					// keep their step counts within the maximum they set.
					prgBar.Value = count;
				}));
			}
			else
			{
				prgBar.Value = count;
			}
		}

		#endregion

		#region ダイアログ

		//
		// エラーダイアログの表示
		//
		private void errorDialogInThread(string text)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(() =>
				{
					// The error form is shown modelessly, so the worker is released as soon as it
					// appears. Focus then returns to this view.
					ErrorForm form = new ErrorForm();
					form.Owner = _oyaForm;
					form.SetText(text);
					form.Show();

					Focus();
				}));
			}
			else
			{
				ErrorForm form = new ErrorForm();
				form.Owner = _oyaForm;
				form.SetText(text);
				form.Show();

				Focus();
			}
		}

		//
		// 警告ダイアログの表示
		//
		private DialogResult warningDialogInThread(string text, WarningForm.ButtonType type)
		{
			DialogResult dr = DialogResult.None;
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(() =>
				{
					WarningForm warning = new WarningForm(type);
					warning.Owner = this._oyaForm;
					warning.SetText(text);
					// ShowDialog is modal, and Invoke waits for it, so dr holds the user's answer
					// when it is returned.
					dr = warning.ShowDialog();
				}));
			}
			else
			{
				WarningForm warning = new WarningForm(type);
				warning.Owner = this._oyaForm;
				warning.SetText(text);
				dr = warning.ShowDialog();
			}

			return dr;
		}

		//
		// インフォメーションの表示（解析結果の表示）
		//
		private void displayDialogInThread(string text, bool isShowMessageBox)
		{			
			if (this.InvokeRequired)
			{
				this.Invoke(new Action(() =>
				{
					// The text always goes to the parent's message box. The progress window is
					// shown only when the flag is set and the text is non-empty, so passing ""
					// hides it.
					this._oyaForm.MessageTextBox.Text = text;

					this._progressForm.Owner = _oyaForm;
					this._progressForm.SetText(text);

					if (isShowMessageBox && !text.Equals(string.Empty))
					{
						_progressForm.Show();
					}
					else
					{
						_progressForm.Hide();
					}
				}));
			}
			else
			{
				this._oyaForm.MessageTextBox.Text = text;

				this._progressForm.Owner = _oyaForm;
				this._progressForm.SetText(text);

				if (isShowMessageBox && !text.Equals(string.Empty))
				{
					_progressForm.Show();
				}
				else
				{
					_progressForm.Hide();
				}
			}
		}

		#endregion

		#region その他
		//
		// 画像表示の入れ替え
		//
		private System.Drawing.Bitmap GetResourceImage()
		{
			Bitmap ret = null;
			// The camera images are used when image refetch resets the device and the plain image
			// icons otherwise; ON or OFF follows whether an address is set.
			if (FormMain.ReShootingImageFlg == 1)
			{
				// 再取得がおとなしめのカメラマーク
				if (!this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					ret = Properties.Resources.CAMERA_SHOT_ON;
				}
				else
				{
					ret = Properties.Resources.CAMERA_SHOT_OFF;
				}
			}
			else
			{
				if (!this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					ret = Properties.Resources.IMAGE_ON;
				}
				else
				{
					ret = Properties.Resources.IMAGE_OFF;
				}
			}
			return ret;
		}
		//
		// 拡大ボタンの表示（チェック時）
		//
		private Bitmap GetResourceExpansionChecked(bool isChecked)
		{
			Bitmap ret = null;
			// A ticked box selects the FALSE_ pair and records the choice, so
			// GetResourceExpansionConnect can restore the same family.
			if (isChecked)
			{
				if (!this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					ret = Properties.Resources.EXPANSION_FALSE_ON;
					this._enumExpansion = Expansion.FALSE_ON;
				}
				else
				{
					ret = Properties.Resources.EXPANSION_FALSE_OFF;
					this._enumExpansion = Expansion.FALSE_OFF;
				}
			}
			else
			{
				if (!this._hvcfInfo.Connection.IP.Equals(string.Empty))
				{
					ret = Properties.Resources.EXPANSION_TRUE_ON;
					this._enumExpansion = Expansion.TRUE_ON;
				}
				else
				{
					ret = Properties.Resources.EXPANSION_TRUE_OFF;
					this._enumExpansion = Expansion.TRUE_OFF;
				}
			}
			return ret;
		}
		//
		// 拡大ボタンの表示（接続する際にチェックがされていた場合）
		//
		private Bitmap GetResourceExpansionConnect()
		{
			Bitmap ret = null;
			// The TRUE or FALSE family is kept and only the suffix follows the address. For
			// example, FALSE_OFF becomes FALSE_ON once an address is set.
			if (!this._hvcfInfo.Connection.IP.Equals(string.Empty))
			{
				switch (this._enumExpansion)
				{
					case Expansion.TRUE_ON:
						ret = Properties.Resources.EXPANSION_TRUE_ON;
						this._enumExpansion = Expansion.TRUE_ON;
						break;
					case Expansion.TRUE_OFF:
						ret = Properties.Resources.EXPANSION_TRUE_ON;
						this._enumExpansion = Expansion.TRUE_ON;
						break;
					case Expansion.FALSE_ON:
						ret = Properties.Resources.EXPANSION_FALSE_ON;
						this._enumExpansion = Expansion.FALSE_ON;
						break;
					case Expansion.FALSE_OFF:
						ret = Properties.Resources.EXPANSION_FALSE_ON;
						this._enumExpansion = Expansion.FALSE_ON;
						break;
					default:
						break;
				}
			}
			else
			{
				switch (this._enumExpansion)
				{
					case Expansion.TRUE_ON:
						ret = Properties.Resources.EXPANSION_TRUE_OFF;
						this._enumExpansion = Expansion.TRUE_OFF;
						break;
					case Expansion.TRUE_OFF:
						ret = Properties.Resources.EXPANSION_TRUE_OFF;
						this._enumExpansion = Expansion.TRUE_OFF;
						break;
					case Expansion.FALSE_ON:
						ret = Properties.Resources.EXPANSION_FALSE_OFF;
						this._enumExpansion = Expansion.FALSE_OFF;
						break;
					case Expansion.FALSE_OFF:
						ret = Properties.Resources.EXPANSION_FALSE_OFF;
						this._enumExpansion = Expansion.FALSE_OFF;
						break;
					default:
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// 拡大ボタンのViewへの表示の有無
		/// </summary>
		public void SetVisibleCheckExpansion()
		{
			// The expansion toggle is hidden in the single-panel layout and shown otherwise.
			if (this._oyaForm.PanelDivisionCount == FormMain.EnumPanelDivisionCount.Division1)
			{
				this.chkExpansion.Visible = false;
			}
			else
			{
				this.chkExpansion.Visible = true;
			}
		}

		//
		// 接続時の処理
		//
		public async void Connect()
		{
			int nRet = 0;
			try
			{
				// Controls stay disabled unless every step succeeds; only the success branch
				// enables them again.
				this.SetEnabledControl(false);
				var progress = new Progress<int>(this.OnProgressChanged);
				this.prgBar.Visible = true;
				
				//デバッグ用の検知ログ 
				//ファイルパス、ファイル名を決定する。
				string logFilePath = System.IO.Directory.GetCurrentDirectory() + @"/Log/Detect";
				string logFileName = string.Format("detect_{0}_{1}_{2}.csv", DateTime.Now.ToString("yyyyMMdd"), this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port.ToString());

				// ログクラスのインスタンス生成後、ファイルパス、ファイル名をセットする。
				this._detectLogger = new Logger(); 
				this._detectLogger.SetFilePath(logFilePath, logFileName);				

				// This probe connects once with SocketConnectInitialTimeout before any command is
				// sent.
				nRet = await Task.Run(() => this.CanConnect());

				if (nRet == Command.NORMAL)
				{
					nRet = await Task.Run(() => this.GetInfomation(progress));

					// The image is fetched only when SetImageConnectingFlg is 1; isConnect true
					// skips the device reset.
					if (nRet == Command.NORMAL && FormMain.SetImageConnectingFlg == 1)
					{				
						nRet = await Task.Run(() => this.GetImage(progress, true, 0));
					}

					if (nRet == Command.NORMAL)
					{
						this._hvcfInfo.IsAcquired = true;
						this.SetInfomation();
						this.SetEnabledControl(true);

						// Unticking with the handler attached ends any detect loop left running;
						// if the box is already clear no event fires.
						this.chkDetect.Checked = false;

						this.chkLED.BackgroundImage = Properties.Resources.LED_OFF;

						// The baseline for the next parameter write is taken from the masks just
						// read from the device.
						this._initialMaskCount = this.GetMaskCount();
						this.btnImage.BackgroundImage = GetResourceImage();
						this.chkExpansion.BackgroundImage = GetResourceExpansionConnect();
					}
					else
					{
						if (nRet == Command.NACK)
						{
							this.errorDialogInThread(String.Format(ErrorForm.txtErrorSavingPower, this._hvcfInfo.HVCFFullName));
						}
						else if (nRet == Command.ERROR_TIMEOUT)
						{
							this.errorDialogInThread(String.Format(ErrorForm.txtErrorTimeout, this._hvcfInfo.HVCFFullName));
						}
						else if (nRet == Command.ERROR_MALFUNCTION)
						{
							this.errorDialogInThread(String.Format(ErrorForm.txtErrorFailure, this._hvcfInfo.HVCFFullName));
						}
						else
						{
							// Unexpected codes are shown in hex, as elsewhere, after specific
							// messages for NACK, timeout and malfunction.
							this.errorDialogInThread(String.Format(ErrorForm.txtErrorGetInfomation, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
						}
					}
				}
				else
				{
					this.errorDialogInThread(String.Format(ErrorForm.txtErrorConnection, this._hvcfInfo.HVCFFullName));
				}
				if (nRet == Command.NORMAL)
				{
					// The parent is told about success or failure so it can update the row and its
					// tabs.
					this._oyaForm.SetConnectAfter(true, this);
				}
				else
				{
					this._oyaForm.SetConnectAfter(false, this);
				}
			}
			catch(Exception ex)
			{
				nRet = Command.ERROR;
				FormMain.ErrorLogger.WriteErrorLog(ex);
				this.errorDialogInThread(String.Format(ErrorForm.txtErrorUnexpectedError, ex.Message));
			}
			finally
			{
				// On every path the picture is repainted and the bar hidden, even after an
				// exception.
				picImage.Refresh();
				prgBar.Visible = false;
			}
		}

		private int CanConnect()
		{
			int nRet = 0;
			// With the flag false, only the parent's message box shows the text; the progress
			// window stays hidden.
			displayDialogInThread(String.Format(ProgressForm.txtConnecting, this._hvcfInfo.HVCFFullName), false);

			this._hvcfSocket = new Socket();
			nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectInitialTimeout);

			// On failure the socket is closed and the progress text cleared as well.
			if (nRet != 0)
			{
				this._hvcfSocket.Close();
				displayDialogInThread("", false);
				return nRet;
			}

			// The socket is only a reachability test and is closed at once; the progress text is
			// cleared here as well.
			this._hvcfSocket.Close();
			displayDialogInThread("", false);
			return nRet;
		}

		//
		// HVCF情報を取得する
		//
		private int GetInfomation(IProgress<int> iProgress)
		{
			int nRet = 0;
			int localCount = 1;
			try
			{
				displayDialogInThread(String.Format(ProgressForm.txtGettingParams, this._hvcfInfo.HVCFFullName), false);

				// Eleven reads, one step each. The finally block reports 11 even after an early
				// return, so the bar ends full.
				int progressBarSize = 11;

				lock (this._lockObject)
				{
					InitialProgressBar(progressBarSize);
					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);

					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);
						// The first nonzero result stops the reads. Later values stay as they
						// were, and the inner finally closes the socket.
						nRet = this.GetVersion();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetCenter();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetNetwork();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						// This read also sets nowHeight, which changes all later scaling and mask
						// conversion.
						nRet = this.GetInstallationHeight();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						// Connecting writes 255 to the device's saving time, in the middle of the
						// reads.
						nRet = this.SetSavingDisable();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetActionMode();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetMask();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetHost();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetLED();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetPIR();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
						nRet = this.GetCustom();
						if (nRet != 0)
						{
							return nRet;
						}
						iProgress.Report(localCount++);
					}
					finally
					{
						this._hvcfSocket.Close();
						Thread.Sleep(FormMain.ProgressBarWaitTime);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception during the reads becomes ERROR_CONNECT.
				nRet = Command.ERROR_CONNECT;
				FormMain.ErrorLogger.WriteErrorLog(ex);
			}
			finally
			{
				displayDialogInThread("", false);

				int progressBarSize = 11;

				iProgress.Report(progressBarSize);
			}

			return nRet;
		}

		//
		// バージョン情報を取得する
		//
		private int GetVersion()
		{
			string version = string.Empty;
			int nRet = this._hvcfCommand.GetVersion(ref version);
			// The version is stored even when the command fails; it then holds whatever the
			// command left in the ref argument.
			this._hvcfInfo.Version = version;
			return nRet;
		}

		//
		// 距離情報を取得する
		//
		private int GetCenter()
		{
			// Only the status is used; nothing from this command is stored here.
			return this._hvcfCommand.GetCenter();
		}

		//
		// ネットワーク情報を取得する
		//
		private int GetNetwork()
		{
			byte[] gateWay = new byte[4];
			byte[] subnetmask = new byte[4];

			// The two arrays are passed by ref, so the command may fill them or replace them
			// before they are stored.
			int nRet = this._hvcfCommand.GetNetwork(ref gateWay, ref subnetmask);
			this._hvcfInfo.Connection.Gateway = gateWay;
			this._hvcfInfo.Connection.SubnetMask = subnetmask;

			return nRet;
		}

		//
		// 設置高さを取得する
		//
		private int GetInstallationHeight()
		{
			// 3000 is passed in and stored as is if the command leaves the ref value unchanged.
			int installationHeight = 3000;
			int nRet = this._hvcfCommand.GetInstallationHeight(ref installationHeight);
			this._hvcfInfo.InstallationHeight = installationHeight;
			this.nowHeight = installationHeight;
			return nRet;
		}

		//
		// 省電力時間（自動判定時間）を取得する
		//
		private int GetSavingTime() 
		{
			byte savingTime = 5;
			int nRet = this._hvcfCommand.GetSavingTime(ref savingTime);
			this._hvcfInfo.SavingTime = savingTime;
			return nRet;
		}

		/// <summary>
		///	省電力時間（自動判定）を無効に更新する
		/// </summary>
		private int SetSavingDisable()
		{
			// 255 is sent and also stored, so a later UpdateParameter sends 255 unless the setting
			// is changed before then.
			byte savingTime = 255;
			int nRet = this._hvcfCommand.SetSavingTime(savingTime);
			this._hvcfInfo.SavingTime = savingTime;
			return nRet;
		}

		//
		// 取得モードを取得する
		//
		private int GetActionMode()
		{
			byte actionMode = 0;
			int nRet = this._hvcfCommand.GetActionMode(ref actionMode);
			// UpdateParameter and UpdateBulkParameter add a custom progress step when this value
			// is 4.
			this._hvcfInfo.ActionMode = actionMode;
			return nRet;
		}
		
		//
		// マスクを取得する
		//
		private int GetMask()
		{
			var pMaskData = new List<stMask>();
			// The whole mask list is replaced; GetMaskCount and the read-only paint path use it.
			int nRet = this._hvcfCommand.GetMask(ref pMaskData);
			this._hvcfInfo.MaskList = pMaskData;
			return nRet;
		}
		

		//
		// IPアドレスを取得する
		//
		private int GetHost()
		{
			byte[] host = new byte[4];
			int nRet = this._hvcfCommand.GetHost(ref host);
			this._hvcfInfo.Host = host;
			return nRet;
		}

		//
		// LED情報を取得する
		//
		private int GetLED()
		{
			byte LED = 0;
			int nRet = this._hvcfCommand.GetLED(ref LED);
			// UpdateParameter keeps a stored value of 2 and replaces any other value with the
			// checkbox state.
			this._hvcfInfo.LED = LED;
			return nRet;
		}

		//
		// PIR情報を取得する
		//
		private int GetPIR()
		{
			byte PIR = 0;
			int nRet = this._hvcfCommand.GetPIR(ref PIR);
			this._hvcfInfo.PIR = PIR;
			return nRet;
		}

		//
		// カスタムを取得する
		//
		private int GetCustom()
		{
			var pCustomData = new List<byte[]>();
			// UpdateCustom indexes this list by indexHeight.
			int nRet = this._hvcfCommand.GetCustom(ref pCustomData);
			this._hvcfInfo.Custom = pCustomData;
			return nRet;
		}

		// 
		// 各設定情報を現在のデータに合わせる
		//
		private void SetInfomation()
		{
			// The label shows the full name and the version, separated by two spaces.
			this.lblName.Text = this._hvcfInfo.HVCFFullName + "  " + this._hvcfInfo.Version;
		}

		//
		// 切断する際の処理
		//
		public void DisConnect(DataGridViewRow row)
		{ 
			this.SetEnabledControl(false);

			this.lblName.Text = string.Empty;

			this.chkLED.BackgroundImage = Properties.Resources.LED_OFF;

			this.btnImage.BackgroundImage = GetResourceImage();
			this.chkExpansion.BackgroundImage = this.GetResourceExpansionConnect();

			// Unticked with its handler attached, as Connect does, so a running detection poll
			// stops before the address is cleared.
			this.chkDetect.Checked = false;
						
			// LED and expansion are cleared with their handlers detached, so no LED command is
			// sent and the parent is not asked to change scale.
			this.chkLED.CheckedChanged -= new System.EventHandler(this.chkLED_CheckedChanged);
			this.chkLED.Checked = false;
			this.chkLED.CheckedChanged += new System.EventHandler(this.chkLED_CheckedChanged);
			this.chkExpansion.CheckedChanged -= new System.EventHandler(this.chkExpansion_CheckedChanged);
			this.chkExpansion.Checked = false;
			this.chkExpansion.CheckedChanged += new System.EventHandler(this.chkExpansion_CheckedChanged);

			// The parent finishes the disconnect for this view and its row.
			this._oyaForm.SetDisConnectAfter(this, row);
		}

		//
		// マスク枠の数を取る (0以上の数でカウント) HVCF側の設定上後ろから連続した値が空いていないという前提あり
		//
		private int GetMaskCount()
		{
			int iRet = 0;
			// Every entry whose nTop is not -1 is counted wherever it sits: nTop values 10, −1 and
			// 20 give 2. A null MaskList makes the foreach throw.
			foreach(var item in this.HvcfInfo.MaskList)
			{
				if (item.nTop != -1)
				{
					iRet++;
				}
			}

			return iRet;
		}

		//
		// HVCF画像の取得
		//
		private int GetImage(IProgress<int> iProgress, bool isConnect, int reBootCount)
		{
			int nRet = 0;
			int localCount = 1;
			try
			{
				// With the flag false, only the parent's message box shows the text while the
				// image is read.
				displayDialogInThread(String.Format(ProgressForm.txtGettingImage, this._hvcfInfo.HVCFFullName), false);
				lock (this._lockObject)
				{
					// The maximum is two steps plus the reset waits: step 1 before connecting, one
					// step per wait, and the last step after the read.
					InitialProgressBar(2 + reBootCount);
					iProgress.Report(localCount++);

					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);
										
					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);
						// Only the button path resets the device, and only when ReShootingImageFlg
						// is 1. A failed reset skips the read.
						if (!isConnect && FormMain.ReShootingImageFlg == 1)
						{
							nRet = this._hvcfCommand.SetSoftwareReset();
							if (nRet == Command.NORMAL)
							{
								for (int k = 0; k < FormMain.ReShootingImageWaitCount; k++)
								{
									Thread.Sleep(FormMain.ReShootingImageWaitTime);
									iProgress.Report(localCount++);
								}
							}
						}

						if (nRet == Command.NORMAL)
						{
							// A square bitmap of IMAGE_EXPAND_SIZE is passed by ref, so the
							// command may fill it or replace it.
							Bitmap bmpHVCF = new Bitmap(Command.IMAGE_EXPAND_SIZE, Command.IMAGE_EXPAND_SIZE);
							nRet = this._hvcfCommand.GetImage(ref bmpHVCF);
							// Darkening is applied once, to a bitmap read in full, before it is
							// stored. Rereading replaces the whole image rather than darkening
							// again.
							if (nRet == Command.NORMAL)
							{
								this.SetMaskImage(ref bmpHVCF);
							}
							// The bitmap is stored whether or not the read returned NORMAL.
							this._hvcfInfo.BmpHVCF = bmpHVCF;
							iProgress.Report(localCount++);
						}
					}
					finally
					{
						this._hvcfSocket.Close();
						Thread.Sleep(FormMain.ProgressBarWaitTime);
					}
				}
			}
			catch (Exception ex)
			{
				nRet = Command.ERROR_IMAGE;
				FormMain.ErrorLogger.WriteErrorLog(ex);
				// The error dialog is raised from the worker thread through Invoke, and
				// ERROR_IMAGE is returned to the caller.
				this.errorDialogInThread(String.Format(ErrorForm.txtErrorGetImage, this._hvcfInfo.HVCFFullName, nRet.ToString("X2") + "h"));
			}
			finally
			{
				displayDialogInThread("", false);
			}

			return nRet;
		}

		//
		// LEDの設置
		//
		private int SetLED()
		{
			int nRet = 0;
			try
			{
				lock (this._lockObject)
				{
					// An LED change is a single command, with no progress steps and no pause after
					// closing.
					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);

					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);
						nRet = this._hvcfCommand.SetLED(this._hvcfInfo.LED);
					}
					finally
					{
						this._hvcfSocket.Close();
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception becomes ERROR_LED, which the checkbox handler reports in hex and
				// answers by reverting the box.
				nRet = Command.ERROR_LED;
				FormMain.ErrorLogger.WriteErrorLog(ex);
			}
			return nRet;
		}

		//
		// 選択した箇所のみに検知結果を描画する
		//
		private int GetBodyDetect()
		{
			int nRet = 0;
			try
			{
				// The results are held in locals so the lock covers only the socket exchange.
				int numBody = 0;
				stPoint[] pBody = null;
				lock (this._lockObject)
				{
					this._hvcfSocket = new Socket();
					nRet = this._hvcfSocket.Connect(this._hvcfInfo.Connection.IP, this._hvcfInfo.Connection.Port, FormMain.SocketConnectTimeout);

					try
					{
						this._hvcfCommand = new Command(this._hvcfSocket);
						nRet = this._hvcfCommand.GetBodyDetect(ref numBody, ref pBody);
					}
					finally
					{
						this._hvcfSocket.Close();
					}
				}

				// The results are stored even when the command failed, as whatever the command
				// left in numBody and pBody; if it left them unchanged they are 0 and null and no
				// dots are drawn.
				this._hvcfInfo.BodyDetect.NumBody = numBody;
				this._hvcfInfo.BodyDetect.Body = pBody;

				DateTime dtNow = DateTime.Now;
				DateTime dt5MinAgo = dtNow.AddMinutes(-5);

				// Times and counts are appended to two parallel lists, so an index refers to the
				// same poll in both.
				this._hvcfInfo.BodyDetect.NumBodyDateTimeList.Add(dtNow);
				this._hvcfInfo.BodyDetect.NumBodyList.Add(numBody);
				// The loop walks backwards so that RemoveAt does not shift entries it has not yet
				// checked; both lists lose the same index.
				for (int j = this._hvcfInfo.BodyDetect.NumBodyDateTimeList.Count - 1; j >= 0; --j)
				{
					// 5分前を超えていれば削除
					if (this._hvcfInfo.BodyDetect.NumBodyDateTimeList[j].CompareTo(dt5MinAgo) < 0)
					{
						this._hvcfInfo.BodyDetect.NumBodyDateTimeList.RemoveAt(j);
						this._hvcfInfo.BodyDetect.NumBodyList.RemoveAt(j);
					}
				}
				
				// The list is non-empty because a count was just added. Math.Round rounds halves
				// to even, so an average of 2.5 shows as 2 and 3.5 as 4.
				this._hvcfInfo.BodyDetect.NumBodyAverage =  (int) Math.Round(this._hvcfInfo.BodyDetect.NumBodyList.Average(), 0);

				this._detectLogger.WriteDetectLog(numBody, pBody);  //ログ
			}
			catch(Exception ex)
			{
				nRet = Command.ERROR_DETECT;
				FormMain.ErrorLogger.WriteErrorLog(ex);
			}
			finally
			{				
				// The pause runs after the lock is released, so the poll interval is the exchange
				// time plus MainThreadWaitTime.
				Thread.Sleep(FormMain.MainThreadWaitTime);
			}

			return nRet;
		}

		//
		// 各コントロールのロック解除、起動時に呼ぶこと
		//
		private void SetEnabledControl(Boolean enabled)
		{
			// View_Load, Connect, the image button and the network update switch all of these
			// together, labels included.
			this.prgBar.Enabled = enabled;
			this.picImage.Enabled = enabled;
			this.lblRT.Enabled = enabled;
			this.lblRTCount.Enabled = enabled;
			this.lblAT.Enabled = enabled;
			this.lblATCount.Enabled = enabled;
			this.chkExpansion.Enabled = enabled;
			this.chkLED.Enabled = enabled;
			this.btnImage.Enabled = enabled;
			this.chkDetect.Enabled = enabled;
		}
		#endregion
	}
}
