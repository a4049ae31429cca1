/*
 * Holds shared objects under string keys in one dictionary, with each read, write and clear taken
 * under a lock on that dictionary.
 */
using System.Collections.Generic;

namespace MotionControl.Classes.Cache
{
  public static class ApplicationCache
  {
    private static readonly Dictionary<string, object> Data = new Dictionary<string, object>();

    public static void SetValue(string key, object value)
    {
      lock (Data)
      {
        Data[key] = value;
      }
    }

    public static object GetValue(string key)
    {
      object value;
      lock (Data)
      {
        // A missing key returns null, so a caller cannot tell a missing entry from one stored as
        // null.
        if (!Data.TryGetValue(key, out value))
          return null;
      }
      return value;
    }

    public static void Purge()
    {
      lock (Data)
      {
        Data.Clear();
      }
    }
  }
}
