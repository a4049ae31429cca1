/*
 * Keeps one cardiac motion table in ApplicationCache under the key "CardiacData". The table comes
 * from a delimited file or, when no file is set, from the built-in default table. Setting
 * CardiacFile loads the table at once, and the private CardiacData getter reloads it whenever the
 * cache entry is null. The column properties parse one named column into a fresh list of doubles
 * on each call. BPM reads the first row, and the Max and Min helpers work on absolute values.
 */
using MotionControl.Classes.Cardiac;
using MotionControl.Classes.FileImports;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace MotionControl.Classes.Cache
{
  public static class CardiacDataCache
  {
    /// <summary>
    /// An empty or null path means the built-in default table is used.
    /// </summary>
    private static string _CardiacFile = "";
    public static int BPMMinimum = 30;
    public static int BPMMaximum = 120;
    public static Decimal BCTMinimum = 1M;
    public static Decimal BCTMaximum = 5M;

    public static string CardiacFile
    {
      get
      {
        return CardiacDataCache._CardiacFile;
      }
			set
			{
        CardiacDataCache._CardiacFile = value;
        // Assigning an empty path stores the default table directly; any other value reads the
        // file now.
        if (string.IsNullOrEmpty(CardiacDataCache._CardiacFile))
				{
          ApplicationCache.SetValue("CardiacData", DefaultCardiacTable.CardiacData);
        }
				else
				{
          LoadData();
        }
      }
		}

    public static string CardiacFolder
    {
      get
      {
        // The fallback depends on the process's current working directory at the time of the call.
        if (string.IsNullOrEmpty(AppSettings.CardiacMotionsFolder))
          return Path.Combine(Environment.CurrentDirectory, "Reference");
        return AppSettings.CardiacMotionsFolder;
      }
    }

    public static bool IsCustom { get; set; }

    public static int CardiacDataDuration
    {
      get
      {
        // Integer division drops any remainder: 95 rows give 3, and 29 rows give 0.
        if (CardiacData != null && CardiacData.Rows.Count > 0)
          return CardiacData.Rows.Count / 30;
        return 0;
      }
    }

    private static DataTable CardiacData
    {
      get
      {
        // While no file is set, every read stores the default table again, replacing whatever was
        // cached.
        if (string.IsNullOrEmpty(CardiacFile))
				{
          ApplicationCache.SetValue("CardiacData", DefaultCardiacTable.CardiacData);
        }
        // A null entry, left by a failed load or by ApplicationCache.Purge, triggers a reload from
        // CardiacFile; if that load fails too, the getter returns null.
        if (ApplicationCache.GetValue("CardiacData") == null)
        {
          LoadData();
        }
        return (DataTable) ApplicationCache.GetValue("CardiacData");
      }
    }

    private static void LoadData()
    {
      FileInfo fileInfo = new FileInfo(CardiacFile);
      // If the file is missing, empty or locked, the table is dropped from ApplicationCache.
      // CardiacData then reloads on its next read.
      if (!string.IsNullOrEmpty(CardiacFile) && fileInfo.Exists && fileInfo.Length > 0L && !CardiacDataCache.IsFileLocked(CardiacFile))
      {
        string[] lines = File.ReadAllLines(CardiacFile);
        DataTable dataTable = new DataTable();
        // The first line is the header. RemoveEmptyEntries collapses repeated delimiters, and a
        // duplicate column name makes Columns.Add throw.
        string[] columnNames = lines[0].Split(new string[1] { RegionalInformation.ListDelimiter }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string columnName in columnNames)
          dataTable.Columns.Add(columnName);
        for (int lineIndex = 1; lineIndex < lines.Length; ++lineIndex)
        {
          string[] fields = lines[lineIndex].Split(new string[1] { RegionalInformation.ListDelimiter }, StringSplitOptions.RemoveEmptyEntries);
          // Rows whose field count differs from the header are skipped. Because empty fields are
          // removed, a row with a blank field is skipped as well.
          if (fields.Length == columnNames.Length)
          {
            DataRow row = dataTable.NewRow();
            for (int columnIndex = 0; columnIndex < columnNames.Length; ++columnIndex)
              row[columnIndex] = fields[columnIndex];
            dataTable.Rows.Add(row);
          }
        }
        dataTable.AcceptChanges();
        ApplicationCache.SetValue("CardiacData", dataTable);
      }
      else
        ApplicationCache.SetValue("CardiacData", null);
    }

    public static bool ValidateData()
    {
      if (CardiacDataCache.CardiacData == null)
        return false;
      // Valid means at least one row, a row count that is a multiple of 30, and a BPM column; the
      // other columns are not checked.
      if (CardiacDataCache.CardiacData.Rows.Count == 0 || CardiacDataCache.CardiacData.Rows.Count % 30 != 0)
        return false;
      if (!CardiacDataCache.CardiacData.Columns.Contains("BPM"))
        return false;
      return true;
    }

    private static bool IsFileLocked(string fileName)
    {
      FileStream fileStream = null;
      FileInfo fileInfo = new FileInfo(fileName);
      try
      {
        // FileShare.None fails with IOException while another handle has the file open. Other
        // exceptions, such as access denied, are not caught here.
        fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);
      }
      catch (IOException)
      {
        return true;
      }
      finally
      {
        fileStream?.Close();
      }
      return false;
    }

    private static List<double> GetColumnData(string columnName)
    {
      List<double> values = new List<double>();
      if (CardiacDataCache.CardiacData != null && CardiacDataCache.CardiacData.Rows.Count > 0)
      {
        // Cells that fail to parse in the current culture are skipped, so lists from different
        // columns can differ in length and lose index alignment. A missing column makes the row
        // indexer throw.
        foreach (DataRow row in CardiacDataCache.CardiacData.Select())
        {
          double inputValue;
          if (double.TryParse(row[columnName].ToString(), out inputValue))
            values.Add(double.Parse(row[columnName].ToString()));
        }
      }
      return values;
    }

    public static List<double> APData
    {
      get
      {
        return CardiacDataCache.GetColumnData("AP");
      }
    }

    public static List<double> LATData
    {
      get
      {
        return CardiacDataCache.GetColumnData("LAT");
      }
    }

    public static List<double> ECGData
    {
      get
      {
        return CardiacDataCache.GetColumnData("ECG");
      }
    }

    public static List<double> ISaortaData
    {
      get
      {
        return CardiacDataCache.GetColumnData("AORTA");
      }
    }

    public static List<double> IScenterData
    {
      get
      {
        return CardiacDataCache.GetColumnData("CENTER");
      }
    }

    public static List<double> ISapexData
    {
      get
      {
        return CardiacDataCache.GetColumnData("APEX");
			}
		}

    public static int BPM
    {
      get
      {
        int result = 60;
        // Custom mode, a null table or an empty table gives 60. Otherwise the first row's BPM is
        // used if it parses as an integer, so "72.5" also gives 60.
        if (!CardiacDataCache.IsCustom && CardiacDataCache.CardiacData != null && CardiacDataCache.CardiacData.Rows.Count > 0)
        {
          string input = CardiacDataCache.CardiacData.Rows[0]["BPM"].ToString();
          int parsed;
          if (int.TryParse(input, out parsed))
            result = int.Parse(input);
        }
        return result;
      }
    }

    /// <summary>
    /// Returns the largest absolute value, so {-3, 2} gives 3. A null or empty list gives 1.0.
    /// </summary>
    public static double MaxValue(List<double> list)
    {
      if (list == null || list.Count == 0)
        return 1.0;
      double max = double.MinValue;
      foreach (double d in list)
      {
        double magnitude = Math.Abs(d);
        if (magnitude > max)
          max = magnitude;
      }
      return max;
    }

    /// <summary>
    /// Returns the smallest absolute value, so {-3, 2} gives 2. A null or empty list gives 0.0.
    /// </summary>
    public static double MinValue(List<double> list)
    {
      if (list == null || list.Count == 0)
        return 0.0;
      double min = double.MaxValue;
      foreach (double d in list)
      {
        double magnitude = Math.Abs(d);
        if (magnitude < min)
          min = magnitude;
      }
      return min;
    }
  }
}
