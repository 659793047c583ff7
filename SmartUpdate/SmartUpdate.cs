/*
 * Decides which software updates to offer on this computer and, if the user agrees, starts an
 * external installer for them. VersionInfo turns a dotted version string with an "i" increment
 * suffix into five integers, can read the installed version from the registry, and orders two
 * versions field by field. CheckForUpdates builds the dialog, whose constructor reads the update
 * sections, keeps only those newer than the installed version and not postponed today, orders them
 * with required entries ahead of optional ones, and counts both groups. Those counts decide
 * whether the dialog is shown at all, and the checkboxes it adds are later matched back to the
 * ordered array by position to build the installer's command line. Install Later stamps every
 * listed section with today's date, so checks later that same day leave them out.
 */
namespace SmartUpdate
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using Microsoft.Win32;
    using System.IO;
    using System.Text.RegularExpressions;
	using Dtx.Shared.Legacy;	
    #region VersionInfo Class
    /// <summary>
    /// Holds a version both as text of the form "P.M.m.B iN" and as its five numbers; bIsValid
    /// reports whether the last parse succeeded and bIsBlank whether the source text was empty.
    /// </summary>
    public class VersionInfo
    {
    #region Fields
        private string version;
        private int product;
        private int major;
        private int minor;
        private int build;
        private int inc;
        /// <summary>
        /// Only a successful splitVersionString sets this to true, and CompareVersions refuses to
        /// order an instance while it is false.
        /// </summary>
        private bool isValid;
        private bool isBlank;
    #endregion
    #region Constructors
        /// <summary>
        /// A default instance is blank and not valid, so comparing it with anything yields ERROR
        /// rather than an ordering.
        /// </summary>
        public VersionInfo()
        {
            version = "0.0.0.0 i0";
            product = 0;
			major = 0;
			minor = 0;
			build = 0;
			inc = 0;
			isValid = false;
			isBlank = true;
        }
		
		/// <summary>
		/// The word "Pelnero", in any letter case, is not parsed. It makes the instance read the
		/// installed version from the registry instead.
		/// </summary>
		public VersionInfo( string ver )
        {
            if( ver.ToLower().Equals("pelnero") )
            {
                // The registry read sets the text, the flags and the numbers itself, so ver is not
                // parsed.
                GetPelneroInstalledVersion();
                return;
            }
            
            version = ver;
            // Empty input is kept apart from bad input: it is marked blank, while unparseable text
            // stays non-blank with only isValid cleared.
            if( version.Equals("") )
            {
			    version = "0.0.0.0 i0";
			    isBlank = true;
				isValid = false;
                return;
            }
			isBlank = false;
			splitVersionString();
        }        
        #endregion
	#region Properties
	    public string sVersion
	    {
		    // Setting new text re-parses it and updates isValid, but isBlank keeps its earlier
		    // value.
		    set
		    {
			    version = value;
				splitVersionString();
		    }
			
			get 
			{
				return version;
			}
	    }

		public int iProduct
		{
			get
			{
				return product;
			}
		}
		
		public int iMajor
	    {
	    	get
			{
				return major;
			}
	    }
		
		public int iMinor
	    {
	    	get
			{
				return minor;
			}
	    }
		
		public int iBuild
	    {
	    	get
			{
				return build;
			}
	    }
		
		public int iInc
	    {
	    	get
			{
				return inc;
			}
	    }
		
		public bool bIsValid
	    {
	    	get
			{
				return isValid;
			}
	    }
		
		public bool bIsBlank
	    {
	    	get
			{
				return isBlank;
			}
	    }	
	#endregion
	#region Methods
		/// <summary>
		/// Reads the "Installed Version" value under the General key of HKEY_LOCAL_MACHINE and
		/// parses it. True means only that the value was read; whether it parsed is in bIsValid.
		/// </summary>
		public bool GetPelneroInstalledVersion()
		{
			bool bRetVal = true;
			try
			{
				RegistryKey RK = Registry.LocalMachine.OpenSubKey("Software\\Pelnero Dental Systems, Inc.\\Pelnero\\General");
				// If the key is missing OpenSubKey returns null, and if the value is missing
				// GetValue returns null; either way the next call throws and the catch below
				// applies. Lowercasing lets splitVersionString find an upper-case "I" with its
				// search for 'i'.
				version = RK.GetValue("Installed Version").ToString().ToLower();
				RK.Close();

				if(version.Equals(""))
				{
					isBlank = true;
					isValid = false;
				}
				else
				{
					isBlank = false;
					splitVersionString();
				}
			}
			catch( Exception exc )
			{
				// Any registry failure leaves the instance blank and not valid, so updates cannot
				// be compared against it.
				version = "0.0.0.0 i0";
				isBlank = true;
				isValid = false;
				bRetVal = false;
			}
			return bRetVal;
		}
		
		/// <summary>
		/// ERROR is returned when either side is not valid; the other values describe this instance
		/// (A) relative to the argument (B).
		/// </summary>
		public enum CompResult
		{
			ERROR = -1,
			A_LT_B = 0,
			A_EQ_B = 1,
			A_GT_B = 2
		};
		
		public CompResult CompareVersions( VersionInfo viB ) 
		{
			CompResult CResult = CompResult.ERROR;
			
			if( this.isValid && viB.isValid )
			{
				if( this.product != viB.product )
				{
					if( this.product < viB.product )
					{
						CResult = CompResult.A_LT_B; 	
					}
					else
					{
						CResult = CompResult.A_GT_B;
					}
				}
				else if( this.major != viB.major )
				{
					if( this.major < viB.major )
					{
						CResult = CompResult.A_LT_B;
					}
					else
					{
						CResult = CompResult.A_GT_B;
					}
				}
				else if( this.minor != viB.minor )
				{
					if( this.minor < viB.minor )
					{
						CResult = CompResult.A_LT_B;
					}
					else
					{
						CResult = CompResult.A_GT_B;
					}
				}
				else if( this.build != viB.build )
				{
					if( this.build < viB.build )
					{
						CResult = CompResult.A_LT_B;
					}
					else
					{
						CResult = CompResult.A_GT_B;
					}
				}
				else if( this.inc != viB.inc )
				{
					if( this.inc < viB.inc )
					{
						CResult = CompResult.A_LT_B;
					}
					else
					{
						CResult = CompResult.A_GT_B;
					}
				}
				else
				{
					CResult = CompResult.A_EQ_B;
				}			
			}

			return CResult;
		}
        #endregion
    #region Private Methods

	    private bool splitVersionString()
	    {
            bool bRetVal = true;
            int start = 0;
			int idx = 0;
			
			try
			{
				idx = version.IndexOf('.');
				product = Int32.Parse(version.Substring(start, idx));
				start = idx+1;
				idx = version.IndexOf('.',start);
				major = Int32.Parse(version.Substring(start, idx-start));
				start = idx+1;
				idx = version.IndexOf('.',start);
				minor = Int32.Parse(version.Substring(start, idx-start));
				start = idx+1;
				idx = version.IndexOf('i',start);
				// The extra minus one drops the single character just before 'i', the space in "45
				// i7"; the format therefore needs exactly one character between build and 'i'.
				build = Int32.Parse(version.Substring(start, (idx-start)-1));
				start = idx+1;
				// Everything after 'i' up to the end of the text becomes the increment.
				inc = Int32.Parse(version.Substring(start, (version.Length-start)));
				
				isValid = true;
			  }
			  catch(Exception exc)
			  {
			  	// A missing separator makes IndexOf return -1, so Substring throws; that and any
			  	// non-numeric part land here. Numbers parsed before the failure keep their new
			  	// values, but isValid false blocks comparisons anyway.
			  	version = "0.0.0.0 i0";
				isValid = false;
                bRetVal = false;
			  }
			  return bRetVal;
	    }

	#endregion
    }
    #endregion

    #region SmartUpdateDlg Class
    /// <summary>
    /// Modal form listing required and optional updates as checkboxes; it is built and filled in
    /// its constructor and then shown, or not, by CheckForUpdates.
    /// </summary>
    public class SmartUpdateDlg : System.Windows.Forms.Form
    {
        #region Constructors
        private string newestVersion="";

        /// <summary>
        /// Static, so it is shared by every dialog in the process and keeps the last base update
        /// recorded by InsertRequiredBaseUpdate.
        /// </summary>
        private static VersionInfo viBaseUpdate = new VersionInfo();
        /// <summary>
        /// Every candidate update is compared with this, so it must be read before GetUpdates runs.
        /// </summary>
        private VersionInfo viInstalledVersion;
        /// <summary>
        /// Ordered so that the first reqUpdates entries are the required or installed ones and the
        /// next optUpdates are optional; the setup methods, FormatInstallerCommandLine and
        /// FlagDateLastPrompted all rely on that positional order.
        /// </summary>
        private UpdateInfo[]    aUpdates;

        private string MandatoryLbl1 = "The following updates need to be installed before running";
        private string MandatoryLbl2 = "PELNERO on this computer.";
        private string OptionalLbl1 = "The following updates are available to be installed on this";
        private string OptionalLbl2 = "computer.";

        /// <summary>
        /// The number of update sections reported for the updates folder; it also fixes the length
        /// of aUpdates.
        /// </summary>
        private int     numberOfAvailableUpdates;
        private int     reqUpdates=0;
        private int     optUpdates=0;
        private string  installsPath="";
        /// <summary>
        /// Set only by ForceClose, which lets the FormClosing handler allow the close.
        /// </summary>
        private bool    okayToClose;
        private bool    isThereABaseUpdate;
        private bool    isThisAMandatoryUpdate;
        /// <summary>
        /// True when the first listed update is not yet installed; it enables Install Later in the
        /// mandatory layout and makes Install Now ask for install rights.
        /// </summary>
        private bool    firstInListIsNotInstalled;
        
        /// <summary>
        /// Pass 1 when the user asked to see available updates; any other value is a routine check
        /// that shows the dialog only when required updates exist. Returns 1 only when the dialog
        /// closed with OK, which Install Now sets after starting the installer, and 0 in every
        /// other case, including exceptions.
        /// </summary>
        public static int CheckForUpdates( int iIsAvailableDialog )
        {
            int iRetVal = 0;
            
            bool bIsAvailableDialog = (iIsAvailableDialog == 1);
            
            try
            {
                // The whole dialog, with its file reads and layout, is built before the counts are
                // known, because the constructor is what computes them.
                SmartUpdateDlg suDlg = new SmartUpdateDlg(bIsAvailableDialog);
                if( bIsAvailableDialog && 
                    suDlg.reqUpdates <= 0 && 
                    suDlg.optUpdates <= 0 )
                {
                    // Only a user-requested check reports that nothing is available; a routine
                    // check with no required updates returns 0 without any message.
                    MessageBox.Show("There are no available updates at this time.", 
                                    "Pelnero Dental Systems", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                    
					iRetVal = 0;
                }
                else
                {
                    if(bIsAvailableDialog && ((suDlg.reqUpdates > 0) || (suDlg.optUpdates > 0)))
                    {
                        suDlg.ShowDialog();
                        if(suDlg.DialogResult == DialogResult.OK)
                        {
                            iRetVal = 1;

                        }
                        else
                        {
                            iRetVal = 0;
                        }
                        // After the dialog has been shown, whichever button closed it, the check
                        // date, time and flag are written to the INF file.
                        AutoUpdate_INF_Settings();
                    }
                    else if(!bIsAvailableDialog && suDlg.reqUpdates > 0)
                    {
                        suDlg.ShowDialog();
                        if(suDlg.DialogResult == DialogResult.OK)
                        {
                            iRetVal = 1;
                        }
                        else
                        {
                            iRetVal = 0;
                        }
                        AutoUpdate_INF_Settings();                       
                    }
                }	 
                // Not reached when an exception is thrown above; the catch only sets the return
                // value.
                suDlg.Dispose();
            }
            catch(Exception exc)
            {
                iRetVal = 0;
            }
           
            return iRetVal;
        }

        public SmartUpdateDlg()
        {

        }

        /// <summary>
        /// The order matters: the installed version is needed by GetUpdates, the section count
        /// sizes the array GetUpdates fills, the counts read the filled array, and
        /// InitializeComponent must create the labels and buttons before InitSmartUpdateDlg
        /// positions them.
        /// </summary>
        public SmartUpdateDlg( bool bIsAvailableDialog )
        {
            viInstalledVersion = new VersionInfo("Pelnero");
            GetNumberOfAvailableUpdates();
            GetUpdates();
            GetNumberOfReqAndOptUpdates();
            InitializeComponent();
            InitSmartUpdateDlg( bIsAvailableDialog );
        }
		#endregion
		#region Form Methods
        /// <summary>
        /// Picks the mandatory layout for a routine check with required updates, the optional
        /// layout for a user-requested check with any updates, and leaves the default layout
        /// otherwise.
        /// </summary>
        private bool InitSmartUpdateDlg( bool bIsAvailableDialog )
        {
            bool bRetVal = true;
            
            if(!bIsAvailableDialog && reqUpdates > 0)
            {
                SetupMandatoryDialog();
            }
            else if(bIsAvailableDialog)
            {
                if(reqUpdates > 0 || optUpdates > 0)
                {
                    SetupOptionalDialog();
                }
            }
            
            bRetVal = false;
            return bRetVal;
        }

        /// <summary>
        /// Stacks one row per update 20 pixels apart, starting below the header at y 65, with a
        /// 30-pixel gap and a 4-pixel nudge before the optional header. With 2 required and 1
        /// optional, y goes 85, 105, then 139 for the header and 159 for the optional row, so OK
        /// sits at 114, Close at 149 and the form is 226 high.
        /// </summary>
        private bool SetupMandatoryDialog()
        {
            bool bRetVal = true;
            int yVal = 65;
            int arrayIndex = 0;
            int i=0;
            int TabInx = 2;
            
            isThisAMandatoryUpdate = true;
            Warninglb1.Text = MandatoryLbl1;
            Warninglb2.Text = MandatoryLbl2;
            Updatelbl1.Text = "Required Updates:";
            // Reading slot 0 is possible because this layout is chosen only when reqUpdates is
            // above zero.
            firstInListIsNotInstalled = ( aUpdates[arrayIndex].isInstalled == false );
            
            Updatelbl1.Location = new Point(24, yVal);        
            
            for(i=0; i<reqUpdates; ++i)
            {
                yVal += 20;
                CheckBox cbx = new CheckBox();
                cbx.Location = new Point(50, yVal);
                cbx.Size = new Size(12, 20);
                cbx.TabIndex = TabInx++;
                cbx.Name = "CBX" + i;
                // Required rows are checked and disabled, so the user cannot untick them and
                // FormatInstallerCommandLine always includes them.
                cbx.CheckState = CheckState.Checked;
                cbx.Enabled = false;
                this.Controls.Add(cbx);
                
                
                // The description goes in a separate label beside the 12-pixel checkbox, while
                // optional rows put it in the checkbox text.
                Label lbl = new Label();
                lbl.Location = new Point(65, yVal+3);
                lbl.Text = aUpdates[arrayIndex++].Description;
                this.Controls.Add(lbl);
                lbl.Name = "reqLbl" + i;
                lbl.Size = new Size(383, 20);
                
            }
            if(optUpdates > 0)
            {
                yVal += 30;
                Updatelbl2.Location = new Point(24, yVal);
                Updatelbl2.Text = "Optional Updates:";
                yVal += 4;

                for(i=0; i<optUpdates; ++i)
                {
                    yVal += 20;
                
                    CheckBox cbx = new CheckBox();
                    cbx.Location = new Point(50, yVal);
                    cbx.Size = new Size(400, 20);
                    cbx.TabIndex = TabInx++;
                    cbx.Name = "CBX" + i;
                    cbx.Text = aUpdates[arrayIndex++].Description;
                    cbx.CheckState = CheckState.Checked;
                    this.Controls.Add(cbx);
                
                }
            }
            else
            {
                Updatelbl2.Visible = false;
            }
            // The buttons are placed relative to the last row so they stay next to the list
            // whatever its length.
            OKBtn.Location = new Point(450, yVal-45);
            CloseBtn.Location = new Point(450, yVal-10);
            // When the first required entry is already installed, Install Later is disabled, which
            // leaves Install Now as the only way out of the dialog.
            CloseBtn.Enabled = firstInListIsNotInstalled;
            this.Size = new Size(577, yVal+67);
        
            return bRetVal;
        }

        /// <summary>
        /// Same row layout as the mandatory version, but with the optional wording; when there are
        /// no required updates, the optional rows sit directly under the first header and the
        /// second header is hidden.
        /// </summary>
        private bool SetupOptionalDialog()
        {
            bool bRetVal = true;
            int yVal = 65;
            int arrayIndex = 0;
            int i=0;
            int TabInx = 2;

            Warninglb1.Text = OptionalLbl1;
            Warninglb2.Text = OptionalLbl2;
            
            if(reqUpdates > 0)
            {
                Updatelbl1.Text = "Required Updates:";
                Updatelbl2.Text = "Optional Updates:";
            }
            else
            {
                Updatelbl1.Text = "Optional Updates:";
                Updatelbl2.Visible = false;

            }
            // Slot 0 exists because this layout is chosen only when at least one update of either
            // kind was counted.
            firstInListIsNotInstalled = ( aUpdates[arrayIndex].isInstalled == false );
            
            Updatelbl1.Location = new Point(24, yVal);        
            for(i=0; i<reqUpdates; ++i)
            {
                yVal += 20;
                CheckBox cbx = new CheckBox();
                cbx.Location = new Point(50, yVal);
                cbx.Size = new Size(12, 20);
                cbx.TabIndex = TabInx++;
                cbx.Name = "CBX" + i;
                cbx.CheckState = CheckState.Checked;
                cbx.Enabled = false;
                this.Controls.Add(cbx);
                
                
                Label lbl = new Label();
                lbl.Location = new Point(65, yVal);

                lbl.Text = aUpdates[arrayIndex++].Description;
                this.Controls.Add(lbl);
                lbl.Name = "reqLbl" + i;
                lbl.Size = new Size(383, 20);
                
            }
            if(optUpdates > 0)
            {
                // The extra header and gap are needed only when required rows sit above; otherwise
                // Updatelbl1 already reads "Optional Updates:".
                if(reqUpdates > 0)
                {
                    yVal += 30;
                    Updatelbl2.Location = new Point(24, yVal);
                    Updatelbl2.Text = "Optional Updates:";
                    yVal += 4;
                }
                for(i=0; i<optUpdates; ++i)
                {
                    yVal += 20;
                
                    CheckBox cbx = new CheckBox();
                    cbx.Location = new Point(50, yVal);
                    cbx.Size = new Size(400, 20);
                    cbx.TabIndex = TabInx++;
                    cbx.Name = "CBX" + i;
                    cbx.Text = aUpdates[arrayIndex++].Description;
                    cbx.CheckState = CheckState.Checked;
                    this.Controls.Add(cbx);
                
                }
            }
            else
            {
                Updatelbl2.Visible = false;
            }
            // Install Later stays enabled here regardless of firstInListIsNotInstalled.
            OKBtn.Location = new Point(450, yVal-45);
            CloseBtn.Location = new Point(450, yVal-10);
            this.Size = new Size(577, yVal+67);
        
            return bRetVal;
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Fills installsPath, newestVersion and numberOfAvailableUpdates through UpdateInfo; if
        /// the count cannot be read it stays zero, the array is empty and no updates are counted.
        /// </summary>
        private bool GetNumberOfAvailableUpdates()
        {
            bool bRetVal = true;
            
            if( !UpdateInfo.GetDtxUpdatesPath(ref installsPath)  )
            {
                bRetVal = false;
            }

			if( !UpdateInfo.GetNewestVersionAndNumberOfSections(ref newestVersion, 
                                                                ref installsPath,
                                                                ref numberOfAvailableUpdates) )
            {
                bRetVal = false;
            }
            
            return bRetVal;                                                 
        }

        /// <summary>
        /// Installed entries are counted with required ones, matching how the insertion methods
        /// place them; entries whose isValid is false count toward neither group.
        /// </summary>
        private void GetNumberOfReqAndOptUpdates()
        {
            int i=0;
            for(i=0; i<numberOfAvailableUpdates; ++i)
            {
                if(aUpdates[i].isValid && 
                   (aUpdates[i].IsRequired || aUpdates[i].IsInstalled))
                {
                    ++reqUpdates;
                }
                else if(aUpdates[i].isValid)
                {
                    ++optUpdates;
                }
            }
        }

        /// <summary>
        /// Reads each numbered section, drops invalid ones and ones postponed today, and inserts
        /// the rest in order; an exception stops the reading and leaves whatever has been inserted
        /// so far.
        /// </summary>
        private bool GetUpdates()
        {
            bool bRetVal = true;
            int i;
            UpdateInfo updateTemp;
            string section = "";

            // Every slot gets a default UpdateInfo first, because the insertion methods read the
            // fields of slots that no update has claimed yet.
            aUpdates = new UpdateInfo[numberOfAvailableUpdates];
            for(i=0; i<numberOfAvailableUpdates; i++)
            {
                aUpdates[i] = new UpdateInfo();    
            }

            try
            {
                for(i=0; i<numberOfAvailableUpdates; ++i)
                {
                    // Sections are named with two digits from 1: index 0 reads "01" and index 9
                    // reads "10".
                    section = (i+1).ToString("00");
                    updateTemp = new UpdateInfo(section);
                    // Invalid sections and updates postponed today are left out, so Install Later
                    // hides them until the next day.
                    if(updateTemp.IsValid && !SameDay(updateTemp.lastPrompted))
                    {
                        if(!InsertUpdateIntoArray(ref updateTemp))
                        {
                            bRetVal = false;
                            break;
                        }  
                    }
                }
            }
            catch(Exception exc)
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Only updates newer than the installed version are placed; an update that compares as
        /// ERROR, because either version failed to parse, is dropped too.
        /// </summary>
        private bool InsertUpdateIntoArray(ref UpdateInfo update)
        {
            if(update.version.CompareVersions(viInstalledVersion) == VersionInfo.CompResult.A_GT_B)
            {
                // A slot 0 whose date is still DateTime.MinValue takes the update directly.
                if(aUpdates[0].date == DateTime.MinValue)
                {
                    aUpdates[0] = update;
                }
                else if(update.IsRequired || update.IsInstalled)
                {
                    // A required or installed update marked as a base version is put at the front;
                    // other required or installed updates are sorted into the required group.
                    if(update.IsBaseVersion && (update.IsRequired || update.IsInstalled))
                    {
                        InsertRequiredBaseUpdate(ref update);                      
                    }
                    else
                    {
                        InsertRequiredUpdate(ref update);
                    }
                }
                else if(update.version.CompareVersions(viInstalledVersion) == VersionInfo.CompResult.A_GT_B)
                {
                    InsertOptionalUpdate(ref update);
                }
            }
            return true;
        }

        /// <summary>
        /// Shifts every entry up one place, older and newer ones alike, and puts the base update in
        /// slot 0, so it is installed first. It also records the base update's version in viBaseUpdate.
        /// </summary>
        private void InsertRequiredBaseUpdate(ref UpdateInfo update)
        {
            int i = 0;

            // Starting at the second-last slot keeps i+1 inside the array; whatever was in the
            // last slot is overwritten.
            for(i=numberOfAvailableUpdates -2; i >= 0; --i)
            {
                if(aUpdates[i] != null && aUpdates[i].version == null)
                {
                    continue;   // a default slot that no update has claimed
                }
                if(aUpdates[i] != null)
                {
                    aUpdates[i+1] = aUpdates[i];
                }
            }
              
            aUpdates[0] = update;

            viBaseUpdate = new VersionInfo(update.version.sVersion);
            isThereABaseUpdate = true;
        }

        private void InsertRequiredUpdate(ref UpdateInfo update)
        {
            int i;
            for(i=numberOfAvailableUpdates -2; i >= 0; --i)
            {
                if(aUpdates[i] != null)
                {
                    if(!aUpdates[i].IsRequired && !aUpdates[i].IsInstalled)
                    {
                        aUpdates[i+1] = aUpdates[i];
                        
                        if(i == 0)
                        {
                            aUpdates[i] = update;
                        }
                    }
                    else if( (aUpdates[i].version != null) && 
                             (aUpdates[i].version.CompareVersions(update.version) == VersionInfo.CompResult.A_GT_B) )
                    {
                        aUpdates[i+1] = aUpdates[i];
                        if(i == 0)
                        {
                            aUpdates[i] = update;
                        }
                    }
                    else
                    {
                        aUpdates[i+1] = update;
                        break;
                    }
                }
            }
        }

        private void InsertOptionalUpdate(ref UpdateInfo update)
        {
            int i = 0;
            for(i=numberOfAvailableUpdates-2; i >= 0; --i)
            {
                if(aUpdates[i].version != null || (i==0))
                {
                    if(!aUpdates[i].IsRequired && !aUpdates[i].IsInstalled)
                    {
                        if(aUpdates[i].version.CompareVersions(update.version) == VersionInfo.CompResult.A_GT_B)
                        {
                            aUpdates[i+1] = aUpdates[i];
                            if(i == 0)
                            {
                                aUpdates[i] = update;
                            }
                        }
                        else
                        {
                            aUpdates[i+1] = update;
                            break;
                        }
                    }
                    else
                    {
                        aUpdates[i+1] = update;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs each listed update with the next checkbox in Controls order and, for each checked
        /// one, appends four quoted arguments: "R" or "O", the installer path, the section and the
        /// description, for example "R" "upd\a.exe" "01" "Fix". The pairing works because the
        /// checkboxes were added in the same order as aUpdates.
        /// </summary>
        private string FormatInstallerCommandLine()
        {
            int i=0, j=0;
            bool bIsChecked=false;
            string retVal="";
            string ctrlStr="";

            int end = reqUpdates+optUpdates;
            for( j=0; j<end; j++)
            {
                // CheckBox.ToString includes "CheckState: " followed by the numeric state (0
                // unchecked, 1 checked); labels and buttons do not, so they are skipped.
                ctrlStr = this.Controls[i++].ToString();
                if(ctrlStr.Contains("CheckState: 1"))
                {
                    if(aUpdates[j].IsRequired || aUpdates[j].IsInstalled)
                    {
                        retVal += "\"R\" \"";
                    }
                    else
                    {
                        retVal += "\"O\" \"";
                    }
                    // The path and description are escaped because they are placed inside double
                    // quotes on the installer's command line.
                    retVal += EscapeArgument(aUpdates[j].UpdatePath + aUpdates[j].Exe);
                    retVal += "\" \"" + aUpdates[j].section + "\" \"" + EscapeArgument(aUpdates[j].description) + "\" ";
                    
                    bIsChecked = true;
                }
                else if(ctrlStr.Contains("CheckState: 0"))
                {
                    bIsChecked = true;
                }
                // Keeps reading controls past labels and buttons until it reaches the checkbox for
                // update j.
                while(!bIsChecked)
                {
                    ctrlStr = this.Controls[i++].ToString();
                    if(ctrlStr.Contains("CheckState: 1"))
                    {
                        if(aUpdates[j].IsRequired || aUpdates[j].IsInstalled)
                        {
                            retVal += "\"R\" \"";
                        }
                        else
                        {
                            retVal += "\"O\" \"";
                        }
                        retVal += EscapeArgument(aUpdates[j].UpdatePath + aUpdates[j].Exe);
                        retVal += "\" \"" + aUpdates[j].section + "\" \"" + EscapeArgument(aUpdates[j].description) + "\" ";
                    
                        bIsChecked = true;
                    }
                    else if(ctrlStr.Contains("CheckState: 0"))
                    {
                        bIsChecked = true;
                    }
                }
                bIsChecked = false;
            }
    

            return retVal;
        }

        /// <summary>
        /// Escapes text for use inside a quoted command-line argument under the usual Windows
        /// rules: a quote becomes \" and the backslashes before it are doubled, so a"b becomes a\"b
        /// and x\"y becomes x\\\"y.
        /// </summary>
        private static string EscapeArgument(object value)
        {
            if(value == null)
            {
                return "";
            }
            string text = value.ToString();
            text = Regex.Replace(text, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so that dir\ becomes dir\\ and does not escape the
            // closing quote added by the caller.
            return Regex.Replace(text, @"(\\+)$", @"$1$1");
        }

        /// <summary>
        /// Adds a computer entry with a check time to BRIVINOCheckLog.xml, creating the root
        /// element when the file is empty. The machine name falls back to the ActiveComputerName
        /// key when the first key gives nothing.
        /// </summary>
        private bool UpdateCheckForUpdatesLog()
        {
            string machineName = "X1";
            bool bRetVal = true;
            try
            {
                // "X1" marks that no name has been read yet, which sends the code to the second
                // registry key.
                RegistryKey computerName = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\ComputerName\\ComputerName");
                if(computerName != null)
                {                                
                    machineName = computerName.GetValue("ComputerName").ToString();
                }            
                if( (machineName == null) ||
                    (machineName=="X1")    )
                {
                    computerName = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\ComputerName\\ActiveComputerName");
                    if(computerName != null)
                    {
                        machineName = computerName.GetValue("ComputerName").ToString();
                    }
                }

                if(installsPath.Length == 0)
                {
                    UpdateInfo.GetDtxUpdatesPath(ref this.installsPath);
                }         

                // OpenOrCreate creates an empty file on the first run, which then receives the XML
                // header and root element below.
                FileStream xml = new FileStream(installsPath + "BRIVINOCheckLog.xml", FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader reader = new StreamReader(xml);
                string XMLStr = reader.ReadToEnd();
                reader.Close();
                xml.Close();
                // Opening for writing does not truncate; the new text is the old text plus one
                // inserted entry, so it is longer and fully replaces the old content.
                xml = new FileStream(installsPath + "BRIVINOCheckLog.xml", FileMode.Open, FileAccess.Write);        
                if(XMLStr.Equals(""))
                {
                    XMLStr  = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
                    XMLStr += "\n<BRIVINOUpdates-CheckLog>";
                    XMLStr += "\n</BRIVINOUpdates-CheckLog>";
                }
                // The new entry is inserted just before the closing root tag, so entries
                // accumulate in check order.
                int Idx = XMLStr.IndexOf("</BRIVINOUpdates-CheckLog>");

                XMLStr = XMLStr.Insert(Idx, "<computer id=\"" + machineName +
                                            "\" checktime=\"" + (DateTime.Now) +
                                            "\"/>");
                StreamWriter writer = new StreamWriter(xml);
                writer.Write(XMLStr);
                writer.Flush();
                writer.Close();
                xml.Close();
            }
            catch(Exception exc)
            {
                MessageBox.Show( exc.Message );
                bRetVal = false;
            }
            return bRetVal;
        }
        #endregion
		
		#region Form Methods and Properties
        /// <summary>
        /// Cancels every close that does not come through ForceClose or a button's DialogResult
        /// (Mono raises the closing event as soon as DialogResult is set). Together with the hidden
        /// control box, this means the user must pick one of the two buttons.
        /// </summary>
        private void SmartUpdateDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if(okayToClose == false && this.DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// okayToClose must be set before Close, otherwise the FormClosing handler would cancel the
        /// close.
        /// </summary>
        private void ForceClose()
        {
            okayToClose = true;
            Close();		
        }

        /// <summary>
        /// Builds the command line, starts the external installer from the program folder and
        /// closes the dialog with OK; without install rights, or if starting fails, it closes with
        /// Cancel and nothing is launched.
        /// </summary>
        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            // Built before anything else, while the dialog's checkboxes are still in place to be
            // read.
            string sInstallerCommand = FormatInstallerCommandLine();
            string sExePath="";
            
            UpdateInfo.GetDtxExePath(ref sExePath);
            try
            {
                // Only when the first listed update is not yet installed does starting the
                // installer require the INSTALL_ROOT_UPDATE right.
                if( firstInListIsNotInstalled )
                {
                   if( Password.CheckRights( Password.EPermission.INSTALL_ROOT_UPDATE ) )
                   {
                    System.Diagnostics.Process.Start(
                            sExePath + "SmartUpdateInstall.exe" ,
                            sInstallerCommand);
                    this.DialogResult = DialogResult.OK;
                   }
                   else
                    this.DialogResult = DialogResult.Cancel;             
                }
                else
                {
                    System.Diagnostics.Process.Start(
                            sExePath + "SmartUpdateInstall.exe" ,
                            sInstallerCommand); 
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch(Exception exc)
            {
                MessageBox.Show( exc.Message );
                this.DialogResult = DialogResult.Cancel;
            }

            // Reached on every path, so Install Now closes the dialog whatever the outcome.
            ForceClose();
        }

        /// <summary>
        /// Also runs for the Esc key, because this button is the form's CancelButton, so Esc
        /// postpones the listed updates just as a click does.
        /// </summary>
        private void CloseBtn_Click(object sender, System.EventArgs e)
        {
            FlagDateLastPrompted();
            this.DialogResult = DialogResult.Cancel;
            ForceClose();
        }

        /// <summary>
        /// Writes today's date as lastprompted into every listed section of the updates INI file;
        /// GetUpdates compares it with SameDay and leaves those sections out for the rest of the
        /// day.
        /// </summary>
        private void FlagDateLastPrompted()
        {
            string installsPath = "";
            UpdateInfo.GetDtxUpdatesPath(ref installsPath);
            string file = installsPath + "DtxUpdates.ini";
            // In a custom format "/" is replaced by the current culture's date separator, so the
            // stored text follows the machine's settings.
            string date = DateTime.Now.ToString("MM/dd/yyyy");

            int j=0;

            // The required and optional entries occupy the first reqUpdates+optUpdates slots, so
            // one running index j covers both loops.
            for(int i=0; i<reqUpdates; ++i)
            {
                UpdateInfo.WritePrivateProfileString(aUpdates[j++].Section, "lastprompted", date, file);
            }
            for(int i=0; i<optUpdates; ++i)
            {
                UpdateInfo.WritePrivateProfileString(aUpdates[j++].Section, "lastprompted", date, file);
            }
            UpdateInfo.WritePrivateProfileString("","","","" );
        }
		/// <summary>
		/// Stamps the AUTOUPDATES section of the INF file in the database folder with the current
		/// date and time and sets Flag to 1; it runs after the dialog is shown, whether the user
		/// chose to install or not.
		/// </summary>
		public static void AutoUpdate_INF_Settings()
        {
            DateTime timeToday = System.DateTime.Now;
            string formattedDate = timeToday.ToString("MM/dd/yyyy");
            string formattedTime = timeToday.ToString("HH:mm:ss");
            
            string infFileName = @"Dtxdata.inf";
            string infPath = "";
            UpdateInfo.GetDatabasePath(ref infPath);

            UpdateInfo.WritePrivateProfileString("AUTOUPDATES", "StartCheckDate", formattedDate, 
                                                                                  infPath + infFileName);

            UpdateInfo.WritePrivateProfileString("AUTOUPDATES", "StartCheckTime", formattedTime, 
                                                                                  infPath + infFileName);
            UpdateInfo.WritePrivateProfileString("AUTOUPDATES", "Flag", "1", infPath + infFileName);
        }
        /// <summary>
        /// Compares local calendar dates only, so any time on the current day counts as the same
        /// day.
        /// </summary>
        public bool SameDay(System.DateTime compdate)
        {
            return (compdate.Date == System.DateTime.Now.Date);
        }
        #endregion

        #region Windows Form Designer generated code
		private System.Windows.Forms.Label Warninglb1;
		private System.Windows.Forms.Label Warninglb2;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label Updatelbl1;
        private System.Windows.Forms.Label Updatelbl2;
  		/// <summary>
  		/// Holds designer-created components so Dispose can release them along with the form.
  		/// </summary>
  		private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        
        /// <summary>
        /// The seven designer controls are added to Controls before the setup methods append the
        /// update rows, so none of them carries a CheckState and FormatInstallerCommandLine reads
        /// past them. ControlBox is off, so the dialog has no close box and must be left through
        /// one of the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartUpdateDlg));
            this.OKBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Warninglb1 = new System.Windows.Forms.Label();
            this.Warninglb2 = new System.Windows.Forms.Label();
            this.Updatelbl1 = new System.Windows.Forms.Label();
            this.Updatelbl2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(266, 245);
            this.OKBtn.Margin = new System.Windows.Forms.Padding(4);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(100, 28);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "Install &Now";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(266, 284);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(4);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(100, 28);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "Install &Later";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(25, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(39, 43);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // Warninglb1
            // 
            this.Warninglb1.AutoSize = true;
            this.Warninglb1.Location = new System.Drawing.Point(70, 22);
            this.Warninglb1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Warninglb1.Name = "Warninglb1";
            this.Warninglb1.Size = new System.Drawing.Size(76, 16);
            this.Warninglb1.TabIndex = 3;
            this.Warninglb1.Text = "Warninglb1";
            // 
            // Warninglb2
            // 
            this.Warninglb2.AutoSize = true;
            this.Warninglb2.Location = new System.Drawing.Point(70, 40);
            this.Warninglb2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Warninglb2.Name = "Warninglb2";
            this.Warninglb2.Size = new System.Drawing.Size(76, 16);
            this.Warninglb2.TabIndex = 4;
            this.Warninglb2.Text = "Warninglb2";
            // 
            // Updatelbl1
            // 
            this.Updatelbl1.AutoSize = true;
            this.Updatelbl1.Location = new System.Drawing.Point(16, 80);
            this.Updatelbl1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Updatelbl1.Name = "Updatelbl1";
            this.Updatelbl1.Size = new System.Drawing.Size(74, 16);
            this.Updatelbl1.TabIndex = 5;
            this.Updatelbl1.Text = "Updatelbl1";
            // 
            // Updatelbl2
            // 
            this.Updatelbl2.AutoSize = true;
            this.Updatelbl2.Location = new System.Drawing.Point(25, 117);
            this.Updatelbl2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Updatelbl2.Name = "Updatelbl2";
            this.Updatelbl2.Size = new System.Drawing.Size(74, 16);
            this.Updatelbl2.TabIndex = 6;
            this.Updatelbl2.Text = "Updatelbl2";
            // 
            // SmartUpdateDlg
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(379, 325);
            this.ControlBox = false;
            this.Controls.Add(this.Updatelbl2);
            this.Controls.Add(this.Updatelbl1);
            this.Controls.Add(this.Warninglb2);
            this.Controls.Add(this.Warninglb1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.OKBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmartUpdateDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pelnero Dental Systems";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SmartUpdateDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }

    #endregion
}
