/*
 * Checks that custom-mode edits reach a unit as a 200-byte block built from one INI section, with
 * out-of-range entries put back in range. It also checks that the firmware version chooses which
 * INI table and which fields are used. Layout builds the expected block from the same INI files
 * plus the keys each test edited. Edit and Select, also used by BulkTests, act as a user leaving a
 * text box or clicking a list row.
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
    public class CustomTests
    {
        [Fact]
        public void CustomUpdateSendsTheBandFilledFromTheIniTableWithTheEditedAreasPutInRange()
        {
            var unit = new DeviceUnit(0) { ActionMode = 4 }; // custom mode, height 3000: band 5
            // This version takes CustomParam.ini, while the second test's unit, left at its
            // default version, takes the later table.
            unit.SetVersion("1.1.1.15403");
            using (var server = new DeviceServer(unit))
            using (var w = ViewTests.Start(server, unit))
            {
                w.Connect(0);
                w.Ui(() => w.Get<CheckBox>("chkEditCustom").Checked = true);
                // Meeting mode makes the block come from the OPEMODE_1 section of band 5.
                w.Ui(() => w.Get<RadioButton>("rdoBaseActionModeMeeting").PerformClick());
                Edit(w, "txtHold", "5000");
                w.Ui(() => w.Get<ComboBox>("cmbHumanIndex").SelectedIndex = 1);
                // Slot 1 shows 360 from the table before any edit, so the combo box has switched
                // the fields to that slot.
                Assert.Equal("360", w.Ui(() => w.Get<TextBox>("txtHumanAreaLeft").Text));
                Edit(w, "txtHumanAreaLeft", "250");
                // A minimum size of 5 comes out as 20, the hold of 5000 as 3000 and slot 0's
                // threshold of 5000 as 1000, as the expected block shows.
                Edit(w, "txtHumanSizeMin", "5");
                w.Ui(() => w.Get<ComboBox>("cmbHumanIndex").SelectedIndex = 0);
                Edit(w, "txtHumanThreshold", "5000");
                var edit = w.Get<CheckBox>("chkEditCustom"); // leaving edit and cancelling keeps slot 1's edits
                // BeginInvoke is used because unticking raises a modal warning, which the next
                // line answers with Cancel.
                w.Form.BeginInvoke((Action)(() => edit.Checked = false));
                NetworkTests.Close(w, w.Answer<WarningForm>(DialogResult.Cancel));
                Assert.True(w.Ui(() => edit.Checked));

                w.Update("buttonUpdateCustom_Click", WarningForm.txtWarningUpdateCustom);

                // The expected bytes are section INDEX_05_OPEMODE_1 with the four edited keys,
                // compared with the block stored for band 5.
                Assert.Equal(Layout("CustomParam.ini", "INDEX_05_OPEMODE_1", "MaxHoldCount", 3000,
                    "BDDetectArea_L_1", 250, "BDMinSize_1", 20, "BDThresh_0", 1000), unit.Custom[5]);
                MainWindow.WaitFor(() => w.Cell(0, 6) == "1");
            }
        }

        [Fact]
        public void NewerFirmwareTakesTheLaterTableShowsItsFieldsAfterAnOlderUnitAndKeepsItsRanges()
        {
            var old = new DeviceUnit(0) { ActionMode = 4 };
            old.SetVersion("1.1.1.15403");
            // old is connected first, so the window has shown the older table before row 1 is
            // selected.
            var unit = new DeviceUnit(0) { ActionMode = 4, InstallationHeight = 4200 }; // band 9
            using (var server = new DeviceServer(old, unit))
            using (var w = ViewTests.Start(server, old, unit))
            {
                w.Connect(0);
                w.Connect(1, "view2");
                Select(w, 1);
                w.Ui(() => w.Get<CheckBox>("chkEditCustom").Checked = true);
                w.Ui(() => w.Get<RadioButton>("rdoBaseActionModeDefault").PerformClick());
                w.Ui(() => w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("panelCustom"));
                // Each field sits on the given tabControl2 page and must be visible for the newer
                // firmware.
                foreach (var (page, field) in new[] { (0, "txtBaseThreshold"), (2, "txtMotionContractionPixcel1"), (2, "txtMotionExpansionPixcel0"), (3, "txtHumanThreshold") })
                {
                    w.Ui(() => w.Get<TabControl>("tabControl2").SelectedIndex = page);
                    Assert.True(w.Ui(() => w.Get<TextBox>(field).Visible), field);
                }
                Edit(w, "txtHold", "5000");        // retry follows hold
                // Base threshold 30000 comes out as 25500, expansion pixel 5 as 2 and human
                // threshold 10 as 50, per the expected block below.
                Edit(w, "txtBaseThreshold", "30000");
                Edit(w, "txtMotionContractionPixcel1", "300"); // not above pixel 2 (200)
                Edit(w, "txtMotionExpansionPixcel1", "5");
                Edit(w, "txtHumanThreshold", "10");

                w.Update("buttonUpdateCustom_Click", WarningForm.txtWarningUpdateCustom);

                // The hold of 5000 sets both MaxRetryCount and MaxHoldCount to 3000 in
                // INDEX_09_OPEMODE_0, the default-mode section of band 9.
                Assert.Equal(Layout("CustomParam_V1_1_1_15404_later.ini", "INDEX_09_OPEMODE_0", "MaxRetryCount", 3000,
                    "MaxHoldCount", 3000, "BaseThresh", 25500, "MOErosionPixel_B", 200, "MODilationPixel_B", 2,
                    "BDThresh_0", 50), unit.Custom[9]);
                // old never receiving 0x73 shows the custom update went only to the selected unit.
                Assert.False(old.WasReceived(0x73));
            }
        }

        /// <summary>Types text into a box and leaves it, as a user does.</summary>
        internal static void Edit(MainWindow w, string box, string text)
        {
            // Setting Text from code does not move focus, so the Leave handler is called directly
            // with a null sender.
            w.Ui(() => w.Get<TextBox>(box).Text = text);
            w.Call(box + "_Leave", null, EventArgs.Empty);
        }

        /// <summary>Clicks a row of the unit list.</summary>
        internal static void Select(MainWindow w, int row) => w.Ui(() =>
        {
            var grid = w.Get<DataGridView>("dataGridView1");
            // Column 3 is used rather than column 0, which holds the Connect box that Tick sets.
            grid.CurrentCell = grid.Rows[row].Cells[3];
            grid.Rows[row].Selected = true;
            w.Call("dataGridView1_CurrentCellChanged", grid, EventArgs.Empty);
        });

        /// <summary>
        /// The 200-byte block of one INI section, laid out as the unit reads it: 2-byte fields high
        /// byte first from 0, the 4-byte MaxBdRetryCount at 18, then ten areas (L, T, R, B at 60 + 8i,
        /// min 140 + 2i, max 160 + 2i, threshold 180 + 2i). edits are key, value pairs.
        /// </summary>
        internal static byte[] Layout(string ini, string section, params object[] edits)
        {
            // Keys are read only from the named section; a later duplicate overwrites an earlier
            // one, and int.Parse throws on a non-integer value.
            var v = new Dictionary<string, int>();
            string current = null;
            foreach (string line in File.ReadAllLines(ini))
            {
                if (line.StartsWith("[")) current = line.Trim('[', ']');
                else if (current == section && line.Contains("=")) v[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
            }
            // Edits replace table values after reading, and each value must be a boxed int for the
            // cast.
            for (int i = 0; i < edits.Length; i += 2) v[(string)edits[i]] = (int)edits[i + 1];
            var b = new byte[200];
            // Writes the low n bytes of value, most significant first: Put(0, 3000, 2) gives 0x0B
            // then 0xB8, and -1 gives 0xFF bytes.
            void Put(int at, int value, int n) { for (int k = 0; k < n; k++) b[at + k] = (byte)(value >> 8 * (n - 1 - k)); }
            int pos = 0;
            // The 29 keys take 28 two-byte fields and one four-byte field, 60 bytes, so the areas
            // start right after them; MaxBdRetryCount, tenth in the list, lands at 18.
            foreach (string key in ("MaxRetryCount MaxHoldCount ResCalibration BaseThresh MinHumanSize WalkThresh TrackingThresh "
                + "SlightMoveThresh DetectNewBdThresh MaxBdRetryCount BelowAreaThresh BelowBdSizeThresh OverlapThresh DelSpot "
                + "MODetectArea_L MODetectArea_T MODetectArea_R MODetectArea_B MOMinSize MOMaxSize MOPitchX1 MOPitchX2 "
                + "MOErosionPixel_A MOErosionPixel_B MOErosionPixel_C MODilationPixel_A MODilationPixel_B MODilationPixel_C DivAreaNum").Split(' '))
            {
                int n = key == "MaxBdRetryCount" ? 4 : 2;
                Put(pos, v[key], n);
                pos += n;
            }
            for (int i = 0; i < 10; i++)
            {
                // For area 9 the bottom edge lands at 60 + 72 + 6 = 138, just before the minimum
                // sizes at 140; a key missing from the section throws KeyNotFoundException.
                for (int k = 0; k < 4; k++) Put(60 + 8 * i + 2 * k, v["BDDetectArea_" + "LTRB"[k] + "_" + i], 2);
                Put(140 + 2 * i, v["BDMinSize_" + i], 2);
                Put(160 + 2 * i, v["BDMaxSize_" + i], 2);
                Put(180 + 2 * i, v["BDThresh_" + i], 2);
            }
            return b;
        }
    }
}
