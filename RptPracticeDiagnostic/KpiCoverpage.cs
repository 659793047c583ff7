using CrystalDecisions.CrystalReports.Engine;

namespace RptPracticeDiagnostic
{
	/// <summary>
	/// Typed wrapper over the KpiCoverpage.rpt layout, which is embedded as a resource.
	/// </summary>
	public class KpiCoverpage : ReportClass
	{
		public KpiCoverpage()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "KpiCoverpage.rpt";
			}
			set
			{
				// do nothing
			}
		}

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

		public override string FullResourceName
		{
			get
			{
				return "RptPracticeDiagnostic.KpiCoverpage.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
