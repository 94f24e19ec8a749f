using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  /// <summary>
  /// Needs MONO_VISUAL_STYLES=gtkplus under Mono, as the README's test command sets it. Switches
  /// the global visual-style state, so no other test runs beside these; each ends with it off.
  /// </summary>
  public class VisualStylesTests : IDisposable
  {
    private static readonly Bitmap _image = SystemIcons.Warning.ToBitmap();

    public VisualStylesTests()
    {
      Application.EnableVisualStyles();
    }


    public void Dispose()
    {
      Application.VisualStyleState = VisualStyleState.NoneEnabled;
    }


    private static Bitmap DrawPart(DockPanelRenderer renderer, string part, bool visualStyles)
    {
      Application.VisualStyleState = visualStyles ? VisualStyleState.ClientAndNonClientAreasEnabled : VisualStyleState.NoneEnabled;
      Assert.Equal(visualStyles, Application.RenderWithVisualStyles);

      var tab = new Rectangle(4, 2, 70, 21);
      return Paint.Draw(80, 24, g =>
      {
        switch (part)
        {
          case "DocumentTab": renderer.DrawDocumentTab(g, tab, null, "", true, true); break;
          // Too narrow for the icon, whose gap differs between the two looks.
          case "ToolWindowTab": renderer.DrawToolWindowTab(g, new Rectangle(4, 2, 18, 21), SystemIcons.Information, "", true); break;
          case "AutoHideTab": renderer.DrawAutoHideTab(g, tab, _image, "", false); break;
          default: renderer.DrawButton(g, new Rectangle(0, 0, 15, 15), DockPanelButtonState.Hot, null, Color.Black, Color.White); break;
        }
      });
    }


    /// <summary>
    /// With visual styles on the theme draws the part; with them off the look is the System look.
    /// </summary>
    [Theory]
    [InlineData("DocumentTab")]
    [InlineData("ToolWindowTab")]
    [InlineData("AutoHideTab")]
    [InlineData("Button")]
    public void ThemeDrawsThePartWhileVisualStylesAreOn(string part)
    {
      using (var renderer = new DockPanelVisualStylesRenderer())
      using (var system = new DockPanelSystemRenderer(new DockPanelVisualStylesColorTable()))
      {
        Bitmap themed = DrawPart(renderer, part, true);
        Bitmap fallback = DrawPart(renderer, part, false);
        Bitmap systemLook = DrawPart(system, part, false);

        Assert.True(Paint.CountDrawn(themed) > 0);
        Assert.False(Paint.SameImage(themed, fallback));
        Assert.True(Paint.SameImage(systemLook, fallback));
      }
    }


    [Fact]
    public void EmptyAutoHideTabDrawsNoThemeBackground()
    {
      using (var renderer = new DockPanelVisualStylesRenderer())
      {
        Application.VisualStyleState = VisualStyleState.ClientAndNonClientAreasEnabled;
        Bitmap empty = Paint.Draw(20, 20, g => renderer.DrawAutoHideTab(g, new Rectangle(5, 0, 0, 20), _image, "", false));

        // The theme's tab would grow one pixel to the left of the empty one.
        Assert.Equal(0, Paint.CountOther(empty, new Rectangle(4, 0, 1, 20), Paint.Blank));
      }
    }
  }
}
