/*
 * Shows an alert window for an incoming quake report: two Mercator-projected maps, a fixed
 * overview and a scrollable larger one, each with markers for the quake point and the home point.
 * It also shows a countdown of whole seconds to arrival, magnitude and scale digits drawn as
 * images, and a translucent red circle that grows from the quake point toward home. Callers go
 * through Disp_Quake, Disp_History, setTraining and cancelQuake; the first three funnel into
 * Disp_QuakeStart, which resets the static CommonDisp state, starts or stops the chime through
 * Util, recomputes marker pixels and shows the form. A timer then recomputes the countdown, widens
 * the circle and stops the chime once the countdown and the post-arrival chime count both reach
 * zero. Marker pixels, circle radii and timing live in CommonDisp fields that the paint handlers
 * read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WindowsFormsApplication1;
using SNPROLibrary.Properties;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;

namespace SNPROLibrary
{
    /// <summary>
    /// Most drawing state is static in CommonDisp rather than in this instance, so the paint
    /// handlers and timer see whatever the latest Disp_QuakeStart computed.
    /// </summary>
    internal class ReportForm : Form
    {
        // *********************************************************
        // 緊急地震速報　警報表示
        // *********************************************************
        // 2011/09/09  緊急地震速報　仕様変更対応
        // *********************************************************
        // 外部共通変数
        // *********************************************************
        // 通常動作時
        public volatile string strPopupingQuakeID = "";
        // *********************************************************
        // 内部共通変数
        // *********************************************************
        // ログ処理
        private Log log = Util.log;
        // 地震速報受信情報
        private argQuake quakeCurrent = new argQuake();
        // 初期状態
        private argQuake quakeINI = new argQuake();
        // フォーム内共通変数
        public volatile bool blnFormShowingFlg = false;
        /// <summary>
        /// Set by cancelQuake; while it equals strPopupingQuakeID, the timer skips recomputing the
        /// countdown for that report.
        /// </summary>
        public volatile string strCancelQuakeID = "";
        /// <summary>
        /// True while this form owns a running chime; the timer's cleanup only stops the chime and
        /// hides the indicators while this is true.
        /// </summary>
        public volatile bool blnSoundPlayingFlg = true;
        /// <summary>
        /// Toggled by the sound button: false means the chime may sound, true means the user
        /// silenced it; MapDisp_Base resets it to false for each new report.
        /// </summary>
        public volatile bool blnAlarmStopFlg = false;
        /// <summary>
        /// Whole seconds left until arrival, never below zero after the timer or Disp_Quake clamps
        /// it; zero means arrived, cancelled or history.
        /// </summary>
        public double dblQuakeStime = 0d;
        /// <summary>
        /// Arrival instant, computed as eDate plus stime seconds; the countdown is always
        /// recomputed from this rather than decremented, so a missed tick does not drift.
        /// </summary>
        private DateTime dateQuakeArrivalTime;
        private TimeSpan timespanCalcTemp;
        /// <summary>
        /// Number of one-second ticks the chime keeps sounding after the countdown reaches zero;
        /// loaded from Util.setting.chimeContinueSecond in alarm mode.
        /// </summary>
        private int intChimeContinueCount = 0;
        /// <summary>
        /// Counts timer ticks; its remainders by 5 and 10 pick the half-second and one-second work.
        /// </summary>
        private int tick;
        /// <summary>
        /// Drag state for panning the large map: set on mouse down, cleared on mouse up, read on
        /// move.
        /// </summary>
        private bool bMouseDrag = false;
        private Point posStart;

        // マーク画像　共通描画
        private Font objEqOccurTimeViewFont = new Font("MS Gothic", 9, FontStyle.Bold);
        /// <summary>
        /// Fully opaque black used for the occurrence-time text in the title area.
        /// </summary>
        private Brush objEqOccurTimeViewBrush = new SolidBrush(Color.FromArgb(255, Color.Black));
        /// <summary>
        /// Top-left point in picTitleArea where the occurrence time or training label is drawn.
        /// </summary>
        private Point objEqOccurTimeViewPoint = new Point(47, 94);
        /// <summary>
        /// Scroll target for the large panel, the large-map quake pixel minus half the panel size
        /// so the quake lands in the centre.
        /// </summary>
        private Point PixPaneLU;
        /// <summary>
        /// Alpha 64 of 255 makes the circle a translucent red, so the map stays visible under it.
        /// </summary>
        private System.Drawing.Brush BrushKeiho = new SolidBrush(Color.FromArgb(64, Color.Red));


        /// <summary>
        /// Cursor loaded from an embedded resource stream and shown while the large map is being
        /// dragged.
        /// </summary>
        private Cursor MoveCur = new Cursor(new MemoryStream(Resources.hmove)); //カーソル形状変更



        /// <summary>
        /// ID of the report on screen; compared with "traning" in picTitleArea_Paint to choose
        /// between the occurrence time and the training label.
        /// </summary>
        private string strDispQuakeID = "";

        // フォーム部品
        private System.ComponentModel.IContainer components;
        private PictureBox picTitleArea;
        private Timer timer1;
        private PictureBox btnAlarmStop;
        private PictureBox picAlertSign;
        private Panel pnlLarge;
        private PictureBox picPosHome;
        private PictureBox picPosHomeL;
        private PictureBox picPosQuake;
        private PictureBox picPosQuakeL;
        private PictureBox picArivalBar;
        private PictureBox picLarge;
        private Panel pnlBase;
        private PictureBox picBase;
        private PictureBox btnZoomL;
        private PictureBox btnZoomB;
        private PictureBox picQuakeStime;
        private Label lblQuakeInfoItem;
        private Label lblQuakeInfoHed;
        private Label lblQuakeInfo;

        /// <summary>
        /// Builds the controls, resets every flag and counter, registers this instance in
        /// UtilDisp.RepForm, composes the maps and leaves the form hidden until disp is called.
        /// </summary>
        public ReportForm()
        {
            this.InitializeComponent();

            // Points at the empty initial report, so paint handlers have an object to read before
            // any report arrives.
            this.quakeCurrent = this.quakeINI;
            this.tick = 0;
            this.strPopupingQuakeID = "";
            this.strCancelQuakeID = "";
            this.strDispQuakeID = "";
            this.blnFormShowingFlg = false;
            this.blnSoundPlayingFlg = true;
            this.blnAlarmStopFlg = false;
            this.dblQuakeStime = 0d;
            this.intChimeContinueCount = 0;
            UtilDisp.RepForm = this;
            this.Text = Util.TITLE;
            // Must run after InitializeComponent because it fills the picture boxes and
            // repositions the panels created there.
            Make_ReportForm();
            this.Visible = false;

        }

        /// <summary>
        /// Switches between the overview (1) and the large map (2) by toggling panel and button
        /// visibility; both pairs sit at the same positions, so only one of each shows at a time.
        /// Any other value leaves the display unchanged.
        /// </summary>
        public void MapDisp(int MapKind)
        {
            try
            {
                switch (MapKind)
                {
                    case 1:
                        this.btnZoomB.Visible = false;
                        this.pnlBase.Visible = true;
                        this.btnZoomL.Visible = true;
                        this.pnlLarge.Visible = false;
                        break;
                    case 2:
                        this.btnZoomB.Visible = true;
                        this.pnlBase.Visible = false;
                        this.btnZoomL.Visible = false;
                        this.pnlLarge.Visible = true;
                        // Example: large quake pixel (1500, 900) and a 500 by 500 panel give a
                        // scroll target of (1250, 650), centring the quake mark.
                        PixPaneLU.X = CommonDisp.PixNamazuL.X - pnlLarge.Size.Width / 2;
                        PixPaneLU.Y = CommonDisp.PixNamazuL.Y - pnlLarge.Size.Height / 2;
                        // Setting AutoScrollPosition takes positive offsets even though reading it
                        // returns negatives; the drag handler relies on this asymmetry.
                        pnlLarge.AutoScrollPosition = new Point(PixPaneLU.X, PixPaneLU.Y);
                        this.picLarge.Refresh();
                        break;
                }
            }
            catch (Exception ex)
            {
                this.log.WriteLog("MapDisp: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Resets the view for a new report: overview map, fresh marker positions, sound button
        /// back to its first image and enabled, arrival indicators hidden until Disp_QuakeStart
        /// decides otherwise.
        /// </summary>
        public void MapDisp_Base()
        {
            try
            {
                MapDisp(1);
                MapDisp_QuakePos();
                btnAlarmStop.Image = Resources.bt_snd_tp1;
                btnAlarmStop.Visible = true;
                btnAlarmStop.Enabled = true;
                blnAlarmStopFlg = false;
                picArivalBar.Visible = false;
                picAlertSign.Visible = false;
            }
            catch (Exception ex)
            {
                this.log.WriteLog("MapDisp_Base: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Projects the home point (cLat/cLon) and the quake point (eLat/eLon) onto both maps,
        /// moves the four marker boxes there, and sets the circle's maximum radius to the pixel
        /// distance between the two points on each map.
        /// </summary>
        private void MapDisp_QuakePos()
        {
            try
            {
                //全国
                CommonDisp.PointHome.N = quakeCurrent.cLat;
                CommonDisp.PointHome.E = quakeCurrent.cLon;
                // An out-of-range coordinate comes back as pixel (0, 0), so its marker sits at the
                // map's top-left corner.
                CommonDisp.PixHome = Chg_BaseMapPixel(CommonDisp.PointHome);
                CommonMap.Disp_Mark2PicBox(picPosHome, CommonDisp.PixHome);

                CommonDisp.PixHomeL = Chg_LargMapPixel(CommonDisp.PointHome);
                CommonMap.Disp_Mark2PicBox(picPosHomeL, CommonDisp.PixHomeL);

                CommonDisp.PointNamazu.N = quakeCurrent.eLat;
                CommonDisp.PointNamazu.E = quakeCurrent.eLon;
                CommonDisp.PixNamazu = Chg_BaseMapPixel(CommonDisp.PointNamazu);
                CommonMap.Disp_Mark2PicBox(picPosQuake, CommonDisp.PixNamazu);

                CommonDisp.PixNamazuL = Chg_LargMapPixel(CommonDisp.PointNamazu);
                CommonMap.Disp_Mark2PicBox(picPosQuakeL, CommonDisp.PixNamazuL);

                CommonDisp.wkR = 0d;
                CommonDisp.wkLR = 0d;
                double A;
                double B;
                // Example: quake at (300, 200) and home at (240, 280) give A = 3600 and B = 6400,
                // so wkRMax = 100 pixels; the circle reaches home exactly when it hits this
                // radius.
                A = Math.Pow(CommonDisp.PixNamazu.X - CommonDisp.PixHome.X, 2.0d);
                B = Math.Pow(CommonDisp.PixNamazu.Y - CommonDisp.PixHome.Y, 2.0d);
                CommonDisp.wkRMax = (float)Math.Sqrt(A + B);

                //日本
                A = Math.Pow(CommonDisp.PixNamazuL.X - CommonDisp.PixHomeL.X, 2.0d);
                B = Math.Pow(CommonDisp.PixNamazuL.Y - CommonDisp.PixHomeL.Y, 2.0d);
                CommonDisp.wkLRMax = (float)Math.Sqrt(A + B);

                //同心円初期設定
                CommonDisp.Totalsecond = quakeCurrent.stime;
                CommonDisp.StartTimer = DateAndTime.Timer;

            }
            catch (Exception ex)
            {
                this.log.WriteLog("MapDisp_QuakePos: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Loads the marker sizes and longitude spans, builds both map bitmaps by drawing the city
        /// layer over the base layer, and parents the markers to the maps so their transparent
        /// backgrounds show the map beneath.
        /// </summary>
        private void Make_ReportForm()
        {
            try
            {
                Bitmap bmpBase = null;
                Bitmap bmpCity = null;
                Graphics g = null;

                // Latitude and longitude spans for each map; wkEL and wkELL divide the longitude
                // offset in the pixel conversion.
                CommonDisp.wkNL = 23.870999999999995d;
                CommonDisp.wkEL = 27.916999999999987d;
                CommonDisp.wkNLL = 23.870999999999995d;
                CommonDisp.wkELL = 27.916999999999987d;
                // Half the mark's size plus one, stored in CommonDisp next to the spans.
                CommonDisp.wkMarkW = this.picPosHome.Width / 2 + 1;
                CommonDisp.wkMarkH = this.picPosHome.Height / 2 + 1;

                //BASE画像
                bmpBase = new Bitmap(Resources.全国MAPベース_01_500d);
                bmpCity = new Bitmap(Resources.都市_500_20110905b);
                g = Graphics.FromImage(bmpBase);
                // The city bitmap is drawn at its own size from the origin, so it must match the
                // base bitmap's scale to line up.
                g.DrawImage(bmpCity, 0, 0, bmpCity.Width, bmpCity.Height);
                g.Dispose();
                bmpCity.Dispose();
                this.picBase.Image = bmpBase;

                // A WinForms transparent background shows its parent, so the markers must be
                // children of the map picture box, not of the form, for the map to appear behind
                // them.
                this.picBase.Controls.Add(this.picPosHome);
                this.picBase.Controls.Add(this.picPosQuake);
                this.picPosHome.BackColor = Color.Transparent;
                this.picPosQuake.BackColor = Color.Transparent;

                //Largeサイズ
                bmpBase = new Bitmap(Resources.全国MAPベース_01_3000d);
                bmpCity = new Bitmap(Resources.都市_3000_20110905b);
                g = Graphics.FromImage(bmpBase);
                g.DrawImage(bmpCity, 0, 0, bmpCity.Width, bmpCity.Height);
                g.Dispose();
                bmpCity.Dispose();
                this.picLarge.Image = bmpBase;

                this.picLarge.Controls.Add(this.picPosHomeL);
                this.picLarge.Controls.Add(this.picPosQuakeL);
                this.picPosHomeL.BackColor = Color.Transparent;
                this.picPosQuakeL.BackColor = Color.Transparent;

                // The large panel is made to overlap the overview panel exactly, and the zoom-in
                // button to overlap the zoom-out button, so MapDisp can swap them by visibility
                // alone.
                this.picLarge.Size = this.picBase.Size;
                this.pnlLarge.Size = this.pnlBase.Size;
                this.pnlLarge.Location = this.pnlBase.Location;
                this.btnZoomL.Location = this.btnZoomB.Location;

                // Parenting the countdown box to the title image lets its transparent background
                // show the title artwork.
                picTitleArea.Controls.Add(this.picQuakeStime);
                this.picQuakeStime.BackColor = Color.Transparent;
                this.picQuakeStime.Visible = true;



            }
            catch (Exception e)
            {
                this.log.WriteLog("Make_ReportForm: " + e.ToString());
            }

            return;
        }

        /// <summary>
        /// Draws the arrival circle on the overview, centred on the quake pixel with the current
        /// radius wkR; zero radius before any growth.
        /// </summary>
        private void picBase_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                CommonMap.Disp_Circle(g, BrushKeiho, CommonDisp.PixNamazu.X, CommonDisp.PixNamazu.Y, CommonDisp.wkR);

            }
            catch (Exception ex)
            {
                this.log.WriteLog("picBase_Paint: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Same as the overview painter but with the large-map quake pixel and radius wkLR.
        /// </summary>
        private void picLarge_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                CommonMap.Disp_Circle(g, BrushKeiho, CommonDisp.PixNamazuL.X, CommonDisp.PixNamazuL.Y, CommonDisp.wkLR);

            }
            catch (Exception ex)
            {
                this.log.WriteLog("picLarge_Paint: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Draws the countdown as digit images 22 pixels apart, right-aligned in the box by
        /// choosing the start x from the digit count.
        /// </summary>
        private void picQuakeStime_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //0？9
                int SPX;
                int SPY;
                Graphics g = e.Graphics;
                SPY = 0;
                string strTemp = Math.Floor(dblQuakeStime).ToString();
                // Examples: 123 draws at x 0, 22, 44; 45 starts at 20 so its last digit also lands
                // at 42; 7 draws alone at 42. Four or more digits draw nothing.
                if (strTemp.Length == 3)
                {
                    SPX = 0;
                    g.DrawImage(UtilDisp.getRedNum(strTemp.Substring(0, 1)), SPX, SPY);
                    g.DrawImage(UtilDisp.getRedNum(strTemp.Substring(1, 1)), SPX + 22, SPY);
                    g.DrawImage(UtilDisp.getRedNum(strTemp.Substring(2, 1)), SPX + 44, SPY);
                }
                else if (strTemp.Length == 2)
                {
                    SPX = 20;
                    g.DrawImage(UtilDisp.getRedNum(strTemp.Substring(0, 1)), SPX, SPY);
                    g.DrawImage(UtilDisp.getRedNum(strTemp.Substring(1, 1)), SPX + 22, SPY);
                }
                else if (strTemp.Length == 1)
                {
                    SPX = 42;
                    g.DrawImage(UtilDisp.getRedNum(strTemp), SPX, SPY);
                }
            }
            catch (Exception ex)
            {
                this.log.WriteLog("picQuakeStime_Paint: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Paints magnitude and seismic scale as digit images over the title artwork, then the
        /// occurrence time or training label as text.
        /// </summary>
        private void picTitleArea_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                string strWk;
                int SPX;
                int SPY;
                Graphics g = e.Graphics;

                //マグニチュード　０．０型
                if (this.quakeCurrent.magnitude >= 0.0d)
                {
                    strWk = this.quakeCurrent.magnitude.ToString("f1");
                    SPX = 115;
                    SPY = 53;
                    g.DrawImage(UtilDisp.getBlueNum(strWk.Substring(0, 1)), SPX, SPY);
                    g.DrawImage(UtilDisp.getBlueNum("."), SPX + 12, SPY);
                    g.DrawImage(UtilDisp.getBlueNum(strWk.Substring(2, 1)), SPX + 24, SPY);
                }

                //震度の表示
                if (this.quakeCurrent.seis >= 0.0d)
                {
                    SPX = 458;
                    SPY = 53;
                    strWk = Util.getScale(this.quakeCurrent.seis);
                    // A one-character scale is shifted right by 6 to sit in the middle of the
                    // two-character slot; two characters are drawn 16 pixels apart.
                    if (strWk.Length == 1)
                    {
                        g.DrawImage(UtilDisp.getBlueNum(strWk), SPX + 6, SPY);
                    }
                    else if (strWk.Length == 2)
                    {
                        g.DrawImage(UtilDisp.getBlueNum(strWk.Substring(0, 1)), SPX, SPY);
                        g.DrawImage(UtilDisp.getBlueNum(strWk.Substring(1, 1)), SPX + 16, SPY);
                    }
                }

                //訓練動作座標
                string strDispDate;
                if (this.strDispQuakeID != "traning")
                {
                    strDispDate = this.quakeCurrent.eDate.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    strDispDate = "【訓練動作\u3000実施中】";
                }

                g.DrawString(strDispDate, this.objEqOccurTimeViewFont, this.objEqOccurTimeViewBrush, this.objEqOccurTimeViewPoint);

            }
            catch (Exception ex)
            {
                this.log.WriteLog("picTitleArea_Paint: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Inverse hyperbolic sine via ln(x + sqrt(x^2 + 1)); applied to tan(latitude) it gives the
        /// Mercator ordinate used by both pixel converters. On an exception it logs and returns 0.
        /// </summary>
        private double HArcsin(double X)
        {
            // ***************************************
            // 関数名　   ： HArcsin
            // 概　要     ： 双曲線逆正弦関数
            // ***************************************
            double HArcsin = 0d;
            try
            {
                HArcsin = Math.Log(X + Math.Sqrt(X * X + 1.0d));

            }
            catch (Exception ex)
            {
                this.log.WriteLog("HArcsin: " + ex.ToString());
            }

            return HArcsin;
        }

        /// <summary>
        /// Converts latitude and longitude to overview pixels: longitude scales linearly across the
        /// width, latitude uses the Mercator ordinate normalised between the bounds B and C, then
        /// flipped so north is up. Coordinates outside the bounds return (0, 0).
        /// </summary>
        private Point Chg_BaseMapPixel(CommonDisp.PointNE PosNE)
        {
            // ***************************************
            // 関数名　   ： Chg_BaseMapPixel
            // 概　要     ： 震源地レイヤーベース座標(PIXCEL)
            // 引　数     ： 震源地座標（緯度・経度）
            // 戻り値     ： picBase座標（縦・横）
            // ***************************************
            double X;
            double A;
            double B;
            double C;
            double Y;
            Point Chg_BaseMapPixel  = new Point();
            try
            {
                // ============================================
                // W = Log(Tan(W)+Sec(W))  地図投影法算出式　
                // W:投影後緯度
                // Xp = Width * (E - 122.283) / 27.917
                // Yp = Height - (Height * (W - 0.39444441095071847)) / (0.8110719566942848 - 0.39444441095071847))
                // ============================================
                if (PosNE.N < 22.6d | 46.471d < PosNE.N)
                {
                    return Chg_BaseMapPixel;
                }
                if (PosNE.E < 122.283d | 150.2d < PosNE.E)
                {
                    return Chg_BaseMapPixel;
                }

                // Example: E = 135.2 on a 500-pixel-wide map gives (135.2 - 122.283) * 500 /
                // 27.917, about 231.35, which rounds to 231.
                X = (PosNE.E - 122.283d) * this.picBase.Size.Width / CommonDisp.wkEL;
                Chg_BaseMapPixel.X = (int)Math.Round(X, MidpointRounding.AwayFromZero);

                A = Math.PI * PosNE.N / 180.0d;
                B = 0.39444441095071847d;
                C = 0.8110719566942848d;
                // The fraction is 0 when the latitude angle equals B and 1 when it equals C, so B
                // maps to the bottom edge and C to the top after the flip below.
                Y = (HArcsin(Math.Tan(A)) - HArcsin(Math.Tan(B))) / (HArcsin(Math.Tan(C)) - HArcsin(Math.Tan(B))) * this.picBase.Size.Height;
                Chg_BaseMapPixel.Y = (int)Math.Round(this.picBase.Size.Height - Y, MidpointRounding.AwayFromZero);

                return Chg_BaseMapPixel;
            }
            catch (Exception ex)
            {
                this.log.WriteLog("Chg_BaseMapPixel: " + ex.ToString());
            }

            return Chg_BaseMapPixel;
        }

        /// <summary>
        /// Same projection as Chg_BaseMapPixel but with slightly different latitude bounds and
        /// constants, scaled to picLarge's size, so it must run after picLarge has its image and
        /// size.
        /// </summary>
        private Point Chg_LargMapPixel(CommonDisp.PointNE PosNE)
        {
            // ***************************************
            // 関数名　   ： Chg_LargMapPixel
            // 概　要     ： 震源地レイヤーベース座標(PIXCEL)
            //           ： かなりの日本全体
            // 引　数     ： 震源地座標（緯度・経度）
            // 戻り値     ： picBase座標（縦・横）
            // ***************************************
            double X;
            double A;
            double B;
            double C;
            double Y;
            Point Chg_LargMapPixel  = new Point();
            try
            {
                // ============================================
                // W = Log(Tan(W)+Sec(W))  地図投影法算出式　
                // W:投影後緯度
                // Xp = Width * (E - 122.283) / 27.917
                // Yp = Height - (Height * (W - 0.3988077340807043)) / (0.8154352798242706 - 0.3988077340807043))
                // ============================================
                if (PosNE.N < 22.85d | 46.721d < PosNE.N)
                {
                    return Chg_LargMapPixel;
                }
                if (PosNE.E < 122.283d | 150.2d < PosNE.E)
                {
                    return Chg_LargMapPixel;
                }

                X = (PosNE.E - 122.283d) * this.picLarge.Size.Width / CommonDisp.wkELL;
                Chg_LargMapPixel.X = (int)Math.Round(X, MidpointRounding.AwayFromZero);

                A = Math.PI * PosNE.N / 180.0d;
                B = 0.3988077340807043d;
                C = 0.8154352798242706d;
                Y = (HArcsin(Math.Tan(A)) - HArcsin(Math.Tan(B))) / (HArcsin(Math.Tan(C)) - HArcsin(Math.Tan(B))) * this.picLarge.Size.Height;
                Chg_LargMapPixel.Y = (int)Math.Round(this.picLarge.Size.Height - Y, MidpointRounding.AwayFromZero);

                return Chg_LargMapPixel;
            }
            catch (Exception ex)
            {
                this.log.WriteLog("Chg_LargMapPixel: " + ex.ToString());
            }

            return Chg_LargMapPixel;
        }

        /// <summary>
        /// Cancels a report: records its ID so the timer stops its countdown, and zeroes the
        /// countdown and chime count so the next half-second tick takes the cleanup path if a chime
        /// is playing.
        /// </summary>
        public void cancelQuake(string strTgtQuakeID)
        {
            // ***************************************
            // 関数名　   ： cancelQuake
            // 概　要     ： 震度情報受信キャンセル
            // 引　数     ： キャンセル対象の地震ID
            // ***************************************
            try
            {
                this.strCancelQuakeID = strTgtQuakeID;
                this.dblQuakeStime = 0d;
                this.intChimeContinueCount = 0;
                this.quakeCurrent.ID = "";

            }
            catch (Exception ex)
            {
                this.log.WriteLog("cancelQuake: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Runs a training display in alarm mode: the report is shown with a live countdown and
        /// chime, and its popup and display IDs are set to "traning" so the title shows the
        /// training label instead of a time.
        /// </summary>
        public void setTraining(argQuake Actq)
        {
            try
            {
                this.quakeCurrent = Actq;
                this.strPopupingQuakeID = "traning";
                this.strDispQuakeID = "traning";
                this.dblQuakeStime = this.quakeCurrent.stime;
                this.dateQuakeArrivalTime = this.quakeCurrent.eDate.AddSeconds(quakeCurrent.stime);
                Disp_QuakeStart(1);
            }
            catch (Exception ex)
            {
                this.log.WriteLog("setTraining: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// When the countdown reaches zero, snaps both circles to full radius so they touch the
        /// home point, even if the timed growth had not got there yet.
        /// </summary>
        private void Chk_QuakeStime0()
        {
            // ***************************************
            // 関数名　   ： Chk_QuakeStime0
            // 概　要     ： 到達時の同心円表示
            // ***************************************
            try
            {
                if (this.dblQuakeStime <= 0.0d)
                {
                    //到達時に同心円を最大にする
                    CommonDisp.wkR = CommonDisp.wkRMax;
                    CommonDisp.wkLR = CommonDisp.wkLRMax;
                    this.picBase.Invalidate();
                    this.picLarge.Invalidate();
                }

            }
            catch (Exception ex)
            {
                this.log.WriteLog("Chk_QuakeStime0: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Runs on the WinForms timer, whose interval is not set here, so it uses the library
        /// default of 100 ms: every 5th tick is half a second and every 10th tick a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // ***************************************
            // 関数名　   ： timer1_Tick
            // 概　要     ： タイマー処理
            // 引　数     ： sender - イベント発生元
            //                 e - イベント引数
            // ***************************************
            try
            {
                // Resets the counter well before int overflow; the remainders stay usable after
                // the reset.
                if (this.tick >= 2147040000)
                {
                    this.tick = 0;
                }
                this.tick += 1;

                //0.5秒？
                if (tick % 5 == 0)
                {
                    if (this.strPopupingQuakeID != "")
                    {
                        // Recomputes the countdown only for an uncancelled active report.
                        if (!(this.strCancelQuakeID != "" && this.strCancelQuakeID == this.strPopupingQuakeID))
                        {
                            timespanCalcTemp = dateQuakeArrivalTime - System.DateTime.Now;
                            // Example: arrival at 10:00:30, now 10:00:12.4, gives 17.6 seconds,
                            // which rounds to 18.
                            this.dblQuakeStime = Math.Round(timespanCalcTemp.TotalSeconds, 0);
                            if (this.dblQuakeStime < 0.0d)
                            {
                                this.dblQuakeStime = 0.0d;
                            }
                            this.Chk_QuakeStime0();
                        }
                    }
                    if (this.blnFormShowingFlg)
                    {
                        this.picQuakeStime.Invalidate();
                    }

                    //終了時のクリアー
                    if (this.dblQuakeStime <= 0.0d && this.intChimeContinueCount <= 0)
                    {
                        this.dblQuakeStime = 0.0d;
                        this.intChimeContinueCount = 0;

                        if (this.blnSoundPlayingFlg)
                        {
                            Util.snChimeStop();
                            this.blnSoundPlayingFlg = false;
                            this.strPopupingQuakeID = "";
                            this.picArivalBar.Visible = false;
                            this.picAlertSign.Visible = false;
                        }
                    }

                }

                //同心円の表示
                //1秒？
                if (tick % 10 == 0)
                {
                    // The circle grows only while the countdown is positive; after that
                    // Chk_QuakeStime0 holds it at full size.
                    if (this.dblQuakeStime > 0.0d)
                    {
                        this.Disp_ConcentricCirle();
                    }

                    // After arrival the chime count drops by one each second, so the chime keeps
                    // sounding chimeContinueSecond seconds past arrival before the cleanup above
                    // stops it.
                    if (this.dblQuakeStime <= 0.0d && this.intChimeContinueCount > 0)
                    {
                        this.intChimeContinueCount -= 1;
                    }
                    Application.DoEvents();
                }

            }
            catch (Exception ex)
            {
                this.log.WriteLog("timer1_Tick: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Sets both radii in proportion to the time elapsed since MapDisp_QuakePos, so they reach
        /// their maxima after Totalsecond seconds, then repaints whichever map is visible.
        /// </summary>
        private void Disp_ConcentricCirle()
        {
            // ***************************************
            // 関数名　   ： Disp_ConcentricCirle
            // 概  要     ： 経過時間に応じた同心円の表示
            // ***************************************
            try
            {
                // Once the radius has passed its maximum, the circle stops changing.
                if (CommonDisp.wkR > CommonDisp.wkRMax)
                {
                    return;
                }

                CommonDisp.CurrentTimer = DateAndTime.Timer - CommonDisp.StartTimer;
                // DateAndTime.Timer restarts at midnight; adding a day's 86400 seconds fixes the
                // difference. Example: start 86390, now 5 gives -86385 + 86400 = 15.
                if (CommonDisp.CurrentTimer < 0)
                {
                    CommonDisp.CurrentTimer = CommonDisp.CurrentTimer + 86400;
                }
                // Example: wkRMax 100, Totalsecond 20, 5 seconds elapsed gives wkR = 25.
                CommonDisp.wkR = (float)(CommonDisp.wkRMax * CommonDisp.CurrentTimer / CommonDisp.Totalsecond);
                CommonDisp.wkLR = (float)(CommonDisp.wkLRMax * CommonDisp.CurrentTimer / CommonDisp.Totalsecond);

                // btnZoomL is visible only while the overview is shown, so this picks the map on
                // screen.
                if (this.btnZoomL.Visible == true)
                {
                    this.picBase.Refresh();
                    this.picBase.Invalidate();
                }
                else
                {
                    this.picLarge.Refresh();
                    this.picLarge.Invalidate();
                }

            }
            catch (Exception ex)
            {
                this.log.WriteLog("Disp_ConcentricCirle: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Shows the form, restores it if minimised, marks it as showing so the timer repaints the
        /// countdown, and brings it to the front.
        /// </summary>
        private void disp()
        {
            try
            {
                // フォームを表示
                this.Visible = true;
                if (this.WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                this.blnFormShowingFlg = true;
                this.Activate();
            }
            catch (Exception ex)
            {
                this.log.WriteLog("disp: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Starts or updates a live report in alarm mode; the arrival time comes from eDate plus
        /// stime, and the initial countdown is computed at once so the first paint is correct
        /// before the timer runs.
        /// </summary>
        public void Disp_Quake(argQuake Actq)
        {
            // ***************************************
            // 関数名　   ： Disp_Quake
            // 概　要     ： 地震情報受信（開始・連報）
            // 引　数     ： 地震情報受信引数
            //            ： Actq　　　　　　　正式な地震情報

            // ***************************************
            try
            {
                this.quakeCurrent = Actq;
                this.strPopupingQuakeID = this.quakeCurrent.ID;
                this.strDispQuakeID = this.quakeCurrent.ID;
                this.dateQuakeArrivalTime = this.quakeCurrent.eDate.AddSeconds(quakeCurrent.stime);
                timespanCalcTemp = dateQuakeArrivalTime - System.DateTime.Now;
                this.dblQuakeStime = Math.Round(timespanCalcTemp.TotalSeconds, 0);
                if (this.dblQuakeStime < 0.0d)
                {
                    this.dblQuakeStime = 0.0d;
                }
                Disp_QuakeStart(1);

            }
            catch (Exception ex)
            {
                this.log.WriteLog("Disp_Quake: " + ex.ToString());
            }

            return;

        }

        /// <summary>
        /// Shows a past report without countdown or chime; the default arrival time makes the
        /// timer's countdown negative, which clamps to zero.
        /// </summary>
        public void Disp_History(argQuake Actq)
        {
            // ***************************************
            // 関数名　   ： Disp_History
            // 概　要     ： 地震情報受信（開始・連報）
            // 引　数     ： 地震情報受信引数
            //            ： Actq　　　　　　　正式な地震情報

            // ***************************************
            try
            {
                this.quakeCurrent = Actq;
                this.strPopupingQuakeID = this.quakeCurrent.ID;
                this.strDispQuakeID = this.quakeCurrent.ID;
                this.dateQuakeArrivalTime = default(DateTime);
                this.timespanCalcTemp = default(TimeSpan);
                this.dblQuakeStime = 0.0d;
                Disp_QuakeStart(0);

            }
            catch (Exception ex)
            {
                this.log.WriteLog("Disp_History: " + ex.ToString());
            }

            return;

        }

        /// <summary>
        /// Shared entry for every display: clears any cancel, zeroes the CommonDisp marker and
        /// radius state, sets up sound for the mode (1 starts the chime if not playing, 0 stops
        /// it), recomputes the maps, repaints and shows the form.
        /// </summary>
        private void Disp_QuakeStart(int AlarmKind)
        {
            // ***************************************
            // 関数名　   ： Disp_QuakeStart
            // 概　要     ： 地震情報受信（開始）
            // 引　数     ： AlarmKind - 動作モード (0=履歴　1=通常)

            // ***************************************
            try
            {
                this.strCancelQuakeID = "";
                CommonDisp.PixNamazu.X = 0;
                CommonDisp.PixNamazu.Y = 0;
                CommonDisp.wkR = 0d;
                CommonDisp.wkRMax = 0d;
                CommonDisp.wkLR = 0d;
                CommonDisp.wkLRMax = 0d;
                this.blnSoundPlayingFlg = false;
                this.intChimeContinueCount = 0;

                //警報情報更新
                if (AlarmKind == 1)
                {
                    // 到達前の連鳴ﾊﾟﾀｰﾝ連続数
                    this.intChimeContinueCount = Util.setting.chimeContinueSecond;
                    if (!Util.isChimePlaying())
                    {
                        Util.snChimeStart(Util.setting.volumeLevel, true);
                    }
                    this.blnSoundPlayingFlg = true;
                }
                else
                {
                    Util.snChimeStop();

                }

                 // Recomputes wkRMax and wkLRMax, which were zeroed above, before any repaint uses
                 // them.
                 MapDisp_Base();
                 this.picBase.Invalidate();
                 this.picLarge.Invalidate();
                 this.picTitleArea.Invalidate();
                 this.picQuakeStime.Invalidate();
                // The arrival bar shows only while time remains; the alert sign also needs the
                // report's alert flag.
                if (this.dblQuakeStime > 0.0d)
                {
                    this.picArivalBar.Visible = true;
                    this.picAlertSign.Visible = this.quakeCurrent.alert;
                }
                disp();

                Application.DoEvents();



            }
            catch (Exception ex)
            {
                this.log.WriteLog("Disp_QuakeStart: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Builds a fixed-width text row for the info labels: time, latitude and longitude as 11
        /// wide with 3 decimals, depth and magnitude as 7 wide with 1 decimal, and the scale string
        /// right-aligned in 7.
        /// </summary>
        private void List_QuakeInfo(argQuake Actq)
        {
            // ***************************************
            // 関数名　   ： List_QuakeInfo
            // 概　要     ： 地震情報受信（開始）
            // 引　数     ： 地震情報受信引数
            //            ： Actq　　　　　　　正式な地震情報

            // ***************************************
            try
            {
                //震源地情報の表示
                this.lblQuakeInfo.Text = Actq.eDate.ToString("yyyy/MM/dd HH:mm:ss") + string.Format("{0,11:f3}", Actq.eLat) + string.Format("{0,11:f3}", Actq.eLon) + string.Format("{0, 7:f1}", Actq.depth) + string.Format("{0, 7:f1}", Actq.magnitude) + string.Format("{0, 7}", Util.getScale(Actq.seis));
                this.lblQuakeInfoHed.Visible = true;
                this.lblQuakeInfoItem.Visible = true;
                this.lblQuakeInfo.Visible = true;
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                this.log.WriteLog("List_QuakeInfo: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Swaps the button image first, then acts on sound only while an alert is active
        /// (countdown or post-arrival chime remaining), and finally flips blnAlarmStopFlg, so the
        /// image and flag toggle even when no alert runs.
        /// </summary>
        private void btnAlarmStop_Click(object sender, EventArgs e)
        {
            try
            {
                //ボタン表示
                if (blnAlarmStopFlg)
                {
                    btnAlarmStop.Image = Resources.bt_snd_tp1;
                }
                else
                {
                    btnAlarmStop.Image = Resources.bt_snd_tp2;
                }

                //連続中のみ操作
                if (!(dblQuakeStime <= 0.0d && intChimeContinueCount <= 0))
                {
                    //チャイム操作
                    if (blnAlarmStopFlg)
                    {
                        if (!Util.isChimePlaying())
                        {
                            Util.snChimeStart(Util.setting.volumeLevel, true);
                        }
                        blnSoundPlayingFlg = true;
                    }
                    else
                    {
                        Util.snChimeStop();
                    }
                }
                this.blnAlarmStopFlg = !this.blnAlarmStopFlg;

            }
            catch (Exception ex)
            {
                log.WriteLog("btnAlarmStop_Click: " + ex.ToString());
            }

            return;
        }

        /// <summary>
        /// Hover image matches the current flag state; MouseLeave restores the plain image for the
        /// same state.
        /// </summary>
        private void btnAlarmStop_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                //ボタン表示
                if (blnAlarmStopFlg)
                {
                    btnAlarmStop.Image = Resources.bt_snd_tp2_on;
                }
                else
                {
                    btnAlarmStop.Image = Resources.bt_snd_tp1_on;
                }

            }
            catch (Exception ex)
            {
                log.WriteLog("btnAlarmStop_MouseEnter: " + ex.ToString());
            }

            return;
        }

        private void btnAlarmStop_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                //ボタン表示
                if (blnAlarmStopFlg)
                {
                    btnAlarmStop.Image = Resources.bt_snd_tp2;
                }
                else
                {
                    btnAlarmStop.Image = Resources.bt_snd_tp1;
                }

            }
            catch (Exception ex)
            {
                log.WriteLog("btnAlarmStop_MouseLeave: " + ex.ToString());
            }

            return;
        }

        private void btnZoomB_Click(object sender, EventArgs e)
        {
            MapDisp(1);
        }

        private void btnZoomL_Click(object sender, EventArgs e)
        {
            MapDisp(2);
        }

        private void btnZoomL_MouseEnter(object sender, EventArgs e)
        {
            this.btnZoomL.Image = Resources.bt_zoom_tp1_on;

        }

        private void btnZoomL_MouseLeave(object sender, EventArgs e)
        {
            this.btnZoomL.Image = Resources.bt_zoom_tp1;
        }

        private void btnZoomB_MouseEnter(object sender, EventArgs e)
        {
            this.btnZoomB.Image = Resources.bt_zoom_tp2_on;
        }

        private void btnZoomB_MouseLeave(object sender, EventArgs e)
        {
            this.btnZoomB.Image = Resources.bt_zoom_tp2;
        }

        /// <summary>
        /// Starts a pan; posStart is the press point in picLarge coordinates.
        /// </summary>
        private void picLarge_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.bMouseDrag = true;
                this.posStart = e.Location;
                this.picLarge.Cursor = MoveCur;

            }
            catch (Exception ex)
            {
                log.WriteLog("picLarge_MouseDown: " + ex.ToString());
            }
        }

        private void picLarge_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.bMouseDrag = false;
                this.picLarge.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.WriteLog("picLarge_MouseUp: " + ex.ToString());
            }
        }

        /// <summary>
        /// Pans by the drag delta: the getter returns negative offsets, so they are negated to
        /// positive before the delta is subtracted. Example: scroll (-1250, -650) with a delta of
        /// (30, -10) gives a new target of (1220, 660).
        /// </summary>
        private void picLarge_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.bMouseDrag == true)
                {
                    Point desPnt = new Point(e.Location.X - posStart.X, e.Location.Y - posStart.Y);
                    pnlLarge.AutoScrollPosition = new Point(-this.pnlLarge.AutoScrollPosition.X - desPnt.X, -this.pnlLarge.AutoScrollPosition.Y - desPnt.Y);
                }
            }
            catch (Exception ex)
            {
                log.WriteLog("picLarge_MouseMove: " + ex.ToString());
            }
        }

        /// <summary>
        /// Stops the chime whenever the window closes; the close is never cancelled.
        /// </summary>
        private void ReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Util.snChimeStop();
                GC.Collect();
            }
            catch (Exception ex)
            {
                e.Cancel = false;
                log.WriteLog("ReportForm_FormClosing: " + ex.ToString());
            }
        }

        /// <summary>
        /// Releases designer components such as the timer along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both map panels share location (0, 120) and size 500 by 500, the timer
        /// is enabled at creation, and the marker boxes start hidden until reparented and placed by
        /// Make_ReportForm and CommonMap.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.timer1 = new Timer(this.components);
            this.pnlLarge = new Panel();
            this.picLarge = new PictureBox();
            this.pnlBase = new Panel();
            this.picBase = new PictureBox();
            this.lblQuakeInfoItem = new Label();
            this.lblQuakeInfoHed = new Label();
            this.lblQuakeInfo = new Label();
            this.picAlertSign = new PictureBox();
            this.btnAlarmStop = new PictureBox();
            this.picPosQuakeL = new PictureBox();
            this.picPosQuake = new PictureBox();
            this.picPosHomeL = new PictureBox();
            this.picArivalBar = new PictureBox();
            this.picPosHome = new PictureBox();
            this.picTitleArea = new PictureBox();
            this.btnZoomL = new PictureBox();
            this.btnZoomB = new PictureBox();
            this.picQuakeStime = new PictureBox();
            this.pnlLarge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLarge)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlertSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAlarmStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosQuakeL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosQuake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosHomeL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArivalBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQuakeStime)).BeginInit();
            this.SuspendLayout();
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            //
            // pnlLarge
            //
            this.pnlLarge.AutoScroll = true;
            this.pnlLarge.BackColor = SystemColors.ButtonHighlight;
            this.pnlLarge.Controls.Add(this.picLarge);
            this.pnlLarge.Location = new Point(0, 120);
            this.pnlLarge.Name = "pnlLarge";
            this.pnlLarge.Size = new Size(500, 500);
            this.pnlLarge.TabIndex = 10;
            //
            // picLarge
            //
            this.picLarge.Location = new Point(0, 0);
            this.picLarge.Name = "picLarge";
            this.picLarge.Size = new Size(500, 500);
            this.picLarge.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLarge.TabIndex = 31;
            this.picLarge.TabStop = false;
            this.picLarge.MouseMove += new MouseEventHandler(this.picLarge_MouseMove);
            this.picLarge.MouseDown += new MouseEventHandler(this.picLarge_MouseDown);
            this.picLarge.Paint += new PaintEventHandler(this.picLarge_Paint);
            this.picLarge.MouseUp += new MouseEventHandler(this.picLarge_MouseUp);
            //
            // pnlBase
            //
            this.pnlBase.BackColor = SystemColors.ButtonHighlight;
            this.pnlBase.Controls.Add(this.picBase);
            this.pnlBase.Controls.Add(this.lblQuakeInfoItem);
            this.pnlBase.Controls.Add(this.lblQuakeInfoHed);
            this.pnlBase.Controls.Add(this.lblQuakeInfo);
            this.pnlBase.Location = new Point(0, 120);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new Size(500, 500);
            this.pnlBase.TabIndex = 31;
            //
            // picBase
            //
            this.picBase.Location = new Point(0, 0);
            this.picBase.Name = "picBase";
            this.picBase.Size = new Size(500, 500);
            this.picBase.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picBase.TabIndex = 16;
            this.picBase.TabStop = false;
            this.picBase.Paint += new PaintEventHandler(this.picBase_Paint);
            //
            // lblQuakeInfoItem
            //
            this.lblQuakeInfoItem.BackColor = Color.Yellow;
            this.lblQuakeInfoItem.Font = new Font("メイリオ", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblQuakeInfoItem.Location = new Point(65, 437);
            this.lblQuakeInfoItem.Name = "lblQuakeInfoItem";
            this.lblQuakeInfoItem.Size = new Size(439, 15);
            this.lblQuakeInfoItem.TabIndex = 37;
            this.lblQuakeInfoItem.Text = "\u3000\u3000\u3000\u3000\u3000発生時刻         震源地 緯度\u3000\u3000経度      深さ  Mag  震度";
            this.lblQuakeInfoItem.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQuakeInfoItem.Visible = false;
            //
            // lblQuakeInfoHed
            //
            this.lblQuakeInfoHed.BackColor = Color.Yellow;
            this.lblQuakeInfoHed.Font = new Font("メイリオ", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblQuakeInfoHed.Location = new Point(65, 418);
            this.lblQuakeInfoHed.Name = "lblQuakeInfoHed";
            this.lblQuakeInfoHed.Size = new Size(439, 19);
            this.lblQuakeInfoHed.TabIndex = 38;
            this.lblQuakeInfoHed.Text = "震源地情報";
            this.lblQuakeInfoHed.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQuakeInfoHed.Visible = false;
            //
            // lblQuakeInfo
            //
            this.lblQuakeInfo.BackColor = Color.Yellow;
            this.lblQuakeInfo.Font = new Font("メイリオ", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblQuakeInfo.ForeColor = Color.Red;
            this.lblQuakeInfo.Location = new Point(61, 452);
            this.lblQuakeInfo.Name = "lblQuakeInfo";
            this.lblQuakeInfo.Size = new Size(439, 15);
            this.lblQuakeInfo.TabIndex = 40;
            this.lblQuakeInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblQuakeInfo.Visible = false;
            //
            // picAlertSign
            //
            this.picAlertSign.BackColor = Color.Red;
            this.picAlertSign.Image = ((Image)(resources.GetObject("picAlertSign.Image")));
            this.picAlertSign.Location = new Point(0, 120);
            this.picAlertSign.Name = "picAlertSign";
            this.picAlertSign.Size = new Size(500, 22);
            this.picAlertSign.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picAlertSign.TabIndex = 8;
            this.picAlertSign.TabStop = false;
            //
            // btnAlarmStop
            //
            this.btnAlarmStop.BackColor = Color.Transparent;
            this.btnAlarmStop.Cursor = Cursors.Hand;
            this.btnAlarmStop.Image = ((Image)(resources.GetObject("btnAlarmStop.Image")));
            this.btnAlarmStop.Location = new Point(420, 80);
            this.btnAlarmStop.Name = "btnAlarmStop";
            this.btnAlarmStop.Size = new Size(76, 34);
            this.btnAlarmStop.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnAlarmStop.TabIndex = 6;
            this.btnAlarmStop.TabStop = false;
            this.btnAlarmStop.MouseLeave += new EventHandler(this.btnAlarmStop_MouseLeave);
            this.btnAlarmStop.Click += new EventHandler(this.btnAlarmStop_Click);
            this.btnAlarmStop.MouseEnter += new EventHandler(this.btnAlarmStop_MouseEnter);
            //
            // picPosQuakeL
            //
            this.picPosQuakeL.Image = ((Image)(resources.GetObject("picPosQuakeL.Image")));
            this.picPosQuakeL.Location = new Point(0, 120);
            this.picPosQuakeL.Name = "picPosQuakeL";
            this.picPosQuakeL.Size = new Size(17, 17);
            this.picPosQuakeL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picPosQuakeL.TabIndex = 18;
            this.picPosQuakeL.TabStop = false;
            this.picPosQuakeL.Visible = false;
            //
            // picPosQuake
            //
            this.picPosQuake.Image = ((Image)(resources.GetObject("picPosQuake.Image")));
            this.picPosQuake.Location = new Point(0, 120);
            this.picPosQuake.Name = "picPosQuake";
            this.picPosQuake.Size = new Size(17, 17);
            this.picPosQuake.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picPosQuake.TabIndex = 17;
            this.picPosQuake.TabStop = false;
            this.picPosQuake.Visible = false;
            //
            // picPosHomeL
            //
            this.picPosHomeL.Image = ((Image)(resources.GetObject("picPosHomeL.Image")));
            this.picPosHomeL.Location = new Point(0, 120);
            this.picPosHomeL.Name = "picPosHomeL";
            this.picPosHomeL.Size = new Size(17, 17);
            this.picPosHomeL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picPosHomeL.TabIndex = 16;
            this.picPosHomeL.TabStop = false;
            this.picPosHomeL.Visible = false;
            //
            // picArivalBar
            //
            this.picArivalBar.Image = ((Image)(resources.GetObject("picArivalBar.Image")));
            this.picArivalBar.Location = new Point(194, 73);
            this.picArivalBar.Name = "picArivalBar";
            this.picArivalBar.Size = new Size(113, 16);
            this.picArivalBar.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picArivalBar.TabIndex = 26;
            this.picArivalBar.TabStop = false;
            //
            // picPosHome
            //
            this.picPosHome.Image = ((Image)(resources.GetObject("picPosHome.Image")));
            this.picPosHome.Location = new Point(0, 120);
            this.picPosHome.Name = "picPosHome";
            this.picPosHome.Size = new Size(17, 17);
            this.picPosHome.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picPosHome.TabIndex = 15;
            this.picPosHome.TabStop = false;
            this.picPosHome.Visible = false;
            //
            // picTitleArea
            //
            this.picTitleArea.Image = ((Image)(resources.GetObject("picTitleArea.Image")));
            this.picTitleArea.Location = new Point(0, 0);
            this.picTitleArea.Name = "picTitleArea";
            this.picTitleArea.Size = new Size(500, 120);
            this.picTitleArea.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picTitleArea.TabIndex = 0;
            this.picTitleArea.TabStop = false;
            this.picTitleArea.Paint += new PaintEventHandler(this.picTitleArea_Paint);
            //
            // btnZoomL
            //
            this.btnZoomL.BackColor = Color.Transparent;
            this.btnZoomL.Cursor = Cursors.Hand;
            this.btnZoomL.Image = ((Image)(resources.GetObject("btnZoomL.Image")));
            this.btnZoomL.Location = new Point(339, 80);
            this.btnZoomL.Name = "btnZoomL";
            this.btnZoomL.Size = new Size(76, 34);
            this.btnZoomL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnZoomL.TabIndex = 32;
            this.btnZoomL.TabStop = false;
            this.btnZoomL.MouseLeave += new EventHandler(this.btnZoomL_MouseLeave);
            this.btnZoomL.Click += new EventHandler(this.btnZoomL_Click);
            this.btnZoomL.MouseEnter += new EventHandler(this.btnZoomL_MouseEnter);
            //
            // btnZoomB
            //
            this.btnZoomB.BackColor = Color.Transparent;
            this.btnZoomB.Cursor = Cursors.Hand;
            this.btnZoomB.Image = ((Image)(resources.GetObject("btnZoomB.Image")));
            this.btnZoomB.Location = new Point(339, 80);
            this.btnZoomB.Name = "btnZoomB";
            this.btnZoomB.Size = new Size(76, 34);
            this.btnZoomB.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnZoomB.TabIndex = 33;
            this.btnZoomB.TabStop = false;
            this.btnZoomB.MouseLeave += new EventHandler(this.btnZoomB_MouseLeave);
            this.btnZoomB.Click += new EventHandler(this.btnZoomB_Click);
            this.btnZoomB.MouseEnter += new EventHandler(this.btnZoomB_MouseEnter);
            //
            // picQuakeStime
            //
            this.picQuakeStime.BackColor = SystemColors.ButtonHighlight;
            this.picQuakeStime.Location = new Point(199, 35);
            this.picQuakeStime.Name = "picQuakeStime";
            this.picQuakeStime.Size = new Size(70, 28);
            this.picQuakeStime.TabIndex = 35;
            this.picQuakeStime.TabStop = false;
            this.picQuakeStime.Paint += new PaintEventHandler(this.picQuakeStime_Paint);
            //
            // ReportForm
            //
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(500, 618);
            this.Controls.Add(this.picQuakeStime);
            this.Controls.Add(this.picAlertSign);
            this.Controls.Add(this.btnZoomL);
            this.Controls.Add(this.btnZoomB);
            this.Controls.Add(this.pnlBase);
            this.Controls.Add(this.pnlLarge);
            this.Controls.Add(this.btnAlarmStop);
            this.Controls.Add(this.picPosQuakeL);
            this.Controls.Add(this.picPosQuake);
            this.Controls.Add(this.picPosHomeL);
            this.Controls.Add(this.picArivalBar);
            this.Controls.Add(this.picPosHome);
            this.Controls.Add(this.picTitleArea);
            this.DoubleBuffered = true;
            this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SignalNow Professional";
            this.FormClosing += new FormClosingEventHandler(this.ReportForm_FormClosing);
            this.pnlLarge.ResumeLayout(false);
            this.pnlLarge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLarge)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlertSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAlarmStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosQuakeL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosQuake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosHomeL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArivalBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPosHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQuakeStime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
