namespace Garvevia {
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

[GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class RptStatistics : RptStatisticsBase {
	private Chart _chart;

    public RptStatistics(Chart chart) {
        _chart = chart;
    }

    public virtual string TransformText() {
        Write("\r\n<html>\r\n  <head>\r\n    <meta content=\"text/html; charset=UTF-8\" http-equiv=\"content-type\">\r\n\t\t<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\">\r\n    <style type=\"text/css\">\r\n\t\tdiv.chartHead { margin-bottom: 1em }\r\n    TABLE \r\n    {       \t \r\n    \tborder: 1px solid silver;\r\n    \tborder-spacing: 0;\r\n\t\t\tborder-collapse: collapse;\r\n   \t}   \r\n   \tTD, TH \r\n   \t{\r\n    \tpadding: 5px; \r\n    \tborder: 1px solid silver; \r\n   \t}                     \r\n    td.centr { text-align: center; }\r\n    td.astro { font-family: AstroGlyph; text-align: center;}\r\n\t\t.spoiler > .body {\r\n\t\t\t\tpadding: 4px;\r\n\t\t\t\tborder-top: #ccc solid 1px;\r\n\t\t\t\tdisplay: none;\r\n\t\t\t\tmargin-left: 20px;\r\n\t\t}\r\n\t\t.spoiler > :checked ~ .body {\r\n\t\t\t\tdisplay: block;\r\n\t\t}\r\n\t\tinput[type=\"checkbox\"] { position: absolute; display: none; z-index: -1; }\r\n\t\tinput[type=\"checkbox\"]+span:before { content: '+';\r\n\t\t\tdisplay: inline-block; width: 1em; padding: 0 0 2px 3px  ; margin-right: 0.2em; }\r\n\t\tinput[type=\"checkbox\"]:checked+span:before { content: '-'; }\r\n\t\tinput[type=\"checkbox\"]:not(:disabled)+span:hover:before { text-shadow: 0 1px 2px #77F; }\r\n    </style>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"");
        Write(ToStringHelper.ToStringWithCulture(Misc.GetUserFolder("statistics.css")));
        Write("\">\r\n  </head>\r\n");
        PlanetDistribution[] pds = { new PlanetDistribution(_chart, false), null};
        if  (_chart.HouseSys != HS.None)  {
            pds[1] = new PlanetDistribution(_chart, true);
        }
        ObjSet septener = pds[0].septener;
        ObjSet planets = pds[0].planets;
        Dictionary<Body, string[]> desc = new Dictionary<Body, string[]>();
        foreach (Body b in PlanetDistribution.Elements.Union(PlanetDistribution.Modes))  {
			desc.Add(b, new string[] { Str.BodyName(b, false, NameFlags.None), Str.HousesModeName(b, false) });
        }
        string[] tt = new string[] { Str.GetResourceString("Septener"), Str.GetResourceString("10 planets") };
        int i;
        AspectsDistribution[] adlist = { new AspectsDistribution(Desk.AspTbl[0]), null };
        if (Desk.TwoChartsSelected)  {
            adlist[1] = new AspectsDistribution(Desk.AspTbl[2]);
        }
        Body[] elModes;

        Write("  <body>\r\n    ");
        Write(ToStringHelper.ToStringWithCulture(Str.ToHTML(_chart.HeaderExt, "div", "chartHead", null)));
        Write("\r\n");

  for (int m = 0; m < 2; m++)  { 
   if (pds[m] == null)  {
       continue;
   }
        // Elements and modes synthesis
        Write("    <h4>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("txtRptSynthesis", "Elements and Modes Synthesis")));
        Write(ToStringHelper.ToStringWithCulture(m == 1 ? " (" + Str.GetResourceString("Houses").ToLower() + ")" : ""));
        Write("</h4>\r\n");
 for (int j = 0; j < 2; j++) { 
        int yang = pds[m].SumYang(j == 0);
        int yin = pds[m].SumYin(j == 0);
        Write("    <table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(tt[j]));
        Write("</b></td>\r\n\t\t  ");
        elModes = PlanetDistribution.Modes;
  for (int k = 0; k < elModes.Length; k++)  { 
        Body r = elModes[k];
        Write("\t\t\t\t\t\t\t\t\t\t\t\t \r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(desc[r][m]));
        Write("</td>\r\n          ");
  } 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Elements total")));
        Write("</td>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Yang")));
        Write("/");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Yin")));
        Write("</td>\r\n        </tr>\r\n      </thead>\r\n      <tbody>\r\n");
        elModes = PlanetDistribution.Elements;
  for (int k = 0; k < elModes.Length; k++)  { 
        Body s = elModes[k];
        Write("        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(desc[s][m]));
        Write("</td>\t\t\t\t\t\t \r\n        ");
        Body[] modes = PlanetDistribution.Modes;
   for (int a = 0; a < modes.Length; a++)  { 
        Body y = BodyGroup.ElModeSynthesis(s, modes[a]);
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].GetTable(j == 0)[y], true, "", null)));
        Write("</td>\r\n        ");
   } 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].GetTable(j == 0)[s].Count));
        Write("</td>\r\n\t\t\t\t");
   if (s == Body.Fire || s == Body.Earth)  { 
        Write("          <td class=\"centr\" colspan=\"1\" rowspan=\"2\">");
        Write(ToStringHelper.ToStringWithCulture(s == Body.Fire ? yang : yin));
        Write(" </td>\r\n\t\t\t\t");
   } 
        Write("        </tr>\r\n");
  } 
        Write("        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Modes total")));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].GetTable(j == 0)[Body.Cardinal].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].GetTable(j == 0)[Body.Fixed].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].GetTable(j == 0)[Body.Mutable].Count));
        Write("</td>\r\n          <td class=\"centr\"><b>");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].SynthesisSign(j == 0, m == 1), false, ", ", null)));
        Write("</b> </td>\r\n          <td class=\"centr\"><b>");
        Write(ToStringHelper.ToStringWithCulture(yang > yin ? Str.GetResourceString("Yang") : yin > yang ? Str.GetResourceString("Yin") : "="));
        Write(" </b> </td>\r\n        </tr>\r\n      </tbody>\r\n    </table>    \r\n");
 PdInterpretation(PlanetDistribution.Sections.Synthesis, pds[m], j == 0); Write("<br>\r\n");
 } 
        // Planets distribution
        Write("\r\n    <h4>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("txtRptPlnDistribution", "Distribution of Planets")));
        Write(ToStringHelper.ToStringWithCulture(m == 1 ? " (" + Str.GetResourceString("Houses").ToLower() + ")" : ""));
        Write("</h4>\r\n\t\t<table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(m == 0 ? Str.GetResourceString("Signs") : Str.GetResourceString("Houses")));
        Write("</b></td>\r\n\t\t\t\t\t");
 for (i = 0; i < 12; i++)  { 
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(m == 0 ? Str.BodyName(BodyGroup.Sign(i), true, NameFlags.None) : Str.BodyName(BodyGroup.House(i), true, NameFlags.JustNumbers)));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n      </thead>\r\n      <tbody>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Planets")));
        Write("</td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 12; k++)  { 
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[BodyGroup.Sign(k)], true, "", null)));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[0]));
        Write("</td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 12; k++)  { 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[BodyGroup.Sign(k)].Count));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[1]));
        Write("</td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 12; k++)  { 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[BodyGroup.Sign(k)].Count));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n      </tbody>\r\n    </table>\r\n\t\t<br>\r\n    <table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Axes")));
        Write("</b></td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 6; k++)  { 
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(m == 0 ? Str.BodyName(BodyGroup.Sign(k), true, NameFlags.None) : Str.BodyName(BodyGroup.House(k), true, NameFlags.JustNumbers)));
        Write("-");
        Write(ToStringHelper.ToStringWithCulture(m == 0 ? Str.BodyName(BodyGroup.Sign(k + 6), true, NameFlags.None) : Str.BodyName(BodyGroup.House(k + 6), true, NameFlags.JustNumbers)));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n      </thead>\r\n      <tbody>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Planets")));
        Write("</td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 6; k++)  { 
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Axes[k], true, "", null)));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[0]));
        Write("</td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 6; k++)  { 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Axes[k].Count(b => septener.Contains(b))));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[1]));
        Write("</td>\r\n\t\t\t\t\t");
 for (int k = 0; k < 6; k++)  { 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Axes[k].Count));
        Write("</td>\r\n          ");
 } 
        Write("        </tr>\r\n      </tbody>\r\n    </table>\r\n\t\t<br>\r\n    <table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Hemispheres")));
        Write("</b></td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Northern, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Southern, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Eastern, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Western, false, NameFlags.None)));
        Write("</td>\r\n        </tr>\r\n      </thead>\r\n      <tbody>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Planets")));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Northern], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Southern], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Eastern], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Western], true, "", null)));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[0]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Northern].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Southern].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Eastern].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Western].Count));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[1]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Northern].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Southern].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Eastern].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Western].Count));
        Write("</td>\r\n        </tr>\r\n      </tbody>\r\n    </table>\r\n");
        PdInterpretation(PlanetDistribution.Sections.Hemispheres, pds[m]);
        Write("    <br>\r\n    <table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Zones")));
        Write("</b> </td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.ZoneCreation, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.ZoneStabilization, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.ZoneTransformation, false, NameFlags.None)));
        Write("</td>\r\n        </tr>\r\n      </thead>\r\n      <tbody>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Planets")));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.ZoneCreation], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.ZoneStabilization], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.ZoneTransformation], true, "", null)));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[0]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.ZoneCreation].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.ZoneStabilization].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.ZoneTransformation].Count));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[1]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.ZoneCreation].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.ZoneStabilization].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.ZoneTransformation].Count));
        Write("</td>\r\n        </tr>\r\n      </tbody>\r\n    </table>\r\n");
        PdInterpretation(PlanetDistribution.Sections.Zones, pds[m]);
        Write("    <br>\r\n    <table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Quadrants")));
        Write("</b> </td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Spring, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Summer, false, NameFlags.None)));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Autumn, false, NameFlags.None)));
        Write("</td>\r\n\t  <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(Body.Winter, false, NameFlags.None)));
        Write("</td>\r\n        </tr>\r\n      </thead>\r\n      <tbody>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Planets")));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Spring], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Summer], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Autumn], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Table[Body.Winter], true, "", null)));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[0]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Spring].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Summer].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Autumn].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].TableSept[Body.Winter].Count));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[1]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Spring].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Summer].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Autumn].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Table[Body.Winter].Count));
        Write("</td>\r\n        </tr>\r\n      </tbody>\r\n    </table>\r\n");
        PdInterpretation(PlanetDistribution.Sections.Quadrants, pds[m]);
        Write("    <br>\r\n    <table >\r\n      <thead>\r\n        <tr>\r\n          <td><b>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Decades")));
        Write("</b> </td>\r\n          <td class=\"centr\">1</td>\r\n          <td class=\"centr\">2</td>\r\n          <td class=\"centr\">3</td>\r\n        </tr>\r\n      </thead>\r\n      <tbody>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Planets")));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Decades[0], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Decades[1], true, "", null)));
        Write("</td>\r\n          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.ToStringList(pds[m].Decades[2], true, "", null)));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[0]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Decades[0].Count(b => septener.Contains(b))));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Decades[1].Count(b => septener.Contains(b))));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Decades[2].Count(b => septener.Contains(b))));
        Write("</td>\r\n        </tr>\r\n        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(tt[1]));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Decades[0].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Decades[1].Count));
        Write("</td>\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(pds[m].Decades[2].Count));
        Write("</td>\r\n        </tr>\r\n      </tbody>\r\n    </table>\r\n    \r\n    <h4>");
        Write(ToStringHelper.ToStringWithCulture(m == 0 ? Str.GetResourceString("Planets in ascending order inside sign") : Str.GetResourceString("Planets in ascending order inside house")));
        Write("</h4>\r\n    <table >\r\n      <tbody>\r\n        <tr>\r\n\t\t\t\t");
 foreach (PositionOfBody pos in pds[m].PosList) { 
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(pos.Obj, true, NameFlags.None)));
        Write("</td>\r\n        ");
 } 
        Write("        </tr>\r\n        <tr>\r\n        ");
 foreach (PositionOfBody pos in pds[m].PosList) { 
        Write("          <td class=\"astro centr\">");
        Write(ToStringHelper.ToStringWithCulture(m == 0 ? pos.Lon?.ToString("D$m", null) ?? "" : pos.Lon?.ToString("DD H mm", null) ?? ""));
        Write("</td>\r\n        ");
 } 
        Write("        </tr>\r\n      </tbody>\r\n    </table>\r\n");
         } // end of outside for (int m = 0; m < 2; m++)
         
        i = 0;
        Write("    <h4>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Chart aspects by types")));
        Write("</h4>\r\n    <table >\r\n      <tbody>\r\n        <tr>\r\n          <td>\r\n          </td>\r\n\t\t\t\t\t");
 foreach (Body pl in planets)  { 
        Write("          <td class=\"astro\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(pl, true, NameFlags.None)));
        Write("</td>\r\n\t\t\t\t\t");
 } 
        Write("          <td>\r\n          </td>\r\n        </tr>\r\n\t\t\t\t");
 foreach (EnumItem<AspType> aType in adlist[i].AtList)  { 
        Write("        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(aType.Description));
        Write(" </td>\r\n\t\t\t\t\t");
 foreach (Body pl in planets)  { 
        Write("          <td class=\"astro\">");
        Write(ToStringHelper.ToStringWithCulture(String.Join("", adlist[i].Asplist.Where(ae => ae.AI.Type == aType.EnumValue && ae.Pos[0].Obj == pl).Select(ae => ae.Pos[1].GlyphSimple).Concat(adlist[i].Asplist.Where(ae => ae.AI.Type == aType.EnumValue && ae.Pos[1].Obj == pl).Select(ae => ae.Pos[0].GlyphSimple)).ToArray())));
        Write("\t</td>\r\n\t\t\t\t\t");
 } 
        Write("          \r\n\t\t\t\t\t\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(adlist[i].Asplist.Where(ae => ae.AI.Type == aType.EnumValue).Count()));
        Write("  </td>\r\n        </tr>\r\n        ");
 } 
        Write(" \r\n        <tr>\r\n          <td>\r\n          </td>\r\n          ");
 foreach (Body pl in planets)  { 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(adlist[i].Asplist.Where(ae => ae.Pos[0].Obj == pl || ae.Pos[1].Obj == pl).Count()));
        Write("</td>\r\n\t\t\t\t\t");
 } 
        Write("           <td class=\"centr\"><b>");
        Write(ToStringHelper.ToStringWithCulture(adlist[i].Asplist.Count));
        Write("</b></td>\r\n        </tr>\r\n      </tbody>\r\n    </table>\r\n    <h4>");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("Chart aspects by types")));
        Write(" (");
        Write(ToStringHelper.ToStringWithCulture(Str.GetResourceString("stExactAspOnly", "exact aspects only")));
        Write(")</h4>\r\n    <table >\r\n            <tbody>\r\n        <tr>\r\n          <td>\r\n          </td>\r\n\t\t\t\t\t");
 foreach (Body pl in planets)  { 
        Write("          <td class=\"astro\">");
        Write(ToStringHelper.ToStringWithCulture(Str.BodyName(pl, true, NameFlags.None)));
        Write("</td>\r\n\t\t\t\t\t");
 }
        Write("          <td>\r\n          </td>\r\n        </tr>\r\n\t\t\t\t");
 foreach (EnumItem<AspType> aType in adlist[i].AtList)  { 
        Write("        <tr>\r\n          <td>");
        Write(ToStringHelper.ToStringWithCulture(aType.Description));
        Write(" </td>\r\n\t\t\t\t\t");
 foreach (Body pl in planets)  { 
        Write("          <td class=\"astro\">");
        Write(ToStringHelper.ToStringWithCulture(String.Join("", adlist[i].Asplist.Where(ae => ae.AspectExact && ae.AI.Type == aType.EnumValue && ae.Pos[0].Obj == pl).Select(ae => ae.Pos[1].GlyphSimple).Concat(adlist[i].Asplist.Where(ae => ae.AspectExact && ae.AI.Type == aType.EnumValue && ae.Pos[1].Obj == pl).Select(ae => ae.Pos[0].GlyphSimple)).ToArray())));
        Write("\t</td>\r\n\t\t\t\t\t");
 } 
        Write("          \r\n\t\t\t\t\t\r\n          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(adlist[i].Asplist.Where(ae => ae.AspectExact && ae.AI.Type == aType.EnumValue).Count()));
        Write("  </td>\r\n        </tr>\r\n        ");
 } 
        Write(" \r\n        <tr>\r\n          <td>\r\n          </td>\r\n          ");
 foreach (Body pl in planets)  { 
        Write("          <td class=\"centr\">");
        Write(ToStringHelper.ToStringWithCulture(adlist[i].Asplist.Where(ae => ae.AspectExact && (ae.Pos[0].Obj == pl || ae.Pos[1].Obj == pl)).Count()));
        Write("</td>\r\n\t\t\t\t\t");
 } 
        Write("           <td class=\"centr\"><b>");
        Write(ToStringHelper.ToStringWithCulture(adlist[i].Asplist.Where(ae => ae.AspectExact).Count()));
        Write("</b></td>\r\n        </tr>\r\n      </tbody>\r\n    </table>\r\n\r\n  </body>\r\n</html>\r\n");
        return this.GenerationEnvironment.ToString();
    }

	private void PdInterpretation(PlanetDistribution.Sections section, PlanetDistribution pd, bool sept = false, string kindstr = "") {
		LibDictionary libd = Config.ilChart[0].OpenLibSection(LibSection.Main);
		HashSet<string> keys = pd.GetKeys(section, sept);
		int i = 0;
		foreach (string k in keys) {
			string descr = libd.GetKeyDescription(k);
			string txt = libd.GetTxt(k, null, 0, false);
			if (String.IsNullOrWhiteSpace(descr) && !String.IsNullOrWhiteSpace(txt)) {
				int cut = txt.IndexOf(Environment.NewLine);
				if (cut >= 0) {
					descr = txt.Substring(0, cut);
					txt = txt.Substring(cut + Environment.NewLine.Length);
				}
			}
			if (String.IsNullOrWhiteSpace(txt)) {
				continue;
			}
		if (i == 0)  { 
		WriteLine("<br>"); 
		} 
		Write("<label class=\"spoiler\">\r\n    <input type=\"checkbox\" />\r\n    <span>");
		Write(ToStringHelper.ToStringWithCulture(descr));
		Write(ToStringHelper.ToStringWithCulture(String.IsNullOrEmpty(kindstr) ? kindstr : (" (" + kindstr + ")")));
		Write("</span>\r\n    <div class=\"body\">");
		Write(ToStringHelper.ToStringWithCulture(Str.ToHTML(txt, null, null, null)));
		Write("</div>\r\n</label>\r\n<br>\r\n");
		i ++;
		}
	}
}
}
