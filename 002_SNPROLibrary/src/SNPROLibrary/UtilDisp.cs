using System.Drawing;
using SNPROLibrary.Properties;

namespace SNPROLibrary
{
    /// <summary>
    /// The pop-up on screen and the digit images that ReportForm paints: red for the countdown,
    /// blue for the magnitude and the intensity label.
    /// </summary>
    class UtilDisp
    {
        public static ReportForm RepForm;

        public static Image getRedNum(string strNum)
        {
            return (Image)Resources.ResourceManager.GetObject("red_num_" + strNum, Resources.Culture);
        }

        /// <summary>
        /// Digits, the decimal point and the characters 弱 and 強 of the intensity labels.
        /// </summary>
        public static Image getBlueNum(string strNum)
        {
            string strName = strNum;
            if (strNum == ".")
            {
                strName = "dot";
            }
            else if (strNum == "弱")
            {
                strName = "jaku";
            }
            else if (strNum == "強")
            {
                strName = "kyo";
            }
            return (Image)Resources.ResourceManager.GetObject("blue_num_" + strName, Resources.Culture);
        }
    }
}
