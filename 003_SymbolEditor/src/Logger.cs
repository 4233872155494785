using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

static class Logger
{
  static string logFilename = "program.log";

  private static string _path;

  public static void CHANGELOGPATH(string path)
  {
    Logger._path = path;
  }

  public static bool silentMode = false;

  /// <summary>
  /// Do debugowania
  /// </summary>
  public static void BreakInDebugMode()
  {
  }

  private static string pathToErrorCatalog
  {
    get
    {
      if (!String.IsNullOrEmpty(_path))
        return _path;
      string path = System.Windows.Forms.Application.CommonAppDataPath + "\\..\\";
      path = Path.GetFullPath(path);
      return path;
    }
  }

  private static string pathToErrorLog
  {
    get
    {
      return pathToErrorCatalog + logFilename;
    }
  }

  public static string PathToLogFile
  {
    get
    {
      return pathToErrorLog;
    }
  }

  /// <summary>
  /// Logs error to file (message and stack trace)
  /// </summary>
  /// <param name="e"> Exception with ErrorMessage</param>
  public static void LogError(Exception e)
  {
    WriteError(e.Message);
    if (e.StackTrace != null)
    {
      LogInfo(e.StackTrace);
    }
  }

  public static void LogError(string errorText)
  {
    WriteError(errorText);
  }
  public static void LogAndDisplayError(Exception ex)
  {
    WriteError(ex);
    MessageBox.Show(ex.Message);
  }
  /// <summary>
  /// Display Error Message,
  /// </summary>
  /// <param name="ex">Exception</param>
  public static void LogAndDisplayExErrorMessage(Exception ex)
  {
    WriteError(ex);
    MessageBox.Show(ex.Message);
  }

  public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
  {
    WriteError(ex);
    MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
  }

  public static void ShowErrorWindow(string ErrorMessageName)
  {
    if (string.IsNullOrEmpty(ErrorMessageName))
      ErrorMessageName = "Error";
    MessageBox.Show(ErrorMessageName);
  }

  /// <summary>
  /// Zabezpieczenie aby program.log nie zajmował więcej niż określono w MB.
  /// </summary>
  /// <param name="maxSizeInMegabytes"></param>
  public static void CleanupLog(int maxSizeInMegabytes)
  {
    try
    {
      if (File.Exists(pathToErrorLog))
      {
        FileInfo programLogFileInfo = new FileInfo(pathToErrorLog);
        if (programLogFileInfo.Length > maxSizeInMegabytes * 1048576) //1MB = 1048576B
        {
          TextWriter newLog = new StreamWriter(pathToErrorLog, false);
          newLog.Close();
        }
      }
    }
    catch (Exception ex)
    {
      WriteError(ex);
    }
  }

  internal static void StartLogSession(string ProgramName, string ProgramVersion)
  {
    WriteLog("\n\n\n=============================================================");
    WriteLog("Application: " + ProgramName);
    WriteLog("Version: " + ProgramVersion);
  }

  internal static void LogInfo(string MessageText)
  {
    WriteLog("INFO: " + MessageText);
  }

  /// <summary>
  /// Throws Error message of Exception class into textfile (normally used for ExceptionError)
  /// </summary>
  /// <param name="ex">Exception message user for writing</param>
  public static void WriteError(Exception ex)
  {
    WriteLog("ERROR: " + ex.Message);
    WriteLog("\r\nDetails: " + ex.StackTrace);
  }

  public static void WriteError(string text)
  {
    WriteLog("ERROR: " + text);
  }

  /// <summary>
  /// Writes text into defined text file
  /// </summary>
  /// <param name="text">text to be written</param>
  private static void WriteLog(string text)
  {
    if (pathToErrorLog != null)
    {
      try
      {
        TextWriter log = new StreamWriter(pathToErrorLog, true);
        log.WriteLine(System.DateTime.Now.ToString() + ": " + text);
        log.Close();
        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
      }
    }
  }

  /// <summary>
  /// Zapisuje binaran informacje do log file for debuging purpouses.
  /// Dodatkowo będzie wyświetlane INFO.
  /// </summary>
  /// <param name="data">Data to written.</param>
  public static void LogBinaryData(string prefix, string data)
  {
    FileStream fs = null;
    LogInfo(prefix);
    if (pathToErrorLog != null)
    {
      try
      {
        fs = new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write);
        BinaryWriter bw = new BinaryWriter(fs);
        bw.Seek(0, SeekOrigin.End);
        bw.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
        bw.Close();
        fs.Close();
        fs.Dispose();
        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
        if (fs != null)
          fs.Dispose();
      }
    }
    LogInfo("End of binary data");
  }
}
