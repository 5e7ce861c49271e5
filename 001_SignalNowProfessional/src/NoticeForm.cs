/*
 * Backs the settings dialog. The constructor fills the choice lists, then either copies saved
 * values into the controls with getSetting or puts in defaults and pushes them into Util.setting
 * with setSetting. Set copies the controls back to Util.setting, saves, and may reconnect. Cancel
 * restores the controls from Util.setting, and closing by the user only hides the form so the same
 * instance is reused. The TextChanged and CheckedChanged handlers on location and proxy fields
 * raise blnDoReconnectFlg, which btnSet_Click reads and clears. Leave handlers check field formats
 * with regular expressions.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SignalNowProfessional
{
    public partial class NoticeForm : Form
    {
        private Log log = Util.log;
        /// <summary>
        /// Goes true whenever a location or proxy field changes, and tells btnSet_Click to
        /// reconnect to the server after saving.
        /// </summary>
        private bool blnDoReconnectFlg;
        const string URL_LOCATIONDATASITE_LINK = "http://www.quakedata.example/getlocationdata/";

        //コンストラクタ
        public NoticeForm()
        {
            InitializeComponent();
            try
            {
                // Cleared before loading because setting control texts below fires the TextChanged
                // handlers that raise this flag.
                blnDoReconnectFlg = false;

                linklblLocationDataSite.Text = "地盤増幅率取得ページ URL: " + URL_LOCATIONDATASITE_LINK;

                /////////////////////////////////
                //震源情報関係
                //初期化ここから
                if (Util.MODE == Mode.DEBUG)
                {
                    cmbMag.Items.Add("0");  //デバッグ用
                }
                // Items are added in array order, so a list index matches a position in
                // Util.MAGNITUDE or Util.INTENSITY. In DEBUG mode the extra item comes first in
                // cmbMag.
                foreach (string s in Util.MAGNITUDE)
                {
                    cmbMag.Items.Add(s);
                }
                foreach (string s in Util.INTENSITY)
                {
                    cmbIntensity.Items.Add(s);
                    traningIntensity.Items.Add(s);
                }
                // Needs Util.INTENSITY to hold at least four entries, or this assignment throws
                // and the catch below ends start-up.
                traningIntensity.SelectedIndex = 3; //震度３

                //
                /////////////////////////////////

                if (Util.loadSetting())
                { //設定ファイルを読めたら
                    // getSetting writes to NumericUpDown and TrackBar controls, which throw when a
                    // stored value is outside their range. For example, a chime duration of 25 is
                    // above the maximum of 20, and the catch below then marks the app as failed.
                    getSetting();
                    // Runs after getSetting so that enabled states follow the loaded proxy
                    // checkbox and authentication radio buttons.
                    controlProxySettingPanel();
                }
                else
                {

                    txtLat.Text = "35.686389";
                    txtLon.Text = "139.764928";
                    txtAreaCode.Text = "350";
                    txtAmp.Text = "2.979000";

                    cmbMag.SelectedIndex = Util.MAGNITUDE.Length - 1;
                    cmbIntensity.SelectedIndex = 3; //震度３

                    radioUsedDataAccuracyLv1.Checked = false;
                    radioUsedDataAccuracyLv2.Checked = true;

                    chkProxyUsed.Checked = false;
                    txtbProxyServer.Text = "";
                    txtbProxyPort.Text = "8080";
                    radioProxyAuthorNone.Checked = true;
                    radioProxyAuthorBasic.Checked = false;
                    txtbProxyUser.Text = "";
                    txtbProxyPassword.Text = "";
                    controlProxySettingPanel();

                    // Only copies the defaults into Util.setting. Nothing is saved to disk until
                    // btnSet_Click calls Util.saveSetting.
                    setSetting();
                    //すぐに設定を有効にしない。
                }

                // Cleared again because loading or defaulting the texts above has just raised the
                // flag, and that would force a reconnect on the first Set.
                blnDoReconnectFlg = false;
            }
            catch (Exception ex)
            {
                log.WriteLog("NoticeForm: " + ex.ToString());
                MessageBox.Show("起動処理で続行できないアプリケーションエラーが発生しました", Util.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Dispose();
                // The constructor cannot cancel creation, so it disposes the form and reports the
                // failure through Util.MODE for the caller to check.
                Util.MODE = Mode.ERROR;
                return;
            }
        }

        //設定の値をUtil.settingにセットする
        private void setSetting()
        {
            Util.setting.pref = "";
            Util.setting.city = "";
            Util.setting.areaCode = txtAreaCode.Text;
            // double.TryParse leaves 0 in the field when parsing fails. For example, a latitude
            // text of "abc" is stored as 0.0, and it uses the current culture's number format.
            double.TryParse(txtLat.Text, out Util.setting.lat);
            double.TryParse(txtLon.Text, out Util.setting.lon);
            double.TryParse(txtAmp.Text, out Util.setting.amp);

            double.TryParse(cmbMag.Text, out Util.setting.magnitude);
            // The text from each combo is converted with Util.ScaleToIntensity, so the stored
            // value is the converted form, not the displayed label.
            Util.setting.intensity = Util.ScaleToIntensity(cmbIntensity.Text);

            // Any state other than Lv1 checked is stored as level 2.
            if (radioUsedDataAccuracyLv1.Checked)
            {
                Util.setting.usedDataAccuracyLevel = 1;
            }
            else
            {
                Util.setting.usedDataAccuracyLevel = 2;
            }

            Util.setting.volumeLevel = trbarVolumeSetting.Value;
            // Casting from decimal drops any fractional part. The designer leaves DecimalPlaces at
            // 0, so whole numbers are expected here.
            Util.setting.chimeContinueSecond = (int)txtbChimeContinueSec.Value;
            Util.setting.sendTabKeycode = chkbSendTabEnable.Checked;

            Util.setting.trainingCk = trainingCk.Checked;
            Util.setting.trainingNow = radioNow.Checked;
            Util.setting.trainingSchejule = radioSche.Checked;
            Util.setting.trainingSecond = (int)traningSecond.Value;
            Util.setting.trainingIntensity = Util.ScaleToIntensity(traningIntensity.Text);

            Util.setting.useProxyServer = chkProxyUsed.Checked;
            Util.setting.proxyServerName = txtbProxyServer.Text;
            Util.setting.proxyServerPort = txtbProxyPort.Text;
            if (radioProxyAuthorNone.Checked)
            {   //認証なし
                Util.setting.proxyAuthorizeType = "NONE";
            }
            else if (radioProxyAuthorBasic.Checked)
            {   //ベーシック認証
                Util.setting.proxyAuthorizeType = "BASIC";
            }
            else
            {
                // Reached only when neither authentication radio is checked, and it falls back to
                // "NONE" so the stored type is always one of two strings.
                Util.setting.proxyAuthorizeType = "NONE";
            }
            Util.setting.proxyAuthorizeUser = txtbProxyUser.Text;
            Util.setting.proxyAuthorizePassword = txtbProxyPassword.Text;
        }

        //Util.settingの値を設定画面に移す
        private void getSetting()
        {
            txtAreaCode.Text = Util.setting.areaCode;
            // Concatenating with an empty string formats the double with the current culture's
            // default ToString.
            txtLat.Text = "" + Util.setting.lat;
            txtLon.Text = "" + Util.setting.lon;
            txtAmp.Text = "" + Util.setting.amp;

            // Formats with one decimal, so a stored 6 becomes "6.0". On a drop-down list, setting
            // Text selects the item with that exact text.
            cmbMag.Text = Util.setting.magnitude.ToString("f1");
            cmbIntensity.Text = Util.getScale(Util.setting.intensity);

            if (Util.setting.usedDataAccuracyLevel == 1)
            {
                // Checking one radio in groupBox6 unchecks the other automatically, so only one
                // assignment is needed.
                radioUsedDataAccuracyLv1.Checked = true;
            }
            else
            {
                radioUsedDataAccuracyLv2.Checked = true;
            }

            // Throws if volumeLevel is outside 0 to 100, the range of the track bar.
            trbarVolumeSetting.Value = Util.setting.volumeLevel;
            txtbChimeContinueSec.Value = Util.setting.chimeContinueSecond;
            chkbSendTabEnable.Checked = Util.setting.sendTabKeycode;

            trainingCk.Checked = Util.setting.trainingCk;
            // Both assignments are made. Since radioNow and radioSche share groupBox2, checking
            // one clears the other.
            radioNow.Checked = Util.setting.trainingNow;
            radioSche.Checked = Util.setting.trainingSchejule;
            // Uses the default maximum of 100 for this NumericUpDown; a larger stored value throws
            // here.
            traningSecond.Value = Util.setting.trainingSecond;
            traningIntensity.Text = Util.getScale(Util.setting.trainingIntensity);

            chkProxyUsed.Checked = Util.setting.useProxyServer;
            txtbProxyServer.Text = Util.setting.proxyServerName;
            txtbProxyPort.Text = Util.setting.proxyServerPort;
            // Any unknown type string falls through to the no-authentication radio.
            if (Util.setting.proxyAuthorizeType == "NONE")
            {   //認証なし
                radioProxyAuthorNone.Checked = true;
            }
            else if (Util.setting.proxyAuthorizeType == "BASIC")
            {   //ベーシック認証
                radioProxyAuthorBasic.Checked = true;
            }
            else
            {
                radioProxyAuthorNone.Checked = true;
            }
            txtbProxyUser.Text = Util.setting.proxyAuthorizeUser;
            txtbProxyPassword.Text = Util.setting.proxyAuthorizePassword;

        }

        //設定ボタン
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Stops a test chime that is still playing and resets the button caption so the dialog
            // does not leave the sound running.
            if (Util.isChimePlaying())
            {
                Util.snChimeStop();
                btnChimeTest.Text = "テスト再生";
            }
            setSetting();

            // The training start time is fixed at the moment of clicking: either now plus one
            // minute, or the picker value when "scheduled" is chosen. Util.trainingFlg is only set
            // here and is cleared by Cancel.
            if (trainingCk.Checked)
            {
                if (radioNow.Checked)
                    Util.setting.schejuleDate = DateTime.Now.AddMinutes(1);
                else
                    Util.setting.schejuleDate = dateTimePicker1.Value;
                Util.trainingFlg = true;
            }
            try
            {
                // The form is hidden before saving, so an exception from saving or reconnecting is
                // only logged while the dialog is already gone.
                this.Visible = false;
                Util.form1.setMenu();
                Util.saveSetting();

                if (blnDoReconnectFlg)
                {
                    log.WriteLog("情報: 地域設定を変更したのでサーバーに再接続します");
                    // The reconnect runs only when Util.MODE compares at or below Mode.DEBUG in
                    // the enum order.
                    if (Util.MODE <= Mode.DEBUG)
                    {
                        //再接続処理
                        Util.form1.reconnectToServer();
                    }
                }
                // Inside the try, so if saving throws, the flag stays raised and the next Set
                // tries the reconnect again.
                blnDoReconnectFlg = false;
            }
            catch (Exception ex)
            {
                log.WriteLog("btnSet_Click: " + ex.ToString());
            }
        }

        //キャンセルボタン
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (Util.isChimePlaying())
            {
                Util.snChimeStop();
                btnChimeTest.Text = "テスト再生";
            }
            // Discards edits by reloading every control from Util.setting, then refreshes the
            // proxy enabled states to match.
            getSetting();
            controlProxySettingPanel();
            Util.trainingFlg = false;
            this.Visible = false;
            Util.form1.setMenu();
        }

        //非表示ルーチン
        private void NoticeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Util.isChimePlaying())
            {
                Util.snChimeStop();
                btnChimeTest.Text = "テスト再生";
            }
            // Only a visible form closed by the user is kept alive and hidden. Other close
            // reasons, such as the application shutting down, let the close go ahead.
            if (this.Visible && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
                Util.form1.setMenu();
            }
        }

        //都道府県リストが変更されたら
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //訓練で実施の時刻を即時状態
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms while the timer is enabled, and keeps the picker at the current
            // time until the scheduled option is chosen. This means switching to "scheduled"
            // starts from the present moment.
            if (!radioSche.Checked)
            {
                dateTimePicker1.Value = DateTime.Now;
            }
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            // The No button is the default (Button2), so pressing Enter does not clear the log.
            if (MessageBox.Show("今までに蓄積されてたログを消去します。\n（消去する前に、一度ログを書き出しておくことをおすすめします。）\n\nログを消去して宜しいですか？", "ログ消去の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                log.rotate();
                log.WriteLog("情報: ログを消去しました");
                // A status line is written after rotating so the new log starts with the current
                // connection state. Only a status of 1 counts as monitoring.
                if (Util.form1.intConnectStatus == 1)
                {
                    log.WriteLog("情報: 地震監視中です");
                }
                else
                {
                    log.WriteLog("情報: 切断中です");
                }
            }
        }

        private void trbarVolumeSetting_Scroll(object sender, EventArgs e)
        {
            if (Util.isChimePlaying())
            {
                // Changes the volume live only while a chime is playing. Otherwise the track bar
                // value is used at the next test start or when saving.
                Util.player.volume = trbarVolumeSetting.Value;
            }
        }


        //ボイス再生テスト
        private void btnChimeTest_Click(object sender, EventArgs e)
        {
            // The button is disabled while the start or stop call runs and re-enabled afterward.
            // The caption shows the action the next click will take.
            btnChimeTest.Enabled = false;
            if (!Util.isChimePlaying())
            {
                Util.snChimeStart(trbarVolumeSetting.Value, true);
                btnChimeTest.Text = "停止";
            }
            else
            {
                Util.snChimeStop();
                btnChimeTest.Text = "テスト再生";
            }
            btnChimeTest.Enabled = true;
        }

        private void txtbProxyPassword_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void linklblLocationDataSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linklblLocationDataSite.LinkVisited = true;
            // Opens the address with Process.Start, which passes it to the system's default
            // handler for the link.
            System.Diagnostics.Process.Start(URL_LOCATIONDATASITE_LINK);
        }

        private void txtLat_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void txtLon_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void txtAreaCode_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void txtAmp_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void txtLat_Leave(object sender, EventArgs e)
        {
            // Requires one or two digits, a dot, and at least one more digit. For example, "35.68"
            // passes, while "35" and "135.0" fail. On failure focus goes back, but the text is
            // kept.
            if (!Regex.IsMatch(txtLat.Text, @"^[0-9]{1,2}\.[0-9]+$"))
            {
                MessageBox.Show("入力された値の書式が正しくありません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtLat.Focus();
            }
        }

        private void txtLon_Leave(object sender, EventArgs e)
        {
            // Requires a leading 1, two more digits and a fraction, so only values from 100 to 199
            // pass. For example, "139.76" passes and "99.5" fails.
            if (!Regex.IsMatch(txtLon.Text, @"^[1][0-9]{2}\.[0-9]+$"))
            {
                MessageBox.Show("入力された値の書式が正しくありません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtLon.Focus();
            }
        }

        private void txtAreaCode_Leave(object sender, EventArgs e)
        {
            // Requires exactly three digits: "350" passes, but "35" and "3500" fail.
            if (!Regex.IsMatch(txtAreaCode.Text, @"^[0-9]{3}$"))
            {
                MessageBox.Show("入力された値の書式が正しくありません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtAreaCode.Focus();
            }
        }

        private void txtAmp_Leave(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(txtAmp.Text, @"^[0-9]{1,2}\.[0-9]+$"))
            {
                MessageBox.Show("入力された値の書式が正しくありません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtAmp.Focus();
            }
        }

        private void txtbProxyPort_Leave(object sender, EventArgs e)
        {
            // Accepts zero to five digits, so an empty port passes, and "99999" passes although it
            // is above 65535.
            if (!Regex.IsMatch(txtbProxyPort.Text, @"^[0-9]{0,5}$"))
            {
                MessageBox.Show("入力された値の書式が正しくありません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtbProxyPort.Focus();
            }
        }

        private void chkProxyUsed_CheckedChanged(object sender, EventArgs e)
        {
            controlProxySettingPanel();
            blnDoReconnectFlg = true;
        }

        private void radioProxyAuthorNone_CheckedChanged(object sender, EventArgs e)
        {
            controlProxySettingPanel();
            blnDoReconnectFlg = true;
        }

        private void radioProxyAuthorBasic_CheckedChanged(object sender, EventArgs e)
        {
            controlProxySettingPanel();
            blnDoReconnectFlg = true;
        }

        /// <summary>
        /// Enables the server and port fields and the authentication choices only when the proxy
        /// checkbox is on. The user and password fields are enabled only when basic authentication
        /// is also selected. It must run after any code that changes these checkboxes.
        /// </summary>
        private void controlProxySettingPanel()
        {
            if (chkProxyUsed.Checked)
            {
                txtbProxyServer.Enabled = true;
                txtbProxyPort.Enabled = true;
                radioProxyAuthorNone.Enabled = true;
                radioProxyAuthorBasic.Enabled = true;
                if (radioProxyAuthorNone.Checked)
                {
                    txtbProxyUser.Enabled = false;
                    txtbProxyPassword.Enabled = false;
                }
                else
                {
                    txtbProxyUser.Enabled = true;
                    txtbProxyPassword.Enabled = true;
                }
            }
            else
            {
                txtbProxyServer.Enabled = false;
                txtbProxyPort.Enabled = false;
                radioProxyAuthorNone.Enabled = false;
                radioProxyAuthorBasic.Enabled = false;
                txtbProxyUser.Enabled = false;
                txtbProxyPassword.Enabled = false;
            }
        }

        private void txtbProxyServer_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void txtbProxyPort_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }

        private void txtbProxyUser_TextChanged(object sender, EventArgs e)
        {
            blnDoReconnectFlg = true;
        }
    }
}
