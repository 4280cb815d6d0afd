/*
 * Checks adding and deleting grid rows and that the saved unit list outlasts the window. The
 * second window in each test is built with keepSaved: true and must show the list the first window
 * left.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace InstallTool.Tests
{
    public class UnitListTests
    {
        [Fact]
        public void AddedUnitIsKeptAcrossStartsAndADuplicateIsRefused()
        {
            using (var w = new MainWindow())
            {
                var grid = w.Get<DataGridView>("dataGridView1");
                w.Press("buttonHvcfAdd_Click");
                Assert.Equal(1, w.Ui(() => grid.Rows.Count));
                Assert.Equal("127.0.0.1", w.Ui(() => grid.Rows[0].Cells[1].Value));
                Assert.Equal(9600, w.Ui(() => grid.Rows[0].Cells[2].Value));

                // A second add with the same address and port is refused with the overlap text,
                // and the grid keeps one row.
                w.Press("buttonHvcfAdd_Click");
                Assert.Equal(1, w.Ui(() => grid.Rows.Count));
                Assert.Contains(ErrorForm.txtErrorIPAdderssOverlapInit, w.Errors);
            }
            using (var w = new MainWindow(keepSaved: true))
            {
                var grid = w.Get<DataGridView>("dataGridView1");
                Assert.Equal(1, w.Ui(() => grid.Rows.Count));
                Assert.Equal("127.0.0.1", w.Ui(() => grid.Rows[0].Cells[1].Value));
            }
        }

        [Fact]
        public void DeleteRemovesOnlyTheSelectedUnitFromTheGridAndTheSavedList()
        {
            // Three rows with ports 9700, 9701 and 9702.
            using (var w = new MainWindow(false, 9700, 9701, 9702))
            {
                var grid = w.Get<DataGridView>("dataGridView1");
                // Row 1 is made both the current cell and the only selected row before Delete.
                w.Ui(() => grid.CurrentCell = grid.Rows[1].Cells[1]);
                w.Ui(() => { grid.ClearSelection(); grid.Rows[1].Selected = true; });
                w.Press("buttonHvcfDel_Click");
                // Only the middle row goes; the rows on either side stay in order.
                Assert.Equal(new[] { "9700", "9702" }, new[] { w.Cell(0, 2), w.Cell(1, 2) });
                Assert.Equal(2, w.Ui(() => grid.Rows.Count));
            }
            using (var w = new MainWindow(keepSaved: true))
            {
                // The reopened window shows the same two rows, so the delete also reached the
                // saved list.
                Assert.Equal(2, w.Ui(() => w.Get<DataGridView>("dataGridView1").Rows.Count));
                Assert.Equal(new[] { "9700", "9702" }, new[] { w.Cell(0, 2), w.Cell(1, 2) });
            }
        }
    }
}
