/*
 * Holds the application's shared static state and helpers. On first use, the static constructor
 * builds a per-user data folder path under AppData, creates the log, makes sure the folder exists
 * and reads the auto-login marker. Quake history, settings and the auto-login flag are kept as
 * files in that folder, and settings are read into and written from the single shared setting
 * object; a quakes or settings file that fails to load is deleted. parseData turns a fixed-width
 * text record into a Quake, using the loaded settings for the area match and location, while
 * getScale, ScaleToIntensity and popupcheckIntensity map between numeric intensity and class
 * strings. The chime helpers share the player field and a busy flag, and the proxy password is
 * stored encrypted with a key derived from a passphrase.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Cryptography;
using WMPLib;
using SignalNowProfessional.Properties;

namespace SignalNowProfessional
{
    /// <summary>
    /// All members are static, and the static constructor runs before any first access. It sets up
    /// the paths and the log that every other method writes its errors to.
    /// </summary>
    class Util
    {
        public const string ST_LINK = @"http://www.vendor.example/";
        public const string CORP_NAME_EN = "VENDOR CORP.";

        public const int SPLASH_TIME = 4;
        public const int AUTO_TIME = 2;

        /// <summary>
        /// This is a relative name, so logClear resolves it against the process's current
        /// directory, not the data folder.
        /// </summary>
        public const string CALCFORCAST_LOG = "calcForecast.log";

        /// <summary>
        /// These are read from the assembly attributes through Application when the class
        /// initializes.
        /// </summary>
        public static string TITLE = Application.ProductName;
        public static string VERSION = Application.ProductVersion;
        public static string CORP_NAME = Application.CompanyName;

        /// <summary>
        /// Mirrors whether the autologin file exists. The static constructor sets it through
        /// loadAuto, and saveAuto writes it back as the file's presence or absence.
        /// </summary>
        public static bool AUTO = false;

        public static int MODE = Mode.ERROR;

        public static Form versionForm;
        public static NoticeForm noticeForm;
        public static Form adForm = null;
        public static Form1 form1;

        public static int AdvertisementShowCount = 0;

        /// <summary>
        /// The single shared settings instance. loadSetting fills its fields in place, saveSetting
        /// serializes them, and parseData reads areaCode, amp, lat and lon from it.
        /// </summary>
        public static Setting setting = new Setting();

        const double R = 6371;

        /// <summary>
        /// Set by snChimeStart and cleared only by snChimeStop. While it is non-null, snChimeStart
        /// does nothing, so a second start without a stop in between is ignored.
        /// </summary>
        public static WMPLib.WindowsMediaPlayerClass player = null;

        /// <summary>
        /// Busy flag raised around the bodies of snChimeStart and snChimeStop. A call that arrives
        /// while either is mid-way returns at once, including calls re-entered through their
        /// Application.DoEvents pumping. It is volatile so reads see the latest write, and both
        /// catch blocks reset it so an exception cannot leave it raised.
        /// </summary>
        private static volatile bool blnPlayerCtrlWorkingFlg = false;
        
        /// <summary>
        /// Path fields filled by the static constructor and by the load/save methods. SignalNowData
        /// is the folder under AppData where every persisted file lives.
        /// </summary>
        public static string AppData = "";
        public static string SignalNowData = "";
        public static string AreaData = "";
        public static string QuakesData = "";
        public static string SettingData = "";
        /// <summary>
        /// Temporary WAV that snChimeStart writes from the embedded chime resource for the media
        /// player to open by path; snChimeStop deletes it.
        /// </summary>
        public static string SNChimeFileName = "";
        public static string SNProViewdInfoData = "";

        public static bool trainingFlg = false;
        public static Quake training = new Quake();

        /// <summary>
        /// Intensity class labels in ascending order. They are the same strings that getScale
        /// returns and ScaleToIntensity accepts.
        /// </summary>
        public static string[] INTENSITY = new string[] { "0", "1", "2", "3", "4", "5弱", "5強", "6弱", "6強", "7" };
        /// <summary>
        /// Magnitude values as text from 1.0 to 10.0, in steps of 1.0 up to 5.0 and in steps of 0.5
        /// after that.
        /// </summary>
        public static string[] MAGNITUDE = new string[] { "1.0", "2.0", "3.0", "4.0", "5.0", "5.5", "6.0", "6.5", "7.0", "7.5", "8.0", "8.5", "9.0", "9.5", "10.0" };

        public static Log log = null;

        //ソフトでんち対応
        public static UCXLib.UCX SoftDenchi = null;
        public const int SOFTDENCHI_CHECKVAL = 1766250828;      //DEC値
        public const int SOFTDENCHI_SUBKEY = 0;


        /// <summary>
        /// The order of these steps matters. SignalNowData is set first so the chime path and
        /// initUseDataFolder can build on it, and log is created before initUseDataFolder because
        /// that method writes to it on failure.
        /// </summary>
        static Util()
        {
            blnPlayerCtrlWorkingFlg = false;

            AppData = Environment.GetEnvironmentVariable("AppData");
            SignalNowData = AppData + @"\SignalNowProfessional";

            log = new Log();

            SNChimeFileName = SignalNowData + @"\snchimetemp.wav";
            
            initUseDataFolder();

            // The marker is read only after the folder has been ensured; the result is simply
            // whether the autologin file is present.
            AUTO = loadAuto();
        }

        //マグニチュードから震度階級文字列を得る
        public static string getScale(double n)
        {
            // Each threshold sits half a step below a whole class up to 4, then the bands go every
            // 0.5 from 4.5. For example, 4.7 fails every test up to n < 5.0 and gives 5弱, while
            // 6.5 and above, and NaN, fall through to 7.
            if (n < 0.5)
            {
                return "0";
            }
            else if (n < 1.5)
            {
                return "1";
            }
            else if (n < 2.5)
            {
                return "2";
            }
            else if (n < 3.5)
            {
                return "3";
            }
            else if (n < 4.5)
            {
                return "4";
            }
            else if (n < 5.0)
            {
                return "5弱";
            }
            else if (n < 5.5)
            {
                return "5強";
            }
            else if (n < 6.0)
            {
                return "6弱";
            }
            else if (n < 6.5)
            {
                return "6強";
            }
            else
            {
                return "7";
            }
        }

        //震度階級文字列からカウント数値を得る
        public static double ScaleToIntensity(string strTmp)
        {
            // Returns the lower bound of each class's band in getScale, so
            // getScale(ScaleToIntensity(s)) gives s back; for example, "5強" maps to 5.0, which
            // getScale turns back into "5強". Any unrecognized string, including null, yields 0.0,
            // the same as "0".
            if (strTmp == "0")
            {
                return 0.0;
            }
            else if (strTmp == "1")
            {
                return 0.5;
            }
            else if (strTmp == "2")
            {
                return 1.5;
            }
            else if (strTmp == "3")
            {
                return 2.5;
            }
            else if (strTmp == "4")
            {
                return 3.5;
            }
            else if (strTmp == "5弱")
            {
                return 4.5;
            }
            else if (strTmp == "5強")
            {
                return 5.0;
            }
            else if (strTmp == "6弱")
            {
                return 5.5;
            }
            else if (strTmp == "6強")
            {
                return 6.0;
            }
            else if (strTmp == "7")
            {
                return 6.5;
            }
            else
            {
                return 0.0;
            }
        }

        //データ格納フォルダーがなければ作成
        public static bool initUseDataFolder()
        {
            // CreateDirectory also creates any missing parent folders. Any I/O or permission
            // failure is logged and reported as false instead of being thrown.
            try
            {
                if (!Directory.Exists(SignalNowData))
                {
                    Directory.CreateDirectory(SignalNowData);
                }

                return true;
            }
            catch (Exception e)
            {
                log.WriteLog("Util.initUseDataFolder: " + e.ToString());
                return false;
            }
        }

        //既得取得の地震データを読み込む
        public static List<Quake> loadQuakes()
        {
            // This one list is returned both when the file is missing and when it cannot be read,
            // so callers get a list rather than null in those cases.
            List<Quake> list = new List<Quake>();
            try
            {
                // Stored on the shared field, so other code can see the path that was loaded last.
                QuakesData = SignalNowData + @"\quakes.xml";

                if (File.Exists(QuakesData))
                {
                    XElement allQuakes = XElement.Load(QuakesData);
                    // Only direct quake children of the root element are read.
                    IEnumerable<XElement> quakes = allQuakes.Elements("quake").Select(n => n);
                    foreach (var quake in quakes)
                    {
                        Quake q = new Quake();
                        // No is parsed in its own try, so a missing No element does not stop the
                        // remaining fields from loading.
                        try
                        {
                            int.TryParse(quake.Element("No").Value, out q.No);
                        }
                        catch (Exception) { }
                        // The remaining fields share one try. The first missing element throws at
                        // .Value and leaves the rest of this Quake at their defaults, but the
                        // Quake is still added below.
                        try
                        {
                            q.ID = quake.Element("ID").Value;
                            q.nn = quake.Element("nn").Value;
                            // A value that fails to parse leaves the field at its default instead
                            // of throwing.
                            DateTime.TryParse(quake.Element("eDate").Value, out q.eDate);
                            // The explicit XElement-to-TimeSpan conversion reads the xs:duration
                            // text that saveQuakes writes, such as PT1M30S for 90 seconds. Unlike
                            // the TryParse calls around it, it throws on malformed text.
                            q.diff = (TimeSpan)quake.Element("diff");
                            double.TryParse(quake.Element("eLat").Value, out q.eLat);
                            double.TryParse(quake.Element("eLon").Value, out q.eLon);
                            double.TryParse(quake.Element("cLat").Value, out q.cLat);
                            double.TryParse(quake.Element("cLon").Value, out q.cLon);
                            double.TryParse(quake.Element("seis").Value, out q.seis);
                            double.TryParse(quake.Element("ptime").Value, out q.ptime);
                            double.TryParse(quake.Element("stime").Value, out q.stime);
                            double.TryParse(quake.Element("magnitude").Value, out q.magnitude);
                            int.TryParse(quake.Element("depth").Value, out q.depth);
                            double.TryParse(quake.Element("amp").Value, out q.amp);
                            bool.TryParse(quake.Element("alert").Value, out q.alert);
                        }
                        catch (Exception e)
                        {
                            log.WriteLog("Util.loadQuakes: " + e.ToString());
                        }

                        // The Quake is added whether or not every field parsed.
                        list.Add(q);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                // Reached when the file cannot be loaded as XML at all. Deleting it means the next
                // load starts from an empty history instead of failing the same way again. If the
                // delete itself throws, that exception escapes to the caller.
                log.WriteLog("Util.loadQuakes: " + e.ToString());

                // 壊れている場合は一旦ファイルを削除
                if (File.Exists(SignalNowData + @"\quakes.xml"))
                {
                    File.Delete(SignalNowData + @"\quakes.xml");
                }
                //情報出力
                log.WriteLog("情報: 過去の地震データの読み込みに失敗した為、クリアしました。");
                
                return list;
            }
        }

        //地震データを保存
        public static void saveQuakes(List<Quake> quakes)
        {
            try
            {
                // The whole document is built in memory and written with one Save, which replaces
                // any previous file. Element order does not matter to loadQuakes, because it looks
                // elements up by name.
                XElement allQuakes = new XElement("quakes");

                QuakesData = SignalNowData + @"\quakes.xml";

                foreach (Quake q in quakes)
                {
                    // XElement writes numbers, booleans, DateTime and TimeSpan in XML schema form,
                    // and the TimeSpan becomes a duration that the cast in loadQuakes reads back.
                    // dataReleaseDate, isFinalInfo and the eRKn fields set by parseData are not
                    // stored, so they come back as defaults after a reload.
                    XElement quake = new XElement("quake",
                        new XElement("ID", q.ID),
                        new XElement("No", q.No),
                        new XElement("nn", q.nn),
                        new XElement("eDate", q.eDate),
                        new XElement("diff", q.diff),
                        new XElement("eLat", q.eLat),
                        new XElement("eLon", q.eLon),
                        new XElement("cLat", q.cLat),
                        new XElement("cLon", q.cLon),
                        new XElement("seis", q.seis),
                        new XElement("ptime", q.ptime),
                        new XElement("stime", q.stime),
                        new XElement("magnitude", q.magnitude),
                        new XElement("depth", q.depth),
                        new XElement("amp", q.amp),
                        new XElement("alert", q.alert));
                    allQuakes.Add(quake);
                }
                allQuakes.Save(QuakesData);
            }
            catch (Exception e)
            {
                // A failure is only logged; the caller is not told that the save failed.
                log.WriteLog("Util.saveQuakes: " + e.ToString());
            }
        }


        //設定データを読み込む
        public static bool loadSetting()
        {
            // Reused to hold the TryParse result for each optional element.
            bool blnRetVal = false;
            string strEncodePassword = "";
            try
            {
                SettingData = SignalNowData + @"\setting.xml";

                // When the file is missing, this returns false without touching setting, so its
                // current in-memory values stay as they are.
                if (!File.Exists(SettingData))
                {
                    return false;
                }

                XElement settings = XElement.Load(SettingData);
                // These elements are required. If any one is absent, .Value throws and the catch
                // below deletes the whole file.
                setting.pref = settings.Element("pref").Value;
                setting.city = settings.Element("city").Value;
                setting.areaCode = settings.Element("areaCode").Value;
                double.TryParse(settings.Element("lat").Value, out setting.lat);
                double.TryParse(settings.Element("lon").Value, out setting.lon);
                double.TryParse(settings.Element("amp").Value, out setting.amp);
                double.TryParse(settings.Element("magnitude").Value, out setting.magnitude);
                double.TryParse(settings.Element("intensity").Value, out setting.intensity);
                // Optional elements fall back to a default both when they are absent and when they
                // cannot be parsed: accuracy 2, volume 100, chime 10 seconds and the tab key off.
                if (settings.Element("usedDataAccuracy") == null)
                {
                    setting.usedDataAccuracyLevel = 2;
                }
                else
                {
                    blnRetVal = Int32.TryParse(settings.Element("usedDataAccuracy").Value, out setting.usedDataAccuracyLevel);
                    if (!blnRetVal)
                    {
                        setting.usedDataAccuracyLevel = 2;
                    }
                }

                if (settings.Element("volumeLevel") == null)
                {
                    setting.volumeLevel = 100;
                }
                else
                {
                    blnRetVal = Int32.TryParse(settings.Element("volumeLevel").Value, out setting.volumeLevel);
                    if (!blnRetVal)
                    {
                        setting.volumeLevel = 100;
                    }
                }

                if (settings.Element("chimeContinueSecond") == null)
                {
                    setting.chimeContinueSecond = 10;
                }
                else
                {
                    blnRetVal = Int32.TryParse(settings.Element("chimeContinueSecond").Value, out setting.chimeContinueSecond);
                    if (!blnRetVal)
                    {
                        setting.chimeContinueSecond = 10;
                    }
                }

                if (settings.Element("sendTabKeycode") == null)
                {
                    setting.sendTabKeycode = false;
                }
                else
                {
                    blnRetVal = bool.TryParse(settings.Element("sendTabKeycode").Value, out setting.sendTabKeycode);
                    if (!blnRetVal)
                    {
                        setting.sendTabKeycode = false;
                    }
                }

                // The training and proxy elements are required again; a file without any one of
                // them goes to the catch and is deleted.
                bool.TryParse(settings.Element("trainingCk").Value, out setting.trainingCk);
                bool.TryParse(settings.Element("trainingNow").Value, out setting.trainingNow);
                bool.TryParse(settings.Element("trainingSchejule").Value, out setting.trainingSchejule);
                DateTime.TryParse(settings.Element("schejuleDate").Value, out setting.schejuleDate);
                int.TryParse(settings.Element("trainingSecond").Value, out setting.trainingSecond);
                double.TryParse(settings.Element("trainingIntensity").Value, out setting.trainingIntensity);

                //プロキシ情報
                bool.TryParse(settings.Element("useProxyServer").Value, out setting.useProxyServer);
                setting.proxyServerName = settings.Element("proxyServerName").Value;
                setting.proxyServerPort = settings.Element("proxyServerPort").Value;
                setting.proxyAuthorizeType = settings.Element("proxyAuthorizeType").Value;
                setting.proxyAuthorizeUser = settings.Element("proxyAuthorizeUser").Value;
                strEncodePassword = settings.Element("proxyAuthorizePassword").Value;
                
                // Decryption failures are caught here, for example bad Base64 or a padding error.
                // A bad stored password therefore only blanks the password and does not discard
                // the rest of the settings.
                try
                {
                    setting.proxyAuthorizePassword = Util.DecryptString(strEncodePassword, "<proxy-password-key>");
                }
                catch
                {
                    setting.proxyAuthorizePassword = "";
                }

                // Reached only when the file existed and every required element was read.
                return true;
            }
            catch (Exception e)
            {
                // Fields assigned before the failure keep their loaded values. After the delete,
                // the next start finds no file and loadSetting returns false straight away.
                log.WriteLog("Util.loadSetting: " + e.ToString());
                
                // 壊れている場合は一旦ファイルを削除
                if (File.Exists(SignalNowData + @"\setting.xml"))
                {
                    File.Delete(SignalNowData + @"\setting.xml");
                }
                //情報出力
                log.WriteLog("情報: 設定ファイルの読み込みに失敗した為、設定を初期状態に戻します。");

                return false;
            }
        }


        //設定データを保存する
        public static void saveSetting()
        {
            try
            {
                // Element names here must match the ones loadSetting looks up. Every element that
                // loadSetting reads without a null check is written, so a file saved here loads
                // without hitting the delete path.
                XElement settings = new XElement("setting");
                SettingData = SignalNowData + @"\setting.xml";
                string strEncodePassword = "";

                settings.Add(new XElement("pref", setting.pref));
                settings.Add(new XElement("city", setting.city));
                settings.Add(new XElement("areaCode", setting.areaCode));
                settings.Add(new XElement("lat", setting.lat));
                settings.Add(new XElement("lon", setting.lon));
                settings.Add(new XElement("amp", setting.amp));
                // Magnitude and intensity are written as text with one decimal, so 4.5 becomes
                // "4.5", and a value such as 4.56 is rounded to "4.6". The other doubles are
                // written in XML format.
                settings.Add(new XElement("magnitude", setting.magnitude.ToString("f1")));
                settings.Add(new XElement("intensity", setting.intensity.ToString("f1")));
                settings.Add(new XElement("usedDataAccuracy", setting.usedDataAccuracyLevel));
                settings.Add(new XElement("volumeLevel", setting.volumeLevel));
                settings.Add(new XElement("chimeContinueSecond", setting.chimeContinueSecond));
                settings.Add(new XElement("sendTabKeycode", setting.sendTabKeycode));
                settings.Add(new XElement("trainingCk", setting.trainingCk));
                settings.Add(new XElement("trainingNow", setting.trainingNow));
                settings.Add(new XElement("trainingSchejule", setting.trainingSchejule));
                settings.Add(new XElement("schejuleDate", setting.schejuleDate));
                settings.Add(new XElement("trainingSecond", setting.trainingSecond));
                settings.Add(new XElement("trainingIntensity", setting.trainingIntensity));

                //プロキシ情報を保存
                settings.Add(new XElement("useProxyServer", setting.useProxyServer));
                settings.Add(new XElement("proxyServerName", setting.proxyServerName));
                settings.Add(new XElement("proxyServerPort", setting.proxyServerPort));
                settings.Add(new XElement("proxyAuthorizeType", setting.proxyAuthorizeType));
                settings.Add(new XElement("proxyAuthorizeUser", setting.proxyAuthorizeUser));

                // An encryption failure stores an empty password instead of aborting the whole
                // save.
                try
                {
                    strEncodePassword = Util.EncryptString(setting.proxyAuthorizePassword, "<proxy-password-key>");
                }
                catch
                {
                    strEncodePassword = "";
                }

                settings.Add(new XElement("proxyAuthorizePassword", strEncodePassword));

                // Save overwrites any existing settings file.
                settings.Save(SettingData);
            }
            catch (Exception e)
            {
                log.WriteLog("Util.saveSetting: " + e.ToString());
            }
        }


        //自動ログインを保存する
        public static void saveAuto()
        {
            // The file's contents do not matter; its existence is the flag that loadAuto checks.
            string file = SignalNowData + @"\autologin";
            try
            {
                if (AUTO)
                {
                    File.WriteAllText(file, "");
                }
                else
                {
                    // File.Delete does not throw when the file is already absent, so turning the
                    // option off when it is already off causes no error.
                    File.Delete(file);
                }
            }
            catch (Exception e)
            {
                log.WriteLog("Util.saveAuto: " + e.ToString());
            }
        }


        //自動ログインを読み込む
        public static bool loadAuto()
        {
            string file = SignalNowData + @"\autologin";
            // There is no try here. File.Exists returns false instead of throwing for an
            // inaccessible or invalid path.
            return File.Exists(file);
        }


        //MACアドレスを取得
        public static string getMac()
        {
            string mac = "";
            try
            {
                // Returns the first interface, in the order GetAllNetworkInterfaces reports them,
                // that is up, is neither loopback nor tunnel, and has a 12-character address.
                // PhysicalAddress.ToString gives the bytes as uppercase hex without separators, so
                // 00-1A-2B-3C-4D-5E becomes 001A2B3C4D5E.
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in adapters)
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up
                              && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                              && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    {
                        mac = adapter.GetPhysicalAddress().ToString();
                        if (mac != String.Empty && mac.Length == 12)
                        {
                            return mac;
                        }
                    }
                }
                // An empty string means no adapter qualified, and getConnectSerialID then tries
                // its next source.
                return "";
            }
            catch (Exception e)
            {
                log.WriteLog("Util.getMac: " + e.ToString());
                return "";
            }
        }

        //HDDシリアルID取得雛形
        public static string getVol()
        {
            try
            {
                string size = "";
                string hdd = "";
                string[] lDrivers = Directory.GetLogicalDrives();
                foreach (string dr in lDrivers)
                {
                    // Skips the drive letters A: and B: and any entry shorter than three
                    // characters. GetLogicalDrives entries look like C:\.
                    if (dr.Length < 3 || dr.Substring(0, 2) == "A:" || dr.Substring(0, 2) == "B:")
                    {
                        continue;
                    }

                    // Queries WMI for the drive by its two-character letter, which gives a path
                    // such as Win32_LogicalDisk="C:".
                    ManagementObject disk = new ManagementObject(@"Win32_LogicalDisk=""" + dr.Substring(0, 2) + @"""");
                    foreach (PropertyData pd in disk.Properties)
                    {
                        if (pd.Name == "VolumeSerialNumber")
                        {
                            // The serial is prefixed with V. The random ID starts with R and the
                            // fallbacks with Z, so the first character shows which source produced
                            // the value.
                            hdd = "V" + pd.Value.ToString();
                        }
                        if (pd.Name == "Size")
                        {
                            size = pd.Value.ToString();
                        }

                        if (hdd != "" && size != "")
                        {
                            break;
                        }
                    }

                    // Pads the ID to 12 characters with the trailing digits of the disk size in
                    // bytes. For example, V plus an 8-digit serial is 9 characters, so the
                    // Substring starts at size.Length - 3 and appends the size's last 3 digits.
                    if (hdd.Length < 12)
                    {
                        hdd += size.Substring(size.Length - (12 - hdd.Length), 12 - hdd.Length);
                    }

                    if (hdd.Length == 12)
                    {
                        return hdd;
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                // Any WMI failure, a null property value, or a size string too short to pad from
                // ends up here and yields an empty string.
                log.WriteLog("Util.getVol: " + e.ToString());
                return "";
            }
        }

        //ランダム製番取得
        public static string getRandomID()
        {
            try
            {

                char[] hex = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                string randID = "";
                Random rad = new Random();

                randID = "R";

                // R followed by 11 random hex digits makes exactly 12 characters, the length
                // getConnectSerialID requires; for example, R3F09A1C7B2E.
                for (int i = 0; i < 11; i++)
                {
                    randID = randID + hex[rad.Next(16)];
                }

                return randID;
            }
            catch (Exception e)
            {
                log.WriteLog("Util.getRandomID: " + e.ToString());
                return "";
            }
        }

        //新接続シリアル取得
        public static string getConnectSerialID()
        {
            // Tries the sources in order (MAC, then volume, then random) and returns the first
            // result that is exactly 12 characters long. getRandomID builds 12 characters unless
            // it throws internally and returns an empty string, so the Z value below is reached
            // only in that case.
            try
            {
                string connectSerialID = "";
                //①MACアドレス
                connectSerialID = getMac();
                if (connectSerialID.Length == 12)
                {
                    return connectSerialID;
                }

                //②ボリューム
                connectSerialID = getVol();
                if (connectSerialID.Length == 12)
                {
                    return connectSerialID;
                }

                //③ランダム
                connectSerialID = getRandomID();
                if (connectSerialID.Length == 12)
                {
                    return connectSerialID;
                }

                //①②③ダメならZ00000000001
                return "Z00000000001";
            }
            catch (Exception e)
            {
                log.WriteLog("Util.getConnectSerialID: " + e.ToString());
                // This differs from the value above, so an exception in this method can be told
                // apart from every source returning an unusable ID.
                return "Z00000000002";
            }
        }

        //地震データをパースする
        public static Quake parseData(string sData)
        {
            try
            {
                Quake q = new Quake();

                // A record of 67 characters or fewer yields a blank Quake, not null. Only an
                // exception yields null, so a caller can receive either.
                if (sData.Length <= 67)
                {
                    return q;
                }

                // The record is fixed-width and read by character offset: 4-5 nn, 6-17 release
                // time, 18-29 event time, 30-45 ID, 46 final flag, 47-48 No, 50-52 latitude, 54-57
                // longitude, 58-60 depth, 61-62 magnitude, 63-65 eRKn1 to eRKn3, and from 68
                // onward a list of 3-character area codes.
                q.nn = sData.Substring(4, 2);
                var culture_info = new CultureInfo("ja-JP", true);
                var calendar = new GregorianCalendar();
                calendar.CalendarType = GregorianCalendarTypes.Localized;
                culture_info.DateTimeFormat.Calendar = calendar;
                // Each time field is yyMMddHHmmss with the century supplied by prefixing 20.
                // ParseExact throws on any invalid field, which sends the whole record to the
                // catch and returns null.
                q.dataReleaseDate = DateTime.ParseExact("20" + sData.Substring(6, 2) + "/" + sData.Substring(8, 2) + "/" + sData.Substring(10, 2) + " " + sData.Substring(12, 2) + ":" + sData.Substring(14, 2) + ":" + sData.Substring(16, 2), "yyyy/MM/dd HH:mm:ss", culture_info);
                q.eDate = DateTime.ParseExact("20" + sData.Substring(18, 2) + "/" + sData.Substring(20, 2) + "/" + sData.Substring(22, 2) + " " + sData.Substring(24, 2) + ":" + sData.Substring(26, 2) + ":" + sData.Substring(28, 2), "yyyy/MM/dd HH:mm:ss", culture_info);
                q.ID = sData.Substring(30, 16);

                //伝達等の最終報かどうかを取得
                if (sData.Substring(46, 1) == "9")
                {
                    q.isFinalInfo = true;
                }
                else
                {
                    q.isFinalInfo = false;
                }
                int.TryParse(sData.Substring(47, 2), out q.No);
                // Latitude, longitude and magnitude each carry one implied decimal place. Digits
                // 355 at offsets 50-52 become 35.5, 1397 at 54-57 become 139.7, and 64 at 61-62
                // becomes 6.4; a field that does not parse stays at 0.
                double.TryParse(sData.Substring(50, 2) + "." + sData.Substring(52, 1), out q.eLat);
                double.TryParse(sData.Substring(54, 3) + "." + sData.Substring(57, 1), out q.eLon);
                int.TryParse(sData.Substring(58, 3), out q.depth);
                double.TryParse(sData.Substring(61, 1) + "." + sData.Substring(62, 1), out q.magnitude);
                int.TryParse(sData.Substring(63, 1), out q.eRKn1);
                int.TryParse(sData.Substring(64, 1), out q.eRKn2);
                int.TryParse(sData.Substring(65, 1), out q.eRKn3);
                q.alert = false;
                // Scans the 3-character codes from offset 68 and sets alert on the first one equal
                // to the configured areaCode. For example, a 74-character record holds codes at 68
                // and 71, and a trailing fragment shorter than 3 characters is never checked.
                for (int i = 68; i <= sData.Length - 3; i += 3)
                {
                    if (sData.Substring(i, 3) == setting.areaCode)
                    {
                        q.alert = true;
                        break;
                    }
                }
                // Each parsed quake carries the current settings' amp and location, so the result
                // depends on loadSetting having run first.
                q.amp = setting.amp;
                q.cLat = setting.lat;
                q.cLon = setting.lon;
                
                return q;
            }
            catch (Exception e)
            {
                log.WriteLog("Util.parseData: " + e.ToString());
                return null;
            }
        }

        //ログをクリアする
        public static void logClear()
        {
            try
            {
                // Failures, such as the file being in use, are ignored.
                if (File.Exists(Util.CALCFORCAST_LOG))
                {
                    File.Delete(Util.CALCFORCAST_LOG);
                }
            }
            catch (Exception)
            {
                //隠蔽
            }
        }

        public static void snChimeStart(int intVolumeLevel, bool blnLoop)
        {
            try
            {
                // The call is ignored while a chime is still set or another start or stop is
                // mid-way, and the caller gets no indication of this.
                if (player != null)
                {
                    return;
                }

                if (blnPlayerCtrlWorkingFlg)
                {
                    return;
                }

                blnPlayerCtrlWorkingFlg = true;

                // Volume is clamped to the player's 0-100 range, so 150 becomes 100 and -5 becomes
                // 0.
                if (intVolumeLevel < 0)
                {
                    intVolumeLevel = 0;
                }
                if (intVolumeLevel > 100)
                {
                    intVolumeLevel = 100;
                }

                // Waits up to about one second (10 × 100 ms) for an earlier temp file to
                // disappear, pumping messages meanwhile. If the file is still there after that, it
                // is deleted.
                for (int i = 0; i < 10; i++)
                {
                    if (!System.IO.File.Exists(Util.SNChimeFileName))
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

                if (System.IO.File.Exists(Util.SNChimeFileName))
                {
                    System.IO.File.Delete(Util.SNChimeFileName);
                }
                //リソースから同名ファイルを作成
                System.IO.Stream chimeStream = Resources.chimea03;
                byte[] chime = new byte[chimeStream.Length];
                chimeStream.Read(chime, 0, chime.Length);
                chimeStream.Close();
                System.IO.FileStream chimeFileStream = new System.IO.FileStream(Util.SNChimeFileName, System.IO.FileMode.Create);
                chimeFileStream.Write(chime, 0, chime.Length);
                chimeFileStream.Close();

                // With loop set to true, the chime repeats until snChimeStop runs. With false it
                // plays once, but player stays set, so any later start is ignored until
                // snChimeStop has been called.
                player = new WindowsMediaPlayerClass();
                player.currentMedia = player.newMedia(Util.SNChimeFileName);
                player.volume = intVolumeLevel;
                player.settings.setMode("loop", blnLoop);
                player.controls.play();

                // The busy flag is cleared only after playback has been started.
                blnPlayerCtrlWorkingFlg = false;
            }
            catch (Exception e)
            {
                blnPlayerCtrlWorkingFlg = false;
                Util.log.WriteLog("Util.snChimeStart: " + e.ToString());
            }
        }

        public static void snChimeStop()
        {
            try
            {
                if (player == null)
                {
                    return;
                }

                // Returns without stopping if a start or stop is in progress, so a stop issued
                // during snChimeStart is dropped.
                if (blnPlayerCtrlWorkingFlg)
                {
                    return;
                }

                blnPlayerCtrlWorkingFlg = true;

                //停止- メモリーリークを避けるためにクローズも実施
                player.controls.stop();
                // Closing the player as well as stopping it releases the media. Setting player to
                // null is what allows the next snChimeStart to proceed.
                player.close();
                player = null;
                // Forces a collection and waits about half a second with messages pumped before
                // deleting the temp file. It then polls for up to another second until the file is
                // gone.
                GC.Collect();

                // GCによって解放されるのを待つ
                for (int i = 0; i < 5; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

                if (System.IO.File.Exists(Util.SNChimeFileName))
                {
                    System.IO.File.Delete(Util.SNChimeFileName);
                }
                for (int i = 0; i < 10; i++)
                {
                    if (!System.IO.File.Exists(Util.SNChimeFileName))
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }

                blnPlayerCtrlWorkingFlg = false;
            }
            catch (Exception e)
            {
                // If deleting the temp file throws, player is already null. The next snChimeStart
                // therefore proceeds and deletes the leftover file itself.
                blnPlayerCtrlWorkingFlg = false;
                Util.log.WriteLog("Util.snChimeStop: " + e.ToString());
            }
        }

        public static bool isChimePlaying()
        {
            try
            {
                // Returns false once playback ends, even though player is still set, so it does
                // not tell whether snChimeStart would be ignored.
                if (player != null && player.playState == WMPPlayState.wmppsPlaying)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Util.log.WriteLog("Util.isChimePlaying: " + e.ToString());
                return false;
            }
        }

        //ポップアップ判定用-マグニチュードクラス
        public static bool popupcheckMagnitude(double dblCalcVal, double dblSettingVal)
        {
            // The comparison is inclusive: a calculated 5.0 against a setting of 5.0 passes.
            if (dblCalcVal >= dblSettingVal)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //ポップアップ判定用-震度クラス
        public static bool popupcheckIntensity(double dblCalcVal, double dblSettingVal)
        {
            // The setting is first snapped down to the lower bound of its class, using the same
            // bands as getScale, and the calculated value only has to reach that bound. For
            // example, a setting of 4.7 (class 5弱) needs at least 4.5, so a calculated 4.6 passes
            // even though it is below 4.7.
            if (dblSettingVal < 0.5)
            {
                // A setting below 0.5 accepts any non-negative calculated value.
                if (dblCalcVal >= 0.0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 1.5)
            {
                if (dblCalcVal >= 0.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 2.5)
            {
                if (dblCalcVal >= 1.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 3.5)
            {
                if (dblCalcVal >= 2.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 4.5)
            {
                if (dblCalcVal >= 3.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 5.0)
            {
                if (dblCalcVal >= 4.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 5.5)
            {
                if (dblCalcVal >= 5.0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 6.0)
            {
                if (dblCalcVal >= 5.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (dblSettingVal < 6.5)
            {
                if (dblCalcVal >= 6.0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Settings of 6.5 and above, and a NaN setting, use the top bound of 6.5.
                if (dblCalcVal >= 6.5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        //パスワード暗号化メソッド
        public static string EncryptString(string sourceString, string password)
        {
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // The key and IV both come from the password alone, so the same text and password
            // always give the same ciphertext. That is what lets DecryptString reverse it without
            // any stored IV.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉じる
            encryptor.Dispose();

            // Base64 makes the ciphertext storable as XML element text.
            return Convert.ToBase64String(encBytes);
        }


        //パスワード復号化メソッド
        public static string DecryptString(string sourceString, string password)
        {
            // RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();

            // パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            // Throws FormatException on input that is not Base64, and the decryptor throws
            // CryptographicException on a wrong key or bad padding. loadSetting and getSodnID
            // catch these exceptions.
            byte[] strBytes = Convert.FromBase64String(sourceString);

            // 対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            decryptor.Dispose();

            return System.Text.Encoding.UTF8.GetString(decBytes);
        }


        // パスワードから共有キーと初期化ベクタを生成する
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            // パスワードから共有キーと初期化ベクタを生成する
            // saltを決める
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("<key-derivation-salt>");
            // Rfc2898DeriveBytesオブジェクトを作成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
            // The same password, salt and iteration count always give the same bytes, which is
            // what ties EncryptString and DecryptString together. Changing any of them makes
            // previously stored values impossible to decrypt.
            deriveBytes.IterationCount = 1000;

            // 共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // The key and IV are consecutive chunks of one derived stream, key first. With
            // RijndaelManaged's default 256-bit key and 128-bit block, that is 32 bytes of key
            // followed by 16 bytes of IV, so swapping the two calls would change both values.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }


        //ソフトでんち登録シリアルの復号
        public static string getSodnID()
        {
            string sodnID = "";
            try
            {
                // Decrypts a fixed embedded value with the same key derivation that EncryptString
                // and DecryptString use.
                sodnID = Util.DecryptString("<encrypted-registration-serial>", "<serial-key>");
                return sodnID;
            }
            catch
            {
                // Any failure to decode or decrypt yields an empty string instead of an exception.
                return "";
            }
        }
    }
}
