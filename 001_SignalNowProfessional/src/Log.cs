/*
 * Writes time-stamped lines to snp.log in the SignalNowData folder through a file listener that
 * the constructor adds to the global Trace, so that listener exists only after a Log is
 * constructed. The same path is used to export a copy through a save dialog and to rotate the file
 * into a single .1 backup. deleteTempFiles removes stray files whose names are 36 letters, digits
 * or hyphens followed by snp.log. Dispose removes every Trace listener in the process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
namespace SignalNowProfessional {
	public sealed class Log : IDisposable {
		private String fileName;
		private String fileName1;
		public Log() {
			// Both paths come from the data folder; fileName1 is the one backup that rotate keeps.
			fileName = Util.SignalNowData + "\\snp.log";
			fileName1 = fileName + ".1";

			// The listener sits on the process-wide Trace, so any Trace.WriteLine call, not only
			// WriteLog, lands in this file.
			Trace.Listeners.Add(new TextWriterTraceListener(fileName));
			Trace.AutoFlush = true;
		}

		public void WriteLog(object message) {
			// Each line starts with EQ and a local 24-hour time stamp to the second.
			Trace.WriteLine(String.Format("EQ {0} : {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), message));
			Trace.Close();
		}

		public void ExportLogFile() {
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.FileName = "SignalNowProfessional_Log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
			sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			sfd.Filter = "すべてのファイル(*.*)|*.*";
			sfd.FilterIndex = 1;
			sfd.Title = "SignalNow Professional ログファイルの保存先を指定してください";
			sfd.RestoreDirectory = true;
			sfd.OverwritePrompt = true;
			sfd.CheckPathExists = true;
			if (sfd.ShowDialog() == DialogResult.OK) {
				try {
					// An existing target is deleted first because File.Copy without overwrite
					// throws when the destination exists.
					if (File.Exists(sfd.FileName)) {
						File.Delete(sfd.FileName);
					}
					if (File.Exists(fileName)) {
						File.Copy(fileName, sfd.FileName);
					} else {
						// When no log exists yet, an empty file is exported instead.
						File.WriteAllText(sfd.FileName, "");
					}
				} catch (Exception ex) {
					WriteLog("ExportLogFile: " + ex.ToString());
					MessageBox.Show("ログファイルの書き出しに失敗しました", Util.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		public void Dispose() {
			Trace.Listeners.Clear();
			System.GC.SuppressFinalize(this);
		}

		//ログファイルを切り替え(同時に前回の.1を削る)
		public void rotate() {
			try {
				if (File.Exists(fileName1)) {
					File.Delete(fileName1);
				}
				// Any failure is swallowed, and the remaining steps are skipped.
				File.Move(fileName, fileName1);
				File.WriteAllText(fileName, "");
			} catch (Exception) {
			}
		}

		#region テンポラリファイルの削除

		/// <summary>
		/// テンポラリファイルの削除(.log)
		/// </summary>
		public void deleteTempFiles() {
			int i = 0;
			string ext = "";
			try {
				//log
				String[] files = System.IO.Directory.GetFiles(Util.SignalNowData + "\\", "*snp.log");
				for (i = 0; i < files.Length; i++) {
					// The 44 characters are a path separator, 36 name characters and "snp.log", so
					// the live snp.log never matches.
					ext = files[i].Substring(files[i].Length - 44, 44);
					if (Regex.IsMatch(ext, @"^[\\/][a-zA-Z0-9-]{36}[Ss][Nn][Pp][\.][Ll][Oo][Gg]$") && System.IO.File.Exists(files[i])) {
						//削除
						try {
							System.IO.File.Delete(files[i]);
						} catch { }
					}
				}
			} catch {
			}
		}


		#endregion
	}
}
