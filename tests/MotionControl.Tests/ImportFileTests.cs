/*
 * Tests ImportFile on temporary CSV files that each test writes with File.WriteAllLines and
 * deletes in a finally block. The first test checks that "key = value" header lines give the
 * sample rate and scale factor, and that the lines after "[Data]" become a DataTable of doubles,
 * one column per field. The second test shows that header numbers written with a dot still read
 * correctly after the thread switches to a comma-decimal culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using MotionControl.Classes.FileImports;
using Xunit;

namespace MotionControl.Tests
{
    public class ImportFileTests
    {
        [Fact]
        public void ReadsHeaderValuesAndTheRowsAfterTheDataMarker()
        {
            // A GUID file name keeps runs from colliding in the shared temp directory.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllLines(path, new[]
            {
                "Breathing trace, patient 7",
                "Samples_per_second = 25",
                "Scale_Factor = 2",
                "[Data]",
                "1.5,2.5mm",
                "3,",
                "-1,4e1",
            });
            try
            {
                ImportFile file = new ImportFile(path);
                Assert.Equal(25.0, file.SampleRate);
                Assert.Equal(2.0, file.ScaleFactor);

                DataTable table = file.Data;
                Assert.Equal("ImportTable", table.TableName);
                // Only the three lines after [Data] become rows; the title and header lines above
                // them do not.
                Assert.Equal(3, table.Rows.Count);
                Assert.Equal(2, table.Columns.Count);
                // The "mm" after 2.5 does not stop the field from reading as 2.5.
                Assert.Equal(new object[] { 1.5, 2.5 }, table.Rows[0].ItemArray);
                // An empty field becomes DBNull, not 0.
                Assert.Equal(DBNull.Value, table.Rows[1][1]);
                // Exponent notation is accepted: 4e1 reads as 40.
                Assert.Equal(new object[] { -1.0, 40.0 }, table.Rows[2].ItemArray);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void HeaderValuesWithADecimalDotReadTheSameOnACommaDecimalCulture()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllLines(path, new[] { "Samples_per_second = 12.5", "Scale_Factor = 0.5", "[Data]", "1" });
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Read before the switch: the list and decimal separators for the data are taken once.
                ImportFile file = new ImportFile(path);
                // de-DE uses a comma for decimals, so a parse bound to this culture would take the
                // dot in "12.5" for a group separator.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(12.5, file.SampleRate);
                Assert.Equal(0.5, file.ScaleFactor);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(path);
            }
        }
    }
}
