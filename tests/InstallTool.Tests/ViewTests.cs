/*
 * Tests a connected view: what connecting reads, detection polling and its log, the LED, image and
 * enlarge buttons, connection and image errors, and where views sit as the panel split changes.
 * Start starts the DeviceServer and opens MainWindow with one grid row per unit, in unit order;
 * Connect and Tick then tick or untick those rows. Count reads a unit's Received list under its
 * lock. Drop places the cursor over a target view and calls the window's mouse handlers to drag
 * one view onto another.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace InstallTool.Tests
{
    public class ViewTests
    {
        [Fact]
        public void ConnectReadsTheUnitAndDisconnectFreesTheView()
        {
            var unit = new DeviceUnit(0);
            unit.Masks[0] = new[] { 10, 20, 300, 400 };
            using (var server = new DeviceServer(unit))
            using (var w = (Start(server, unit)))
            {
                View view = w.Connect(0);
                Assert.Equal("UNIT-STANDIN Ver.1.1.1.15404", w.Ui(() => view.HvcfInfo.Version));
                Assert.Equal(new[] { 10, 20, 300, 400 }, w.Ui(() => new[] { view.HvcfInfo.MaskList[0].nLeft, view.HvcfInfo.MaskList[0].nTop, view.HvcfInfo.MaskList[0].nRight, view.HvcfInfo.MaskList[0].nBottom }));
                // The unset mask slot 1 reads -1.
                Assert.Equal(-1, w.Ui(() => view.HvcfInfo.MaskList[1].nLeft));
                Color centre = w.Ui(() => view.HvcfInfo.BmpHVCF.GetPixel(512, 512));
                // A centre pixel that is not black shows that an image was read on connect.
                Assert.NotEqual(0, centre.R + centre.G + centre.B);
                Assert.Equal("Connected", w.Cell(0, 4));
                Assert.Contains(unit.Port.ToString(), w.Ui(() => ((Label)MainWindow.Find(view, "lblName")).Text));

                // Unticking disconnects: the row shows Disconnect and the view's IP is cleared.
                w.Tick(0, false);
                Assert.Equal("Disconnect", w.Cell(0, 4));
                Assert.Equal(string.Empty, w.Ui(() => view.HvcfInfo.Connection.IP));
            }
        }

        [Fact]
        public void DetectionPollReadsTheBodiesAndAveragesTheCount()
        {
            var unit = new DeviceUnit(0);
            unit.Bodies.Add(new Point(100, 200));
            unit.Bodies.Add(new Point(300, 400));
            using (var server = new DeviceServer(unit))
            using (var w = Start(server, unit))
            {
                View view = w.Connect(0);
                var detect = w.Ui(() => (CheckBox)MainWindow.Find(view, "chkDetect"));
                w.Ui(() => detect.Checked = true);
                stPoint[] bodies = null;
                // Waits for a body array and at least two counts, so the average below is taken
                // over two or more polls.
                MainWindow.WaitFor(() => (bodies = w.Ui(() => view.HvcfInfo.BodyDetect.Body)) != null
                    && w.Ui(() => view.HvcfInfo.BodyDetect.NumBodyList.Count) >= 2);
                // Polling is stopped before the asserts.
                w.Ui(() => detect.Checked = false);

                Assert.Equal(new[] { 100, 200, 300, 400 }, new[] { bodies[0].nX, bodies[0].nY, bodies[1].nX, bodies[1].nY });
                // Both polls saw two bodies, so the average is 2.
                Assert.Equal(2, w.Ui(() => view.HvcfInfo.BodyDetect.NumBodyAverage));
                // The log sits under Log/Detect and its name ends with the unit's port; a line
                // holds the count 2 followed by each body's x and y.
                string log = System.IO.Directory.GetFiles("Log/Detect", "detect_*_" + unit.Port + ".csv")[0];
                MainWindow.WaitFor(() => System.IO.File.ReadAllText(log).Contains(",2,100,200,300,400"));
                // Unticking detection clears the body array.
                MainWindow.WaitFor(() => w.Ui(() => view.HvcfInfo.BodyDetect.Body == null));
            }
        }

        [Fact]
        public void ViewButtonsSwitchTheLedRetakeTheImageAndEnlargeTheView()
        {
            var unit = new DeviceUnit(0);
            var other = new DeviceUnit(0);
            using (var server = new DeviceServer(unit, other))
            using (var w = Start(server, unit, other))
            {
                View view = w.Connect(0);
                w.Connect(1, "view2");
                // Two connected units give the 4-way split.
                Assert.Equal(FormMain.EnumPanelDivisionCount.Division4, w.Ui(() => w.Form.PanelDivisionCount));

                var led = w.Ui(() => (CheckBox)MainWindow.Find(view, "chkLED"));
                w.Ui(() => led.Checked = true);
                // The unit's LED reads 1 when ticked and 0 when unticked.
                MainWindow.WaitFor(() => unit.LED == 1);
                w.Ui(() => led.Checked = false);
                MainWindow.WaitFor(() => unit.LED == 0);

                // Retaking the image must send this command byte exactly once more.
                int images = Count(unit, 0x82);
                w.CallOn(view, "btnImage_Click", null, System.EventArgs.Empty);
                MainWindow.WaitFor(() => Count(unit, 0x82) == images + 1);
                // The image button is enabled again once the image has been handled.
                MainWindow.WaitFor(() => w.Ui(() => ((Control)MainWindow.Find(view, "btnImage")).Enabled));

                var expansion = w.Ui(() => (CheckBox)MainWindow.Find(view, "chkExpansion"));
                var single = w.Get<SplitContainer>("scSplit1");
                w.Ui(() => expansion.Checked = true);
                // Enlarging moves the view into scSplit1.Panel1; shrinking returns it to its own
                // OyaSplitterPanel.
                Assert.Same(single.Panel1, w.Ui(() => view.Parent));
                w.Ui(() => expansion.Checked = false);
                Assert.NotSame(single.Panel1, w.Ui(() => view.Parent));
                Assert.Same(w.Ui(() => view.HvcfInfo.OyaSplitterPanel), w.Ui(() => view.Parent));
            }
        }

        [Fact]
        public void AnAddressWithNoUnitShowsTheConnectionError()
        {
            // A free port, so nothing answers the connect.
            int port = MainWindow.FreePort();
            using (var w = new MainWindow(false, port))
            {
                w.Tick(0, true);
                string text = string.Format(ErrorForm.txtErrorConnection, MainWindow.FullName(port));
                MainWindow.WaitFor(() => System.Array.IndexOf(w.Errors, text) >= 0);
                // After the failed connect, the row goes back to unticked and Disconnect.
                MainWindow.WaitFor(() => w.Cell(0, 4) == "Disconnect" && w.Cell(0, 0) == "False");
            }
        }

        [Fact]
        public void DisconnectStopsTheDetectionPollWithNoError()
        {
            var unit = new DeviceUnit(0);
            using (var server = new DeviceServer(unit))
            using (var w = Start(server, unit))
            {
                View view = w.Connect(0);
                var detect = w.Ui(() => (CheckBox)MainWindow.Find(view, "chkDetect"));
                w.Ui(() => detect.Checked = true);
                // Waits for two polls of this command byte, so that polling is under way before
                // the disconnect.
                MainWindow.WaitFor(() => Count(unit, 0x60) >= 2);
                string[] before = w.Errors;
                w.Tick(0, false);
                // Disconnecting also unticks the detect box.
                Assert.False(w.Ui(() => detect.Checked));
                // The pause gives a poll already in progress time to end; the error list must not
                // have grown.
                System.Threading.Thread.Sleep(1500);
                Assert.Equal(before, w.Errors);
            }
        }

        [Fact]
        public void ANewUnitGoesToAFreedViewOfTheSplitShown()
        {
            var units = new[] { new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0) };
            using (var server = new DeviceServer(units))
            using (var w = Start(server, units))
            {
                for (int i = 0; i < 5; i++) w.Connect(i, "view" + (i + 1));
                w.Tick(0, false); // four left: the 4-way split holds view2 to view5
                w.Tick(1, false); // view2's panel is free
                Assert.Equal(FormMain.EnumPanelDivisionCount.Division4, w.Ui(() => w.Form.PanelDivisionCount));
                // Unit 0 reconnects into view2's freed panel and is shown.
                View view = w.Connect(0, "view2");
                Assert.True(w.Ui(() => view.Visible));
            }
        }

        [Fact]
        public void AfterTheSplitChangesEveryConnectedUnitIsAloneInAPanelShown()
        {
            // Seven units, so views 6 and 7 also take part after the split drops to a single
            // panel.
            var units = new[] { new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0), new DeviceUnit(0) };
            using (var server = new DeviceServer(units))
            using (var w = Start(server, units))
            {
                for (int i = 0; i < 5; i++) w.Connect(i, "view" + (i + 1));
                for (int i = 0; i < 4; i++) w.Tick(i, false); // 9-way, 4-way, then the single panel with view5
                w.Connect(5, "view1"); // 4-way again
                w.Connect(6, "view2");
                // The window's private view list, in view order: views[0] is view1.
                var views = w.Get<System.Collections.Generic.List<View>>("_viewList");
                Drop(w, views[0], views[3]); // view4, left out of the split, is no place to drop on
                // view5's panel is kept, to check that view1 ends up there.
                Control panel5 = w.Ui(() => views[4].Parent);
                Drop(w, views[0], views[4]);
                // Dropping view1 on view5 puts view1 in view5's panel.
                Assert.Same(panel5, w.Ui(() => views[0].Parent));
                Drop(w, views[1], views[4], MouseButtons.Right); // a right click after a drag swaps nothing
                Assert.Same(panel5, w.Ui(() => views[0].Parent));
                // Every connected view, found by a non-empty IP, must be shown and alone in its
                // panel.
                foreach (View view in views.Where(v => w.Ui(() => v.HvcfInfo.Connection.IP) != string.Empty))
                {
                    Assert.True(w.Ui(() => view.Visible && view.Parent.Controls.Count == 1), view.Name);
                }
            }
        }

        [Fact]
        public void AnImageCutShortShowsTheImageErrorAndTheUnitCanBeDisconnected()
        {
            var unit = new DeviceUnit(0);
            using (var server = new DeviceServer(unit))
            using (var w = Start(server, unit))
            {
                View view = w.Connect(0);
                // With ShortImage set, the next image read fails with ERROR_IMAGE.
                unit.ShortImage = true;
                w.CallOn(view, "btnImage_Click", null, System.EventArgs.Empty);
                string text = string.Format(ErrorForm.txtErrorGetImage, MainWindow.FullName(unit.Port), Command.ERROR_IMAGE.ToString("X2") + "h");
                MainWindow.WaitFor(() => System.Array.IndexOf(w.Errors, text) >= 0);
                // After the image error the row can still be unticked and the connection cleared.
                w.Tick(0, false);
                Assert.Equal("Disconnect", w.Cell(0, 4));
                Assert.Equal(string.Empty, w.Ui(() => view.HvcfInfo.Connection.IP));
            }
        }

        /// <summary>Drags a view with the mouse and lets it go where target says it is.</summary>
        private static void Drop(MainWindow w, View dragged, View target, MouseButtons button = MouseButtons.Left)
        {
            // The mouse events carry (0,0), so this cursor position is what points at target.
            w.Ui(() => Cursor.Position = target.PointToScreen(new Point(target.Location.X + 10, target.Location.Y + 10)));
            w.Call("View_MouseDown", dragged, new MouseEventArgs(button, 1, 0, 0, 0));
            w.Call("View_MouseUp", dragged, new MouseEventArgs(button, 1, 0, 0, 0));
        }

        private static int Count(DeviceUnit unit, byte command)
        {
            // Taken under a lock on the list, since the server keeps serving while the test reads
            // it.
            lock (unit.Received)
            {
                // Counts the entries equal to the given command byte.
                return unit.Received.FindAll(b => b == command).Count;
            }
        }

        internal static MainWindow Start(DeviceServer server, params DeviceUnit[] units)
        {
            // The server starts before the window, so each row points at a listening port; row i
            // holds units[i].Port.
            server.Start();
            int[] ports = System.Array.ConvertAll(units, u => u.Port);
            return new MainWindow(false, ports);
        }
    }
}
