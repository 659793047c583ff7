/*
 * Offers the KeyPerformance report to Crystal's report cache through ICachedReport. It hands out a
 * new KeyPerformance on every CreateReport call and reports fixed cache settings, and its setters
 * discard any value assigned to them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace RptPracticeDiagnostic
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedKeyPerformance : System.ComponentModel.Component, ICachedReport
    {
		public CachedKeyPerformance()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
        {
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
        {
			get
			{
				return false;
			}
			set
			{
				// do nothing
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
        {
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		}

		public virtual ReportDocument CreateReport()
        {
			// Each call builds a fresh report, so two callers never share one instance through
			// this method. The report also takes this component's Site.
			KeyPerformance rpt = new KeyPerformance();
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
        {
			// This always returns null, so the component supplies no custom cache key for any
			// request.
			string key = null;
			return key;
		}
	}
}
