using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SignalNowProfessional;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SNPro.Tests
{
    /// <summary>Every test class shares the one program; it is ended when the run ends.</summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppCollection>, IDisposable
    {
        public AppCollection()
        {
            App.Start();
        }

        public void Dispose()
        {
            App.Exit();
        }
    }

    /// <summary>
    /// Runs the program as Program.Main builds it, on a UI thread of its own, in a fresh
    /// %AppData%, and reaches its parts the way the tray menu and the dialogs do.
    /// </summary>
    static class App
    {
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "snpro-tests-" + Process.GetCurrentProcess().Id);
        private static volatile Control invoker;
        private static Thread thread;
        private static volatile bool running;
        private static readonly AutoResetEvent startRequest = new AutoResetEvent(false);

        static App()
        {
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("AppData", AppData);
        }

        public static string DataFile(string name)
        {
            return Util.SignalNowData + @"\" + name;
        }

        public static bool Running
        {
            get { return running; }
        }

        public static Form1 Form1
        {
            get { return Util.form1; }
        }

        /// <summary>
        /// Starts the program unless it runs already. Every start runs Main on the same thread:
        /// under mono the quit message of Application.Exit goes to the first UI thread.
        /// </summary>
        public static Form1 Start()
        {
            if (!Running)
            {
                Launch();
                // The keepalive timer is switched on after the first connection try, the last
                // wait in Form1's constructor.
                WaitFor(() => Util.form1 != null && Field<System.Windows.Forms.Timer>(Util.form1, "timerForKeepalive").Enabled, 60);
                Ui(() => { });
            }
            return Util.form1;
        }

        /// <summary>Runs Main without waiting for Form1.</summary>
        public static void Launch()
        {
            // A previous exit disposed the log, which takes its file listener away.
            if (!Trace.Listeners.OfType<TextWriterTraceListener>().Any())
            {
                Util.log = new Log();
            }
            Util.form1 = null;
            running = true;
            if (thread == null)
            {
                thread = new Thread(() =>
                {
                    Control control = new Control();
                    IntPtr handle = control.Handle;
                    invoker = control;
                    while (true)
                    {
                        Program.Main();
                        running = false;
                        startRequest.WaitOne();
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                WaitFor(() => invoker != null);
            }
            else
            {
                startRequest.Set();
            }
        }

        /// <summary>Ends the program through its 終了 menu.</summary>
        public static void Exit()
        {
            if (Running)
            {
                int exits = Exits();
                Menu("終了(X)");
                Assert.True(Exited(exits));
            }
        }

        public static int Exits()
        {
            return Regex.Matches(Log(), "終了（通常終了）").Count;
        }

        /// <summary>
        /// Waits for the program's exit line after the count given, then for its message loop to
        /// end. Under mono a DoEvents from a timer can take the quit message that Application.Exit
        /// posts; the loop is then ended for it.
        /// </summary>
        public static bool Exited(int exitsBefore)
        {
            if (!WaitFor(() => Exits() > exitsBefore))
            {
                return false;
            }
            if (!WaitFor(() => !Running, 3))
            {
                UiAsync(() => Application.ExitThread());
            }
            return WaitFor(() => !Running);
        }

        public static void Restart()
        {
            Exit();
            Start();
        }

        public static T Ui<T>(Func<T> f)
        {
            return (T)invoker.Invoke(f);
        }

        public static void Ui(Action a)
        {
            invoker.Invoke(a);
        }

        /// <summary>Runs an action that opens a modal dialog, without waiting for it.</summary>
        public static void UiAsync(Action a)
        {
            invoker.BeginInvoke(a);
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return condition();
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static ToolStripMenuItem MenuItem(string text)
        {
            ContextMenuStrip menu = Field<ContextMenuStrip>(Util.form1, "contextMenuStrip1");
            return menu.Items.OfType<ToolStripMenuItem>().Concat(menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>())).First(i => i.Text.Replace("&", "") == text);
        }

        /// <summary>Clicks a tray menu item, without waiting for a dialog it opens.</summary>
        public static void Menu(string text)
        {
            ToolStripMenuItem item = MenuItem(text);
            UiAsync(() => item.PerformClick());
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Waits for an open form of the type named and returns it.</summary>
        public static Form WaitForForm(string typeName, int seconds = 20)
        {
            Form found = null;
            WaitFor(() => (found = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible))) != null, seconds);
            return found;
        }

        /// <summary>Answers an open message box with the button whose text holds the answer; returns its message.</summary>
        public static string AnswerMessageBox(string answer)
        {
            Form box = WaitForForm("MessageBoxForm");
            if (box == null)
            {
                return null;
            }
            return Ui(() =>
            {
                string message = Field<string>(box, "msgbox_text");
                box.Controls.OfType<Button>().First(b => b.Text.Contains(answer)).PerformClick();
                return message;
            });
        }

        /// <summary>One quakes.xml entry, as Util.saveQuakes writes it.</summary>
        public static string Quake(string id, string when)
        {
            return "<quake><ID>" + id + "</ID><No>1</No><nn>00</nn><eDate>" + when + "</eDate><diff>PT0S</diff><eLat>35</eLat><eLon>139</eLon><cLat>35.6</cLat><cLon>139.7</cLon><seis>4.2</seis><ptime>10</ptime><stime>20</stime><magnitude>6.5</magnitude><depth>10</depth><amp>2.9</amp><alert>false</alert></quake>";
        }

        public static string Log()
        {
            using (FileStream fs = new FileStream(DataFile("snp.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader reader = new StreamReader(fs))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
