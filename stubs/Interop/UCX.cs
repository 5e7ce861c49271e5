// Stand-in for the software-battery licence meter (the UCX ActiveX control, AxUCXLib / UCXLib).
// It answers as an unpaid meter: Initialize20 connects (0), the battery is not a paid one and both
// rests are 0, so Form1's hourly check ends the program as written. Only a test's own call changes
// these answers; no start, setting or file does.
using System.ComponentModel;
using System.Windows.Forms;

namespace UCXLib
{
    public class UCX
    {
    }
}

namespace AxUCXLib
{
    public class AxUCX : Control, ISupportInitialize
    {
        /// <summary>Answer of Initialize20.</summary>
        public static int InitializeAnswer = 0;

        public int BatteryType = 0;
        public int NormalRest = 0;
        public int TrialRest = 0;

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int Initialize20(string productName, string registrationID, int totalCode, int option)
        {
            return InitializeAnswer;
        }

        public int Terminate()
        {
            return 0;
        }

        public int GetBatteryType()
        {
            return BatteryType;
        }

        public int QueryNormalRest()
        {
            return NormalRest;
        }

        public int QueryTrialRest()
        {
            return TrialRest;
        }

        // The meter's window belongs to the licence service, which is not here.
        public void OpenBatteryMeter()
        {
        }
    }
}
