using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InstallTool.Tests
{
    /// <summary>
    /// Opens FormMain as Program.Main does, on its own UI thread, in the test output folder with
    /// no saved unit list, and drives its private controls and handlers through reflection.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public FormMain Form;

        public static string SavedList => Path.Combine(Application.StartupPath, "HVC-F_Install.config");

        /// <summary>How the program names a unit of the saved list made for port, as in its messages.</summary>
        public static string FullName(int port) => "127.0.0.1(" + port + ")[Unit " + port + "]";

        /// <summary>Opens the window; with ports, the saved list holds a unit on 127.0.0.1 at each.</summary>
        public MainWindow(bool keepSaved = false, params int[] ports)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            if (!keepSaved)
            {
                var saved = new SettingData();
                foreach (int port in ports)
                {
                    saved.MachineList.Add(new HvcF { IP = new stIP { nIP0 = 127, nIP3 = 1 }, Port = port, Name = "Unit " + port });
                }
                using (var file = File.Create(SavedList))
                {
                    new XmlSerializer(typeof(SettingData)).Serialize(file, saved);
                }
            }
            var shown = new ManualResetEventSlim();
            Host.Invoke((Action)(() =>
            {
                Form = new FormMain();
                Form.Shown += (s, e) => shown.Set();
                Form.Show();
            }));
            Assert.True(shown.Wait(30000), "main window did not open");
        }

        /// <summary>
        /// One UI thread serves every window of the run: Mono's Windows Forms posts await
        /// continuations to the first UI thread it saw, so a second one would never get them.
        /// </summary>
        private static readonly Control Host = StartHost();

        private static Control StartHost()
        {
            // Mono's file dialog reopens the folder it last showed, kept in this file; a folder
            // that is gone makes it refuse every typed path with a modal box.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            Control host = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                host = new Control();
                host.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.Wait(30000), "the UI thread did not start");
            return host;
        }

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public void Ui(Action action) => Form.Invoke(action);

        public T Get<T>(string name) => Ui(() => (T)Find(Form, name));

        /// <summary>Runs a handler or method of the form (or of target) on the UI thread.</summary>
        public object Call(string method, params object[] args) => CallOn(Form, method, args);

        public object CallOn(object target, string method, params object[] args)
        {
            return Ui(() => target.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args));
        }

        /// <summary>Runs a button's click handler.</summary>
        public void Press(string handler) => Call(handler, null, EventArgs.Empty);

        /// <summary>Clicks a button handler without waiting, for handlers that open a modal dialog.</summary>
        public void Click(string handler) => Form.BeginInvoke((Action)(() => Press(handler)));

        public static object Find(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(target);
                PropertyInfo p = t.GetProperty(name, Any);
                if (p != null) return p.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void WaitFor(Func<bool> condition, int ms = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(50);
            }
        }

        /// <summary>Clicks an update button, confirms its warning and closes the "updated" message.</summary>
        public void Update(string handler, string doneText)
        {
            Click(handler);
            Answer<WarningForm>(DialogResult.OK);
            WaitFor(() => Message == doneText);
            Answer<WarningForm>(DialogResult.OK);
        }

        /// <summary>A loopback port that nothing listens on.</summary>
        public static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Waits for an open form of type T and answers it with result.</summary>
        public T Answer<T>(DialogResult result) where T : Form
        {
            T dialog = null;
            WaitFor(() => (dialog = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            Ui(() => dialog.DialogResult = result);
            return dialog;
        }

        /// <summary>Ticks or unticks a row's Connect box as a click on it does.</summary>
        public void Tick(int row, bool on) => Ui(() =>
        {
            var grid = (DataGridView)Find(Form, "dataGridView1");
            grid.Rows[row].Cells[0].Value = on;
            Call("dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, row));
        });

        /// <summary>Ticks a row and waits until its view has read the unit.</summary>
        public View Connect(int row, string viewName = "view1")
        {
            Tick(row, true);
            var view = Get<View>(viewName);
            try
            {
                WaitFor(() => Ui(() => view.HvcfInfo.IsAcquired && ((Control)Find(view, "chkDetect")).Enabled));
            }
            catch (Exception e)
            {
                throw new Exception("connect: " + Message + " | " + string.Join(" | ", Errors), e);
            }
            return view;
        }

        public string Cell(int row, int column) => Ui(() => Get<DataGridView>("dataGridView1").Rows[row].Cells[column].Value.ToString());

        /// <summary>Texts of the error dialogs now open.</summary>
        public string[] Errors => Ui(() => Application.OpenForms.OfType<ErrorForm>().Where(f => f.Visible)
            .Select(f => ((TextBox)Find(f, "textBox1")).Text).ToArray());

        /// <summary>Text of the message box at the bottom of the window.</summary>
        public string Message => Ui(() => Form.MessageTextBox.Text);

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
            {
                Ui(() => Form.Close());
            }
        }
    }
}
