/*
 * Shows a dialog that lists saved advisor reports as a three-level tree: a root, one node per
 * "Advisor"-prefixed folder showing its date, and one node per "Advisor"-prefixed file showing its
 * time. The user can preview or delete the selected report. The constructor fills the tree from
 * the folder given by AdvisorUtilities, using ParseFileName to strip the path and prefix and
 * ConvertDateNumbersToDateString to turn the digits into display text. In the other direction,
 * GetDateString and GetPathAndFileNameString rebuild a folder path and file name from the
 * displayed parent and child text, so both directions depend on the same text formats. Preview and
 * delete act only on level-2 nodes, and after a deletion RemoveNode picks the next selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Dtx.Shared.Legacy; //for Password
using Dtx.Shared.Nondb; //for DateUtilities
using Dtx.BizRules; //for RegFuncs
using PracticeAdvisorUtils;


namespace RptPracticeDiagnostic
{
	/// <summary>
	/// Lists previously generated advisor reports for preview and deletion.
	/// </summary>
	public class AdvisorHistoryReport : System.Windows.Forms.Form
	{
        private static readonly string[] PASSWORD_KEYS = {
                        "PASSWORD_KEY_PART_01",
                        "PASSWORD_KEY_PART_02",
                        "PASSWORD_KEY_PART_03",
                        "PASSWORD_KEY_PART_04",
                        "PASSWORD_KEY_PART_05",
                        "PASSWORD_KEY_PART_06",
                        "PASSWORD_KEY_PART_07",
                        "PASSWORD_KEY_PART_08",
                        "PASSWORD_KEY_PART_09",
                        "PASSWORD_KEY_PART_10",
                        "PASSWORD_KEY_PART_11",
                        "PASSWORD_KEY_PART_12",
                        "PASSWORD_KEY_PART_13",
                        "PASSWORD_KEY_PART_14",
                        "PASSWORD_KEY_PART_15",
                        "PASSWORD_KEY_PART_16",
                        "PASSWORD_KEY_PART_17",
                        "PASSWORD_KEY_PART_18",
                        "PASSWORD_KEY_PART_19",
                        "PASSWORD_KEY_PART_20",
                        "PASSWORD_KEY_PART_21",
                        "PASSWORD_KEY_PART_22",
                        "PASSWORD_KEY_PART_23",
                        "PASSWORD_KEY_PART_24",
                        };

        private const string CHILKATKEY = "YOUR_CHILKAT_UNLOCK_CODE";
        /// <summary>
        /// Name prefix of report folders and files; ParseFileName matches it case-insensitively and
        /// GetPathAndFileNameString prepends it to rebuild a file name.
        /// </summary>
        private const string ADVISOR = "Advisor";
        const string helpfile = "Office.chm";
        /// <summary>
        /// Topic identifier passed with HelpNavigator.TopicId when btnHelp_Click opens helpfile.
        /// </summary>
        const string Viewing_reports_generated_previously = "9";

        private const string DELETE_QUERY_MESSAGE = "The selected report will be deleted. Continue?";
        private const string PRACTICE_UPDATE_TEXT = "Practice Advisor";


        /// <summary>
        /// Root folder that PopulateTreeView scans; it is set once in the constructor before the
        /// tree is filled.
        /// </summary>
        private string m_AdvisorReportsFolder;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TreeView treeViewAdvisor;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnDeleteReport;
        private System.Windows.Forms.Button btnExpandTree;
        private System.Windows.Forms.Button btnCollapseTree;
        private System.Windows.Forms.Button btnHelp;
	

		public AdvisorHistoryReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Must be assigned before PopulateTreeView, which passes it straight to
            // Directory.GetDirectories.
            m_AdvisorReportsFolder = AdvisorUtilities.AdvisorReportFolder();

            PopulateTreeView();
            // Nothing is selected yet, so both report actions start disabled;
            // treeViewAdvisor_AfterSelect enables them once a level-2 node is selected.
            this.btnPreview.Enabled = false;
            this.btnDeleteReport.Enabled = false;

            //work around a .NET bug in .NET v1.1:  
            //initial highlighted node in treeview not highlighted
            this.treeViewAdvisor.SelectedNode = treeViewAdvisor.GetNodeAt(0,0);
            // GetNodeAt(0,0) gives the node drawn in the top row, here the root, or null for an
            // empty tree; the selection then moves to the root's first child, which is the folder
            // that sorts last.
            if (this.treeViewAdvisor.SelectedNode != null)
            {
                this.treeViewAdvisor.SelectedNode =
                    this.treeViewAdvisor.SelectedNode.FirstNode;
                this.treeViewAdvisor.Select();
            }
            this.treeViewAdvisor.Focus();
		}



        /// <summary>
        /// Rebuilds the tree from the report folder. Folder and file name lists are sorted ordinal
        /// case-insensitively and walked backwards, so fixed-width digit dates put the newest
        /// first: Advisor20240315 is listed before Advisor20240301.
        /// </summary>
        private void PopulateTreeView()
        {
            String nodeText = "";
            
            // Clearing first makes a repeated call rebuild the tree rather than append to it.
            treeViewAdvisor.Nodes.Clear();

            // The root is level 0, folders are level 1 and reports are level 2; every Level check
            // in the handlers relies on this depth.
            TreeNode noderoot = this.treeViewAdvisor.Nodes.Add("Practice Advisor Report");
                   

            //from advisor export
            String[] fileList = null;
            int fileIndex = 0;
            String filePath = "";

            String[] dirlist =
                Directory.GetDirectories(this.m_AdvisorReportsFolder, "Advisor*");
            Array.Sort(dirlist, StringComparer.OrdinalIgnoreCase);   // sorted as Windows lists them
            String dirpath = "";

            int i = 0;

            //newest files first, so reverse
            for (i = dirlist.Length-1; i >= 0; i--)
            { 
                dirpath = dirlist[i];
                nodeText = ParseFileName(dirpath);

                // Folder text is its date: "...\Advisor20240315" gives the token 20240315,
                // formatted with MM/dd/yyyy; digit counts other than 8 follow the other rules of
                // ConvertDateNumbersToDateString.
                nodeText = ConvertFileNameToDayString(dirpath);
                
                TreeNode folderNode = noderoot.Nodes.Add(nodeText);
                folderNode.Tag = nodeText;

                fileList = 
                    Directory.GetFiles(dirpath, "Advisor*");
                Array.Sort(fileList, StringComparer.OrdinalIgnoreCase);

                //newest files first, so reverse
                for (fileIndex = fileList.Length-1; fileIndex >= 0; fileIndex--)
                {
                    filePath = fileList[fileIndex];

                    // File text is its time: Advisor202403151430.pdf gives 02:30 PM via hh:mm tt,
                    // and Advisor2024031514302.pdf gives 02:30 PM (2); GetDateString later depends
                    // on exactly this shape.
                    nodeText = ConvertFileNameToDateString(filePath);

                    TreeNode surveyNode = folderNode.Nodes.Add(nodeText);

                    surveyNode.Tag = ParseFileName(nodeText);

                }

            }

        }


        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Turns a folder path into its display date. The name after the prefix is cut at the first
        /// '.', and only a result longer than 5 characters is converted. Shorter ones are returned
        /// as they are, including the empty string ParseFileName returns for names without the
        /// prefix.
        /// </summary>
        private static string ConvertFileNameToDayString(string pathAndFileName)
        {
            String datestamp = ParseFileName(pathAndFileName);
            if (datestamp.Length > MINIMUM_DATESTAMP_LENGTH)
            {
                String[] split = datestamp.Split(DATE_PARSE_CHARACTER);
                if ((split != null) && (split.Length > 0))
                {
                    String datestampToken = split[0];
                    datestamp = ConvertDateNumbersToDateString(datestampToken);
                }
            }
            return datestamp;
        }

        private const int MINIMUM_DATESTAMP_LENGTH = 5;
        private const char DATE_PARSE_CHARACTER = '.';

        /// <summary>
        /// Positions inside a yyyyMMddHHmm token: in 202403151430 the year is at 0-3, the month at
        /// 4-5, the day at 6-7, the hour at 8-9 and the minute at 10-11. Any characters from index
        /// 12 on are a report suffix, and a token of exactly 8 characters is a date alone.
        /// </summary>
        private const int DATESTAMP_ONLY_LENGTH = 8;
        private const int MINIMUM_DATETIME_LENGTH = 12;
        private const int YEAR_INDEX = 0;
        private const int YEAR_LENGTH = 4;
        private const int MONTH_INDEX = 4;
        private const int MONTH_LENGTH = 2;
        private const int DAY_INDEX = 6;
        private const int DAY_LENGTH = 2;
        private const int HOUR_INDEX = 8;
        private const int HOUR_LENGTH = 2;
        private const int MIN_INDEX = 10;
        private const int MIN_LENGTH = 2;
        private const int REPORT_INDEX = 12;

        /// <summary>
        /// Both equal the length of ADVISOR; ParseFileName compares that many leading characters
        /// and keeps the rest.
        /// </summary>
        private const int MINIMUM_FILE_DATESTAMP_POSTFIX_LENGTH = 7;
        private const int LEN_ADVISOR = 7;

        /// <summary>
        /// 19 is the length of date text, a space and time text, as in "03/15/2024 02:30 PM"; index
        /// 21 skips the following " (" to reach the report suffix.
        /// </summary>
        private const int DATE_STRING_LENGTH = 19;
        private const int DATETIME_STRING_LENGTH = 21;
        private const int DATETIME_JUNK_INDEX = 21;


        /// <summary>
        /// Same steps as ConvertFileNameToDayString, applied to report files; the '.' split drops
        /// the extension, so Advisor202403151430.pdf yields the token 202403151430.
        /// </summary>
        private static string ConvertFileNameToDateString(string pathAndFileName)
        {
            String datestamp = ParseFileName(pathAndFileName);
            if (datestamp.Length > MINIMUM_DATESTAMP_LENGTH)
            {
                String[] split = datestamp.Split(DATE_PARSE_CHARACTER);
                if ((split != null) && (split.Length > 0))
                {
                    String datestampToken = split[0];
                    datestamp = ConvertDateNumbersToDateString(datestampToken);
                }
            }
            return datestamp;
        }

        /// <summary>
        /// Chooses by length. Exactly 8 characters gives a date with MM/dd/yyyy; 12 or more gives a
        /// time with hh:mm tt, plus " (suffix)" for anything past index 12; other lengths return
        /// the input unchanged. Seconds, and for dates the hour and minute, are set to 1 only to
        /// build a valid DateTime, and the patterns do not show them.
        /// </summary>
        private static string ConvertDateNumbersToDateString(string dateChars)
        {
            String dateTimeString = dateChars;
            String subSt = "";
            
            try
            {
                if (dateChars.Length == DATESTAMP_ONLY_LENGTH)
                {
                    subSt = dateChars.Substring(YEAR_INDEX, YEAR_LENGTH);
                    Int32 year = Int32.Parse(subSt);

                    subSt = dateChars.Substring(MONTH_INDEX, MONTH_LENGTH);
                    Int32 month = Int32.Parse(subSt);

                    subSt = dateChars.Substring(DAY_INDEX, DAY_LENGTH);
                    Int32 day = Int32.Parse(subSt);

                    DateTime dateNumbers =
                        new DateTime(year, month, day, 1, 1, 1);

                    dateTimeString = DateUtilities.DateToString(dateNumbers,
                        "MM/dd/yyyy");
                }
                else if (dateChars.Length >= MINIMUM_DATETIME_LENGTH)
                {
                    subSt = dateChars.Substring(YEAR_INDEX, YEAR_LENGTH);
                    Int32 year = Int32.Parse(subSt);

                    subSt = dateChars.Substring(MONTH_INDEX, MONTH_LENGTH);
                    Int32 month = Int32.Parse(subSt);

                    subSt = dateChars.Substring(DAY_INDEX, DAY_LENGTH);
                    Int32 day = Int32.Parse(subSt);

                    subSt = dateChars.Substring(HOUR_INDEX, HOUR_LENGTH);
                    Int32 hour = Int32.Parse(subSt);

                    subSt = dateChars.Substring(MIN_INDEX, MIN_LENGTH);
                    Int32 min = Int32.Parse(subSt);

                    DateTime dateNumbers =
                        new DateTime(year, month, day, hour, min, 1);

                    dateTimeString = DateUtilities.DateToString(dateNumbers,
                        "hh:mm tt");
                        

                    if (dateChars.Length > MINIMUM_DATETIME_LENGTH)
                    {
                        String report = dateChars.Substring(REPORT_INDEX);

                        dateTimeString = dateTimeString + " (" + report + ")";
                    }
                }
            }
            catch
            {
                // A non-digit substring makes Int32.Parse throw, and an impossible date makes the
                // DateTime constructor throw; either way dateTimeString still holds the raw input,
                // which is returned.
                System.Console.WriteLine("unknown format for Advisor History Report file");
            }
            return dateTimeString;
        }

        /// <summary>
        /// Returns the text after the last '\\' or directory separator with a leading "Advisor"
        /// removed in any letter case. It returns an empty string when that name is 7 characters or
        /// shorter or lacks the prefix. With no separator, LastIndexOfAny gives -1 and the
        /// increment makes the whole string the name; "Reports\Advisor20240315" gives "20240315".
        /// </summary>
        private static string ParseFileName(string pathAndFileName)
        {
            //function for Advisor date stamp from file save

                //strip out the date stamp and return it and nothing (except digits) else.

            //strip out the filename and the path (end of path is a backslash or the platform's separator)
            int lastIndex = pathAndFileName.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
            // For a path ending in a separator, the start would fall past the end, so it is pulled
            // back to the last character; that one-character name then fails the length test. For
            // an empty string the start becomes -1, which the next check treats as no name.
            lastIndex++;
            if (lastIndex >= pathAndFileName.Length)
            {
                lastIndex = pathAndFileName.Length - 1;
            }

            String fileName = "";
            if (lastIndex >= 0)
            {
                fileName = pathAndFileName.Substring(lastIndex);
            }

            String dateChars = "";
            if (fileName.Length > MINIMUM_FILE_DATESTAMP_POSTFIX_LENGTH)
            {
                String pathFileParse = fileName.Substring(0,
                   MINIMUM_FILE_DATESTAMP_POSTFIX_LENGTH);

                int result = String.Compare(pathFileParse, ADVISOR, true);
                if (result == 0)
                {
                    dateChars = fileName.Substring(LEN_ADVISOR);
                }
            }

            return dateChars;
        }


        /// <summary>
        /// Shows the wait cursor while AdvisorUtilities.PreviewReports opens the report rebuilt
        /// from the selected node, then restores the earlier cursor; root and folder nodes do
        /// nothing.
        /// </summary>
        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            Cursor cursorCurr = Cursor.Current;

            Cursor.Current = Cursors.WaitCursor;

            TreeNode selectedNode = this.treeViewAdvisor.SelectedNode;

            int level = selectedNode.Level;

            if (level > 1)
            {
                string path = "";

                string fileNameString = "";

                string pathFileString =
                    GetPathAndFileNameString(selectedNode, ref path, 
                    ref fileNameString);

                if (pathFileString.Length > 0)
                {

                    AdvisorUtilities.PreviewReports(path, fileNameString);

                    this.treeViewAdvisor.Focus();

                }

            }

            Cursor.Current = cursorCurr;
        }

        /// <summary>
        /// Rebuilds a report's location from tree text alone. The folder node's text goes through
        /// AdvisorUtilities.ParseMonthYearString and is appended to Reports\AdvisorReports\Advisor
        /// under the path returned by RegFuncs, and the file name is ADVISOR plus GetDateString's
        /// result. Path and bare file name come back through the ref parameters; the return value
        /// joins them with a backslash and is what callers test for emptiness.
        /// </summary>
        private string GetPathAndFileNameString(TreeNode selectedNode,
            ref string path, ref string fileName)
        {
            //assume arguments valid

            string pathFileNameString = "";
            
            fileName = "";

            String dateString = GetDateString(selectedNode);

            String fileString = ADVISOR + dateString;

            TreeNode nodeParent = selectedNode.Parent;

            string path2 = AdvisorUtilities.ParseMonthYearString(nodeParent.Text);

            path = RegFuncs.GetPelneroDbPath() +
                 @"Reports\AdvisorReports\Advisor" + path2;

            //only execute when pattern matches
            if ((path.Length > 1) && (fileString.Length > 1))
            {
                pathFileNameString = path + @"\" + fileString;
            }

            // The file name is handed back even when the joined string stays empty.
            fileName = fileString;
            
            return pathFileNameString;
        }



        /// <summary>
        /// Joins the folder and report text and splits them back apart. For "03/15/2024 02:30 PM
        /// (2)", the first 19 characters go to AdvisorUtilities.ParseDateString, and the suffix "2"
        /// is taken from index 21 with its closing parenthesis dropped and appended to the parsed
        /// result. Text under 19 characters, or an empty parse result, falls back to the joined
        /// text itself.
        /// </summary>
        private string GetDateString(TreeNode node)
        {
            string dateString = "";

            string slJunk = "";

            string datestamp = "";

            string monthYear = node.Parent.Text + " " + node.Text;

            try
            {
                if (monthYear.Length >= DATE_STRING_LENGTH)
                {
                    dateString = monthYear.Substring(0, DATE_STRING_LENGTH);

                    if (monthYear.Length >= DATETIME_STRING_LENGTH)
                    {
                        slJunk = monthYear.Substring(DATETIME_JUNK_INDEX);

                        if (slJunk.Length > 1)
                        {
                            slJunk = slJunk.Substring(0,
                                slJunk.Length - 1);  //trim off the last junk char
                        }
                    }

                    datestamp = AdvisorUtilities.ParseDateString(dateString);
                    if (datestamp.Length < 1)
                    {
                        datestamp = monthYear;
                    }
                    else
                    {
                        datestamp = datestamp + slJunk;
                    }
                }
                else
                {
                    datestamp = monthYear;
                }
             }
            catch
            {
                // An exception from ParseDateString leaves datestamp empty, so the caller's file
                // name becomes ADVISOR alone.
                System.Console.WriteLine("invalid date string");
            }
            return datestamp;

        }

        private void btnDeleteReport_Click(object sender, System.EventArgs e)
        {
            this.DeleteNode();

        }

        /// <summary>
        /// Shared by the Delete button and the Delete key. For a report node, deletion needs the
        /// FILE_IMPORT_EXPORT right and a Yes in the confirmation box, where Yes is the default
        /// button. AdvisorUtilities.DeleteReport then removes the report and RemoveNode updates the
        /// tree. Without the right, this method shows no message of its own.
        /// </summary>
        private void DeleteNode()
        {
            TreeNode selectedNode = this.treeViewAdvisor.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            int level = selectedNode.Level;


            if (level > 1)
            {
                //	Rights check
                if (Password.CheckRights(Password.EPermission.FILE_IMPORT_EXPORT))
                {
                    DialogResult dlgresult = MessageBox.Show(
                        DELETE_QUERY_MESSAGE,
                        PRACTICE_UPDATE_TEXT, 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    if (dlgresult == DialogResult.Yes)
                    {
                        string path = "";

                        string fileNameString = "";

                        string pathFileString =
                            GetPathAndFileNameString(selectedNode,
                            ref path, ref fileNameString);

                        if (pathFileString.Length > 0)
                        {
                            AdvisorUtilities.DeleteReport(path, fileNameString);

                            this.RemoveNode(selectedNode);
                        }
                    }
                }

                // Focus returns to the tree after any attempt on a report node, whether or not
                // anything was deleted.
                this.treeViewAdvisor.Focus();
            }
        }

        /// <summary>
        /// Removes a report node and picks the next selection near the same spot, also removing the
        /// folder node when it becomes empty.
        /// </summary>
        private void RemoveNode(TreeNode nodeToDelete)
        {
            //find current node
            TreeNode parentNode = nodeToDelete.Parent;
            TreeNode grandParentNode = parentNode.Parent;

            // Read before Remove, because afterwards the node no longer belongs to the collection.
            int selectedIndex = nodeToDelete.Index;

            nodeToDelete.Remove();

            TreeNodeCollection tnHighHeap = parentNode.Nodes;

            // If siblings remain, the one that slid into the removed slot is selected, or the last
            // one when the removed report was last; removing index 2 of three leaves two, so index
            // 1 is selected.
            if ((tnHighHeap != null) && (tnHighHeap.Count > 0))
            {
                if (selectedIndex >= tnHighHeap.Count)
                {
                    selectedIndex = tnHighHeap.Count - 1;
                }
                for (; ((selectedIndex >= 0) &&
                    (tnHighHeap[selectedIndex] == null)); selectedIndex--)
                { }

                this.treeViewAdvisor.SelectedNode =

                    tnHighHeap[selectedIndex];


            }
            else
            {
                // The folder is now empty and is removed as well; oldIndex follows the folder that
                // takes its place, while deleteParentNodeIndex keeps the original slot for
                // comparison.
                int oldIndex = parentNode.Index;
                int deleteParentNodeIndex = oldIndex;

                parentNode.Remove();

                TreeNodeCollection tnLevelOne = grandParentNode.Nodes;

                if ((tnLevelOne != null) && (tnLevelOne.Count > 0))
                {
                    if (oldIndex >= tnLevelOne.Count)
                    {
                        oldIndex = tnLevelOne.Count - 1;
                    }
                    for (; ((oldIndex >= 0) &&
                        (tnLevelOne[oldIndex] == null)); oldIndex--)
                    { }

                    parentNode = tnLevelOne[oldIndex];

                    tnHighHeap = parentNode.Nodes;

                    if ((tnHighHeap != null) && (tnHighHeap.Count > 0))
                    {
                        // An unchanged index means a later folder moved up, so its first report is
                        // selected; a changed index means the removed folder was last, so the
                        // previous folder's last report is selected. With folders A, B and C,
                        // emptying B selects C's first report and emptying C selects B's last. If
                        // no folders remain, or the chosen folder has no reports, nothing is
                        // selected here.
                        if (deleteParentNodeIndex == oldIndex)
                        {
                            this.treeViewAdvisor.SelectedNode =
                                  tnHighHeap[0];
                        }
                        else
                        {

                            int j = tnHighHeap.Count - 1;

                            for (; (j >= 0) && (tnHighHeap[j] == null); j--)
                            { }

                            this.treeViewAdvisor.SelectedNode =

                                tnHighHeap[j];

                        }
                    }

                }   //outer if
                 
            }
        }



        /// <summary>
        /// Enables Preview and Delete only for report nodes at level 2; root and folder nodes
        /// disable both.
        /// </summary>
        private void treeViewAdvisor_AfterSelect(object sender,
            System.Windows.Forms.TreeViewEventArgs e)
        {
            TreeNode selectedNode = this.treeViewAdvisor.SelectedNode;

            int level = selectedNode.Level;

            if (level < 2)
            {
                this.btnPreview.Enabled = false;
                this.btnDeleteReport.Enabled = false;
            }
            else
            {
                this.btnPreview.Enabled = true;
                this.btnDeleteReport.Enabled = true;

            }
        }

        /// <summary>
        /// Expanding leaves the selection unchanged but still disables both buttons; they return
        /// only on the next AfterSelect.
        /// </summary>
        private void btnExpandTree_Click(object sender, System.EventArgs e)
        {
            this.treeViewAdvisor.ExpandAll();
            this.btnPreview.Enabled = false;
            this.btnDeleteReport.Enabled = false;


        }

        /// <summary>
        /// Same rule as expanding: both buttons stay disabled until another node is selected.
        /// </summary>
        private void btnCollapseTree_Click(object sender, System.EventArgs e)
        {
            this.treeViewAdvisor.CollapseAll();
            this.btnPreview.Enabled = false;
            this.btnDeleteReport.Enabled = false;

        }

        /// <summary>
        /// The Delete key goes through the same rights check and confirmation as the button;
        /// DeleteNode itself ignores root and folder nodes.
        /// </summary>
        private void treeViewAdvisor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteNode();
            }

        }

        /// <summary>
        /// Opens helpfile at the topic whose identifier is Viewing_reports_generated_previously.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            HelpNavigator navigator = HelpNavigator.TopicId;
            Help.ShowHelp(this, helpfile, navigator, Viewing_reports_generated_previously);

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components are released only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvisorHistoryReport));
            this.btnCancel = new System.Windows.Forms.Button();
            this.treeViewAdvisor = new System.Windows.Forms.TreeView();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnDeleteReport = new System.Windows.Forms.Button();
            this.btnExpandTree = new System.Windows.Forms.Button();
            this.btnCollapseTree = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(355, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cl&ose";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // treeViewAdvisor
            // 
            this.treeViewAdvisor.Location = new System.Drawing.Point(13, 13);
            this.treeViewAdvisor.Name = "treeViewAdvisor";
            this.treeViewAdvisor.Size = new System.Drawing.Size(325, 499);
            this.treeViewAdvisor.TabIndex = 1;
            this.treeViewAdvisor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAdvisor_AfterSelect);
            this.treeViewAdvisor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeViewAdvisor_KeyUp);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(355, 192);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "Pre&view";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnDeleteReport
            // 
            this.btnDeleteReport.Location = new System.Drawing.Point(355, 312);
            this.btnDeleteReport.Name = "btnDeleteReport";
            this.btnDeleteReport.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteReport.TabIndex = 3;
            this.btnDeleteReport.Text = "&Delete";
            this.btnDeleteReport.UseVisualStyleBackColor = true;
            this.btnDeleteReport.Click += new System.EventHandler(this.btnDeleteReport_Click);
            // 
            // btnExpandTree
            // 
            this.btnExpandTree.Location = new System.Drawing.Point(355, 69);
            this.btnExpandTree.Name = "btnExpandTree";
            this.btnExpandTree.Size = new System.Drawing.Size(75, 23);
            this.btnExpandTree.TabIndex = 4;
            this.btnExpandTree.Text = "&Expand List";
            this.btnExpandTree.UseVisualStyleBackColor = true;
            this.btnExpandTree.Click += new System.EventHandler(this.btnExpandTree_Click);
            // 
            // btnCollapseTree
            // 
            this.btnCollapseTree.Location = new System.Drawing.Point(355, 106);
            this.btnCollapseTree.Name = "btnCollapseTree";
            this.btnCollapseTree.Size = new System.Drawing.Size(75, 23);
            this.btnCollapseTree.TabIndex = 5;
            this.btnCollapseTree.Text = "&Collapse List";
            this.btnCollapseTree.UseVisualStyleBackColor = true;
            this.btnCollapseTree.Click += new System.EventHandler(this.btnCollapseTree_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(400, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(30, 32);
            this.btnHelp.TabIndex = 15;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // AdvisorHistoryReport
            // 
            this.AcceptButton = this.btnPreview;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(442, 524);
            this.ControlBox = false;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCollapseTree);
            this.Controls.Add(this.btnExpandTree);
            this.Controls.Add(this.btnDeleteReport);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.treeViewAdvisor);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvisorHistoryReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Practice Advisor Report History";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
