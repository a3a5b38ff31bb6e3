using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using PdfApp;
using PdfApp.Model;
using Xunit;
using ZXing;

// The app, the service and the client tests in this process share WelvoTec.Valbetra.Instance (one
// API address and token), so the collections run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valbetra.Tests
{
    /// <summary>
    /// The app in this test process, for the tests of the "App" collection: its own API stand-in,
    /// its own temp folder (TMPDIR, so the saved settings and the result folders stay there), and
    /// one STA UI thread with a message loop (Application.Run) on which MainForm is built and the
    /// tests' code runs. The app's three addresses (app.config) point at the stand-in.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        private readonly Thread _ui;
        private Control _marshal;

        /// <summary>
        /// Why the UI thread ended or stopped answering: Mono lets an exception of a WinForms
        /// timer's Tick leave Application.Run, which ends the thread.
        /// </summary>
        private string _uiLost;

        public ApiServerFixture Server { get; } = new ApiServerFixture();

        /// <summary>
        /// The app's temp folder: Path.GetTempPath of this process, which Mono reads once from
        /// TMPDIR; the test project's run settings set it to tests/Valbetra.Tests/bin/apptemp.
        /// </summary>
        public string Temp { get; }

        public MainForm Form { get; private set; }

        public AppFixture()
        {
            Temp = Path.GetTempPath();
            SetAppSetting("ValbetraApiUrl", Server.BaseUri);
            SetAppSetting("ConnectivityCheckUrl", Server.BaseUri + "ping");
            SetAppSetting("UpdateManifestUrl", Server.BaseUri + "update/manifest.xml");

            var ready = new ManualResetEventSlim();
            _ui = new Thread(() =>
            {
                try
                {
                    _marshal = new Control();
                    _marshal.CreateControl();
                    ready.Set();
                    Application.Run(new ApplicationContext());
                }
                catch (Exception ex)
                {
                    _uiLost = "the UI thread ended with " + ex;
                }
            }) { IsBackground = true, Name = "app UI" };
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            if (!ready.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The app's UI thread did not start: " + (_uiLost ?? "no answer"));
            Start();
        }

        /// <summary>
        /// (Re)starts the app as Program does: a new MainForm, shown; it waits until its start has
        /// run (the fixed border is set at its end) and the window shows the main panel (signed
        /// in) or, when not signed in, the sign-in screen. signedIn
        /// writes the saved settings with the seed token first, else they are removed.
        /// </summary>
        public void Start(bool signedIn = true, string action = null, params string[] files)
        {
            Ui(f => { f?.Close(); f?.Dispose(); });
            var saved = Path.Combine(Temp, "ValbeTra", "clientsettings.json");
            Directory.CreateDirectory(Path.GetDirectoryName(saved));
            if (signedIn)
                File.WriteAllText(saved, JsonConvert.SerializeObject(new ValbetraSettings { ApiToken = ApiServerFixture.SeedToken, ApiUri = Server.BaseUri }));
            else
                File.Delete(saved);
            Ui(f =>
            {
                Form = new MainForm(action, files.ToList());
                Form.Show();
            });
            WaitFor(f => f.Visible && f.FormBorderStyle == FormBorderStyle.FixedSingle && (Field<Control>(f, "radPanelMain").Visible
                || Field<Control>(f, "radPanelSplash").Controls.Cast<Control>().Any(c => !(c is SplashNew))), "the window");
        }

        /// <summary>
        /// Sets a value of ConfigurationManager.AppSettings for this process: Mono builds that
        /// collection anew from the cached configuration's appSettings section on each read.
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
        }

        /// <summary>
        /// Runs code on the UI thread and gives its result. A UI thread that has ended, or has not
        /// answered within two minutes, fails this call and every later one.
        /// </summary>
        public T Ui<T>(Func<MainForm, T> code)
        {
            return (T)RunOnUi(code);
        }

        public void Ui(Action<MainForm> code)
        {
            RunOnUi(code);
        }

        private object RunOnUi(Delegate code)
        {
            if (!_marshal.InvokeRequired)
                return code.DynamicInvoke(Form);
            if (_uiLost == null)
            {
                var call = _marshal.BeginInvoke(code, Form);
                var deadline = DateTime.UtcNow.AddMinutes(2);
                while (!call.AsyncWaitHandle.WaitOne(100) && _uiLost == null)
                {
                    if (!_ui.IsAlive)
                        _uiLost = "the UI thread ended";
                    else if (DateTime.UtcNow > deadline)
                        _uiLost = "the UI thread did not answer within two minutes";
                }
                if (_uiLost == null)
                    return _marshal.EndInvoke(call);
            }
            throw new TimeoutException("The app cannot be reached: " + _uiLost);
        }

        /// <summary>Waits (on the test thread) until the condition holds on the UI thread.</summary>
        public void WaitFor(Func<MainForm, bool> condition, string what, int seconds = 60)
        {
            for (var deadline = DateTime.UtcNow.AddSeconds(seconds); !Ui(condition); Thread.Sleep(100))
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException("Waited in vain for " + what + "; rows: "
                        + string.Join("; ", Rows.Select(r => r.Name + " " + r.Status + " [" + string.Join(", ", (r.InnerFiles ?? new List<PdfFile>()).Select(c => c.Name + " " + c.Status)) + "]")));
            }
        }

        /// <summary>The grid's rows (MainForm.ddFiles), read on the UI thread.</summary>
        public List<PdfFile> Rows
        {
            get { return Ui(f => Field<List<PdfFile>>(f, "ddFiles").ToList()); }
        }

        /// <summary>A private field of the app's object (a control of MainForm, say).</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Waits until there are rows and none, nor any child row, is being worked on (status
        /// empty, "Finished" or "Error: ..."), and gives the rows.
        /// </summary>
        public List<PdfFile> WaitForRows(int seconds = 120)
        {
            Func<PdfFile, bool> done = r => string.IsNullOrEmpty(r.Status) || r.Status == "Finished" || r.Status.StartsWith("Error");
            WaitFor(f => Rows.Count > 0 && Rows.All(r => done(r) && (r.InnerFiles ?? new List<PdfFile>()).All(done)), "the rows to be done", seconds);
            return Rows;
        }

        /// <summary>Writes a file of the test into the temp folder's "files" and gives its path.</summary>
        public string WriteFile(string name, byte[] data)
        {
            var path = Path.Combine(Temp, "files", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>A PDF whose page n reads "Page n"; a page of barcodes also carries a Code 128 barcode.</summary>
        public static byte[] Pdf(int pageCount, Dictionary<int, string> barcodes = null)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            for (var n = 1; n <= pageCount; n++)
            {
                var content = new StringBuilder("BT /F1 24 Tf 72 700 Td (Page " + n + ") Tj ET\n");
                if (barcodes != null && barcodes.TryGetValue(n, out var code))
                {
                    var bars = new MultiFormatWriter().encode(code, BarcodeFormat.CODE_128, 0, 0);
                    for (var x = 0; x < bars.Width; x++)
                        if (bars[x, 0])
                            content.Append(72 + x * 2 + " 400 2 80 re\n");
                    content.Append("f\n");
                }
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + pageCount + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10") + " 00000 n \n"));
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>Drops files on the grid as Explorer does (DragDrop with FileDrop data).</summary>
        public void Drop(params string[] paths)
        {
            var data = new DataObject(DataFormats.FileDrop, paths);
            Ui(f => Call(f, "radGridView1_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));
        }

        /// <summary>Selects top-level rows of the grid, as clicks (with Ctrl) do.</summary>
        public void Select(params int[] rows)
        {
            Ui(f =>
            {
                var grid = Field<Telerik.WinControls.UI.RadVirtualGrid>(f, "radGridView1");
                foreach (var row in rows)
                    Call(grid.Selection, "Select", row, 0, grid.MasterViewInfo, false, row != rows[0]);
            });
        }

        /// <summary>Clicks a ribbon tab, named by its MainForm field (e.g. "ribbonTabOptimize").</summary>
        public void ClickTab(string tab)
        {
            Ui(f => Call(Field<Telerik.WinControls.UI.RadRibbonBar>(f, "radRibbonBar1"), "SelectTab", Field<object>(f, tab)));
        }

        /// <summary>Runs code on the UI thread without waiting for it: code that opens a modal window.</summary>
        public void Later(Action<MainForm> code) => _marshal.BeginInvoke(code, Form);

        /// <summary>A control and all the controls inside it.</summary>
        public static IEnumerable<Control> All(Control parent)
            => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>Waits for an open window of the app that matches, and gives it.</summary>
        public Form Window(Func<Form, bool> match, string what)
        {
            Form found = null;
            WaitFor(f => (found = Application.OpenForms.Cast<Form>().LastOrDefault(match)) != null, what);
            return found;
        }

        /// <summary>Waits for the ActionForm that holds a control of type T, and gives the control.</summary>
        public T Dialog<T>() where T : Control
        {
            var form = Window(w => w is ActionForm && w.Visible && All(w).OfType<T>().Any(), "the " + typeof(T).Name + " dialog");
            return Ui(f => All(form).OfType<T>().First());
        }

        /// <summary>Selects a row of a grid, as a click on it does.</summary>
        public static void SelectRow(Telerik.WinControls.UI.RadGridView grid, int row)
        {
            var view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>Calls a private method of the app's object.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Runs code on the UI thread that opens a message box, and gives the box's text after
        /// closing it (null when none opened within the time).
        /// </summary>
        public string Message(Action<MainForm> code, int seconds = 30)
        {
            // A box an earlier test left open is not this one.
            var before = Ui(f => Boxes());
            Later(code);
            for (var deadline = DateTime.UtcNow.AddSeconds(seconds); DateTime.UtcNow < deadline; Thread.Sleep(100))
            {
                var text = Ui(f =>
                {
                    var box = Boxes().FirstOrDefault(b => !before.Contains(b));
                    if (box == null)
                        return null;
                    box.Close();
                    return Field<string>(box, "msgbox_text");
                });
                if (text != null)
                    return text;
            }
            return null;
        }

        private static List<Form> Boxes()
        {
            return Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList();
        }

        public void Dispose()
        {
            try
            {
                Ui(f => { f?.Close(); Application.ExitThread(); });
            }
            catch (Exception) { }
            Server.Dispose();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
