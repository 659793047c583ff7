/*
 * Typed Crystal report class for the GraphsProduction layout, embedded in the assembly as an .rpt
 * resource; CachedGraphsProduction builds it on request. The resource names and generator flag are
 * constants, and their setters drop assignments. Five properties expose the report definition's
 * sections by position.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace RptPracticeDiagnostic
{
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


[global::System.Serializable()]
public class GraphsProduction : ReportClass
{
   public GraphsProduction()
   {
   }
   
  
   /// <summary>
   /// File name of the embedded layout; a set is ignored.
   /// </summary>
   public override string ResourceName
   {
      get
      {
        return "GraphsProduction.rpt";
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
        // do nothing
      }
   }
   
   /// <summary>
   /// Namespace plus file name, identifying the .rpt among the manifest resources.
   /// </summary>
   public override string FullResourceName
   {
      get
      {
        return "RptPracticeDiagnostic.GraphsProduction.rpt";
      }
      set
      {
        // do nothing
      }
   }
/// <summary>
/// Returns the section at index 0, which this class calls the report header.
/// </summary>
[Browsable(false),
DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
{
   [global::System.Diagnostics.DebuggerStepThrough()]
   get
{
      return this.ReportDefinition.Sections[0];
   }
}

/// <summary>
/// Section2 through Section5 return indexes 1 to 4 of ReportDefinition.Sections and are hidden from
/// the designer.
/// </summary>
[Browsable(false),
DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section2
{
   [global::System.Diagnostics.DebuggerStepThrough()]
   get
{
      return this.ReportDefinition.Sections[1];
   }
}

[Browsable(false),
DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section3
{
   [global::System.Diagnostics.DebuggerStepThrough()]
   get
{
      return this.ReportDefinition.Sections[2];
   }
}

[Browsable(false),
DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section4
{
   [global::System.Diagnostics.DebuggerStepThrough()]
   get
{
      return this.ReportDefinition.Sections[3];
   }
}

[Browsable(false),
DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section5
{
   [global::System.Diagnostics.DebuggerStepThrough()]
   get
{
      return this.ReportDefinition.Sections[4];
   }
}
}
}
