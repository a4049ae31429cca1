/*
 * Reads a whole file into memory on construction and hands its lines to DefaultFileData. Each read
 * of ScaleFactor or SampleRate rescans the header lines, and each read of Data builds a new
 * DataTable.
 */
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace MotionControl.Classes.FileImports
{
    public class ImportFile
    {
        public string Filename
        {
            get { return filename; }
        }
        private string filename;

        private DefaultFileData importedData;

        public double ScaleFactor
        {
            get { return importedData.GetScaleFactor(); }
        }

        public double SampleRate
        {
            get { return importedData.GetSampleRate(); }
        }

        public DataTable Data
        {
            get { return importedData.ToTable(AppSettings.ImportTableName); }
        }

        public ImportFile(string filename)
        {
            this.filename = filename;

            // Any error from File.ReadAllLines, such as a missing file, leaves the constructor
            // with that exception.
            string[] lines = File.ReadAllLines(filename);

            importedData = new DefaultFileData(lines);
        }
    } // ImportFile class
}
