/*
 * Tests the network search, the port search dialog and the debug screen. Search opens FormNetwork,
 * fills a start and an end address and closes it with OK or Cancel. It then waits for the search
 * button to be enabled again, which marks the end of the search. PortSearch does the same on an
 * open FormPort. The debug test runs FormTest as a listener and talks to it twice: once through
 * the tool's own Socket and Command classes, and once with raw bytes over a TcpClient.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DeviceStandIn;
using InstallTool.Properties;
using Xunit;

namespace InstallTool.Tests
{
    public class SearchTests
    {
        [Fact]
        public void NetworkSearchAddsTheAnsweringUnitOnceAndCancelSearchesNothing()
        {
            // The server also listens for searches on port 502.
            using (var server = new DeviceServer(new DeviceUnit(0)) { SearchPort = 502 })
            using (var w = new MainWindow())
            {
                server.Start();
                // If another process holds port 502, the test stops here with that message rather
                // than failing later because the search finds nothing.
                Assert.True(server.SearchListening, "port 502 is taken by another process");
                var grid = w.Get<DataGridView>("dataGridView1");
                var bar = w.Get<ProgressBar>("prgBar");

                // A cancelled range dialog searches nothing, so no row is added.
                Search(w, null);
                Assert.Equal(0, w.Ui(() => grid.Rows.Count));

                // The range .1 to .5 holds five addresses, so the bar's maximum is 5, and only .1
                // answers, giving one row: unticked, its address, port 9600 and Disconnect.
                Search(w, "127.0.0.5");
                Assert.Equal(1, w.Ui(() => grid.Rows.Count));
                Assert.Equal(new object[] { false, "127.0.0.1", 9600, "Disconnect" }, w.Ui(() => new[] { 0, 1, 2, 4 }.Select(c => grid.Rows[0].Cells[c].Value).ToArray()));
                Assert.Equal(5, w.Ui(() => bar.Maximum));
                MainWindow.WaitFor(() => w.Ui(() => bar.Value) == 5);

                // Searching .1 again leaves one row, so a listed unit is not added twice, and the
                // bar ends at 1 for the single address.
                Search(w, "127.0.0.1");
                Assert.Equal(1, w.Ui(() => grid.Rows.Count));
                MainWindow.WaitFor(() => w.Ui(() => bar.Value) == 1);
            }
        }

        /// <summary>Clicks Search network, answers the range dialog (Cancel when end is null) and waits for the search to end.</summary>
        private static void Search(MainWindow w, string end)
        {
            var button = w.Get<Button>("buttonSearchNetwork");
            w.Click("buttonSearchNetwork_Click");
            FormNetwork dialog = null;
            // Polls until a visible FormNetwork is open and keeps it in dialog.
            MainWindow.WaitFor(() => (dialog = w.Ui(() => Application.OpenForms.OfType<FormNetwork>().FirstOrDefault(f => f.Visible))) != null);
            // Runs on the dialog's own thread; setting DialogResult on the shown dialog closes it
            // and passes the choice back to the search handler.
            dialog.Invoke((Action)(() =>
            {
                ((TextBox)MainWindow.Find(dialog, "txtIPStart")).Text = "127.0.0.1";
                ((TextBox)MainWindow.Find(dialog, "txtIPEnd")).Text = end ?? "127.0.0.1";
                dialog.DialogResult = end == null ? DialogResult.Cancel : DialogResult.OK;
            }));
            // The search is taken as finished once its button is enabled again.
            MainWindow.WaitFor(() => w.Ui(() => button.Enabled));
        }

        [Fact]
        public void PortSearchListsTheOpenPortAndReportsAReversedOrSilentRange()
        {
            var unit = new DeviceUnit(0);
            using (var server = new DeviceServer(unit))
            using (var w = new MainWindow())
            {
                server.Start();
                int port = unit.Port;
                w.Press("buttonSearchPort_Click");
                // Press opens the port dialog; the first open FormPort is the one searched.
                var form = w.Ui(() => Application.OpenForms.OfType<FormPort>().First());
                try
                {
                    // A range from two below to two above the unit's port must list that port.
                    Assert.Contains(port, PortSearch(w, form, port - 2, port + 2));
                    // A start above the end lists nothing and sets MessagePortLargeSmall.
                    Assert.Empty(PortSearch(w, form, port + 2, port - 2));
                    Assert.Equal(Resources.MessagePortLargeSmall, w.Message);
                    int silent = MainWindow.FreePort();
                    // A one-port range on a port with no listener lists nothing and sets
                    // MessagePortNoConnect.
                    Assert.Empty(PortSearch(w, form, silent, silent));
                    Assert.Equal(Resources.MessagePortNoConnect, w.Message);
                    // Both messages were also raised as errors.
                    Assert.Contains(Resources.MessagePortLargeSmall, w.Errors);
                    Assert.Contains(Resources.MessagePortNoConnect, w.Errors);
                }
                finally
                {
                    // Closing in finally keeps a failed assert from leaving the dialog open for
                    // later tests.
                    w.Ui(() => form.Close());
                }
            }
        }

        /// <summary>Searches 127.0.0.1 from start to end in the port dialog and returns the listed ports.</summary>
        private static int[] PortSearch(MainWindow w, FormPort form, int start, int end)
        {
            // The list is cleared first so the result holds only this search's ports.
            w.Ui(() =>
            {
                ((TextBox)MainWindow.Find(form, "txtIP")).Text = "127.0.0.1";
                ((TextBox)MainWindow.Find(form, "txtPortStart")).Text = start.ToString();
                ((TextBox)MainWindow.Find(form, "txtPortEnd")).Text = end.ToString();
                ((ListBox)MainWindow.Find(form, "lstPort")).Items.Clear();
            });
            // The handler is called directly with a null sender.
            w.CallOn(form, "buttonSearch_Click", null, EventArgs.Empty);
            var button = (Button)MainWindow.Find(form, "buttonSearch");
            MainWindow.WaitFor(() => w.Ui(() => button.Enabled));
            // The list items are ints, so they are cast back to int.
            return w.Ui(() => ((ListBox)MainWindow.Find(form, "lstPort")).Items.Cast<int>().ToArray());
        }

        [Fact]
        public void DebugScreenOpensOnlyWithIsDebugAndAnswersTheToolsCommandsWithTheDetectLinesInTurn()
        {
            using (var w = new MainWindow())
            {
                w.Call("label52_DoubleClick", null, EventArgs.Empty);
                // With IsDebug not set, the double-click opens no FormTest.
                Assert.Empty(w.Ui(() => Application.OpenForms.OfType<FormTest>().ToArray()));

                // Mono's ConfigurationManager keeps the settings it first read (RefreshSection does not
                // reload them), so IsDebug 1 cannot be set within this run: the screen is opened as the
                // handler opens it when IsDebug is 1.
                var form = w.Ui(() => { var f = new FormTest(); f.Show(); return f; });
                // FormTest's first listener is pointed at a free port and started by ticking its
                // box.
                int port = MainWindow.FreePort();
                var start = (CheckBox)MainWindow.Find(form, "chkStart1");
                w.Ui(() =>
                {
                    Assert.Equal("127.0.0.1", ((TextBox)MainWindow.Find(form, "txtIP1")).Text);
                    ((TextBox)MainWindow.Find(form, "txtPort1")).Text = port.ToString();
                    start.Checked = true;
                });
                using (var socket = new Socket())
                {
                    // Retries until the listener accepts; the tool's Connect returns a Command
                    // status instead of throwing.
                    MainWindow.WaitFor(() => socket.Connect("127.0.0.1", port, 1000) == Command.NORMAL);
                    var command = new Command(socket);
                    string version = null;
                    Assert.Equal(Command.NORMAL, command.GetVersion(ref version));
                    Assert.EndsWith(" Ver.1.1.1.3116", version);
                    byte[] gateway = null, mask = null;
                    // The gateway read back is not checked; the mask must be 255.255.255.0.
                    Assert.Equal(Command.NORMAL, command.GetNetwork(ref gateway, ref mask));
                    Assert.Equal(new byte[] { 255, 255, 255, 0 }, mask);

                    // Six body reads in a row; the counts 0, 1, 2, 3, 5 and then 0 again show the
                    // screen answering with its detect lines in turn.
                    var counts = new int[6];
                    stPoint[] body = null;
                    for (int i = 0; i < counts.Length; i++)
                    {
                        Assert.Equal(Command.NORMAL, command.GetBodyDetect(ref counts[i], ref body));
                        // The second reply's first body is at (360,360).
                        if (i == 1) Assert.Equal(new[] { 360, 360 }, new[] { body[0].nX, body[0].nY });
                    }
                    Assert.Equal(new[] { 0, 1, 2, 3, 5, 0 }, counts);
                }

                // The tool's GetImage waits for a full-size image, and its mask read takes any reply
                // length: the screen's replies to both are read plainly.
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    var stream = client.GetStream();
                    stream.Write(new byte[] { 0xFE, 0x62, 0x00, 0x01, 0x00 }, 0, 5);
                    var area = new byte[14];
                    // A timeout makes a missing reply fail the test instead of hanging it.
                    stream.ReadTimeout = 5000;
                    // Each reply is expected in full from a single Read.
                    Assert.Equal(14, stream.Read(area, 0, 14));
                    Assert.Equal(new byte[] { 0xFE, 0, 0, 0, 0, 8, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, area);
                    stream.Write(new byte[] { 0xFE, 0x82, 0x00, 0x08, 0x3F, 0x3D, 0x42, 0x3F, 0x3E, 0x38, 0x46, 0x33 }, 0, 12);
                    var head = new byte[6];
                    Assert.Equal(6, stream.Read(head, 0, 6));
                    Assert.Equal(new byte[] { 0xFE, 0, 0, 0, 0x20, 0x04 }, head);
                }

                // Unticked, the listener still serves the next client and stops once that client has left.
                w.Ui(() => start.Checked = false);
                using (var client = new TcpClient("127.0.0.1", port)) { }
                // Each connect that still succeeds is closed and the wait goes on; only a refused
                // connect shows that the listener has stopped.
                MainWindow.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return false; } catch (SocketException) { return true; } });
                w.Ui(() => form.Close());
            }
        }
    }
}
