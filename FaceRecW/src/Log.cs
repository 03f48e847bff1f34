/*
 * Static file logger: Init opens a file for appending, and each line written gets the time and
 * managed thread id and is flushed at once. If the file cannot be opened, the writer stays null
 * and every message is dropped without error.
 */
using System;
using System.IO;
using System.Threading;

public class Log
{
	private static int Level = 2;
	private static String prefix = "";
 
	public Log()
	{
			
	}

	public static void Init()
	{
		Init(@"c:\logs\log.txt");
	}
	public static void Init(string dir, String _prefix, int level)
	{
		Level = level;
		prefix = _prefix;
		Init(dir);
	}
	public static void Init(string filename)
	{
		try
		{
			sw = File.AppendText(filename);
		}
		catch (Exception)
		{
			sw = null;
		}
		WriteLine("====== log started");
		WriteLine(DateTime.Now.ToString());
	}

	static StreamWriter sw = null;
	/// <summary>
	/// Level gates output: WriteLine needs Level above 0, Info above 1, and Error writes
	/// regardless.
	/// </summary>
	public static void WriteLine(String str)
	{
		if (Level > 0)
		{
			WriteLog(str);
		}
	}
	static private void WriteLog(String str)
	{
		string  nstr;
		nstr = string.Format("{0}: [{1}]: {2}",DateTime.Now.ToLongTimeString(),Thread.CurrentThread.ManagedThreadId, str );
		if (sw != null)
		{
			sw.WriteLine(nstr);
			sw.Flush();
		}
	}
	    
	public static void Error(string str)
	{
		WriteLog(str);
	}
	public static void Info(string str)
	{
		if (Level > 1)
		{
			Log.WriteLine(str);
		}
	}
	public static void unload()
	{
		if (sw != null)
			sw.Close();
	}
}
