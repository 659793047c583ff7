/*
 * Holds the options of the Key Performance report as an ITheme. These are flags for output,
 * sections and detail or graph parts, plus selections of providers, billing types and
 * continuing-care types. Most properties carry XML node attributes from Dtx.XMLEngine, while a few
 * public fields and properties carry none. The selection methods answer filter questions: each
 * reads an All flag and then either searches the matching full ID list, searches the chosen list,
 * or, for billing types, answers at once. DefaultTheme builds a constant, fully set theme, which
 * KPISettingManager caches.
 */
using System;
using System.Collections.Generic;
using Dtx.Common.Interfaces.Settings;
using Dtx.XMLEngine;

namespace RptPracticeDiagnostic
{
    [XMLDocument("KPIOption")]
    public class KPIOption : ITheme
    {
        /// <summary>
        /// Only the theme name and type are set here. Every bool starts false, NumberOfCopies
        /// starts at 0, and every list and EmailAddresses stay null until they are loaded or
        /// assigned.
        /// </summary>
        public KPIOption()
        {
            // assign default value
            ThemeName = "KPItheme";
            ThemeType = EThemeType.KeyPerformance;
        }

        [XMLSingleNode("ByEntryDate")]
        public bool ByEntryDate { get; set; }

        [XMLSingleNode("ByFiscalYear")]
        public bool ByFiscalYear { get; set; }

        [XMLSingleNode("IncludeFootnotes")]
        public bool IncludeFootnotes { get; set; }

        [XMLSingleNode("IncludeCoverPage")]
        public bool IncludeCoverPage { get; set; }

        [XMLSingleNode("SendToDocumentCenter")]
        public bool SendToDocumentCenter { get; set; }

        [XMLSingleNode("SendToEmail")]
        public bool SendToEmail { get; set; }

        /// <summary>
        /// No range is enforced, so any int, including 0 or a negative value, is stored as given.
        /// </summary>
        [XMLSingleNode("NumberOfCopies")]
        public int NumberOfCopies { get; set; }

        //-----  I N C L U D E   S E C T I O N S  -----//
        [XMLSingleNode("Production")]
        public bool Production { get; set; }

        [XMLSingleNode("IncludeProdDentDetail")]
        public bool IncludeProdDentDetail { get; set; }

        [XMLSingleNode("IncludeProdHygDetail")]
        public bool IncludeProdHygDetail { get; set; }

        [XMLSingleNode("IncludeProdGraphs")]
        public bool IncludeProdGraphs { get; set; }
        
        [XMLSingleNode("Collections")]
        public bool Collections { get; set; }

        [XMLSingleNode("IncludeCollectionsGraphs")]
        public bool IncludeCollectionsGraphs { get; set; }
        
        [XMLSingleNode("NewPatAnalysis")]
        public bool NewPatAnalysis { get; set; }

        [XMLSingleNode("IncludePatAnalysisDetail")]
        public bool IncludePatAnalysisDetail { get; set; }

        [XMLSingleNode("IncludePatAnalysisGraphs")]
        public bool IncludePatAnalysisGraphs { get; set; }
        
        [XMLSingleNode("ContinuingCare")]
        public bool ContinuingCare { get; set; }

        [XMLSingleNode("IncludeContinuingCareGraphs")]
        public bool IncludeContinuingCareGraphs { get; set; }
        
        [XMLSingleNode("ScheduleManagement")]
        public bool ScheduleManagement { get; set; }

        [XMLSingleNode("IncludeSMDentistDetail")]
        public bool Include_SM_DentistDetail { get; set; }

        [XMLSingleNode("IncludeSMHygientistDetail")]
        public bool Include_SM_HygientistDetail { get; set; }

        [XMLSingleNode("IncludeSMGraphs")]
        public bool Include_SM_Graphs { get; set; }

        [XMLSingleNode("EmailAddresses")]
        public String EmailAddresses { get; set; }

        [XMLSingleNode("AllDentists")]
        public bool AllDentists { get; set; }

        /// <summary>
        /// IsDentistSelected searches this list when AllDentists is false, and AllDentistIDs when
        /// it is true. Whichever list the flag picks must be non-null before that call.
        /// </summary>
        [XMLList("DentistsSelected")]
        public List<String> DentistsSelected { get; set; }
        // temporary storage for all Dentists
        public List<String> AllDentistIDs;

        [XMLSingleNode("AllHygienists")]
        public bool AllHygienists { get; set; }

        /// <summary>
        /// Same rule for hygienists: the AllHygienists flag picks between this list and
        /// AllHygienistIDs.
        /// </summary>
        [XMLList("HygienistsSelected")]
        public List<String> HygienistsSelected { get; set; }
        // temporary storage for all Hygienists
        public List<String> AllHygienistIDs;

        [XMLSingleNode("AllBillingTypes")]
        public bool AllBillingTypes { get; set; }

        /// <summary>
        /// Searched only when AllBillingTypes is false.
        /// </summary>
        [XMLList("BillingTypesSelected")]
        public List<int> BillingTypesSelected { get; set; }

        [XMLSingleNode("AllContinuingCareTypes")]
        public bool AllContinuingCareTypes { get; set; }

        [XMLList("ContinuingCareTypesSelected")]
        public List<int> ContinuingCareTypesSelected { get; set; }

        /// <summary>
        /// These two fields, and SpecificDay and ContinuingCareTypesSelectedStrings below, carry no
        /// XML attribute, unlike the properties above.
        /// </summary>
        public List<String> AllContinuingCareTypesStrings;
        public List<int> AllBillingTypeIDs;

        public DateTime SpecificDay { get; set; }

        public String[] ContinuingCareTypesSelectedStrings { get; set; } 

        #region ITheme Members

        /// <summary>
        /// Set by the constructor; DefaultTheme overwrites the name.
        /// </summary>
        [XMLSingleNode("TName")]
        public string ThemeName { get; set; }

        [XMLSingleNode("TType")]
        public EThemeType ThemeType { get; set; }

        #endregion

        /// <summary>
        /// Returns true straight away only when both AllDentists and AllHygienists are set;
        /// otherwise it asks the dentist check, then the hygienist check. Example: AllDentists
        /// true, AllHygienists false, and "H1" not in AllDentistIDs; the result then depends on
        /// "H1" appearing in HygienistsSelected.
        /// </summary>
        public bool IsProviderSelected(String provID)
        {
            bool found = false;

            if ( AllDentists && AllHygienists )
                found = true;
            else if ( IsDentistSelected(provID) || IsHygienistSelected(provID) )
                found = true;

            return( found );
        }

        /// <summary>
        /// The All flag picks which list is searched; it is not an automatic yes. String.Compare
        /// matches case-sensitively and culture-aware, and the loop stops at the first match.
        /// Example: DentistsSelected = ["D1","D2"] and provID "D2" gives a match at i = 1, so the
        /// result is true. An empty list gives false.
        /// </summary>
        public bool IsDentistSelected(String provID)
        {
            bool found = false;

            if ( AllDentists )
            {
                for ( int i = 0; i < AllDentistIDs.Count && !found; i++ )
                {
                    if ( String.Compare(provID, AllDentistIDs[i]) == 0 )
                        found = true;
                }
            }
            else
            {
                for ( int i = 0; i < DentistsSelected.Count && !found; i++ )
                {
                    if ( String.Compare(provID, DentistsSelected[i]) == 0 )
                        found = true;
                }
            }

            return (found);
        }

        /// <summary>
        /// Same search as IsDentistSelected, over AllHygienistIDs or HygienistsSelected.
        /// </summary>
        public bool IsHygienistSelected(String provID)
        {
            bool found = false;

            if ( AllHygienists )
            {
                for ( int i = 0; i < AllHygienistIDs.Count && !found; i++ )
                {
                    if ( String.Compare(provID, AllHygienistIDs[i]) == 0 )
                        found = true;
                }
            }
            else
            {
                for ( int i = 0; i < HygienistsSelected.Count && !found; i++ )
                {

                    if ( String.Compare(provID, HygienistsSelected[i]) == 0 )
                        found = true;
                }
            }

            return (found);
        }

        /// <summary>
        /// Unlike the provider checks, a set AllBillingTypes returns true without reading any list.
        /// Otherwise the search uses integer equality: for example, billingType 4 against [2,4]
        /// matches at i = 1.
        /// </summary>
        public bool IsBillingTypeSelected(int billingType)
        {
            bool found = false;

            if ( AllBillingTypes )
                found = true;
            else
            {
                for ( int i = 0; i < BillingTypesSelected.Count && !found; i++ )
                {
                    if ( billingType == BillingTypesSelected[i] )
                        found = true;
                }
            }

            return (found);
        }

        /// <summary>
        /// True when any one of the five detail flags is set. The section flags and graph flags do
        /// not affect it, and DefaultTheme sets all five, so the default gives true.
        /// </summary>
        public bool IncludeDetailReport
        {
            get
            {
                bool detailReport = false;

                if ( Include_SM_DentistDetail ||
                     Include_SM_HygientistDetail ||
                     IncludePatAnalysisDetail ||
                     IncludeProdDentDetail ||
                     IncludeProdHygDetail )
                {
                    detailReport = true;
                }

                return detailReport;
            }
        }  

		/// <summary>
		/// Each read builds a new instance, so changing one leaves later reads unaffected. The ID
		/// and selection lists are left null. With both provider All flags true, IsProviderSelected
		/// never reads a list, and IsBillingTypeSelected likewise. IsDentistSelected and
		/// IsHygienistSelected still read AllDentistIDs and AllHygienistIDs, so those lists must be
		/// filled first.
		/// </summary>
		internal static KPIOption DefaultTheme
        {
			get
			{
				KPIOption tempTheme = new KPIOption();
				
                // q) Why use constant here instead of loading the default from file
                // because it is possible that the user deletes (or the application fail to load)
				// a) file from the disk
                // if we load from the disk, we will then get a theme with all parameter equal to null
                // and application will crash
                // so we will always set it to a constant theme

				tempTheme.ThemeName   = "Default";
				// The name assigned just above replaces the constructor's "KPItheme".
				tempTheme.ThemeType      = EThemeType.KeyPerformance;

                tempTheme.ByEntryDate                           = true;
                tempTheme.ByFiscalYear                          = true;

                tempTheme.AllDentists                           = true;
                tempTheme.AllHygienists                         = true;
                tempTheme.AllBillingTypes                       = true;
                tempTheme.AllContinuingCareTypes                = true;

                tempTheme.IncludeFootnotes                      = true;
                tempTheme.IncludeCoverPage                      = true;

                tempTheme.SendToDocumentCenter                  = false;
                tempTheme.SendToEmail                           = false;
                // One copy, where the constructor alone would leave 0.
                tempTheme.NumberOfCopies                        = 1;
                tempTheme.Production                            = true;
                tempTheme.IncludeProdDentDetail                 = true;
                tempTheme.IncludeProdHygDetail                  = true;
                tempTheme.IncludeProdGraphs                     = true;
                tempTheme.Collections                           = true;
                tempTheme.IncludeCollectionsGraphs              = true;
                tempTheme.NewPatAnalysis                        = true;
                tempTheme.IncludePatAnalysisDetail              = true;
                tempTheme.IncludePatAnalysisGraphs              = true;
                tempTheme.ContinuingCare                        = true;
                tempTheme.IncludeContinuingCareGraphs           = true;
                tempTheme.ScheduleManagement                    = true;
                tempTheme.Include_SM_DentistDetail              = true;
                tempTheme.Include_SM_HygientistDetail           = true;
                tempTheme.Include_SM_Graphs                     = true;
				// An empty string rather than the constructor's null, so readers of the default
				// theme get a non-null value.
				tempTheme.EmailAddresses                        = "";

                return (tempTheme);
            }
		}
    }
}
