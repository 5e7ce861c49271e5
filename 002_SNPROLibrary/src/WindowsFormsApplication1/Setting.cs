using System;
using System.Runtime;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Values read from setting.xml by Util.loadSetting into the shared Util.setting. If missing or
    /// unparsable, usedDataAccuracyLevel defaults to 2, volumeLevel to 100, chimeContinueSecond to
    /// 10 and sendTabKeycode to false. Both magnitude and intensity are compared as numbers, not as
    /// scale labels.
    /// </summary>
    class Setting
    {
        // 都道府県
        public string pref;
        // 市町村
        public string city;
        // エリア
        public string areaCode;

        // 緯度
        public double lat;
        // 経度
        public double lon;
        // amp
        /// <summary>
        /// Ａｍｐ値
        /// </summary>
        public double amp;

        /// <summary>
        /// マグニチュード
        /// </summary>
        public double magnitude;
        /// <summary>
        /// 震度
        /// </summary>
        public double intensity;


        /// <summary>
        /// データの確からしさ（１点or２点）表示条件
        /// </summary>
        public int usedDataAccuracyLevel;

        /// <summary>
        /// チャイム音量
        /// </summary>
        public int volumeLevel;

        /// <summary>
        /// チャイム継続時間
        /// </summary>
        public int chimeContinueSecond;

        /// <summary>
        /// Ｔａｂ送信フラグ
        /// </summary>
        public bool sendTabKeycode;


        /// <summary>
        /// 訓練モード
        /// </summary>
        public bool trainingCk = false;

        /// <summary>
        /// 訓練モード、通知
        /// </summary>
        public bool trainingNow = false;

        /// <summary>
        /// 訓練モード、予約訓練
        /// </summary>
        public bool trainingSchejule = false;

        /// <summary>
        /// 訓練モード、予約訓練の日時
        /// </summary>
        public DateTime schejuleDate;

        /// <summary>
        /// 訓練モード、訓練の猶予秒数
        /// </summary>
        public int trainingSecond;

        /// <summary>
        /// 訓練モード、訓練の予報計算震度
        /// </summary>
        public double trainingIntensity;
    }
}
