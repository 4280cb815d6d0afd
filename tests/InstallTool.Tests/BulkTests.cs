/*
 * Drives the main window's bulk-parameter save and update against device units served by
 * DeviceServer over loopback. It checks the values the units end up with, and the values a
 * hand-edited file reads back as. Each test writes to its own temp file. The file is either typed
 * by AnswerFileDialog into the dialog a clicked handler shows, or passed straight to the private
 * save and load methods through reflection. It is deleted once the window is closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace InstallTool.Tests
{
    public class BulkTests
    {
        [Fact]
        public void BulkFileSavedFromTheSelectedUnitUpdatesEveryConnectedUnit()
        {
            // source carries non-default settings and a mask in slot 0, while other starts with
            // only slot 3 filled, so the final checks show the bulk file both overwrote other's
            // values and cleared its slot 3.
            var source = new DeviceUnit(0) { InstallationHeight = 3456, ActionMode = 1, LED = 2, PIR = 5, Host = new byte[] { 127, 0, 0, 9 } };
            source.Masks[0] = new[] { 10, 20, 300, 400 };
            var other = new DeviceUnit(0);
            other.Masks[3] = new[] { 1, 2, 3, 4 };
            string file = TempFile();
            using (var server = new DeviceServer(source, other))
            using (var w = ViewTests.Start(server, source, other))
            {
                w.Connect(0);
                w.Connect(1, "view2");
                // Row 0 is made current so the Parameters update and the bulk save both act on
                // source.
                CustomTests.Select(w, 0);
                // Connecting turns power saving off, so it is put back on through the Parameters tab.
                w.Ui(() => w.Get<CheckBox>("chkEditParameter").Checked = true);
                w.Ui(() => w.Get<RadioButton>("rdoSavingTimeON").PerformClick());
                w.Ui(() => w.Get<NumericUpDown>("nudSavingTime").Value = 12);
                w.Update("buttonUpdateParameter_Click", WarningForm.txtWarningUpdateParameter);
                // other still reads 255 here, showing the Parameters update reached only the
                // selected unit; the 12 can reach it only through the bulk file.
                Assert.Equal(255, other.SavingTime);

                // Click returns at once because the handler blocks on its modal file dialog, which
                // AnswerFileDialog then fills in.
                w.Click("buttonSaveBulkParameter_Click");
                AnswerFileDialog(w, file);
                MainWindow.WaitFor(() => File.Exists(file));

                w.Click("buttonUpdateBulkParameter_Click");
                AnswerFileDialog(w, file);
                // Both units having received command 0xE7 shows the bulk update went to each
                // connected unit, not just the selected one.
                MainWindow.WaitFor(() => source.WasReceived(0xE7) && other.WasReceived(0xE7));
                MainWindow.WaitFor(() => w.Ui(() => // each unit's success message, then the button is back
                {
                    // Only visible forms still without a result are answered, so a message already
                    // answered is not set again while the next is awaited.
                    foreach (var f in Application.OpenForms.OfType<WarningForm>().Where(f => f.Visible && f.DialogResult == DialogResult.None).ToList())
                        f.DialogResult = DialogResult.OK;
                    return w.Get<Button>("buttonUpdateBulkParameter").Enabled;
                }));
            }
            File.Delete(file);
            foreach (var unit in new[] { source, other })
            {
                // Every unit ends with source's height, the saved saving time, mode, LED and PIR,
                // in that order.
                Assert.Equal(new[] { 3456, 12, 1, 2, 5 }, new[] { unit.InstallationHeight, unit.SavingTime, unit.ActionMode, unit.LED, unit.PIR });
                Assert.Equal(new byte[] { 127, 0, 0, 9 }, unit.Host);
                Assert.Equal(new[] { 10, 20, 300, 400 }, unit.Masks[0]);
                // Every slot but 0 holds -1 on each side, so other's earlier slot 3 was wiped by
                // the file.
                Assert.All(unit.Masks.Skip(1), m => Assert.Equal(new[] { -1, -1, -1, -1 }, m));
            }
        }

        [Fact]
        public void BulkFileReadsBackWhatWasSavedAndPutsHandEditedValuesInRange()
        {
            var unit = new DeviceUnit(0) { SavingTime = 0xFF, ActionMode = 4, PIR = 9 };
            unit.Masks[0] = new[] { 0, 0, 719, 719 };
            string file = TempFile();
            using (var server = new DeviceServer(unit))
            using (var w = ViewTests.Start(server, unit))
            {
                w.Connect(0);
                w.Call("SaveXMLBulkParameter", file);
                Parameter p = Load(w, file);
                // Fields not set on the unit read back as height 3000 and a host starting 127 and
                // ending 1; nNumMaskList counts the one filled slot.
                Assert.Equal(new[] { 3000, 255, 4, 1, 9, 127, 1 }, new[] { p.nInstallationHeight, p.nSavingTime, p.nActionMode, p.nNumMaskList, p.nPIR, p.Host.nIP0, p.Host.nIP3 });
                Assert.Equal(new[] { 0, 0, 719, 719 }, new[] { p.MaskList[0].nLeft, p.MaskList[0].nTop, p.MaskList[0].nRight, p.MaskList[0].nBottom });
                Assert.False(p.bLED);

                // Each replacement pushes one value out of range: height 1000, saving time 99,
                // mode 3, mask edge 720, host 0.x.x.0 and PIR 20; matching on surrounding text,
                // >719< changes both the right and bottom edges.
                File.WriteAllText(file, File.ReadAllText(file).Replace(">3000<", ">1000<").Replace(">255<", ">99<")
                    .Replace("<nActionMode>4<", "<nActionMode>3<").Replace(">719<", ">720<").Replace(">127<", ">0<")
                    .Replace("<nIP3>1<", "<nIP3>0<").Replace("<nPIR>9<", "<nPIR>20<"));
                p = Load(w, file);
                // Loading puts each value back in range instead of failing: height 2500, saving
                // time 30, mode 0, PIR 15 and host 192.168.167.1.
                Assert.Equal(new[] { 2500, 30, 0, 15, 192, 168, 167, 1 }, new[] { p.nInstallationHeight, p.nSavingTime, p.nActionMode, p.nPIR, p.Host.nIP0, p.Host.nIP1, p.Host.nIP2, p.Host.nIP3 });
                // A mask with an out-of-range edge is cleared to -1 on every side rather than
                // clamped.
                Assert.Equal(new[] { -1, -1, -1, -1 }, new[] { p.MaskList[0].nLeft, p.MaskList[0].nTop, p.MaskList[0].nRight, p.MaskList[0].nBottom });
            }
            File.Delete(file);
        }

        [Fact]
        public void BulkUpdateWithAHostThatAnyUnitsMaskRefusesChangesNoUnit()
        {
            var wide = new DeviceUnit(0);
            // narrow's /24 subnet refuses a host that wide accepts, so the last case shows the
            // update is refused if any one connected unit refuses it.
            var narrow = new DeviceUnit(0) { Subnet = new byte[] { 255, 255, 255, 0 } };
            string file = TempFile();
            using (var server = new DeviceServer(wide, narrow))
            using (var w = ViewTests.Start(server, wide, narrow))
            {
                w.Connect(0);
                w.Connect(1, "view2");
                // The saved file gives a valid base; only its Host element is swapped for each
                // case.
                w.Call("SaveXMLBulkParameter", file);
                string saved = File.ReadAllText(file);
                foreach (var (host, error) in new[] { ("255.0.0.1", ErrorForm.txtErrorHostnetwork), ("127.0.0.0", ErrorForm.txtErrorHostHost),
                    ("127.255.255.255", ErrorForm.txtErrorHostHost), ("127.1.0.0", ErrorForm.txtErrorHostHost) }) // the last only /24 refuses
                {
                    var ip = host.Split('.');
                    // Singleline lets .* span the line breaks between the four address elements.
                    File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(saved, "<Host>.*</Host>",
                        $"<Host><nIP0>{ip[0]}</nIP0><nIP1>{ip[1]}</nIP1><nIP2>{ip[2]}</nIP2><nIP3>{ip[3]}</nIP3></Host>",
                        System.Text.RegularExpressions.RegexOptions.Singleline));
                    w.Click("buttonUpdateBulkParameter_Click");
                    AnswerFileDialog(w, file);
                    MainWindow.WaitFor(() => w.Errors.Contains(error));
                    // Closing the errors before the next case keeps Errors from matching a message
                    // left from the previous host.
                    w.Ui(() => Application.OpenForms.OfType<ErrorForm>().ToList().ForEach(f => f.Close()));
                }
                // After the refusals the button is enabled again, so a rejected file does not
                // leave the update stuck.
                Assert.True(w.Ui(() => w.Get<Button>("buttonUpdateBulkParameter").Enabled));
            }
            File.Delete(file);
            // Neither unit got any of these commands during the refused updates.
            Assert.DoesNotContain(wide.Received.Concat(narrow.Received), c => c == 0x63 || c == 0x61 || c == 0xE3);
        }

        /// <summary>
        /// A GUID in N format gives each call its own file name in the temp folder.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), "bulk-" + Guid.NewGuid().ToString("N") + ".config");

        private static Parameter Load(MainWindow w, string file)
        {
            var args = new object[] { new Parameter(), file };
            w.Call("LoadBulkParameter", args); // args[0] gets the ref result
            return (Parameter)args[0];
        }

        /// <summary>
        /// Answers the real Save/Open dialog the handler shows (Mono's managed dialog form): puts a full
        /// path in its file-name box, which holds the handler's default name, and presses its accept button.
        /// </summary>
        private static void AnswerFileDialog(MainWindow w, string path)
        {
            Form dialog = null;
            // The dialog is told apart from the main window and warning boxes by being a visible
            // form with an accept button.
            MainWindow.WaitFor(() => (dialog = w.Ui(() => Application.OpenForms.Cast<Form>()
                .FirstOrDefault(f => f.Visible && f != w.Form && f.AcceptButton != null && !(f is WarningForm)))) != null);
            w.Ui(() =>
            {
                var all = new List<Control> { dialog };
                // The list grows while it is walked, so every nested control is visited, not only
                // the dialog's direct children.
                for (int i = 0; i < all.Count; i++) all.AddRange(all[i].Controls.Cast<Control>());
                // The box is found by the handler's default file name, so First throws if that
                // name changes.
                all.OfType<ComboBox>().First(c => c.Text == "HVC-F_Install_Bulk_Parameter.config").Text = path;
                dialog.AcceptButton.PerformClick();
            });
        }
    }
}
