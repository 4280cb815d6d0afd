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
                Assert.Equal(-1, w.Ui(() => view.HvcfInfo.MaskList[1].nLeft));
                Color centre = w.Ui(() => view.HvcfInfo.BmpHVCF.GetPixel(512, 512));
                Assert.NotEqual(0, centre.R + centre.G + centre.B);
                Assert.Equal("Connected", w.Cell(0, 4));
                Assert.Contains(unit.Port.ToString(), w.Ui(() => ((Label)MainWindow.Find(view, "lblName")).Text));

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
                MainWindow.WaitFor(() => (bodies = w.Ui(() => view.HvcfInfo.BodyDetect.Body)) != null
                    && w.Ui(() => view.HvcfInfo.BodyDetect.NumBodyList.Count) >= 2);
                w.Ui(() => detect.Checked = false);

                Assert.Equal(new[] { 100, 200, 300, 400 }, new[] { bodies[0].nX, bodies[0].nY, bodies[1].nX, bodies[1].nY });
                Assert.Equal(2, w.Ui(() => view.HvcfInfo.BodyDetect.NumBodyAverage));
                string log = System.IO.Directory.GetFiles("Log/Detect", "detect_*_" + unit.Port + ".csv")[0];
                MainWindow.WaitFor(() => System.IO.File.ReadAllText(log).Contains(",2,100,200,300,400"));
                MainWindow.WaitFor(() => w.Ui(() => view.HvcfInfo.BodyDetect.Body == null));
            }
        }

        internal static MainWindow Start(DeviceServer server, params DeviceUnit[] units)
        {
            server.Start();
            int[] ports = System.Array.ConvertAll(units, u => u.Port);
            return new MainWindow(false, ports);
        }
    }
}
