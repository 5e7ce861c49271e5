using System.Drawing;

namespace SNPROLibrary
{
    /// <summary>
    /// Map state shared by ReportForm and CommonMap: the home and epicentre positions in degrees and
    /// in pixels on both maps, the circle radii, the map spans and the circle's timing.
    /// </summary>
    class CommonDisp
    {
        public struct PointNE
        {
            public double N;
            public double E;
        }

        public static PointNE PointHome;
        public static PointNE PointNamazu;

        public static Point PixHome;
        public static Point PixHomeL;
        public static Point PixNamazu;
        public static Point PixNamazuL;

        public static double wkR;
        public static double wkLR;
        public static double wkRMax;
        public static double wkLRMax;

        public static double wkMarkW;
        public static double wkMarkH;

        public static double wkNL;
        public static double wkEL;
        public static double wkNLL;
        public static double wkELL;

        public static double Totalsecond;
        public static double StartTimer;
        public static double CurrentTimer;
    }
}
