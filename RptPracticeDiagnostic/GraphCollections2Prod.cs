/*
 * Binds a strongly typed Crystal report class to the embedded report resource
 * GraphCollections2Prod.rpt and exposes its first five sections as named properties. The resource
 * names and the generator flag are fixed, and their setters ignore any value assigned. Each
 * section property reads ReportDefinition.Sections by position on every access, so Section1 to
 * Section5 map to indexes 0 to 4.
 */
namespace RptPracticeDiagnostic
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    public class GraphCollections2Prod : ReportClass
    {
        public GraphCollections2Prod()
        {
        }
        
        /// <summary>
        /// Bare file name of the report; FullResourceName below returns the same name prefixed with
        /// RptPracticeDiagnostic.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "GraphCollections2Prod.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always returns true; assigning false has no effect.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                return "RptPracticeDiagnostic.GraphCollections2Prod.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Nothing is stored: the section is looked up again on each access, so it follows whatever
        /// definition is loaded at that time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Index 4 requires the loaded report to have at least five sections; a report with fewer
        /// cannot serve this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
