/*
 * Checks the renderers' size calculations by rebuilding each expected value from a font height, an
 * image height and fixed pixel gaps, then comparing it with the renderer's property or method. The
 * two nested renderers override DefaultFont with one shared 24-point font, so that text rather
 * than the close button decides the caption height. Every renderer is disposed through a using
 * block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class MeasureTests
  {
    /// <summary>
    /// Static and shared, so both large-font renderers report exactly the height the expectations
    /// are computed from.
    /// </summary>
    private static readonly Font _largeFont = new Font(FontFamily.GenericSansSerif, 24F);

    private class LargeFontProfessionalRenderer : DockPanelProfessionalRenderer
    {
      protected override Font DefaultFont { get { return _largeFont; } }
    }

    private class LargeFontOffice2003Renderer : DockPanelOffice2003Renderer
    {
      protected override Font DefaultFont { get { return _largeFont; } }
    }


    [Fact]
    public void StripHeightsAndTabWidthsFollowTheFontTheImagesAndTheGaps()
    {
      Font font = SystemInformation.MenuFont;
      // Document tabs are measured in bold, so the document strip height and the document tab
      // width are built from this font, not the plain one.
      Font bold = new Font(font, FontStyle.Bold);

      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Assert.Equal(Math.Max(font.Height + 3 + 3, renderer.CaptionImageCloseEnabled.Height + 3 + 3), renderer.CaptionHeight);
        Assert.Equal(Math.Max(bold.Height + 3 + 2 + 3, renderer.DocumentImageCloseEnabled.Height + 3 + 2), renderer.DocumentStripHeight);
        // The tool window strip takes the taller of the text and a 16-pixel icon, adds gaps of 4
        // and 2, then 2 more outside the max.
        Assert.Equal(Math.Max(font.Height + 4 + 2, 16 + 4 + 2) + 2, renderer.ToolWindowStripHeight);
        Assert.Equal(Math.Max(2 + font.Height + 2, 2 + 16 + 2) + 2, renderer.AutoHideStripHeight);

        int textWidth = TextRenderer.MeasureText("Output", font).Width;
        // With a 40-pixel text width this expects 3 + 16 - 1 + 40 = 58.
        Assert.Equal(3 + 16 - 1 + textWidth, renderer.GetToolWindowTabWidth("Output"));
        Assert.Equal(2 + 16 + 1 + textWidth, renderer.GetAutoHideTabWidth(new Rectangle(0, 0, 100, 22), "Output"));
        Assert.Equal(2 + TextRenderer.MeasureText("Document", bold).Width + 3, renderer.GetDocumentTabWidth("Document", 21, false));
      }
    }


    [Fact]
    public void CaptionHeightIsTheTallerOfTextAndCloseButtonWithTheLooksGaps()
    {
      // The Office 2003 caption is expected to use the bold form of the large font.
      int boldFontHeight = new Font(_largeFont, FontStyle.Bold).Height;

      using (var professional = new DockPanelProfessionalRenderer())
      using (var largeProfessional = new LargeFontProfessionalRenderer())
      using (var largeOffice2003 = new LargeFontOffice2003Renderer())
      {
        // The close button wins over the small menu font, the text over the button with a large one.
        Assert.Equal(professional.CaptionImageCloseEnabled.Height + 3 + 3, professional.CaptionHeight);
        Assert.Equal(_largeFont.Height + 3 + 3, largeProfessional.CaptionHeight);
        // Unlike the professional look's 3-pixel gaps, the Office 2003 look is expected to add 2
        // above and 2 below.
        Assert.Equal(boldFontHeight + 2 + 2, largeOffice2003.CaptionHeight);
      }
    }


    [Fact]
    public void DocumentTabWidthAddsTheIconAndIsCappedAtTheMaximumWidth()
    {
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        int withoutIcon = renderer.GetDocumentTabWidth("Document", 21, false);

        // With an icon the tab gains 6 + 16 - 2 = 20 pixels.
        Assert.Equal(withoutIcon + 6 + 16 - 2, renderer.GetDocumentTabWidth("Document", 21, true));
        // Two hundred W characters are far wider than the cap, so the width is the maximum plus
        // the same 2 and 3 side gaps as an unclipped tab.
        Assert.Equal(2 + renderer.DocumentTabMaxWidth + 3, renderer.GetDocumentTabWidth(new string('W', 200), 21, false));
      }
    }


    [Fact]
    public void AutoHideTabImageGrowsWithATallerStrip()
    {
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        // At a height of 22 the image gets 22 - 2 - 2 - 2 = 16 pixels, its own size, so this is
        // the baseline.
        int width = renderer.GetAutoHideTabWidth(new Rectangle(0, 0, 100, 22), "Output");

        // 30 - 2 - 2 - 2 leaves 24 pixels, so the 16-pixel image becomes 24 wide.
        Assert.Equal(width + 8, renderer.GetAutoHideTabWidth(new Rectangle(0, 0, 100, 30), "Output"));
      }
    }
  }
}
