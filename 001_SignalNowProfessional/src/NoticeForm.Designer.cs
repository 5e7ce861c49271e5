namespace SignalNowProfessional
{
    partial class NoticeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLon = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLat = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbIntensity = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbMag = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioNow = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.radioSche = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioUsedDataAccuracyLv2 = new System.Windows.Forms.RadioButton();
            this.radioUsedDataAccuracyLv1 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trainingCk = new System.Windows.Forms.CheckBox();
            this.traningSecond = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.traningIntensity = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chkbSendTabEnable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnChimeTest = new System.Windows.Forms.Button();
            this.trbarVolumeSetting = new System.Windows.Forms.TrackBar();
            this.tabBaseArea = new System.Windows.Forms.TabControl();
            this.tabBasePage01 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.linklblLocationDataSite = new System.Windows.Forms.LinkLabel();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtAmp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.tabBasePage02 = new System.Windows.Forms.TabPage();
            this.lblLine01 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tabBasePage03 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.txtbChimeContinueSec = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.tabBasePage04 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioProxyAuthorBasic = new System.Windows.Forms.RadioButton();
            this.radioProxyAuthorNone = new System.Windows.Forms.RadioButton();
            this.chkProxyUsed = new System.Windows.Forms.CheckBox();
            this.txtbProxyPassword = new System.Windows.Forms.TextBox();
            this.txtbProxyUser = new System.Windows.Forms.TextBox();
            this.txtbProxyPort = new System.Windows.Forms.TextBox();
            this.txtbProxyServer = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.traningSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbarVolumeSetting)).BeginInit();
            this.tabBaseArea.SuspendLayout();
            this.tabBasePage01.SuspendLayout();
            this.tabBasePage02.SuspendLayout();
            this.tabBasePage03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtbChimeContinueSec)).BeginInit();
            this.tabBasePage04.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(16, 148);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "地盤増幅率";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(172, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "度";
            // 
            // txtLon
            // 
            this.txtLon.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLon.Location = new System.Drawing.Point(87, 95);
            this.txtLon.Name = "txtLon";
            this.txtLon.Size = new System.Drawing.Size(75, 19);
            this.txtLon.TabIndex = 3;
            this.txtLon.Text = "140";
            this.txtLon.TextChanged += new System.EventHandler(this.txtLon_TextChanged);
            this.txtLon.Leave += new System.EventHandler(this.txtLon_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(20, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "経度\u3000東経";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(168, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "度";
            // 
            // txtLat
            // 
            this.txtLat.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLat.Location = new System.Drawing.Point(87, 70);
            this.txtLat.Name = "txtLat";
            this.txtLat.Size = new System.Drawing.Size(75, 19);
            this.txtLat.TabIndex = 2;
            this.txtLat.Text = "35";
            this.txtLat.TextChanged += new System.EventHandler(this.txtLat_TextChanged);
            this.txtLat.Leave += new System.EventHandler(this.txtLat_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(20, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "緯度\u3000北緯";
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.Enabled = false;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(418, 164);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(79, 20);
            this.cmbArea.TabIndex = 50;
            this.cmbArea.Visible = false;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(416, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "都道府県";
            this.label2.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(483, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "以上";
            // 
            // cmbIntensity
            // 
            this.cmbIntensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntensity.FormattingEnabled = true;
            this.cmbIntensity.Location = new System.Drawing.Point(417, 43);
            this.cmbIntensity.Name = "cmbIntensity";
            this.cmbIntensity.Size = new System.Drawing.Size(60, 20);
            this.cmbIntensity.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(314, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 24);
            this.label11.TabIndex = 5;
            this.label11.Text = "所在地予想震度\r\n（震度階級）（※２）";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(204, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "以上";
            // 
            // cmbMag
            // 
            this.cmbMag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMag.FormattingEnabled = true;
            this.cmbMag.Location = new System.Drawing.Point(138, 43);
            this.cmbMag.Name = "cmbMag";
            this.cmbMag.Size = new System.Drawing.Size(60, 20);
            this.cmbMag.TabIndex = 7;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(28, 46);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "震源地マグニチュード";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(372, 283);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(89, 27);
            this.btnSet.TabIndex = 80;
            this.btnSet.Text = "設定を登録";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(473, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.radioNow);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.radioSche);
            this.groupBox2.Location = new System.Drawing.Point(54, 113);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(427, 49);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "訓練開始時刻";
            // 
            // radioNow
            // 
            this.radioNow.AutoSize = true;
            this.radioNow.Checked = true;
            this.radioNow.Location = new System.Drawing.Point(29, 18);
            this.radioNow.Name = "radioNow";
            this.radioNow.Size = new System.Drawing.Size(85, 16);
            this.radioNow.TabIndex = 1;
            this.radioNow.TabStop = true;
            this.radioNow.Text = "即時(1分後)";
            this.radioNow.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(231, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(167, 19);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // radioSche
            // 
            this.radioSche.AutoSize = true;
            this.radioSche.Location = new System.Drawing.Point(145, 18);
            this.radioSche.Name = "radioSche";
            this.radioSche.Size = new System.Drawing.Size(79, 16);
            this.radioSche.TabIndex = 2;
            this.radioSche.Text = "スケジュール";
            this.radioSche.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(306, 70);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 24);
            this.label29.TabIndex = 23;
            this.label29.Text = "訓練予想震度\r\n（震度階級）";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(50, 70);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 12);
            this.label30.TabIndex = 20;
            this.label30.Text = "訓練猶予秒数";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Enabled = false;
            this.label13.Location = new System.Drawing.Point(420, 145);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 38;
            this.label13.Text = "（県庁所在地）";
            this.label13.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioUsedDataAccuracyLv2);
            this.groupBox6.Controls.Add(this.radioUsedDataAccuracyLv1);
            this.groupBox6.Location = new System.Drawing.Point(18, 148);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(504, 66);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "使用するデータの確からしさ";
            // 
            // radioUsedDataAccuracyLv2
            // 
            this.radioUsedDataAccuracyLv2.AutoSize = true;
            this.radioUsedDataAccuracyLv2.Checked = true;
            this.radioUsedDataAccuracyLv2.Location = new System.Drawing.Point(16, 40);
            this.radioUsedDataAccuracyLv2.Name = "radioUsedDataAccuracyLv2";
            this.radioUsedDataAccuracyLv2.Size = new System.Drawing.Size(188, 16);
            this.radioUsedDataAccuracyLv2.TabIndex = 1;
            this.radioUsedDataAccuracyLv2.TabStop = true;
            this.radioUsedDataAccuracyLv2.Text = "精度優先 （テリトリー法２点 以上）";
            this.radioUsedDataAccuracyLv2.UseVisualStyleBackColor = true;
            // 
            // radioUsedDataAccuracyLv1
            // 
            this.radioUsedDataAccuracyLv1.AutoSize = true;
            this.radioUsedDataAccuracyLv1.Location = new System.Drawing.Point(16, 18);
            this.radioUsedDataAccuracyLv1.Name = "radioUsedDataAccuracyLv1";
            this.radioUsedDataAccuracyLv1.Size = new System.Drawing.Size(184, 16);
            this.radioUsedDataAccuracyLv1.TabIndex = 0;
            this.radioUsedDataAccuracyLv1.Text = "早さ優先 （テリトリー法１点 以上）";
            this.radioUsedDataAccuracyLv1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(18, 81);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(3);
            this.label6.Size = new System.Drawing.Size(490, 44);
            this.label6.TabIndex = 10;
            this.label6.Text = "※１ 内部計算により求められた小数での数値です。この数値を元に予想震度を決定します。\r\n※２ 震度の計算数値と震度階級の関係については気象庁のホームページの「計測震度の算出方法」\r\n\u3000\u3000 のページをご参考ください。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(239, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "または（OR）";
            // 
            // trainingCk
            // 
            this.trainingCk.AutoSize = true;
            this.trainingCk.Location = new System.Drawing.Point(27, 23);
            this.trainingCk.Name = "trainingCk";
            this.trainingCk.Size = new System.Drawing.Size(100, 16);
            this.trainingCk.TabIndex = 1;
            this.trainingCk.Text = "訓練を実施する";
            this.trainingCk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.trainingCk.UseVisualStyleBackColor = true;
            // 
            // traningSecond
            // 
            this.traningSecond.Location = new System.Drawing.Point(137, 68);
            this.traningSecond.Name = "traningSecond";
            this.traningSecond.Size = new System.Drawing.Size(54, 19);
            this.traningSecond.TabIndex = 2;
            this.traningSecond.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(197, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 39;
            this.label12.Text = "秒 (0-100)";
            // 
            // traningIntensity
            // 
            this.traningIntensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.traningIntensity.FormattingEnabled = true;
            this.traningIntensity.Location = new System.Drawing.Point(389, 67);
            this.traningIntensity.Name = "traningIntensity";
            this.traningIntensity.Size = new System.Drawing.Size(54, 20);
            this.traningIntensity.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::SignalNowProfessional.Properties.Resources.snp_logo;
            this.pictureBox4.Location = new System.Drawing.Point(12, 280);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(172, 30);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 37;
            this.pictureBox4.TabStop = false;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(190, 283);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(112, 27);
            this.btnClearLog.TabIndex = 99;
            this.btnClearLog.Text = "ログを消去する";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(335, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "大";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(126, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 12;
            this.label14.Text = "小";
            // 
            // chkbSendTabEnable
            // 
            this.chkbSendTabEnable.AutoSize = true;
            this.chkbSendTabEnable.Location = new System.Drawing.Point(30, 158);
            this.chkbSendTabEnable.Name = "chkbSendTabEnable";
            this.chkbSendTabEnable.Size = new System.Drawing.Size(381, 16);
            this.chkbSendTabEnable.TabIndex = 12;
            this.chkbSendTabEnable.Text = "ポップアップ表示時にTABキーコードを送出する\u3000（スクリーンセーバー解除用）";
            this.chkbSendTabEnable.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "報知音量";
            // 
            // btnChimeTest
            // 
            this.btnChimeTest.Location = new System.Drawing.Point(396, 35);
            this.btnChimeTest.Name = "btnChimeTest";
            this.btnChimeTest.Size = new System.Drawing.Size(70, 25);
            this.btnChimeTest.TabIndex = 10;
            this.btnChimeTest.Text = "テスト再生";
            this.btnChimeTest.UseVisualStyleBackColor = true;
            this.btnChimeTest.Click += new System.EventHandler(this.btnChimeTest_Click);
            // 
            // trbarVolumeSetting
            // 
            this.trbarVolumeSetting.Location = new System.Drawing.Point(128, 31);
            this.trbarVolumeSetting.Maximum = 100;
            this.trbarVolumeSetting.Name = "trbarVolumeSetting";
            this.trbarVolumeSetting.Size = new System.Drawing.Size(224, 45);
            this.trbarVolumeSetting.TabIndex = 9;
            this.trbarVolumeSetting.TickFrequency = 10;
            this.trbarVolumeSetting.Value = 100;
            this.trbarVolumeSetting.Scroll += new System.EventHandler(this.trbarVolumeSetting_Scroll);
            // 
            // tabBaseArea
            // 
            this.tabBaseArea.Controls.Add(this.tabBasePage01);
            this.tabBaseArea.Controls.Add(this.tabBasePage02);
            this.tabBaseArea.Controls.Add(this.tabBasePage03);
            this.tabBaseArea.Controls.Add(this.tabBasePage04);
            this.tabBaseArea.Controls.Add(this.tabPage1);
            this.tabBaseArea.Location = new System.Drawing.Point(12, 12);
            this.tabBaseArea.Name = "tabBaseArea";
            this.tabBaseArea.SelectedIndex = 0;
            this.tabBaseArea.Size = new System.Drawing.Size(550, 250);
            this.tabBaseArea.TabIndex = 100;
            // 
            // tabBasePage01
            // 
            this.tabBasePage01.Controls.Add(this.label26);
            this.tabBasePage01.Controls.Add(this.linklblLocationDataSite);
            this.tabBasePage01.Controls.Add(this.txtAreaCode);
            this.tabBasePage01.Controls.Add(this.txtAmp);
            this.tabBasePage01.Controls.Add(this.label20);
            this.tabBasePage01.Controls.Add(this.label9);
            this.tabBasePage01.Controls.Add(this.label4);
            this.tabBasePage01.Controls.Add(this.label7);
            this.tabBasePage01.Controls.Add(this.label2);
            this.tabBasePage01.Controls.Add(this.txtLon);
            this.tabBasePage01.Controls.Add(this.txtCity);
            this.tabBasePage01.Controls.Add(this.label8);
            this.tabBasePage01.Controls.Add(this.cmbArea);
            this.tabBasePage01.Controls.Add(this.txtLat);
            this.tabBasePage01.Controls.Add(this.label3);
            this.tabBasePage01.Controls.Add(this.label13);
            this.tabBasePage01.Location = new System.Drawing.Point(4, 21);
            this.tabBasePage01.Name = "tabBasePage01";
            this.tabBasePage01.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasePage01.Size = new System.Drawing.Size(542, 225);
            this.tabBasePage01.TabIndex = 0;
            this.tabBasePage01.Text = "所在地（予想地点）";
            this.tabBasePage01.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(343, 12);
            this.label26.TabIndex = 43;
            this.label26.Text = "入力する情報は、弊社の「地盤増幅率取得ページ」から入手してください";
            // 
            // linklblLocationDataSite
            // 
            this.linklblLocationDataSite.AutoSize = true;
            this.linklblLocationDataSite.Location = new System.Drawing.Point(20, 38);
            this.linklblLocationDataSite.Name = "linklblLocationDataSite";
            this.linklblLocationDataSite.Size = new System.Drawing.Size(113, 12);
            this.linklblLocationDataSite.TabIndex = 1;
            this.linklblLocationDataSite.TabStop = true;
            this.linklblLocationDataSite.Text = "LocationDataSiteLink";
            this.linklblLocationDataSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblLocationDataSite_LinkClicked);
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAreaCode.Location = new System.Drawing.Point(87, 120);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(46, 19);
            this.txtAreaCode.TabIndex = 4;
            this.txtAreaCode.TextChanged += new System.EventHandler(this.txtAreaCode_TextChanged);
            this.txtAreaCode.Leave += new System.EventHandler(this.txtAreaCode_Leave);
            // 
            // txtAmp
            // 
            this.txtAmp.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAmp.Location = new System.Drawing.Point(87, 145);
            this.txtAmp.Name = "txtAmp";
            this.txtAmp.Size = new System.Drawing.Size(77, 19);
            this.txtAmp.TabIndex = 5;
            this.txtAmp.TextChanged += new System.EventHandler(this.txtAmp_TextChanged);
            this.txtAmp.Leave += new System.EventHandler(this.txtAmp_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(25, 123);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "地域コード";
            // 
            // txtCity
            // 
            this.txtCity.Enabled = false;
            this.txtCity.Location = new System.Drawing.Point(418, 190);
            this.txtCity.Name = "txtCity";
            this.txtCity.ReadOnly = true;
            this.txtCity.Size = new System.Drawing.Size(100, 19);
            this.txtCity.TabIndex = 51;
            this.txtCity.TabStop = false;
            this.txtCity.Visible = false;
            // 
            // tabBasePage02
            // 
            this.tabBasePage02.Controls.Add(this.lblLine01);
            this.tabBasePage02.Controls.Add(this.label21);
            this.tabBasePage02.Controls.Add(this.label6);
            this.tabBasePage02.Controls.Add(this.groupBox6);
            this.tabBasePage02.Controls.Add(this.label17);
            this.tabBasePage02.Controls.Add(this.cmbMag);
            this.tabBasePage02.Controls.Add(this.label10);
            this.tabBasePage02.Controls.Add(this.cmbIntensity);
            this.tabBasePage02.Controls.Add(this.label11);
            this.tabBasePage02.Controls.Add(this.label5);
            this.tabBasePage02.Controls.Add(this.label16);
            this.tabBasePage02.Location = new System.Drawing.Point(4, 21);
            this.tabBasePage02.Name = "tabBasePage02";
            this.tabBasePage02.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasePage02.Size = new System.Drawing.Size(542, 225);
            this.tabBasePage02.TabIndex = 1;
            this.tabBasePage02.Text = "ポップアップ表示条件";
            this.tabBasePage02.UseVisualStyleBackColor = true;
            // 
            // lblLine01
            // 
            this.lblLine01.BackColor = System.Drawing.Color.Transparent;
            this.lblLine01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine01.Location = new System.Drawing.Point(6, 137);
            this.lblLine01.Name = "lblLine01";
            this.lblLine01.Size = new System.Drawing.Size(528, 1);
            this.lblLine01.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(445, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "算出した予測震度（※１）が 0.0 より大きい場合に、次の条件に基づきポップアップ表示します。";
            // 
            // tabBasePage03
            // 
            this.tabBasePage03.Controls.Add(this.label19);
            this.tabBasePage03.Controls.Add(this.txtbChimeContinueSec);
            this.tabBasePage03.Controls.Add(this.label18);
            this.tabBasePage03.Controls.Add(this.chkbSendTabEnable);
            this.tabBasePage03.Controls.Add(this.label15);
            this.tabBasePage03.Controls.Add(this.label1);
            this.tabBasePage03.Controls.Add(this.label14);
            this.tabBasePage03.Controls.Add(this.trbarVolumeSetting);
            this.tabBasePage03.Controls.Add(this.btnChimeTest);
            this.tabBasePage03.Location = new System.Drawing.Point(4, 21);
            this.tabBasePage03.Name = "tabBasePage03";
            this.tabBasePage03.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasePage03.Size = new System.Drawing.Size(542, 225);
            this.tabBasePage03.TabIndex = 2;
            this.tabBasePage03.Text = "動作詳細";
            this.tabBasePage03.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(259, 115);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 16;
            this.label19.Text = "秒 (0-20)";
            // 
            // txtbChimeContinueSec
            // 
            this.txtbChimeContinueSec.Location = new System.Drawing.Point(203, 113);
            this.txtbChimeContinueSec.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtbChimeContinueSec.Name = "txtbChimeContinueSec";
            this.txtbChimeContinueSec.Size = new System.Drawing.Size(50, 19);
            this.txtbChimeContinueSec.TabIndex = 11;
            this.txtbChimeContinueSec.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(28, 115);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(169, 12);
            this.label18.TabIndex = 14;
            this.label18.Text = "地震到達後の報知音の継続期間";
            // 
            // tabBasePage04
            // 
            this.tabBasePage04.Controls.Add(this.trainingCk);
            this.tabBasePage04.Controls.Add(this.groupBox2);
            this.tabBasePage04.Controls.Add(this.traningIntensity);
            this.tabBasePage04.Controls.Add(this.label29);
            this.tabBasePage04.Controls.Add(this.traningSecond);
            this.tabBasePage04.Controls.Add(this.label12);
            this.tabBasePage04.Controls.Add(this.label30);
            this.tabBasePage04.Location = new System.Drawing.Point(4, 21);
            this.tabBasePage04.Name = "tabBasePage04";
            this.tabBasePage04.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasePage04.Size = new System.Drawing.Size(542, 225);
            this.tabBasePage04.TabIndex = 3;
            this.tabBasePage04.Text = "訓練";
            this.tabBasePage04.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(542, 225);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "ネットワーク";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioProxyAuthorBasic);
            this.groupBox1.Controls.Add(this.radioProxyAuthorNone);
            this.groupBox1.Controls.Add(this.chkProxyUsed);
            this.groupBox1.Controls.Add(this.txtbProxyPassword);
            this.groupBox1.Controls.Add(this.txtbProxyUser);
            this.groupBox1.Controls.Add(this.txtbProxyPort);
            this.groupBox1.Controls.Add(this.txtbProxyServer);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 147);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "プロキシ設定";
            // 
            // radioProxyAuthorBasic
            // 
            this.radioProxyAuthorBasic.AutoSize = true;
            this.radioProxyAuthorBasic.Location = new System.Drawing.Point(20, 89);
            this.radioProxyAuthorBasic.Name = "radioProxyAuthorBasic";
            this.radioProxyAuthorBasic.Size = new System.Drawing.Size(92, 16);
            this.radioProxyAuthorBasic.TabIndex = 10;
            this.radioProxyAuthorBasic.Text = "ベーシック認証";
            this.radioProxyAuthorBasic.UseVisualStyleBackColor = true;
            this.radioProxyAuthorBasic.CheckedChanged += new System.EventHandler(this.radioProxyAuthorBasic_CheckedChanged);
            // 
            // radioProxyAuthorNone
            // 
            this.radioProxyAuthorNone.AutoSize = true;
            this.radioProxyAuthorNone.Checked = true;
            this.radioProxyAuthorNone.Location = new System.Drawing.Point(20, 67);
            this.radioProxyAuthorNone.Name = "radioProxyAuthorNone";
            this.radioProxyAuthorNone.Size = new System.Drawing.Size(66, 16);
            this.radioProxyAuthorNone.TabIndex = 9;
            this.radioProxyAuthorNone.TabStop = true;
            this.radioProxyAuthorNone.Text = "認証なし";
            this.radioProxyAuthorNone.UseVisualStyleBackColor = true;
            this.radioProxyAuthorNone.CheckedChanged += new System.EventHandler(this.radioProxyAuthorNone_CheckedChanged);
            // 
            // chkProxyUsed
            // 
            this.chkProxyUsed.AutoSize = true;
            this.chkProxyUsed.Location = new System.Drawing.Point(20, 20);
            this.chkProxyUsed.Name = "chkProxyUsed";
            this.chkProxyUsed.Size = new System.Drawing.Size(158, 16);
            this.chkProxyUsed.TabIndex = 8;
            this.chkProxyUsed.Text = "プロキシ サーバーを使用する";
            this.chkProxyUsed.UseVisualStyleBackColor = true;
            this.chkProxyUsed.CheckedChanged += new System.EventHandler(this.chkProxyUsed_CheckedChanged);
            // 
            // txtbProxyPassword
            // 
            this.txtbProxyPassword.Location = new System.Drawing.Point(339, 111);
            this.txtbProxyPassword.Name = "txtbProxyPassword";
            this.txtbProxyPassword.PasswordChar = '*';
            this.txtbProxyPassword.Size = new System.Drawing.Size(130, 19);
            this.txtbProxyPassword.TabIndex = 7;
            this.txtbProxyPassword.TextChanged += new System.EventHandler(this.txtbProxyPassword_TextChanged);
            // 
            // txtbProxyUser
            // 
            this.txtbProxyUser.Location = new System.Drawing.Point(105, 111);
            this.txtbProxyUser.Name = "txtbProxyUser";
            this.txtbProxyUser.Size = new System.Drawing.Size(130, 19);
            this.txtbProxyUser.TabIndex = 6;
            this.txtbProxyUser.TextChanged += new System.EventHandler(this.txtbProxyUser_TextChanged);
            // 
            // txtbProxyPort
            // 
            this.txtbProxyPort.Location = new System.Drawing.Point(368, 42);
            this.txtbProxyPort.Name = "txtbProxyPort";
            this.txtbProxyPort.Size = new System.Drawing.Size(61, 19);
            this.txtbProxyPort.TabIndex = 5;
            this.txtbProxyPort.Text = "8080";
            this.txtbProxyPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtbProxyPort.TextChanged += new System.EventHandler(this.txtbProxyPort_TextChanged);
            this.txtbProxyPort.Leave += new System.EventHandler(this.txtbProxyPort_Leave);
            // 
            // txtbProxyServer
            // 
            this.txtbProxyServer.Location = new System.Drawing.Point(105, 42);
            this.txtbProxyServer.Name = "txtbProxyServer";
            this.txtbProxyServer.Size = new System.Drawing.Size(205, 19);
            this.txtbProxyServer.TabIndex = 4;
            this.txtbProxyServer.TextChanged += new System.EventHandler(this.txtbProxyServer_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(257, 114);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "認証パスワード";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(18, 114);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(81, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "認証ユーザー名";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 45);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "サーバーアドレス";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(329, 45);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(33, 12);
            this.label23.TabIndex = 1;
            this.label23.Text = "ポート";
            // 
            // NoticeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(574, 327);
            this.Controls.Add(this.tabBaseArea);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoticeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoticeForm_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.traningSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbarVolumeSetting)).EndInit();
            this.tabBaseArea.ResumeLayout(false);
            this.tabBasePage01.ResumeLayout(false);
            this.tabBasePage01.PerformLayout();
            this.tabBasePage02.ResumeLayout(false);
            this.tabBasePage02.PerformLayout();
            this.tabBasePage03.ResumeLayout(false);
            this.tabBasePage03.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtbChimeContinueSec)).EndInit();
            this.tabBasePage04.ResumeLayout(false);
            this.tabBasePage04.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtLon;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbMag;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbIntensity;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.RadioButton radioSche;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox traningIntensity;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown traningSecond;
        private System.Windows.Forms.RadioButton radioNow;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.CheckBox trainingCk;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnChimeTest;
        private System.Windows.Forms.TrackBar trbarVolumeSetting;
        private System.Windows.Forms.CheckBox chkbSendTabEnable;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioUsedDataAccuracyLv2;
        private System.Windows.Forms.RadioButton radioUsedDataAccuracyLv1;
        private System.Windows.Forms.TabControl tabBaseArea;
        private System.Windows.Forms.TabPage tabBasePage01;
        private System.Windows.Forms.TabPage tabBasePage02;
        private System.Windows.Forms.TabPage tabBasePage03;
        private System.Windows.Forms.TabPage tabBasePage04;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown txtbChimeContinueSec;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblLine01;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox chkProxyUsed;
        private System.Windows.Forms.TextBox txtbProxyPassword;
        private System.Windows.Forms.TextBox txtbProxyUser;
        private System.Windows.Forms.TextBox txtbProxyPort;
        private System.Windows.Forms.TextBox txtbProxyServer;
        private System.Windows.Forms.RadioButton radioProxyAuthorBasic;
        private System.Windows.Forms.RadioButton radioProxyAuthorNone;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAreaCode;
        private System.Windows.Forms.TextBox txtAmp;
        private System.Windows.Forms.LinkLabel linklblLocationDataSite;
        private System.Windows.Forms.Label label26;
    }
}
