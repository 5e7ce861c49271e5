namespace SignalNowProfessional
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private AxUCXLib.AxUCX axSoftDenchi;
        
        private System.Windows.Forms.ToolStripMenuItem noticeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dispToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem01;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem02;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem03;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Timer timerForKeepalive;
        private System.Windows.Forms.ToolStripMenuItem exportLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem04;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem05;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.noticeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dispToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerForKeepalive = new System.Windows.Forms.Timer(this.components);
            this.axSoftDenchi = new AxUCXLib.AxUCX();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axSoftDenchi)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "SignalNow Professional";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noticeToolStripMenuItem,
            this.dispToolStripMenuItem,
            this.toolStripSeparator1,
            this.versionToolStripMenuItem,
            this.exportLogToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItem4,
            this.exitToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(156, 148);
            // 
            // noticeToolStripMenuItem
            // 
            this.noticeToolStripMenuItem.Name = "noticeToolStripMenuItem";
            this.noticeToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.noticeToolStripMenuItem.Text = "設定";
            this.noticeToolStripMenuItem.Click += new System.EventHandler(this.noticeToolStripMenuItem_Click);
            // 
            // dispToolStripMenuItem
            // 
            this.dispToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem01,
            this.historyToolStripMenuItem02,
            this.historyToolStripMenuItem03,
            this.historyToolStripMenuItem04,
            this.historyToolStripMenuItem05});
            this.dispToolStripMenuItem.Name = "dispToolStripMenuItem";
            this.dispToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.dispToolStripMenuItem.Text = "発生した地震";
            // 
            // historyToolStripMenuItem01
            // 
            this.historyToolStripMenuItem01.Name = "historyToolStripMenuItem01";
            this.historyToolStripMenuItem01.Size = new System.Drawing.Size(82, 22);
            this.historyToolStripMenuItem01.Text = "--";
            this.historyToolStripMenuItem01.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem02
            // 
            this.historyToolStripMenuItem02.Name = "historyToolStripMenuItem02";
            this.historyToolStripMenuItem02.Size = new System.Drawing.Size(82, 22);
            this.historyToolStripMenuItem02.Text = "--";
            this.historyToolStripMenuItem02.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem03
            // 
            this.historyToolStripMenuItem03.Name = "historyToolStripMenuItem03";
            this.historyToolStripMenuItem03.Size = new System.Drawing.Size(82, 22);
            this.historyToolStripMenuItem03.Text = "--";
            this.historyToolStripMenuItem03.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem04
            // 
            this.historyToolStripMenuItem04.Name = "historyToolStripMenuItem04";
            this.historyToolStripMenuItem04.Size = new System.Drawing.Size(82, 22);
            this.historyToolStripMenuItem04.Text = "--";
            this.historyToolStripMenuItem04.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem05
            // 
            this.historyToolStripMenuItem05.Name = "historyToolStripMenuItem05";
            this.historyToolStripMenuItem05.Size = new System.Drawing.Size(82, 22);
            this.historyToolStripMenuItem05.Text = "--";
            this.historyToolStripMenuItem05.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.versionToolStripMenuItem.Text = "バージョン情報(&V)";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // exportLogToolStripMenuItem
            // 
            this.exportLogToolStripMenuItem.Name = "exportLogToolStripMenuItem";
            this.exportLogToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exportLogToolStripMenuItem.Text = "ログ書出し";
            this.exportLogToolStripMenuItem.Click += new System.EventHandler(this.exportLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem4.Text = "自動ログイン";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.exitToolStripMenuItem1.Text = "終了(&X)";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerForKeepalive
            // 
            this.timerForKeepalive.Interval = 60000;
            this.timerForKeepalive.Tick += new System.EventHandler(this.timerForKeepalive_Tick);
            // 
            // axSoftDenchi
            // 
            this.axSoftDenchi.Enabled = true;
            this.axSoftDenchi.Location = new System.Drawing.Point(22, 26);
            this.axSoftDenchi.Name = "axSoftDenchi";
            this.axSoftDenchi.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSoftDenchi.OcxState")));
            this.axSoftDenchi.Size = new System.Drawing.Size(24, 24);
            this.axSoftDenchi.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(377, 126);
            this.Controls.Add(this.axSoftDenchi);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SignalNow Professional";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axSoftDenchi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
