/*
 * Test infrastructure shared by the UI tests. Ui runs every test body on one background STA thread
 * fed by a queue, and reaches private members by reflection. Modals answers modal dialogs opened
 * during a body by polling from a WinForms timer and from Application.Idle. TestEnvironment
 * creates a temporary ERP database path, starts the API server on a free loopback port, and writes
 * the module's static settings. The environment is created on the test thread before Ui.Run. A
 * Modals instance must be created inside the body, because its timer and Idle handler work only on
 * the UI thread's message loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseLinkerApi;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using SelroTro.Ogolne;

namespace BaseLinker.Tests
{
    /// <summary>Runs test bodies on one UI thread, as the program's window runs.</summary>
    public static class Ui
    {
        /// <summary>
        /// There is a single consumer thread, so bodies from all tests run strictly one after
        /// another.
        /// </summary>
        private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        static Ui()
        {
            // STA is required for WinForms. The thread is a background thread so it does not keep
            // the test process alive.
            var thread = new Thread(() => { foreach (var action in _queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Blocks the caller until the body ends. A body exception is captured on the UI thread and
        /// rethrown, wrapped, on the caller. Every open form is disposed in the finally block so
        /// the next test starts with none.
        /// </summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { failure = ex; }
                    finally { foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose(); done.Set(); }
                });
                // After a timeout the body may still be running, and later bodies wait behind it
                // in the queue.
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("UI test body did not finish");
            }
            if (failure != null)
                throw new Exception("UI test failed: " + failure.Message, failure);
        }

        /// <summary>Shows the module's window as the host starts it.</summary>
        public static GALBEVIA.Integrations.BaseLinker.GUI.Forms.FrmBaseLinker StartModule()
        {
            // The Tag carries module info that requests a maximized window. Pump(500) lets startup
            // work scheduled on the UI thread run before the test continues.
            var form = new GALBEVIA.Integrations.BaseLinker.GUI.Forms.FrmBaseLinker(new object()) { Tag = new SelroTro.ModulBazowy.CLModulInfo { WindowState = FormWindowState.Maximized } };
            form.Show();
            Pump(500);
            return form;
        }

        /// <summary>Lets queued work (tasks on the UI scheduler, timers) run.</summary>
        public static void Pump(int milliseconds = 200)
        {
            // Application.DoEvents processes timer ticks and idle messages, which is how Modals
            // gets a chance to run when no modal loop is active.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Field<T>(object target, string name)
        {
            // The loop walks base types because GetField and GetProperty do not return private
            // members declared in a base class. At each level a field wins over a property. A
            // wrong T throws InvalidCastException.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(target);
                var property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (property != null) return (T)property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Picks the first method whose name and parameter count match; argument types are not
            // compared.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null) return method.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }
    }

    /// <summary>
    /// Closes each modal window the code opens (message boxes and dialogs) and records its texts;
    /// an answer function may act on a dialog first and say which button closes it (None leaves it open).
    /// </summary>
    public sealed class Modals : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the thread that created it, and only while that thread pumps
        /// messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Check runs repeatedly, so recording each form here makes every dialog get answered
        /// exactly once.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        /// <summary>
        /// Only the first failure is kept; Dispose rethrows it.
        /// </summary>
        private Exception _failure;
        public List<string> Texts { get; } = new List<string>();

        public Modals(Func<Form, DialogResult> answer = null)
        {
            _answer = answer;
            _timer.Tick += (s, e) => Check();
            Application.Idle += Idle;
            _timer.Start();
        }

        private readonly Func<Form, DialogResult> _answer;

        private void Idle(object sender, EventArgs e) => Check();

        /// <summary>Runs from the timer and from every idle message loop, so a dialog opened while another is being answered is answered too.</summary>
        private void Check()
        {
            // ToList takes a snapshot because answering a dialog can open or close forms while the
            // loop runs. Only visible modal forms are answered.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !_seen.Contains(f)).ToList())
            {
                _seen.Add(form);
                Texts.Add(form.Text + ": " + string.Join(" ", AllTexts(form)));
                DialogResult result;
                // Without an answer function every dialog gets OK. A throwing answer closes the
                // dialog with Cancel so the test does not hang.
                try { result = _answer?.Invoke(form) ?? DialogResult.OK; }
                catch (Exception ex) { _failure = _failure ?? ex; result = DialogResult.Cancel; }
                // Forms the answer function already closed, for example by clicking a save button,
                // are skipped.
                if (result == DialogResult.None || form.IsDisposed)
                    continue;
                // A button with the matching DialogResult is clicked so its click handler runs.
                // Otherwise the result is set and the form is closed directly.
                var button = AllControls(form).OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
                if (button != null) button.PerformClick();
                else { form.DialogResult = result; form.Close(); }
            }
        }

        public string All => string.Join("\n", Texts);

        /// <summary>
        /// Depth-first, with each control listed before its children.
        /// </summary>
        public static IEnumerable<Control> AllControls(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        private static IEnumerable<string> AllTexts(Form form)
        {
            var texts = AllControls(form).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)).ToList();
            // If the form type has a private string field with this name, its value goes first in
            // the recorded texts.
            var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string;
            if (message != null) texts.Insert(0, message);
            return texts;
        }

        public void Dispose()
        {
            // The timer and Idle handler are detached before forms are disposed, so Check cannot
            // run on forms being torn down.
            _timer.Stop();
            _timer.Dispose();
            Application.Idle -= Idle;
            // Dialogs the code shows without disposing are disposed here, on the UI thread, not by a finalizer.
            foreach (var form in _seen.Where(f => !f.IsDisposed))
                form.Dispose();
            // This throw reaches Ui.Run's catch, which is how failed assertions inside answer
            // functions fail the test.
            if (_failure != null)
                throw new Exception("A dialog check failed: " + _failure.Message, _failure);
        }
    }

    /// <summary>
    /// A fresh ERP database in a temporary folder and the BaseLinker stand-in on a free loopback
    /// port, with the module's settings pointed at it.
    /// </summary>
    public sealed class TestEnvironment : IDisposable
    {
        public const string Token = "test-token";
        /// <summary>
        /// A new GUID per environment keeps each test's database separate.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "bl-test-" + Guid.NewGuid().ToString("N"));
        public BaseLinkerApiServer Server { get; }

        public TestEnvironment(bool configured = true)
        {
            Directory.CreateDirectory(Folder);
            // The database path is a static setting, so it applies to the whole process until the
            // next environment sets it.
            CLOgolne.SciezkaBazy = Path.Combine(Folder, "erp.db");
            // Port 0 makes the system choose a free port, which is read and then released for the
            // server to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new BaseLinkerApiServer(port, Token, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            Server.Start();

            // An unconfigured environment leaves the token empty and the contractor and
            // delivery-cost article ids at -1, and does not save the settings.
            ConfigCommon.Token = configured ? Token : string.Empty;
            ConfigCommon.BaseUrl = Server.BaseUrl;
            ConfigCommon.MainCategoryname = "Kategoria Główna";
            ConfigCommon.NormalizeImagesBeforeUpload = false;
            ConfigCommon.GetOrdersFromPastNumberOfDays = 0;
            ConfigCommon.GetAmountOfPing = 0;
            ConfigCommon.StatusId = null;
            ConfigCommon.ContractorId = configured ? 1 : -1;
            ConfigCommon.DeliveryCostArticleId = configured ? 5 : -1;
            ConfigCommon.LastAutoDownloadOrderId = 0;
            ConfigCommon.LastAutoDownloadOrdersDate = DateTime.MinValue;
            ConfigCommon.Loaded = false;
            if (configured)
                GALBEVIA.Integrations.BaseLinker.Services.Config.ConfigLoader.Save();
            // Clears a static field on FrmBaseLinker so a value cached by an earlier test does not
            // carry into this one.
            typeof(GALBEVIA.Integrations.BaseLinker.GUI.Forms.FrmBaseLinker).GetField("_contractor", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>Asks the stand-in server directly, as a check of what the module did.</summary>
        public Newtonsoft.Json.Linq.JObject Api(string method, object parameters) =>
            Server.Answer(Token, method, Newtonsoft.Json.JsonConvert.SerializeObject(parameters));

        /// <summary>
        /// The server is stopped before the folder is deleted. An IOException during deletion is
        /// ignored, so cleanup never fails the test.
        /// </summary>
        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
