/*
 * Gives Crystal's report cache a way to create the GraphsProduction report through ICachedReport.
 * The cacheable flag, logon sharing and timeout are constants, and values assigned to them are
 * dropped. CreateReport builds a new GraphsProduction each time.
 */
using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing.Design;


namespace RptPracticeDiagnostic
{
using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;

[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedGraphsProduction : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
{
   public CachedGraphsProduction()
   {
   }
   #region ICachedReport Members

   /// <summary>
   /// True on every get; the empty setter keeps it so.
   /// </summary>
   [Browsable(false),
   DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

   /// <summary>
   /// Always false; assigning true does nothing.
   /// </summary>
   [Browsable(false),
   DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

   [Browsable(false),
   DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public virtual System.TimeSpan CacheTimeOut
   {
      get
      {
         return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
      }
      set
      {
         // do nothing
      }
   }
   
   /// <summary>
   /// Each call returns a new GraphsProduction that carries this component's Site.
   /// </summary>
   public virtual ReportDocument CreateReport()
   {
      GraphsProduction rpt = new GraphsProduction();
      rpt.Site = this.Site;
      return rpt;
   }
      
   /// <summary>
   /// Returns null whatever the request holds.
   /// </summary>
   public virtual string GetCustomizedCacheKey(RequestContext request)
   {
      String key = null;
      return key;
   }

   #endregion
}
}
