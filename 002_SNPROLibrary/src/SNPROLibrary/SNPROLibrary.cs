/*
 * Receives earthquake notifications tagged with a two-letter kind code and decides whether and how
 * to show each one in a single shared ReportForm popup. showForm reloads settings and fills in
 * missing observer coordinates from them. It then dispatches to showQuake, showCancel, showHistory
 * or showTraining, each of which returns a status code and logs why it showed or skipped the
 * report. All state is static, so every Gateway instance shares the one form, the copy of the last
 * shown report in befQuake, and the flags that drive follow-up suppression. argQuake carries the
 * report fields and provides a field-by-field copy and two log-string formatters.
 */
using System;
using WindowsFormsApplication1;

namespace SNPROLibrary
{
    public class Gateway
    {
        /// <summary>
        /// Set only between recording a report in befQuake and the end of its display inside
        /// showQuake. If it were still set when the next report arrived, the follow-up comparison
        /// would run whatever the form's state. showForm clears it after each dispatch that returns
        /// normally.
        /// </summary>
        private static bool blnConstruct = false;

        /// <summary>
        /// Set after a quake popup is shown and cleared by a matching cancel or by a drill. A new
        /// report is compared against befQuake only while this is set.
        /// </summary>
        private static bool blnBeforeFlg = false;
        /// <summary>
        /// Field-by-field copy of the last report showQuake displayed, kept so that the next report
        /// arriving during a visible countdown can be judged as a follow-up.
        /// </summary>
        private static argQuake befQuake = new argQuake();
        /// <summary>
        /// The one popup shared by all instances; it is null until first needed and again after
        /// closeForm.
        /// </summary>
        private static ReportForm myForm = null;


        /// <summary>
        /// ID of the quake the popup is counting down, or an empty string when no form exists or it
        /// is hidden.
        /// </summary>
        public string pPopupingQuakeID
        {
            get
            {
                if (IsPopuping())
                {
                    return myForm.strPopupingQuakeID;
                }
                return "";
            }
        }

        /// <summary>
        /// Countdown seconds held by the visible popup, or 0 when no form is visible.
        /// </summary>
        public double pQuakeStime
        {
            get
            {
                if (IsPopuping())
                {
                    return myForm.dblQuakeStime;
                }
                return 0;
            }
        }

        /// <summary>
        /// Settings are loaded here and again on every showForm call, so edits to the settings file
        /// take effect on the next notification.
        /// </summary>
        public Gateway()
        {
            // 設定のロードを行う前提処理
            Util.loadSetting();
        }

        //---------------------------------------------
        // 呼出処理
        //  argId : "EE":地震通報、"EH":過去地震通報、"EC":地震キャンセル、"EX":訓練通報
        //　argQ ：argQuake地震構造体の値
        public void showForm(string argId, string argNo, argQuake argq)
        {
            // 状態整理
            try
            {
                // 環境変数ロード
                if (Util.loadSetting() == false) return;

                // （構成検討中）地震構成用データセット
                if (argq != null && (argq.cLat == 0 || argq.cLon == 0))
                {
                    // A zero latitude or longitude on the report counts as missing. In that case
                    // the observer point and the amplitude are overwritten on the caller's object
                    // with the configured values, even if only one coordinate was zero.
                    argq.cLat = Util.setting.lat;
                    argq.cLon = Util.setting.lon;
                    argq.amp = Util.setting.amp;
                }

                // The handlers' status codes are not used here, so only the log shows which path
                // was taken. An unknown code is logged and otherwise ignored.
                switch (argId)
                {
                    case "EE": // 地震通報
                        {
                            showQuake(argq);
                            break;
                        }
                    case "EC": // キャンセル通報
                        {
                            showCancel(argq);
                            break;
                        }
                    case "EH": // 過去地震
                        {
                            showHistory(argq);
                            break;
                        }
                    case "EX": // 訓練 個人設定による通報
                        {
                            showTraining(argq);
                            break;
                        }
                    default:
                        {
                            Util.log.WriteLog(1, "地震表示: " + "対象外の地震情報を受け取りました" + "=" + argId);
                            break;
                        }
                }

                // 本文先頭での設定による初期化
                blnConstruct = false;
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so callers never see a failure; the
                // blnConstruct reset above is skipped on this path.
                Util.log.WriteLog("showForm: " + e.ToString());
            }
        }


        // 地震 通報表示
        private static int showQuake(argQuake q)
        {
            // The filters run in order, and each one exits with its own code: 11 for no predicted
            // intensity, 12 or 13 for accuracy too low, 14 when both thresholds fail and the
            // report is not an alert, and 15 for a follow-up that is neither stronger nor earlier.
            // 0 means shown and -99 means an exception.
            try
            {
                // 振動検知処理の時だけの処理
                {
                    // support=0 ssk対応？　⇒　震度がNaNだたのを0表示にしたものを表示するな
                    if (q.seis <= 0)
                    {
                        Util.log.WriteLog(2, "地震表示: " + "予測計算による計測震度が0.0なので表示しませんでした");
                        return 11;
                    }

                    // Level 1 accepts reports whose two accuracy flags are both at least 1; any
                    // other level, including the default 2, needs both at least 2. Example: eRKn1
                    // = 1 and eRKn2 = 2 passes at level 1 but returns 13 at level 2.
                    if (Util.setting.usedDataAccuracyLevel == 1)
                    {
                        if (q.eRKn1 < 1 || q.eRKn2 < 1)
                        {
                            Util.log.WriteLog(3, "地震表示: " + "設定された条件（データの確からしさ＝テリトリー法１点 以上）を満たしていないので表示しませんでした");
                            return 12;
                        }
                    }
                    else
                    {
                        if (q.eRKn1 < 2 || q.eRKn2 < 2)
                        {
                            Util.log.WriteLog(4, "地震表示: " + "設定された条件（データの確からしさ＝テリトリー法２点 以上）を満たしていないので表示しませんでした");
                            return 13;
                        }
                    }

                    // A report passes if it reaches the magnitude setting, or its intensity class
                    // reaches the configured class, or it is an alert. Example with settings M5.0
                    // and 4.5: M4.2 with seis 4.6 passes on intensity, while M4.2 with seis 3.9
                    // and no alert returns 14.
                    if (Util.popupcheckMagnitude(q.magnitude, Util.setting.magnitude) == false && Util.popupcheckIntensity(q.seis, Util.setting.intensity) == false && q.alert == false)
                    {
                        Util.log.WriteLog(5, "地震表示: " + "設定された条件（マグニチュード " + Util.setting.magnitude + " 以上 OR 震度 " + Util.getScale( Util.setting.intensity) + " 以上）を満たしていないので表示しませんでした");
                        return 14;
                    }

                    // この処理
                    if (blnConstruct == true || myForm != null)
                    {
                        // The follow-up check applies only while the popup is visible with a
                        // running countdown for some quake and a previous report is remembered.
                        if (blnConstruct == true || (myForm.Visible == true && myForm.dblQuakeStime > 0 && myForm.strPopupingQuakeID != string.Empty))
                        {
                            if (blnConstruct == true || blnBeforeFlg == true)
                            {
                                // A report is dropped when it predicts no higher intensity than
                                // the remembered one and its S-wave arrival time (origin time plus
                                // stime seconds) is no earlier. Example: remembered seis 4.2
                                // arriving 10:00:20; a new seis 4.0 arriving 10:00:18 is shown,
                                // one arriving 10:00:25 returns 15. The quake ID plays no part in
                                // the decision.
                                if (q.seis <= befQuake.seis && q.eDate.AddSeconds(q.stime) >= befQuake.eDate.AddSeconds(befQuake.stime))
                                {
                                    if (myForm.strPopupingQuakeID == q.ID)
                                    {
                                        Util.log.WriteLog(6, "地震表示: " + "続報通報の条件（震度 " + Util.getScale( befQuake.seis) + " 超、又は猶予時間）を満たしていないので表示しませんでした");
                                    }
                                    else
                                    {
                                        Util.log.WriteLog(6, "地震表示: " + "続報通報の条件（震度 " + Util.getScale( befQuake.seis) + " 超、又は猶予時間）を満たしていないので表示しませんでした");
                                    }

                                    return 15;
                                }
                            }
                        }
                    }

                    // 一回前の地震状態
                    {
                        // Recorded before the form is touched so the next report is compared with
                        // this one. set copies each field, so later changes to q's fields do not
                        // affect it.
                        befQuake.set(q);
                    }
                    blnConstruct = true;

                    // ３．表示前にFormオブジェクト作成
                    if (myForm == null)
                    {
                        myForm = new ReportForm();
                    }
                    else
                    {
                        // A hidden form is disposed and replaced rather than reused; a visible one
                        // is kept and updated in place by Disp_Quake.
                        if (myForm.Visible == false)
                        {
                            closeForm();
                            myForm = new ReportForm();
                        }
                    }

                    // When the Tab setting is on, a Tab keystroke is sent to the active window and
                    // waited on before the popup is shown.
                    if(Util.setting.sendTabKeycode == true)
                    {
                        System.Windows.Forms.SendKeys.SendWait("{TAB}");
                    }
                    // Show comes before Disp_Quake, so the form is already visible when it
                    // receives the report.
                    myForm.Show();
                    myForm.Disp_Quake(q);
                    // From here the next report is checked as a follow-up of this one, and
                    // blnConstruct is cleared now that display has finished.
                    blnBeforeFlg = true;
                    blnConstruct = false;

                    if (q.alert == true)
                    {
                        // ソフトの動作説明のためにログ表示
                        Util.log.WriteLog(7, "地震表示: " + "ポップアップ表示しました（警報状態） 猶予秒数=" + q.diff);
                    }
                    else
                    {
                        // ソフトの動作説明のためにログ表示
                        Util.log.WriteLog(8, "地震表示: " + "ポップアップ表示しました（予報状態） 猶予秒数=" + q.diff);
                    }
                }

                return 0;
            }
            catch (Exception e)
            {
                Util.log.WriteLog("showQuake: " + e.ToString());
                // Any failure is logged and reported as -99.
                return -99;
            }
        }

        // 地震キャンセル表示
        private static int showCancel(argQuake q)
        {
            // Returns 21 when there is no form or the cancel names a different quake, 0 after
            // cancelling, and -99 on an exception.
            int retCode = 21;

            try
            {
                // status ５．常駐中のフォームに渡して処理する
                if (myForm == null) return retCode;

                // 変数に対象地震がセットされていれば
                if (myForm.strPopupingQuakeID == q.ID)
                {
                    // The form's own ID field is compared, not pPopupingQuakeID, so a hidden form
                    // that still holds the ID is cancelled too. After a successful cancel,
                    // blnBeforeFlg is cleared so the next report is shown without the follow-up
                    // comparison.
                    myForm.cancelQuake(q.ID);

                    // ソフトの動作説明のためにログ表示
                    Util.log.WriteLog(9, "地震表示: " + "キャンセル報を受信したのでカウントを中断しました（ 地震ID=" + q.ID + "(" + q.No + ") ）");
                }
                else
                {
                    // ソフトの動作説明のためにログ表示
                    Util.log.WriteLog(10, "地震表示: " + "キャンセル不可、地震ＩＤ相違　表示中ＩＤ=" + myForm.strPopupingQuakeID);
                    return retCode;
                }

                // キャンセルした場合は続報判断用メモリの値を破棄
                blnBeforeFlg = false;
                return 0;
            }
            catch (Exception e)
            {
                Util.log.WriteLog("showCancel: " + e.ToString());
                return -99;
            }
        }



        // 地震訓練表示
        private static int showTraining(argQuake q)
        {
            // Returns 31 when a real quake countdown is on screen, 0 after starting a drill, and
            // -99 on an exception. A visible form whose ID is "traning", or one with no countdown,
            // is closed rather than blocking the drill.
            int retCode = 31;
            try
            {
                // 一度でも作成してたら
                if (myForm != null)
                {
                    // 画面表示中だったら
                    if (myForm.Visible == true)
                    {
                        // 地震報表示中だったら表示しない
                        if (myForm.dblQuakeStime > 0 && myForm.strPopupingQuakeID != string.Empty && myForm.strPopupingQuakeID != "traning")
                        {
                            // ソフトの動作説明のためにログ表示
                            Util.log.WriteLog(12, "地震表示: " + "訓練表示不可、地震表示中 ＩＤ=" + myForm.strPopupingQuakeID);
                            return retCode;
                        }

                        // それ以外だったら生成した画面を消す
                        closeForm();
                    }
                    else
                    {
                        // 画面がなければ、再生成
                        closeForm();
                    }
                }

                // With no report or a zero stime, a synthetic drill quake is built from the
                // training settings, with 1 added to the configured latitude and 2 to the
                // longitude for the epicentre. Example: a setting of 35.0/139.0 gives epicentre
                // 36.0/141.0 and observer 35.0/139.0. Otherwise the caller's report is used as
                // given.
                argQuake chkQ = new argQuake();
                if (q == null || q.stime == 0)
                {
                    // 画面生成
                    chkQ.dataReleaseDate = System.DateTime.Now;
                    chkQ.eDate = System.DateTime.Now;

                    // データ用の訓練用画面表示
                    // 猶予秒数
                    chkQ.stime = Util.setting.trainingSecond;
                    // マグニチュード
                    chkQ.magnitude = 0;
                    // 予測震度データ
                    chkQ.seis = Util.setting.trainingIntensity;
                    // 震源（マグニチュード）緯度
                    chkQ.eLat = Util.setting.lat + 1;
                    // 震源（マグニチュード）経度
                    chkQ.eLon = Util.setting.lon + 2;
                    // 観測点、震度計測地点
                    chkQ.cLat = Util.setting.lat;
                    chkQ.cLon = Util.setting.lon;
                }
                else
                {
                    // 外部からセットされればそれを使用
                    chkQ = q;
                }

                // 初期化
                myForm = new ReportForm();

                // オブジェクト生成
                myForm.setTraining(chkQ);

                // ソフトの動作説明のためにログ表示
                Util.log.WriteLog(11, "地震表示: " + "訓練表示しました。");

                // この変数は参考用のバッファメモリだから銭湯SET
                blnBeforeFlg = false;
                // A drill ends follow-up tracking, so the next real report is never compared with
                // a drill. The form is built fresh and given the report through setTraining; this
                // path makes no Show call of its own.
                return 0;
            }
            catch (Exception e)
            {
                Util.log.WriteLog("showTraining: " + e.ToString());
                return -99;
            }
        }

        // 地震過去地震表示
        private static int showHistory(argQuake q)
        {
            // Returns 41 when a real quake countdown is visible, 0 once the past quake is
            // displayed, and -99 on an exception.
            int retCode = 41;
            try
            {
                // 既に作成されていたら表示不可
                if (myForm != null)
                {
                    // A visible form with no countdown, or one running a drill, is reused as it
                    // is; only a hidden form is disposed and rebuilt.
                    if (myForm.Visible == true)
                    {
                        if (myForm.dblQuakeStime > 0 && myForm.strPopupingQuakeID != string.Empty && myForm.strPopupingQuakeID != "traning")
                        {
                            // ソフトの動作説明のためにログ表示
                            Util.log.WriteLog(13, "地震表示: " + "過去地震表示不可、地震表示中 ＩＤ=" + myForm.strPopupingQuakeID);
                            return retCode;
                        }
                    }
                    else
                    {
                        // 画面以外なら削除
                        closeForm();

                        // フォーム作成
                        myForm = new ReportForm();
                    }
                }
                else
                {
                    // フォーム作成
                    myForm = new ReportForm();
                }

                if (Util.setting.sendTabKeycode == true)
                {
                    System.Windows.Forms.SendKeys.SendWait("{TAB}");
                }
                myForm.Show();
                myForm.Disp_History(q);

                // ソフトの動作説明のためにログ表示
                Util.log.WriteLog(14, "地震表示: " + "過去の地震を表示しました");
                return 0;
            }
            catch (Exception e)
            {
                Util.log.WriteLog("showHistory: " + e.ToString());
                return -99;
            }
        }

        //--------------------------------------
        //
        // 各Popup呼出元からの公開処理
        //
        //--------------------------------------

        // 画面削除
        private static void closeForm()
        {
            // Closes, disposes and drops the shared form, then forces a garbage collection.
            // Exceptions are swallowed so that callers always continue.
            try
            {
                if (myForm != null)
                {
                    myForm.Close();
                    myForm.Dispose();
                    GC.Collect();
                }
                myForm = null;
            }
            catch (Exception)
            {
            }

        }

        // ジャンプ機能からの呼出
        public void removeForm()
        {
            // Public entry that lets outside code dismiss the popup; the next display then creates
            // a new form.
            closeForm();
        }

        //--------------------------------------------------
        // 常駐フォームにアクセス可能か
        //--------------------------------------------------

        private static bool IsPopuping()
        {
            // Counts as showing only when the form exists and its Visible property is true; an
            // exception while checking counts as not showing.
            bool retb = false;
            try
            {
                if (myForm != null)
                {
                    // 表示中
                    if (myForm.Visible == true)
                    {
                        retb = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return retb;
        }
    }

    // ＳＴ用　　戻り値が無いため、セットし忘れに注意
    public class argQuake
    {
        ////////////////////////////
        /// 送信用の情報
        ////////////////////////////

        // 電文発表時刻
        public DateTime dataReleaseDate;
        // 地震ID
        public string ID;
        // 地震No
        public int No;
        // 合成処理コード
        public string nn;
        // 震源地発生時刻
        public DateTime eDate;
        // 猶予秒数（+は発表、一は発生まで）
        public TimeSpan diff;

        // 震源地緯度
        public double eLat;
        // 震源地経度
        public double eLon;
        // 震度測定点緯度
        public double cLat;
        // 震度測定点経度
        public double cLon;

        // 予測震度
        public double seis;
        // 震度測定点でのＰ波主要動到来予測秒数
        public double ptime;
        // 震度測定点でのＳ波主要動到来予測秒数
        public double stime;
        // マグニチュード
        public double magnitude;
        // 震源の深さ
        public int depth;
        // 概算震源決定点数  0:表示しない、   警報経験時データ   1以上:３項目に到達１回でポップアップ表示  2:３項目に到達２回でポップアップ表示
        public int eRKn1;
        // 概算震源決定時震度  0:表示しない、  警報経験時データ   1以上:３項目に到達１回でポップアップ表示  2:３項目に到達２回でポップアップ表示
        public int eRKn2;
        // 概算震源マグニチュード  0:表示しない、警報経験時データ   必ず表示する
        public int eRKn3;
        // 最大 P 波振幅（マイクロメートル）
        public double amp;
        /// <summary>
        /// When true, showQuake shows the report even if it meets neither the magnitude nor the
        /// intensity setting, and logs it as an alert.
        /// </summary>
        public bool alert;


        // コンストラクター
        public argQuake()
        {
        }
        /// <summary>
        /// The copy constructor is built on set, so both stay in step with the field list.
        /// </summary>
        public argQuake(argQuake q)
        {
            // データ入替
            set(q);
        }

        // セッター
        public void set(argQuake q)
        {
            // Copies every field one by one; strings are shared by reference, which is harmless
            // because they are immutable. A field added to the class needs a line here too, or
            // copies will keep its default.
            dataReleaseDate = q.dataReleaseDate;
            ID = q.ID;
            No = q.No;
            nn = q.nn;
            eDate = q.eDate;
            diff = q.diff;
            eLat = q.eLat;
            eLon = q.eLon;
            cLat = q.cLat;
            cLon = q.cLon;
            seis = q.seis;
            ptime = q.ptime;
            stime = q.stime;
            magnitude = q.magnitude;
            depth = q.depth;
            eRKn1 = q.eRKn1;
            eRKn2 = q.eRKn2;
            eRKn3 = q.eRKn3;
            amp = q.amp;
            alert = q.alert;
        }

        // データ印刷用
        public override string ToString()
        {
            // Single-line dump for logs. Depth, an int, is printed with one decimal (10 becomes
            // 10.0), and nn, diff, amp and alert are left out.
            return "dataReleaseDate=" + dataReleaseDate + "," + "ID=" + ID + "(" + No + ")," + "eDate=" + eDate + "," + "elat/lon=" + eLat + "/" + eLon + "," + "magnitude=" + magnitude.ToString("f1") + "," + "depth=" + depth.ToString("f1") + "," + "eRKn1=" + eRKn1 + "," + "eRKn2=" + eRKn2 + "," + "eRKn3=" + eRKn3 + "," + "cLat/Lon=" + cLat + "/" + cLon + "," + "seis=" + seis + "," + "ptime=" + ptime + "," + "stime=" + stime;
        }

        /// <summary>
        /// Same fields and order as ToString under Japanese labels, with eRKn1 to eRKn3 labelled as
        /// accuracy flags for epicentre, depth and magnitude.
        /// </summary>
        public string ToStringJapanese()
        {
            return "電文発表時刻=" + dataReleaseDate + "," + "地震ID=" + ID + "(" + No + ")," + "地震発生時刻=" + eDate + "," + "震源地緯度/経度=" + eLat + "/" + eLon + "," + "マグニチュード=" + magnitude.ToString("f1") + "," + "震源の深さ=" + depth.ToString("f1") + "," + "震央の確からしさフラグ=" + eRKn1 + "," + "震源の深さの確からしさフラグ=" + eRKn2 + "," + "マグニチュードの確からしさフラグ=" + eRKn3 + "," + "観測地緯度/経度=" + cLat + "/" + cLon + "," + "震度=" + seis + "," + "P波到達秒数=" + ptime + "," + "S波到達秒数=" + stime;
        }

    }
}
