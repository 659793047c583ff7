/*
 * Builds GraphCollections2Prod reports for the caching layer and fixes the cache settings: caching
 * is on, database logon info is not shared, and the timeout is the shared default constant. Every
 * setter discards its value, so these settings stay fixed whatever a caller or designer assigns.
 */
namespace RptPracticeDiagnostic
{
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    /// <summary>
    /// The toolbox icon is read from the report.bmp resource in the assembly that defines
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGraphCollections2Prod : Component, ICachedReport
    {
        public CachedGraphCollections2Prod()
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
                // Do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Do nothing
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Builds a fresh report on each call and gives it this component's Site, so both share one
        /// site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            GraphCollections2Prod rpt = new GraphCollections2Prod();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null key means no customized cache key is supplied for any request.
            string key = null;
            return key;
        }
    }
}
