/*
 * Checks the parameter tab: editing values and mask rectangles on the enlarged view and sending
 * them, showing a unit's parameters on connect, and saving, defaulting, loading and leaving edit
 * mode. The tests set controls directly through w.Ui and call private handlers by name through
 * Press, Call and CallOn. They then compare the DeviceUnit's fields with what was entered. Mask
 * edits go both through the list box buttons and through the view's picture mouse handlers.
 * MaskAreaToPoint turns a mask coordinate into the picture point those handlers take.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace InstallTool.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void ParameterEditOnTheEnlargedViewSendsEveryValueAndMask()
        {
            // Two units are connected so that the test can show edits go only to b, the enlarged
            // one; at the end, a must have received nothing.
            var a = new DeviceUnit(0);
            var b = new DeviceUnit(0);
            using (var server = new DeviceServer(a, b))
            using (var w = ViewTests.Start(server, a, b))
            {
                w.Connect(0);
                View view = w.Connect(1, "view2");
                // Ticking expansion on view2 makes the tab follow that unit, which is why lblPort
                // then holds b's port.
                w.Ui(() => ((CheckBox)MainWindow.Find(view, "chkExpansion")).Checked = true);
                Assert.Equal(b.Port.ToString(), w.Ui(() => w.Get<Label>("lblPort").Text));
                w.Ui(() => w.Get<CheckBox>("chkEditParameter").Checked = true);
                w.Ui(() =>
                {
                    w.Get<NumericUpDown>("nudInstallationHeight").Value = 2650;
                    w.Get<RadioButton>("rdoSavingTimeON").Checked = true;
                    w.Get<NumericUpDown>("nudSavingTime").Value = 7;
                    w.Get<RadioButton>("rdoActionModePassway").Checked = true;
                    w.Get<CheckBox>("checkBoxLED").Checked = true;
                    // Each chkPIRn box stands for bit n-1: PIR2 gives 0x02 and PIR4 gives 0x08, so
                    // the unit should receive 0x0A. The connect test's 0x09 showing PIR1 and PIR4
                    // follows the same rule.
                    w.Get<CheckBox>("chkPIR2").Checked = true;
                    w.Get<CheckBox>("chkPIR4").Checked = true;
                });
                NetworkTests.Fill(w, "HOST", "127.0.0.9");

                var list = w.Get<ListBox>("MasklistBox");
                // Add makes a new row; the four boxes and Change then turn it into
                // (10,20)-(30,40).
                w.Press("buttonMaskAdd_Click");
                w.Ui(() =>
                {
                    w.Get<TextBox>("MaskLefttextBox").Text = "10";
                    w.Get<TextBox>("MaskToptextBox").Text = "20";
                    w.Get<TextBox>("MaskRighttextBox").Text = "30";
                    w.Get<TextBox>("MaskBottomtextBox").Text = "40";
                });
                w.Press("buttonMaskChange_Click");
                w.Press("buttonMaskAround_Click");          // 2650 mm: a 609 square in four strips
                // After Around, the list holds the edited row followed by the strips Around added;
                // removing index 1 drops the first strip and leaves three.
                w.Ui(() => list.SelectedIndex = 1);
                w.Press("buttonMaskDel_Click");

                var pic = MainWindow.Find(view, "picImage");
                // Calls one of the view's private mouse handlers with a left-button event at p and
                // the picture box as sender.
                Action<string, Point> mouse = (handler, p) => w.CallOn(view, handler, pic, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Func<int, int, Point> at = (x, y) =>
                {
                    // A zero-size mask at (x,y) is passed in. Reflection writes ref/out results
                    // back into the args array, so args[1] holds the picture point for (x,y) after
                    // the call.
                    var args = new object[] { new stMask { nLeft = x, nTop = y, nRight = x, nBottom = y }, Point.Empty, Point.Empty };
                    w.CallOn(view, "MaskAreaToPoint", args);
                    return (Point)args[1];
                };
                // Press, move and release draws a new rectangle, which lands at index 4 after the
                // four remaining rows.
                mouse("picImage_MouseDown", at(400, 400));     // draw
                mouse("picImage_MouseMove", at(500, 450));
                mouse("picImage_MouseUp", at(500, 450));
                Assert.Equal("(400,400)-(500,450)", w.Ui(() => list.Items[4]));
                // The press starts at the drawn rectangle's centre, so the drag moves that
                // rectangle and does not draw a new one.
                mouse("picImage_MouseDown", at(450, 425));     // move it up and left by 100
                mouse("picImage_MouseMove", at(350, 325));
                mouse("picImage_MouseUp", at(350, 325));
                var moved = w.Ui(() => list.Items.Cast<string>().ToArray());
                Assert.Equal(new[] { "(10,20)-(30,40)", "(0,0)-(609,1)", "(608,0)-(609,609)", "(0,608)-(609,609)" }, moved.Take(4));
                // Splitting "(l,t)-(r,b)" on brackets, comma and dash and dropping empty pieces
                // leaves the four numbers l, t, r, b.
                int[] m = moved[4].Split('(', ',', ')', '-').Where(s => s != "").Select(int.Parse).ToArray();
                // The corner may land one unit either side of 300 after the point round trip, but
                // the size must stay exactly 100 by 50.
                Assert.InRange(m[0], 299, 301);
                Assert.InRange(m[1], 299, 301);
                Assert.Equal(new[] { 100, 50 }, new[] { m[2] - m[0], m[3] - m[1] });

                w.Click("buttonUpdateParameter_Click");
                NetworkTests.Close(w, w.Answer<WarningForm>(DialogResult.OK));
                w.Answer<WarningForm>(DialogResult.OK); // "updated, restart the unit"
                // Edit mode switches off once the update and both dialogs are done, so this waits
                // for that before reading the unit.
                MainWindow.WaitFor(() => !w.Ui(() => w.Get<CheckBox>("chkEditParameter").Checked));

                // Expected values: height 2650, saving time 7, 2 for the Passway action mode, 2
                // for the ticked LED and the PIR bits 0x0A.
                Assert.Equal(new object[] { 2650, (byte)7, (byte)2, (byte)2, (byte)0x0A }, new object[] { b.InstallationHeight, b.SavingTime, b.ActionMode, b.LED, b.PIR });
                Assert.Equal(new byte[] { 127, 0, 0, 9 }, b.Host);
                Assert.Equal(new[] { 10, 20, 30, 40 }, b.Masks[0]);
                // Masks follow the list order: index 3 is the last remaining strip, index 4 is the
                // dragged rectangle, and unused slots read -1.
                Assert.Equal(new[] { 0, 608, 609, 609 }, b.Masks[3]);
                Assert.Equal(m, b.Masks[4]);
                Assert.Equal(new[] { -1, -1, -1, -1 }, b.Masks[5]);
                // The unconnected-to-the-tab unit a never saw this command byte, so the send went
                // to the enlarged unit alone.
                Assert.False(a.WasReceived(0x63));
            }
        }

        [Fact]
        public void ConnectShowsTheUnitsParametersInTheTab()
        {
            // ActionMode 4 should show as the Custom radio, LED 2 as a ticked box, and PIR 0x09
            // (bits 0 and 3) as PIR1 and PIR4.
            var unit = new DeviceUnit(0) { InstallationHeight = 4200, ActionMode = 4, LED = 2, PIR = 0x09, Host = new byte[] { 127, 0, 0, 7 } };
            unit.Masks[0] = new[] { 5, 6, 7, 8 };
            unit.Masks[2] = new[] { 700, 710, 719, 719 };
            using (var server = new DeviceServer(unit))
            using (var w = ViewTests.Start(server, unit))
            {
                w.Connect(0);
                Assert.Equal(new object[] { 4200m, true, true, true, false, false, true, "127.0.0.7" }, w.Ui(() => new object[]
                {
                    w.Get<NumericUpDown>("nudInstallationHeight").Value, w.Get<RadioButton>("rdoActionModeCustom").Checked,
                    w.Get<CheckBox>("checkBoxLED").Checked, w.Get<CheckBox>("chkPIR1").Checked, w.Get<CheckBox>("chkPIR2").Checked,
                    w.Get<CheckBox>("chkPIR3").Checked, w.Get<CheckBox>("chkPIR4").Checked,
                    string.Join(".", Enumerable.Range(1, 4).Select(i => w.Get<TextBox>("HOST" + i + "textBox").Text)),
                }));
                // Mask slot 1 is left unset, and the list shows only the two set slots, in slot
                // order.
                Assert.Equal(new[] { "(5,6)-(7,8)", "(700,710)-(719,719)" }, w.Ui(() => w.Get<ListBox>("MasklistBox").Items.Cast<string>().ToArray()));
                // Connecting turns power saving off on the unit, and the tab shows that.
                Assert.Equal(0xFF, unit.SavingTime);
                Assert.True(w.Ui(() => w.Get<RadioButton>("rdoSavingTimeOFF").Checked));
            }
        }

        [Fact]
        public void SavedParametersLoadBackOverTheDefaultsAndLeavingEditWithChangesAsksFirst()
        {
            var unit = new DeviceUnit(0) { InstallationHeight = 2700, ActionMode = 1, LED = 2, PIR = 0x03 };
            unit.Masks[0] = new[] { 1, 2, 3, 4 };
            // The file is deleted first so that SaveXML writes it fresh and nothing from an
            // earlier run is loaded.
            string file = Path.GetFullPath("params-test.config");
            File.Delete(file);
            using (var server = new DeviceServer(unit))
            using (var w = ViewTests.Start(server, unit))
            {
                w.Connect(0);
                // SaveXMLKbn is a non-public enum nested in FormMain, so it is found by reflection
                // and its Parameter member is parsed to pass to SaveXML.
                var kind = typeof(FormMain).GetNestedType("SaveXMLKbn", System.Reflection.BindingFlags.NonPublic);
                // Saves the values read from the unit on connect; they are loaded back later over
                // the defaults.
                w.Call("SaveXML", file, Enum.Parse(kind, "Parameter"));

                var edit = w.Get<CheckBox>("chkEditParameter");
                w.Ui(() => edit.Checked = true);
                // Defaults expected: height 3000, Meeting off, LED off, PIR3 on, first host octet
                // 192 and an empty mask list.
                w.Press("buttonDefaultParameter_Click");
                Func<object[]> form = () => w.Ui(() => new object[]
                {
                    w.Get<NumericUpDown>("nudInstallationHeight").Value, w.Get<RadioButton>("rdoActionModeMeeting").Checked,
                    w.Get<CheckBox>("checkBoxLED").Checked, w.Get<CheckBox>("chkPIR3").Checked, w.Get<TextBox>("HOST1textBox").Text,
                    string.Join(" ", w.Get<ListBox>("MasklistBox").Items.Cast<string>()),
                });
                Assert.Equal(new object[] { 3000m, false, false, true, "192", "" }, form());

                using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read)) // open elsewhere for reading only
                {
                    // LoadParam runs while this read-only handle is open, and the tab must still
                    // show the saved values afterwards.
                    w.Call("LoadParam", new SettingData(), file);
                }
                // These match the unit: 2700, ActionMode 1 as Meeting, LED 2 ticked, PIR 0x03
                // leaving PIR3 clear, host starting 127, and its one mask.
                var saved = new object[] { 2700m, true, true, false, "127", "(1,2)-(3,4)" };
                Assert.Equal(saved, form());

                w.Ui(() => w.Get<NumericUpDown>("nudInstallationHeight").Value = 2800);
                // Posted with BeginInvoke rather than run through w.Ui, so this thread stays free
                // to answer the WarningForm that leaving edit mode with a change raises.
                w.Form.BeginInvoke((Action)(() => edit.Checked = false));
                NetworkTests.Close(w, w.Answer<WarningForm>(DialogResult.Cancel));
                // Cancel keeps edit mode on and the edited 2800.
                Assert.True(w.Ui(() => edit.Checked));
                Assert.Equal(2800m, w.Ui(() => w.Get<NumericUpDown>("nudInstallationHeight").Value));

                w.Form.BeginInvoke((Action)(() => edit.Checked = false));
                // OK leaves edit mode; the tab then shows the unit's values again, and nothing is
                // sent.
                NetworkTests.Close(w, w.Answer<WarningForm>(DialogResult.OK));
                MainWindow.WaitFor(() => !w.Ui(() => edit.Checked));
                Assert.Equal(saved, form());           // the unit's values again
                Assert.False(unit.WasReceived(0x63));
            }
        }
    }
}
