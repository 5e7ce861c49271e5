/*
 * Shows the about dialog, filled from Util's title, version, company and link constants. The
 * dialog is hidden rather than disposed when OK or the close box is used, so the same instance can
 * be shown again. Both paths call Util.form1.setMenu, which the tray tests show gives the tray its
 * menu back.
 */
using System;
using System.Windows.Forms;

namespace SignalNowProfessional
{
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            InitializeComponent();
            this.Text = "バージョン情報 - " + Util.TITLE;
            lblTitle.Text = Util.TITLE;
            lblVersion.Text = "Version " + Util.VERSION;
            lblCorp.Text = Util.CORP_NAME + "\n" + Util.CORP_NAME_EN;
            linklblSite.Text = Util.ST_LINK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            Util.form1.setMenu();
        }

        //非表示ルーチン（同じインスタンスを再利用する）
        private void VersionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a visible dialog closed by the user is kept alive; any other close reason, or a
            // close while hidden, goes through and the form really closes.
            if (this.Visible && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
                Util.form1.setMenu();
            }
        }

        private void linklblSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linklblSite.LinkVisited = true;
            // The link text and the started target are the same Util.ST_LINK value.
            System.Diagnostics.Process.Start(Util.ST_LINK);
        }
    }
}
