/*
 * Shows the file names found in CardiacDataCache.CardiacFolder in a sorted list with the first one
 * preselected. Clicking Load or double-clicking an entry joins the folder with the chosen name
 * into SelectedCardioFile, sets DialogResult to OK and closes. Cancel closes without setting
 * either. If the folder setting is empty or the folder does not exist, the list stays empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MotionControl.Classes.Cache;

namespace MotionControl
{
	/// <summary>
	/// Dialog listing the custom cardiac files so one can be selected and loaded.
	/// </summary>
	public class CardioFileSelectList : System.Windows.Forms.Form
	{

        
        /// <summary>
        /// Set once in the constructor and used both to fill the list and to build the full path of
        /// the selection.
        /// </summary>
        readonly string _cardioFileFolder = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lsbCardioFiles;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblInstructions;

        /// <summary>
        /// This gets set after this dialog closes with * OK * status.
        /// 
        /// It's a full pathname to the selected cardio file
        /// </summary>
        public string SelectedCardioFile { get; set; }

	    public CardioFileSelectList()
		{
			InitializeComponent();

            // A zero height in MaximumSize leaves the height unbounded, so the instructions wrap
            // at 300 pixels and grow downward.
            lblInstructions.MaximumSize = new System.Drawing.Size(300, 0);
            lblInstructions.AutoSize = true;
                

            _cardioFileFolder = CardiacDataCache.CardiacFolder;
            
            if( !string.IsNullOrEmpty(_cardioFileFolder) )
            {
                PopulateListBox(lsbCardioFiles, _cardioFileFolder, "*.*");

                // Preselecting the first entry lets Load work without the user clicking an item
                // first.
                if(lsbCardioFiles.Items.Count > 0)
                    lsbCardioFiles.SetSelected(0, true);

                lblInstructions.Text = "Custom cardiac files should be placed in the folder " 
                    + _cardioFileFolder + ".  Select a cardiac file then click on the Load button.";

            } 
            else
            {
                // Reached only when the folder setting is null or empty, so the folder text
                // appended here is itself empty.
                lblInstructions.Text = "No custom cardiac files found!  Custom cardiac files should be placed in the folder "
                + _cardioFileFolder;
            }
		}

        


        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when no item is selected, such as when the list is empty.
            if (lsbCardioFiles.SelectedItem == null)
                return;

            // List items hold bare file names, so the folder is joined back on to give a full
            // path.
            SelectedCardioFile = Path.Combine(_cardioFileFolder, lsbCardioFiles.SelectedItem.ToString() );
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        private void PopulateListBox(ListBox lsb, string folder, string fileType )
		{
            if(!Directory.Exists(folder))
                return;

            DirectoryInfo directory = new DirectoryInfo(folder);
            // Only files directly in the folder are matched; subfolders are not searched.
            FileInfo[] files = directory.GetFiles(fileType);

            var fileNames = new List<string>();
            foreach (FileInfo fi in files)
            {
                fileNames.Add(fi.Name);
            }

            if(fileNames.Count > 0)
			{
                // Sorted with the default string comparison so the names appear alphabetically.
                fileNames.Sort();
				foreach ( string file in fileNames )
                {
                    lsb.Items.Add(file);
                }
			}
		}

        /// <summary>
        /// Gives the same result as clicking Load.
        /// </summary>
        private void lsbCardioFiles_DoubleClick(object sender, System.EventArgs e)
        {
            if (lsbCardioFiles.SelectedItem == null)
                return;

            SelectedCardioFile = Path.Combine(_cardioFileFolder, lsbCardioFiles.SelectedItem.ToString() );
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and attaches the Load, Cancel and double-click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardioFileSelectList));
            this.lsbCardioFiles = new System.Windows.Forms.ListBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lsbCardioFiles
            // 
            this.lsbCardioFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsbCardioFiles.FormattingEnabled = true;
            this.lsbCardioFiles.ItemHeight = 20;
            this.lsbCardioFiles.Location = new System.Drawing.Point(16, 92);
            this.lsbCardioFiles.Name = "lsbCardioFiles";
            this.lsbCardioFiles.Size = new System.Drawing.Size(430, 144);
            this.lsbCardioFiles.TabIndex = 0;
            this.lsbCardioFiles.DoubleClick += new System.EventHandler(this.lsbCardioFiles_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(169, 257);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(131, 37);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Load";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(315, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(131, 37);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(16, 13);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(0, 17);
            this.lblInstructions.TabIndex = 3;
            // 
            // CardioFileSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 306);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lsbCardioFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CardioFileSelectList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load Custom Cardiac File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
