/*
 * Draws degenerate inputs into bitmaps and expects Paint.CountDrawn to find no drawn pixel.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  /// <summary>
  /// The empty rectangles, null images and null main windows that the renderers check for draw
  /// nothing and do not throw.
  /// </summary>
  public class EmptyInputTests
  {
    [Fact]
    public void EmptyTabsDrawNothing()
    {
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Bitmap tabs = Paint.Draw(40, 40, g =>
        {
          renderer.DrawDocumentTab(g, new Rectangle(20, 20, 0, 0), null, "", true, true);
          renderer.DrawDocumentTab(g, new Rectangle(20, 20, 0, 0), null, "", false, true);
          renderer.DrawToolWindowTab(g, new Rectangle(20, 20, 0, 0), SystemIcons.Information, "", true);
          // A tool-window tab only 2 pixels high also draws nothing, even though it has an icon.
          renderer.DrawToolWindowTab(g, new Rectangle(20, 20, 30, 2), SystemIcons.Information, "", true);
        });

        Assert.Equal(0, Paint.CountDrawn(tabs));
      }
    }


    [Theory]
    [InlineData("Professional")]
    [InlineData("Office2007")]
    public void NullMainWindowDrawsNoWindowBackground(string look)
    {
      using (DockPanelRenderer renderer = Paint.CreateRenderer(look))
      using (var child = new Panel())
      {
        // The child is never added to a form, and only the null main window is being tested.
        Bitmap background = Paint.Draw(40, 40, g => renderer.DrawWindowBackground(g, child, null));

        Assert.Equal(0, Paint.CountDrawn(background));
      }
    }
  }
}
