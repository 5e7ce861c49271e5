/*
 * Positions a marker PictureBox relative to a pixel point and fills circles on a Graphics surface.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SNPROLibrary
{
    class CommonMap
    {
        public static void Disp_Mark2PicBox(PictureBox ActMark, Point PosPix)
        {
            // Shifts the box up and left by CommonDisp.wkMarkW and wkMarkH, each truncated to int.
            ActMark.Location = new Point(
                (PosPix.X - (int)CommonDisp.wkMarkW),
                (PosPix.Y - (int)CommonDisp.wkMarkH)
                );
            ActMark.Visible = true;
        }

        /// <summary>
        /// Centre (10,10) with radius 3 fills a 6x6 box starting at (7,7).
        /// </summary>
        public static void Disp_Circle(Graphics ActGrp, Brush ActBrush, double ActX, double ActY, double ActR)
        {
            //指定された場所に円を描写してくれます！
            ActGrp.FillEllipse(ActBrush, (int)(ActX - ActR), (int)(ActY - ActR), (int)(ActR * 2), (int)(ActR * 2));
        }
    }
}
