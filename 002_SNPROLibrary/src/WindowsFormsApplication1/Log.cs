using System;
using System.Diagnostics;
using System.Linq;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Writes to the program's snp.log in Util.SignalNowData, in the program's line format. The
    /// program's Log already holds a Trace listener on that file; a second one would write every
    /// line twice, so a listener is added only when none is there (the library on its own).
    /// </summary>
    class Log
    {
        public Log()
        {
            if (!Trace.Listeners.OfType<TextWriterTraceListener>().Any())
            {
                Trace.Listeners.Add(new TextWriterTraceListener(Util.SignalNowData + "\\snp.log"));
                Trace.AutoFlush = true;
            }
        }

        public void WriteLog(object message)
        {
            Trace.WriteLine(String.Format("EQ {0} : {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), message));
            Trace.Close();
        }

        /// <summary>
        /// The number names the call site in the source; the line itself has the program's format.
        /// </summary>
        public void WriteLog(int code, string message)
        {
            WriteLog(message);
        }
    }
}
