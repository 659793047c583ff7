/*
 * Typed Crystal report class that ties the GraphsNewPatAnalysis .rpt layout, embedded as an
 * assembly resource, to a ReportClass. CachedGraphsNewPatAnalysis creates it on demand. Its
 * resource names and generator flag are fixed, so assignments to them are dropped. The five
 * section properties give indexed access to the first five sections of the loaded report
 * definition.
 */
using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace RptPracticeDiagnostic
{
   using System;
   using CrystalDecisions.CrystalReports.Engine;
   using CrystalDecisions.Shared;


   [global::System.Serializable()]
   public class GraphsNewPatAnalysis : ReportClass
   {
      public GraphsNewPatAnalysis()
      {
      }


      /// <summary>
      /// Short file name of the embedded layout; the setter discards assigned values.
      /// </summary>
      public override string ResourceName
      {
         get
         {
            return "GraphsNewPatAnalysis.rpt";
         }
         set
         {
            // do nothing
         }
      }

      /// <summary>
      /// Always true; a set is ignored.
      /// </summary>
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
      /// Joins the namespace and file name to identify the embedded .rpt among the assembly's
      /// manifest resources.
      /// </summary>
      public override string FullResourceName
      {
         get
         {
            return "RptPracticeDiagnostic.GraphsNewPatAnalysis.rpt";
         }
         set
         {
            // do nothing
         }
      }
      /// <summary>
      /// Each SectionN property returns the section at position N-1 of ReportDefinition.Sections.
      /// The attributes hide it from the designer's property grid and keep it out of designer
      /// serialization.
      /// </summary>
      [Browsable(false),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section1
      {
         [global::System.Diagnostics.DebuggerStepThrough()]
         get
         {
            return this.ReportDefinition.Sections[0];
         }
      }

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
