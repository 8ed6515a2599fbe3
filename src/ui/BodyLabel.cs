/*
 * Draws a body's glyph text as a transparent control, with an optional small degree figure to its
 * right and, when the config asks, a tiny "T" mark on the node or Black Moon glyph. MeasureSizes
 * finds where the degree figure starts and how wide the whole label is. GetPreferredSize sizes the
 * control from that result, and OnPaint uses the same start point, so layout and drawing agree.
 * Changing ShowDegree resizes the control at once through AutoResize.
 */
using Garvevia.Properties;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Garvevia.ui;

internal class BodyLabel : Control
{
    /// <summary>
    /// Raw flag; ShowDegree also needs Pos and Obj set before it reports true.
    /// </summary>
    private bool _showDegree;

    /// <summary>
    /// Gap between the main text and the degree figure, in the units of Font; static, so every
    /// label shares it.
    /// </summary>
    private static int margin = 2;

    private TextRenderingHint TextRendering => Settings.Default.GlyphRendering;

    private TextRenderingHint TextRenderingDegree => Settings.Default.DegreeRendering;

    public Body Obj { get; set; }

    public Position Pos { get; set; }

    public double AngleToCenter { get; set; }

    /// <summary>
    /// The getter yields false while Pos is null or Obj is default, even if the flag is set; the
    /// setter resizes only when the flag actually changes.
    /// </summary>
    public bool ShowDegree
    {
        get
        {
            if (_showDegree && Pos != null)
            {
                return Obj != default(Body);
            }

            return false;
        }
        set
        {
            if (_showDegree != value)
            {
                _showDegree = value;
                AutoResize();
            }
        }
    }

    public bool DegreeAndMinutes { get; set; }

    public bool Radial { get; set; }

    private string SpeedGlyph()
    {
        // With no Pos, the speed kind falls back to Direct.
        return Str.SpeedKindGlyph(Pos?.SpeedKind(Obj) ?? PlanetSpeed.Direct, true);
    }

    /// <summary>
    /// The DegreeAndMinutes form returns null without Pos, the other form returns an empty string;
    /// callers treat both as nothing to show.
    /// </summary>
    private string DegreeGlyph()
    {
        if (DegreeAndMinutes)
        {
            Position pos = Pos;
            if (pos == null)
            {
                return null;
            }

            Degree lon = pos.Lon;
            return lon.ToString("DD°mm", null);
        }

        Position pos2 = Pos;
        return pos2?.Lon.DegreeNumInSign.ToString() ?? "";
    }

    public BodyLabel()
    {
        // The label never takes keyboard focus through Tab.
        base.TabStop = false;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            // Sets the transparent extended style named in OnPaintBackground's comment.
            createParams.ExStyle |= 32;
            // Clears a single bit of the window style.
            createParams.Style &= -33554433;
            return createParams;
        }
    }

    /// <summary>
    /// On Windows nothing is painted here, so the parent shows through.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
        // Mono ignores WS_EX_TRANSPARENT: there the wheel's colour is laid first.
        if (Environment.OSVersion.Platform != PlatformID.Win32NT && Parent != null)
            e.Graphics.Clear(Parent.BackColor);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.TextRenderingHint = TextRendering;
        float top = 0f;
        float left = 0f;
        StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox | StringFormatFlags.NoClip)
        {
            LineAlignment = StringAlignment.Near
        };
        SizeF glyphSize = SizeF.Empty;
        using (SolidBrush brush = new SolidBrush(ForeColor))
        {
            e.Graphics.DrawString(Text, Font, brush, left, top, format);
            // The mark is centred in the box of the first character, at a quarter of the font
            // size.
            if ((Obj == Body.NorthNode || Obj == Body.SouthNode) && Config.My.MarkTrueNode && Config.My.LunarNode == Body.TrueNode)
            {
                glyphSize = e.Graphics.MeasureString(Text.Substring(0, 1), Font);
                using (Font iconTitleFont = new Font(SystemFonts.IconTitleFont.FontFamily, Font.Size / 4f, Font.Unit))
                {
                    // The hint is reset for the mark; the degree text sets its own hint later.
                    e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
                    e.Graphics.DrawString("T", iconTitleFont, brush, new RectangleF(left, top, glyphSize.Width, glyphSize.Height), new StringFormat(format)
                    {
                        LineAlignment = StringAlignment.Center,
                        Alignment = StringAlignment.Center
                    });
                }
            }

            if (Obj == Body.BlackMoon && Config.My.MarkTrueLilith && Config.My.BlackMoon == Body.TrueLilith)
            {
                glyphSize = e.Graphics.MeasureString(Text.Substring(0, 1), Font);
                using (Font markFont = new Font(SystemFonts.IconTitleFont.FontFamily, Font.Size / 4f, Font.Unit))
                {
                    e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
                    // Same mark, nudged right by a tenth of the glyph width and up by a twentieth
                    // of its height.
                    e.Graphics.DrawString("T", markFont, brush, new RectangleF(left + (glyphSize.Width / 10f), top - (glyphSize.Height / 20f), glyphSize.Width, glyphSize.Height), new StringFormat(format)
                    {
                        LineAlignment = StringAlignment.Center,
                        Alignment = StringAlignment.Center
                    });
                }
            }

            if (ShowDegree)
            {
                string degreeText = DegreeGlyph();
                if (!string.IsNullOrEmpty(degreeText))
                {
                    using (Font font = DGFont())
                    {
                        e.Graphics.TextRenderingHint = TextRenderingDegree;
                        // When Radial is true, no degree text is drawn here, though MeasureSizes
                        // still reserves room for it.
                        if (!Radial)
                        {
                            MeasureSizes(e.Graphics, out var offset, out _);
                            e.Graphics.DrawString(degreeText, font, brush, left + offset + (float)margin, top, format);
                        }
                    }
                }
            }
        }
    }

    private Font DGFont()
    {
        // Size is half the main font minus 2pt, with a floor of 6.5pt, converted to pixels for
        // pixel fonts: 24pt gives 10pt, while 12pt gives 4pt, which is raised to 6.5pt. The caller
        // disposes the font.
        float shrink = 2f;
        float minSize = 6.5f;
        if (Font.Unit == GraphicsUnit.Pixel)
        {
            shrink = Misc.Pnt2Px96(shrink);
            minSize = Misc.Pnt2Px96(minSize);
        }

        return new Font(SystemFonts.IconTitleFont.FontFamily, Math.Max(Font.Size / 2f - shrink, minSize), Font.Unit);
    }

    /// <summary>
    /// The offset is the width of the text plus a trailing mark, minus the mark alone. This cancels
    /// MeasureString's padding, so the degree starts where the glyphs end: with widths of 40 and 8,
    /// the offset is 32 and the degree is drawn at 34.
    /// </summary>
    private SizeF MeasureSizes(Graphics g, out float offset, out SizeF dgSize)
    {
        SizeF sizeF = g.MeasureString(Text, Font);
        string degreeGlyph = DegreeGlyph();
        if (ShowDegree && !string.IsNullOrEmpty(degreeGlyph))
        {
            Font font = DGFont();
            try
            {
                dgSize = g.MeasureString(degreeGlyph, font);
                string degSign = "²";
                string speedGlyph = SpeedGlyph();
                if (!string.IsNullOrEmpty(speedGlyph))
                {
                    // The speed glyph is left out, so the degree follows the text without it.
                    SizeF withMark = g.MeasureString(Text.Replace(speedGlyph, "") + degSign, Font);
                    SizeF markSize = g.MeasureString(degSign, Font);
                    offset = withMark.Width - markSize.Width;
                }
                else
                {
                    SizeF withMark = g.MeasureString(Text + degSign, Font);
                    SizeF markSize = g.MeasureString(degSign, Font);
                    offset = withMark.Width - markSize.Width;
                }

                // The width grows only when the degree figure runs past the end of the text.
                sizeF.Width = Math.Max(offset + (float)margin + dgSize.Width, sizeF.Width);
                return sizeF;
            }
            finally
            {
                font?.Dispose();
            }
        }

        // With no degree, the offset is the full text width and dgSize is zero.
        dgSize = default(SizeF);
        offset = sizeF.Width;
        return sizeF;
    }

    public void AutoResize()
    {
        // The proposed size is ignored; the size comes wholly from measuring.
        Size preferredSize = GetPreferredSize(Size.Empty);
        Height = preferredSize.Height;
        Width = preferredSize.Width;
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
        using (Graphics g = CreateGraphics())
        {
            SizeF sizeF = MeasureSizes(g, out var offset, out var dgSize);
            // The height is the taller of the text and the degree; both sizes are truncated to
            // whole pixels.
            return new Size((int)Math.Max(offset + dgSize.Width + (float)margin, sizeF.Width), (int)Math.Max(sizeF.Height, dgSize.Height));
        }
    }
}
