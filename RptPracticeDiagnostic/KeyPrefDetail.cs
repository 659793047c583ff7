using CrystalDecisions.CrystalReports.Engine;

namespace RptPracticeDiagnostic
{
	/// <summary>
	/// Typed wrapper over the KeyPrefDetail.rpt layout, which is embedded as a resource.
	/// </summary>
	public class KeyPrefDetail : ReportClass
	{
		public KeyPrefDetail()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "KeyPrefDetail.rpt";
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
				return "RptPracticeDiagnostic.KeyPrefDetail.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
