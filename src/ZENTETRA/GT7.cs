/*
 * Maps the GT7.rpt layout to a typed report and exposes its 26 sections and two parameter fields
 * as named properties. Each property reads the base class's ReportDefinition.Sections or
 * DataDefinition.ParameterFields at a fixed position, so the names are only labels for positions.
 * If sections or parameters are added, removed or reordered in the layout, the indexes here must
 * be shifted to match. No state is kept beyond what the base class holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace POS.ZENTETRA
{
/// <summary>
/// Derives from ReportClass; the three resource-name properties below are overridden to point at
/// the embedded layout.
/// </summary>
public class GT7 : CrystalDecisions.CrystalReports.Engine.ReportClass
{

/// <summary>
/// Empty constructor: all setup comes from the base ReportClass and ReportDocument constructors.
/// </summary>
public GT7()
{
}

public override string ResourceName
{
get
{
// Bare file name; FullResourceName below adds the namespace in front and must name the same file.
return @"GT7.rpt";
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
return @"POS.ZENTETRA.GT7.rpt";
}

set
{
//This code does nothing since FullResourceName is read-only.
}
}

/// <summary>
/// Browsable(false) keeps the property out of the designer's property grid, and Hidden stops the
/// designer from writing it into generated code. Every accessor below carries the same pair.
/// </summary>
[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section1
{
get
{
// Position 0 in the section list; the properties below run through positions 0 to 25 in order.
return this.ReportDefinition.Sections[0];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
{
get
{
// Suffixes do not follow position: ReportHeaderSection3 sits at 1, before ReportHeaderSection2 at
// 2. Choose a section by its index, not by the number in its name.
return this.ReportDefinition.Sections[1];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
{
get
{
return this.ReportDefinition.Sections[2];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section2
{
get
{
return this.ReportDefinition.Sections[3];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
{
get
{
// Positions 4 to 9 carry page-header names, with suffixes in the order 4, 5, 3, 6, 2, 7.
return this.ReportDefinition.Sections[4];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection5
{
get
{
return this.ReportDefinition.Sections[5];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
{
get
{
return this.ReportDefinition.Sections[6];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection6
{
get
{
return this.ReportDefinition.Sections[7];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
{
get
{
return this.ReportDefinition.Sections[8];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection7
{
get
{
return this.ReportDefinition.Sections[9];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section3
{
get
{
// Position 10, between the last page-header section and the only detail section at 11.
return this.ReportDefinition.Sections[10];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
{
get
{
return this.ReportDefinition.Sections[11];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section4
{
get
{
return this.ReportDefinition.Sections[12];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10
{
get
{
// Positions 13 to 24 carry report-footer names, twelve in all, with suffixes from 2 to 15 in mixed
// order.
return this.ReportDefinition.Sections[13];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
{
get
{
return this.ReportDefinition.Sections[14];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection13
{
get
{
return this.ReportDefinition.Sections[15];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection14
{
get
{
return this.ReportDefinition.Sections[16];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7
{
get
{
return this.ReportDefinition.Sections[17];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
{
get
{
return this.ReportDefinition.Sections[18];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection15
{
get
{
return this.ReportDefinition.Sections[19];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
{
get
{
return this.ReportDefinition.Sections[20];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8
{
get
{
return this.ReportDefinition.Sections[21];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6
{
get
{
return this.ReportDefinition.Sections[22];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
{
get
{
return this.ReportDefinition.Sections[23];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5
{
get
{
return this.ReportDefinition.Sections[24];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.CrystalReports.Engine.Section Section5
{
get
{
// Last section, position 25; a section added after it in the layout needs a new property at 26.
return this.ReportDefinition.Sections[25];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.Shared.IParameterField Parameter_Header
{
get
{
// Parameters are also taken by position: Header at 0 and SNO at 1. Reordering parameters in the
// layout changes which one each property returns.
return this.DataDefinition.ParameterFields[0];
}
}

[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public CrystalDecisions.Shared.IParameterField Parameter_SNO
{
get
{
// Position 1, following the same rule as Parameter_Header.
return this.DataDefinition.ParameterFields[1];
}
}
}
}
