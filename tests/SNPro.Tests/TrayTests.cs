/*
 * Works the tray menu, the settings dialog, the licence meter and log housekeeping as a user
 * would. Buttons are pressed with UiAsync, so message boxes they raise can be answered by the
 * test. State is seen through the log, data files, the tray icon and Gateway. Tests that change
 * settings or history restart the app so it reads them fresh.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxUCXLib;
using SignalNowProfessional;
using SNPROLibrary;
using Xunit;

namespace SNPro.Tests
{
    /// <summary>The tray menu, the licence meter and log housekeeping, as a user meets them.</summary>
    [Collection("app")]
    public class TrayTests
    {
        /// <summary>
        /// The settings dialog is the form named "NoticeForm".
        /// </summary>
        private Form OpenSettings()
        {
            App.Start();
            App.Menu("設定");
            return App.WaitForForm("NoticeForm");
        }

        private static void Tab(Form dialog, int index)
        {
            App.Ui(() => App.Find<TabControl>(dialog, "tabBaseArea").SelectedIndex = index);
        }

        private static void Press(Form form, string button)
        {
            // Posted without waiting, so the test can answer a message box the handler raises.
            App.UiAsync(() => App.Find<Button>(form, button).PerformClick());
        }

        [Fact]
        public void SettingsDialogRefusesABadLatitudeSavesOnSetAndRestoresOnCancel()
        {
            Settings.Write();
            App.Restart();
            Form dialog = OpenSettings();
            TextBox lat = App.Find<TextBox>(dialog, "txtLat");
            Tab(dialog, 0);

            // Entering "35" and moving focus away triggers validation, which refuses it with a
            // message box.
            App.UiAsync(() => { lat.Focus(); lat.Text = "35"; App.Find<TextBox>(dialog, "txtLon").Focus(); });
            Assert.Equal("入力された値の書式が正しくありません。", App.AnswerMessageBox("OK"));

            App.Ui(() => lat.Text = "34.5");
            Tab(dialog, 2);
            Press(dialog, "btnChimeTest");
            Assert.True(App.WaitFor(() => App.Ui(() => Util.isChimePlaying())));
            // Counting the reconnect log lines before and after Set shows that saving an area
            // change reconnects.
            int reconnects = Reconnects();
            Press(dialog, "btnSet");
            Assert.True(App.WaitFor(() => Reconnects() > reconnects));
            // Set hides the dialog and stops the test chime.
            Assert.False(App.Ui(() => dialog.Visible || Util.isChimePlaying()));
            Assert.Contains("<lat>34.5</lat>", File.ReadAllText(App.DataFile("setting.xml")));

            dialog = OpenSettings();
            App.Ui(() => App.Find<TextBox>(dialog, "txtAreaCode").Text = "123");
            Press(dialog, "btnCancel");
            Assert.True(App.WaitFor(() => !App.Ui(() => dialog.Visible)));
            // Cancel puts the saved area code 350 back into the field and leaves the setting
            // unchanged.
            Assert.Equal("350", App.Ui(() => App.Find<TextBox>(dialog, "txtAreaCode").Text));
            Assert.Equal("350", Util.setting.areaCode);
            Assert.NotNull(App.Ui(() => App.Field<NotifyIcon>(App.Form1, "notifyIcon1").ContextMenuStrip));
        }

        private static int Reconnects()
        {
            // Counts the log line written when the area settings change and the program
            // reconnects.
            return System.Text.RegularExpressions.Regex.Matches(App.Log(), "地域設定を変更したのでサーバーに再接続します").Count;
        }

        [Fact]
        public void ClearLogRotatesTheLog()
        {
            Form dialog = OpenSettings();
            // With the old rotated file deleted, its presence afterwards proves the log was
            // rotated.
            File.Delete(App.DataFile("snp.log.1"));

            Press(dialog, "btnClearLog");
            App.AnswerMessageBox("Yes");

            Assert.True(App.WaitFor(() => File.Exists(App.DataFile("snp.log.1"))));
            // The old log, with its start entry, moved to snp.log.1.
            Assert.Contains("起動", File.ReadAllText(App.DataFile("snp.log.1")));
            Assert.True(App.WaitFor(() => App.Log().Contains("です")));
            // The new log starts with "EQ" and holds the clear message but not the start entry.
            Assert.StartsWith("EQ", App.Log());
            Assert.Contains("ログを消去しました", App.Log());
            Assert.DoesNotContain("起動", App.Log());
            Press(dialog, "btnCancel");
        }

        [Fact]
        public void DrillAfterAHistoryViewCountsDownTrainingSecondFromNow()
        {
            Settings.Write();
            File.WriteAllText(App.DataFile("quakes.xml"), "<quakes>" + App.Quake("ND700", "2026-12-01T10:00:00") + "</quakes>");
            App.Restart();
            Gateway gateway = App.Ui(() => new Gateway());
            // The history menu item is named by the quake's time as DateTime's default ToString
            // writes it.
            App.Menu("" + new DateTime(2026, 12, 1, 10, 0, 0));
            // Viewing a history quake first, so the drill must replace it.
            Assert.True(App.WaitFor(() => App.Ui(() => gateway.pPopupingQuakeID) == "ND700"));

            Form dialog = OpenSettings();
            App.Ui(() =>
            {
                App.Find<CheckBox>(dialog, "trainingCk").Checked = true;
                App.Find<RadioButton>(dialog, "radioSche").Checked = true;
                App.Find<DateTimePicker>(dialog, "dateTimePicker1").Value = DateTime.Now;
                // A drill scheduled for now with 30 seconds.
                App.Find<NumericUpDown>(dialog, "traningSecond").Value = 30;
            });
            Press(dialog, "btnSet");

            Assert.True(App.WaitFor(() => App.Ui(() => gateway.pPopupingQuakeID) == "traning"));
            // The countdown runs from trainingSecond (28 to 30, allowing for time passed), not
            // from the history quake.
            Assert.InRange(App.Ui(() => gateway.pQuakeStime), 28, 30);
            Assert.False(Util.setting.trainingCk);
            // Once the drill has run, the drill check is cleared in memory and in setting.xml.
            Assert.Contains("<trainingCk>false</trainingCk>", File.ReadAllText(App.DataFile("setting.xml")));
        }

        [Fact]
        public void ImmediateDrillIsSetForAMinuteAfterSet()
        {
            Form dialog = OpenSettings();
            App.Ui(() =>
            {
                App.Find<CheckBox>(dialog, "trainingCk").Checked = true;
                App.Find<RadioButton>(dialog, "radioNow").Checked = true;
            });
            Press(dialog, "btnSet");

            // Read on the UI thread, after the Set handler has set the date too.
            Assert.True(App.WaitFor(() => App.Ui(() => Util.setting.trainingCk)));
            // An immediate drill is scheduled about a minute after Set, between 50 and 60 seconds
            // from now.
            Assert.InRange((Util.setting.schejuleDate - DateTime.Now).TotalSeconds, 50, 60);
            Assert.True(App.WaitFor(() => App.Ui(() => App.Field<NotifyIcon>(App.Form1, "notifyIcon1").Text).EndsWith("※訓練動作予約中")));
            Settings.Write();
        }

        [Fact]
        public void HistoryMenuShowsTheChosenQuakeWithoutCountdown()
        {
            Settings.Write();
            File.WriteAllText(App.DataFile("quakes.xml"), "<quakes>" + App.Quake("ND801", "2026-12-01T10:00:00") + App.Quake("ND802", "2026-12-02T10:00:00") + "</quakes>");
            App.Restart();
            Gateway gateway = App.Ui(() => new Gateway());
            ToolStripItemCollection items = App.Ui(() => App.MenuItem("発生した地震").DropDownItems);

            Assert.Equal("" + new DateTime(2026, 12, 2, 10, 0, 0), App.Ui(() => items[0].Text));
            // Item 1 is the older quake, ND801, since the menu lists newest first.
            App.UiAsync(() => items[1].PerformClick());

            Assert.True(App.WaitFor(() => App.Ui(() => gateway.pPopupingQuakeID) == "ND801"));
            Assert.Equal(0, App.Ui(() => gateway.pQuakeStime));
        }


        [Fact]
        public void VersionInfoTakesTheTrayMenuUntilClosed()
        {
            App.Start();
            NotifyIcon icon = App.Field<NotifyIcon>(App.Form1, "notifyIcon1");

            App.Menu("バージョン情報(V)");
            Form about = App.WaitForForm("VersionForm");
            // The tray menu is removed while the about dialog is open.
            Assert.Null(App.Ui(() => icon.ContextMenuStrip));
            Assert.Contains("Version " + Util.VERSION, App.Ui(() => string.Join("\n", about.Controls.Cast<Control>().Select(c => c.Text))));

            App.Ui(() => about.Close());
            // Close only hides the dialog, and the menu comes back.
            Assert.False(App.Ui(() => about.Visible));
            Assert.NotNull(App.Ui(() => icon.ContextMenuStrip));
        }

        [Fact]
        public void ExportLogSavesACopyOfTheLog()
        {
            App.Start();
            string target = Path.Combine(App.AppData, "exported.txt");
            File.Delete(target);

            App.Menu("ログ書出し");
            Form dialog = App.WaitForForm("DialogForm");
            // The save dialog's file-name box starts with a default name, which is replaced by the
            // target path.
            App.Ui(() => dialog.Controls.OfType<ComboBox>().Single(c => c.Text.StartsWith("SignalNowProfessional_Log_")).Text = target);
            App.Ui(() => dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick());

            Assert.True(App.WaitFor(() => File.Exists(target)));
            Assert.Contains("起動", File.ReadAllText(target));
        }

        [Fact]
        public void AutoLoginTogglesTheCheckAndTheFile()
        {
            App.Start();
            bool before = App.Ui(() => App.MenuItem("自動ログイン").Checked);

            App.Menu("自動ログイン");
            Assert.True(App.WaitFor(() => App.Ui(() => App.MenuItem("自動ログイン").Checked) != before));
            // The menu check and the autologin file change together, and a second click restores
            // both.
            Assert.Equal(!before, File.Exists(App.DataFile("autologin")));

            App.Menu("自動ログイン");
            Assert.True(App.WaitFor(() => App.Ui(() => App.MenuItem("自動ログイン").Checked) == before));
            Assert.Equal(before, File.Exists(App.DataFile("autologin")));
        }

        [Fact]
        public void LicenceMeterThatFailsToConnectEndsTheProgramAtStart()
        {
            App.Exit();
            // A nonzero answer makes the meter fail to start, which shows the error and ends the
            // program.
            AxUCX.InitializeAnswer = 1;
            int exits = App.Exits();
            try
            {
                App.Launch();
                Assert.Contains("ソフト電池マネージャーへの接続に失敗しました。", App.AnswerMessageBox("OK"));
            }
            finally
            {
                // Reset in finally so later launches can connect.
                AxUCX.InitializeAnswer = 0;
            }
            Assert.True(App.Exited(exits));
        }

        [Fact]
        public void LicenceMeterCheckEndsTheProgramOnlyWhenTheBatteryIsEmpty()
        {
            Form1 form = App.Start();
            AxUCX meter = App.Field<AxUCX>(form, "axSoftDenchi");

            // Neither BatteryType 1 nor a remaining trial of 3 ends the program; the 1.5 second
            // wait gives any exit time to happen.
            meter.BatteryType = 1;
            App.Ui(() => form.checkSodnRest());
            meter.BatteryType = 0;
            meter.TrialRest = 3;
            App.Ui(() => form.checkSodnRest());
            System.Threading.Thread.Sleep(1500);
            Assert.True(App.Running);

            // A remaining trial of 0 ends the program after the message box.
            meter.TrialRest = 0;
            int exits = App.Exits();
            App.UiAsync(() => form.checkSodnRest());
            Assert.Contains("有効期限が切れました", App.AnswerMessageBox("OK"));
            Assert.True(App.Exited(exits));
            Assert.Contains("情報: 有効期限が切れました。", App.Log());
        }

        [Fact]
        public void HousekeepingDeletesGuidNamedLogsOnly()
        {
            Form1 form = App.Start();
            // A GUID followed by "snp.log" is the kind of name housekeeping removes; the plain
            // snp.log must stay.
            string temp = App.DataFile(Guid.NewGuid().ToString() + "snp.log");
            File.WriteAllText(temp, "");

            App.Ui(() => form.cleanLogTmpFiles());

            Assert.True(App.WaitFor(() => !File.Exists(temp)));
            Assert.True(File.Exists(App.DataFile("snp.log")));
        }
    }
}
