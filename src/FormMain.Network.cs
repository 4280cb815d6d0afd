/*
 * Manages the device list grid and the network controls of the main form. It adds an HVC-F row at
 * a default address, deletes the selected row and re-links the next selection to its view, scans
 * an address range on a background task, and validates new IP, gateway, mask and port values
 * before handing them to a connected view. Grid rows are backed by a DataTable, reached through
 * _bindingSource when it has a source and through the grid otherwise. Rows are matched to View
 * objects in _viewList by IP and port. The edit check box, the Lock* methods and LockViews decide
 * which panels and views stay enabled while a parameter or custom edit runs, and the mask helpers
 * move values between the mask list box and its four edit boxes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;

using InstallTool.Properties;
using System.Net.NetworkInformation;
using System.Net;
using System.Threading.Tasks;

namespace InstallTool
{
    public partial class FormMain : Form
    {
        #region Controll Events
        #region button event
        #region Clicked Button Event
        /// <summary>
        /// Adds a row at DefaultIP and port 9600, or shows an overlap error if that pair is already
        /// listed. It then marks the new row as connected and calls dataGridView1_CellContentClick
        /// with a built event for the connect column, so connecting goes through the same handler
        /// as a user click on that cell.
        /// </summary>
        private void buttonHvcfAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string strIP = DefaultIP;
                int nPort = 9600;

                if (IsOverlapIpPort(strIP, nPort))
                {
                    errorDialogInThread(ErrorForm.txtErrorIPAdderssOverlapInit);
                    return;
                }

                // Compared with the count taken after EndEdit, so the selection and connect steps
                // run only when the grid really gained a row.
                int rowCountBefore = dataGridView1.Rows.Count;
                DataTable tbl = null;
                // The table comes from _bindingSource when it has a data source, otherwise
                // straight from the grid. IsOverlapIpPort and GetConnectedCount make the same
                // choice, so all three work on one table.
                if (_bindingSource.DataSource == null)
                {
                    tbl = (DataTable)dataGridView1.DataSource;
                }
                else
                {
                    tbl = (DataTable)_bindingSource.DataSource;
                }
                // Values are given in column order: connect flag, IP, port, name, status text
                // (Japanese when Program.DevLan is "ja"), then -1 for the last two columns.
                // Changing the table's columns means changing this list and the identical one in
                // NetworkSearch.
                tbl.Rows.Add(
                    false,
                    strIP,
                    nPort,
                    "HVC-F",
                    Program.DevLan.Equals("ja") ? "切断" : "Disconnect",
                    -1,
                    -1);
                // Commits any pending cell edit so the count read next includes the added row.
                dataGridView1.EndEdit();
                int rowCountAfter = dataGridView1.Rows.Count;

                //選択
                int nRowIndex = dataGridView1.Rows.Count - 1;
                // Assumes the new row appears last. Example: 2 rows before and 3 after gives
                // nRowIndex 2, which is both the grid row and the table row written below.
                if ((0 <= nRowIndex) && (rowCountBefore < rowCountAfter))
                {
                    // Writes the table row at the grid row's index, which relies on grid order and
                    // table order being the same.
                    tbl.Rows[nRowIndex][COL_INDEX_CONNECT] = true;
                    dataGridView1.Rows[nRowIndex].Selected = true;

                    DataGridViewCellEventArgs evtArgs = new DataGridViewCellEventArgs(COL_INDEX_CONNECT, nRowIndex);
                    dataGridView1_CellContentClick(dataGridView1, evtArgs);
                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        private bool IsOverlapIpPort(string ip, int port)
        {
            bool retValue = false;
            DataTable tbl = null;
            if (_bindingSource.DataSource == null)
            {
                tbl = (DataTable)dataGridView1.DataSource;
            }
            else
            {
                tbl = (DataTable)_bindingSource.DataSource;
            }

            foreach (DataRow dr in tbl.Rows)
            {
                if (dr[COL_INDEX_IP].ToString().Equals(ip) && int.Parse(dr[COL_INDEX_PORT].ToString()) == port)
                {
                    retValue = true;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Removes only the first selected row (every path ends in break), selects a neighbour, and
        /// links the newly selected row to the view found by its IP and port.
        /// </summary>
        private void buttonHvcfDel_Click(object sender, EventArgs e)
        {
            try
            {
                //削除
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Selected)
                    {
                        // The handler is detached while the row is removed so CurrentCellChanged
                        // does not run for the transient current cell, and attached again right
                        // after.
                        dataGridView1.CurrentCellChanged -= dataGridView1_CurrentCellChanged;
                        // Removing through DataBoundItem reaches the underlying DataTable whether
                        // the grid is bound directly or through the binding source.
                        DataRow boundRow = ((DataRowView)dataGridView1.Rows[i].DataBoundItem).Row;
                        boundRow.Table.Rows.Remove(boundRow);
                        dataGridView1.CurrentCellChanged += dataGridView1_CurrentCellChanged;
                        // Picks the row to select after removal. Example: with 3 rows, deleting
                        // index 2 leaves 2 rows, so i equals Count and row 1 is selected; deleting
                        // index 1 selects the row that moved into index 1. When i is 0 nothing is
                        // selected here.
                        if (0 < i)
                        {
                            if (i == dataGridView1.Rows.Count)
                            {
                                dataGridView1.Rows[i - 1].Selected = true;
                            }
                            else
                            {
                                dataGridView1.Rows[i].Selected = true;
                            }
                        }

                        //選択
                        DataGridViewSelectedRowCollection selectRows = dataGridView1.SelectedRows;
                        DataGridViewRow selectRow = null;
                        if (selectRows.Count > 0)
                        {
                            selectRow = selectRows[0];
                        }
                        // With nothing selected, for example when the grid is now empty, the loop
                        // ends without linking a view.
                        if (selectRow == null)
                        {
                            break;
                        }
                        string ipaddr = selectRow.Cells[COL_INDEX_IP].Value.ToString();
                        int port = int.Parse(selectRow.Cells[COL_INDEX_PORT].Value.ToString());

                        // GetConnecedView returns null when no view has this IP and port, and that
                        // null is passed on to LinkDataGridViewToView.
                        View view = GetConnecedView(ipaddr, port);
                        //設定
                        LinkDataGridViewToView(selectRow, view, true);
                        break;
                    }
                }
                // Control enable states are refreshed whether or not a row was removed.
                SetEnableControlsHvcf();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }
        /// <summary>
        /// ネットワーク検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buttonSearchNetwork_Click(object sender, EventArgs e)
        {
            // The scan runs on a thread-pool task and collects hits in _networkSearchTable, a
            // Clone of the grid's table that has its columns but no rows. The hits are copied into
            // the bound table only after the await resumes on the UI thread.
            try
            {
                this._networkSearchTable = ((DataTable)this.dataGridView1.DataSource).Clone();
                // Disabled so a second scan cannot start while one is running; it is enabled again
                // after the await.
                this.buttonSearchNetwork.Enabled = false;

                await Task.Run(()=> NetworkSearch());
                prgBar.Visible = false;

                this.buttonSearchNetwork.Enabled = true;
                this.buttonSearchNetworkCancel.Enabled = false;

                DataTable tbl = (DataTable)dataGridView1.DataSource;
                // Each hit is copied column by column into a new row of the bound table with the
                // connect flag forced to false. Clone gives both tables the same column layout,
                // which the index-based copy relies on.
                foreach (DataRow searchRow in this._networkSearchTable.Rows)
                {
                    DataRow newRow = tbl.NewRow();
                    newRow[COL_INDEX_CONNECT] = false;
                    newRow[COL_INDEX_IP] = searchRow[COL_INDEX_IP];
                    newRow[COL_INDEX_PORT] = searchRow[COL_INDEX_PORT];
                    newRow[COL_INDEX_NAME] = searchRow[COL_INDEX_NAME];
                    newRow[COL_INDEX_STATUS] = searchRow[COL_INDEX_STATUS];
                    newRow[COL_INDEX_ID] = searchRow[COL_INDEX_ID];
                    newRow[COL_INDEX_BASE_ACTION_MODE] = searchRow[COL_INDEX_BASE_ACTION_MODE];
                    tbl.Rows.Add(newRow);
                }
                //再読み込み
                dataGridView1.Refresh();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Returns 0 after a finished, cancelled or dialog-dismissed scan, and
        /// Command.ERROR_NETWORK_SEARCH when an exception is caught.
        /// </summary>
        private int NetworkSearch()
        {
            int retValue = 0;
            Socket module = null;
            try
            {
                // The loop keeps overwriting ip, so it ends as the last address returned for the
                // host name, or empty when there is none; that text is passed to FormNetwork.
                IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
                string ip = string.Empty;
                foreach (IPAddress adr in ips)
                {
                    ip = adr.ToString();
                }
                // This dialog is created and shown on the UI thread through Invoke (Mono's Windows
                // Forms fails with a second UI thread); the search thread waits for it.
                FormNetwork frmNetwork = null;
                // frmNetwork is assigned inside the lambda, and Invoke returns only after the
                // modal dialog closes, so it is set when IPStart and IPEnd are read below.
                if ((DialogResult)this.Invoke(new Func<DialogResult>(() => (frmNetwork = new FormNetwork(ip)).ShowDialog())) == DialogResult.OK)
                {
                    int nStart = int.Parse(frmNetwork.IPStart.Substring(frmNetwork.IPStart.LastIndexOf('.') + 1));
                    int nEnd = int.Parse(frmNetwork.IPEnd.Substring(frmNetwork.IPEnd.LastIndexOf('.') + 1));
                    // Progress<T> captures the SynchronizationContext present when it is
                    // constructed. On this worker thread there is none, so callbacks run on the
                    // thread pool, which is why OnProgressChanged marshals to the UI itself.
                    Progress<int> progress = new Progress<int>(OnProgressChanged);

                    InitialProgressBar(nEnd - nStart + 1);

                    // Report is reached through IProgress<int> because Progress<T> implements it
                    // explicitly.
                    IProgress<int> progressReporter = progress;

                    int nProgressCount = 1;
                    string basestr = frmNetwork.IPStart.Substring(0, frmNetwork.IPStart.LastIndexOf('.')) + ".{0}";
                    string strIP = string.Empty;
                    // The flag is reset before the loop and checked once per address, so a cancel
                    // takes effect only after the current connect attempt returns, which can take
                    // up to SocketConnectCheckTimeOut.
                    IsNetworkSearchCancel = false;
                    for (int i = nStart; i <= nEnd; i++)
                    {
                        if (IsNetworkSearchCancel)
                        {
                            break;
                        }
                        strIP = string.Format(basestr, i);
                        module = new Socket();
                        // The probe connects on port 502, while the row it adds uses port 9600. An
                        // address counts as found only when Connect returns Command.NORMAL.
                        retValue = module.Connect(strIP, 502, SocketConnectCheckTimeOut);
                        
                        if (retValue == Command.NORMAL)
                        {
                            try
                            {
                                // Addresses already listed with port 9600 are skipped. Each
                                // address in the range is probed once, so the scan itself adds no
                                // duplicates.
                                if (!IsOverlapIpPort(strIP, 9600))
                                {
                                    this._networkSearchTable.Rows.Add(
                                        false,
                                        strIP,
                                        9600,
                                        "HVC-F",
                                        Program.DevLan.Equals("ja") ? "切断" : "Disconnect",
                                        -1,
                                        -1);
                                }
                            }
                            finally
                            {
                                // The finally block closes the socket even if adding the row
                                // throws.
                                if (module != null)
                                {
                                    module.Close();
                                    module = null;
                                }
                            }
                        }
                        else
                        {
                            module.Close();
                        }
                        // Reports 1 through N, matching the Maximum of N set by
                        // InitialProgressBar.
                        progressReporter.Report(nProgressCount++);
                    }
                }
                // Reset so the last probe's connect result is not returned as the method's result.
                retValue = 0;
            }
            catch (Exception ex)
            {
                // Rows found before the exception remain in _networkSearchTable and are still
                // copied into the grid by the caller.
                retValue = Command.ERROR_NETWORK_SEARCH;
                ErrorLogger.WriteErrorLog(ex);
                errorDialogInThread(ErrorForm.txtErrorSearch);
            }
            return retValue;
        }

        /// <summary>
        /// Unlike the two-argument overload, this one reads the grid's cells and skips the row at
        /// rowIndex, so the row being edited does not count as overlapping itself. Example: if
        /// rowIndex is 2 and row 0 holds the same IP and port, the result is true.
        /// </summary>
        private bool IsOverlapIpPort(string ip, int port, int rowIndex)
        {
            bool retValue = false;

            for (int nIndex = 0; nIndex < dataGridView1.Rows.Count; nIndex++)
            {
                if (nIndex == rowIndex)
                {
                    continue;
                }

                DataGridViewRow dr = dataGridView1.Rows[nIndex];
                if (dr.Cells[COL_INDEX_IP].Value.ToString().Equals(ip) && int.Parse(dr.Cells[COL_INDEX_PORT].Value.ToString()) == port)
                {
                    retValue = true;
                    break;
                }
            }

            return retValue;
        }
        /// <summary>
        /// ネットワーク検索中止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearchNetworkCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only raises the flag; NetworkSearch checks it before probing the next address.
                IsNetworkSearchCancel = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Called from the worker, so the bar and the cancel button are changed through Invoke.
        /// Value starts at 0 against the given Maximum.
        /// </summary>
        private void InitialProgressBar(int max)
        {
            this.Invoke(new Action(() => {
                prgBar.Visible = true;
                this.buttonSearchNetworkCancel.Enabled = true;
                prgBar.Minimum = 0;
                prgBar.Maximum = max;
                prgBar.Value = 0;
            }));
        }
        
        
        /// <summary>
        /// Runs on a thread-pool thread because the Progress was built on the worker, hence the
        /// Invoke.
        /// </summary>
        private void OnProgressChanged(int count)
        {
            this.Invoke(new Action(() => {
                prgBar.Value = count;
            }));
        }

        /// <summary>
        /// Uses the same last-host-address choice as NetworkSearch, then opens FormPort modeless
        /// with this form set as its OyaForm.
        /// </summary>
        private void buttonSearchPort_Click(object sender, EventArgs e)
        {
            try
            {
                IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
                string ip = string.Empty;
                foreach (IPAddress adr in ips)
                {
                    ip = adr.ToString();
                }
                FormPort frmPort  = new FormPort(ip);
                frmPort.OyaForm = this;
                frmPort.Show();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }
        #endregion

        #region Others Button Event
        /// <summary>
        /// Returns the first view whose connection IP is empty, or null when every view holds an
        /// address. OrderBy is stable, so views keep their _viewList order within each group.
        /// </summary>
        private View GetDisConnecedView()
        {
            View returnValue = null;
            // A free view in its panel of the split shown comes first, so a new unit is not put
            // in a view that the current layout hides.
            foreach (View getUse in _viewList.OrderBy(v => !(v.Visible && v.Parent == v.HvcfInfo.OyaSplitterPanel)))
            {
                if (getUse.HvcfInfo.Connection.IP.Equals(string.Empty))
                {
                    returnValue = getUse;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Counts table rows whose connect column is true. EndEdit runs first so a check box the
        /// user has just toggled is included.
        /// </summary>
        private int GetConnectedCount()
        {
            int nCount = 0;

            dataGridView1.EndEdit();
            DataTable tbl = null;
            if (_bindingSource.DataSource == null)
            {
                tbl = (DataTable)dataGridView1.DataSource;
            }
            else
            {
                tbl = (DataTable)_bindingSource.DataSource;
            }
            foreach (DataRow dr in tbl.Rows)
            {
                if ((dr[COL_INDEX_CONNECT] != null) && ((bool)dr[COL_INDEX_CONNECT] == true))
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// Returns the first view in _viewList whose connection IP and port both match, or null.
        /// </summary>
        private View GetConnecedView(string strIP, int nPort)
        {
            View returnValue = null;
            foreach (View getUse in _viewList)
            {
                if (getUse.HvcfInfo.Connection.IP.Equals(strIP))
                {
                    if (getUse.HvcfInfo.Connection.Port.Equals(nPort))
                    {
                        returnValue = getUse;
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Uses the first selected row only. Returns null when no row is selected or no view
        /// matches that row's IP and port.
        /// </summary>
        private View GetSelctedConnectedView()
        {
            View returnValue = null;
            DataGridViewSelectedRowCollection selectRows = dataGridView1.SelectedRows;
            if (selectRows.Count == 0)
            {
                return returnValue;
            }
            string _ip = selectRows[0].Cells[COL_INDEX_IP].Value.ToString();
            int _port = int.Parse(selectRows[0].Cells[COL_INDEX_PORT].Value.ToString());
            returnValue = GetConnecedView(_ip, _port);
            return returnValue;
        }
        #endregion
        #endregion

        #region Update Parameter Event
        /// <summary>
        /// パラメータ更新後処理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="view"></param>
        public void SetUpdateParameterAfter(DataGridViewRow row, View view)
        {
            // Writes the view's base action mode back into the row before relinking, so the link
            // reads the updated value.
            row.Cells[COL_INDEX_BASE_ACTION_MODE].Value = view.HvcfInfo.BaseActionMode;
            LinkDataGridViewToView(row, view, true);
        }
        #endregion

        #region Search Port Event
        /// <summary>
        /// 再接続処理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="view"></param>
        public void ReConnect(DataGridViewRow row, View view)
        {

            InitHvcfInfo(view);

            string _ip = row.Cells[COL_INDEX_IP].Value.ToString();
            int _port = int.Parse(row.Cells[COL_INDEX_PORT].Value.ToString());

            string _hvcfName = row.Cells[COL_INDEX_NAME].Value.ToString();
            view.HvcfInfo.Connection.IP = _ip;
            view.HvcfInfo.Connection.Port = _port;
            view.HvcfInfo.HVCFName = _hvcfName;
            view.HvcfInfo.HVCFFullName = string.Format("{0}({1})[{2}]", _ip, _port, _hvcfName);
            view.HvcfInfo.BaseActionMode = int.Parse(row.Cells[COL_INDEX_BASE_ACTION_MODE].Value.ToString());
            // The ID is the view's Name with "view" removed, so "view3" gives 3; any other text
            // left in the name makes int.Parse throw. The same number goes into the row's ID cell.
            view.HvcfInfo.ID = int.Parse(view.Name.Replace("view", ""));
            row.Cells[COL_INDEX_STATUS].Value = COL_STATUS_CONNECTING;
            row.Cells[COL_INDEX_ID].Value = int.Parse(view.Name.Replace("view", ""));
            // The row is marked as connecting, the delete button is disabled and the row is made
            // read-only, all before view.Connect starts.
            buttonHvcfDel.Enabled = false;

            SetReadOnlyRow(row, true);
            view.Connect();
        }
        #endregion

        #region Update Network Event
        /// <summary>
        /// Validates the selected unit's new address in stages: each failure shows its own error
        /// and returns. Only after user confirmation are the panels disabled and view.UpdateNetwork
        /// called with the row, the new IP and port, and the gateway and mask.
        /// </summary>
        private void buttonUpdateNetwork_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.SelectedRows.Count == 0)
                {
                    errorDialogInThread(ErrorForm.txtErrorSelectNothing);
                    return;
                }
                DataGridViewRow row = dataGridView1.SelectedRows[0];
                string _ip = row.Cells[COL_INDEX_IP].Value.ToString();
                int _port = int.Parse(row.Cells[COL_INDEX_PORT].Value.ToString());

                View view = GetConnecedView(_ip, _port);
                // The update is refused while a parameter or custom edit is open on that view.
                if (view.HvcfInfo.IsEditParameter)
                {
                    errorDialogInThread(ErrorForm.txtErrorEditParameter);
                    return;
                }

                if (view.HvcfInfo.IsEditCustom)
                {
                    errorDialogInThread(ErrorForm.txtErrorEditCustom);
                    return;
                }

                stIP stHvcfIP;
                stHvcfIP = new stIP();
                _port = 9600;

                // First pass: any IP octet or port text that is not an integer gives the IP
                // address error. The second block parses the IP again along with the gateway and
                // mask.
                try
                {
                    stHvcfIP.nIP0 = int.Parse(IP1textBox.Text);
                    stHvcfIP.nIP1 = int.Parse(IP2textBox.Text);
                    stHvcfIP.nIP2 = int.Parse(IP3textBox.Text);
                    stHvcfIP.nIP3 = int.Parse(IP4textBox.Text);
                    _port = int.Parse(PorttextBox.Text);
                }
                catch
                {
                    errorDialogInThread(ErrorForm.txtErrorIPAdderss);
                    return;
                }

                stIP stSubNetMask;
                stSubNetMask = new stIP();
                stIP stGeteway;
                stGeteway = new stIP();

                try
                {
                    stHvcfIP.nIP0 = int.Parse(IP1textBox.Text);
                    stHvcfIP.nIP1 = int.Parse(IP2textBox.Text);
                    stHvcfIP.nIP2 = int.Parse(IP3textBox.Text);
                    stHvcfIP.nIP3 = int.Parse(IP4textBox.Text);

                    stGeteway.nIP0 = int.Parse(Gateway1textBox.Text);
                    stGeteway.nIP1 = int.Parse(Gateway2textBox.Text);
                    stGeteway.nIP2 = int.Parse(Gateway3textBox.Text);
                    stGeteway.nIP3 = int.Parse(Gateway4textBox.Text);

                    stSubNetMask.nIP0 = int.Parse(SubNetMask1textBox.Text);
                    stSubNetMask.nIP1 = int.Parse(SubNetMask2textBox.Text);
                    stSubNetMask.nIP2 = int.Parse(SubNetMask3textBox.Text);
                    stSubNetMask.nIP3 = int.Parse(SubNetMask4textBox.Text);
                    //サブネットマスク確認

                    bool bGet = false;
                    uint sub = (uint)((stSubNetMask.nIP0 << 24) + (stSubNetMask.nIP1 << 16) + (stSubNetMask.nIP2 << 8) + (stSubNetMask.nIP3));
                    for (uint n = 0x80000000; n != 0; n >>= 1)
                    {
                        if ((sub & n) == 0)
                        {
                            bGet = true;
                        }
                        if ((sub & n) == n)
                        {
                            if (bGet == true)
                            {
                                errorDialogInThread(ErrorForm.txtErrorSubnetmask);
                                return;
                            }
                        }
                    }
                    uint net = (uint)((stHvcfIP.nIP0 << 24) + (stHvcfIP.nIP1 << 16) + (stHvcfIP.nIP2 << 8) + (stHvcfIP.nIP3));
                    if (((net & sub) == sub) || ((net & sub) == 0))
                    {
                        errorDialogInThread(ErrorForm.txtErrorIPnetwork);
                        return;
                    }
                    // (net | sub) ^ sub keeps the host bits. If they are all zero (the network
                    // address) or equal ~sub (all ones, the broadcast address), the address is
                    // rejected, so .0 and .255 fail under a /24 mask.
                    if ((((net | sub) ^ sub) == 0) || (((net | sub) ^ sub) == (~sub)))
                    {
                        errorDialogInThread(ErrorForm.txtErrorIPHost);
                        return;
                    }

                    uint gateway = (uint)((stGeteway.nIP0 << 24) + (stGeteway.nIP1 << 16) + (stGeteway.nIP2 << 8) + (stGeteway.nIP3));

                    // The gateway goes through the same network-part and host-part tests as the
                    // device address.
                    if (((gateway & sub) == sub) || ((gateway & sub) == 0))
                    {
                        errorDialogInThread(ErrorForm.txtErrorGWaynetwork);
                        return;
                    }
                    if ((((gateway | sub) ^ sub) == 0) || (((gateway | sub) ^ sub) == (~sub)))
                    {
                        errorDialogInThread(ErrorForm.txtErrorGWayHost);
                        return;
                    }

                    //ポート確認
                    _port = int.Parse(PorttextBox.Text);
                    // Accepted ports are 1024 to 65535, the same range PorttextBox_Leave clamps
                    // to.
                    if (_port > 65535)
                    {
                        errorDialogInThread(ErrorForm.txtErrorPort);
                        return;
                    }
                    if (_port < 1024)
                    {
                        errorDialogInThread(ErrorForm.txtErrorPort);
                        return;
                    }
                }
                catch
                {
                    errorDialogInThread(ErrorForm.txtErrorIPAdderss);
                    return;
                }
                // tempIP is built from the raw box text. The loop compares it and tempPort with
                // object Equals, so a row matches only if its IP cell holds that exact string and
                // its port cell holds a boxed int.
                string tempIP = string.Format("{0}.{1}.{2}.{3}", IP1textBox.Text, IP2textBox.Text, IP3textBox.Text, IP4textBox.Text);
                int tempPort = int.Parse(PorttextBox.Text);

                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    // A matching row is allowed only when it is the view's own current IP and
                    // port, meaning the address did not change. Any other match gives the overlap
                    // error.
                    if ((r.Cells[COL_INDEX_IP].Value.Equals(tempIP)) && (r.Cells[COL_INDEX_PORT].Value.Equals(tempPort)))
                    {
                        if (view.HvcfInfo.Connection.IP.Equals(tempIP))
                        {
                            if (view.HvcfInfo.Connection.Port.Equals(tempPort))
                            {
                                continue;
                            }
                        }
                        errorDialogInThread(ErrorForm.txtErrorIPAdderssOverlap);
                        return;
                    }
                }
                // The gateway and mask are parsed again into fresh structs that are passed to
                // UpdateNetwork.
                stIP stCheckGateway;
                stCheckGateway = new stIP();
                stCheckGateway.nIP0 = int.Parse(Gateway1textBox.Text);
                stCheckGateway.nIP1 = int.Parse(Gateway2textBox.Text);
                stCheckGateway.nIP2 = int.Parse(Gateway3textBox.Text);
                stCheckGateway.nIP3 = int.Parse(Gateway4textBox.Text);

                stIP stCheckSubNetMask;
                stCheckSubNetMask = new stIP();
                stCheckSubNetMask.nIP0 = int.Parse(SubNetMask1textBox.Text);
                stCheckSubNetMask.nIP1 = int.Parse(SubNetMask2textBox.Text);
                stCheckSubNetMask.nIP2 = int.Parse(SubNetMask3textBox.Text);
                stCheckSubNetMask.nIP3 = int.Parse(SubNetMask4textBox.Text);

                // Cancel leaves everything unchanged. OK proceeds; the panels disabled next are
                // not enabled again in this method.
                if (warningDialogInThread(string.Format(WarningForm.txtWarningUpdateNetworkCanncel, view.HvcfInfo.HVCFFullName), WarningForm.ButtonType.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                buttonUpdateNetwork.Enabled = false;
                panelParameter.Enabled = false;
                panelCustom.Enabled = false;
                panelBulkParameter.Enabled = false;
                view.UpdateNetwork(row, tempIP, tempPort, stCheckGateway, stCheckSubNetMask);
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Non-numeric text becomes 192. The value is clamped to 1..223, which keeps it below the
        /// multicast range that starts at 224, and the loopback 127 is moved to 128. Examples:
        /// "300" becomes 223, "0" becomes 1, "127" becomes 128.
        /// </summary>
        private void IP1textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(IP1textBox.Text, out value))
            {
                value = 192;
            }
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
            IP1textBox.Text = value.ToString();
        }

        /// <summary>
        /// Octets two to four are clamped to 0..255; non-numeric text becomes this box's own
        /// default, here 168.
        /// </summary>
        private void IP2textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(IP2textBox.Text, out value))
            {
                value = 168;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            IP2textBox.Text = value.ToString();
        }

        /// <summary>
        /// Same clamping as IP2textBox_Leave, with 167 as the default for non-numeric text.
        /// </summary>
        private void IP3textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(IP3textBox.Text, out value))
            {
                value = 167;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            IP3textBox.Text = value.ToString();
        }

        /// <summary>
        /// Same clamping as IP2textBox_Leave, with 100 as the default for non-numeric text.
        /// </summary>
        private void IP4textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(IP4textBox.Text, out value))
            {
                value = 100;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            IP4textBox.Text = value.ToString();
        }

        /// <summary>
        /// Clamped to 1024..65535, matching the range check in buttonUpdateNetwork_Click;
        /// non-numeric text becomes 9600.
        /// </summary>
        private void PorttextBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(PorttextBox.Text, out value))
            {
                value = 9600;
            }
            if (value > 65535)
            {
                value = 65535;
            }
            if (value < 1024)
            {
                value = 1024;
            }
            PorttextBox.Text = value.ToString();
        }

        /// <summary>
        /// Each mask octet is only clamped to 0..255; whether the bits are contiguous is checked
        /// when the update is requested. Non-numeric text here becomes 255.
        /// </summary>
        private void SubNetMask1textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(SubNetMask1textBox.Text, out value))
            {
                value = 255;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            SubNetMask1textBox.Text = value.ToString();
        }

        private void SubNetMask2textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(SubNetMask2textBox.Text, out value))
            {
                value = 255;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            SubNetMask2textBox.Text = value.ToString();
        }

        private void SubNetMask3textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(SubNetMask3textBox.Text, out value))
            {
                value = 255;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            SubNetMask3textBox.Text = value.ToString();
        }

        /// <summary>
        /// Non-numeric text in the last mask octet becomes 0, so all four defaults together give
        /// 255.255.255.0.
        /// </summary>
        private void SubNetMask4textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(SubNetMask4textBox.Text, out value))
            {
                value = 0;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            SubNetMask4textBox.Text = value.ToString();
        }

        /// <summary>
        /// The gateway's first octet follows the same rules as IP1textBox_Leave: default 192, range
        /// 1..223, and 127 moved to 128.
        /// </summary>
        private void Gateway1textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(Gateway1textBox.Text, out value))
            {
                value = 192;
            }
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
            Gateway1textBox.Text = value.ToString();
        }

        /// <summary>
        /// Same clamping as the other middle octets, with 168 as the default.
        /// </summary>
        private void Gateway2textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(Gateway2textBox.Text, out value))
            {
                value = 168;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            Gateway2textBox.Text = value.ToString();
        }

        /// <summary>
        /// Same clamping as the other middle octets, with 167 as the default.
        /// </summary>
        private void Gateway3textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(Gateway3textBox.Text, out value))
            {
                value = 167;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            Gateway3textBox.Text = value.ToString();
        }

        /// <summary>
        /// The last gateway octet defaults to 1 for non-numeric text and is clamped to 0..255.
        /// </summary>
        private void Gateway4textBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (!int.TryParse(Gateway4textBox.Text, out value))
            {
                value = 1;
            }
            if (value > 255)
            {
                value = 255;
            }
            if (value < 0)
            {
                value = 0;
            }
            Gateway4textBox.Text = value.ToString();
        }

        #endregion

        #region Detect Config Event
        #region edit check event
        /// <summary>
        /// Toggles parameter editing for the selected view. Starting an edit is refused while a
        /// custom edit is open. Leaving an edit with pending changes asks before discarding them.
        /// The handler then refreshes the button image, the panel locks and the enabled state of
        /// the other views.
        /// </summary>
        private void chkEditParameter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                View view = GetSelctedConnectedView();

                CheckBox cb = (CheckBox)sender;
                bool editFlg = cb.Checked;
                bool isConnectEdit = true;
                bool updateFlg = buttonUpdateParameter.Enabled;
                // Reset on every toggle and set from the labels only when an edit starts.
                _editIP = string.Empty;
                _editPort = 9600;
                // With no selected view, or a view with no address, the image shows the
                // disconnected state.
                if ((view == null) || (view.HvcfInfo.Connection.IP.Equals(string.Empty)))
                {
                    isConnectEdit = false;
                }
                else
                {
                    isConnectEdit = true;
                    if (editFlg)
                    {

                        // Parameter and custom edits exclude each other. Unchecking the box here
                        // raises CheckedChanged again, so this handler re-runs with editFlg false
                        // before the update button is disabled.
                        if (view.HvcfInfo.IsEditCustom)
                        {
                            errorDialogInThread(ErrorForm.txtErrorEditCustom);
                            cb.Checked = false;
                            buttonUpdateParameter.Enabled = false;
                            return;
                        }
                        _editIP = lblIP.Text;
                        _editPort = int.Parse(lblPort.Text);
                        view.HvcfInfo.IsEditParameter = true;
                    }
                    else if (updateFlg)
                    {
                        // The update button being enabled means unsent changes exist. Cancel
                        // re-checks the box and keeps the edit open.
                        if (warningDialogInThread(WarningForm.txtWarningEditParameterCanncel, WarningForm.ButtonType.OKCancel) == DialogResult.Cancel)
                        {
                            cb.Checked = true;
                            this.buttonUpdateParameter.Enabled = true;
                            return;
                        }
                        view.HvcfInfo.IsEditParameter = false;
                        //未設定の場合は取得情報による反映
                        DataGridViewRow row = GetDataGridViewRow(view.HvcfInfo.ID);
                        // Discarding the edit reloads the view's values into the row found by the
                        // view's ID.
                        LinkDataGridViewToView(row, view, true);
                    }
                    else
                    {
                        view.HvcfInfo.IsEditParameter = false;
                    }
                }
                cb.BackgroundImage = GetResourceEditChecked(isConnectEdit, editFlg);

                SetEnabledParameter();

                // With no view, LockParameter(false) and LockCustom(false) disable those panels,
                // LockBulkParameter(false, false) enables its panel, and the network panel is
                // enabled unless an edit box is checked.
                if (view == null)
                {
                    LockNetwork(false);
                    LockParameter(false);
                    LockCustom(false);
                    LockBulkParameter(false, false);
                }
                else
                {
                    LockNetwork(view.HvcfInfo.IsScaleUp);
                    LockParameter(view.HvcfInfo.IsAcquired);
                    LockCustom(view.HvcfInfo.IsAcquired);
                    LockBulkParameter(view.HvcfInfo.IsAcquired, view.HvcfInfo.IsScaleUp);
                    // During an edit every other view is disabled; the edited view keeps its
                    // state.
                    LockViews(view.HvcfInfo.ID, !editFlg);
                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Sets Enabled on every view except the one whose ID matches; the overload below sets it
        /// on all views.
        /// </summary>
        public void LockViews(int id, bool enabled)
        {
            foreach (View v in _viewList)
            {
                if (v.HvcfInfo.ID != id)
                {
                    v.Enabled = enabled;
                }
            }
        }

        public void LockViews(bool enabled)
        {
            foreach (View v in _viewList)
            {
                v.Enabled = enabled;
            }
        }
        /// <summary>
        /// 通信条件ロック解除設定
        /// </summary>
        public void LockNetwork(bool isScaleUp)
        {
            // The network panel is disabled while either edit box is checked or the unit is scaled
            // up.
            if ((this.chkEditParameter.Checked || (this.chkEditCustom.Checked)) | isScaleUp)
            {
                panelNetwork.Enabled = false;
            }
            else
            {
                panelNetwork.Enabled = true;
            }

        }
        /// <summary>
        /// 検出設定ロック解除設定
        /// </summary>
        public void LockParameter(bool isAcquired)
        {
            // The parameter panel is enabled only when data has been acquired and no custom edit
            // is open.
            if (!isAcquired)
            {
                panelParameter.Enabled = false;
            }
            else
            {
                if (isAcquired && this.chkEditCustom.Checked)
                {
                    panelParameter.Enabled = false;
                }
                else
                {
                    panelParameter.Enabled = true;
                }
            }
        }
        /// <summary>
        /// カスタム出力設定ロック解除設定
        /// </summary>
        public void LockCustom(bool isAcquired)
        {
            // The custom panel is enabled only when data has been acquired, no parameter edit is
            // open, and the custom action mode is selected.
            if (!isAcquired)
            {
                panelCustom.Enabled = false;
            }
            else
            {
                if (isAcquired && this.chkEditParameter.Checked)
                {
                    panelCustom.Enabled = false;
                }
                else
                {
                    panelCustom.Enabled = rdoActionModeCustom.Checked;
                }
            }
        }
        /// <summary>
        /// 検出設定一括編集ロック解除設定
        /// </summary>
        public void LockBulkParameter(bool isAcquired, bool isScaleUp)
        {
            // Scale-up always disables bulk editing. When data has not been acquired, the panel is
            // enabled. When it has, the panel is disabled during either kind of edit.
            if (isScaleUp)
            {
                panelBulkParameter.Enabled = false;
            }
            else
            {
                if (!isAcquired)
                {
                    panelBulkParameter.Enabled = true;
                }
                else
                {
                    if (isAcquired && this.chkEditParameter.Checked)
                    {
                        panelBulkParameter.Enabled = false;
                    }
                    else if (isAcquired && this.chkEditCustom.Checked)
                    {
                        panelBulkParameter.Enabled = false;
                    }
                    else
                    {
                        panelBulkParameter.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 編集ボタンImage
        /// </summary>
        /// <param name="isConnect"></param>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        private Bitmap GetResourceEditChecked(bool isConnect, bool isChecked)
        {
            // EDIT_TRUE_ON when connected and checked, EDIT_FALSE_ON when connected and unchecked,
            // and EDIT_FALSE_OFF when not connected, whatever the check state.
            Bitmap retBm = null;
            if (isConnect)
            {
                if (isChecked)
                {
                    retBm = Resources.EDIT_TRUE_ON;
                }
                else
                {
                    retBm = Resources.EDIT_FALSE_ON;
                }
            }
            else
            {
                retBm = Resources.EDIT_FALSE_OFF;
            }
            return retBm;
        }

        /// <summary>
        /// 編集ボタンImage
        /// </summary>
        /// <param name="isConnect"></param>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        private Bitmap GetResourceEditCustomChecked(bool isConnect, bool isChecked, bool isCustom)
        {
            // Same mapping as GetResourceEditChecked, except that the connected images also
            // require isCustom; otherwise EDIT_FALSE_OFF is returned.
            Bitmap retBm = null;
            if (isConnect && isCustom)
            {
                if (isChecked)
                {
                    retBm = Resources.EDIT_TRUE_ON;
                }
                else
                {
                    retBm = Resources.EDIT_FALSE_ON;
                }
            }
            else
            {
                retBm = Resources.EDIT_FALSE_OFF;
            }
            return retBm;
        }
        #endregion

        /// <summary>
        /// 通信条件更新後処理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="view"></param>
        public void UpdateNetworkAfter(DataGridViewRow row, View view)
        {
            // Copies the view's current address into the row and rebuilds the full name in the
            // same "ip(port)[name]" format ReConnect uses.
            row.Cells[COL_INDEX_IP].Value = view.HvcfInfo.Connection.IP;
            row.Cells[COL_INDEX_PORT].Value = view.HvcfInfo.Connection.Port;
            view.HvcfInfo.HVCFFullName = string.Format("{0}({1})[{2}]", view.HvcfInfo.Connection.IP, view.HvcfInfo.Connection.Port, view.HvcfInfo.HVCFName);
        }



        #region mask event
        /// <summary>
        /// マスクリストのインデックス
        /// </summary>
        public int MaskListBoxSelectedIndex
        {
            get
            {
                return MasklistBox.SelectedIndex;
            }
            set
            {
                // Standard ListBox rules apply: -1 clears the selection, and an index outside the
                // items throws.
                MasklistBox.SelectedIndex = value;
            }
        }
        /// <summary>
        /// マスク数
        /// </summary>
        public int MaskListBoxItemCount
        {
            get
            {
                return MasklistBox.Items.Count;
            }
        }
        /// <summary>
        /// 選択したマスクの値を取得
        /// </summary>
        /// <returns></returns>
        public stMask GetMaskArea()
        {
            // Parses the selected item's text through maskFromString; with no selection,
            // SelectedItem is null and that null is what gets passed.
            return maskFromString((string)MasklistBox.SelectedItem);
        }

        /// <summary>
        /// 選択したマスクの値を取得
        /// </summary>
        /// <returns></returns>
        public stMask GetMaskArea(int nIndex)
        {
            // Reads the item at nIndex regardless of selection; an index outside the list throws.
            return maskFromString((string)MasklistBox.Items[nIndex]);
        }
        /// <summary>
        /// 選択したマスクの値を反映
        /// </summary>
        /// <returns></returns>
        public void SetMaskArea(bool isInitial, stMask maskArea)
        {
            // When isInitial is true the four boxes are cleared and maskArea is ignored.
            if (isInitial)
            {
                MaskLefttextBox.Text = string.Empty;
                MaskToptextBox.Text = string.Empty;
                MaskRighttextBox.Text = string.Empty;
                MaskBottomtextBox.Text = string.Empty;
            }
            else
            {
                MaskLefttextBox.Text = maskArea.nLeft.ToString();
                MaskToptextBox.Text = maskArea.nTop.ToString();
                MaskRighttextBox.Text = maskArea.nRight.ToString();
                MaskBottomtextBox.Text = maskArea.nBottom.ToString();
            }
        }

        /// <summary>
        /// 取得したマスクをリストボックスに登録
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="maskArea"></param>
        public void InsertMaskListBox(int nIndex, stMask maskArea)
        {
            // Replaces the entry in place by removing and re-inserting at the same index, so
            // nIndex must already exist.
            MasklistBox.Items.RemoveAt(nIndex);
            MasklistBox.Items.Insert(nIndex, maskToString(maskArea));
        }

        /// <summary>
        /// 取得したマスクをリストボックスに登録
        /// </summary>
        /// <param name="maskArea"></param>
        public void AddMaskListBox(stMask maskArea)
        {
            // Appends the mask's text form at the end of the list.
            MasklistBox.Items.Add(maskToString(maskArea));
        }
        #endregion

        #region mask Controll Events

        /// <summary>
        /// Switches together the delete and change buttons and the four coordinate boxes used to
        /// edit the selected mask.
        /// </summary>
        public void SetEnabledMaskListControls(bool enabled)
        {
            buttonMaskDel.Enabled = enabled;
            MaskLefttextBox.Enabled = enabled;
            MaskToptextBox.Enabled = enabled;
            MaskRighttextBox.Enabled = enabled;
            MaskBottomtextBox.Enabled = enabled;
            buttonMaskChange.Enabled = enabled;
        }
        #endregion
        #endregion
        #endregion

        #region update parameter evend
        /// <summary>
        /// 更新ボタンの変更
        /// </summary>
        public void SetEnabledUpdateButton(bool enabled)
        {
            buttonUpdateParameter.Enabled = enabled;
        }
        #endregion

        #region set default
        public void ClickMaskDelButton()
        {
            // Raises the delete button's Click as if the user had pressed it, so the same handler
            // runs.
            buttonMaskDel.PerformClick();
        }
        #endregion
    }
}
