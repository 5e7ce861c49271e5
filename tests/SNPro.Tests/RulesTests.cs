using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using RelayServer;
using SignalNowProfessional;
using Xunit;
using LibUtil = WindowsFormsApplication1.Util;

namespace SNPro.Tests
{
    /// <summary>The rules the tray jobs rest on: setting.xml, its defaults and password, the history limit.</summary>
    [Collection("app")]
    public class RulesTests
    {
        [Fact]
        public void SettingsRoundTripWithDefaultsForMissingElementsAndAnEncryptedPassword()
        {
            Settings.Write(s => { s.volumeLevel = 40; s.chimeContinueSecond = 5; s.usedDataAccuracyLevel = 1; s.sendTabKeycode = true; s.proxyAuthorizePassword = "p@ss"; });
            XElement xml = XElement.Load(App.DataFile("setting.xml"));
            Assert.NotEqual("p@ss", xml.Element("proxyAuthorizePassword").Value);
            Assert.NotEqual("", xml.Element("proxyAuthorizePassword").Value);
            Util.setting.proxyAuthorizePassword = "";

            Assert.True(Util.loadSetting());
            Assert.Equal("p@ss", Util.setting.proxyAuthorizePassword);
            Assert.Equal(new object[] { 40, 5, 1, true }, new object[] { Util.setting.volumeLevel, Util.setting.chimeContinueSecond, Util.setting.usedDataAccuracyLevel, Util.setting.sendTabKeycode });

            foreach (string optional in new[] { "usedDataAccuracy", "volumeLevel", "chimeContinueSecond", "sendTabKeycode" })
            {
                xml.Element(optional).Remove();
            }
            xml.Save(App.DataFile("setting.xml"));
            Assert.True(Util.loadSetting());
            Assert.Equal(new object[] { 100, 10, 2, false }, new object[] { Util.setting.volumeLevel, Util.setting.chimeContinueSecond, Util.setting.usedDataAccuracyLevel, Util.setting.sendTabKeycode });
            Assert.True(LibUtil.loadSetting());
            Assert.Equal(new object[] { 100, 10, 2, false }, new object[] { LibUtil.setting.volumeLevel, LibUtil.setting.chimeContinueSecond, LibUtil.setting.usedDataAccuracyLevel, LibUtil.setting.sendTabKeycode });

            xml.Element("lat").Remove();
            xml.Save(App.DataFile("setting.xml"));
            Assert.False(Util.loadSetting());
            Assert.False(File.Exists(App.DataFile("setting.xml")));
            Assert.Contains("設定ファイルの読み込みに失敗した為、設定を初期状態に戻します。", App.Log());
            Settings.Write();
        }

        [Fact]
        public void HistoryKeepsTheLastFiveFinalReportsNewestFirst()
        {
            Form1 form = App.Start();
            Settings.Write();
            File.Delete(App.DataFile("quakes.xml"));
            StringWriter seen = new StringWriter();
            Relay relay = new Relay(0, "", "1.0.0.0") { Output = TextWriter.Synchronized(seen) };
            relay.Start();
            try
            {
                NetworkTests.SetProxy(relay.Port);
                Assert.True(App.WaitFor(() => seen.ToString().Contains("received: 99") && form.intConnectStatus == 1));
                DateTime origin = DateTime.Now.AddMinutes(-10);
                for (int i = 1; i <= 7; i++)
                {
                    relay.Push(NetworkTests.Telegram("ND90" + i, final: i == 7 ? "0" : "9", origin: origin.AddSeconds(i)));
                    string id = "地震ID=ND90" + i;
                    Assert.True(App.WaitFor(() => App.Log().Contains(id)));
                }

                string[] kept = XElement.Load(App.DataFile("quakes.xml")).Elements("quake").Select(q => q.Element("ID").Value.Trim()).ToArray();
                Assert.Equal(new[] { "ND902", "ND903", "ND904", "ND905", "ND906" }, kept);
                DateTime newest = origin.AddSeconds(6);
                Assert.Equal("" + new DateTime(newest.Year, newest.Month, newest.Day, newest.Hour, newest.Minute, newest.Second), App.Ui(() => App.MenuItem("発生した地震").DropDownItems[0].Text));
            }
            finally
            {
                relay.Stop();
            }
        }
    }
}
