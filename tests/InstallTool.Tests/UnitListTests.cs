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
    }
}
