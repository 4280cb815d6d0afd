/*
 * Arranges the View controls in `_viewList` into a one-, four- or nine-panel split layout, lets
 * the user swap two views by dragging one onto another, and applies a saved bulk parameter file to
 * every acquired view. Each view's `HvcfInfo.OyaSplitterPanel` records its home panel: the layout
 * code writes it, a drag swap exchanges it, and scaling a view back down uses it to return the
 * view. `View_MouseDown` sets the shared drag state (`_dragView`, `_isMouseDown`,
 * `_clickedPoint`), which `View_MouseMove` and `View_MouseUp` read and `View_MouseUp` clears.
 * Those three handlers are attached only by the four- and nine-panel layouts and by scaling down.
 * A bulk update marks each acquired view with `IsUpdateBulkParameter`, then polls on a worker
 * thread until the marks clear or a retry limit passes, and only then unlocks the panels again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Configuration;


namespace InstallTool
{
    public partial class FormMain : Form
    {
        #region ドラッグ＆ドロップ制御

        /// <summary>
        /// Starts a drag on a left press, unless parameter or custom editing is on. It selects the
        /// grid row for the pressed view, shows a snapshot of the view in `picDragDropImage`, and
        /// records the drag state that the move and release handlers read.
        /// </summary>
        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                View view = (View)sender;

                // While either edit checkbox is checked, no drag starts, so `_isMouseDown` stays
                // false and the move handler does nothing.
                if (chkEditParameter.Checked || chkEditCustom.Checked)
                {
                    return;
                }

                // ドラッグビューをクリア
                picDragDropImage.Visible = false;

                // The grid row is selected first, so the highlighting done later by
                // `ChangeViewBackColor` finds this view as the selected one.
                SetSelectedDataGridViewRow(view);

                // The snapshot has the view's current pixel size, and the drag image is sized to
                // match below, so the ghost image covers exactly the view's area.
                Bitmap bmp = new Bitmap(view.Width, view.Height);

                view.DrawToBitmap(bmp, new Rectangle(0, 0, view.Width, view.Height));

                // The old snapshot is disposed only after the new one is assigned, so the
                // PictureBox never holds a disposed image.
                Image previous = picDragDropImage.Image;
                picDragDropImage.Image = bmp;
                previous?.Dispose();

                picDragDropImage.Width = view.Width;
                picDragDropImage.Height = view.Height;

                picDragDropImage.Visible = true;

                // ドラッグ発生座標取得
                _clickedPoint = new Point(e.X, e.Y);

                // Holds the dragged view until release; `View_MouseUp` reads it and then clears
                // it.
                _dragView = view;

                _isMouseDown = true;

                // Only sets the cursor for the current moment; it does not change the view's
                // `Cursor` property.
                Cursor.Current = Cursors.Hand;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Scans the grid in row order and returns the first row whose IP cell text equals `ip` and
        /// whose port cell parses to `port`, or null when no row matches.
        /// </summary>
        private DataGridViewRow GetSelectedDataGridViewRow(string ip, int port)
        {
            DataGridViewRow selectedRow = null;

            foreach (DataGridViewRow _row in dataGridView1.Rows)
            {
                if (_row.Cells[COL_INDEX_IP].Value.ToString().Equals(ip) && 
                    int.Parse(_row.Cells[COL_INDEX_PORT].Value.ToString()) == port)
                {
                    selectedRow = _row;
                    break;
                }
            }

            return selectedRow;
        }

        /// <summary>
        /// Selects and links the grid row for a view, found by the view's `HvcfInfo.ID`; a null
        /// view or a missing row leaves the grid as it is.
        /// </summary>
        private void SetSelectedDataGridViewRow(View view)
        {
            if (view == null)
            {
                return;
            }

            DataGridViewRow dataGridViewRow = GetDataGridViewRow(view.HvcfInfo.ID);

            if (dataGridViewRow != null)
            {
                dataGridViewRow.Selected = true;
                LinkDataGridViewToView(dataGridViewRow, view, true);
            }
        }

        /// <summary>
        /// While a drag is active, moves the ghost image with the cursor and marks the view under
        /// it as the drop target.
        /// </summary>
        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (chkEditParameter.Checked || chkEditCustom.Checked)
                {
                    return;
                }

                if (_isMouseDown)
                {
                    View view = (View)sender;

                    // Subtracting the press offset keeps the ghost image at the same spot relative
                    // to the cursor as when the drag began. For example, a press at (30, 20)
                    // inside the view with the cursor at screen (500, 400) places the image's
                    // corner at screen (470, 380), converted to `Panel2` coordinates.
                    Point formPoint = scSplitBase.Panel2.PointToClient(
                        new Point(Cursor.Position.X - _clickedPoint.X, Cursor.Position.Y - _clickedPoint.Y));

                    picDragDropImage.Location = formPoint;

                    // All colours are reset on each move, so only the view currently under the
                    // cursor shows the drop colour and the previous target loses it.
                    ChangeViewBackColor();

                    View mouseEnterView = GetMouseEnterView();

                    if (mouseEnterView != null)
                    {
                        mouseEnterView.BackColor = BackColorDroppedView;
                    }
                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Ends a drag, and if the cursor is over a view, swaps the two views between their home
        /// panels.
        /// </summary>
        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The drag state is reset before the edit-mode check, so a drag never stays active
                // even when the swap is skipped, and a later release without a new drag swaps nothing.
                picDragDropImage.Visible = false;

                _isMouseDown = false;
                View view = _dragView;
                _dragView = null;

                Cursor.Current = Cursors.Default;

                if (chkEditParameter.Checked || chkEditCustom.Checked)
                {
                    return;
                }

                View mouseEnterView = GetMouseEnterView();

                // A release with no prior press leaves `view` null, so nothing is swapped.
                if (view != null && mouseEnterView != null)
                {
                    SplitterPanel dragViewSplitterPanel = view.HvcfInfo.OyaSplitterPanel;
                    SplitterPanel mouseEnterViewPanel = mouseEnterView.HvcfInfo.OyaSplitterPanel;
                    
                    // Layout is suspended on both panels so the removes and adds below produce a
                    // single relayout per panel.
                    dragViewSplitterPanel.SuspendLayout();
                    mouseEnterViewPanel.SuspendLayout();

                    // Both panels are emptied before the adds. Adding a view to the other panel
                    // would otherwise leave each panel briefly holding two controls.
                    for (int i = dragViewSplitterPanel.Controls.Count - 1; i >= 0 ; i--)
                    {
                        dragViewSplitterPanel.Controls.RemoveAt(i);
                    }

                    for (int i = mouseEnterViewPanel.Controls.Count - 1; i >= 0; i--)
                    {
                        mouseEnterViewPanel.Controls.RemoveAt(0);
                    }
                    
                    // Each view goes into the other's panel. Its `OyaSplitterPanel` is then
                    // swapped as well, so a later layout, hit test or scale-down sees the new
                    // home.
                    dragViewSplitterPanel.Controls.Add(mouseEnterView);
                    mouseEnterViewPanel.Controls.Add(view);

                    view.HvcfInfo.OyaSplitterPanel = mouseEnterViewPanel;
                    mouseEnterView.HvcfInfo.OyaSplitterPanel = dragViewSplitterPanel;

                    dragViewSplitterPanel.ResumeLayout();
                    mouseEnterViewPanel.ResumeLayout();
                }

                ChangeViewBackColor();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Returns the first eligible view in `_viewList` whose rectangle contains the cursor, or
        /// null. The rectangle starts at the screen point returned by
        /// `view.PointToScreen(view.Location)` and has the view's width and height. The edges count
        /// as inside.
        /// </summary>
        private View GetMouseEnterView()
        {
            View rtnView = null;

            Point formPoint = scSplitBase.Panel2.PointToClient(
                        new Point(Cursor.Position.X - _clickedPoint.X, Cursor.Position.Y - _clickedPoint.Y));

            // Only views shown in their own panel count: a view that a layout left out, in a hidden
            // split or in no panel, still reports a place on the screen.
            foreach (View view in _viewList.Where(v => v.Visible && v.Parent == v.HvcfInfo.OyaSplitterPanel))
            {
                Point viewPoint = view.PointToScreen(view.Location);

                // The comparisons use `<=` at both ends, so a cursor exactly on a border hits the
                // view. Where two rectangles share an edge, the earlier view in the list wins.
                if (viewPoint.X <= Cursor.Position.X && Cursor.Position.X <= viewPoint.X + view.Width) 
                {
                    if (viewPoint.Y <= Cursor.Position.Y && Cursor.Position.Y <= viewPoint.Y + view.Height)
                    {
                        rtnView = view;
                        break;
                    }
                }
            }

            return rtnView;
        }

        #endregion

        #region SplitConntainer別最大写像2020/07/10

        /// <summary>
        /// Rebuilds the panel layout from the number of connected views: under 2 gives one panel, 2
        /// to 4 gives four, and 5 or more gives nine. It records the choice in
        /// `PanelDivisionCount`.
        /// </summary>
        private void SetSplitView(int connectedCount)
        {
            // Handlers are removed first so that repeated calls never attach them twice. Removing
            // a handler that was never attached does nothing, and the single-panel branch leaves
            // them detached, so dragging is off there.
            foreach (View view in _viewList)
            {
                view.MouseDown -= View_MouseDown;
                view.MouseMove -= View_MouseMove;
                view.MouseUp -= View_MouseUp;
            }

            // The unused split containers are undocked and hidden, so only the chosen one fills
            // the area.
            if (connectedCount < 2)
            {
                scSplit1.Dock = DockStyle.Fill;
                scSplit4.Dock = DockStyle.None;
                scSplit9.Dock = DockStyle.None;

                scSplit1.Show();
                scSplit4.Hide();
                scSplit9.Hide();

                bool isConneted = false;
                scSplit1.Panel1.Controls.Clear();

                // Only the first view in list order with a non-empty IP is shown. Its panel is
                // cleared first, so the panel holds one view.
                foreach (View view in _viewList)
                {
                    if (!view.HvcfInfo.Connection.IP.Equals(string.Empty))
                    {
                        scSplit1.Panel1.Controls.Add(view);
                        view.HvcfInfo.OyaSplitterPanel = scSplit1.Panel1;
                        view.Dock = System.Windows.Forms.DockStyle.Fill;
                        isConneted = true;
                        break;
                    }
                }

                // When no view is connected, `view1` fills the single panel, so the panel is never
                // left empty.
                if (!isConneted)
                {
                    scSplit1.Panel1.Controls.Add(view1);
                    view1.HvcfInfo.OyaSplitterPanel = scSplit1.Panel1;
                    view1.Dock = System.Windows.Forms.DockStyle.Fill;
                }


                // Setting the splitter distance to the full width pushes the splitter to the right
                // edge, so `Panel1` takes the whole area.
                int width = scSplit1.Width;
                scSplit1.SplitterDistance = width;

                PanelDivisionCount = EnumPanelDivisionCount.Division1;
            }
            else if (2 <= connectedCount && connectedCount < 5)
            {
                scSplit1.Dock = DockStyle.None;
                scSplit4.Dock = DockStyle.Fill;
                scSplit9.Dock = DockStyle.None;

                scSplit1.Hide();
                scSplit4.Show();
                scSplit9.Hide();

                // The four panels are cleared before filling, so views placed by an earlier layout
                // don't stay behind.
                int panelCount = 0;
                SplitterPanel[] panels = { scSplit4Left.Panel1, scSplit4Right.Panel1, scSplit4Left.Panel2, scSplit4Right.Panel2 };
                foreach (SplitterPanel panel in panels)
                {
                    panel.Controls.Clear();
                }

                // Connected views fill the panels first, in _viewList order; free views fill the
                // panels left, so each of the four panels holds one view.
                foreach (View view in _viewList.OrderBy(v => v.HvcfInfo.Connection.IP.Equals(string.Empty)).Take(panels.Length))
                {
                    panels[panelCount].Controls.Add(view);
                    view.HvcfInfo.OyaSplitterPanel = panels[panelCount++];
                    view.Dock = System.Windows.Forms.DockStyle.Fill;
                }

                // The outer container is split at half its width and both inner ones at half its
                // height. For example, an 800×600 area gives 400 and 300.
                int fWidth = scSplit4.Width;
                int height = scSplit4.Height;

                scSplit4.SplitterDistance = fWidth / 2;
                scSplit4Left.SplitterDistance = height / 2;
                scSplit4Right.SplitterDistance = height / 2;

                foreach (View view in _viewList)
                {
                    view.MouseDown += View_MouseDown;
                    view.MouseMove += View_MouseMove;
                    view.MouseUp += View_MouseUp;
                }

                PanelDivisionCount = EnumPanelDivisionCount.Division4;
            }
            else
            {
                // The nine-panel branch places `view1` to `view9` in fixed panels, whether or not
                // they are connected. Adding a control to a new parent's `Controls` takes it out
                // of its old parent, so the panels need no clearing here.
                scSplit1.Dock = DockStyle.None;
                scSplit4.Dock = DockStyle.None;
                scSplit9.Dock = DockStyle.Fill;

                scSplit1.Hide();
                scSplit4.Hide();
                scSplit9.Show();

                scSplit9Left.Panel1.Controls.Add(view1);
                scSplit9RightCenter.Panel1.Controls.Add(view2);
                scSplit9RightRight.Panel1.Controls.Add(view3);
                scSplit9LeftBottom.Panel1.Controls.Add(view4);
                scSplit9RightCenterBottom.Panel1.Controls.Add(view5);
                scSplit9RightRightBottom.Panel1.Controls.Add(view6);
                scSplit9LeftBottom.Panel2.Controls.Add(view7);
                scSplit9RightCenterBottom.Panel2.Controls.Add(view8);
                scSplit9RightRightBottom.Panel2.Controls.Add(view9);

                view1.HvcfInfo.OyaSplitterPanel = scSplit9Left.Panel1;
                view2.HvcfInfo.OyaSplitterPanel = scSplit9RightCenter.Panel1;
                view3.HvcfInfo.OyaSplitterPanel = scSplit9RightRight.Panel1;
                view4.HvcfInfo.OyaSplitterPanel = scSplit9LeftBottom.Panel1;
                view5.HvcfInfo.OyaSplitterPanel = scSplit9RightCenterBottom.Panel1;
                view6.HvcfInfo.OyaSplitterPanel = scSplit9RightRightBottom.Panel1;
                view7.HvcfInfo.OyaSplitterPanel = scSplit9LeftBottom.Panel2;
                view8.HvcfInfo.OyaSplitterPanel = scSplit9RightCenterBottom.Panel2;
                view9.HvcfInfo.OyaSplitterPanel = scSplit9RightRightBottom.Panel2;

                view1.Dock = System.Windows.Forms.DockStyle.Fill;
                view2.Dock = System.Windows.Forms.DockStyle.Fill;
                view3.Dock = System.Windows.Forms.DockStyle.Fill;
                view4.Dock = System.Windows.Forms.DockStyle.Fill;
                view5.Dock = System.Windows.Forms.DockStyle.Fill;
                view6.Dock = System.Windows.Forms.DockStyle.Fill;
                view7.Dock = System.Windows.Forms.DockStyle.Fill;
                view8.Dock = System.Windows.Forms.DockStyle.Fill;
                view9.Dock = System.Windows.Forms.DockStyle.Fill;

                // The outer container is split at a third of its width, and each nested container
                // at a third of the full height. For example, 900×600 gives 300 and 200.
                int fWidth = scSplit9.Width;
                int height = scSplit9.Height;

                scSplit9.SplitterDistance = fWidth / 3;
                scSplit9Left.SplitterDistance = height / 3;
                scSplit9LeftBottom.SplitterDistance = height / 3;
                scSplit9RightCenter.SplitterDistance = height / 3;
                scSplit9RightCenterBottom.SplitterDistance = height / 3;
                scSplit9RightRight.SplitterDistance = height / 3;
                scSplit9RightRightBottom.SplitterDistance = height / 3;

                foreach (View view in _viewList)
                {
                    view.MouseDown += View_MouseDown;
                    view.MouseMove += View_MouseMove;
                    view.MouseUp += View_MouseUp;
                }

                PanelDivisionCount = EnumPanelDivisionCount.Division9;
            }

            // Runs after every branch, so each view refreshes its expansion check state for the
            // new layout.
            foreach (View view in _viewList)
            {
                view.SetVisibleCheckExpansion();
            }
        }

        /// <summary>
        /// Enlarges one view into the single panel. `OyaSplitterPanel` is deliberately left
        /// unchanged, so `ChangeScaleDownView` can later put the view back in its grid panel.
        /// </summary>
        public void ChangeScaleUpView(View view)
        {
            // Adding the view to `scSplit1.Panel1` removes it from its grid panel. Its home panel
            // stays empty until the view is scaled down.
            scSplit1.Panel1.Controls.Add(view);
            scSplit1.Dock = System.Windows.Forms.DockStyle.Fill;
            scSplit4.Dock = System.Windows.Forms.DockStyle.None;
            scSplit9.Dock = System.Windows.Forms.DockStyle.None;

            scSplit1.Show();
            scSplit4.Hide();
            scSplit9.Hide();

            int width = scSplit1.Width;
            scSplit1.SplitterDistance = width;

            // The enlarged view loses its drag handlers, so it cannot be dragged while scaled up.
            // `ChangeScaleDownView` attaches them again.
            view.MouseDown -= View_MouseDown;
            view.MouseMove -= View_MouseMove;
            view.MouseUp -= View_MouseUp;

            // The grid row is linked only when the view is in neither parameter nor custom edit
            // mode.
            if (!view.HvcfInfo.IsEditParameter && !view.HvcfInfo.IsEditCustom)
            {
                DataGridViewRow dataGridViewRow = GetDataGridViewRow(view.HvcfInfo.ID);

                if (dataGridViewRow != null)
                {
                    dataGridViewRow.Selected = true;
                    LinkDataGridViewToView(dataGridViewRow, view, true);
                }
            }

            // The network and bulk parameter locks follow the view's own `IsScaleUp` and
            // `IsAcquired` flags, which this method does not change.
            LockNetwork(view.HvcfInfo.IsScaleUp);
            LockBulkParameter(view.HvcfInfo.IsAcquired, view.HvcfInfo.IsScaleUp);
        }

        /// <summary>
        /// 接続済Viewの数を返す。
        /// </summary>
        /// <returns>接続済Viewの数</returns>
        private int GetCountConnectedView()
        {
            // A view counts as connected when its connection IP is not the empty string. This is
            // the same test `SetSplitView` uses.
            int rtnCount = 0;

            foreach (View view in _viewList)
            {
                if (!view.HvcfInfo.Connection.IP.Equals(string.Empty))
                {
                    rtnCount++;
                }
            }

            return rtnCount;
        }

        /// <summary>
        /// Applies the parameter edit checkbox state. While editing, the parameter groups, load and
        /// default buttons are on and save is off; otherwise the opposite holds.
        /// </summary>
        private void SetEnabledParameter()
        {
            if (chkEditParameter.Checked)
            {
                grpHight.Enabled = true;
                grpSaveTime.Enabled = true;
                panel4.Enabled = true;
                grpActionMode.Enabled = true;
                grpMask.Enabled = true;
                grpHost.Enabled = true;
                grpLED.Enabled = true;
                grpPIR.Enabled = true;
                buttonLoadParameter.Enabled = true;
                buttonSaveParameter.Enabled = false;
                buttonDefaultParameter.Enabled = true;
            }
            else
            {
                grpHight.Enabled = false;
                grpSaveTime.Enabled = false;
                panel4.Enabled = false;
                grpActionMode.Enabled = false;
                grpMask.Enabled = false;
                grpHost.Enabled = false;
                grpLED.Enabled = false;
                grpPIR.Enabled = false;
                buttonLoadParameter.Enabled = false;
                buttonSaveParameter.Enabled = true;
                buttonDefaultParameter.Enabled = false;
            }

            // The update button is turned off in both cases. This method never enables it.
            buttonUpdateParameter.Enabled = false;
        }

        /// <summary>
        /// Returns a scaled-up view to the panel stored in `OyaSplitterPanel`, then shows the four-
        /// or nine-panel container that matches the current connected count.
        /// </summary>
        public void ChangeScaleDownView(View view)
        {
            view.HvcfInfo.OyaSplitterPanel.Controls.Add(view);

            // The count is taken again here, so the layout shown reflects connections made or lost
            // while the view was enlarged. It shows the container and resets splitter sizes but
            // does not reassign views to panels.
            int connectedCount = GetCountConnectedView();

            // For a count under 2 or above 9, neither branch runs. The view is only put back in
            // its panel, no handlers are attached, and the locks are updated.
            if (2 <= connectedCount && connectedCount < 5)
            {
                scSplit1.Dock = DockStyle.None;
                scSplit4.Dock = DockStyle.Fill;
                scSplit9.Dock = DockStyle.None;

                scSplit1.Hide();
                scSplit4.Show();
                scSplit9.Hide();

                int fWidth = scSplit4.Width;
                int height = scSplit4.Height;

                scSplit4.SplitterDistance = fWidth / 2;
                scSplit4Left.SplitterDistance = height / 2;
                scSplit4Right.SplitterDistance = height / 2;

                view.MouseDown += View_MouseDown;
                view.MouseMove += View_MouseMove;
                view.MouseUp += View_MouseUp;
            }
            else if (5 <= connectedCount && connectedCount < 10)
            {
                scSplit1.Dock = DockStyle.None;
                scSplit4.Dock = DockStyle.None;
                scSplit9.Dock = DockStyle.Fill;

                scSplit1.Hide();
                scSplit4.Hide();
                scSplit9.Show();

                int fWidth = scSplit9.Width;
                int height = scSplit9.Height;

                scSplit9.SplitterDistance = fWidth / 3;
                scSplit9Left.SplitterDistance = height / 3;
                scSplit9LeftBottom.SplitterDistance = height / 3;
                scSplit9RightCenter.SplitterDistance = height / 3;
                scSplit9RightCenterBottom.SplitterDistance = height / 3;
                scSplit9RightRight.SplitterDistance = height / 3;
                scSplit9RightRightBottom.SplitterDistance = height / 3;

                view.MouseDown += View_MouseDown;
                view.MouseMove += View_MouseMove;
                view.MouseUp += View_MouseUp;
            }

            // The locks are recomputed from the view's `IsScaleUp` and `IsAcquired` flags,
            // mirroring `ChangeScaleUpView`.
            LockNetwork(view.HvcfInfo.IsScaleUp);
            LockBulkParameter(view.HvcfInfo.IsAcquired, view.HvcfInfo.IsScaleUp);
        }
        #endregion


        /// <summary>
        /// Resets every view to the default colour, then highlights the view that matches the
        /// grid's first selected row by IP and port. It also updates the edit checkbox images for
        /// that view.
        /// </summary>
        private void ChangeViewBackColor()
        {
            View view;

            for (int i = 0; i < _viewList.Count; i++)
            {
                view = _viewList[i];
                view.BackColor = SystemColors.Control;
                view.RefreshImage();
            }

            // With no row selected, the method returns after the reset, and the checkbox images
            // keep whatever they showed before.
            DataGridViewSelectedRowCollection seleted = dataGridView1.SelectedRows;

            if (seleted.Count == 0)
            {
                return;
            }
            // Only the first selected row is used, even if several are selected.
            string ip = seleted[0].Cells[COL_INDEX_IP].Value.ToString();
            int port = int.Parse(seleted[0].Cells[COL_INDEX_PORT].Value.ToString());

            view = GetConnecedView(ip, port);

            // A selected row without a connected view shows both edit checkboxes as not acquired
            // and unchecked.
            if (view == null)
            {
                chkEditParameter.BackgroundImage = GetResourceEditChecked(false, false);
                chkEditCustom.BackgroundImage = GetResourceEditCustomChecked(false, false, false);
                return;
            }

            // The third flag passed for the custom image is whether `ActionMode` equals 4.
            chkEditParameter.BackgroundImage = GetResourceEditChecked(view.HvcfInfo.IsAcquired, chkEditParameter.Checked);
            chkEditCustom.BackgroundImage = GetResourceEditCustomChecked(view.HvcfInfo.IsAcquired, chkEditCustom.Checked, view.HvcfInfo.ActionMode == 4);
            view.BackColor = BackColorSelectedView;
            view.RefreshImage();
        }

        /// <summary>
        /// Resets every view's colour like the overload above, but finds the target with
        /// `GetSelctedConnectedView` instead of the grid's IP and port.
        /// </summary>
        private void ChangeViewBackColor(View view)
        {
            for (int i = 0; i < _viewList.Count; i++)
            {
                View v = _viewList[i];
                v.BackColor = SystemColors.Control;
                v.RefreshImage();
            }

            // The parameter is replaced at once, so the view passed in plays no part in the
            // result.
            view = GetSelctedConnectedView();

            if (view == null)
            {
                chkEditParameter.BackgroundImage = GetResourceEditChecked(false, chkEditParameter.Checked);
                chkEditCustom.BackgroundImage = GetResourceEditCustomChecked(false, chkEditCustom.Checked, false);
                return;
            }

            // This overload passes `true` for acquired and keeps the checkboxes' current checked
            // states, unlike the overload above, which uses `IsAcquired`.
            chkEditParameter.BackgroundImage = GetResourceEditChecked(true, chkEditParameter.Checked);
            chkEditCustom.BackgroundImage = GetResourceEditCustomChecked(true, chkEditCustom.Checked, view.HvcfInfo.ActionMode == 4);
            view.BackColor = BackColorSelectedView;
            view.RefreshImage();
        }

        /// <summary>
        /// Enter moves focus forward like Tab and Shift+Enter moves it backward. Delete removes a
        /// mask only when the selected view's image has focus. Escape hides the drag image.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (e.Shift)
                    {
                        ProcessTabKey(false);
                    }
                    else
                    {
                        ProcessTabKey(true);
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // The focus test keeps Delete in text boxes and other controls from removing a
                    // mask.
                    View selecteView = GetSelctedConnectedView();

                    if (selecteView != null && selecteView.picImage.Focused)
                    {
                        ClickMaskDelButton();
                        // The image is redrawn straight after the deletion, so the removed mask
                        // disappears at once.
                        selecteView.picImage.Refresh();
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Marking the key handled keeps other handlers from acting on Escape.
                    // `_isMouseDown` and `_dragView` are left as they are.
                    e.Handled = true;
                    picDragDropImage.Visible = false;
                }
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Saves the machine list when the form closes. A failure is only reported, and the close
        /// is not cancelled.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SaveXML(string.Empty, SaveXMLKbn.MachineList);
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        

        /// <summary>
        /// Shows one error text on a grid cell, its row and the message box together. `rowIndex`
        /// and `colIndex` must point to an existing cell.
        /// </summary>
        private void SetErrorMessage(DataGridView dgv, int rowIndex, int colIndex, string text)
        {
            dgv.Rows[rowIndex].Cells[colIndex].ErrorText = text;
            dgv.Rows[rowIndex].ErrorText = text;
            MessageTextBox.Text = text;
        }

        #region 設定ファイル制御

        /// <summary>
        /// Reads the debug switch and debug IP from the application settings on each double-click.
        /// It opens the test form only when `IsDebug` is exactly "1".
        /// </summary>
        private void label52_DoubleClick(object sender, EventArgs e)
        {
            IsDebug = (ConfigurationManager.AppSettings["IsDebug"].ToString() == "1");

            DebugIP = ConfigurationManager.AppSettings["DebugIP"].ToString();

            if (IsDebug)
            {
                FormTest formTest = new FormTest();
                formTest.Show();
            }
        }

        /// <summary>
        /// Returns 1 when a dotted version string is at least 1.1.1.15404 in its second to fifth
        /// parts, otherwise 0. The first part is never compared.
        /// </summary>
        public static int CheckVer1_1_1_15404_Over(string versionString)
        {
            // Any string shorter than 24 characters returns 0 before it is parsed.
            if (versionString.Length < 24)
                return 0;
            // Counts dots as the length lost by removing them, so exactly four dots and thus five
            // parts are required.
            if (versionString.Length - versionString.Replace(".", "").Length != 4)
                return 0;
            string[] strs = versionString.Split('.');
            // The parts are compared from the most significant one down; the first part that
            // differs from 1 decides. For example, "abcdefghijkl.1.1.2.00001" has 24 characters:
            // parts 1 and 2 equal 1, and part 3 is 2, so the result is 1 without reaching the last
            // part.
            if(int.Parse(strs[1])>1)
                return 1;
            if (int.Parse(strs[1])<1)
                return 0;
            if (int.Parse(strs[2])>1)
                return 1;
            if (int.Parse(strs[2])<1)
                return 0;
            if (int.Parse(strs[3])>1)
                return 1;
            if (int.Parse(strs[3])<1)
                return 0;
            // Only when parts 1 to 3 are all 1 does the last part decide, with 15404 itself
            // counting as new enough. A part that is not a number makes `int.Parse` throw to the
            // caller.
            if (int.Parse(strs[4])>=15404)
                return 1;
            return 0;
        }
        #endregion
        
        #region 一括パラメータ更新2020/06
        
        /// <summary>
        /// Asks for a target file and writes the current parameters to it as a bulk parameter file.
        /// Cancelling the dialog writes nothing.
        /// </summary>
        private void buttonSaveBulkParameter_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.FileName = CONFIG_FILE_NAME_BULK_PARAMETER;
                saveFileDialog1.InitialDirectory = "";

                // `Program.DevLan` equal to "ja" selects the Japanese filter and title texts; any
                // other value gives English.
                saveFileDialog1.Filter =  Program.DevLan.Equals("ja") ? "configファイル(*.config)|*.config|すべてのファイル(*.*)|*.*":"config file (*.config)|*.config|all files (*.*)|*.*";
                // `FilterIndex` counts from 1, so 2 preselects the all-files filter.
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.Title = Program.DevLan.Equals("ja") ? "保存先のファイルを選択してください":"Select a file to save to";

                saveFileDialog1.RestoreDirectory = true;

                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.CheckPathExists = true;

                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string filename = saveFileDialog1.FileName;

                SaveXMLBulkParameter(filename);
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Fills a new `SettingData` through `SaveParam` and serializes only its `Parameter` as XML
        /// into the file.
        /// </summary>
        private void SaveXMLBulkParameter(string filename)
        {
            SettingData setting = new SettingData();

            // An empty name falls back to a fixed file in the application's startup folder.
            if (filename.Equals(string.Empty))
            {
                filename = Application.StartupPath + "\\HVC-F_Install_Bulk_Parameter.config";
            }

            XmlSerializer serializer = new XmlSerializer(typeof(Parameter));

            SaveParam(ref setting);

            // `FileMode.Create` overwrites an existing file, so the write always replaces the
            // whole content.
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                serializer.Serialize(fs, setting.Parameter);
            }
        }

        /// <summary>
        /// Loads a bulk parameter file, checks its host address against every acquired view's
        /// subnet mask, writes the parameters into each acquired view, and starts the wait that
        /// unlocks the UI afterwards.
        /// </summary>
        private void buttonUpdateBulkParameter_Click(object sender, EventArgs e)
        {
            try
            {
                Parameter param = new Parameter();

                try
                {
                    // A cancelled dialog returns quietly, while a file that fails to load shows
                    // the bulk parameter error.
                    if (!LoadBulkParameter(ref param))
                    {
                        return;
                    }
                }
                catch
                {
                    errorDialogInThread(ErrorForm.txtErrorBulkParameter);
                    return;
                }

                // All acquired views are checked before any is changed, so one failing view stops
                // the whole update with no view changed.
                foreach (View view in _viewList)
                {
                    if (view.HvcfInfo.IsAcquired)
                    {
                        try
                        {
                            stIP host;
                            host = new stIP();
                            stIP netsub;
                            netsub = new stIP();

                            host.nIP0 = param.Host.nIP0;
                            host.nIP1 = param.Host.nIP1;
                            host.nIP2 = param.Host.nIP2;
                            host.nIP3 = param.Host.nIP3;

                            netsub.nIP0 = view.HvcfInfo.Connection.SubnetMask[0];
                            netsub.nIP1 = view.HvcfInfo.Connection.SubnetMask[1];
                            netsub.nIP2 = view.HvcfInfo.Connection.SubnetMask[2];
                            netsub.nIP3 = view.HvcfInfo.Connection.SubnetMask[3];

                            UInt32 netmask = (UInt32)((netsub.nIP0 << 24) + (netsub.nIP1 << 16) + (netsub.nIP2 << 8) + (netsub.nIP3));
                            UInt32 hostip = (UInt32)((host.nIP0 << 24) + (host.nIP1 << 16) + (host.nIP2 << 8) + (host.nIP3));

                            // Rejects a host whose network part equals the mask, meaning all ones,
                            // or is zero.
                            if ((hostip & netmask) == netmask || (hostip & netmask) == 0)
                            {
                                errorDialogInThread(ErrorForm.txtErrorHostnetwork);
                                return;
                            }

                            if (((hostip | netmask) ^ (netmask)) == 0 || ((hostip | netmask) ^ (netmask)) == ~netmask)
                            {
                                errorDialogInThread(ErrorForm.txtErrorHostHost);
                                return;
                            }
                        }
                        catch
                        {
                            errorDialogInThread(ErrorForm.txtErrorHOSTAdderss);
                            return;
                        }
                    }
                }

                // The button, the edit panels and the views stay locked until
                // `AfterUpdateBulkParameter` finishes waiting.
                buttonUpdateBulkParameter.Enabled = false;

                panelNetwork.Enabled = false;
                panelParameter.Enabled = false;
                panelCustom.Enabled = false;
                panelBulkParameter.Enabled = false;
                LockViews(false);

                foreach (View view in _viewList)
                {
                    if (view.HvcfInfo.IsAcquired)
                    {
                        List<stMask> bulkMaskList = new List<stMask>();
                        // Every view gets exactly 16 masks. File entries fill the front and a
                        // default `stMask` pads missing or null entries; for example, 3 entries
                        // give 3 loaded masks and 13 defaults.
                        view.InitialMaskCount = 16;

                        for (int i = 0; i < 16; i++)
                        {
                            stMask bulkMask = new stMask();

                            if (i < param.MaskList.Count() && param.MaskList[i] != null)
                            {
                                bulkMask = param.MaskList[i];
                            }

                            bulkMaskList.Add(bulkMask);
                        }

                        // `led` becomes `0x02` when `bLED` is set and stays 0 otherwise.
                        byte led = 0;

                        if (param.bLED)
                        {
                            led = 0x02;
                        }

                        view.ChkDetect = false;

                        // `BaseActionMode` is set to -1 only when the installation height actually
                        // changes.
                        if (view.HvcfInfo.InstallationHeight != param.nInstallationHeight)
                        {
                            view.HvcfInfo.BaseActionMode = -1;
                        }

                        view.HvcfInfo.InstallationHeight = param.nInstallationHeight;
                        view.HvcfInfo.SavingTime = (byte)param.nSavingTime;
                        view.HvcfInfo.ActionMode = (byte)param.nActionMode;
                        view.HvcfInfo.MaskList = bulkMaskList;
                        view.HvcfInfo.Host[0] = (byte)param.Host.nIP0;
                        view.HvcfInfo.Host[1] = (byte)param.Host.nIP1;
                        view.HvcfInfo.Host[2] = (byte)param.Host.nIP2;
                        view.HvcfInfo.Host[3] = (byte)param.Host.nIP3;
                        view.HvcfInfo.LED = led;
                        view.HvcfInfo.PIR = (byte)param.nPIR;

                        DataGridViewRow currntRow = GetDataGridViewRow(view.HvcfInfo.ID);
                        // The flag is raised before `UpdateBulkParameter` runs;
                        // `WaitUpdateBulkParameter` polls it to know when the view is done.
                        view.HvcfInfo.IsUpdateBulkParameter = true;
                        view.UpdateBulkParameter(currntRow);
                    }
                }

                // This call is not awaited, so the click handler returns at once and the UI is
                // unlocked later by the continuation.
                AfterUpdateBulkParameter();
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }



        /// <summary>
        /// Waits off the UI thread for the bulk update to finish, then unlocks the views and sets
        /// the panel locks from the selected connected view.
        /// </summary>
        private async void AfterUpdateBulkParameter()
        {
            try
            {
                // The await resumes on the UI thread through the Windows Forms synchronization
                // context, so the control changes below run on the thread that owns them.
                await Task.Run(() => { return WaitUpdateBulkParameter(); });

                LockViews(true);

                // With no selected connected view, every lock gets false; otherwise they follow
                // that view's flags.
                View selhtView = GetSelctedConnectedView();

                if (selhtView == null)
                {
                    LockNetwork(false);
                    LockParameter(false);
                    LockCustom(false);
                    LockBulkParameter(false, false);
                }
                else
                {
                    LockNetwork(selhtView.HvcfInfo.IsScaleUp);
                    LockParameter(selhtView.HvcfInfo.IsAcquired);
                    LockCustom(selhtView.HvcfInfo.IsAcquired);
                    LockBulkParameter(selhtView.HvcfInfo.IsAcquired, selhtView.HvcfInfo.IsScaleUp);
                }

                // The update button is enabled last, after all locks have been set.
                buttonUpdateBulkParameter.Enabled = true;
            }
            catch (Exception ex)
            {
                SetErrorMessage(ex);
            }
        }

        /// <summary>
        /// 一括更新反応待機
        /// </summary>
        /// <returns>0</returns>
        private int WaitUpdateBulkParameter()
        {
            // Polls every view until no acquired view still has `IsUpdateBulkParameter` set, or
            // until `ndx` exceeds `BulkParameterWaitCount`, sleeping `BulkParameterWaitTime` after
            // each scan. For example, a count of 3 allows at most 4 scans and 4 sleeps, and even a
            // first scan that finds nothing pending still sleeps once. It returns 0 whether it
            // finished or timed out.
            int ndx = 0;
            bool isWait = true;

            while (isWait)
            {
                if (BulkParameterWaitCount < ndx)
                {
                    break;
                }

                isWait = false;
                foreach (View view in _viewList)
                {
                    if (view.HvcfInfo.IsAcquired && view.HvcfInfo.IsUpdateBulkParameter)
                    {
                        isWait = true;
                        break;
                    }
                }
                ndx++;
                Thread.Sleep(BulkParameterWaitTime);
            }

            return 0;
        }

        /// <summary>
        /// Shows the open dialog and, on OK, loads the chosen file into `param`. It returns false
        /// only on cancel, and load exceptions go to the caller.
        /// </summary>
        private bool LoadBulkParameter(ref Parameter param)
        {
            openFileDialog1.FileName = CONFIG_FILE_NAME_BULK_PARAMETER;
            openFileDialog1.InitialDirectory = "";

            openFileDialog1.Filter = Program.DevLan.Equals("ja")? "configファイル(*.config)|*.config|すべてのファイル(*.*)|*.*":"config file (*.config)|*.config|all files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.Title = Program.DevLan.Equals("ja") ? "設定ファイルを選択してください" : "Select a configuration file";

            openFileDialog1.RestoreDirectory = true;

            // `CheckFileExists` makes the dialog itself refuse names of files that don't exist.
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog() != DialogResult.OK) 
            { 
                return false; 
            }

            string filename = openFileDialog1.FileName;

            LoadBulkParameter(ref param, filename);

            return true;
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when called from `Dispose()`, then lets the
        /// base form release its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
