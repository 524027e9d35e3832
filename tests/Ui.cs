using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Calrilio.ESP.Calculator.Properties;
using Xunit;
using ZedGraph;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calrilio.ESP.Calculator.Tests
{
    /// <summary>
    /// Runs each test on one long-lived STA thread, shows the main window as the program does and answers its modal
    /// dialogs from WinForms timers (which tick inside the dialogs' own message loops).
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Test bodies queued for the single UI thread. Every window and timer of every test lives
        /// on that thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Errors from dialog handlers and the watchdog, reported when Run ends.
        /// </summary>
        private static readonly List<Exception> failures = new List<Exception>();
        private static readonly List<Timer> timers = new List<Timer>();
        /// <summary>
        /// Non-optional dialog handlers that have not yet fired.
        /// </summary>
        private static int pendingDialogs;

        /// <summary>
        /// Runs once. The thread consumes the queue for the life of the process, and being a
        /// background thread it never holds the process open.
        /// </summary>
        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // WinForms windows and their modal dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static string Folder
        {
            get { return Path.GetDirectoryName(typeof(Ui).Assembly.Location); }
        }

        /// <summary>Runs the test body on the UI thread; a dialog left open is closed after 30 s and fails the test.</summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // The watchdog ticks inside whatever modal loop is running, so it can reach a
                // stuck dialog.
                DateTime start = DateTime.Now;
                Timer watchdog = new Timer { Interval = 500 };
                watchdog.Tick += delegate
                {
                    if (DateTime.Now - start > TimeSpan.FromSeconds(30))
                    {
                        // MaxValue makes the elapsed time negative, so the watchdog fires only
                        // once.
                        start = DateTime.MaxValue;
                        failures.Add(new TimeoutException("a dialog stayed open: " + string.Join(", ", Dialogs().Select(f => f.GetType().Name))));
                        // Closing the dialogs ends their modal loops, which lets the body return.
                        Dialogs().ToList().ForEach(f => f.Close());
                    }
                };
                watchdog.Start();
                try
                {
                    body();
                    // Gives handlers registered late a chance to fire before they are counted.
                    Settle();
                    if (pendingDialogs > 0)
                    {
                        failures.Add(new InvalidOperationException("an expected dialog did not open"));
                    }
                }
                catch (Exception ex)
                {
                    // The body's own exception goes first, ahead of handler failures.
                    failures.Insert(0, ex);
                }
                finally
                {
                    watchdog.Dispose();
                    // A timer left running would fire its handler during the next test.
                    timers.ForEach(t => t.Dispose());
                    timers.Clear();
                    // Copied first, because disposing a form changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    // A single failure is rethrown as is; more than one is wrapped together.
                    failure = failures.Count > 1 ? new AggregateException(failures) : failures.FirstOrDefault();
                    failures.Clear();
                    pendingDialogs = 0;
                    done.Set();
                }
            });
            done.Wait();
            if (failure != null)
            {
                // Rethrows on the test thread and keeps the original stack trace.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>Puts the settings in a known state, then creates and shows the main window (Load, then Shown).</summary>
        public static MainForm Open(string locale = "ru-RU")
        {
            // The working directory the program starts in; the PDF tests check that it is
            // restored.
            Environment.CurrentDirectory = Folder;
            // a fresh program: the units dialog of an earlier test leaves its UI culture on the thread
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Settings.Default.Locale = locale;
            Settings.Default.Units = "SI";
            Settings.Default.SelectedStage = 0;
            Settings.Default.ShowLegend = false;
            Settings.Default.Density = 1000;
            // Saved before MainForm is created, so the window reads these values.
            Settings.Default.Save();
            MeasureSettings.Clean();
            MainForm form = new MainForm();
            form.Show();
            form.Activate();
            // Lets Load and Shown run before the test acts.
            Settle();
            return form;
        }

        public static void Settle()
        {
            // About 50 ms of pumping messages, enough for queued messages and one 50 ms timer
            // tick.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static T Get<T>(this Control form, string name) where T : Control
        {
            // Searches nested controls. Single throws if the name is missing or repeated.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static string Text(this Control form, string name)
        {
            return form.Controls.Find(name, true).Single().Text;
        }

        public static void Set(this Control form, string name, decimal value)
        {
            form.Get<NumericUpDown>(name).Value = value;
        }

        public static decimal Value(this Control form, string name)
        {
            return form.Get<NumericUpDown>(name).Value;
        }

        /// <summary>A menu or tool-bar item of the form, found by name at any depth.</summary>
        public static ToolStripItem Item(this Form form, string name)
        {
            // Toolbar items plus menu items at any depth. The name must be unique across both, and
            // MainMenuStrip must be set.
            IEnumerable<ToolStripItem> items = form.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items.Cast<ToolStripItem>()
                .Concat(All(form.MainMenuStrip.Items));
            return items.Single(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                // Recurses into drop-down items, each parent before its children.
                if (item is ToolStripDropDownItem)
                {
                    foreach (ToolStripItem child in All(((ToolStripDropDownItem)item).DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        public static void Press(this Form form, string name)
        {
            form.Item(name).PerformClick();
            Settle();
        }

        public static string Status(this Form form)
        {
            return form.Get<StatusStrip>("statusStrip1").Items["toolStripStatusXY"].Text;
        }

        public static GraphPane Chart(this Form form, int number = 1)
        {
            return form.Get<ZedGraphControl>("zedGraphControl" + number).GraphPane;
        }

        public static LineItem Curve(this GraphPane pane, string label)
        {
            return pane.CurveList.SingleOrDefault(c => c.Label.Text == label);
        }

        public static IEnumerable<Form> Dialogs()
        {
            // The main window is excluded, and only visible forms count.
            return Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm) && f.Visible);
        }

        /// <summary>When a visible dialog of type T (or, by name, a framework dialog) opens: act on it, then close it if still open.</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            OnDialog(f => f is T, f => act((T)f), false);
        }

        /// <summary>Mono's MessageBox (MessageBoxForm), file dialogs (DialogForm).</summary>
        public static void OnDialog(string typeName, Action<Form> act, bool optional = false)
        {
            OnDialog(f => f.GetType().Name == typeName, act, optional);
        }

        private static void OnDialog(Func<Form, bool> match, Action<Form> act, bool optional)
        {
            // Optional handlers are not counted, so Run does not fail when their dialog never
            // opens.
            pendingDialogs += optional ? 0 : 1;
            Timer timer = new Timer { Interval = 50 };
            timers.Add(timer);
            Form seen = null;
            timer.Tick += delegate
            {
                // act on a dialog seen at the tick before: its modal loop runs by then (a dialog closed sooner stays open)
                Form dialog = Dialogs().LastOrDefault(match);
                if (dialog == null || dialog != seen)
                {
                    seen = dialog;
                    return;
                }
                // Stopped before acting, so each registration acts at most once.
                timer.Stop();
                pendingDialogs -= optional ? 0 : 1;
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    // Collected here instead of escaping into the dialog's message loop.
                    failures.Add(ex);
                }
                // The dialog is closed only if the handler left it open and undecided.
                if (!dialog.IsDisposed && dialog.Visible && dialog.DialogResult == DialogResult.None)
                {
                    dialog.Close();
                }
            };
            timer.Start();
        }

        /// <summary>The text of Mono's message box, which no control of it holds.</summary>
        public static string MessageText(this Form box)
        {
            // If the private field is absent, GetField returns null and the call throws.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>The main window's tool tip, where the chart's read-out shows and which no control exposes.</summary>
        public static ToolTip ReadOutTip(this MainForm form)
        {
            return (ToolTip)typeof(MainForm).GetField("toolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Types a path into Mono's save dialog and presses Save; returns the file name it suggested.</summary>
        public static string SaveAs(Form dialog, string path)
        {
            // The file name box is a plain ComboBox, matched by exact type, in DropDown style.
            ComboBox name = dialog.Descendants().OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            string suggested = name.Text;
            name.Text = path;
            dialog.Descendants().OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            return suggested;
        }

        public static string NewTempFolder()
        {
            // A fixed folder that is emptied on every call, so a file from an earlier run cannot
            // satisfy a check.
            string folder = Path.Combine(Path.GetTempPath(), "esp-calculator-tests");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Moves the mouse over the chart to a capacity (in the shown unit), half-way up; or presses or lets go a button there.</summary>
        public static void MouseTo(this MainForm form, double capacity, string handler = "OnMouseMove", MouseButtons button = MouseButtons.None)
        {
            ZedGraphControl chart = form.Get<ZedGraphControl>("zedGraphControl1");
            RectangleF rect = chart.GraphPane.Chart.Rect;
            Scale x = chart.GraphPane.XAxis.Scale;
            // Linear map from capacity to pixel: x.Min gives rect.Left and x.Max gives rect.Right.
            int pixel = (int)Math.Round(rect.Left + (capacity - x.Min) / (x.Max - x.Min) * rect.Width);
            MouseEventArgs e = new MouseEventArgs(button, 1, pixel, (int)(rect.Top + rect.Height / 2), 0);
            // The handler is protected, so it is invoked by reflection.
            chart.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { e });
        }

        /// <summary>Builds the chart's context menu as a right click does, without showing it.</summary>
        public static ToolStripItem ContextItem(this MainForm form, string textStart)
        {
            ContextMenuStrip menu = form.Get<ZedGraphControl>("zedGraphControl1").ContextMenuStrip;
            // Raising Opening lets the program fill in its menu items without the menu being
            // shown.
            typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new CancelEventArgs() });
            return menu.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith(textStart));
        }

        /// <summary>Every control of a form, at any depth.</summary>
        public static IEnumerable<Control> Descendants(this Control control)
        {
            // Depth-first, each parent before its children.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in child.Descendants())
                {
                    yield return grandChild;
                }
            }
        }
    }
}
