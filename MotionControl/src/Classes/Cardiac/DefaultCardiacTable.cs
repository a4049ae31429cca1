/*
 * Builds the built-in cardiac table once, in the static constructor, and returns that same
 * instance on every read. The table has seven named columns and thirty rows of fixed sample
 * values, with BPM 60 in every row. CardiacDataCache stores this instance whenever no cardiac file
 * is set, so it must meet the same rules as a loaded file: a BPM column and a row count that is a
 * multiple of 30.
 */
using System.Collections.Generic;
using System.Data;

namespace MotionControl.Classes.Cardiac
{
  public static class DefaultCardiacTable
  {
    /// <summary>
    /// This single instance is shared. Any change made to it through CardiacDataCache is seen by
    /// every later reader of CardiacData.
    /// </summary>
    private static DataTable defaultCardiacTable;

    public static DataTable CardiacData
    {
      get
      {
        return DefaultCardiacTable.defaultCardiacTable;
      }
    }

    /// <summary>
    /// The static constructor runs once, before the first access to the class, so the table exists
    /// before any caller can read it.
    /// </summary>
    static DefaultCardiacTable()
    {
      DefaultCardiacTable.defaultCardiacTable = DefaultCardiacTable.BuildDefaultCardiacTable();
    }

    private static DataTable BuildDefaultCardiacTable()
    {
      DataTable dataTable = new DataTable();
      // The order of these names must match the position of the values in each data array, because
      // row[index] = data[index] maps by position. The names are the ones CardiacDataCache looks
      // up.
      string[] columnNames = new string[7]
      {
        "BPM",
        "AORTA",
        "APEX",
        "CENTER",
        "AP",
        "LAT",
        "ECG"
      };
      // Columns.Add with only a name creates string columns, so the doubles are held in the same
      // text form as a file-loaded table and are parsed back by GetColumnData.
      foreach (string columnName in columnNames)
        dataTable.Columns.Add(columnName);
      foreach (double[] data in DefaultCardiacTable.DefaultCardiacData())
      {
        DataRow row = dataTable.NewRow();
        // Each array needs at least seven values, or the indexer throws; any extra values are
        // ignored.
        for (int index = 0; index < columnNames.Length; ++index)
          row[index] = data[index];
        dataTable.Rows.Add(row);
      }
      dataTable.AcceptChanges();
      return dataTable;
    }

    /// <summary>
    /// Yields 30 rows. With 30 rows, CardiacDataDuration gives 1 and ValidateData's multiple-of-30
    /// check passes.
    /// </summary>
    private static IEnumerable<double[]> DefaultCardiacData()
    {
      List<double[]> numArrayList = new List<double[]>();
      numArrayList.Add(new double[7]
      {
        60.0,
        -1.045,
        0.428,
        -0.488,
        7.976,
        6.224,
        36.195
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -0.481,
        0.313,
        -0.079,
        7.53,
        5.69,
        -13.785
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -0.01,
        -0.044,
        0.255,
        6.775,
        4.816,
        -0.045
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        0.364,
        -0.733,
        0.787,
        5.895,
        3.844,
        -0.005
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        0.571,
        -1.707,
        1.416,
        5.212,
        3.132,
        0.0
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        0.783,
        -2.512,
        1.969,
        4.224,
        2.175,
        0.0
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.036,
        -3.199,
        2.421,
        1.797,
        0.028,
        0.0
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.191,
        -3.861,
        2.763,
        -1.214,
        -2.336,
        2.13
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.376,
        -4.571,
        2.974,
        -2.703,
        -3.402,
        7.83
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.523,
        -4.998,
        2.963,
        -3.309,
        -3.794,
        10.115
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.559,
        -4.93,
        2.748,
        -4.486,
        -4.506,
        6.745
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.426,
        -4.257,
        2.271,
        -6.447,
        -5.608,
        1.41
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        1.164,
        -3.318,
        1.68,
        -7.823,
        -6.331,
        0.17
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        0.813,
        -2.328,
        1.044,
        -8.138,
        -6.489,
        1.44
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        0.362,
        -1.15,
        0.5,
        -7.694,
        -6.271,
        0.225
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        0.176,
        -0.64,
        -0.156,
        -7.079,
        -5.954,
        0.025
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -0.136,
        -0.102,
        -0.452,
        -5.733,
        -5.191,
        -0.1
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -0.734,
        0.359,
        -0.77,
        -2.512,
        -3.195,
        -0.2
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -1.563,
        0.507,
        -1.109,
        0.721,
        -0.874,
        -0.275
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -2.583,
        0.535,
        -1.674,
        2.772,
        0.819,
        -0.335
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -3.559,
        0.538,
        -2.223,
        4.095,
        2.028,
        -0.365
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -4.491,
        0.64,
        -2.769,
        4.607,
        2.519,
        -0.33
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -5.469,
        0.633,
        -3.17,
        4.592,
        2.503,
        -0.19
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -6.324,
        0.599,
        -3.649,
        4.463,
        2.376,
        0.415
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -6.685,
        0.613,
        -3.757,
        4.31,
        2.226,
        4.735
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -6.266,
        0.593,
        -3.391,
        4.254,
        2.172,
        0.575
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -5.269,
        0.622,
        -2.731,
        4.424,
        2.341,
        0.045
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -4.12,
        0.534,
        -2.094,
        5.329,
        3.27,
        0.0
      });
      numArrayList.Add(new double[7]
      {
        60.0,
        -3.126,
        0.414,
        -1.518,
        6.938,
        5.03,
        0.0
      });
      // This is the last of the 30 rows. Adding or removing rows in other than groups of 30 makes
      // ValidateData reject the default table.
      numArrayList.Add(new double[7]
      {
        60.0,
        -2.143,
        0.347,
        -0.925,
        7.982,
        6.236,
        -4.86
      });
      // The list is enumerated once, by BuildDefaultCardiacTable, in the static constructor.
      return numArrayList;
    }
  }
}
