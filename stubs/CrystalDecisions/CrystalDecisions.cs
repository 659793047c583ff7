// Stand-in for Crystal Reports, a report renderer that is not rebuilt here. A report keeps the
// data set bound to it and to each of its subreports; ExportToDisk writes that data to a file
// (whatever the format asked for) and Load reads it back, so that a saved report can be shown
// again. Sections exist only as objects to hand out.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        CrystalReport,
        PortableDocFormat
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation,
        Portrait,
        Landscape
    }

    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ReportDefinition m_definition = new ReportDefinition();
        private readonly Subreports m_subreports = new Subreports();
        private readonly PrintOptions m_printOptions = new PrintOptions();

        public ReportDefinition ReportDefinition { get { return m_definition; } }

        public Subreports Subreports { get { return m_subreports; } }

        public PrintOptions PrintOptions { get { return m_printOptions; } }

        /// <summary>The data set bound with SetDataSource, or loaded from a file.</summary>
        public DataSet DataSource { get; private set; }

        /// <summary>The report's name: its layout's name, or the file it was loaded from.</summary>
        public virtual string Name { get; set; }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void Close()
        {
            DataSource = null;
            m_subreports.Close();
        }

        /// <summary>Writes the report's name and data, and its subreports', to fileName.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            var report = new XElement("Report", new XAttribute("Name", Name ?? ""), new XAttribute("Format", formatType), Data(DataSource));
            foreach (KeyValuePair<string, ReportDocument> subreport in m_subreports.All)
                report.Add(new XElement("Subreport", new XAttribute("Name", subreport.Key), Data(subreport.Value.DataSource)));
            report.Save(fileName);
        }

        /// <summary>Reads a report that ExportToDisk wrote.</summary>
        public void Load(string fileName)
        {
            // A layout saved by Crystal Reports cannot be read here, unlike Crystal Reports, which
            // opens such files; this stub accepts only the XML that ExportToDisk wrote, and
            // XElement.Load throws on anything else.
            XElement report = XElement.Load(fileName);
            Name = (string)report.Attribute("Name");
            DataSource = Data(report.Element("Data"));
            foreach (XElement subreport in report.Elements("Subreport"))
                m_subreports[(string)subreport.Attribute("Name")].SetDataSource(Data(subreport.Element("Data")));
        }

        private static XElement Data(DataSet dataSet)
        {
            var data = new XElement("Data");
            if (dataSet != null)
            {
                var text = new StringWriter();
                dataSet.WriteXml(text, XmlWriteMode.WriteSchema);
                data.Add(XElement.Parse(text.ToString()));
            }
            return data;
        }

        private static DataSet Data(XElement data)
        {
            if (!data.HasElements)
                return null;
            var dataSet = new DataSet();
            dataSet.ReadXml(data.Elements().First().CreateReader(), XmlReadMode.ReadSchema);
            return dataSet;
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        public override string Name
        {
            get { return base.Name ?? ResourceName; }
            set { base.Name = value; }
        }
    }

    public class ReportDefinition
    {
        private readonly Sections m_sections = new Sections();

        public Sections Sections { get { return m_sections; } }
    }

    public class Sections
    {
        private readonly Dictionary<int, Section> m_sections = new Dictionary<int, Section>();

        public Section this[int index]
        {
            // Any index gives a section, created on first use, unlike Crystal Reports, where an
            // index outside the report's sections throws.
            get
            {
                Section section;
                if (!m_sections.TryGetValue(index, out section))
                    m_sections[index] = section = new Section();
                return section;
            }
        }
    }

    public class Section
    {
    }

    public class Subreports
    {
        private readonly Dictionary<string, ReportDocument> m_subreports = new Dictionary<string, ReportDocument>();

        public ReportDocument this[string name]
        {
            get
            {
                ReportDocument subreport;
                // Any name gives a subreport, created empty on first use, unlike Crystal Reports,
                // where a name the report does not hold throws.
                if (!m_subreports.TryGetValue(name, out subreport))
                    m_subreports[name] = subreport = new ReportDocument { Name = name };
                return subreport;
            }
        }

        internal IEnumerable<KeyValuePair<string, ReportDocument>> All
        {
            get { return m_subreports.Where(s => s.Value.DataSource != null); }
        }

        internal void Close()
        {
            foreach (ReportDocument subreport in m_subreports.Values)
                subreport.Close();
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(48);
    }
}
