/*
 * Starts and exits the whole program and checks what a user sees. After start the program runs
 * hidden in the tray, reads its history file and writes to its log. Exit ends the process, logs it
 * and disposes the settings dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SignalNowProfessional;
using Xunit;

namespace SNPro.Tests
{
    [Collection("app")]
    public class ProgramTests
    {
        [Fact]
        public void StartRunsHiddenInTheTrayWithHistoryAndStatus()
        {
            // Exiting first makes Start launch afresh, so the history file written next is read at
            // start.
            App.Exit();
            File.WriteAllText(App.DataFile("quakes.xml"), "<quakes>" + App.Quake("ND1", "2026-12-01T10:00:00") + "</quakes>");

            Form1 form = App.Start();

            Assert.True(App.Running);
            Assert.False(App.Ui(() => form.Visible));
            Assert.True(App.Ui(() => App.Field<NotifyIcon>(form, "notifyIcon1").Visible));
            Assert.Contains("[LICENSED] 起動", App.Log());
            Util.log.WriteLog("{0} {x}");
            // The message is written verbatim, braces and all, so it is not treated as a format
            // string.
            Assert.Contains(" : {0} {x}", App.Log());
            Assert.Equal("" + new DateTime(2026, 12, 1, 10, 0, 0), App.Ui(() => App.MenuItem("発生した地震").DropDownItems[0].Text));
            // With one history entry, the second menu item is the "--" separator.
            Assert.Equal("--", App.Ui(() => App.MenuItem("発生した地震").DropDownItems[1].Text));
            Assert.True(App.WaitFor(() => App.Ui(() => App.Field<NotifyIcon>(form, "notifyIcon1").Text).EndsWith("切断中")));
        }

        [Fact]
        public void ExitEndsTheProgramAndLogsIt()
        {
            Form1 form = App.Start();
            // The exit count is taken before exiting, and Exited compares against it.
            int exits = App.Exits();

            App.Menu("終了(X)");

            Assert.True(App.Exited(exits));
            Assert.Contains("[LICENSED] 終了（通常終了）", App.Log());
            Assert.False(App.Field<NotifyIcon>(form, "notifyIcon1").Visible);
            Assert.True(Util.noticeForm.IsDisposed);
        }
    }
}
