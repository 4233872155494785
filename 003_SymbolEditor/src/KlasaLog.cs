/*
 * Keeps a timestamped text log, program.log, in the folder one level above the common application
 * data path. The static constructor fixes the path and writes a session header. Each write then
 * opens the file, appends to it and closes it. A failure in either append routine sets the path to
 * null, and every later write is skipped without notice. CleanupLog empties the file once it grows
 * past a size limit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

static class KlasaLog
{
  static string plikLogow = string.Empty;
  static string logFilename = "program.log";
  public static bool ShowMessageBox = false;

  public static string PathToErrorLog
  {
    get
    {
      return PathToErrorCatalog + logFilename;
    }
  }

  public static readonly string Version = Application.ProductVersion;

  public static string PathToErrorCatalog
  {
    get
    {
      string path;

      // Adding the parent step and passing the result through GetFullPath gives the parent folder.
      // The trailing separator stays, so the file name can be added straight on.
      path = Application.CommonAppDataPath + "\\..\\";
      path = Path.GetFullPath(path);
      return path;
    }
  }

  public static bool LogFileExists
  {
    get
    {
      return File.Exists(PathToErrorLog);
    }
  }

  private static void ZerujPlikLogow()
  {
    // Opening with append set to false cuts the existing file to zero length.
    TextWriter newLog = new StreamWriter(plikLogow, false);
    newLog.Close();
  }

  private static void _ZapiszLog(string tekst)
  {
    if (plikLogow != null)
    {
      try
      {
        TextWriter log = new StreamWriter(plikLogow, true);
        log.WriteLine(System.DateTime.Now.ToString() + ": " + tekst);
        log.Close();
        ApplicationDataAndAccesInSystem.SetDirectoryAttributes(plikLogow);
      }
      catch
      {
        // Logging stays off for the rest of the process, with no retry.
        plikLogow = null;
      }
    }
  }

  static KlasaLog()
  {
    // The path is set once, before any public member runs.
    plikLogow = PathToErrorLog;
    try
    {
      _ZapiszLog("STAT LOGOWANIA: " + Application.ProductName);
      _ZapiszLog("VERSION: " + Version);
    }
    catch
    {
      plikLogow = null;
    }
  }

  /// <summary>
  /// Zapisuje w pliku program.log informacje o błędzie w programie.
  /// Dodatkowo będzie wyświetlane MessageBoxInformation.
  /// </summary>
  /// <param name="tekst">Tekst do zapisania.</param>
  public static void ZapiszERROR(string tekst)
  {
    if (ShowMessageBox)
    {
      MessageBox.Show("Debug Output:\n " + tekst);
    }
    _ZapiszLog("ERROR: " + tekst);
  }

  public static void ZapiszERROR(Exception ex)
  {
    if (ShowMessageBox)
    {
      MessageBox.Show("Debug Output:\n " + ex.Message);
    }
    _ZapiszLog("ERROR: " + ex.Message);
    _ZapiszLog("\r\nDetails: " + ex.StackTrace);
  }

  /// <summary>
  /// Zapisuje w pliku program.log informacje.
  /// </summary>
  /// <param name="tekst">Tekst do zapisania.</param>
  public static void ZapiszINFO(string tekst)
  {
    _ZapiszLog("INFO: " + tekst);
  }

  internal static void ZapiszBinaryData(string prefix, string dane)
  {
    _ZapiszLog(prefix);
    // The raw data goes in without a timestamp, between the prefix line and an empty line.
    _ZapiszBinaryLog(dane);
    _ZapiszLog(string.Empty);
  }

  private static void _ZapiszBinaryLog(string dane)
  {
    if (plikLogow != null)
    {
      FileStream fs = null;
      try
      {
        fs = new FileStream(plikLogow, FileMode.OpenOrCreate, FileAccess.Write);
        BinaryWriter bw = new BinaryWriter(fs);
        // OpenOrCreate starts writing at position 0, so without this seek the data would overwrite
        // the head of the log.
        bw.Seek(0, SeekOrigin.End);
        bw.Write(Encoding.Default.GetBytes(dane + Environment.NewLine));
        bw.Close();
        fs.Close();
      }
      catch
      {
        plikLogow = null;
      }
    }
  }

  /// <summary>
  /// Zabezpieczenie aby program.log nie zajmował więcej niż określono w MB.
  /// </summary>
  /// <param name="maxSizeInMegabytes"></param>
  public static void CleanupLog(int maxSizeInMegabytes)
  {
    try
    {
      if (File.Exists(PathToErrorLog))
      {
        FileInfo programLogFileInfo = new FileInfo(PathToErrorLog);
        // With maxSizeInMegabytes set to 5, the limit is 5 × 1048576 = 5242880 bytes.
        if (programLogFileInfo.Length > maxSizeInMegabytes * 1048576) //1MB = 1048576B
        {
          ZerujPlikLogow();
        }
      }
    }
    catch (Exception ex)
    {
      KlasaLog.ZapiszERROR(ex);
    }
  }
}
