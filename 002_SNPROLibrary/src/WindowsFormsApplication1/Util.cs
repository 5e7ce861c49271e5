/*
 * Static helpers shared by the popup code: settings and area data read from XML files in a folder
 * under the user's AppData, conversion between measured intensity and Japanese seismic intensity
 * labels, and the threshold tests showQuake uses. It also plays a chime through the Windows Media
 * Player COM object. The static constructor builds every path and the log before any member is
 * used, and loadSetting must succeed before setting holds configured values. The chime plays from
 * a temporary wav file written from an embedded resource. snChimeStart and snChimeStop guard each
 * other through player and a volatile busy flag, and both pump window messages while waiting.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Linq;
using System.IO;

namespace WindowsFormsApplication1
{
    class Util
    {
        public static string TITLE = System.Windows.Forms.Application.ProductName;

        /// <summary>
        /// One shared settings object, refilled in place by loadSetting; before a successful load,
        /// its fields hold type defaults.
        /// </summary>
        public static Setting setting = new Setting();

        /// <summary>
        /// Non-null from a successful snChimeStart until snChimeStop; while set, snChimeStart will
        /// not start another chime.
        /// </summary>
        public static WMPLib.WindowsMediaPlayerClass player = null;
        /// <summary>
        /// Set while a start or stop is in progress, so a call re-entered through
        /// Application.DoEvents returns at once instead of overlapping it.
        /// </summary>
        private static volatile bool blnPlayerCtrlWorkingFlg = false;

        /// <summary>
        /// Paths filled by the static constructor, XMLDataSet and loadSetting; they are empty until
        /// those run.
        /// </summary>
        public static string AppData = "";
        public static string SignalNowData = "";
        public static string AreaData = "";
        public static string SettingData = "";

        // 地域データ格納変数
        public static System.Xml.Linq.XElement areas;


        public static string SNChimeFileName = "";


        // 震度配列
        public static string[] INTENSITY = {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5弱",
        "5強",
        "6弱",
        "6強",
        "7"
        };

        // マグニチュード配列
        public static string[] MAGNITUDE = {
        "1.0",
        "2.0",
        "3.0",
        "4.0",
        "5.0",
        "5.5",
        "6.0",
        "6.5",
        "7.0",
        "7.5",
        "8.0",
        "8.5",
        "9.0",
        "9.5",
        "10.0"
        };

        // ログ保存用
        public static Log log;


        // 予測計算ログファイル
        public const string CALCFORCAST_LOG = "calcForecast.log";


        /// <summary>
        /// Runs before first use of any member. It reads the AppData folder from the environment
        /// variable, builds the data folder and temporary chime paths under it, and creates the
        /// log.
        /// </summary>
        static Util()
        {
            blnPlayerCtrlWorkingFlg = false;

            // サイレント設定取得用パス対応
            AppData = Environment.GetEnvironmentVariable("AppData"); 
            
            SignalNowData = AppData + @"\SignalNowProfessional";

            // ログファイルの作成
            log = new Log();

            SNChimeFileName = SignalNowData + @"\snchimetemp.wav";

        }

        // 震度文字セッター
        public static string getScale(double n)
        {
            // Maps a measured intensity to its class label using half-open ranges: below 0.5 is 0,
            // [0.5, 1.5) is 1, and so on up to [4.5, 5.0) for 5弱, then steps of 0.5 up to 7 at 6.5
            // and above. Example: 4.7 gives 5弱, 5.0 gives 5強, and negative values give 0.
            if (n < 0.5)
                return "0";
            else if (n < 1.5)
                return "1";
            else if (n < 2.5)
                return "2";
            else if (n < 3.5)
                return "3";
            else if (n < 4.5)
                return "4";
            else if (n < 5.0)
                return "5弱";
            else if (n < 5.5)
                return "5強";
            else if (n < 6.0)
                return "6弱";
            else if (n < 6.5)
                return "6強";
            else
                return "7";

        }

        /// <summary>
        /// Inverse of getScale: returns the lower bound of a label's class, so "5強" gives 5.0, and
        /// getScale(5.0) gives "5強" back. The label "0" and any unknown string both return 0.
        /// </summary>
        public static double ScaleToIntensity(string strTmp)
        {
            if (strTmp == "0")
            {//0
                return 0;
            }
            else if (strTmp == "1")
            {//1
                return 0.5;
            }
            else if (strTmp == "2")
            {//2
                return 1.5;
            }
            else if (strTmp == "3")
            {//3
                return 2.5;
            }
            else if (strTmp == "4")
            {//4
                return 3.5;
            }
            else if (strTmp == "5弱")
            {//５弱
                return 4.5;
            }
            else if (strTmp == "5強")
            {//５強
                return 5.0;
            }
            else if (strTmp == "6弱")
            {//６弱
                return 5.5;
            }
            else if (strTmp == "6強")
            {//６強
                return 6.0;
            }
            else if (strTmp == "7")
            {//7
                return 6.5;
            }
            else
            {
                return 0;
            }
        }


        // 地域データロード処理
        public static bool XMLDataSet()
        {
            try
            {
                // Keeps a copy of area.xml from the current working directory in the data folder,
                // copying it again when it is missing or older than the source, then loads the
                // copy into areas.
                AreaData = SignalNowData + @"\area.xml";

                if (System.IO.Directory.Exists(SignalNowData))
                {
                    if (System.IO.File.Exists(AreaData) == false || (System.IO.File.GetLastWriteTime(AreaData) < System.IO.File.GetLastWriteTime("area.xml")))
                    {
                        System.IO.File.Copy("area.xml", AreaData, true);
                    }
                }
                else
                {
                    System.IO.Directory.CreateDirectory(SignalNowData);
                    System.IO.File.Copy("area.xml", AreaData, true);
                }


                areas = XElement.Load(AreaData);

                return true;
            }
            catch (Exception e)
            {
                // On any failure the copy is deleted so the next call copies it again, and false
                // is returned; areas keeps whatever it held before.
                log.WriteLog("Util.XMLDataSet: " + e.ToString());
                if (System.IO.File.Exists(SignalNowData + @"\area.xml"))
                {
                    System.IO.File.Delete(SignalNowData + @"\area.xml");
                }
                return false;
            }
        }

        // 設定値変数ロード処理
        public static bool loadSetting()
        {
            XElement xml;
            bool blnConvertFlg = false;

            try
            {
                // The file must exist; without it, false is returned before any field changes.
                SettingData = SignalNowData + @"\setting.xml";

                if (File.Exists(SettingData) == false)
                    return false;

                xml = XElement.Load(SettingData);

                // pref, city, areaCode, lat, lon, amp, magnitude, intensity and the six training
                // elements are required, and a missing one throws into the catch. A value that
                // fails to parse is left by TryParse as 0, false or DateTime.MinValue, with no
                // error.
                setting.pref = xml.Element("pref").Value;
                setting.city = xml.Element("city").Value;
                setting.areaCode = xml.Element("areaCode").Value;

                double.TryParse(xml.Element("lat").Value, out setting.lat);
                double.TryParse(xml.Element("lon").Value, out setting.lon);
                double.TryParse(xml.Element("amp").Value, out setting.amp);
                double.TryParse(xml.Element("magnitude").Value, out setting.magnitude);
                double.TryParse(xml.Element("intensity").Value, out setting.intensity);

                // The next four elements are optional: if missing or unparsable, they default to
                // accuracy level 2, volume 100, 10 chime seconds and no Tab key.
                if (xml.Element("usedDataAccuracy") == null)
                {
                    setting.usedDataAccuracyLevel = 2;
                }
                else
                {
                    blnConvertFlg = int.TryParse(xml.Element("usedDataAccuracy").Value, out setting.usedDataAccuracyLevel);
                    if (blnConvertFlg == false)
                    {
                        setting.usedDataAccuracyLevel = 2;
                    }
                }

                if (xml.Element("volumeLevel") == null)
                {
                    setting.volumeLevel = 100;
                }
                else
                {
                    blnConvertFlg = int.TryParse(xml.Element("volumeLevel").Value, out setting.volumeLevel);
                    if (blnConvertFlg == false)
                    {
                        setting.volumeLevel = 100;
                    }
                }

                if (xml.Element("chimeContinueSecond") == null)
                {
                    setting.chimeContinueSecond = 10;
                }
                else
                {
                    blnConvertFlg = int.TryParse(xml.Element("chimeContinueSecond").Value, out setting.chimeContinueSecond);
                    if (blnConvertFlg == false)
                    {
                        setting.chimeContinueSecond = 10;
                    }
                }

                if (xml.Element("sendTabKeycode") == null)
                {
                    setting.sendTabKeycode = false;
                }
                else
                {
                    blnConvertFlg = bool.TryParse(xml.Element("sendTabKeycode").Value, out setting.sendTabKeycode);
                    if (blnConvertFlg == false)
                    {
                        setting.sendTabKeycode = false;
                    }
                }

                bool.TryParse(xml.Element("trainingCk").Value, out setting.trainingCk);
                bool.TryParse(xml.Element("trainingNow").Value, out setting.trainingNow);
                bool.TryParse(xml.Element("trainingSchejule").Value, out setting.trainingSchejule);

                DateTime.TryParse(xml.Element("schejuleDate").Value, out setting.schejuleDate);
                int.TryParse(xml.Element("trainingSecond").Value, out setting.trainingSecond);
                double.TryParse(xml.Element("trainingIntensity").Value, out setting.trainingIntensity);

                return true;
            }
            catch (Exception e)
            {
                // Any failure deletes setting.xml, so later calls return false at the existence
                // check until a new file is written. Fields assigned before the failure keep their
                // new values.
                log.WriteLog("Util.loadSetting: " + e.ToString());
                if (System.IO.File.Exists(SignalNowData + @"\setting.xml"))
                {
                    System.IO.File.Delete(SignalNowData + @"\setting.xml");
                }

                log.WriteLog("情報: " + "設定ファイルの読み込みに失敗した為、設定を初期状態に戻します。");
                return false;

            }
        }


        // 地震チャイム再生開始処理
        public static void snChimeStart(int intVolumeLevel, bool blnLoop)
        {
            try
            {
                // Returns at once if a chime already exists or another start or stop is running.
                if (player != null)
                {
                    return;
                }
                if (blnPlayerCtrlWorkingFlg == true) return;
                blnPlayerCtrlWorkingFlg = true;

                // Volume is clamped to the range 0 to 100; for example, 150 becomes 100 and -5
                // becomes 0.
                if (intVolumeLevel < 0)
                {
                    intVolumeLevel = 0;
                }
                if (intVolumeLevel > 100)
                {
                    intVolumeLevel = 100;
                }

                //ファイルが消えること確認
                for (int i = 0; i < 10; i++)
                {
                    // Waits up to ten rounds of 100 ms, about one second, for the temporary file
                    // to disappear, pumping messages meanwhile. If it is still there, it is
                    // deleted, so the write below creates a fresh file.
                    if (!File.Exists(SNChimeFileName))
                    {
                        break;
                    }
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                if (File.Exists(SNChimeFileName))
                {
                    File.Delete(SNChimeFileName);
                }

                // The embedded chime is read into memory and written to the temporary path, since
                // the player is given a file name through newMedia.
                Stream st = SNPROLibrary.Properties.Resources.chimea03;
                byte[] bf = new byte[st.Length];
                st.Read(bf, 0, bf.Length);
                st.Close();
                FileStream fs = new FileStream(SNChimeFileName, FileMode.Create);
                fs.Write(bf, 0, bf.Length);
                fs.Close();


                
                player					= new WMPLib.WindowsMediaPlayerClass();
                player.currentMedia		= player.newMedia(SNChimeFileName);
                player.volume			= intVolumeLevel;
                // Loop mode follows blnLoop; with true, the chime repeats until snChimeStop.
                player.settings.setMode("loop", blnLoop);
                player.controls.play();
                blnPlayerCtrlWorkingFlg = false;
            }
            catch (Exception e)
            {
                // The busy flag is cleared on failure so later starts and stops are not blocked.
                blnPlayerCtrlWorkingFlg = false;
                log.WriteLog("Util.snChimeStart: " + e.ToString());
                return;
            }
        }

        // 地震チャイム再生停止処理
        /// <summary>
        /// SNチャイム。
        /// </summary>
        public static void snChimeStop()
        {
            try
            {
                // There is nothing to stop when no player exists, and a call made during another
                // start or stop also returns at once.
                if (player == null)
                {
                    // status; 鳴ってない
                    return;
                }
                if (blnPlayerCtrlWorkingFlg == true) return;
                blnPlayerCtrlWorkingFlg = true;

                //オーディオファイルクローズ処理
                player.controls.stop();
                // The player is closed and released, then a forced collection and about half a
                // second of message pumping follow before the temporary file is deleted.
                player.close();
                player = null;
                GC.Collect();

                //ディレイ入れて確実に
                for (int i = 0; i < 5; i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                //処理集約副作用
                if (File.Exists(SNChimeFileName))
                {
                    File.Delete(SNChimeFileName);
                }

                //ファイルが消えること確認
                for (int i = 0; i < 10; i++)
                {
                    // After the delete, waits up to about one more second for the file to
                    // disappear.
                    if (!File.Exists(SNChimeFileName))
                    {
                        break;
                    }
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                blnPlayerCtrlWorkingFlg = false;
            }
            catch (Exception e)
            {
                blnPlayerCtrlWorkingFlg = false;
                log.WriteLog("Util.snChimeStop: " + e.ToString());
            }
        }

        public static bool isChimePlaying()
        {
            try
            {
                // True only while a player exists and reports the playing state; a paused or
                // stopped player, or an error reading the state, gives false.
                if (player != null && player.playState == WMPLib.WMPPlayState.wmppsPlaying)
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
                log.WriteLog("Util.isChimePlaying: " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 計算値と設定値の比較チェック
        /// </summary>
        /// <param name="dblCalcVal"></param>
        /// <param name="dblSettingVal"></param>
        /// <returns></returns>
        public static bool popupcheckMagnitude(double dblCalcVal, double dblSettingVal)
        {
            // 設定値のマグニチュードに達しているか
            if (dblCalcVal >= dblSettingVal)
            {
                // Plain comparison, so a magnitude equal to the setting passes; for example, 5.0
                // against 5.0 is true.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 計算値と設定値の比較チェック
        /// </summary>
        /// <param name="dblCalcVal"></param>
        /// <param name="dblSettingVal"></param>
        /// <returns></returns>
        public static bool popupcheckIntensity(double dblCalcVal, double dblSettingVal)
        {
            // 震度文字の場合は微妙に判定が変わるので、オーダー対応

            if (dblSettingVal < 0.5)        // 0
            {
                // The setting is first placed in its intensity class, then the calculated value is
                // compared with that class's lower bound, so every setting inside a class behaves
                // the same. Example: settings 4.5 and 4.8 both fall in the 5弱 class and accept a
                // calculated 4.6, while 4.4 fails. The class-0 branch accepts any non-negative
                // value.
                if (dblCalcVal >= 0) return true;
            }
            else if (dblSettingVal < 1.5)   // 1
            {
                if (dblCalcVal >= 0.5) return true;
            }
            else if (dblSettingVal < 2.5)   // 2
            {
                if (dblCalcVal >= 1.5) return true;
            }
            else if (dblSettingVal < 3.5)   // 3
            {
                if (dblCalcVal >= 2.5) return true;
            }
            else if (dblSettingVal < 4.5)   // 4
            {
                if (dblCalcVal >= 3.5) return true;
            }
            else if (dblSettingVal < 5.0)   // ５弱
            {
                if (dblCalcVal >= 4.5) return true;
            }
            else if (dblSettingVal < 5.5)    // ５強
            {
                if (dblCalcVal >= 5.0) return true;
            }
            else if (dblSettingVal < 6.0)    // ６弱
            {
                if (dblCalcVal >= 5.5) return true;
            }
            else if (dblSettingVal < 6.5)    // ６強
            {
                if (dblCalcVal >= 6.0) return true;
            }
            else
            {
                if (dblCalcVal >= 6.5) return true;
            }


            // A calculated value below the bound of its branch ends here with false.
            return false;
        }
    }
}
