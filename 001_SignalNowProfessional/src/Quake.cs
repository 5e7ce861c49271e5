/*
 * Holds one set of earthquake report values as public fields, with a copy constructor and set for
 * duplicating them, and two methods that render most fields as one comma-separated line with
 * English or Japanese labels.
 */
using System;

namespace SignalNowProfessional
{
	class Quake
	{
		public DateTime dataReleaseDate;
		public string ID;
		public int No = 0;
		public string nn;
		public DateTime eDate;
		public TimeSpan diff;
		public double eLat;
		public double eLon;
		public double cLat;
		public double cLon;
		public double seis;
		public double ptime;
		public double stime;
		public double magnitude;
		public int depth;
		public int eRKn1;
		public int eRKn2;
		public int eRKn3;
		public double amp = 0;
		public bool alert;
		public bool isFinalInfo = false;

		public Quake() { }
		public Quake(Quake q)
		{
			set(q);
		}

		/// <summary>
		/// Copies every field; all are value types or strings, so the copy shares no mutable state
		/// with q, though a null q throws.
		/// </summary>
		public void set(Quake q)
		{
			dataReleaseDate = q.dataReleaseDate;
			ID = q.ID;
			No = q.No;
			nn = q.nn;
			eDate = q.eDate;
			diff = q.diff;
			eLat = q.eLat;
			eLon = q.eLon;
			cLat = q.cLat;
			cLon = q.cLon;
			seis = q.seis;
			ptime = q.ptime;
			stime = q.stime;
			magnitude = q.magnitude;
			depth = q.depth;
			eRKn1 = q.eRKn1;
			eRKn2 = q.eRKn2;
			eRKn3 = q.eRKn3;
			amp = q.amp;
			alert = q.alert;
			isFinalInfo = q.isFinalInfo;
		}

		override public string ToString()
		{
			// depth is an int, so "f1" gives one zero decimal, e.g. 10 prints "10.0"; diff, nn,
			// amp, alert and isFinalInfo are omitted, and dates and doubles use the current
			// culture.
			return "dataReleaseDate=" + dataReleaseDate + ",ID=" + ID + "(" + No + "),eDate=" + eDate + ",elat/lon=" + eLat + "/" + eLon + ",magnitude=" + magnitude.ToString("f1") + ",depth=" + depth.ToString("f1") + ",eRKn1=" + eRKn1 + ",eRKn2=" + eRKn2 + ",eRKn3=" + eRKn3 + ",cLat/Lon=" + cLat + "/" + cLon + ",seis=" + seis + ",ptime=" + ptime + ",stime=" + stime;
		}
		public string ToStringJapanese()
		{
			// Lists the same fields in the same order as ToString, differing only in the labels.
			return "電文発表時刻=" + dataReleaseDate + ",地震ID=" + ID + "(" + No + "),地震発生時刻=" + eDate + ",震源地緯度/経度=" + eLat + "/" + eLon + ",マグニチュード=" + magnitude.ToString("f1") + ",震源の深さ=" + depth.ToString("f1") + ",震央の確からしさフラグ=" + eRKn1 + ",震源の深さの確からしさフラグ=" + eRKn2 + ",マグニチュードの確からしさフラグ=" + eRKn3 + ",観測地緯度/経度=" + cLat + "/" + cLon + ",震度=" + seis + ",P波到達秒数=" + ptime + ",S波到達秒数=" + stime;
		}
	}
}
