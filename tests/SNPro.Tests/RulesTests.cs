/*
 * Checks how setting.xml is written and read, by both the program's Util and the library's Util.
 * The password is stored encrypted, and missing optional elements fall back to defaults. A missing
 * required element fails the load and resets the settings.
 */
using System.IO;
using System.Xml.Linq;
using SignalNowProfessional;
using Xunit;
using LibUtil = WindowsFormsApplication1.Util;

namespace SNPro.Tests
{
    /// <summary>The rules the tray jobs rest on: setting.xml, its defaults and password.</summary>
    [Collection("app")]
    public class RulesTests
    {
        [Fact]
        public void SettingsRoundTripWithDefaultsForMissingElementsAndAnEncryptedPassword()
        {
            App.Start();
            Settings.Write(s => { s.volumeLevel = 40; s.chimeContinueSecond = 5; s.usedDataAccuracyLevel = 1; s.sendTabKeycode = true; s.proxyAuthorizePassword = "p@ss"; });
            XElement xml = XElement.Load(App.DataFile("setting.xml"));
            // The stored password is neither the plain text nor empty.
            Assert.NotEqual("p@ss", xml.Element("proxyAuthorizePassword").Value);
            Assert.NotEqual("", xml.Element("proxyAuthorizePassword").Value);
            // Blanked in memory so the next load must restore it from the file.
            Util.setting.proxyAuthorizePassword = "";

            Assert.True(Util.loadSetting());
            Assert.Equal("p@ss", Util.setting.proxyAuthorizePassword);
            Assert.Equal(new object[] { 40, 5, 1, true }, new object[] { Util.setting.volumeLevel, Util.setting.chimeContinueSecond, Util.setting.usedDataAccuracyLevel, Util.setting.sendTabKeycode });

            // Without these four elements the load still succeeds, giving volume 100, chime 10,
            // accuracy 2 and no tab key, the same in the library's loader.
            foreach (string optional in new[] { "usedDataAccuracy", "volumeLevel", "chimeContinueSecond", "sendTabKeycode" })
            {
                xml.Element(optional).Remove();
            }
            xml.Save(App.DataFile("setting.xml"));
            Assert.True(Util.loadSetting());
            Assert.Equal(new object[] { 100, 10, 2, false }, new object[] { Util.setting.volumeLevel, Util.setting.chimeContinueSecond, Util.setting.usedDataAccuracyLevel, Util.setting.sendTabKeycode });
            Assert.True(LibUtil.loadSetting());
            Assert.Equal(new object[] { 100, 10, 2, false }, new object[] { LibUtil.setting.volumeLevel, LibUtil.setting.chimeContinueSecond, LibUtil.setting.usedDataAccuracyLevel, LibUtil.setting.sendTabKeycode });

            // lat is required: without it the load fails, the file is deleted and the reset is
            // logged.
            xml.Element("lat").Remove();
            xml.Save(App.DataFile("setting.xml"));
            Assert.False(Util.loadSetting());
            Assert.False(File.Exists(App.DataFile("setting.xml")));
            Assert.Contains("設定ファイルの読み込みに失敗した為、設定を初期状態に戻します。", App.Log());
            // Writes the baseline again for the tests that follow.
            Settings.Write();
        }
    }
}
