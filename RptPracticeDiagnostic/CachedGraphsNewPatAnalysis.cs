/*
 * Lets Crystal's report caching build and cache the GraphsNewPatAnalysis report through
 * ICachedReport. Each CreateReport call makes a new report instance that takes this component's
 * Site. The cache settings are fixed values, and their setters discard whatever is assigned.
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
   public class CachedGraphsNewPatAnalysis : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
   {
      public CachedGraphsNewPatAnalysis()
      {
      }
      #region ICachedReport Members

      /// <summary>
      /// Fixed at true, so the report is always offered as cacheable no matter what a designer or
      /// caller assigns.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      Browsable(false)]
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

      /// <summary>
      /// Returns the library's default timeout constant; a set has no effect.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
      Browsable(false)]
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
      /// A separate report object is built for every call, and it is given this component's Site.
      /// </summary>
      public virtual ReportDocument CreateReport()
      {
         GraphsNewPatAnalysis rpt = new GraphsNewPatAnalysis();
         rpt.Site = this.Site;
         return rpt;
      }

      /// <summary>
      /// Always returns null, so no request-specific key is supplied.
      /// </summary>
      public virtual string GetCustomizedCacheKey(RequestContext request)
      {
         String key = null;
         return key;
      }

      #endregion
   }
}
