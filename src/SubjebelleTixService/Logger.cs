/*
 * Appends timestamped lines to a log file when logging is turned on, and formats arrays as text
 * for those lines. Each Write opens the file, writes, and closes it again, so nothing stays open
 * between calls.
 */
using System;
using System.Linq;
using System.IO;

namespace SubjebelleTixService
{
	/// <summary>
	/// Jednoduchy logger, ktery zapisuje vystup do logovaciho souboru
	/// </summary>
	public class Logger
	{
		private string mLogFile;
		private bool mLogging;

		public Logger(string aFile, bool aLogging)
		{
			mLogFile = aFile;
			mLogging = aLogging;
		}

		public void Write(string aMsg)
		{
			Write(aMsg, false);
		}

		public void Write(string aMsg, bool aWithDelimiter)
		{
			// With logging off, every call returns here and the file is never touched.
			if (!mLogging)
				return;

			FileStream fs = null;
			StreamWriter sw = null;

			try
			{
				// The file is appended to if it exists, otherwise created; closing in finally
				// releases it even when a write throws.
				if (File.Exists(mLogFile))
					fs = new FileStream(mLogFile, FileMode.Append, FileAccess.Write);
				else
					fs = File.Create(mLogFile);
												
				sw = new StreamWriter(fs);
				sw.Write(DateTime.Now.ToString());
				sw.Write("    ");
				sw.Write(aMsg);
				sw.Write(sw.NewLine);
				if(aWithDelimiter)
				{
					// The optional dashed line separates entries, for example after an error.
					sw.Write("--------------------------------------------------------------------------------------");
					sw.Write(sw.NewLine);
				}
			}
			finally
			{
				if (sw != null)
					sw.Close();

				if (fs != null)
					fs.Close();
			}
		}

		public string ArrayToString(object[] array)
		{
			if (array == null)
				return "null";

			// Elements are joined with no separator, e.g. a string array {"a","b"} gives
			// "System.String[]{ab}".
			string ret = array.GetType().ToString() + "{";
			foreach (object o in array)
				ret += o.ToString();
			ret += "}";
			return ret;
		}

		public string ArrayToString(int[] array)
		{
			if (array == null)
				return "null";

			// Same form with a fixed prefix, e.g. {1,23} gives "int[] {123}".
			string ret = "int[] {";
			foreach (int i in array)
				ret += i.ToString();
			ret += "}";
			return ret;
		}
		public string ArrayToString(long[] array)
		{
			if (array == null)
				return "null";

			string ret = "long[] {";
			foreach (long l in array)
				ret += l.ToString();
			ret += "}";
			return ret;
		}

	}
}
