/*
 * Drives the main window's network and host address edits against DeviceUnit objects served by a
 * DeviceServer, then checks what reached the unit and what the grid and view show. Each test
 * connects grid row 0, fills the split address boxes through Fill, clicks an update handler and
 * answers the dialogs that follow in turn. Close sits between answers so that each Answer finds
 * the next dialog and not the one just answered. One test follows a successful move to a new port,
 * one walks a table of bad entries that must each raise only their own error, and one stops the
 * server first so the update fails.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace InstallTool.Tests
{
    /// <summary>
    /// Each test builds its own DeviceUnit and DeviceServer and disposes both, so no state carries
    /// from one test to the next.
    /// </summary>
    public class NetworkTests
    {
        [Fact]
        public void NetworkUpdateMovesTheUnitToTheNewPortWhereItAnswers()
        {
            var unit = new DeviceUnit(0);
            using (var server = new DeviceServer(unit))
            using (var w = ViewTests.Start(server, unit))
            {
                w.Connect(0);
                // Before any edit, the port box shows the port the unit is listening on.
                Assert.Equal(unit.Port.ToString(), w.Ui(() => w.Get<TextBox>("PorttextBox").Text));
                // The new port must differ from the unit's current one, so that the port checks
                // below prove a move.
                int port = MainWindow.FreePort();
                Fill(w, "Gateway", "127.0.0.2");
                Fill(w, "SubNetMask", "255.255.0.0");
                w.Ui(() => w.Get<TextBox>("PorttextBox").Text = port.ToString());

                w.Click("buttonUpdateNetwork_Click");
                // The first WarningForm is the confirmation; waiting for it to close keeps the
                // next Answer from picking it up again.
                Close(w, w.Answer<WarningForm>(DialogResult.OK));
                w.Answer<WarningForm>(DialogResult.OK); // "updated, restart the unit"
                // The grid's port column (column 2) changes only once the update has gone through,
                // so this waits for it instead of asserting at once.
                MainWindow.WaitFor(() => w.Cell(0, 2) == port.ToString());

                // The unit itself now holds the new port and the gateway and mask as the bytes of
                // the dotted entries.
                Assert.Equal(port, unit.Port);
                Assert.Equal(new byte[] { 127, 0, 0, 2 }, unit.Gateway);
                Assert.Equal(new byte[] { 255, 255, 0, 0 }, unit.Subnet);
                // The IP boxes were never filled, so the address column keeps the unit's
                // 127.0.0.1.
                Assert.Equal("127.0.0.1", w.Cell(0, 1));

                // Unticking disconnects; connecting again only succeeds if the unit answers on the
                // new port, and the view's connection then reads port and gateway back from it.
                w.Tick(0, false);
                View view = w.Connect(0);
                Assert.Equal(port, w.Ui(() => view.HvcfInfo.Connection.Port));
                Assert.Equal(new byte[] { 127, 0, 0, 2 }, w.Ui(() => view.HvcfInfo.Connection.Gateway));
            }
        }

        [Fact]
        public void AddressChecksRefuseEachBadEntryWithItsOwnTextAndSendNothing()
        {
            var unit = new DeviceUnit(0);
            using (var server = new DeviceServer(unit))
            {
                // Started here because the window is built directly and not through
                // ViewTests.Start, which starts the server itself.
                server.Start();
                using (var w = new MainWindow(false, unit.Port, 65000)) // a second row to collide with
                {
                    w.Connect(0);
                    var cases = new[]
                    {
                        new[] { "SubNetMask", "255.0.255.0", ErrorForm.txtErrorSubnetmask },
                        new[] { "IP", "0.0.0.1", ErrorForm.txtErrorIPnetwork },
                        new[] { "IP", "127.0.0.0", ErrorForm.txtErrorIPHost },
                        new[] { "IP", "127.255.255.255", ErrorForm.txtErrorIPHost },
                        new[] { "Gateway", "0.0.0.1", ErrorForm.txtErrorGWaynetwork },
                        new[] { "Gateway", "127.255.255.255", ErrorForm.txtErrorGWayHost },
                        new[] { "Port", "1023", ErrorForm.txtErrorPort },
                        new[] { "Port", "65000", ErrorForm.txtErrorIPAdderssOverlap },
                        new[] { "HOST", "0.1.2.3", ErrorForm.txtErrorHostnetwork },
                        new[] { "HOST", "127.0.0.0", ErrorForm.txtErrorHostHost },
                    };
                    // Each pass first resets every field to a valid baseline, so only the field
                    // under test is bad and the error seen can only come from it.
                    foreach (var c in cases)
                    {
                        Fill(w, "IP", "127.0.0.1");
                        Fill(w, "SubNetMask", "255.0.0.0");
                        Fill(w, "Gateway", "127.0.0.1");
                        Fill(w, "HOST", "127.0.0.9");
                        w.Ui(() => w.Get<TextBox>("PorttextBox").Text = unit.Port.ToString());
                        // The port is one box, not four, so it is set directly and not through
                        // Fill.
                        if (c[0] == "Port") w.Ui(() => w.Get<TextBox>("PorttextBox").Text = c[1]);
                        else Fill(w, c[0], c[1]);
                        // Error forms left from the previous case are closed first, otherwise the
                        // wait below could stop on an old one.
                        w.Ui(() => Application.OpenForms.OfType<ErrorForm>().ToList().ForEach(f => f.Close()));
                        // HOST is checked by the parameter update; the other fields are checked by
                        // the network update.
                        w.Click(c[0] == "HOST" ? "buttonUpdateParameter_Click" : "buttonUpdateNetwork_Click");
                        // A check that lets the entry through opens the confirmation instead: cancel it.
                        MainWindow.WaitFor(() => w.Ui(() => Application.OpenForms.OfType<Form>().Any(f => f.Visible && (f is ErrorForm || f is WarningForm))));
                        w.Ui(() => Application.OpenForms.OfType<WarningForm>().ToList().ForEach(f => f.DialogResult = DialogResult.Cancel));
                        // Exactly this case's own text must be listed; a second error or none
                        // fails the case.
                        Assert.Equal(new[] { c[2] }, w.Errors);
                    }

                    // A valid free port gets past the checks to the confirmation, which is
                    // cancelled, so the asserts below cover every refusal and the cancel together.
                    w.Ui(() => w.Get<TextBox>("PorttextBox").Text = MainWindow.FreePort().ToString());
                    w.Click("buttonUpdateNetwork_Click");
                    Close(w, w.Answer<WarningForm>(DialogResult.Cancel));
                    // Neither command byte reached the unit, and the grid still shows the old
                    // port.
                    Assert.False(unit.WasReceived(0xE1));
                    Assert.False(unit.WasReceived(0xE3));
                    Assert.Equal(unit.Port.ToString(), w.Cell(0, 2));
                }
            }
        }

        [Fact]
        public void AFailedNetworkUpdateKeepsTheAddressSoTheUnitCanBeDisconnected()
        {
            var unit = new DeviceUnit(0);
            using (var server = new DeviceServer(unit))
            using (var w = ViewTests.Start(server, unit))
            {
                View view = w.Connect(0);
                // The server is disposed while the view still counts as connected, so the update's
                // send fails.
                server.Dispose();
                w.Ui(() => w.Get<TextBox>("PorttextBox").Text = MainWindow.FreePort().ToString());
                Fill(w, "Gateway", "127.0.0.2");
                w.Click("buttonUpdateNetwork_Click");
                Close(w, w.Answer<WarningForm>(DialogResult.OK));
                // The expected text carries the unit's full name and the error code as two hex
                // digits followed by "h".
                string text = string.Format(ErrorForm.txtErrorSetNetwork, MainWindow.FullName(unit.Port), Command.ERROR_NETWORK.ToString("X2") + "h");
                MainWindow.WaitFor(() => w.Errors.Contains(text));
                // After the failure the connection keeps the old port and gateway, which is what
                // lets the disconnect below reach the unit.
                Assert.Equal(unit.Port, w.Ui(() => view.HvcfInfo.Connection.Port));
                Assert.Equal(unit.Gateway, w.Ui(() => view.HvcfInfo.Connection.Gateway));

                w.Tick(0, false);
                Assert.Equal("Disconnect", w.Cell(0, 4));
                Assert.Equal(string.Empty, w.Ui(() => view.HvcfInfo.Connection.IP));
            }
        }

        /// <summary>Puts a dotted address into the four boxes named prefix1textBox..prefix4textBox.</summary>
        internal static void Fill(MainWindow w, string prefix, string address)
        {
            // The address must have at least four dot-separated parts: fewer throws at part[i],
            // and any extra parts are ignored.
            string[] part = address.Split('.');
            for (int i = 0; i < 4; i++)
            {
                // For example, prefix "Gateway" with i = 0 gives the box "Gateway1textBox" and the
                // value "127". Both are declared inside the loop, so each lambda captures its own
                // pair.
                string name = prefix + (i + 1) + "textBox", value = part[i];
                w.Ui(() => w.Get<TextBox>(name).Text = value);
            }
        }

        /// <summary>Waits until an answered dialog has closed, so the next Answer finds the next one.</summary>
        internal static void Close(MainWindow w, Form dialog) => MainWindow.WaitFor(() => !w.Ui(() => dialog.Visible));
    }
}
