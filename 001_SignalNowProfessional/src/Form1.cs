/*
 * Runs a tray-resident client that keeps one line-based TCP session to a relay server, either
 * directly or through an HTTP proxy after a CONNECT handshake. A background receiver thread reads
 * incoming lines and sets shared state: intAliveFlg, blnQuakeOnFlg and quakeCurrent. timer1 then
 * picks that state up on the UI thread every 100 ms. For quakes it runs the native forecast in
 * setQuake, updates a five-entry history and shows a form through gwViewIf. timerForKeepalive
 * calls connectCheck once a minute; that method probes with "99" and reconnects whenever
 * intConnectStatus is 0, and the same tick also counts down the daily version check and notice
 * request. axSoftDenchi is registered at startup and checked hourly. Either check can set
 * blnDoExitAppFlg, and applicationExit tears everything down.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using AxUCXLib;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using SNPROLibrary;
using System.Text;
using System.Text.RegularExpressions;
using System.Media;

namespace SignalNowProfessional {
    public partial class Form1 : Form {
        // ソフト電池の製品コード（発行された値を設定する）
        private const int SODN_TOTAL_CODE = 0;

        /// <summary>
        /// Every display goes through this Gateway, with a code for each case: "EE" for a
        /// recalculated real quake, "EC" for server-sent "10" data, "EX" for a scheduled training
        /// run and "EH" for a history entry.
        /// </summary>
        private Gateway gwViewIf;
        /// <summary>
        /// A single argQuake is reused for every showForm call. setViewDllArgs overwrites all of
        /// its fields before each display, so the receiver thread and the UI thread both write to
        /// this one object.
        /// </summary>
        private argQuake argqTgtData;
        /// <summary>
        /// This is the loop condition of receive. reconnectToServer, applicationExit and the
        /// failed-probe path in connectToServer clear it before aborting the thread.
        /// </summary>
        private volatile bool blnReciverThreadRunFlg;
        private Thread threadReciver;
        /// <summary>
        /// client, stream, clientReader and clientWriter are created together in connectToServer.
        /// They are closed in the order reader, writer, stream, client by reconnectToServer and
        /// applicationExit.
        /// </summary>
        private TcpClient client;
        private NetworkStream stream;
        private StreamReader clientReader;
        private StreamWriter clientWriter;
        private Thread threadLotTempFilesDeleter;
        /// <summary>
        /// Set to true as the first step of applicationExit and never cleared afterwards.
        /// </summary>
        public volatile bool blnAppExitModeFlg;
        /// <summary>
        /// The receiver thread sets this after copying "00" data into quakeCurrent. timer1_Tick
        /// clears it and calls setQuake, so the native calculation and the display run on the UI
        /// thread.
        /// </summary>
        private volatile bool blnQuakeOnFlg;
        /// <summary>
        /// Only setTraining assigns this, as the training origin time plus trainingSecond.
        /// </summary>
        private DateTime dateQuakeArrivalTime;
        /// <summary>
        /// Both counters count keepalive ticks, one per minute. They start at 0 and 5, so the
        /// version check runs on the first connected tick and the notice request on the fifth.
        /// After that each is reset to 1440, which is one day.
        /// </summary>
        private int intVersionCheckIntervalCount;
        private int intSneInformationCheckIntervalCount;
        /// <summary>
        /// Counts timer1 ticks of 100 ms. Work is scheduled on multiples of 5, 10, 300, 36000 and
        /// 864000 ticks.
        /// </summary>
        private int tick;
        private int tick5;
        private int tickDay;
        /// <summary>
        /// 0 means disconnected and 1 means connected. Only connectToServer sets 1, and only after
        /// the server has answered a "99" probe.
        /// </summary>
        public volatile int intConnectStatus;
        /// <summary>
        /// Set to 1 just before "99" is sent. The receiver sets it back to 0 on any "99", "01" or
        /// "02" line, and the waiting loops poll it.
        /// </summary>
        private volatile int intAliveFlg;
        /// <summary>
        /// Set to 1 whenever quake data arrives. The next sendKeep call then decrements it and
        /// reports success without sending anything.
        /// </summary>
        private volatile int intKeepAliveSkipTimes;
        /// <summary>
        /// Makes a run of consecutive socket failures log only once. A successful socket connection
        /// resets it.
        /// </summary>
        private volatile bool blnSocketErrLogWritedFlg;
        /// <summary>
        /// Holds the return value of Initialize20 and later of Terminate. A nonzero value at
        /// startup leads to exit.
        /// </summary>
        private int intSdRes;
        /// <summary>
        /// Static so the flag survives outside the instance. timer1 polls it once a second and
        /// calls applicationExit(false) when it is set.
        /// </summary>
        private static bool blnDoExitAppFlg;

        /// <summary>
        /// Built as "PRO-" plus Util.getConnectSerialID() on each connect, and sent in the "93"
        /// login line and in log text.
        /// </summary>
        private string strMySerialID = "";
        private Log log = Util.log;  // ログクラス
        public volatile string strCancelQuakeID = ""; // 取消を取消す仕組みとして、取消した場合、取消したIDを記憶する。
        /// <summary>
        /// One mutable Quake shared by the receiver thread, setQuake, setTraining and the history
        /// click handler. Each of these overwrites it with set() or by direct assignment.
        /// </summary>
        private Quake quakeCurrent = new Quake();
        /// <summary>
        /// When non-empty, the tray tooltip notes a newer version, unless a training reservation
        /// takes priority.
        /// </summary>
        public volatile string strNewVersionInfo = "";
        /// <summary>
        /// Ordered oldest first. setQuake trims it to at most five entries, and Util.loadQuakes and
        /// Util.saveQuakes read and write it.
        /// </summary>
        private List<Quake> history = new List<Quake>();

        /// <summary>
        /// server and port are used for the direct connection, and as the CONNECT target when a
        /// proxy is in use. port goes through int.Parse on every attempt.
        /// </summary>
        private string server = "alert-relay.example";
        private string port = "443";

        /// <summary>
        /// Fixed five slots. Slot 0 shows the newest history entry, and each click handler finds
        /// its slot by reference comparison.
        /// </summary>
        private ToolStripMenuItem[] toolmenuarrHistoryButtons = new ToolStripMenuItem[5];

        /// <summary>
        /// Startup runs in a fixed order. If axSoftDenchi fails to register, the constructor only
        /// sets blnDoExitAppFlg and continues; the real exit happens on a later one-second tick of
        /// timer1. The first connectToServer runs synchronously here, so construction can block for
        /// about twelve seconds when the server does not answer. History is loaded before
        /// setHistory fills the menu.
        /// </summary>
        public Form1() {
            InitializeComponent();

            // Windowsシャットダウンイベントハンドラ追加
            SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

            // メニューボタンを配列に登録しておく
            toolmenuarrHistoryButtons[0] = historyToolStripMenuItem01;
            toolmenuarrHistoryButtons[1] = historyToolStripMenuItem02;
            toolmenuarrHistoryButtons[2] = historyToolStripMenuItem03;
            toolmenuarrHistoryButtons[3] = historyToolStripMenuItem04;
            toolmenuarrHistoryButtons[4] = historyToolStripMenuItem05;

            // 強制終了フラグをオフに設定
            blnDoExitAppFlg = false;

            // ソフト電池を利用登録する
            intSdRes = axSoftDenchi.Initialize20(
                Util.TITLE,
                Util.getSodnID(),
                SODN_TOTAL_CODE,
                0);

            // Any nonzero result counts as failure. The constructor still finishes so that timer1
            // can run applicationExit cleanly.
            if (intSdRes != 0)
            {
                MessageBox.Show(
                    "ソフト電池マネージャーへの接続に失敗しました。" +
                    "\n" +
                    "ソフト電池関連アプリケーションが正しくインストールされているか確認して下さい。\n" +
                    "（※「ソフト電池」はパルティオソフト株式会社の登録商標です）",
                    "エラー - SignalNow Professional",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);

                // 強制終了フラグをオンに設定
                blnDoExitAppFlg = true;
            }

            // イベントをキャッチ
            System.Windows.Forms.Application.DoEvents();

            // アプリケーション終了モードのフラグをオフに設定
            blnAppExitModeFlg = false;

            // オブジェクトのインスタンスを作成
            gwViewIf = new Gateway();
            argqTgtData = new argQuake();


            // keepaliveを止める
            timerForKeepalive.Enabled = false;

            // ネットワークの状態が変化したときに発生するイベントハンドラを追加
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

            // ログ通知
            log.WriteLog("情報: SignalNow Professional (" + Util.VERSION + ") [" + Mode.getMode(Util.MODE) + "] 起動");

            // SystemEvents_SessionEnding is static and reaches this instance only through
            // Util.form1, so this assignment connects the shutdown path to the form.
            Util.form1 = this;

            // ログをクリアしておく
            Util.logClear();

            // バルーン通知（初期処理中）
            notifyIcon1.BalloonTipTitle = Util.TITLE;
            // Each balloon asks for a 5000 ms display. The "done" balloon shown a few lines later
            // replaces this one once initial connect has returned.
            notifyIcon1.BalloonTipText = "初期処理中・・・";
            notifyIcon1.ShowBalloonTip(5000);

            // サーバー接続開始
            if (Util.MODE <= Mode.DEBUG)
            {
                // エラー無視モードでの動作は絶対にしない
                connectToServer();
            }

            // バージョン情報チェックの初期化
            intVersionCheckIntervalCount = 0;

            // リアルタイム地震情報取得の初期化
            intSneInformationCheckIntervalCount = 5;

            // keepaliveタイマー動作周期設定
            timerForKeepalive.Interval = 60000;
            // keepaliveタイマー動作開始
            timerForKeepalive.Enabled = true;

            // バルーン通知（初期処理完了）
            notifyIcon1.BalloonTipTitle = Util.TITLE;
            notifyIcon1.BalloonTipText = "初期処理完了。準備できました。";
            notifyIcon1.ShowBalloonTip(5000);

            // タイトルバーに設定
            this.Text = Util.TITLE;

            // 履歴をファイルから読込む
            history = Util.loadQuakes();
            // 履歴を表示
            setHistory();

            // 自動ログインの状態を設定
            toolStripMenuItem4.Checked = Util.AUTO;

            // 画面非表示
            this.Visible = false;
        }

        /// <summary>
        /// Only a loss of network changes state, by marking the session disconnected. Regaining the
        /// network just logs; reconnection waits for the next keepalive tick, where connectCheck
        /// sees status 0.
        /// </summary>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            try
            {
                if (e.IsAvailable)
                {
                    log.WriteLog("情報: ＯＳのネットワークが有効になりました");
                    // 何もしない（何もしないとタイトルアイコンは赤のままから、タイマー制御で緑になるまで待つ）
                }
                else
                {
                    log.WriteLog("情報: ＯＳのネットワークが無効になりました");

                    // 切断状態を切断にする
                    setStatusIsDiscennected();
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("NetworkChange_NetworkAvailabilityChanged: " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when the server answered or when this probe was skipped. It returns false
        /// when the OS network is down, when no reply cleared intAliveFlg within the wait, or on an
        /// exception. connectCheck treats false as a lost connection.
        /// </summary>
        private bool sendKeep()
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    // OSのネットワークが無効の場合は送信しない
                    return false;
                }

                // ログ書き飛ばし防止の為。confirm送信しない仕組み
                if (intKeepAliveSkipTimes > 0)
                {
                    intKeepAliveSkipTimes--;
                    if (intKeepAliveSkipTimes <= 0)
                    {
                        intKeepAliveSkipTimes = 0;
                    }

                    // 送信したことにしておく
                    return true;
                }

                // 生存確認送信部
                int i = 0;

                // 生存フラグを設定
                intAliveFlg = 1;

                // 送信
                send("99\n");

                // Unlike the loop in connectToServer, this one always waits the full 10 seconds
                // (100 × 100 ms). DoEvents keeps timer1 and the menus responsive while it waits.
                for (i = 0; i < 100; i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                // Still 1 means the receiver saw no "99", "01" or "02" line during the wait.
                if (intAliveFlg == 1)
                {
                    // サーバーから応答が無かったと判断
                    return false;
                }

                // 成功時
                return true;
            }
            catch (Exception ex)
            {
                log.WriteLog("sendKeep: " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Runs only when Util.MODE is DEBUG or lower. The two status checks are separate ifs, not
        /// an if and else. A failed probe sets status 0, so the second check reconnects in the same
        /// call. For example: connected, then the probe times out, then the status is 0, then
        /// reconnectToServer runs immediately.
        /// </summary>
        private void connectCheck()
        {
            try
            {
                // エラー無視モードでの動作は絶対にしない
                if (Util.MODE <= Mode.DEBUG)
                {
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        // OSのネットワークは有効である
                        if (intConnectStatus == 1)
                        {
                            // サーバーとの通信は正常である
                            if (!sendKeep())
                            {
                                // keepaliveが戻ってこない場合 切断状態にする
                                setStatusIsDiscennected();
                            }

                            // この間にサーバーから応答が無くなることもあるので鵜呑みにしない
                        }

                        // This is also reached right after a failed sendKeep above, because
                        // setStatusIsDiscennected has just set the status to 0.
                        if (intConnectStatus == 0)
                        {
                            // サーバーに一度も接続していない（又は切断している）場合 接続開始

                            // サーバーに接続する
                            reconnectToServer();
                        }
                    }
                    else
                    {
                        // OSのネットワークは無効
                        if (intConnectStatus == 1)
                        {
                            // 切断状態を切断にする
                            setStatusIsDiscennected();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("connectCheck: " + ex.ToString());
            }
        }

        /// <summary>
        /// タスクトレイアイコンの状態を設定する
        /// </summary>
        private void setNotify()
        {
            // Runs every second from timer1, so any exception here is only logged and the next
            // tick tries again.
            try
            {
                // 通信状態フラグに応じたタスクトレイアイコンを定義
                if (Util.MODE == Mode.TRIAL)
                {
                    // In trial mode the icon is left as it is and the tooltip does not show
                    // connection state.
                    notifyIcon1.Text =  Util.TITLE + "\n" +
                                        "v" + Util.VERSION + "\n" +
                                        "試用中";
                }
                else
                {
                    Icon icon;
                    String errText = "";
                    // Green and "監視中" only when intConnectStatus is exactly 1. Any other value
                    // shows red and "切断中".
                    if (intConnectStatus == 1)
                    {
                        errText = "地震監視中";
                        icon = SignalNowProfessional.Properties.Resources.snp_baseicon_green;
                    }
                    else
                    {
                        errText = "切断中";
                        icon = SignalNowProfessional.Properties.Resources.snp_baseicon_red;
                    }
                    notifyIcon1.Icon = icon;
                    notifyIcon1.Text = Util.TITLE + "\n" +
                                         "v" + Util.VERSION + "\n" +
                                        errText;
                }
                // 　訓練動作設定がされている場合、【訓練動作予約中※】に表示パターン（訓練表示優先）
                if (Util.setting.trainingCk == true)
                {
                    notifyIcon1.Text += "\n" +
                                        "※訓練動作予約中";
                }
                else
                {
                if (strNewVersionInfo != "")
                    {
                        notifyIcon1.Text += "\n" +
                                            "※新しいバージョンが有ります" ;
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("setNotify: " + ex.ToString());
            }
        }

        // サーバー再接続開始
        public void reconnectToServer()
        {
            // Teardown and connect are separate steps. Even if closing something throws, the
            // exception is logged only in DEBUG and connectToServer is still called.
            try
            {
                // 接続されている場合一度切断する
                if (threadReciver != null)
                {
                    // The run flag is cleared before Abort, so the receive loop condition also
                    // ends the thread.
                    blnReciverThreadRunFlg = false;
                    threadReciver.Abort();
                    threadReciver = null;
                }
                // Each object is closed and then set to null, so the following connect starts from
                // empty fields.
                if (clientReader != null)
                {
                    clientReader.Close();
                    clientReader.Dispose();
                    clientReader = null;
                }
                if (clientWriter != null)
                {
                    clientWriter.Close();
                    clientWriter.Dispose();
                    clientWriter = null;
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
            }
            catch (Exception ex)
            {
                if (Util.MODE == Mode.DEBUG)
                {
                    log.WriteLog("[DEBUG]reconnectToServer: " + ex.ToString());
                }
            }

            // サーバー接続開始
            connectToServer();
        }

        // サーバーに接続する
        public bool connectToServer()
        {
            // Sets intConnectStatus to 0 first, so every failed or aborted attempt leaves the
            // session marked disconnected. The steps run in order: open the socket, optionally do
            // the proxy CONNECT, start the receiver, send the "93" login, then send a "99" probe.
            // Only an answered probe returns true and sets the status to 1.
            try
            {
                //Proxyモードの際はIEからProxy設定を引き継ぎを行う

                int i = 0;

                // サーバーとの接続状態
                intConnectStatus = 0;

                // ソケット接続オブジェクトを生成する
                try {
                    // The proxy is used only when it is enabled, its name is non-empty and its
                    // port matches ^[0-9]{0,5}$. An empty port also matches, and int.Parse then
                    // throws, which the catch below treats as a failed socket connection.
                    if (Util.setting.useProxyServer && Util.setting.proxyServerName.Length > 0 && Regex.IsMatch(Util.setting.proxyServerPort, "^[0-9]{0,5}$"))
                    {
                        client = new TcpClient(Util.setting.proxyServerName, int.Parse(Util.setting.proxyServerPort));
                    } else
                    {
                        client = new TcpClient(server, int.Parse(port));
                    }
                } catch (Exception) {
                    // Only the first failure in a run is logged, because blnSocketErrLogWritedFlg
                    // stays true until a connection succeeds.
                    if (blnSocketErrLogWritedFlg == false) {
                        log.WriteLog("情報: サーバーにソケット接続できませんでした。");
                    }
                    blnSocketErrLogWritedFlg = true;
                    client = null;
                    return false;
                }

                // ソケット接続できなかったら戻ってくる。
                if (client.Connected == false) {
                    if (blnSocketErrLogWritedFlg == false) {
                        log.WriteLog("情報: サーバーにソケット接続できませんでした。");
                    }
                    blnSocketErrLogWritedFlg = true;
                    client.Close();
                    client = null;
                    return false;
                }
                // A socket connected, so the next failure will be logged again.
                blnSocketErrLogWritedFlg = false;

                strMySerialID = "PRO-" + Util.getConnectSerialID();

                // ソケット通信ストリームの生成
                stream = client.GetStream();
                // The reader decodes with Encoding.Default. The writer uses UTF-8 without a byte
                // order mark, so no BOM bytes are sent before the first command.
                clientReader = new StreamReader(stream, Encoding.Default);
                clientWriter = new StreamWriter(stream, new UTF8Encoding(false));
                // AutoFlush pushes each write to the network at once. The receiver and the probe
                // loops depend on this, because they wait for replies to lines they have just
                // sent.
                clientWriter.AutoFlush = true;

                // ログ通知
                log.WriteLog("情報: サーバーへ接続開始しました。（Server=" + client.Client.RemoteEndPoint.ToString() + "）");

                //ProxyサーバーとのやりとりでCONNECTコマンド問題が発生する
                if (Util.setting.useProxyServer && Util.setting.proxyServerName.Length > 0 && Regex.IsMatch(Util.setting.proxyServerPort, "^[0-9]{0,5}$"))
                {
                    // Proxy認証が無い場合ここだけ
                    String onetime = "CONNECT " + server + ":" + port + " HTTP/1.0" + "\r\n";
                    // Proxy認証が有る場合はここも実行

                    // Proxy認証が BASIC の時は Authorization指定
                    if (Util.setting.proxyAuthorizeType == "BASIC")
                    {
                        // Basic proxy credentials are "user:password" encoded with
                        // Encoding.Default and then Base64.
                        System.Text.Encoding enc = System.Text.Encoding.Default;
                        string pw = System.Convert.ToBase64String(enc.GetBytes(Util.setting.proxyAuthorizeUser + ":" + Util.setting.proxyAuthorizePassword));

                        onetime += "Proxy-Authorization: Basic " + pw + "\r\n";
                    }

                    // The blank line ends the request headers, and the proxy answers only after
                    // it.
                    onetime += "\r\n";
                    // The CONNECT reply is read here, synchronously and before the receiver thread
                    // starts. Otherwise receive would consume the proxy's status line and headers
                    // as data lines.
                    sendCommand(onetime);
                    bool retFlg = receiveResponse();
                    if (retFlg == false)
                    {
                        // A refused CONNECT returns with the socket objects still assigned. The
                        // next reconnectToServer closes them before trying again.
                        return false;
                    }
                }

                // サーバーから受信する処理のスレッドを起動する
                blnReciverThreadRunFlg = true;
                // The receiver must be running before the login and probe are sent, so that the
                // "99" reply is read and clears intAliveFlg.
                threadReciver = new Thread(receive);
                threadReciver.Start();


                // 1秒待つ
                for (i = 0; i < 10; i++)
                {
                    // Waits one second (10 × 100 ms) and pumps messages before sending the login.
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }

                // サーバーに接続した通知を送信
                send("93:" + strMySerialID + ":" + Util.setting.areaCode + "\n");

                // 1秒待つ
                for (i = 0; i < 10; i++)
                {
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }

                // 生存フラグを設定
                intAliveFlg = 1;

                // 送信
                send("99\n");

                // 応答が無いまま時間が経過したら切断する
                for (i = 0; i < 100; i++)
                {
                    // Polls every 100 ms for up to 10 seconds and stops as soon as the receiver
                    // clears intAliveFlg.
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();

                    // 応答が返却されたら抜ける
                    if (intAliveFlg == 0)
                    {                        
                        break;
                    }
                    
                }


                // 生存フラグが立ったままであれば、サーバーとの通信異常
                if (intAliveFlg == 1)
                {
                    // No reply to the probe, so the receiver thread is stopped and the client is
                    // closed. The status stays 0.
                    log.WriteLog("情報: サーバーから応答がありませんでした。（CODE=" + strMySerialID + "," + Util.setting.areaCode + "）");
                    
                    blnReciverThreadRunFlg = false;
                    threadReciver.Abort();
                    threadReciver = null;
                    client.Close();
                    client = null;

                    return false;
                }

                // サーバーとの接続成功
                intConnectStatus = 1;
                log.WriteLog("情報: サーバーとの通信を開始しました。（CODE=" + strMySerialID + "," + Util.setting.areaCode + "）");
                return true;
            }
            catch (Exception ex)
            {
                log.WriteLog("connectToServer: " + ex.ToString());
                return false;
            }
        }

        // サーバーにデータを送信する
        private void send(string message)
        {
            // Writes only when stream.CanWrite. With no connection, stream is null and the
            // exception is caught, so send does nothing and logs only in DEBUG.
            try
            {
                if (stream.CanWrite)
                {
                    // 送信
                    clientWriter.WriteLine(message);

                    if (Util.MODE == Mode.DEBUG)
                    {
                        log.WriteLog("[DEBUG]send: " + message);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Util.MODE == Mode.DEBUG)
                {
                    log.WriteLog("[DEBUG]send: " + ex.ToString());
                }
            }
        }

        // サーバーに生のコマンドを送信する
        private void sendCommand(string cmd)
        {
            // Uses Write rather than WriteLine, because the CONNECT text already carries its own
            // CRLF line endings. Failures are logged in every mode.
            try
            {
                if (stream.CanWrite)
                {
                    // 送信
                    clientWriter.Write(cmd);

                    if (Util.MODE == Mode.DEBUG)
                    {
                        // 認証情報はログに出力しない
                        log.WriteLog("[DEBUG]sendCommand: " + Regex.Replace(cmd, "Proxy-Authorization:[^\r\n]*", "Proxy-Authorization: ****"));
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("sendCommand: " + ex.ToString());
            }
        }

        // サーバーからのCONNECTレスポンスのステータスコードを返却
        // 200: OK
        // それ以外: NG
        private bool receiveResponse()
        {
            // Returns true only for status 200. It returns false when the first line is missing or
            // has no second field, and when the stream ends inside the headers. For example,
            // "HTTP/1.0 200 Connection established" splits on spaces to give "200". A non-numeric
            // code makes int.Parse throw, and the catch in connectToServer handles it.
            bool rev = true;

            string line;
            int length = 0;
            string[] splitLine = null;

            // CONNECTのレスポンス
            line = clientReader.ReadLine();
            if (line == null)
            {
                log.WriteLog("情報: receiveResponse: CONNECTコマンドのレスポンスがnull");
                return false;
            }

            if (Util.MODE == Mode.DEBUG)
            {
                log.WriteLog("[DEBUG]receiveResponse: Received response [" + line + "]");
            }

            splitLine = line.Split(' ');
            if (splitLine.Length < 2)
            {
                log.WriteLog("情報: receiveResponse: 不正なCONNECTコマンドのレスポンス: " + line);
                return false;
            }

            int statusCode = int.Parse(splitLine[1].Trim());
            if (statusCode != 200)
            {
                rev = false;
            }

            // レスポンスヘッダをすべて読み飛ばす
            for (; ;)
            {
                line = clientReader.ReadLine();
                if (line == null)
                {
                    log.WriteLog("情報: receiveResponse: CONNECTコマンドのレスポンスヘッダがnull");
                    return false;
                }

                // 空行はヘッダ終端
                if (line.Length <= 0)
                {
                    break;
                }

                if (Util.MODE == Mode.DEBUG)
                {
                    log.WriteLog("[DEBUG]receiveResponse: Header [" + line + "]");
                }

                // Content-Length ヘッダの値は返却
                if (line.StartsWith("Content-Length"))
                {
                    // "Content-Length: 15" splits on ':' into " 15", and after trimming gives
                    // length 15.
                    splitLine = line.Split(':');
                    if (splitLine.Length >= 2)
                    {
                        length = int.Parse(splitLine[1].Trim());
                    }
                }
            }

            if (length > 0)
            {
                // 本文は固定長のバッファで分割して読み飛ばす
                char[] buffer = new char[Math.Min(length, 4096)];
                StringBuilder body = new StringBuilder();
                int remaining = length;
                while (remaining > 0)
                {
                    int read = clientReader.Read(buffer, 0, Math.Min(remaining, buffer.Length));
                    if (read <= 0)
                    {
                        break;
                    }
                    if (Util.MODE == Mode.DEBUG)
                    {
                        // Body text is kept only in DEBUG mode, for the log line below.
                        body.Append(buffer, 0, read);
                    }
                    remaining -= read;
                }

                if (Util.MODE == Mode.DEBUG)
                {
                    log.WriteLog("[DEBUG]receiveResponse: Body [" + body.ToString() + "]");
                }
            }
            return rev;
        }

        // サーバーから受信した内容に応じて処理を実行する
        private void receive()
        {
            // Runs on threadReciver until blnReciverThreadRunFlg is cleared. Any exception,
            // including one from Abort or from a closed stream, ends the thread and is logged only
            // in DEBUG.
            try
            {
                while (blnReciverThreadRunFlg)
                {
                    // CPU負荷軽減対策
                    Thread.Sleep(100);

                    if (stream.CanRead)
                    {
                        string strMyDataLine = clientReader.ReadLine();
                        // Lines that are null or shorter than two characters are ignored. The
                        // first two characters choose the action.
                        if (strMyDataLine != null && strMyDataLine.Length >= 2)
                        {
                            if (Util.MODE == Mode.DEBUG)
                            {
                                log.WriteLog("[DEBUG]Receive: " + strMyDataLine);
                            }

                            if (strMyDataLine.Substring(0, 2) == "99")
                            {
                                // 応答確認
                                intAliveFlg = 0;

                            }
                            else if (strMyDataLine.Substring(0, 2) == "81")
                            {
                                // 【リアルタイム地震情報】
                                if (strMyDataLine.Length >= 3)
                                {
                                    // Only the form "81:text" is used. For example, "81:abc"
                                    // passes "abc" to viewSnproInformation.
                                    if (strMyDataLine.Substring(2, 1) == ":")
                                    {
                                        viewSnproInformation(strMyDataLine.Substring(3));
                                    }
                                }
                            }
                            else if (strMyDataLine.Substring(0, 2) == "01" ||
                                     strMyDataLine.Substring(0, 2) == "02")
                            {
                                // 生存確認を解除する。
                                intAliveFlg = 0;
                                // keepalive直後のログ書き飛ばし防止
                                // 1回のkeepaliveはスキップ
                                intKeepAliveSkipTimes = 1;

                                // 地震情報
                                log.WriteLog("データ受信: " + strMyDataLine);

                                // Quake data lines also count as a sign of life and cause the next
                                // keepalive to be skipped, as set just above.
                                Quake cq = Util.parseData(strMyDataLine);

                                // A null parse result is dropped. When nn is "00", the data is
                                // copied into quakeCurrent and left for timer1 to process. When nn
                                // is "10", it is shown at once from this thread with code "EC" and
                                // no native calculation. Any other value is logged above and
                                // otherwise ignored.
                                if (cq != null)
                                {
                                    // 情報種別＝通常の速報
                                    if (cq.nn == "00")
                                    {
                                        quakeCurrent.set(cq);
                                        blnQuakeOnFlg = true;
                                    } // 訓練のためのデータモード
                                    else if (cq.nn == "10")
                                    {
                                        // 強制設定込
                                        setViewDllArgs(argqTgtData, cq);
                                        // 地震情報表示（訓練用）
                                        gwViewIf.showForm("EC", "0", argqTgtData);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Util.MODE == Mode.DEBUG)
                {
                    log.WriteLog("[DEBUG]receive: " + ex.ToString());
                }
            }
        }

        // 履歴メニューのボタンの表示
        private void setHistory()
        {
            // Fills the slots from newest to oldest. For example, with history [A, B, C], j starts
            // at 2: slot 0 shows C, slot 1 shows B, slot 2 shows A, and slots 3 and 4 show "--".
            int i = 0;
            int j = 0;

            try
            {
                j = history.Count - 1;

                for (i = 0; i < toolmenuarrHistoryButtons.Length; i++)
                {
                    if (j >= 0)
                    {
                        toolmenuarrHistoryButtons[i].Text = "" + history[j].eDate;
                    }
                    else
                    {
                        // "--" also marks an empty slot for historyToolStripMenuItem_Click, which
                        // ignores clicks on it.
                        toolmenuarrHistoryButtons[i].Text = "--";
                    }

                    j--;
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("setHistory: " + ex.ToString());
            }
        }

        ////MidGet部分のコード

        // 周期と最大速度
        [DllImport("eqFunction.dll")]
        private static extern int calcForecast(
            double eLat,    // 震源緯度
            double eLon,    // 震源経度
            int eDep,       // 震源深さ
            double eMag,    // 地震の規模（M）
            double cLat,    // 表示地点緯度
            double cLon,    // 表示地点経度
            double cAmp,    // 160kineでscaledされた振幅
            ref double seis,    // この地点での計測震度
            ref double ptime,   // この地点でのP波到着予測時間
            ref double stime);  // この地点でのS波到着予測時間

        // 周期と最大速度（64ビット版）
        [DllImport("eqFunction_x64.dll", EntryPoint = "calcForecast_x64")]
        private static extern int calcForecast_x64(
            double eLat,    // 震源緯度
            double eLon,    // 震源経度
            int eDep,       // 震源深さ
            double eMag,    // 地震の規模（M）
            double cLat,    // 表示地点緯度
            double cLon,    // 表示地点経度
            double cAmp,    // 160kineでscaledされた振幅
            ref double seis,    // この地点での計測震度
            ref double ptime,   // この地点でのP波到着予測時間
            ref double stime);  // この地点でのS波到着予測時間


        // MidGetで現在の地震情報を再計算する
        private void setQuake()
        {
            // Chooses the native entry point by pointer size: 8 bytes means a 64-bit process and
            // the _x64 export. The call writes seis, ptime and stime straight into quakeCurrent
            // through ref. A result of 0 means success, and other codes are only logged.
            try
            {
                int rev = 0;
                //MidGet部分のコード
                if (IntPtr.Size == 8) {
                    rev = calcForecast_x64(
                        quakeCurrent.eLat,  // 震源緯度
                        quakeCurrent.eLon,  // 震源経度
                        quakeCurrent.depth, // 震源深さ
                        quakeCurrent.magnitude,     // 地震の規模（M）
                        quakeCurrent.cLat,      // 表示地点緯度
                        quakeCurrent.cLon,      // 表示地点経度
                        quakeCurrent.amp,   // 振幅
                        ref quakeCurrent.seis,  // この地点での計測震度
                        ref quakeCurrent.ptime, // この地点でのP波到着予測時間
                        ref quakeCurrent.stime  // この地点でのS波到着予測時間
                    );
                } else {

                    rev = calcForecast(
                        quakeCurrent.eLat,  // 震源緯度
                        quakeCurrent.eLon,  // 震源経度
                        quakeCurrent.depth, // 震源深さ
                        quakeCurrent.magnitude,     // 地震の規模（M）
                        quakeCurrent.cLat,      // 表示地点緯度
                        quakeCurrent.cLon,      // 表示地点経度
                        quakeCurrent.amp,   // 振幅
                        ref quakeCurrent.seis,  // この地点での計測震度
                        ref quakeCurrent.ptime, // この地点でのP波到着予測時間
                        ref quakeCurrent.stime  // この地点でのS波到着予測時間
                    );
                }

                // Every result is logged together with the quake text, the successful one
                // included.
                switch (rev)
                {
                    case 0:
                        log.WriteLog("地震情報: 計算結果=正常," + quakeCurrent.ToStringJapanese());
                        break;
                    case 1:
                        // For code 1, a depth of 150 or more gets its own message. Any other
                        // code-1 case gets the generic out-of-range message.
                        if (quakeCurrent.depth >= 150)
                        {
                            log.WriteLog("地震情報: 計算結果=震源データが計算範囲外（震源の深さが150km以上）," + quakeCurrent.ToStringJapanese());
                        }
                        else
                        {
                            log.WriteLog("地震情報: 計算結果=震源データが計算範囲外," + quakeCurrent.ToStringJapanese());
                        }
                        break;
                    case 2:
                        log.WriteLog("地震情報: 計算結果=震央距離異常," + quakeCurrent.ToStringJapanese());
                        break;
                    case 3:
                        log.WriteLog("地震情報: 計算結果=断層最短距離異常," + quakeCurrent.ToStringJapanese());
                        break;
                    case 4:
                        log.WriteLog("地震情報: 計算結果=基盤基準(S波速度 600m/s)における最大速度異常," + quakeCurrent.ToStringJapanese());
                        break;
                    default:
                        log.WriteLog("地震情報: 計算結果=（不明 CODE=" + rev.ToString() + "）," + quakeCurrent.ToStringJapanese());
                        break;
                }

                // Any nonzero result stops here, so nothing is displayed and the history is left
                // unchanged.
                if (rev != 0)
                {
                    // ログだけ出力して終了する
                    return;
                }

                // 履歴処理
                if (quakeCurrent.isFinalInfo)
                {
                    // Only entries flagged isFinalInfo go into the history. The oldest are removed
                    // from index 0 until five remain; for example, a sixth entry pushes out the
                    // first. The menu is refreshed and the list is then saved.
                    history.Add(new Quake(quakeCurrent));
                    // 履歴は最大で5件だけ保存する
                    while (history.Count() > 5)
                    {
                        history.RemoveAt(0);
                    }
                    // 履歴を表示
                    setHistory();
                    // 履歴をファイルに保存
                    Util.saveQuakes(history);
                }


                // 受信した速報データの現在の地震情報に対して計算を処理しなおした結果を表示する
                // 強制設定込
                setViewDllArgs(argqTgtData, quakeCurrent);

                // 本物の地震情報表示
                gwViewIf.showForm("EE", "0", argqTgtData);
            }
            catch (Exception ex)
            {
                log.WriteLog("setQuake: " + ex.ToString());
            }
        }

        // 訓練モードでのした場合の地震情報用改良版
        private void setTraining()
        {
            // Builds a synthetic quake at the configured location and skips the native
            // calculation. Origin and release times are set to now, with stime = trainingSecond,
            // seis = trainingIntensity and magnitude 0. The epicentre is placed at lat+1 and
            // lon+2. For example, a trainingSecond of 10 gives dateQuakeArrivalTime equal to the
            // origin time plus 10 s.
            try
            {
                // 現在の日時を地震発生時刻に設定設定する
                quakeCurrent.dataReleaseDate = DateTime.Now;
                quakeCurrent.eDate = DateTime.Now;
                quakeCurrent.stime = Util.setting.trainingSecond;
                quakeCurrent.magnitude = 0;
                quakeCurrent.seis = Util.setting.trainingIntensity;

                // 予測震度計用訓練動作とは異なる
                quakeCurrent.eLat = Util.setting.lat + 1; //ダミー
                quakeCurrent.eLon = Util.setting.lon + 2; //ダミー
                quakeCurrent.cLat = Util.setting.lat;
                quakeCurrent.cLon = Util.setting.lon;

                // 地震が発生したと判断する
                dateQuakeArrivalTime = quakeCurrent.eDate.AddSeconds(quakeCurrent.stime);
                quakeCurrent.set(quakeCurrent);
                setViewDllArgs(argqTgtData, quakeCurrent);


                    // 訓練動作を行う
                    // 地震情報表示（訓練用の振幅0)
                    gwViewIf.showForm("EX", "0", argqTgtData);
                
                
            }
            catch (Exception ex)
            {
                log.WriteLog("setTraining: " + ex.ToString());
            }
        }

        // コンテキストメニュー設定
        public void setMenu()
        {
            // unSetMenu removes the tray menu while the version or settings form is open. This
            // method puts the same strip back.
            try
            {
                notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            }
            catch (Exception ex)
            {
                log.WriteLog("setMenu: " + ex.ToString());
            }
        }

        // コンテキストメニュー取消し
        public void unSetMenu()
        {
            try
            {
                notifyIcon1.ContextMenuStrip = null;
            }
            catch (Exception ex)
            {
                log.WriteLog("unSetMenu: " + ex.ToString());
            }
        }

        // 定期処理（100ミリ秒毎）
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 has no interval set, so it uses the WinForms default of 100 ms. The tick
            // count then drives half-second, one-second, 30-second, hourly and daily work.
            try
            {
                // カウンタのあふれ防止
                if (tick >= 2147040000)
                {
                    // 2147040000 equals 864000 × 2485, and is also a multiple of 36000 and 300.
                    // Resetting here keeps every modulo schedule aligned while staying below
                    // int.MaxValue.
                    tick = 0;
                }
                if (tick5 >= 2147040000)
                {
                    tick5 = 0;
                }

                tick++;

                // 0.5秒毎
                if (tick % 5 == 0)
                {
                    // Every 5 ticks (0.5 s) a due training reservation is checked.
                    tick5++;

                    // 訓練動作の予約時刻になったら訓練動作を行う
                    if (Util.setting.trainingCk && Util.setting.schejuleDate <= DateTime.Now)
                    {
                        // The reservation is cleared in the settings form, in the settings and on
                        // disk before training starts, so it fires only once.
                        Util.noticeForm.trainingCk.Checked = false;
                        Util.setting.trainingCk = false;
                        Util.saveSetting();
                        setTraining();
                    }
                }

                // 1秒毎
                if (tick % 10 == 0)
                {
                    // タスクトレイアイコンの状態を設定
                    setNotify();
                    System.Windows.Forms.Application.DoEvents();

                    // 強制終了フラグがオンの場合は終了する
                    if (blnDoExitAppFlg)
                    {
                        // Checked once a second. The startup failure and the expiry check in
                        // checkSodnRest both end up here.
                        applicationExit(false);
                        return;
                    }
                }

                // 30秒毎
                if (tick % 300 == 0)
                {
                    // Every 300 ticks (30 s) a new temp-file cleanup thread is started.
                    cleanLogTmpFiles();
                }

                // 1時間毎
                if (tick % 36000 == 0)
                {
                    // Every 36000 ticks (one hour) the remaining use of axSoftDenchi is checked.
                    checkSodnRest();
                }

                // 1日毎
                if (tick % 864000 == 0)
                {
                    tickDay++;
                }

                // 地震情報を受信していれば処理する
                if (blnQuakeOnFlg)
                {
                    // The flag is cleared before setQuake runs. A quake that arrives meanwhile
                    // sets it again and is handled on the next tick.
                    blnQuakeOnFlg = false;
                    setQuake();
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("timer1_Tick: " + ex.ToString());
            }
        }

        /// <summary>
        /// Only stops the chime. The close is never cancelled, even when stopping the chime throws.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // チャイムを止める
                Util.snChimeStop();
            }
            catch (Exception ex)
            {
                e.Cancel = false;
                log.WriteLog("Main_FormClosing: " + ex.ToString());
            }
        }

        // アプリケーション終了処理
        public void applicationExit(bool blnKillModeFlg)
        {
            // Teardown runs in a fixed order: set the exit flag, stop the receiver and close the
            // socket objects, close any shown form, call Terminate, write the final log line, then
            // dispose the log. Each earlier step swallows its own exceptions, so a failure does
            // not stop later steps. No logging is possible after log.Dispose.
            try
            {
                // アプリケーション終了モードのフラグをオンに設定
                blnAppExitModeFlg = true;

                // サーバーから切断する
                if (threadReciver != null)
                {
                    // Same sequence as reconnectToServer: the flag is cleared before Abort, then
                    // the reader, writer, stream and client are closed in that order.
                    blnReciverThreadRunFlg = false;
                    threadReciver.Abort();
                    threadReciver = null;
                }
                if (clientReader != null)
                {
                    clientReader.Close();
                    clientReader.Dispose();
                    clientReader = null;
                }
                if (clientWriter != null)
                {
                    clientWriter.Close();
                    clientWriter.Dispose();
                    clientWriter = null;
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
            }
            catch (Exception)
            {
                // 何もしない
            }

            try
            {
                // 表示中の画面を閉じる
                if (gwViewIf != null)
                {
                    gwViewIf.removeForm();
                }
            }
            catch
            {
                // 何もしない
            }

            try
            {
                // ソフト電池の利用を終了する
                intSdRes = axSoftDenchi.Terminate();
            }
            catch
            {
                // 何もしない
            }

            // ログ通知
            if (blnKillModeFlg)
            {
                log.WriteLog("情報: SignalNow Professional [" + Mode.getMode(Util.MODE) + "] 終了（シャットダウン）");
            }
            else
            {
                log.WriteLog("情報: SignalNow Professional [" + Mode.getMode(Util.MODE) + "] 終了（通常終了）");
            }
            // Disposed last among the logging steps, so both end messages are written first.
            log.Dispose();

            // The tray icon is hidden explicitly so it does not remain in the notification area
            // after exit.
            notifyIcon1.Visible = false;
            Util.versionForm.Dispose();
            Util.noticeForm.Dispose();
            // adForm is checked for null, while versionForm and noticeForm are disposed without a
            // check.
            if (Util.adForm != null)
            {
                Util.adForm.Dispose();
            }

            // Windowsシャットダウンイベントハンドラ削除
            SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);

            // The shutdown path ends the process at once. The normal path asks the message loop to
            // exit.
            if (blnKillModeFlg)
            {
                Environment.Exit(0);
                return;
            }
            System.Windows.Forms.Application.Exit();
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Normal exit from the menu, so the log records "通常終了".
            applicationExit(false);
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tray menu is removed while the version form is shown.
            Util.versionForm.Visible = true;
            unSetMenu();
        }

        private void exportLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writing the exported log file is left to the Log class.
            log.ExportLogFile();
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            // 表示中の画面を前面に出す
            if (Util.versionForm.Visible)
            {
                // If both forms are visible, the version form is brought forward and the settings
                // form is left as it is.
                Util.versionForm.Activate();
                return;
            }
            if (Util.noticeForm.Visible)
            {
                Util.noticeForm.Activate();
            }
        }

        private void noticeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the version item: show the form and remove the tray menu.
            Util.noticeForm.Visible = true;
            unSetMenu();
        }

        // 履歴メニューのボタン押下時、その地震情報を表示する
        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finds the clicked slot by comparing sender by reference with the stored slots, and
            // ignores anything that is not one of them or that shows "--".
            int intButtonIndex = -1;
            int intHistoryIndex = -1;
            int i = 0;

            try
            {
                intButtonIndex = -1;
                for (i = 0; i < toolmenuarrHistoryButtons.Length; i++)
                {
                    if (toolmenuarrHistoryButtons[i] == sender)
                    {
                        intButtonIndex = i;
                        break;
                    }
                }

                if (intButtonIndex == -1)
                {
                    return;
                }

                if (toolmenuarrHistoryButtons[intButtonIndex].Text == "--")
                {
                    return;
                }

                // 新しい順に表示しているので、履歴の位置に変換する
                intHistoryIndex = history.Count - 1 - intButtonIndex;
                // Slot 0 is the newest entry, so the history index is Count−1−slot. With five
                // entries, slot 0 maps to index 4; with two entries, slot 1 maps to index 0. The
                // entry is copied into quakeCurrent and shown with "EH" without recalculation.
                if (intHistoryIndex < 0 || intHistoryIndex >= history.Count)
                {
                    return;
                }

                Quake q = history[intHistoryIndex];
                quakeCurrent.set(q);
                setViewDllArgs(argqTgtData, q);
                // 地震情報表示（履歴）
                gwViewIf.showForm("EH", "0", argqTgtData);
            }
            catch (Exception ex)
            {
                log.WriteLog("historyToolStripMenuItem_Click: " + ex.ToString());
            }
        }

        // 自動ログインの切替え
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Toggles the check mark and Util.AUTO together, then saves the new value.
            Util.AUTO = toolStripMenuItem4.Checked = !toolStripMenuItem4.Checked;
            Util.saveAuto();
        }

        // keepaliveタイマー（1分毎）
        private void timerForKeepalive_Tick(object sender, EventArgs e)
        {
            // The skip state is read before connectCheck, because sendKeep decrements it. With a
            // value of 1, this minute's countdowns do not advance.
            bool blnNotSkipped = false;

            // keepaliveをスキップしない回かどうか
            blnNotSkipped = intKeepAliveSkipTimes <= 0;

            // 接続確認
            connectCheck();

            // The countdowns advance only while connected, so time spent disconnected delays both
            // the version check and the notice request.
            if (intConnectStatus == 1)
            {
                if (blnNotSkipped)
                {
                    // バージョン情報チェック（1日毎）
                    intVersionCheckIntervalCount--;
                    if (intVersionCheckIntervalCount <= 0)
                    {
                        // 1440 one-minute ticks make one day between version checks.
                        intVersionCheckIntervalCount = 1440;
                        getNewVersionInfo();
                    }

                    // リアルタイム地震情報取得（1日毎）
                    intSneInformationCheckIntervalCount--;
                    if (intSneInformationCheckIntervalCount <= 0)
                    {
                        // The request is only sent here. Its reply comes back later as an "81:"
                        // line in receive.
                        intSneInformationCheckIntervalCount = 1440;
                        requestSnproInformation();
                    }
                }
            }
        }

        // 切断状態にする
        private void setStatusIsDiscennected()
        {
            // Logs only on a change from connected. It changes only the flag; the socket stays
            // open until reconnectToServer closes it.
            if (intConnectStatus != 0)
            {
                log.WriteLog("情報: サーバーから切断しました。");
            }
            intConnectStatus = 0;
        }

        // Windowsシャットダウン時
        private static void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Runs through the static handler. applicationExit(true) itself ends with
            // Environment.Exit, so the following line is reached only if that call returns.
            e.Cancel = false;
            Util.form1.applicationExit(true);
            Environment.Exit(0);
        }

        // 新しいバージョンが公開されているか確認する
        private void getNewVersionInfo()
        {
            int i;
            bool blnIsNewer = false;
            string strVersion = "";

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://www.vendor-site.example/snpro_version_info.txt");

                // Proxyモードの際はProxyを設定する
                if (Util.setting.useProxyServer && Util.setting.proxyServerName.Length > 0 && Regex.IsMatch(Util.setting.proxyServerPort, "^[0-9]{0,5}$"))
                {
                    WebProxy proxy = new WebProxy("http://" + Util.setting.proxyServerName + ":" + Util.setting.proxyServerPort);

                    // Proxy認証が BASIC の時は認証情報を指定
                    if (Util.setting.proxyAuthorizeType == "BASIC")
                    {
                        // Proxy credentials are attached only for the BASIC type, matching the
                        // header built for the CONNECT request.
                        proxy.Credentials = new NetworkCredential(Util.setting.proxyAuthorizeUser, Util.setting.proxyAuthorizePassword);
                    }
                    req.Proxy = proxy;
                }

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream st = res.GetResponseStream();
                StreamReader sr = new StreamReader(st);
                strVersion = sr.ReadToEnd();
                sr.Close();
                st.Close();

                // バージョン番号を取り出す
                MatchCollection mc = Regex.Matches(strVersion, "snproVersion=[0-9]*[\\.][0-9]*[\\.][0-9]*[\\.][0-9]*", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (mc.Count > 0)
                {
                    strVersion = mc[0].Value;
                    strVersion = strVersion.Substring(13);
                }
                else
                {
                    strVersion = "";
                    return;
                }

                // 現在のバージョンと比較する
                string strCurrentVersion = System.Windows.Forms.Application.ProductVersion;
                string[] arrNewVersion = strVersion.Split('.');
                string[] arrCurrentVersion = strCurrentVersion.Split('.');

                blnIsNewer = false;
                for (i = 0; i < 4; i++)
                {
                    if (int.Parse(arrNewVersion[i]) > int.Parse(arrCurrentVersion[i]))
                    {
                        blnIsNewer = true;
                        break;
                    }
                    if (int.Parse(arrNewVersion[i]) < int.Parse(arrCurrentVersion[i]))
                    {
                        blnIsNewer = false;
                        break;
                    }
                }

                // A newer version is stored for the tooltip and announced once by balloon.
                if (blnIsNewer)
                {
                    strNewVersionInfo = strVersion;
                    notifyIcon1.BalloonTipTitle = Util.TITLE;
                    notifyIcon1.BalloonTipText = "新しいバージョン " + strNewVersionInfo + " が公開されています。\n公式サイトから取得し、バージョンアップして下さい。";
                    notifyIcon1.ShowBalloonTip(5000);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("getNewVersionInfo: " + ex.ToString());
            }
        }

        // リアルタイム地震情報をサーバーに要求する
        public void requestSnproInformation()
        {
            try
            {
                // Sends "81". The reply is handled asynchronously by the receiver, which calls
                // viewSnproInformation.
                send("81\n");
            }
            catch (Exception ex)
            {
                log.WriteLog("requestSnproInformation: " + ex.ToString());
            }
        }

        // リアルタイム地震情報を表示する
        public void viewSnproInformation(string strInfo)
        {
            // Empty or whitespace-only text is ignored. Text equal to the last shown notice in
            // Util.SNProViewdInfoData is also ignored, so the same notice received twice produces
            // one balloon.
            try
            {
                if (strInfo.Length <= 0)
                {
                    return;
                }

                strInfo = strInfo.Trim();
                if (strInfo == "")
                {
                    return;
                }

                // 表示済みの情報は表示しない
                if (strInfo == Util.SNProViewdInfoData)
                {
                    return;
                }
                Util.SNProViewdInfoData = strInfo;

                notifyIcon1.BalloonTipTitle = Util.TITLE;
                notifyIcon1.BalloonTipText = "【お知らせ】\n" + strInfo;
                notifyIcon1.ShowBalloonTip(5000);
            }
            catch (Exception ex)
            {
                log.WriteLog("viewSnproInformation: " + ex.ToString());
            }
        }

        /// <summary>
        /// SNPROLibrary用のargQuakeクラスに地震情報を転記する（SNPRO動作専用）
        /// </summary>
        /// <param name="toQ">argQuakeクラス</param>
        /// <param name="fromQ">地震情報が転記された値が入ったQuakeクラス</param>
        private void setViewDllArgs(argQuake toQ, Quake fromQ)
        {
            // Every field of toQ is overwritten from fromQ, so no value from an earlier display
            // remains in the shared argQuake.
            toQ.dataReleaseDate = fromQ.dataReleaseDate;
            toQ.ID = fromQ.ID;
            toQ.No = fromQ.No;
            toQ.nn = fromQ.nn;
            toQ.eDate = fromQ.eDate;
            toQ.diff = fromQ.diff;
            toQ.eLat = fromQ.eLat;
            toQ.eLon = fromQ.eLon;
            toQ.cLat = fromQ.cLat;
            toQ.cLon = fromQ.cLon;
            toQ.seis = fromQ.seis;
            toQ.ptime = fromQ.ptime;
            toQ.stime = fromQ.stime;
            toQ.magnitude = fromQ.magnitude;
            toQ.depth = fromQ.depth;
            toQ.eRKn1 = fromQ.eRKn1;
            toQ.eRKn2 = fromQ.eRKn2;
            toQ.eRKn3 = fromQ.eRKn3;
            toQ.amp = fromQ.amp;
            toQ.alert = fromQ.alert;
        }

        // ログより古いTempを削除するスレッド
        public void cleanLogTmpFiles() {
            // Starts a new thread on every call without waiting for earlier ones, and ignores any
            // failure to start it.
            try {
                threadLotTempFilesDeleter = new System.Threading.Thread(Util.log.deleteTempFiles);
                threadLotTempFilesDeleter.Start();
            }
            catch {
                // 何かあっても、何もしない。通常動作行って問題無し
            }
        }

        // ソフト電池メーターのリソースチェック
        public void checkSodnRest() {
            // Returns at once if an exit is already pending. Use has run out only when the battery
            // type is not 1 and both the normal and trial counts are zero or less. In that case
            // the message is shown, the meter is opened and blnDoExitAppFlg is set, so timer1
            // exits within the next second. Exceptions are ignored.
            try {
                // エラーが発生している場合は動作中止（この後で終了処理を行うので、問題配慮は現在処理の走行を優先又は処理を抜けてOK）
                if (blnDoExitAppFlg) {
                    return;
                }

                // 正規品の電池でなく、残り回数と試用の残り回数が共に無い場合
                if (axSoftDenchi.GetBatteryType() != 1 &&
                    axSoftDenchi.QueryNormalRest() <= 0 &&
                    axSoftDenchi.QueryTrialRest() <= 0)
                {
                    log.WriteLog("情報: 有効期限が切れました。");

                    MessageBox.Show("★☆★ ！有効期限が切れました！ ★☆★\n" +
                                    "ソフト電池メーターから、購入を行って下さい。\n" +
                                    "SignalNow Professionalを終了します。）",
                                    "有効期限切れ - SignalNow Professional",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);

                    // ソフト電池メーターを開く
                    axSoftDenchi.OpenBatteryMeter();
                    
                    // 終了処理
                    blnDoExitAppFlg = true;
                }
            }
            catch {
                // 何かあっても、何もしない。通常動作行って問題無し
            }
        }
    }
}
