/*
 * Finds the .kml field file in the Fields data folder that refers to a given task, coverage or
 * overlap name. The search button lowercases the entry and picks a lookup by its prefix. Each
 * lookup checks the entry's form, then loads every *.kml file in turn and compares a lowercased
 * value from it with the entry. The full path of the first matching file, or a message text, is
 * shown in the result label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Mivatix.Common;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Summary description for frmFileLookup.
    /// </summary>
    public class frmFileLookup : Form
    {
        private Label label1;
        private Button btnSearch;
        private TextBox txtSearchEntry;
        private Label lblResult;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmFileLookup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string searchText = txtSearchEntry.Text.ToLower();

            // Left as the label text when no prefix matches, replacing any earlier result.
            string result = "No search result!";

            // Prefixes are tested after lowercasing, so "TSK-..." and "tsk-..." are handled alike;
            // no prefix is a prefix of another, so test order does not matter.
            if (searchText.StartsWith("tsk"))
            {
                result = LookupTask(searchText);
            }
            else if (searchText.StartsWith("cov"))
            {
                result = LookupCoverage(searchText);
            }
            else if (searchText.StartsWith("overlap"))
            {
                result = LookupOverlap(searchText);
            }
            else
            {
                MessageBox.Show("Please specify a name that start with TSK, COV or OVERLAP!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            lblResult.Text = result;
        }

        private string LookupOverlap(string fileName)
        {
            bool checkInput = true;
            checkInput &= fileName.EndsWith(".xml");
            // 21 is the length of "overlap-0225-0054.xml" (7 + 1 + 4 + 1 + 4 + 4). Only length and
            // ending are checked, so any such entry starting with "overlap" goes on to the scan.
            checkInput &= fileName.Length == 21; // overlap-0225-0054.xml

            if (!checkInput)
            {
                return "Invalid input! Try something like 'overlap-0225-0054.xml'";
            }

            // Every call rescans the folder and fully loads each file; the first match wins, in
            // whatever order GetFiles returns the files.
            var searchDir = new DirectoryInfo(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields));
            foreach (FileInfo file in searchDir.GetFiles("*.kml"))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external resources that the file refers to, such as a DTD, are
                // not fetched while loading.
                document.XmlResolver = null;
                document.Load(file.FullName);
                // Takes the snippet of the first Folder whose name child is "overlap"; null when
                // the path is absent. Unprefixed names match only elements with no namespace.
                var overlapLabel = document.SelectSingleNode("kml/Document/Folder[name='overlap']/snippet");

                if (overlapLabel != null)
                {
                    string labelText = overlapLabel.InnerText.ToLower();
                    // Both sides are lowercase, so the comparison ignores case.
                    if (labelText.Equals(fileName))
                    {
                        return file.FullName;
                    }
                }
            }

            return "Couldn't find associated field!";
        }

        private string LookupCoverage(string fileName)
        {
            bool checkInput = true;
            // 15 is the length of "COV-160420-4063" (3 + 1 + 6 + 1 + 4); the characters themselves
            // are not checked.
            checkInput &= fileName.Length == 15; // COV-160420-4063

            if (!checkInput)
            {
                return "Invalid input! Try something like 'COV-160420-4063'";
            }

            var searchDir = new DirectoryInfo(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields));
            foreach (FileInfo file in searchDir.GetFiles("*.kml"))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(file.FullName);
                // Same matching as LookupOverlap, on the snippet of the "coverage" folder.
                var coverageLabel = document.SelectSingleNode("kml/Document/Folder[name='coverage']/snippet");

                if (coverageLabel != null)
                {
                    string labelText = coverageLabel.InnerText.ToLower();
                    if (labelText.Equals(fileName))
                    {
                        return file.FullName;
                    }
                }
            }

            return "Couldn't find associated field!";
        }

        private string LookupTask(string fileName)
        {
            bool checkInput = true;
            // 13 is the length of "TSK-0420-4199" (3 + 1 + 4 + 1 + 4).
            checkInput &= fileName.Length == 13; // TSK-0420-4199

            if (!checkInput)
            {
                return "Invalid input! Try something like 'TSK-0420-4199'";
            }

            var searchDir = new DirectoryInfo(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields));
            foreach (FileInfo file in searchDir.GetFiles("*.kml"))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(file.FullName);

                // One file can hold many tasks, so each Task element's id attribute is compared,
                // and the first matching id returns the file.
                XmlNodeList taskList = document.SelectNodes("kml/Document/Folder[name='tasks']/Task");
                if (taskList != null)
                {
                    foreach (XmlNode task in taskList)
                    {
                        var fileNameAttr = task.Attributes["id"];

                        string idVal = fileNameAttr.InnerText.ToLower();
                        if (idVal.Equals(fileName))
                        {
                            return file.FullName;
                        }
                    }
                }
            }

            return "Couldn't find associated field!";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileLookup));
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearchEntry = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(359, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter name of coverage, overlap or task file to find the associated *.kml file";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(209, 34);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "search...";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearchEntry
            // 
            this.txtSearchEntry.Location = new System.Drawing.Point(12, 36);
            this.txtSearchEntry.Name = "txtSearchEntry";
            this.txtSearchEntry.Size = new System.Drawing.Size(191, 20);
            this.txtSearchEntry.TabIndex = 2;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new System.Drawing.Point(12, 69);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(104, 13);
            this.lblResult.TabIndex = 3;
            this.lblResult.Text = "No search result!";
            // 
            // frmFileLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 102);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.txtSearchEntry);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileLookup";
            this.Text = "File Lookup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
