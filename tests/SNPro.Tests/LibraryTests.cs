/*
 * Drives the pop-up library the way the main form does, calling Gateway.showForm on the program's
 * UI thread and reading the shown quake ID and the S-wave countdown back through the Gateway. Each
 * test starts from the default settings and an empty pop-up. Reports are built by Report with
 * values chosen to pass or fail the library's display rules. A code string selects the case: "EE"
 * is a report, "EC" a cancel, "EH" a history view and "EX" a drill.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SNPROLibrary;
using Xunit;
using LibUtil = WindowsFormsApplication1.Util;

namespace SNPro.Tests
{
    /// <summary>The pop-up library as Form1 calls it: Gateway.showForm on the program's UI thread.</summary>
    [Collection("app")]
    public class LibraryTests
    {
        private readonly Gateway gateway;

        /// <summary>
        /// Write resets setting.xml to the baseline, and removeForm clears any pop-up left by an
        /// earlier test, so Shown starts as "" in every test.
        /// </summary>
        public LibraryTests()
        {
            App.Start();
            Settings.Write();
            gateway = App.Ui(() => new Gateway());
            App.Ui(() => gateway.removeForm());
        }

        /// <summary>
        /// Defaults pass the baseline thresholds (seis 4.2 over intensity 3.5, magnitude 6.0 over
        /// 5.0). ptime is always half of stime, so the default stime 30 gives ptime 15, and all
        /// three eRKn fields take the same accuracy.
        /// </summary>
        public static argQuake Report(string id, double seis = 4.2, double magnitude = 6.0, double stime = 30, int accuracy = 2, bool alert = false)
        {
            return new argQuake
            {
                ID = id,
                dataReleaseDate = DateTime.Now,
                eDate = DateTime.Now,
                eLat = 35.0,
                eLon = 139.0,
                cLat = 35.686389,
                cLon = 139.764928,
                depth = 10,
                magnitude = magnitude,
                seis = seis,
                ptime = stime / 2,
                stime = stime,
                eRKn1 = accuracy,
                eRKn2 = accuracy,
                eRKn3 = accuracy,
                alert = alert
            };
        }

        private void Show(string code, argQuake q)
        {
            // Every Gateway call is marshalled to the UI thread, because the library's forms live
            // there.
            App.Ui(() => gateway.showForm(code, "0", q));
        }

        private string Shown
        {
            get { return App.Ui(() => gateway.pPopupingQuakeID); }
        }

        private double Countdown
        {
            get { return App.Ui(() => gateway.pQuakeStime); }
        }

        [Fact]
        public void AlertShowsThePopupCountingDownToTheSWave()
        {
            Show("EE", Report("ND100"));

            Assert.Equal("ND100", Shown);
            double first = Countdown;
            // The countdown starts from stime 30 and may already have lost up to two seconds by
            // the time it is read.
            Assert.InRange(first, 28, 30);
            Assert.True(App.Ui(() => LibUtil.isChimePlaying()));
            // Proves the countdown is ticking, by waiting for it to drop at least one second below
            // the first reading.
            Assert.True(App.WaitFor(() => Countdown <= first - 1, 5));
        }

        [Fact]
        public void PopupButtonsStopTheChimeSwapTheMapsAndDragTheLargeMap()
        {
            Show("EE", Report("ND150"));
            ReportForm form = UtilDisp.RepForm;
            Panel large = App.Field<Panel>(form, "pnlLarge");

            // The alarm-stop button toggles: the first press silences the chime and the second
            // starts it again.
            App.Ui(() => App.Call(form, "btnAlarmStop_Click", null, EventArgs.Empty));
            Assert.False(App.Ui(() => LibUtil.isChimePlaying()));
            App.Ui(() => App.Call(form, "btnAlarmStop_Click", null, EventArgs.Empty));
            Assert.True(App.Ui(() => LibUtil.isChimePlaying()));

            App.Ui(() => App.Call(form, "btnZoomL_Click", null, EventArgs.Empty));
            // Zooming in swaps the base panel for the large one.
            Assert.True(App.Ui(() => large.Visible && !App.Field<Panel>(form, "pnlBase").Visible));
            Point before = App.Ui(() => large.AutoScrollPosition);
            App.Ui(() =>
            {
                // Dragging from (200,200) to (150,170) moves the pointer by (-50,-30), and the
                // large map's scroll position must move by the same offset.
                App.Call(form, "picLarge_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0));
                App.Call(form, "picLarge_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 150, 170, 0));
                App.Call(form, "picLarge_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 150, 170, 0));
            });
            Assert.Equal(new Point(before.X - 50, before.Y - 30), App.Ui(() => large.AutoScrollPosition));

            App.Ui(() => App.Call(form, "btnZoomB_Click", null, EventArgs.Empty));
            Assert.False(App.Ui(() => large.Visible));
        }

        [Fact]
        public void ShowQuakeTurnsAwayWhatItsRulesRefuse()
        {
            // zero intensity, even in the warning state
            Show("EE", Report("ND201", seis: 0, alert: true));
            // Zero intensity is refused even when the alert flag is set.
            Assert.Equal("", Shown);

            // data accuracy: level 2 needs two points, level 1 one
            Show("EE", Report("ND202", accuracy: 1));
            // Report sets all three eRKn fields to 1, which the baseline accuracy level 2 refuses.
            Assert.Equal("", Shown);
            // Lowering the required level to 1 lets the same kind of report through.
            Settings.Write(s => s.usedDataAccuracyLevel = 1);
            Show("EE", Report("ND203", accuracy: 1));
            Assert.Equal("ND203", Shown);
            // Clears the pop-up so the threshold checks below start from "".
            App.Ui(() => gateway.removeForm());

            // thresholds: below magnitude and intensity is shown only in the warning state
            Settings.Write(s => { s.magnitude = 7.0; s.intensity = 5.5; });
            // Both 4.0 < 5.5 and 6.0 < 7.0, so without the alert flag nothing is shown.
            Show("EE", Report("ND204", seis: 4.0, magnitude: 6.0));
            Assert.Equal("", Shown);
            Show("EE", Report("ND205", seis: 4.0, magnitude: 6.0, alert: true));
            Assert.Equal("ND205", Shown);
        }

        [Fact]
        public void FollowUpNeedsAHigherIntensityOrAnEarlierArrival()
        {
            Show("EE", Report("ND301", seis: 4.2, stime: 30));
            // ND302 has a lower intensity (4.0 < 4.2) and a later arrival (35 > 30), so ND301
            // stays.
            Show("EE", Report("ND302", seis: 4.0, stime: 35));
            Assert.Equal("ND301", Shown);
            // The same intensity with an earlier arrival (20 < 30) replaces the shown quake.
            Show("EE", Report("ND303", seis: 4.2, stime: 20));
            Assert.Equal("ND303", Shown);
            // A higher intensity (4.8) replaces it even though its arrival is later (40).
            Show("EE", Report("ND304", seis: 4.8, stime: 40));
            Assert.Equal("ND304", Shown);
        }

        [Fact]
        public void CancelStopsTheCountdownOfThatQuakeOnly()
        {
            Show("EE", Report("ND400"));
            // A cancel for a different ID leaves ND400 counting down.
            Show("EC", Report("ND999"));
            Assert.True(Countdown > 0);

            Show("EC", Report("ND400"));
            Assert.Equal(0, Countdown);
            // Waits 1.5 seconds to show the countdown does not start again after the cancel.
            Thread.Sleep(1500);
            Assert.Equal(0, Countdown);
            // The chime is not cut at once; it must stop within the wait limit of 15.
            Assert.True(App.WaitFor(() => !App.Ui(() => LibUtil.isChimePlaying()), 15));
        }

        [Fact]
        public void HistoryShowsTheQuakeWithoutCountdown()
        {
            argQuake past = Report("ND500");
            // The origin is set a day back, so the report is a past quake.
            past.eDate = DateTime.Now.AddDays(-1);
            Show("EH", past);

            Assert.Equal("ND500", Shown);
            Assert.Equal(0, Countdown);
            Assert.False(App.Ui(() => LibUtil.isChimePlaying()));
        }

        [Fact]
        public void DrillWithoutAReportCountsDownTrainingSecond()
        {
            Settings.Write(s => s.trainingSecond = 25);
            // An empty argQuake is enough for a drill: the ID becomes "traning" and the countdown
            // starts from trainingSecond.
            Show("EX", new argQuake());

            Assert.Equal("traning", Shown);
            Assert.InRange(Countdown, 24, 25);
        }

        [Fact]
        public void AreaDataIsLoadedFromWhereItIsCopiedAndRefreshedWhenNewer()
        {
            File.WriteAllText("area.xml", "<areas><area>old</area></areas>");
            Assert.True(LibUtil.XMLDataSet());
            File.WriteAllText("area.xml", "<areas><area>new</area></areas>");
            // The file's write time is moved a minute ahead, so the second load sees it as newer
            // and reads the new content.
            File.SetLastWriteTime("area.xml", DateTime.Now.AddMinutes(1));

            Assert.True(LibUtil.XMLDataSet());
            Assert.Equal("new", LibUtil.areas.Element("area").Value);
            File.Delete("area.xml");
        }

        [Fact]
        public void RemoveFormTakesThePopupAway()
        {
            Show("EE", Report("ND600"));
            App.Ui(() => gateway.removeForm());

            Assert.Equal("", Shown);
            Assert.Equal(0, Countdown);
        }
    }
}
