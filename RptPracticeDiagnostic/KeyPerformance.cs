/*
 * Binds the report layout named KeyPerformance.rpt to a typed ReportClass and exposes its 30
 * sections by position. The resource name properties return fixed strings, NewGenerator is fixed
 * at true, and their setters discard any value assigned. Each section property reads
 * ReportDefinition.Sections at a hard-coded index from 0 to 29. The property order therefore
 * mirrors the layout's section order, not the numbers in the property names.
 * CachedKeyPerformance.CreateReport creates instances of this class.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace RptPracticeDiagnostic
{
	/// <summary>
	/// Deriving from ReportClass makes each instance a ReportDocument, the type CreateReport
	/// returns.
	/// </summary>
	public class KeyPerformance : ReportClass
	{
		public KeyPerformance()
		{
		}

		/// <summary>
		/// Short layout name. The empty setter means reads always return this string.
		/// </summary>
		public override string ResourceName
        {
			get
			{
				return "KeyPerformance.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Always true, whatever is assigned.
		/// </summary>
		public override bool NewGenerator
        {
			get
			{
				return true;
			}
			set
			{

			}
		}

		/// <summary>
		/// This is ResourceName prefixed with this class's namespace, and its setter likewise
		/// discards values.
		/// </summary>
		public override string FullResourceName
        {
			get
			{
				return "RptPracticeDiagnostic.KeyPerformance.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Index 0 is the layout's first section. The cast to ReportDocument is an upcast that only
		/// reaches the base type's ReportDefinition, and every accessor below repeats this pattern
		/// with the next index.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[0];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[1];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[2];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[3];
			}
		}
		/// <summary>
		/// Index 4 sits between GroupHeaderSection2 and GroupHeaderSection1. The names carry no
		/// ordering, so go by the index, not the name, when mapping to the layout.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection7
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[4];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[5];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[6];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection6
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[7];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[8];
			}
		}
		/// <summary>
		/// The four DetailSection properties take indices 9 to 12, in the order 2, 5, 6, 7.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[9];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection5
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[10];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection6
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[11];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection7
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[12];
			}
		}
		/// <summary>
		/// The eight GroupFooterSection properties take indices 13 to 20, numbered 1, 9, 10, 2, 3,
		/// 4, 5, 6.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[13];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection9
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[14];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection10
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[15];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[16];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[17];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[18];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[19];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection6
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[20];
			}
		}
		/// <summary>
		/// ReportFooterSection7 and ReportFooterSection9 take indices 21 and 22. Section4 at 23
		/// interrupts the ReportFooter names, which resume at 24.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[21];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[22];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[23];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[24];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[25];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[26];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[27];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[28];
			}
		}
		/// <summary>
		/// Index 29 is the highest one used. If sections are added, removed or reordered in the
		/// layout, these indices shift and each property returns a different section, so update all
		/// of them together.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
			get
			{
				return ((ReportDocument)this).ReportDefinition.Sections[29];
			}
		}
    }
}
