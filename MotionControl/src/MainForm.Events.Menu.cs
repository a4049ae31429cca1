/*
 * Handles the File menu actions. New clears the file name and path and resets parameters, data and
 * the form. Open asks for a .mc file and loads it through OpenMotion, which resets state and
 * parses the XML. Each top-level motionControl element goes to ParseMotionControl, and each of its
 * motion elements to ParseMotion. Any exception during loading is reported to the status bar and
 * the log and clears the file name and path.
 */
using MotionControl.Classes;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Log;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;
using System;

using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MotionControl
{
    // Change this partial class to change the menu strip
    public partial class MainForm : Form
    {
        // Cursor management
        void mainMenuStrip_MouseEnter(object sender, EventArgs e)
        {
            // Takes focus only when the form lacks it, so repeated enter events do nothing.
            if (!Focused)
                Focus();
        }

        // File

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With both cleared, the title no longer names a file.
            fileName = null;
            filePath = null;
            Text = "SYLEMEX Motion Control";

            // Parameters are reset before data, and the form and phantom are refreshed only after
            // both, so they read the fresh values.
            UpdateStatus(String.Empty);
            InitializeParameters();
            InitializeData();
            UpdateParametersForm(true);
            UpdateDynamicPhantom();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Motion Control Files (*.mc)|*.mc";
            ofd.Multiselect = false;
            ofd.Title = "Open Motion";
            ofd.ShowDialog();

            // The dialog result is not checked; an empty FileName after the dialog closes is what
            // stops the method.
            if (ofd.FileName.Length == 0)
                return;

            // fileName feeds the title and messages, while filePath is what OpenMotion reads.
            fileName = Path.GetFileName(ofd.FileName);
            filePath = Path.GetFullPath(ofd.FileName);

            OpenMotion();
        }

        private void OpenMotion()
        {
            try
            {
                // Resetting first means values missing from the file keep their defaults.
                InitializeParameters();
                InitializeData();

                XmlReader xmlReader;
                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                xmlReaderSettings.IgnoreComments = true;
                xmlReaderSettings.IgnoreWhitespace = true;
                // Comments and whitespace nodes are skipped, and the using block disposes the
                // reader once Load finishes.
                xmlReader = XmlReader.Create(filePath, xmlReaderSettings);
                XmlDocument xmlDocument = new XmlDocument();
                using (xmlReader)
                    xmlDocument.Load(xmlReader);

                // Only top-level elements named motionControl are parsed, and each one found is
                // passed on.
                foreach (XmlNode node in xmlDocument.ChildNodes)
                {
                    if (node.Name == "motionControl")
                    {
                        ParseMotionControl(node);
                    }
                }

                // The parameters come before the waveforms in the file, so the motions cached
                // while they were read hold no custom samples: they are rebuilt and redrawn.
                DiscardCache();
                InitializeGraph();

                Text = fileName + " - SYLEMEX Motion Control";
                UpdateParametersForm(true);
                UpdateDynamicPhantom();
                UpdateRecentMotions();
            }
            catch (Exception e)
            {
                // fileName is cleared only after both messages, so they still name the file; state
                // already reset above stays reset.
                UpdateStatus(String.Format("Unable to open the motion file {0}: {1}", fileName, e.Message));
                UpdateLog(LogType.Error, String.Format("Unable to open the motion file {0}: {1}", fileName, e.Message));
                fileName = null;
                filePath = null;
            }
        }

        /// <summary>
        /// Only child elements named motion are passed to ParseMotion, and others are ignored.
        /// </summary>
        private void ParseMotionControl(XmlNode motionControlNode)
        {
            foreach (XmlNode node in motionControlNode.ChildNodes)
            {
                if (node.Name == "motion")
                {
                    ParseMotion(node);
                }
            }
        }
    }
}
