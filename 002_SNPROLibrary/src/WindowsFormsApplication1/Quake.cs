/*
 * Holds one earthquake report: release and origin times, epicentre and observer coordinates,
 * predicted intensity, P- and S-wave arrival seconds, magnitude, depth, three accuracy flags,
 * amplitude and an alert flag. It has the same fields, copy method and two log formatters as
 * argQuake in the SNPROLibrary namespace. It is declared without an access modifier, so it is
 * internal to its assembly. set copies each field, and the copy constructor reuses it.
 */
using System;
using System.Runtime;

namespace WindowsFormsApplication1
{
    class Quake
    {
        /// <summary>
        /// 情報発表時刻
        /// </summary>
        public DateTime dataReleaseDate;
        /// <summary>
        /// 地震ID
        /// </summary>
        public string ID;
        /// <summary>
        /// 地震No
        /// </summary>
        public int No;
        /// <summary>
        /// 合成処理コード
        /// </summary>
        public string nn;
        /// <summary>
        /// 震源地発生時刻
        /// </summary>
        public DateTime eDate;
        /// <summary>
        /// 猶予秒数（+は発表、一は発生まで）
        /// </summary>
        public TimeSpan diff;

        /// <summary>
        /// 震源地緯度
        /// </summary>
        public double eLat;
        /// <summary>
        /// 震源地経度
        /// </summary>
        public double eLon;
        /// <summary>
        /// 震度測定点緯度
        /// </summary>
        public double cLat;
        /// <summary>
        /// 震度測定点経度
        /// </summary>
        public double cLon;

        /// <summary>
        /// 予測震度
        /// </summary>
        public double seis;
        /// <summary>
        /// 震度測定点でのＰ波主要動到来予測秒数
        /// </summary>
        public double ptime;
        /// <summary>
        /// 震度測定点でのＳ波主要動到来予測秒数
        /// </summary>
        public double stime;
        /// <summary>
        /// マグニチュード
        /// </summary>
        public double magnitude;
        /// <summary>
        /// 震源の深さ
        /// </summary>
        public int depth;
        /// <summary>
        /// 概算震源決定点数
        /// ０：表示しない、警報経験時データ
        /// １以上：３項目に到達１回でポップアップ表示
        /// ２：３項目に到達２回でポップアップ表示
        /// </summary>
        public int eRKn1;
        /// <summary>
        /// 概算震源決定時震度
        /// ０：表示しない、警報経験時データ
        /// １以上：３項目に到達１回でポップアップ表示
        /// ２：３項目に到達２回でポップアップ表示
        /// </summary>
        public int eRKn2;
        /// <summary>
        /// 概算震源マグニチュード
        /// ０：表示しない、警報経験時データ
        /// 必ず表示する
        /// </summary>
        public int eRKn3;
        /// <summary>
        /// 最大 P 波振幅（マイクロメートル）
        /// </summary>
        public double amp;
        /// <summary>
        /// Alert flag carried with the report; it is copied by set, but neither formatter prints
        /// it.
        /// </summary>
        public bool alert;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public Quake()
        {
        }

        /// <summary>
        /// コンストラクター(Quakeのコピー)
        /// </summary>
        public Quake(Quake q)
        {
            //データ入替
            set(q);
        }

        /// <summary>
        /// セッター
        /// </summary>
        /// <param name="q"></param>
        public void set(Quake q)
        {
            // Each field is assigned individually, so a field added to the class needs a line here
            // as well. Strings are copied by reference, which is harmless since they are
            // immutable.
            this.dataReleaseDate = q.dataReleaseDate;
            this.ID = q.ID;
            this.No = q.No;
            this.nn = q.nn;
            this.eDate = q.eDate;
            this.diff = q.diff;
            this.eLat = q.eLat;
            this.eLon = q.eLon;
            this.cLat = q.cLat;
            this.cLon = q.cLon;
            this.seis = q.seis;
            this.ptime = q.ptime;
            this.stime = q.stime;
            this.magnitude = q.magnitude;
            this.depth = q.depth;
            this.eRKn1 = q.eRKn1;
            this.eRKn2 = q.eRKn2;
            this.eRKn3 = q.eRKn3;
            this.amp = q.amp;
            this.alert = q.alert;
        }


        /// <summary>
        /// データ印刷用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Comma-separated key=value dump for logs. Magnitude and depth are printed with one
            // decimal, so a depth of 10 prints as 10.0. nn, diff, amp and alert are omitted.
            return
            "dataReleaseDate=" + this.dataReleaseDate +
            "," + "ID=" + this.ID + "(" + this.No + ")" +
            "," + "eDate=" + this.eDate +
            "," + "elat/lon=" + this.eLat +"/"+ this.eLon +
            "," + "magnitude=" + this.magnitude.ToString("f1") +
            "," + "depth=" + this.depth.ToString("f1") +
            "," + "eRKn1=" + this.eRKn1 +
            "," + "eRKn2=" + this.eRKn2 +
            "," + "eRKn3=" + this.eRKn3 +
            "," + "cLat/Lon=" + this.cLat + "/" + this.cLon +
            "," + "seis=" + this.seis +
            "," + "ptime=" + this.ptime +
            "," + "stime=" + this.stime
            ;

        }
        public string ToStringJapanese()
        {
            // Same order and values as ToString under Japanese labels, with eRKn1 to eRKn3
            // labelled as accuracy flags for epicentre, depth and magnitude.
            return
            "電文発表時刻=" + this.dataReleaseDate +
            "," + "地震ID=" + this.ID + "(" + this.No + ")" +
            "," + "地震発生時刻=" + this.eDate +
            "," + "震源地緯度/経度=" + this.eLat + "/" + this.eLon +
            "," + "マグニチュード=" + this.magnitude.ToString("f1") +
            "," + "震源の深さ=" + this.depth.ToString("f1") +
            "," + "震央の確からしさフラグ=" + this.eRKn1 +
            "," + "震源の深さの確からしさフラグ=" + this.eRKn2 +
            "," + "マグニチュードの確からしさフラグ=" + this.eRKn3 +
            "," + "観測地緯度/経度=" + this.cLat + "/" + this.cLon +
            "," + "震度=" + this.seis +
            "," + "P波到達秒数=" + this.ptime +
            "," + "S波到達秒数=" + this.stime
            ;
        }
    }
}
