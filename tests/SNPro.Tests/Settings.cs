/*
 * Resets every setting the program reads to a fixed baseline, applies an optional change and saves
 * through Util.saveSetting, so the file is in the program's own format. A call with no argument
 * restores the baseline between tests.
 */
using System;
using SignalNowProfessional;

namespace SNPro.Tests
{
    /// <summary>Writes setting.xml through the program's own Util.saveSetting.</summary>
    static class Settings
    {
        public static void Write(Action<Setting> change = null)
        {
            Setting s = Util.setting;
            s.pref = "";
            s.city = "";
            s.areaCode = "350";
            s.lat = 35.686389;
            s.lon = 139.764928;
            s.amp = 2.979;
            // Report's default magnitude 6.0 and intensity 4.2 clear these thresholds, so baseline
            // reports are shown.
            s.magnitude = 5.0;
            s.intensity = 3.5;
            // Level 2 is why a report with accuracy 1 is refused unless a test lowers this.
            s.usedDataAccuracyLevel = 2;
            s.volumeLevel = 100;
            s.chimeContinueSecond = 10;
            s.sendTabKeycode = false;
            s.trainingCk = false;
            s.trainingNow = true;
            s.trainingSchejule = false;
            s.schejuleDate = DateTime.Now;
            // A drill without a report counts down from this, unless a test changes it.
            s.trainingSecond = 20;
            s.trainingIntensity = 2.5;
            s.useProxyServer = false;
            s.proxyServerName = "";
            s.proxyServerPort = "8080";
            s.proxyAuthorizeType = "NONE";
            s.proxyAuthorizeUser = "";
            s.proxyAuthorizePassword = "";
            change?.Invoke(s);
            Util.saveSetting();
        }
    }
}
