using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class MeasureTests
  {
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
    public void CaptionHeightIsTheTallerOfTextAndCloseButtonWithTheLooksGaps()
    {
      int closeButtonHeight = Resources.DockPane_Close.Height + 3 + 3;
      int boldFontHeight = new Font(_largeFont, FontStyle.Bold).Height;

      using (var professional = new DockPanelProfessionalRenderer())
      using (var largeProfessional = new LargeFontProfessionalRenderer())
      using (var largeOffice2003 = new LargeFontOffice2003Renderer())
      {
        Assert.Equal(Math.Max(SystemInformation.MenuFont.Height + 3 + 3, closeButtonHeight), professional.CaptionHeight);
        Assert.Equal(_largeFont.Height + 3 + 3, largeProfessional.CaptionHeight);
        Assert.Equal(boldFontHeight + 2 + 2, largeOffice2003.CaptionHeight);
      }
    }
  }
}
