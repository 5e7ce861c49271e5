/*
 * Maps run-mode numbers to names and holds one settings record of public fields. The fields cover
 * launch arguments, volume, chime length, training schedule and proxy details. Only getMode has
 * logic.
 */
using System;
namespace SignalNowProfessional {
	class Mode {
		/// <summary>
		/// Returns the names for 0 to 2; ERROR (3) and any other number give an empty string.
		/// </summary>
		public static string getMode(int n) {
			switch (n) {
				case 0:
					return "LICENSED";
				case 1:
					return "DEBUG";
				case 2:
					return "TRIAL";
				default:
					return "";
			}
		}

		public static int LICENSED = 0, DEBUG = 1, TRIAL = 2, ERROR = 3;
	}

	class Setting {
		//起動引数
		public string pref;
		public string city;
		public string areaCode;
		public double lat;
		public double lon;
		public double amp;
		public double magnitude;
		public double intensity;

		public int usedDataAccuracyLevel;

		public int volumeLevel;

		public int chimeContinueSecond;

		public bool sendTabKeycode;

		//学習
		public bool trainingCk;
		public bool trainingNow;
		public bool trainingSchejule;
		public DateTime schejuleDate;
		public int trainingSecond;
		public double trainingIntensity;

		//proxy
		public bool useProxyServer = false;
		/// <summary>
		/// Proxy strings stay null until assigned, and the port is held as text rather than a
		/// number.
		/// </summary>
		public string proxyServerName;
		public string proxyServerPort;
		public string proxyAuthorizeType;
		public string proxyAuthorizeUser;
		public string proxyAuthorizePassword;
	}
}
