/*
 * Runs the program against a relay server started on a local port, which the program reaches only
 * through the proxy settings. Tests cover registering the monitor, proxy authentication, alerts
 * and their history, cancel telegrams, notices, the version check and reconnecting. Each test
 * starts the app with the baseline settings. It then starts the relay, sets the proxy through the
 * settings dialog and waits for the connection before pushing telegrams. The relay's output text
 * in seen is what the assertions read.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using RelayServer;
using SignalNowProfessional;
using SNPROLibrary;
using Xunit;

namespace SNPro.Tests
{
    /// <summary>Monitor, proxy, alert and its history, cancel, notice and version check against the relay stand-in, reached through the proxy setting.</summary>
    [Collection("app")]
    public class NetworkTests : IDisposable
    {
        private const string Notice = "テストのお知らせ";
        private readonly Form1 form;
        private Relay relay;
        /// <summary>
        /// Collects everything the relay writes; it is wrapped with TextWriter.Synchronized so the
        /// relay's writes and the test's reads of it are serialized.
        /// </summary>
        private StringWriter seen;

        public NetworkTests()
        {
            form = App.Start();
            Settings.Write();
        }

        public void Dispose()
        {
            // relay is null if a test never started one.
            relay?.Stop();
        }

        private void StartRelay(string version = "1.0.0.0", string user = null, string password = null, int port = 0)
        {
            seen = new StringWriter();
            // A fresh writer per start means seen only holds output from the current relay.
            relay = new Relay(port, Notice, version, user, password) { Output = TextWriter.Synchronized(seen) };
            // The port actually used is read back from relay.Port; the reconnect test passes it in
            // again to restart on the same port.
            relay.Start();
        }

        /// <summary>Sets the proxy in the settings dialog and presses Set, as a user does.</summary>
        private static void SetProxy(int port, string user = null, string password = null)
        {
            App.Menu("設定");
            Form dialog = App.WaitForForm("NoticeForm");
            App.Ui(() =>
            {
                App.Find<CheckBox>(dialog, "chkProxyUsed").Checked = true;
                App.Find<TextBox>(dialog, "txtbProxyServer").Text = "127.0.0.1";
                App.Find<TextBox>(dialog, "txtbProxyPort").Text = "" + port;
                // A null user selects no proxy authentication; any user selects Basic with the
                // given password.
                App.Find<RadioButton>(dialog, user == null ? "radioProxyAuthorNone" : "radioProxyAuthorBasic").Checked = true;
                App.Find<TextBox>(dialog, "txtbProxyUser").Text = user ?? "";
                App.Find<TextBox>(dialog, "txtbProxyPassword").Text = password ?? "";
            });
            // The click is posted without waiting for the Set handler, so callers poll for its
            // effects afterwards.
            App.UiAsync(() => App.Find<Button>(dialog, "btnSet").PerformClick());
        }

        private void Connect()
        {
            StartRelay();
            SetProxy(relay.Port);
            // Connected means the relay has logged the program's "99" message and the form reports
            // connect status 1.
            Assert.True(App.WaitFor(() => seen.ToString().Contains("received: 99") && form.intConnectStatus == 1));
        }

        private string Tooltip()
        {
            return App.Ui(() => App.Field<NotifyIcon>(form, "notifyIcon1").Text);
        }

        private static string Telegram(string id, string nn = "00", string final = "9", string depth = "010", DateTime? origin = null)
        {
            // The origin defaults to two seconds ago, so the quake is current.
            DateTime o = origin ?? DateTime.Now.AddSeconds(-2);
            // A fixed-width line of 74 characters. PadRight never truncates, so an ID longer than
            // 16 characters would shift every later field. The three-character depth replaces part
            // of the layout and "150" is what the range test uses. The trailing "350" and "999"
            // are the last two blocks.
            return "01" + "00" + nn + DateTime.Now.ToString("yyMMddHHmmss") + o.ToString("yyMMddHHmmss") + id.PadRight(16) + final + "01" + " " + "350" + " " + "1390" + depth + "65" + "222" + "  " + "350" + "999";
        }

        [Fact]
        public void MonitorRegistersThroughTheProxyAndShowsTheStatus()
        {
            Connect();

            // The relay saw a CONNECT request, so the link went through the proxy.
            Assert.Contains("proxy: CONNECT alert-relay.example:443", seen.ToString());
            // The registration carries "PRO-", twelve upper-case letters or digits, and the
            // baseline area code 350.
            Assert.Matches("received: 93:PRO-[0-9A-Z]{12}:350", seen.ToString());
            Assert.Contains("サーバーとの通信を開始しました", App.Log());
            Assert.True(App.WaitFor(() => Tooltip().EndsWith("地震監視中")));
        }

        [Fact]
        public void ProxyWithWrongCredentialsFailsTheConnection()
        {
            StartRelay(user: "snp", password: "secret");

            SetProxy(relay.Port, "snp", "wrong");
            // With the wrong password the relay answers 407 and the form stays at status 0.
            Assert.True(App.WaitFor(() => seen.ToString().Contains("proxy: 407")));
            Assert.Equal(0, form.intConnectStatus);

            // Setting the correct credentials again is enough to connect, without restarting
            // anything.
            SetProxy(relay.Port, "snp", "secret");
            Assert.True(App.WaitFor(() => form.intConnectStatus == 1));
        }

        [Fact]
        public void AlertIsForecastShownAndAFinalReportKeptInHistory()
        {
            Connect();
            DateTime origin = DateTime.Now.AddSeconds(-2);

            relay.Push(Telegram("ND20261214000010", origin: origin));

            Assert.True(App.WaitFor(() => App.Log().Contains("地震ID=ND20261214000010(1)")));
            Assert.Matches(@"計算結果=正常,.*地震ID=ND20261214000010.*震度=[0-9.]+,P波到達秒数=[0-9.]+,S波到達秒数=[0-9.]+", App.Log());
            Gateway gateway = App.Ui(() => new Gateway());
            Assert.Equal("ND20261214000010", App.Ui(() => gateway.pPopupingQuakeID));
            Assert.True(App.Ui(() => gateway.pQuakeStime) > 0);
            // The menu text is the origin cut to whole seconds, formatted by DateTime's default
            // ToString, so the expected text is built the same way.
            string when = "" + new DateTime(origin.Year, origin.Month, origin.Day, origin.Hour, origin.Minute, origin.Second);
            Assert.Equal(when, App.Ui(() => App.MenuItem("発生した地震").DropDownItems[0].Text));
            Assert.Contains("ND20261214000010", File.ReadAllText(App.DataFile("quakes.xml")));
            // The user's area code as the telegram's last block sets the alert.
            Assert.True(Util.parseData(Telegram("ND20261214000011").Substring(0, 71)).alert);
        }

        [Fact]
        public void HistoryKeepsTheLastFiveFinalReportsNewestFirst()
        {
            // Starting with no history file makes the kept list depend only on the telegrams
            // below.
            File.Delete(App.DataFile("quakes.xml"));
            Connect();
            DateTime origin = DateTime.Now.AddMinutes(-10);
            for (int i = 1; i <= 7; i++)
            {
                // Seven quakes with origins one second apart; only ND907 carries final "0".
                relay.Push(Telegram("ND90" + i, final: i == 7 ? "0" : "9", origin: origin.AddSeconds(i)));
                string id = "地震ID=ND90" + i;
                Assert.True(App.WaitFor(() => App.Log().Contains(id)));
            }

            string[] kept = XElement.Load(App.DataFile("quakes.xml")).Elements("quake").Select(q => q.Element("ID").Value.Trim()).ToArray();
            // ND901 is dropped as the oldest once five are kept, and ND907 is never kept, which
            // leaves ND902 to ND906 in the file, oldest first.
            Assert.Equal(new[] { "ND902", "ND903", "ND904", "ND905", "ND906" }, kept);
            DateTime newest = origin.AddSeconds(6);
            // The menu lists newest first: ND906 at origin plus six seconds.
            Assert.Equal("" + new DateTime(newest.Year, newest.Month, newest.Day, newest.Hour, newest.Minute, newest.Second), App.Ui(() => App.MenuItem("発生した地震").DropDownItems[0].Text));
        }

        [Fact]
        public void ForecastOutsideItsRangeIsOnlyLogged()
        {
            Connect();
            // Clears any pop-up so the empty ID below comes from this telegram.
            App.Ui(() => new Gateway().removeForm());

            relay.Push(Telegram("ND20261214000020", depth: "150"));

            // A depth of "150" gets the log line saying the focus is 150 km deep or more, and no
            // forecast is made.
            Assert.True(App.WaitFor(() => App.Log().Contains("計算結果=震源データが計算範囲外（震源の深さが150km以上）")));
            Assert.Equal("", App.Ui(() => new Gateway().pPopupingQuakeID));
            // The quake must also be missing from the history file if the file exists.
            Assert.False(File.Exists(App.DataFile("quakes.xml")) && File.ReadAllText(App.DataFile("quakes.xml")).Contains("ND20261214000020"));
        }

        [Fact]
        public void CancelTelegramStopsTheCountdown()
        {
            Connect();
            Gateway gateway = App.Ui(() => new Gateway());
            // final "0" still starts a countdown, even though it is not kept in history.
            relay.Push(Telegram("ND20261214000030", final: "0"));
            Assert.True(App.WaitFor(() => App.Ui(() => gateway.pQuakeStime) > 0));

            // The same ID with nn "10" is read as a cancel.
            relay.Push(Telegram("ND20261214000030", nn: "10"));

            Assert.True(App.WaitFor(() => App.Ui(() => gateway.pQuakeStime) == 0));
            Assert.Contains("キャンセル報を受信したのでカウントを中断しました", App.Log());
        }

        [Fact]
        public void NoticeShowsABalloonOncePerText()
        {
            Connect();
            NotifyIcon icon = App.Field<NotifyIcon>(form, "notifyIcon1");
            // Clearing the viewed notice makes the relay's notice count as new.
            Util.SNProViewdInfoData = "";

            App.Ui(() => form.requestSnproInformation());
            Assert.True(App.WaitFor(() => App.Ui(() => icon.BalloonTipText) == "【お知らせ】\n" + Notice));

            // The balloon is blanked so the next check can tell whether it is set again.
            App.Ui(() => icon.BalloonTipText = "");
            App.Ui(() => form.requestSnproInformation());
            // Two "81" requests prove the second request reached the relay.
            Assert.True(App.WaitFor(() => Regex.Matches(seen.ToString(), "received: 81").Count == 2));
            System.Threading.Thread.Sleep(500);
            // The same notice text is not shown twice.
            Assert.Equal("", App.Ui(() => icon.BalloonTipText));
        }

        [Fact]
        public void VersionCheckTellsOfANewerVersionOnly()
        {
            StartRelay(version: "0.9.9.9");
            // The version check reads the proxy from the settings, so these are written directly
            // rather than through the dialog.
            Settings.Write(s => { s.useProxyServer = true; s.proxyServerName = "127.0.0.1"; s.proxyServerPort = "" + relay.Port; });
            form.strNewVersionInfo = "";
            App.Ui(() => App.Call(form, "getNewVersionInfo"));
            Assert.Contains("version file", seen.ToString());
            Assert.Equal("", form.strNewVersionInfo);
            relay.Stop();

            StartRelay(version: "1.0.0.10");
            Settings.Write(s => { s.useProxyServer = true; s.proxyServerName = "127.0.0.1"; s.proxyServerPort = "" + relay.Port; });
            App.Ui(() => App.Call(form, "getNewVersionInfo"));

            // A newer version is stored and reported in the balloon and the tooltip.
            Assert.Equal("1.0.0.10", form.strNewVersionInfo);
            Assert.Contains("新しいバージョン 1.0.0.10", App.Ui(() => App.Field<NotifyIcon>(form, "notifyIcon1").BalloonTipText));
            Assert.True(App.WaitFor(() => Tooltip().EndsWith("※新しいバージョンが有ります")));
        }

        [Fact]
        public void LostRelayShowsDisconnectedAndTheNextKeepaliveReconnects()
        {
            Connect();
            int port = relay.Port;
            relay.Stop();

            // The first keepalive after a telegram is skipped.
            for (int i = 0; i < 2 && form.intConnectStatus == 1; i++)
            {
                App.Ui(() => App.Call(form, "timerForKeepalive_Tick", null, EventArgs.Empty));
            }
            Assert.Equal(0, form.intConnectStatus);
            Assert.True(App.WaitFor(() => Tooltip().EndsWith("切断中")));

            // Restarting on the old port keeps the saved proxy setting valid.
            StartRelay(port: port);
            App.Ui(() => App.Call(form, "timerForKeepalive_Tick", null, EventArgs.Empty));
            // A single keepalive tick reconnects and registers again.
            Assert.Equal(1, form.intConnectStatus);
            Assert.Contains("received: 93:PRO-", seen.ToString());
        }
    }
}
