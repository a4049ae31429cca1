/*
 * Turns the lines of an imported text file into a DataTable of doubles and reads header settings
 * from it. The constructor trims and stores every line; the scale factor and sample rate are found
 * by regular expressions in the first 50 lines. BuildTable takes the lines after the first data
 * marker that has any lines after it, splits each line with ParseLine, keeps only numeric
 * characters for the current culture, and stores each cell as a double or as DBNull. Columns are
 * added as wider rows appear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MotionControl.Classes.FileImports
{
    public class DefaultFileData
    {
        private const int MaxHeaderRows = 50;

        protected List<string> contents = new List<string>();
        /// <summary>
        /// Fields are split on the current culture's list separator or a tab; spaces are used only
        /// when neither occurs in a line.
        /// </summary>
        protected string[] delimiters = new string[] { RegionalInformation.ListDelimiter, "\t" };
        protected char[] spaces = new Char[] { ' ' };
        protected string validCharacters =
            MotionControl.Classes.FileImports.RegionalInformation.ValidNumericCharacters + "Ee";
        /// <summary>
        /// Markers come from one comma-separated setting and are tried in the order given.
        /// </summary>
        protected string[] DataMarkers = AppSettings.DataMarkers.Split(",".ToCharArray());

        public DefaultFileData(string[] contents)
        {
            foreach (string content in contents)
            {
                this.contents.Add(content.Trim());
            }
        }

        public virtual DataTable ToTable(string tableName)
        {
            return BuildTable(tableName);
        }

        private string[] Top(int linesToKeep)
        {
            List<string> top = new List<string>();

            // Asking for more lines than exist returns all of them.
            if (linesToKeep > contents.Count)
                linesToKeep = contents.Count;

            for (int i = 0; i < linesToKeep; i++)
            {
                top.Add(contents[i]);
            }

            return top.ToArray();
        }

        public virtual double GetScaleFactor()
        {
            double scaleFactor = 1.0;
            Match match;

            foreach (string line in Top(DefaultFileData.MaxHeaderRows))
            {
                // The whole trimmed line must match, e.g. "scale_factor = 2.5" gives 2.5; with no
                // match the factor stays 1.0. Parsing uses the invariant culture, so the decimal
                // point must be '.'.
                match = Regex.Match(line, @"^Scale_Factor\s*=\s*([0-9.]+)$", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    scaleFactor = Convert.ToDouble(match.Groups[1].Value, CultureInfo.InvariantCulture);
                    break;
                }
            }

            return scaleFactor;
        }

        public virtual double GetSampleRate()
        {
            double sampleRate = 0.0;
            Match match;

            foreach (string line in Top(DefaultFileData.MaxHeaderRows))
            {
                // Patterns are tried in order on each line, and the first line that matches any of
                // them wins; with no match the rate stays 0.0.
                match = Regex.Match(line, @"^Samples_per_second\s*=\s*([0-9.]+)$", RegexOptions.IgnoreCase);
                if (!match.Success)
                    match = Regex.Match(line, @"^Count\s+Frequency:\s*([0-9.]+)$", RegexOptions.IgnoreCase);
                if (!match.Success)
                    match = Regex.Match(line, @"^Samples_per_second\s*=\s*([0-9.]+)\s", RegexOptions.IgnoreCase);
                if (!match.Success)
                    match = Regex.Match(line, @"^Samples_per_second\s*=\s*([0-9.]+),", RegexOptions.IgnoreCase);
                if (!match.Success) // Added 6/19/6 to support '=5,5000 ms/sample'
                {
                    // Quotes are removed first; the value is milliseconds per sample, so 5 ms
                    // gives 1000 / 5 = 200 samples per second, and 0 ms gives positive infinity.
                    match = Regex.Match(line.Replace("\"", ""), @"Data Time\(msec\):\s*,\s*([0-9.]+)", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        double msPerSample = Convert.ToDouble(match.Groups[1].Value.Trim(), CultureInfo.InvariantCulture);
                        sampleRate = 1000.0 / msPerSample;
                        break;
                    }
                }
                if (match.Success)
                {
                    sampleRate = Convert.ToDouble(match.Groups[1].Value.Trim(), CultureInfo.InvariantCulture);
                    break;
                }
            }

            return sampleRate;
        }

        protected void AddDataColumn(DataTable table)
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            // Cells not set in a row stay DBNull, so shorter rows have null trailing cells.
            column.DefaultValue = DBNull.Value;

            table.Columns.Add(column);
            table.AcceptChanges();
        }

        protected List<string> FindData()
        {
            foreach (string marker in DataMarkers)
            {
                List<string> dataList = EverythingAfter(marker);

                // A marker found only on the last line yields an empty list, so the next marker is
                // tried; if none yields lines, every line is used, headers included.
                if (dataList.Count > 0)
                    return dataList;
            }

            return contents;
        }

        protected DataTable BuildTable(string tableName)
        {
            DataTable table = new DataTable(tableName);

            foreach (string line in FindData())
            {
                string[] parsed = ParseLine(line);

                // Columns grow to the widest row seen so far; rows added earlier keep DBNull in
                // the new columns.
                while (table.Columns.Count < parsed.Length)
                    AddDataColumn(table);

                DataRow row = table.NewRow();
                for (int i = 0; i < parsed.Length; i++)
                {
                    string value = parsed[i];
                    double dValue;

                    // TryParse uses the current culture; empty or unparsable cells become DBNull.
                    // A blank line parses to no tokens and still adds a row of nulls.
                    if ((value.Length > 0) && double.TryParse(value, out dValue))
                        row[i] = dValue;
                    else
                        row[i] = DBNull.Value;
                }

                table.Rows.Add(row);
            }
            table.AcceptChanges();

            return table;
        }

        protected string FilterCharacters(string input, string valid)
        {
            string output = "";
            char c;

            for (int i = 0; i < input.Length; i++)
            {
                c = input[i];

                // Keeps only characters in the valid set, e.g. "12.5mm" becomes "12.5" where '.'
                // is the decimal separator.
                if (valid.IndexOf(c) >= 0)
                    output += c.ToString();
            }

            return output;
        }

        protected bool IsValidColumnData(string input)
        {
            if (string.IsNullOrEmpty(input))
                return false;

            char firstChar = input[0];
            // Only the first character is checked, so "+5" is rejected but "5kg" passes and is
            // filtered later.
            if (validCharacters.IndexOf(firstChar) < 0)
                return false;

            return true;
        }

        protected List<string> EverythingAfter(string marker)
        {
            List<string> linesAfter = new List<string>();
            bool markerFound = false;

            foreach (string line in contents)
            {
                // Lines from the first one containing the marker onward are skipped up to and
                // including it; later lines that contain the marker are kept as data.
                if (markerFound)
                    linesAfter.Add(line);
                else if (line.Contains(marker))
                    markerFound = true;
            }

            return linesAfter;
        }

        protected string[] ParseLine(string line)
        {
            //create a collection to store the valid columns in this line:
            List<string> columns = new List<string>();

            // StringSplitOptions.None keeps empty fields, so "1,,3" gives three columns with an
            // empty middle one.
            string[] tokens = line.Split(delimiters, StringSplitOptions.None);
            // One token equal to the whole line means no delimiter was found; the line is then
            // split on runs of spaces instead.
            if (tokens[0] == line)
                tokens = line.Split(spaces, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < tokens.Length; i++)
            {
                //grab this element:
                string element = tokens[i];

                /*
                 How should we look at this element? Is it a double?
                 It's a double only if it:
                 1. begins with valid numeric characters:
                    "0123456789- ."
                 */

                if (!IsValidColumnData(element))
                    columns.Add("");
                else
                {
                    string filtered = this.FilterCharacters(element, validCharacters);
                    // A token that starts with a valid character but loses every character to
                    // filtering becomes an empty column.
                    columns.Add(string.IsNullOrEmpty(filtered) ? "" : filtered);
                }
            }

            return columns.ToArray();
        }
    }
}
