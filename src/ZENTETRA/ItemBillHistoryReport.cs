/*
 * Typed report for the ItemBillHistoryReport.rpt layout that names its ten sections and four
 * parameter fields by position. Each property indexes the base class's ReportDefinition.Sections
 * or DataDefinition.ParameterFields with a fixed number. Any layout change that adds, drops or
 * reorders sections or parameters must be mirrored in these indexes.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace POS.ZENTETRA
{
public class ItemBillHistoryReport : CrystalDecisions.CrystalReports.Engine.ReportClass
{

public ItemBillHistoryReport()
{
}

/// <summary>
/// Bare file name of the layout; the setters in this class ignore their value.
/// </summary>
public override string ResourceName
{
get
{
return @"ItemBillHistoryReport.rpt";
}

set
{
// This code does nothing since ResourceName is read-only.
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
// This code does nothing since NewGenerator is read-only.
}
}

public override string FullResourceName
{
get
{
// Namespace-qualified form of ResourceName; the two must name the same file.
return @"POS.ZENTETRA.ItemBillHistoryReport.rpt";
}

set
{
//This code does nothing since FullResourceName is read-only.
}
}

/// <summary>
/// Hidden from the property grid and from designer serialization, as is every accessor below.
/// </summary>
[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section1
{
get
{
return this.ReportDefinition.Sections[0];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
{
get
{
return this.ReportDefinition.Sections[1];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section2
{
get
{
return this.ReportDefinition.Sections[2];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
{
get
{
// The group sections are symmetric: headers sit at 3 and 4, Section3 is in the middle at 5, and
// the footers at 6 and 7 reverse the header suffixes (header 3 then 1, footer 1 then 3).
return this.ReportDefinition.Sections[3];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
{
get
{
return this.ReportDefinition.Sections[4];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section3
{
get
{
return this.ReportDefinition.Sections[5];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
{
get
{
return this.ReportDefinition.Sections[6];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
{
get
{
return this.ReportDefinition.Sections[7];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section4
{
get
{
return this.ReportDefinition.Sections[8];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section5
{
get
{
// Last section, position 9; a section added after it needs index 10.
return this.ReportDefinition.Sections[9];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.Shared.IParameterField Parameter_Header
{
get
{
// Parameters by position: Header 0, FIRM 1, RPHEAD 2, SNO 3. Reordering them in the layout changes
// what each property returns.
return this.DataDefinition.ParameterFields[0];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.Shared.IParameterField Parameter_FIRM
{
get
{
return this.DataDefinition.ParameterFields[1];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.Shared.IParameterField Parameter_RPHEAD
{
get
{
return this.DataDefinition.ParameterFields[2];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.Shared.IParameterField Parameter_SNO
{
get
{
return this.DataDefinition.ParameterFields[3];
}
}
}
}
