/*
 * Builds and runs the options dialog for a multi-section practice report: date basis, dentist,
 * hygienist, billing-type and CC-type filters, output settings and which report sections to
 * include. The constructor fills the four lists from DatabaseData. It sorts providers with
 * comma-separated ID lists read from the registry, then adds the default option set. The two theme
 * overrides copy a KPIOption to and from the controls, and the ICustomizable members save and
 * restore the window size and the current option set as XML. A shared m_listBoxChanging flag stops
 * each "All" box and its list from re-triggering each other. SetCoverPageControl forces the cover
 * page on whenever a provider or billing filter is narrowed.
 */
using Dtx.Common.Interfaces.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dtx.Customizer;
using Dtx.Customizer.ThemeManager;
using Dtx.PORep;
using Dtx.PORep.Practice;
using Dtx.BizRules;
using Dtx.XMLEngine;
using Dtx.Shared.Nondb;


namespace RptPracticeDiagnostic
{
    /// <summary>
    /// The base constructor is given KPIOption as the option type and KPISettingManager.TheInstance
    /// as the store. ICustomizable lets the customizer save and restore this form under LookupKey.
    /// </summary>
    public class KPIReportForm : ThemeFormBase, ICustomizable
    {
        private bool InConstructor { get; set; }

#region Control event handling functions.

        /// <summary>
        /// Validation for the Preview (OK) button runs in KPIReportForm_FormClosing, which checks
        /// DialogResult rather than this click.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
		{
			//not used anymore.
		}

		/// <summary>
		/// Closing with OK is cancelled until at least one report section is checked. The focus and
		/// the shift-tab/tab key sequence move focus back onto the Production box so the user can
		/// see where to look.
		/// </summary>
		private void KPIReportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//if the okbutton was clicked, make sure that there is something to print.
			if( this.DialogResult == DialogResult.OK)
			{
				if( !SelectionsAreValid())
				{
					MessageBox.Show("At least one Report Section must be selected. Please select one or more Report Sections.", "Practice Advisor Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
					checkBoxProduction.Focus();
					checkBoxProduction.Select();
					SendKeys.Send("+{TAB}");
					SendKeys.Send("{TAB}");
					// Cancelling keeps the dialog open with every choice intact, so the user can
					// tick a section and press Preview again.
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Only the five top-level section boxes count. Sub-options such as graphs or detail do not
		/// make the selection valid.
		/// </summary>
		private bool SelectionsAreValid()
		{
			bool retValue = false;
			// For example, only Collections ticked gives true, while Include Collections Graphs
			// ticked with all five sections off gives false.
			if(checkBoxProduction.Checked || checkBoxCollections.Checked||
				checkBoxNewPatAnalysis.Checked||checkBoxContinuingCare.Checked ||
				checkBoxScheduleManagement.Checked)
			{
				retValue = true;
			}
			return retValue;
		}

		/// <summary>
		/// The address box can be used only while emailing is ticked.
		/// </summary>
		private void checkBoxEmail_CheckedChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit();
			this.textBoxEmailAddresses.Enabled = checkBoxEmail.Checked;
		}

		/// <summary>
		/// This does the same syncing as ListBoxIndexChanged for the CC type list, written inline.
		/// The cover page is not recalculated, since CC types do not affect it.
		/// </summary>
		private void listBoxCCTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			//we don't care if we are finished with this list box change...meaning that we don't care
			//we have entered this function from just changing the checkbox.
			if (!m_listBoxChanging)
			{
                SetThemeModifiedBit();
				// Raising the flag stops checkBoxAllCCTypes_CheckedChanged, through
				// CheckBoxChanged, from clearing or resetting the list while this handler changes
				// the box.
				m_listBoxChanging = true;
				//if there are no items selected, then
				if (listBoxCCTypes.SelectedItems.Count == 0)
				{
					//set check box on
					checkBoxAllCCTypes.Checked = true;
				}
				else
				{
					//otherwise set check box off
					checkBoxAllCCTypes.Checked = false;
				}
				// Clearing the flag before returning re-arms the syncing for the user's next
				// click.
				m_listBoxChanging = false;
			}
		}
#endregion

		/// <summary>
		/// FormClosed fires only when KPIReportForm_FormClosing did not cancel, so the
		/// customization is saved once per real close, whether by Preview or Cancel.
		/// </summary>
		private void KPIReportForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Customization.Save(this, ECustomizationType.cuAllLocal);
		}

		private void KPIReportForm_Load(object sender, EventArgs e)
		{
			// By the time Load runs, the constructor has already filled the lists and applied the
			// default option set.
			Dtx.Customizer.Customization.Apply(this, ECustomizationType.cuAllLocal);
			this.DoExtraContructionStuff();
		}

		private void textBoxEmailAddresses_TextChanged(object sender, EventArgs e)
		{
			this.SetThemeModifiedBit();
		}

		private void UpDownNumberOfCopies_Enter(object sender, EventArgs e)
		{
			// Entering the control selects its whole text, so typing replaces the copy count
			// instead of adding to it.
			this.UpDownNumberOfCopies.Select(0, this.UpDownNumberOfCopies.Text.Length);
		}

        private void checkBoxCoverPage_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_listBoxChanging)
			{
				// The user's choice is recorded only outside the flagged sections.
				// SetCoverPageControl changes the box outside them too, so a forced check also
				// lands here.
				m_prevCheckStateOfCoverpage = checkBoxCoverPage.Checked;
				this.SetThemeModifiedBit();
			}
        }

        #region data
        /// <summary>
        /// Win32 list box message that sets tab-stop positions. wParam is the count and lParam
        /// points at the array, which FillDialogControls passes by ref to its first element.
        /// </summary>
        private const int LB_SETTABSTOPS = 0x0192;
        /// <summary>
        /// Source of providers, billing types and CC types. It is read only while
        /// FillDialogControls runs.
        /// </summary>
        private DatabaseData m_databaseData;
        /// <summary>
        /// Re-entry guard shared by CheckBoxChanged, ListBoxIndexChanged, the CC list handler, the
        /// cover-page handler and ApplyThemeToDialog. Every setter resets it to false afterwards,
        /// or all syncing would stop.
        /// </summary>
        private bool m_listBoxChanging;
        /// <summary>
        /// Provider IDs read from the registry in the constructor. ProviderIsDentists matches them
        /// exactly and case-sensitively.
        /// </summary>
        private string[] m_dentists;
        private string[] m_hygienists;
        /// <summary>
        /// Rebuilt on each read of AllDentistIDs, so it holds only the list last returned.
        /// </summary>
        private List<string> m_allDentistIDs;
        private List<string> m_allHygienistIDs;
        private bool m_prevCheckStateOfCoverpage;  //need to store the prev check state of cover page so we can
        //uncheck the cover page in some case and turn it back on.  Needed to give the users cover page a predicable
        //behaviour when they use it.
        #endregion

        const string helpfile = "Office.chm";
        /// <summary>
        /// Topic ID passed together with helpfile to Help.ShowHelp in btnHelp_Click.
        /// </summary>
        const string Running_the_Practice_Advisor_report = "8";

        #region Constructor/Destructor
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// The order matters: controls must exist before FillDialogControls, and the registry
		/// arrays must be read before it, because it sorts providers with them.
		/// </summary>
		public KPIReportForm(DatabaseData dbData)
			: base("KPIReport", typeof(KPIOption), KPISettingManager.TheInstance, EThemeManagerFlavor.OnePlusMe)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The Document Center option is hidden and cleared here. ApplyThemeToDialog can still
            // set its Checked state from a saved option set.
            checkBoxDocumentCenter.Visible = false;
            checkBoxDocumentCenter.Checked = false;
            // Starting true matches the designer default of a ticked cover page, so
            // SetCoverPageControl restores a ticked box until an option set says otherwise.
            m_prevCheckStateOfCoverpage = true;
			m_databaseData = dbData;

			m_listBoxChanging = false;
			//NEED TO GET THE STORED DENTIST IDS FROM THE REGISTRY
			string dentString, hygString;
			// Both values are comma-separated provider IDs. An empty value splits into a single
			// empty string, which matches no provider ID.
			dentString = RegFuncs.GetInfString("Report", "AssignDentist", "");
			// A value such as "AB12,CD34" gives {"AB12","CD34"}. A space after a comma stays part
			// of the next ID and would stop it matching.
			m_dentists = dentString.Split(',');
			hygString = RegFuncs.GetInfString("REPORT", "AssignHygienest", "");
			m_hygienists = hygString.Split(',');
			// Lists are filled once here. A later option set only changes which items are
			// selected.
			this.FillDialogControls();

			
			((Manager)this._themeManager).AddTheme(true, KPISettingManager.TheInstance.GetDefaultTheme());

		}
        #endregion

        #region Dialog filling/review functions

        private void FillDialogControls()
		{
            string provDisplayId;

            //get provider ids
			foreach( ProviderRecord prov in this.m_databaseData.Providers)
			{
                // The display text starts with the raw ID. Getters later cut it to four
                // characters, so the "(I)" suffix never reaches a saved option set.
                provDisplayId = prov.ProviderId;
                if (prov.Inactive)
                {
                    // The suffix shows the provider is inactive, but it is still listed and can be
                    // chosen.
                    provDisplayId += "(I)";
                }
				// The registry assignment lists take priority over a provider's own type, and a
				// dentist entry beats a hygienist entry. Only providers listed in neither fall
				// back to ProviderType.
				if( ProviderIsDentists(prov.ProviderId))
				{
                    listBoxDentists.Items.Add(provDisplayId);
				}
				else if( ProviderIsHygienists(prov.ProviderId))
				{
					listBoxHygienists.Items.Add(provDisplayId);
				}
				else if( prov.ProviderType==EProviderType.Dentist)
				{
					this.listBoxDentists.Items.Add(provDisplayId);
				}
				else
				{
					this.listBoxHygienists.Items.Add(provDisplayId);
				}

			}
			// The running count numbers the billing types in the order DatabaseData returns them.
			int i = 0;

			//get billing types
			foreach( Dtx.PORep.Misc.DefBillingTypeRecord bt in 
				m_databaseData.BillingTypes)
			{
				i ++;
				// Numbers below ten get a leading space so single and double-digit entries line
				// up, for example " 9: Cash" and "10: Insurance". The number is the same one-based
				// position that BillingTypesSelected returns.
				if( i <10)
				{
					provDisplayId = String.Format(" {0}: {1}", i, bt.Description);
				}
				else
				{
					provDisplayId = String.Format("{0}: {1}", i, bt.Description);
				}
				
				// An item's list index plus one equals the number shown in its text.
				listBoxBillingTypes.Items.Add(provDisplayId);
			}

            i = 0;
            // These are the tab stops for the CC type list, sent as LB_SETTABSTOPS, so the tab
            // inserted below lines the descriptions up in a column. The list handle must already
            // exist when the message is sent.
            int[] tabStops = {60, 80};
            SendMessage(listBoxCCTypes.Handle.ToInt32(), LB_SETTABSTOPS, tabStops.Length, ref tabStops[0]);
            
            // One entry per CC type, in the order returned. ContinuingCareTypesSelected stores
            // these positions.
            foreach (RecallTypeRecord rec in m_databaseData.ContinuingCareTypes)
            {
                 // The name comes before a space and a tab. The string getters depend on the first
                 // space to split the name back out.
                 provDisplayId = String.Format("{0} {1}","" + rec.Name ,"\t" + rec.Description);
                this.listBoxCCTypes.Items.Add(provDisplayId);
                i ++;

            }

        }

        /// <summary>
        /// Scans the whole array even after a match and returns true when any registry entry equals
        /// provID. For example, with {"AB12","CD34"}, "CD34" gives true, while "cd34" gives false
        /// because the compare is case-sensitive.
        /// </summary>
        private bool ProviderIsDentists(string provID)
		{
			bool retval=false;
			foreach( string dentProv in m_dentists)
			{
				if( String.Compare(dentProv, provID)==0)
				{
					retval = true;
				}
			}
			return retval;
		}

		/// <summary>
		/// Same test against m_hygienists. FillDialogControls asks it only after ProviderIsDentists
		/// returned false, so an ID in both registry lists lands with the dentists.
		/// </summary>
		private bool ProviderIsHygienists(string provID)
		{
			bool retval=false;
			foreach( string dentProv in m_hygienists)
			{
				if( String.Compare(dentProv, provID)==0)
				{
					retval = true;
				}
			}
			return retval;
		}

        protected override void ApplyThemeToDialog(ITheme theme)
		{
			// The cast throws if the theme is not a KPIOption.
			KPIOption option = (KPIOption) theme;
			radioEntryDate.Checked=option.ByEntryDate;
			radioProcedureDate.Checked = !option.ByEntryDate;
			radioFiscalYear.Checked = option.ByFiscalYear;
			radioCalendarYear.Checked=!option.ByFiscalYear;
			checkBoxFootnotes.Checked= option.IncludeFootnotes;
			// The flag is still false here, so checkBoxCoverPage_CheckedChanged also records this
			// value when it changes the box.
			checkBoxCoverPage.Checked = option.IncludeCoverPage;
			// The user's own cover-page choice is kept apart from the checkbox, which
			// SetCoverPageControl may force on.
			m_prevCheckStateOfCoverpage = option.IncludeCoverPage;
            checkBoxDocumentCenter.Checked = option.SendToDocumentCenter;
            checkBoxEmail.Checked = option.SendToEmail;
			// Enabled is set directly because CheckedChanged fires only when the value changes,
			// and an unchanged box would leave the address field in its old state.
			this.textBoxEmailAddresses.Enabled = checkBoxEmail.Checked;
			int copies = option.NumberOfCopies;
			// The saved copy count is clamped to the up-down control's range. Setting Value
			// outside Minimum..Maximum would throw.
			if( copies < (int) UpDownNumberOfCopies.Minimum)
			{
				// For example, a saved 0 becomes 1, the Minimum set in InitializeComponent. A
				// saved 250 becomes 100, the control's default Maximum.
				copies = (int) UpDownNumberOfCopies.Minimum;
			}
			if( copies > (int) UpDownNumberOfCopies.Maximum)
			{
				copies = (int) UpDownNumberOfCopies.Maximum;
			}
			UpDownNumberOfCopies.Value = copies;
			// When a section box changes value, its CheckedChanged handler enables or disables
			// that section's sub-options to match.
			checkBoxProduction.Checked = option.Production;
			checkBoxIncludeDentistDetail.Checked = option.IncludeProdDentDetail;
			checkBoxIncludeHygienistDetail.Checked = option.IncludeProdHygDetail;
			checkBoxIncludeGraphs.Checked = option.IncludeProdGraphs;
			checkBoxCollections.Checked = option.Collections;
			checkBoxIncludeCollectionsGraphs.Checked = option.IncludeCollectionsGraphs;
			checkBoxNewPatAnalysis.Checked= option.NewPatAnalysis;
			checkBoxIncludePatAnalysisDetail.Checked = option.IncludePatAnalysisDetail;
			checkBoxIncludePatAnalysisGraphs.Checked = option.IncludePatAnalysisGraphs;
            checkBoxContinuingCare.Checked = option.ContinuingCare;
            checkBoxIncludeCCGraphs.Checked = option.IncludeContinuingCareGraphs;
            checkBoxScheduleManagement.Checked = option.ScheduleManagement;
            checkBoxIncludeSchManageDentDetail.Checked = option.Include_SM_DentistDetail;
            checkBoxIncludeSchManageHygDetail.Checked = option.Include_SM_HygientistDetail;
            checkBoxIncludeSchedManageGraphs.Checked = option.Include_SM_Graphs;
            // Setting different text fires textBoxEmailAddresses_TextChanged.
            this.EmailAddresses = option.EmailAddresses;
			// While the flag is set, the list-box and "All" check box handlers skip their syncing,
			// so restoring a saved option set cannot undo itself. The checkBoxCoverPage handler
			// also ignores changes while the flag is set, which keeps m_prevCheckStateOfCoverpage
			// from being overwritten.
			this.m_listBoxChanging = true;

			//Set Listbox controls
			checkBoxAllDentists.Checked=option.AllDentists;
			// Each of these fires its CheckedChanged handler. CheckBoxChanged returns at once
			// under the flag, but SetCoverPageControl still runs and may force the cover page on.
			// The cover-page handler then leaves m_prevCheckStateOfCoverpage alone.
			checkBoxAllHygienists.Checked=option.AllHygienists;
			checkBoxAllBillingTypes.Checked=option.AllBillingTypes;
            checkBoxAllCCTypes.Checked = option.AllContinuingCareTypes;

            // Selections are applied after the All boxes because both select methods read
            // checkBoxAll.Checked to decide whether to pick any items.
            SelectProviderItems(option.DentistsSelected, this.listBoxDentists, checkBoxAllDentists);
            SelectProviderItems(option.HygienistsSelected, this.listBoxHygienists, checkBoxAllHygienists);
            SelectListBoxItems(option.BillingTypesSelected, this.listBoxBillingTypes, checkBoxAllBillingTypes);
            SelectListBoxItems(option.ContinuingCareTypesSelected, this.listBoxCCTypes, checkBoxAllCCTypes);

            // Reset so that later user clicks sync the boxes and lists again.
            this.m_listBoxChanging = false;
		}

        /// <summary>
        /// Restores a one-based position list into the list box. For example, {1,3} in a two-item
        /// list selects index 0 and skips 3. If nothing valid remains, index 0 is selected.
        /// </summary>
        private void SelectListBoxItems(List<int> selectedItems, ListBox theListBox, CheckBox checkBoxAll)
        {
            int i;
            //clear all current selections
            for (i = 0; i < theListBox.Items.Count; i++)
            {
                // Each SetSelected can raise SelectedIndexChanged. The handlers ignore it only
                // while m_listBoxChanging is set, as it is when ApplyThemeToDialog calls this.
                theListBox.SetSelected(i, false);
            }
            //if the check box won't clear the items, then pick ones from the list.
            if (!checkBoxAll.Checked)
            {
                int index=0;
                if( selectedItems != null)
                {
                    //Set each item selected
                    foreach (int i2 in selectedItems)
                    {
                        // The saved value is a one-based position, so 1 selects index 0.
                        // Out-of-range values from an older, longer list are skipped rather than
                        // thrown.
                        index=i2-1;
                        if (index < theListBox.Items.Count && index >=0)
                        {
                            theListBox.SetSelected(index, true);
                        }
                    }
                }
                //if no items are selected, go ahead and select the first one after all
                if (theListBox.SelectedItems.Count < 1 && theListBox.Items.Count > 0)
                {
                    // This keeps the rule that, with All off, at least one item is selected, as
                    // CheckBoxChanged does.
                    theListBox.SetSelected(0, true);
                }
            }
        }
         
        /// <summary>
        /// Restores saved provider IDs by matching the start of each list entry, so a saved "AB12"
        /// selects "AB12(I)" as well as "AB12".
        /// </summary>
        private void SelectProviderItems(List<string> providerIds, ListBox theListBox, CheckBox checkBoxAll)
		{
			int i;
			//clear all current selections
			for( i =0; i < theListBox.Items.Count; i ++)
			{
				theListBox.SetSelected(i, false);
			}
			//if the check box won't clear the items, then pick ones from the list.
			if( !checkBoxAll.Checked)
			{
				if( providerIds != null)
				{
					//Set each item selected
					foreach( string displayId in providerIds)
					{
						for (i = 0; i < theListBox.Items.Count; i++)
						{
							//need to compare the first four id characters only
							if (String.Compare(theListBox.Items[i].ToString(), 0, displayId,0, 4) == 0)
							{
								theListBox.SetSelected(i, true);
							}
						}
					}
				}
				//if no items are selected, go ahead and select the first one after all
				if( theListBox.SelectedItems.Count < 1  && theListBox.Items.Count > 0)
				{
					// Same fallback as in SelectListBoxItems: with All off, the first provider is
					// selected when no saved ID matched.
					theListBox.SetSelected(0, true);
				}
			}

		}

		/// <summary>
		/// Fills the passed option object in place and hands the same object back through theme.
		/// The cast throws if the theme is not a KPIOption.
		/// </summary>
		protected override void GetThemeFromDialog(ref ITheme theme)
		{
			KPIOption option = (KPIOption) theme;
			this.SetOptions(ref option);
			theme=option;
		}

		/// <summary>
		/// Writes every saved setting from the controls. Unlike SetNonThemeOptions, sub-options are
		/// stored as ticked even when their section is off, so reloading restores them unchanged.
		/// </summary>
		private void SetOptions(ref KPIOption options)
		{
			//do ones with no body functions first
			options.ByEntryDate = radioEntryDate.Checked;
			options.ByFiscalYear = radioFiscalYear.Checked;
            options.IncludeFootnotes = checkBoxFootnotes.Checked;
			options.IncludeCoverPage = checkBoxCoverPage.Checked;
            options.SendToDocumentCenter = checkBoxDocumentCenter.Checked;
            options.SendToEmail = checkBoxEmail.Checked;
			// Value is a decimal and is cast to int here.
			options.NumberOfCopies = (int) this.UpDownNumberOfCopies.Value;
			options.Production = checkBoxProduction.Checked;
			options.IncludeProdDentDetail = checkBoxIncludeDentistDetail.Checked;
			options.IncludeProdHygDetail = checkBoxIncludeHygienistDetail.Checked;
			options.IncludeProdGraphs = checkBoxIncludeGraphs.Checked;
			options.Collections = checkBoxCollections.Checked;
			options.IncludeCollectionsGraphs = checkBoxIncludeCollectionsGraphs.Checked;
			options.NewPatAnalysis = checkBoxNewPatAnalysis.Checked;
			options.IncludePatAnalysisDetail = checkBoxIncludePatAnalysisDetail.Checked;
			options.IncludePatAnalysisGraphs = checkBoxIncludePatAnalysisGraphs.Checked;
			options.ContinuingCare = checkBoxContinuingCare.Checked;
            options.IncludeContinuingCareGraphs = checkBoxIncludeCCGraphs.Checked;
            options.ScheduleManagement = checkBoxScheduleManagement.Checked;
            options.Include_SM_DentistDetail = checkBoxIncludeSchManageDentDetail.Checked;
            options.Include_SM_HygientistDetail = checkBoxIncludeSchManageHygDetail.Checked;
            options.Include_SM_Graphs = checkBoxIncludeSchedManageGraphs.Checked;
            options.EmailAddresses = this.EmailAddresses;
            

			//Set Listbox controls
			options.AllDentists = checkBoxAllDentists.Checked;
			options.AllHygienists = checkBoxAllHygienists.Checked;
			options.AllBillingTypes = checkBoxAllBillingTypes.Checked;
			options.AllContinuingCareTypes = checkBoxAllCCTypes.Checked;

            

            // These read the lists through the public getters. Dentist and hygienist entries are
            // stored as four-character IDs, and billing and CC entries as one-based positions.
            options.DentistsSelected = this.DentistsSelected;
			options.HygienistsSelected = this.HygienistsSelected;
			options.BillingTypesSelected = this.BillingTypesSelected;
            options.ContinuingCareTypesSelected = this.ContinuingCareTypesSelected;
          
		}

        


		// **** ICustomizable Member Functions***
		#region ICustomizable Members

		public object GetSaveSetting(CustomizationInfo CustInfo)
		{
			// The form position and size are always saved. The current option set is added as XML
			// under "ST" only when one exists.
			CustomizerCollection retval= new CustomizerCollection();
			// ApplyResourceSetting reads this "size" key back.
			retval.AddFormPosAndSize("size", this);
			if( KPISettingManager.TheInstance.CurrentTheme != null)
			{
                XLMGenerator gen = new XLMGenerator();
				// This XML under "ST" is what ApplyResourceSetting turns back into a KPIOption.
				retval.AddString("ST", gen.ToXML(KPISettingManager.TheInstance.CurrentTheme));
			}

			return retval;
		}

        public string LookupKey
        {
            get
            {
                // Returns the same constant for every instance, so all instances of this form
                // share one key.
                return "KPIReportForm";
            }
        }

        public bool SkipSave(CustomizationInfo CustInfo)
		{
			// Always false, so saving is never skipped for this form.
			return false;
		}

		public void ApplyResourceSetting(CustomizationInfo CustInfo, object savedSettings)
		{
			// The cast throws if savedSettings is not a CustomizerCollection.
			CustomizerCollection custCollection = (CustomizerCollection) savedSettings;
			custCollection.ApplyFormPosAndSize("size",this);
			string xmlTheme = (string) custCollection.GetItem("ST");
			// When no XML string comes back, CurrentTheme is left as it was.
			if( xmlTheme != null)
			{
				// If the stored XML cannot be read back into a KPIOption, the default option set
				// is used instead of failing the load.
				try
				{
                    XLMGenerator gen = new XLMGenerator();
                    KPISettingManager.TheInstance.CurrentTheme = (KPIOption) gen.ToClass(typeof(KPIOption), xmlTheme);
				}
				catch
				{
					KPISettingManager.TheInstance.CurrentTheme = KPISettingManager.TheInstance.GetDefaultTheme();
				}
			}
		}
		#endregion

		/// <summary>
		/// Ticking "All" clears the list. Unticking it selects the first item, so the list never
		/// shows an empty selection with "All" off. The flag keeps ListBoxIndexChanged from firing
		/// back into this method.
		/// </summary>
		private void CheckBoxChanged(CheckBox checkBoxAll, ListBox theListBox)
		{
			//we don't care if we are finished with this list box change...meaning that we don't care
			//we have entered this function from the index changed event.
			if( !m_listBoxChanging)
			{
				m_listBoxChanging=true;
				//if on, no items may be selected...
				if( checkBoxAll.Checked)
				{
					int i;
					// Both branches first clear every item. SelectedIndexChanged raised by these
					// calls reaches ListBoxIndexChanged, which returns at once under the flag.
					for( i=0; i < theListBox.Items.Count; i ++)
					{
						theListBox.SetSelected(i, false);
					}
				}
				//otherwise, select just the first item
				else
				{
					int i;
					for( i=0; i < theListBox.Items.Count; i ++)
					{
						theListBox.SetSelected(i, false);
					}
					// An empty list stays empty, so with All off and no items, nothing is
					// selected.
					if( theListBox.Items.Count >0)
					{
						theListBox.SetSelected(0, true);
					}
				}
				m_listBoxChanging=false;
			}
		}

		/// <summary>
		/// Clearing every selection turns "All" on, and any selection turns it off. The flag blocks
		/// the re-entry triggered by setting Checked.
		/// </summary>
		private void ListBoxIndexChanged(CheckBox checkBoxAll, ListBox theListBox)
		{
			//we don't care if we are finished with this list box change...meaning that we don't care
			//we have entered this function from just changing the checkbox.
			if( !m_listBoxChanging)
			{
				m_listBoxChanging=true;
				//if there are no items isSelected, then
				if( theListBox.SelectedIndices.Count ==0)
				{
					//set check box on
					checkBoxAll.Checked=true;
				}
				else
				{
					//otherwise set check box off
					checkBoxAll.Checked=false;
				}
				m_listBoxChanging=false;
			}
		}

        /// <summary>
        /// Only the dentist, hygienist and billing-type All boxes count, not CC types. For example,
        /// with one billing type chosen, the box is forced on and disabled. Ticking All Billing
        /// Types again re-enables it and restores m_prevCheckStateOfCoverpage.
        /// </summary>
        void SetCoverPageControl()
		{
			//if the all check boxes are checked then allow the user to change
			//the Include CoverPage option.
		    //Otherwise, include cover page is forced to be selected
            if (checkBoxAllBillingTypes.Checked && checkBoxAllDentists.Checked && checkBoxAllHygienists.Checked)
            {
                checkBoxCoverPage.Enabled = true;
                // This fires checkBoxCoverPage_CheckedChanged only if the value differs, and that
                // handler records the restored value back unchanged.
                checkBoxCoverPage.Checked = m_prevCheckStateOfCoverpage;
            }
            else
            {
                checkBoxCoverPage.Checked = true;
                // Checked is set before disabling, so the forced tick is in place when the box
                // becomes read-only.
                checkBoxCoverPage.Enabled = false;
            }
            
        }

		/// <summary>
		/// Each dentist, hygienist and billing-type handler ends with SetCoverPageControl, so the
		/// cover-page rule is rechecked after every change to those filters.
		/// </summary>
		private void checkBoxAllDentists_CheckedChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit();
            // CheckBoxChanged does nothing under the flag, but SetCoverPageControl below still
            // runs.
            this.CheckBoxChanged(checkBoxAllDentists,listBoxDentists);
			this.SetCoverPageControl();
		}

		private void listBoxDentists_SelectedIndexChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit();
            this.ListBoxIndexChanged(checkBoxAllDentists, listBoxDentists);
			this.SetCoverPageControl();
		}

		private void checkBoxAllHygienists_CheckedChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit();
            this.CheckBoxChanged(checkBoxAllHygienists,listBoxHygienists);
			this.SetCoverPageControl();
		}

		private void listBoxHygienists_SelectedIndexChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit();
            this.ListBoxIndexChanged(checkBoxAllHygienists, listBoxHygienists);
			this.SetCoverPageControl();
		}

		private void checkBoxAllBillingTypes_CheckedChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit(); 
            this.CheckBoxChanged(checkBoxAllBillingTypes,listBoxBillingTypes);
			this.SetCoverPageControl();
		}

		private void listBoxBillingTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
            this.SetThemeModifiedBit();
            this.ListBoxIndexChanged(checkBoxAllBillingTypes, listBoxBillingTypes);
			this.SetCoverPageControl();
		}

        /// <summary>
        /// There is no SetCoverPageControl call here because that rule ignores CC types.
        /// </summary>
        private void checkBoxAllCCTypes_CheckedChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
            this.CheckBoxChanged(checkBoxAllCCTypes, listBoxCCTypes);
        }

        /// <summary>
        /// Shared handler wired in InitializeComponent to the radio buttons, the simple option
        /// boxes and the copy counter.
        /// </summary>
        private void EventSomethingChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
        }

        

        /// <summary>
        /// Sub-options are disabled, not cleared, when the section is off. Their ticks stay,
        /// SetOptions saves them, and SetNonThemeOptions ANDs them with the section.
        /// </summary>
        private void checkBoxProduction_CheckedChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
            if (checkBoxProduction.CheckState == CheckState.Checked)
            {
                checkBoxIncludeDentistDetail.Enabled = true;
                checkBoxIncludeHygienistDetail.Enabled = true;
                checkBoxIncludeGraphs.Enabled = true;
            }
            else
            {
                checkBoxIncludeDentistDetail.Enabled = false;
                checkBoxIncludeHygienistDetail.Enabled = false;
                checkBoxIncludeGraphs.Enabled = false;
                
            }
        }

        /// <summary>
        /// Collections has only the one graphs option to toggle.
        /// </summary>
        private void checkBoxCollections_CheckedChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
            if (checkBoxCollections.CheckState == CheckState.Checked)
            {
                checkBoxIncludeCollectionsGraphs.Enabled = true;
            }
            else
            {
                checkBoxIncludeCollectionsGraphs.Enabled = false;

            }
        }

        /// <summary>
        /// Same pattern for New Patient Analysis detail and graphs.
        /// </summary>
        private void checkBoxNewPatAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
            if (checkBoxNewPatAnalysis.CheckState == CheckState.Checked)
            {
                checkBoxIncludePatAnalysisDetail.Enabled = true;
                checkBoxIncludePatAnalysisGraphs.Enabled = true;
            }
            else
            {
                checkBoxIncludePatAnalysisDetail.Enabled = false;
                checkBoxIncludePatAnalysisGraphs.Enabled = false;

            }
        }

        /// <summary>
        /// Besides graphs, this also disables the CC type list and its All box, so the CC filter
        /// cannot be changed while the section is off.
        /// </summary>
        private void checkBoxContinuingCare_CheckedChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
            if (checkBoxContinuingCare.CheckState == CheckState.Checked)
            {
                checkBoxAllCCTypes.Enabled = true;
                checkBoxIncludeCCGraphs.Enabled = true;
                listBoxCCTypes.Enabled = true;
            }
            else
            {
                checkBoxAllCCTypes.Enabled = false;
                checkBoxIncludeCCGraphs.Enabled = false;
                listBoxCCTypes.Enabled = false;

            }
        }


        /// <summary>
        /// Same pattern for the three Schedule Management sub-options.
        /// </summary>
        private void checkBoxScheduleManagement_CheckedChanged(object sender, EventArgs e)
        {
            this.SetThemeModifiedBit();
            if (checkBoxScheduleManagement.CheckState == CheckState.Checked)
            {
                this.checkBoxIncludeSchManageDentDetail.Enabled = true;
                this.checkBoxIncludeSchManageHygDetail.Enabled = true;
                this.checkBoxIncludeSchedManageGraphs.Enabled = true;
            }
            else
            {
                this.checkBoxIncludeSchManageDentDetail.Enabled = false;
                this.checkBoxIncludeSchManageHygDetail.Enabled = false;
                this.checkBoxIncludeSchedManageGraphs.Enabled = false;

            }
        }

		#region POPULATED PROPERTIES


		/// <summary>
		/// SetNonThemeOptions copies this as-of date, but SetOptions does not, so it is not part of
		/// a saved option set.
		/// </summary>
		public DateTime SpecificDay
		{
			get
			{
				return this.dateTimePicker1.Value;
			}
		}
		
		/// <summary>
		/// With this ticked, CheckBoxChanged has cleared the dentist list, so DentistsSelected is
		/// empty.
		/// </summary>
		public Boolean AllDentists
		{
			get	
			{
				return this.checkBoxAllDentists.Checked;
			}
		}

		public List<string> AllDentistIDs
		{
			get
			{
				m_allDentistIDs = new List<string>();
				
                int i;

				String itemText="";
				for( i =0 ; i < this.listBoxDentists.Items.Count; i ++)
				{
					itemText = this.listBoxDentists.Items[i].ToString();
					// The first four characters are kept, as in DentistsSelected, so the "(I)"
					// inactive marker is dropped. Each call rebuilds m_allDentistIDs from the
					// current list items.
					itemText = itemText.Substring(0,4);
					m_allDentistIDs.Add(itemText);
				}
				return m_allDentistIDs;
			}
		}

		public List<string> DentistsSelected //need to strip off the inactive marker
		{
            get
            {
                List<string> retval = new List<string>();
                int i;

                String itemText = "";
                for (i = 0; i < this.listBoxDentists.SelectedItems.Count; i++)
                {
                    itemText = this.listBoxDentists.SelectedItems[i].ToString();
                    // The first four characters are kept as the provider ID, which drops the "(I)"
                    // inactive marker added in FillDialogControls. An entry shorter than four
                    // characters would make Substring throw.
                    itemText = itemText.Substring(0, 4);
                    retval.Add(itemText);
                }
                return retval;
            }
		}

		public Boolean AllHygienists
		{
			get	
			{
				return this.checkBoxAllHygienists.Checked;
			}
		}


		/// <summary>
		/// Applies the same four-character cut as AllDentistIDs to every hygienist entry, whether
		/// or not it is selected.
		/// </summary>
		public List<string> AllHygienistIDs
		{
			get
			{
				m_allHygienistIDs = new List<string>();
				int i;
				String itemText="";
				for( i=0 ; i < this.listBoxHygienists.Items.Count; i ++)
				{
					itemText = this.listBoxHygienists.Items[i].ToString();
					itemText = itemText.Substring(0,4);
					m_allHygienistIDs.Add(itemText);
				}
				return m_allHygienistIDs;
			}
		}
		/// <summary>
		/// Selected hygienist entries cut to four characters, in the order SelectedItems returns
		/// them.
		/// </summary>
		public List<string> HygienistsSelected //need to strip off the inactive marker
		{
			get
			{
				List<string> retval = new List<string>();
				int i;
				String itemText="";
				for( i=0 ; i < this.listBoxHygienists.SelectedItems.Count; i ++)
				{
					itemText = this.listBoxHygienists.SelectedItems[i].ToString();
					itemText = itemText.Substring(0,4);
					retval.Add(itemText);
				}
				return retval;
			}
		}

		public Boolean AllBillingTypes
		{
			get	
			{
				return this.checkBoxAllBillingTypes.Checked;
			}
		}
		public List<int> BillingTypesSelected
		{
			get
			{
				List<int>retVal = new List<int>();
				
				int i;
				int arrCode = 0;
				// Walks all items in index order, so the result is in ascending order.
				for( i=0 ; i < this.listBoxBillingTypes.Items.Count; i ++)
				{

					if( this.listBoxBillingTypes.GetSelected(i))
					{
						// Stored numbers are one-based list positions, so the third item is saved
						// as 3. They stay meaningful only while the billing types load in the same
						// order each time.
						retVal.Add(i+1);
						arrCode ++;
					}
				}
				return retVal;
			}
		}

        /// <summary>
        /// Just 1 to Count; for example, three billing types give {1,2,3}. Nothing is taken from
        /// the billing type records themselves.
        /// </summary>
        public List<int> AllBillingTypeIDs
		{
			get
			{
				List<int>retVal = new List<int>();
				int i;
				int arrCode = 0;
				for( i=0 ; i < this.listBoxBillingTypes.Items.Count; i ++)
				{
					retVal.Add(i+1);
					arrCode ++;

				}
				return retVal;
			}

		}
        public List<string> AllContinuingCareTypesStrings
        {
            get
            {
                List<string> retVal = new List<string>();
                int i = 0;
                String itemText = "";

                for (i = 0; i < listBoxCCTypes.Items.Count; i++)
                {
                    itemText = listBoxCCTypes.Items[i].ToString();
                    // The CC type name is taken up to the first space, so a name that itself
                    // contains a space is cut short. An item with no space gives an IndexOf of -1,
                    // and Substring then throws.
                    int index = itemText.IndexOf(" ");
                    itemText = itemText.Substring(0, index);
                    retVal.Add(itemText);
                }

                return retVal;
            }
        }

		/// <summary>
		/// The address box text is stored and restored as typed, with no parsing here.
		/// </summary>
		public String EmailAddresses
		{
			get
			{
				return this.textBoxEmailAddresses.Text;
			}
			set
			{
				this.textBoxEmailAddresses.Text = value;
			}
		}

        public Boolean AllContinuingCareTypes
        {
            get
            {
                return this.checkBoxAllCCTypes.Checked;
            }
        }

        /// <summary>
        /// Ascending one-based positions, built the same way as BillingTypesSelected.
        /// </summary>
        public List<int> ContinuingCareTypesSelected
        {
            get
            {
                List<int> retVal = new List<int>();

                int i;
                int arrCode = 0;
                for (i = 0; i < this.listBoxCCTypes.Items.Count; i++)
                {

                    if (this.listBoxCCTypes.GetSelected(i))
                    {
                        // Positions are one-based here as well. SelectListBoxItems subtracts one
                        // when it restores them.
                        retVal.Add(i + 1);
                        arrCode++;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Sized to the selected count, so it is empty when All is ticked and the list has no
        /// selection.
        /// </summary>
        public string[] ContinuingCareTypesSelectedStrings
        {
            get
            {
                String[] retVal = new String[listBoxCCTypes.SelectedItems.Count];
                int selectedItemsCounter = 0;
                String itemText = "";

                for (int i = 0; i < this.listBoxCCTypes.SelectedItems.Count; i++)
                {
                    itemText = this.listBoxCCTypes.SelectedItems[i].ToString();
                    // The name is taken up to the first space, as in
                    // AllContinuingCareTypesStrings. An item with no space makes Substring throw.
                    int index = itemText.IndexOf(" ");
                    itemText = itemText.Substring(0, index);
                    retVal[selectedItemsCounter] = itemText;
                    selectedItemsCounter++;
                }

                return retVal;
            }
        }

		#endregion


		#region BODY METHODS

		/// <summary>
		/// This fills in the values the option set does not persist, such as the as-of date and the
		/// derived ID lists, on top of what GetThemeFromDialog wrote.
		/// </summary>
		public void SetNonThemeOptions(ref KPIOption options)
		{
            //set the ones we prompt for

            options.SpecificDay = SpecificDay;
            // These overwrite the same filter fields SetOptions writes, with values from the same
            // getters.
            options.AllDentists = AllDentists;
            options.DentistsSelected = DentistsSelected;
            options.AllHygienists = AllHygienists;
            options.HygienistsSelected = HygienistsSelected;
            options.AllBillingTypes = AllBillingTypes;
            options.BillingTypesSelected = BillingTypesSelected;
            options.AllContinuingCareTypes = AllContinuingCareTypes;
            options.ContinuingCareTypesSelected = ContinuingCareTypesSelected;
            options.ContinuingCareTypesSelectedStrings = ContinuingCareTypesSelectedStrings;
            options.AllContinuingCareTypesStrings = AllContinuingCareTypesStrings;
            

            //set the ones we calculate
            options.AllDentistIDs = AllDentistIDs;
			options.AllHygienistIDs=AllHygienistIDs;
			options.AllBillingTypeIDs = AllBillingTypeIDs;
			

			//set the ones we set to standard values
            options.Include_SM_DentistDetail = checkBoxIncludeSchManageDentDetail.Checked && checkBoxScheduleManagement.Checked;
            options.Include_SM_HygientistDetail = checkBoxIncludeSchManageHygDetail.Checked && checkBoxScheduleManagement.Checked;
			options.IncludePatAnalysisDetail = checkBoxIncludePatAnalysisDetail.Checked && checkBoxNewPatAnalysis.Checked;
            options.IncludeProdDentDetail = checkBoxIncludeDentistDetail.Checked && checkBoxProduction.Checked;
            options.IncludeProdHygDetail = checkBoxIncludeHygienistDetail.Checked && checkBoxProduction.Checked;
			options.IncludeProdGraphs = checkBoxProduction.Checked && checkBoxIncludeGraphs.Checked;
            options.IncludeCollectionsGraphs = checkBoxCollections.Checked && checkBoxIncludeCollectionsGraphs.Checked;
			options.IncludePatAnalysisGraphs = checkBoxNewPatAnalysis.Checked && checkBoxIncludePatAnalysisGraphs.Checked;
			options.IncludeContinuingCareGraphs = checkBoxContinuingCare.Checked && checkBoxIncludeCCGraphs.Checked;
			options.Include_SM_Graphs = checkBoxScheduleManagement.Checked && checkBoxIncludeSchedManageGraphs.Checked;
            // Written again so the addresses match the box even if the option object did not come
            // from SetOptions.
            options.EmailAddresses = EmailAddresses;
            
		}

        
		#endregion
		#region Help Functions

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the topic whose ID is Running_the_Practice_Advisor_report inside helpfile,
            // with this form as the owner.
            HelpNavigator howTo = HelpNavigator.TopicId;
            Help.ShowHelp(this, helpfile, howTo, KPIReportForm.Running_the_Practice_Advisor_report);
        }

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Win32 SendMessage declared with an int handle and a by-ref int, so passing the first
		/// array element sends the address of the whole tab-stop array.
		/// </summary>
		[DllImport("user32.dll")]
		static extern int SendMessage(int hWnd, int wMsg, int wParam, ref int lParam);

		/// <summary>
		/// Releases components when called with disposing true, then lets the base release the form
		/// itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the controls and wires every handler in this class. Its defaults
		/// show before any option set is applied: all All boxes, sections, sub-options, footnotes
		/// and cover page ticked, and one copy.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPIReportForm));
			this.groupBoxAsOf = new System.Windows.Forms.GroupBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.groupBoxProdBy = new System.Windows.Forms.GroupBox();
			this.radioProcedureDate = new System.Windows.Forms.RadioButton();
			this.radioEntryDate = new System.Windows.Forms.RadioButton();
			this.groupBoxCalcBy = new System.Windows.Forms.GroupBox();
			this.radioCalendarYear = new System.Windows.Forms.RadioButton();
			this.radioFiscalYear = new System.Windows.Forms.RadioButton();
			this.groupBoxDentists = new System.Windows.Forms.GroupBox();
			this.listBoxDentists = new System.Windows.Forms.ListBox();
			this.checkBoxAllDentists = new System.Windows.Forms.CheckBox();
			this.groupBoxHygienists = new System.Windows.Forms.GroupBox();
			this.listBoxHygienists = new System.Windows.Forms.ListBox();
			this.checkBoxAllHygienists = new System.Windows.Forms.CheckBox();
			this.groupBoxBillingType = new System.Windows.Forms.GroupBox();
			this.checkBoxAllBillingTypes = new System.Windows.Forms.CheckBox();
			this.listBoxBillingTypes = new System.Windows.Forms.ListBox();
			this.groupBoxReportOptions = new System.Windows.Forms.GroupBox();
			this.textBoxEmailAddresses = new System.Windows.Forms.TextBox();
			this.checkBoxEmail = new System.Windows.Forms.CheckBox();
			this.checkBoxDocumentCenter = new System.Windows.Forms.CheckBox();
			this.checkBoxCoverPage = new System.Windows.Forms.CheckBox();
			this.checkBoxFootnotes = new System.Windows.Forms.CheckBox();
			this.UpDownNumberOfCopies = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxIncludeSchedManageGraphs = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeSchManageHygDetail = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeSchManageDentDetail = new System.Windows.Forms.CheckBox();
			this.checkBoxScheduleManagement = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeCCGraphs = new System.Windows.Forms.CheckBox();
			this.groupBoxCCTypes = new System.Windows.Forms.GroupBox();
			this.listBoxCCTypes = new System.Windows.Forms.ListBox();
			this.checkBoxAllCCTypes = new System.Windows.Forms.CheckBox();
			this.checkBoxContinuingCare = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludePatAnalysisGraphs = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludePatAnalysisDetail = new System.Windows.Forms.CheckBox();
			this.checkBoxNewPatAnalysis = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeCollectionsGraphs = new System.Windows.Forms.CheckBox();
			this.checkBoxCollections = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeGraphs = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeHygienistDetail = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeDentistDetail = new System.Windows.Forms.CheckBox();
			this.checkBoxProduction = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBoxAsOf.SuspendLayout();
			this.groupBoxProdBy.SuspendLayout();
			this.groupBoxCalcBy.SuspendLayout();
			this.groupBoxDentists.SuspendLayout();
			this.groupBoxHygienists.SuspendLayout();
			this.groupBoxBillingType.SuspendLayout();
			this.groupBoxReportOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownNumberOfCopies)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBoxCCTypes.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveReserveButton
			// 
			this.saveReserveButton.Location = new System.Drawing.Point(79, 4);
			// 
			// manageReserveButton
			// 
			this.manageReserveButton.Location = new System.Drawing.Point(127, 4);
			// 
			// saveThemeButton
			// 
			this.saveThemeButton.Location = new System.Drawing.Point(5, 584);
			this.saveThemeButton.Size = new System.Drawing.Size(107, 24);
			this.saveThemeButton.Text = "S&ave Options...";
			// 
			// manageThemeButton
			// 
			this.manageThemeButton.Location = new System.Drawing.Point(5, 549);
			this.manageThemeButton.Size = new System.Drawing.Size(107, 24);
			this.manageThemeButton.Text = "&Manage Options...";
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(666, 622);
			// 
			// themesLabel
			// 
			this.themesLabel.Location = new System.Drawing.Point(2, 10);
			this.themesLabel.Size = new System.Drawing.Size(46, 13);
			this.themesLabel.Text = "&Options:";
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(585, 622);
			this.OKButton.Text = "Pre&view";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// groupBoxAsOf
			// 
			this.groupBoxAsOf.Controls.Add(this.dateTimePicker1);
			this.groupBoxAsOf.Location = new System.Drawing.Point(5, 64);
			this.groupBoxAsOf.Name = "groupBoxAsOf";
			this.groupBoxAsOf.Size = new System.Drawing.Size(178, 49);
			this.groupBoxAsOf.TabIndex = 8;
			this.groupBoxAsOf.TabStop = false;
			this.groupBoxAsOf.Text = "&Generate Report As Of";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "MM/dd/yyyy";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(34, 21);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(110, 20);
			this.dateTimePicker1.TabIndex = 5;
			// 
			// groupBoxProdBy
			// 
			this.groupBoxProdBy.Controls.Add(this.radioProcedureDate);
			this.groupBoxProdBy.Controls.Add(this.radioEntryDate);
			this.groupBoxProdBy.Location = new System.Drawing.Point(5, 129);
			this.groupBoxProdBy.Name = "groupBoxProdBy";
			this.groupBoxProdBy.Size = new System.Drawing.Size(178, 70);
			this.groupBoxProdBy.TabIndex = 9;
			this.groupBoxProdBy.TabStop = false;
			this.groupBoxProdBy.Text = "&Production && Collections By";
			// 
			// radioProcedureDate
			// 
			this.radioProcedureDate.AutoSize = true;
			this.radioProcedureDate.Location = new System.Drawing.Point(16, 44);
			this.radioProcedureDate.Name = "radioProcedureDate";
			this.radioProcedureDate.Size = new System.Drawing.Size(100, 17);
			this.radioProcedureDate.TabIndex = 1;
			this.radioProcedureDate.TabStop = true;
			this.radioProcedureDate.Text = "Procedure Date";
			this.radioProcedureDate.UseVisualStyleBackColor = true;
			this.radioProcedureDate.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// radioEntryDate
			// 
			this.radioEntryDate.AutoSize = true;
			this.radioEntryDate.Location = new System.Drawing.Point(16, 20);
			this.radioEntryDate.Name = "radioEntryDate";
			this.radioEntryDate.Size = new System.Drawing.Size(75, 17);
			this.radioEntryDate.TabIndex = 0;
			this.radioEntryDate.TabStop = true;
			this.radioEntryDate.Text = "Entry Date";
			this.radioEntryDate.UseVisualStyleBackColor = true;
			this.radioEntryDate.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// groupBoxCalcBy
			// 
			this.groupBoxCalcBy.Controls.Add(this.radioCalendarYear);
			this.groupBoxCalcBy.Controls.Add(this.radioFiscalYear);
			this.groupBoxCalcBy.Location = new System.Drawing.Point(5, 216);
			this.groupBoxCalcBy.Name = "groupBoxCalcBy";
			this.groupBoxCalcBy.Size = new System.Drawing.Size(178, 70);
			this.groupBoxCalcBy.TabIndex = 10;
			this.groupBoxCalcBy.TabStop = false;
			this.groupBoxCalcBy.Text = "&YTD Calculations By";
			// 
			// radioCalendarYear
			// 
			this.radioCalendarYear.AutoSize = true;
			this.radioCalendarYear.Location = new System.Drawing.Point(16, 44);
			this.radioCalendarYear.Name = "radioCalendarYear";
			this.radioCalendarYear.Size = new System.Drawing.Size(92, 17);
			this.radioCalendarYear.TabIndex = 1;
			this.radioCalendarYear.TabStop = true;
			this.radioCalendarYear.Text = "Calendar Year";
			this.radioCalendarYear.UseVisualStyleBackColor = true;
			this.radioCalendarYear.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// radioFiscalYear
			// 
			this.radioFiscalYear.AutoSize = true;
			this.radioFiscalYear.Location = new System.Drawing.Point(16, 20);
			this.radioFiscalYear.Name = "radioFiscalYear";
			this.radioFiscalYear.Size = new System.Drawing.Size(77, 17);
			this.radioFiscalYear.TabIndex = 0;
			this.radioFiscalYear.TabStop = true;
			this.radioFiscalYear.Text = "Fiscal Year";
			this.radioFiscalYear.UseVisualStyleBackColor = true;
			this.radioFiscalYear.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// groupBoxDentists
			// 
			this.groupBoxDentists.Controls.Add(this.listBoxDentists);
			this.groupBoxDentists.Controls.Add(this.checkBoxAllDentists);
			this.groupBoxDentists.Location = new System.Drawing.Point(189, 17);
			this.groupBoxDentists.Name = "groupBoxDentists";
			this.groupBoxDentists.Size = new System.Drawing.Size(105, 177);
			this.groupBoxDentists.TabIndex = 11;
			this.groupBoxDentists.TabStop = false;
			this.groupBoxDentists.Text = "Select &Dentists";
			// 
			// listBoxDentists
			// 
			this.listBoxDentists.FormattingEnabled = true;
			this.listBoxDentists.Location = new System.Drawing.Point(12, 43);
			this.listBoxDentists.Name = "listBoxDentists";
			this.listBoxDentists.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxDentists.Size = new System.Drawing.Size(82, 121);
			this.listBoxDentists.TabIndex = 1;
			this.listBoxDentists.SelectedIndexChanged += new System.EventHandler(this.listBoxDentists_SelectedIndexChanged);
			// 
			// checkBoxAllDentists
			// 
			this.checkBoxAllDentists.AutoSize = true;
			this.checkBoxAllDentists.Checked = true;
			this.checkBoxAllDentists.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAllDentists.Location = new System.Drawing.Point(12, 19);
			this.checkBoxAllDentists.Name = "checkBoxAllDentists";
			this.checkBoxAllDentists.Size = new System.Drawing.Size(37, 17);
			this.checkBoxAllDentists.TabIndex = 0;
			this.checkBoxAllDentists.Text = "All";
			this.checkBoxAllDentists.UseVisualStyleBackColor = true;
			this.checkBoxAllDentists.CheckedChanged += new System.EventHandler(this.checkBoxAllDentists_CheckedChanged);
			// 
			// groupBoxHygienists
			// 
			this.groupBoxHygienists.Controls.Add(this.listBoxHygienists);
			this.groupBoxHygienists.Controls.Add(this.checkBoxAllHygienists);
			this.groupBoxHygienists.Location = new System.Drawing.Point(304, 17);
			this.groupBoxHygienists.Name = "groupBoxHygienists";
			this.groupBoxHygienists.Size = new System.Drawing.Size(105, 177);
			this.groupBoxHygienists.TabIndex = 12;
			this.groupBoxHygienists.TabStop = false;
			this.groupBoxHygienists.Text = "Select &Hygienists";
			// 
			// listBoxHygienists
			// 
			this.listBoxHygienists.FormattingEnabled = true;
			this.listBoxHygienists.Location = new System.Drawing.Point(12, 43);
			this.listBoxHygienists.Name = "listBoxHygienists";
			this.listBoxHygienists.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxHygienists.Size = new System.Drawing.Size(82, 121);
			this.listBoxHygienists.TabIndex = 1;
			this.listBoxHygienists.SelectedIndexChanged += new System.EventHandler(this.listBoxHygienists_SelectedIndexChanged);
			// 
			// checkBoxAllHygienists
			// 
			this.checkBoxAllHygienists.AutoSize = true;
			this.checkBoxAllHygienists.Checked = true;
			this.checkBoxAllHygienists.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAllHygienists.Location = new System.Drawing.Point(12, 19);
			this.checkBoxAllHygienists.Name = "checkBoxAllHygienists";
			this.checkBoxAllHygienists.Size = new System.Drawing.Size(37, 17);
			this.checkBoxAllHygienists.TabIndex = 0;
			this.checkBoxAllHygienists.Text = "All";
			this.checkBoxAllHygienists.UseVisualStyleBackColor = true;
			this.checkBoxAllHygienists.CheckedChanged += new System.EventHandler(this.checkBoxAllHygienists_CheckedChanged);
			// 
			// groupBoxBillingType
			// 
			this.groupBoxBillingType.Controls.Add(this.checkBoxAllBillingTypes);
			this.groupBoxBillingType.Controls.Add(this.listBoxBillingTypes);
			this.groupBoxBillingType.Location = new System.Drawing.Point(189, 201);
			this.groupBoxBillingType.Name = "groupBoxBillingType";
			this.groupBoxBillingType.Size = new System.Drawing.Size(258, 207);
			this.groupBoxBillingType.TabIndex = 13;
			this.groupBoxBillingType.TabStop = false;
			this.groupBoxBillingType.Text = "Select &Billing Types";
			// 
			// checkBoxAllBillingTypes
			// 
			this.checkBoxAllBillingTypes.AutoSize = true;
			this.checkBoxAllBillingTypes.Checked = true;
			this.checkBoxAllBillingTypes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAllBillingTypes.Location = new System.Drawing.Point(12, 19);
			this.checkBoxAllBillingTypes.Name = "checkBoxAllBillingTypes";
			this.checkBoxAllBillingTypes.Size = new System.Drawing.Size(37, 17);
			this.checkBoxAllBillingTypes.TabIndex = 0;
			this.checkBoxAllBillingTypes.Text = "All";
			this.checkBoxAllBillingTypes.UseVisualStyleBackColor = true;
			this.checkBoxAllBillingTypes.CheckedChanged += new System.EventHandler(this.checkBoxAllBillingTypes_CheckedChanged);
			// 
			// listBoxBillingTypes
			// 
			this.listBoxBillingTypes.FormattingEnabled = true;
			this.listBoxBillingTypes.Location = new System.Drawing.Point(12, 42);
			this.listBoxBillingTypes.Name = "listBoxBillingTypes";
			this.listBoxBillingTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxBillingTypes.Size = new System.Drawing.Size(235, 147);
			this.listBoxBillingTypes.TabIndex = 1;
			this.listBoxBillingTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxBillingTypes_SelectedIndexChanged);
			// 
			// groupBoxReportOptions
			// 
			this.groupBoxReportOptions.Controls.Add(this.textBoxEmailAddresses);
			this.groupBoxReportOptions.Controls.Add(this.checkBoxEmail);
			this.groupBoxReportOptions.Controls.Add(this.checkBoxDocumentCenter);
			this.groupBoxReportOptions.Controls.Add(this.checkBoxCoverPage);
			this.groupBoxReportOptions.Controls.Add(this.checkBoxFootnotes);
			this.groupBoxReportOptions.Controls.Add(this.UpDownNumberOfCopies);
			this.groupBoxReportOptions.Controls.Add(this.label1);
			this.groupBoxReportOptions.Location = new System.Drawing.Point(189, 415);
			this.groupBoxReportOptions.Name = "groupBoxReportOptions";
			this.groupBoxReportOptions.Size = new System.Drawing.Size(258, 193);
			this.groupBoxReportOptions.TabIndex = 14;
			this.groupBoxReportOptions.TabStop = false;
			this.groupBoxReportOptions.Text = "Select &Report Options";
			// 
			// textBoxEmailAddresses
			// 
			this.textBoxEmailAddresses.Location = new System.Drawing.Point(27, 152);
			this.textBoxEmailAddresses.Name = "textBoxEmailAddresses";
			this.textBoxEmailAddresses.Size = new System.Drawing.Size(220, 20);
			this.textBoxEmailAddresses.TabIndex = 6;
			this.textBoxEmailAddresses.TextChanged += new System.EventHandler(this.textBoxEmailAddresses_TextChanged);
			// 
			// checkBoxEmail
			// 
			this.checkBoxEmail.AutoSize = true;
			this.checkBoxEmail.Location = new System.Drawing.Point(15, 127);
			this.checkBoxEmail.Name = "checkBoxEmail";
			this.checkBoxEmail.Size = new System.Drawing.Size(146, 17);
			this.checkBoxEmail.TabIndex = 5;
			this.checkBoxEmail.Text = "Send to eMa&il Addresses:";
			this.checkBoxEmail.UseVisualStyleBackColor = true;
			this.checkBoxEmail.CheckedChanged += new System.EventHandler(this.checkBoxEmail_CheckedChanged);
			// 
			// checkBoxDocumentCenter
			// 
			this.checkBoxDocumentCenter.AutoSize = true;
			this.checkBoxDocumentCenter.Location = new System.Drawing.Point(15, 173);
			this.checkBoxDocumentCenter.Name = "checkBoxDocumentCenter";
			this.checkBoxDocumentCenter.Size = new System.Drawing.Size(149, 17);
			this.checkBoxDocumentCenter.TabIndex = 4;
			this.checkBoxDocumentCenter.Text = "Send &to Document Center";
			this.checkBoxDocumentCenter.UseVisualStyleBackColor = true;
			this.checkBoxDocumentCenter.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxCoverPage
			// 
			this.checkBoxCoverPage.AutoSize = true;
			this.checkBoxCoverPage.Checked = true;
			this.checkBoxCoverPage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCoverPage.Location = new System.Drawing.Point(15, 98);
			this.checkBoxCoverPage.Name = "checkBoxCoverPage";
			this.checkBoxCoverPage.Size = new System.Drawing.Size(216, 17);
			this.checkBoxCoverPage.TabIndex = 3;
			this.checkBoxCoverPage.Text = "Include Cover Page of Options &Selected";
			this.checkBoxCoverPage.UseVisualStyleBackColor = true;
			this.checkBoxCoverPage.CheckedChanged += new System.EventHandler(this.checkBoxCoverPage_CheckedChanged);
			// 
			// checkBoxFootnotes
			// 
			this.checkBoxFootnotes.AutoSize = true;
			this.checkBoxFootnotes.Checked = true;
			this.checkBoxFootnotes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFootnotes.Location = new System.Drawing.Point(15, 69);
			this.checkBoxFootnotes.Name = "checkBoxFootnotes";
			this.checkBoxFootnotes.Size = new System.Drawing.Size(197, 17);
			this.checkBoxFootnotes.TabIndex = 2;
			this.checkBoxFootnotes.Text = "Include Recommendation &Footnotes";
			this.checkBoxFootnotes.UseVisualStyleBackColor = true;
			this.checkBoxFootnotes.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// UpDownNumberOfCopies
			// 
			this.UpDownNumberOfCopies.Location = new System.Drawing.Point(110, 33);
			this.UpDownNumberOfCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.UpDownNumberOfCopies.Name = "UpDownNumberOfCopies";
			this.UpDownNumberOfCopies.Size = new System.Drawing.Size(38, 20);
			this.UpDownNumberOfCopies.TabIndex = 1;
			this.UpDownNumberOfCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.UpDownNumberOfCopies.ValueChanged += new System.EventHandler(this.EventSomethingChanged);
			this.UpDownNumberOfCopies.Enter += new System.EventHandler(this.UpDownNumberOfCopies_Enter);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Number of &Copies:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxIncludeSchedManageGraphs);
			this.groupBox1.Controls.Add(this.checkBoxIncludeSchManageHygDetail);
			this.groupBox1.Controls.Add(this.checkBoxIncludeSchManageDentDetail);
			this.groupBox1.Controls.Add(this.checkBoxScheduleManagement);
			this.groupBox1.Controls.Add(this.checkBoxIncludeCCGraphs);
			this.groupBox1.Controls.Add(this.groupBoxCCTypes);
			this.groupBox1.Controls.Add(this.checkBoxContinuingCare);
			this.groupBox1.Controls.Add(this.checkBoxIncludePatAnalysisGraphs);
			this.groupBox1.Controls.Add(this.checkBoxIncludePatAnalysisDetail);
			this.groupBox1.Controls.Add(this.checkBoxNewPatAnalysis);
			this.groupBox1.Controls.Add(this.checkBoxIncludeCollectionsGraphs);
			this.groupBox1.Controls.Add(this.checkBoxCollections);
			this.groupBox1.Controls.Add(this.checkBoxIncludeGraphs);
			this.groupBox1.Controls.Add(this.checkBoxIncludeHygienistDetail);
			this.groupBox1.Controls.Add(this.checkBoxIncludeDentistDetail);
			this.groupBox1.Controls.Add(this.checkBoxProduction);
			this.groupBox1.Location = new System.Drawing.Point(455, 17);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(294, 591);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select Report &Sections && Related Options";
			// 
			// checkBoxIncludeSchedManageGraphs
			// 
			this.checkBoxIncludeSchedManageGraphs.AutoSize = true;
			this.checkBoxIncludeSchedManageGraphs.Checked = true;
			this.checkBoxIncludeSchedManageGraphs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeSchedManageGraphs.Location = new System.Drawing.Point(39, 565);
			this.checkBoxIncludeSchedManageGraphs.Name = "checkBoxIncludeSchedManageGraphs";
			this.checkBoxIncludeSchedManageGraphs.Size = new System.Drawing.Size(226, 17);
			this.checkBoxIncludeSchedManageGraphs.TabIndex = 15;
			this.checkBoxIncludeSchedManageGraphs.Text = "Include Graphs for Schedule Management";
			this.checkBoxIncludeSchedManageGraphs.UseVisualStyleBackColor = true;
			this.checkBoxIncludeSchedManageGraphs.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxIncludeSchManageHygDetail
			// 
			this.checkBoxIncludeSchManageHygDetail.AutoSize = true;
			this.checkBoxIncludeSchManageHygDetail.Checked = true;
			this.checkBoxIncludeSchManageHygDetail.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeSchManageHygDetail.Location = new System.Drawing.Point(39, 541);
			this.checkBoxIncludeSchManageHygDetail.Name = "checkBoxIncludeSchManageHygDetail";
			this.checkBoxIncludeSchManageHygDetail.Size = new System.Drawing.Size(137, 17);
			this.checkBoxIncludeSchManageHygDetail.TabIndex = 14;
			this.checkBoxIncludeSchManageHygDetail.Text = "Include Hygienist Detail";
			this.checkBoxIncludeSchManageHygDetail.UseVisualStyleBackColor = true;
			this.checkBoxIncludeSchManageHygDetail.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxIncludeSchManageDentDetail
			// 
			this.checkBoxIncludeSchManageDentDetail.AutoSize = true;
			this.checkBoxIncludeSchManageDentDetail.Checked = true;
			this.checkBoxIncludeSchManageDentDetail.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeSchManageDentDetail.Location = new System.Drawing.Point(39, 517);
			this.checkBoxIncludeSchManageDentDetail.Name = "checkBoxIncludeSchManageDentDetail";
			this.checkBoxIncludeSchManageDentDetail.Size = new System.Drawing.Size(127, 17);
			this.checkBoxIncludeSchManageDentDetail.TabIndex = 13;
			this.checkBoxIncludeSchManageDentDetail.Text = "Include Dentist Detail";
			this.checkBoxIncludeSchManageDentDetail.UseVisualStyleBackColor = true;
			this.checkBoxIncludeSchManageDentDetail.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxScheduleManagement
			// 
			this.checkBoxScheduleManagement.AutoSize = true;
			this.checkBoxScheduleManagement.Checked = true;
			this.checkBoxScheduleManagement.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxScheduleManagement.Location = new System.Drawing.Point(10, 493);
			this.checkBoxScheduleManagement.Name = "checkBoxScheduleManagement";
			this.checkBoxScheduleManagement.Size = new System.Drawing.Size(136, 17);
			this.checkBoxScheduleManagement.TabIndex = 12;
			this.checkBoxScheduleManagement.Text = "Sch&edule Management";
			this.checkBoxScheduleManagement.UseVisualStyleBackColor = true;
			this.checkBoxScheduleManagement.CheckedChanged += new System.EventHandler(this.checkBoxScheduleManagement_CheckedChanged);
			// 
			// checkBoxIncludeCCGraphs
			// 
			this.checkBoxIncludeCCGraphs.AutoSize = true;
			this.checkBoxIncludeCCGraphs.Checked = true;
			this.checkBoxIncludeCCGraphs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeCCGraphs.Location = new System.Drawing.Point(39, 470);
			this.checkBoxIncludeCCGraphs.Name = "checkBoxIncludeCCGraphs";
			this.checkBoxIncludeCCGraphs.Size = new System.Drawing.Size(191, 17);
			this.checkBoxIncludeCCGraphs.TabIndex = 11;
			this.checkBoxIncludeCCGraphs.Text = "Include Graphs for Continuing Care";
			this.checkBoxIncludeCCGraphs.UseVisualStyleBackColor = true;
			this.checkBoxIncludeCCGraphs.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// groupBoxCCTypes
			// 
			this.groupBoxCCTypes.Controls.Add(this.listBoxCCTypes);
			this.groupBoxCCTypes.Controls.Add(this.checkBoxAllCCTypes);
			this.groupBoxCCTypes.Location = new System.Drawing.Point(28, 250);
			this.groupBoxCCTypes.Name = "groupBoxCCTypes";
			this.groupBoxCCTypes.Size = new System.Drawing.Size(258, 213);
			this.groupBoxCCTypes.TabIndex = 10;
			this.groupBoxCCTypes.TabStop = false;
			this.groupBoxCCTypes.Text = "Select CC Types";
			// 
			// listBoxCCTypes
			// 
			this.listBoxCCTypes.FormattingEnabled = true;
			this.listBoxCCTypes.Location = new System.Drawing.Point(12, 43);
			this.listBoxCCTypes.Name = "listBoxCCTypes";
			this.listBoxCCTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxCCTypes.Size = new System.Drawing.Size(235, 160);
			this.listBoxCCTypes.TabIndex = 18;
			this.listBoxCCTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxCCTypes_SelectedIndexChanged);
			// 
			// checkBoxAllCCTypes
			// 
			this.checkBoxAllCCTypes.AutoSize = true;
			this.checkBoxAllCCTypes.Checked = true;
			this.checkBoxAllCCTypes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAllCCTypes.Location = new System.Drawing.Point(11, 20);
			this.checkBoxAllCCTypes.Name = "checkBoxAllCCTypes";
			this.checkBoxAllCCTypes.Size = new System.Drawing.Size(37, 17);
			this.checkBoxAllCCTypes.TabIndex = 0;
			this.checkBoxAllCCTypes.Text = "All";
			this.checkBoxAllCCTypes.UseVisualStyleBackColor = true;
			this.checkBoxAllCCTypes.CheckedChanged += new System.EventHandler(this.checkBoxAllCCTypes_CheckedChanged);
			// 
			// checkBoxContinuingCare
			// 
			this.checkBoxContinuingCare.AutoSize = true;
			this.checkBoxContinuingCare.Checked = true;
			this.checkBoxContinuingCare.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxContinuingCare.Location = new System.Drawing.Point(10, 229);
			this.checkBoxContinuingCare.Name = "checkBoxContinuingCare";
			this.checkBoxContinuingCare.Size = new System.Drawing.Size(101, 17);
			this.checkBoxContinuingCare.TabIndex = 9;
			this.checkBoxContinuingCare.Text = "Co&ntinuing Care";
			this.checkBoxContinuingCare.UseVisualStyleBackColor = true;
			this.checkBoxContinuingCare.CheckedChanged += new System.EventHandler(this.checkBoxContinuingCare_CheckedChanged);
			// 
			// checkBoxIncludePatAnalysisGraphs
			// 
			this.checkBoxIncludePatAnalysisGraphs.AutoSize = true;
			this.checkBoxIncludePatAnalysisGraphs.Checked = true;
			this.checkBoxIncludePatAnalysisGraphs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludePatAnalysisGraphs.Location = new System.Drawing.Point(39, 206);
			this.checkBoxIncludePatAnalysisGraphs.Name = "checkBoxIncludePatAnalysisGraphs";
			this.checkBoxIncludePatAnalysisGraphs.Size = new System.Drawing.Size(215, 17);
			this.checkBoxIncludePatAnalysisGraphs.TabIndex = 8;
			this.checkBoxIncludePatAnalysisGraphs.Text = "Include Graphs for New Patient Analysis";
			this.checkBoxIncludePatAnalysisGraphs.UseVisualStyleBackColor = true;
			this.checkBoxIncludePatAnalysisGraphs.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxIncludePatAnalysisDetail
			// 
			this.checkBoxIncludePatAnalysisDetail.AutoSize = true;
			this.checkBoxIncludePatAnalysisDetail.Checked = true;
			this.checkBoxIncludePatAnalysisDetail.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludePatAnalysisDetail.Location = new System.Drawing.Point(39, 183);
			this.checkBoxIncludePatAnalysisDetail.Name = "checkBoxIncludePatAnalysisDetail";
			this.checkBoxIncludePatAnalysisDetail.Size = new System.Drawing.Size(127, 17);
			this.checkBoxIncludePatAnalysisDetail.TabIndex = 7;
			this.checkBoxIncludePatAnalysisDetail.Text = "Include Dentist Detail";
			this.checkBoxIncludePatAnalysisDetail.UseVisualStyleBackColor = true;
			this.checkBoxIncludePatAnalysisDetail.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxNewPatAnalysis
			// 
			this.checkBoxNewPatAnalysis.AutoSize = true;
			this.checkBoxNewPatAnalysis.Checked = true;
			this.checkBoxNewPatAnalysis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxNewPatAnalysis.Location = new System.Drawing.Point(10, 160);
			this.checkBoxNewPatAnalysis.Name = "checkBoxNewPatAnalysis";
			this.checkBoxNewPatAnalysis.Size = new System.Drawing.Size(125, 17);
			this.checkBoxNewPatAnalysis.TabIndex = 6;
			this.checkBoxNewPatAnalysis.Text = "Ne&w Patient Analysis";
			this.checkBoxNewPatAnalysis.UseVisualStyleBackColor = true;
			this.checkBoxNewPatAnalysis.CheckedChanged += new System.EventHandler(this.checkBoxNewPatAnalysis_CheckedChanged);
			// 
			// checkBoxIncludeCollectionsGraphs
			// 
			this.checkBoxIncludeCollectionsGraphs.AutoSize = true;
			this.checkBoxIncludeCollectionsGraphs.Checked = true;
			this.checkBoxIncludeCollectionsGraphs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeCollectionsGraphs.Location = new System.Drawing.Point(39, 137);
			this.checkBoxIncludeCollectionsGraphs.Name = "checkBoxIncludeCollectionsGraphs";
			this.checkBoxIncludeCollectionsGraphs.Size = new System.Drawing.Size(152, 17);
			this.checkBoxIncludeCollectionsGraphs.TabIndex = 5;
			this.checkBoxIncludeCollectionsGraphs.Text = "Include Collections Graphs";
			this.checkBoxIncludeCollectionsGraphs.UseVisualStyleBackColor = true;
			this.checkBoxIncludeCollectionsGraphs.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxCollections
			// 
			this.checkBoxCollections.AutoSize = true;
			this.checkBoxCollections.Checked = true;
			this.checkBoxCollections.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCollections.Location = new System.Drawing.Point(10, 114);
			this.checkBoxCollections.Name = "checkBoxCollections";
			this.checkBoxCollections.Size = new System.Drawing.Size(77, 17);
			this.checkBoxCollections.TabIndex = 4;
			this.checkBoxCollections.Text = "Co&llections";
			this.checkBoxCollections.UseVisualStyleBackColor = true;
			this.checkBoxCollections.CheckedChanged += new System.EventHandler(this.checkBoxCollections_CheckedChanged);
			// 
			// checkBoxIncludeGraphs
			// 
			this.checkBoxIncludeGraphs.AutoSize = true;
			this.checkBoxIncludeGraphs.Checked = true;
			this.checkBoxIncludeGraphs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeGraphs.Location = new System.Drawing.Point(39, 91);
			this.checkBoxIncludeGraphs.Name = "checkBoxIncludeGraphs";
			this.checkBoxIncludeGraphs.Size = new System.Drawing.Size(167, 17);
			this.checkBoxIncludeGraphs.TabIndex = 3;
			this.checkBoxIncludeGraphs.Text = "Include Graphs for Production";
			this.checkBoxIncludeGraphs.UseVisualStyleBackColor = true;
			this.checkBoxIncludeGraphs.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxIncludeHygienistDetail
			// 
			this.checkBoxIncludeHygienistDetail.AutoSize = true;
			this.checkBoxIncludeHygienistDetail.Checked = true;
			this.checkBoxIncludeHygienistDetail.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeHygienistDetail.Location = new System.Drawing.Point(39, 68);
			this.checkBoxIncludeHygienistDetail.Name = "checkBoxIncludeHygienistDetail";
			this.checkBoxIncludeHygienistDetail.Size = new System.Drawing.Size(137, 17);
			this.checkBoxIncludeHygienistDetail.TabIndex = 2;
			this.checkBoxIncludeHygienistDetail.Text = "Include Hygienist Detail";
			this.checkBoxIncludeHygienistDetail.UseVisualStyleBackColor = true;
			this.checkBoxIncludeHygienistDetail.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxIncludeDentistDetail
			// 
			this.checkBoxIncludeDentistDetail.AutoSize = true;
			this.checkBoxIncludeDentistDetail.Checked = true;
			this.checkBoxIncludeDentistDetail.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeDentistDetail.Location = new System.Drawing.Point(39, 45);
			this.checkBoxIncludeDentistDetail.Name = "checkBoxIncludeDentistDetail";
			this.checkBoxIncludeDentistDetail.Size = new System.Drawing.Size(127, 17);
			this.checkBoxIncludeDentistDetail.TabIndex = 1;
			this.checkBoxIncludeDentistDetail.Text = "Include Dentist Detail";
			this.checkBoxIncludeDentistDetail.UseVisualStyleBackColor = true;
			this.checkBoxIncludeDentistDetail.CheckedChanged += new System.EventHandler(this.EventSomethingChanged);
			// 
			// checkBoxProduction
			// 
			this.checkBoxProduction.AutoSize = true;
			this.checkBoxProduction.Checked = true;
			this.checkBoxProduction.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxProduction.Location = new System.Drawing.Point(10, 22);
			this.checkBoxProduction.Name = "checkBoxProduction";
			this.checkBoxProduction.Size = new System.Drawing.Size(77, 17);
			this.checkBoxProduction.TabIndex = 0;
			this.checkBoxProduction.Text = "Prod&uction";
			this.checkBoxProduction.UseVisualStyleBackColor = true;
			this.checkBoxProduction.CheckedChanged += new System.EventHandler(this.checkBoxProduction_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(224, 627);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(311, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "This is a detailed report that takes considerable time to generate.";
			// 
			// btnHelp
			// 
			this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
			this.btnHelp.Location = new System.Drawing.Point(5, 617);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(30, 32);
			this.btnHelp.TabIndex = 17;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// KPIReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(753, 661);
			this.ControlBox = false;
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.groupBoxAsOf);
			this.Controls.Add(this.groupBoxProdBy);
			this.Controls.Add(this.groupBoxCalcBy);
			this.Controls.Add(this.groupBoxDentists);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxHygienists);
			this.Controls.Add(this.groupBoxBillingType);
			this.Controls.Add(this.groupBoxReportOptions);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "KPIReportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Practice Advisor Report";
			this.Load += new System.EventHandler(this.KPIReportForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KPIReportForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KPIReportForm_FormClosing);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.groupBoxReportOptions, 0);
			this.Controls.SetChildIndex(this.groupBoxBillingType, 0);
			this.Controls.SetChildIndex(this.groupBoxHygienists, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxDentists, 0);
			this.Controls.SetChildIndex(this.groupBoxCalcBy, 0);
			this.Controls.SetChildIndex(this.groupBoxProdBy, 0);
			this.Controls.SetChildIndex(this.groupBoxAsOf, 0);
			this.Controls.SetChildIndex(this.OKButton, 0);
			this.Controls.SetChildIndex(this.saveReserveButton, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.manageThemeButton, 0);
			this.Controls.SetChildIndex(this.saveThemeButton, 0);
			this.Controls.SetChildIndex(this.manageReserveButton, 0);
			this.Controls.SetChildIndex(this.themeComboBox, 0);
			this.Controls.SetChildIndex(this.themesLabel, 0);
			this.Controls.SetChildIndex(this.btnHelp, 0);
			this.groupBoxAsOf.ResumeLayout(false);
			this.groupBoxProdBy.ResumeLayout(false);
			this.groupBoxProdBy.PerformLayout();
			this.groupBoxCalcBy.ResumeLayout(false);
			this.groupBoxCalcBy.PerformLayout();
			this.groupBoxDentists.ResumeLayout(false);
			this.groupBoxDentists.PerformLayout();
			this.groupBoxHygienists.ResumeLayout(false);
			this.groupBoxHygienists.PerformLayout();
			this.groupBoxBillingType.ResumeLayout(false);
			this.groupBoxBillingType.PerformLayout();
			this.groupBoxReportOptions.ResumeLayout(false);
			this.groupBoxReportOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownNumberOfCopies)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxCCTypes.ResumeLayout(false);
			this.groupBoxCCTypes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.GroupBox groupBoxAsOf;
		/// <summary>
		/// Read only through SpecificDay and shown as MM/dd/yyyy.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.GroupBox groupBoxProdBy;
		private System.Windows.Forms.RadioButton radioProcedureDate;
		private System.Windows.Forms.RadioButton radioEntryDate;
		private System.Windows.Forms.GroupBox groupBoxCalcBy;
		private System.Windows.Forms.RadioButton radioCalendarYear;
		private System.Windows.Forms.RadioButton radioFiscalYear;
		private System.Windows.Forms.GroupBox groupBoxDentists;
		/// <summary>
		/// MultiSimple selection, like the other three lists, so each click toggles one item.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxDentists;
		private System.Windows.Forms.CheckBox checkBoxAllDentists;
		private System.Windows.Forms.GroupBox groupBoxHygienists;
		private System.Windows.Forms.ListBox listBoxHygienists;
		private System.Windows.Forms.CheckBox checkBoxAllHygienists;
		private System.Windows.Forms.GroupBox groupBoxBillingType;
		private System.Windows.Forms.ListBox listBoxBillingTypes;
		private System.Windows.Forms.CheckBox checkBoxAllBillingTypes;
		private System.Windows.Forms.GroupBox groupBoxReportOptions;
		/// <summary>
		/// Holds the five section boxes, their sub-options and the CC type group.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxIncludeDentistDetail;
		private System.Windows.Forms.CheckBox checkBoxProduction;
		private System.Windows.Forms.CheckBox checkBoxNewPatAnalysis;
		private System.Windows.Forms.CheckBox checkBoxIncludeCollectionsGraphs;
		private System.Windows.Forms.CheckBox checkBoxCollections;
		private System.Windows.Forms.CheckBox checkBoxIncludeGraphs;
		private System.Windows.Forms.CheckBox checkBoxIncludeHygienistDetail;
		private System.Windows.Forms.GroupBox groupBoxCCTypes;
		private System.Windows.Forms.CheckBox checkBoxContinuingCare;
		private System.Windows.Forms.CheckBox checkBoxIncludePatAnalysisGraphs;
		private System.Windows.Forms.CheckBox checkBoxIncludePatAnalysisDetail;
		private System.Windows.Forms.CheckBox checkBoxIncludeCCGraphs;
		private System.Windows.Forms.CheckBox checkBoxAllCCTypes;
        private System.Windows.Forms.CheckBox checkBoxIncludeSchManageHygDetail;
        private System.Windows.Forms.CheckBox checkBoxIncludeSchManageDentDetail;
        private System.Windows.Forms.CheckBox checkBoxScheduleManagement;
        private System.Windows.Forms.CheckBox checkBoxIncludeSchedManageGraphs;
		private System.Windows.Forms.CheckBox checkBoxFootnotes;
		/// <summary>
		/// Minimum and Value are set to 1 in InitializeComponent. ApplyThemeToDialog clamps saved
		/// counts to its range.
		/// </summary>
		private System.Windows.Forms.NumericUpDown UpDownNumberOfCopies;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxEmailAddresses;
		private System.Windows.Forms.CheckBox checkBoxEmail;
        private System.Windows.Forms.CheckBox checkBoxDocumentCenter;
		/// <summary>
		/// Designer default is ticked. SetCoverPageControl may disable it and force it on.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxCoverPage;
		private System.Windows.Forms.Label label2;
        /// <summary>
        /// Receives LB_SETTABSTOPS in FillDialogControls so each name and its tab-separated
        /// description line up.
        /// </summary>
        private ListBox listBoxCCTypes;
        private Button btnHelp;

        
    }
        #endregion
}
