/*
 * Checks that the Professional look fills the panel, draws the document zone border and its
 * splitters, and that DrawWindowBackground continues one gradient across two children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class BackgroundTests
  {
    [Fact]
    public void FillsThePanelAndDrawsTheZoneBorderAndSplitters()
    {
      var table = new DockPanelProfessionalColorTable();
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Bitmap panel = Paint.Draw(30, 20, g => renderer.DrawDockPanelBackground(g, new Rectangle(0, 0, 30, 20)));
        Bitmap zone = Paint.Draw(50, 30, g => renderer.DrawDocumentZoneBorder(g, new Rectangle(0, 0, 50, 30)));
        Bitmap vertical = Paint.Draw(50, 4, g => renderer.DrawDocumentSplitter(g, new Rectangle(0, 0, 50, 4), true));
        Bitmap horizontal = Paint.Draw(4, 50, g => renderer.DrawDocumentSplitter(g, new Rectangle(0, 0, 4, 50), false));

        // Zero differing pixels means the panel is one solid ApplicationWorkspace fill.
        Assert.Equal(0, Paint.CountOther(panel, new Rectangle(0, 0, 30, 20), table.ApplicationWorkspace));
        // The zone's left, right and bottom edges carry the border, and its middle stays blank.
        Paint.AssertPixel(table.DockPanelBorder, zone, 0, 15);
        Paint.AssertPixel(table.DockPanelBorder, zone, 49, 15);
        Paint.AssertPixel(table.DockPanelBorder, zone, 25, 29);
        Paint.AssertPixel(Paint.Blank, zone, 25, 15);
        // The splitter's line sits on its last row or column (3), and the pixels before it (1)
        // stay blank.
        Paint.AssertPixel(table.DockPanelBorder, vertical, 25, 3);
        Paint.AssertPixel(Paint.Blank, vertical, 25, 1);
        Paint.AssertPixel(table.DockPanelBorder, horizontal, 3, 25);
        Paint.AssertPixel(Paint.Blank, horizontal, 1, 25);
      }
    }


    /// <summary>
    /// Two children side by side (Professional, a horizontal gradient) or one above the other
    /// (Office 2007, a vertical one) continue one gradient from the main window's first to its
    /// last pixel.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void WindowBackgroundIsOneGradientAcrossTheMainWindow(bool office2007)
    {
      // The same Black table goes to both renderers, so Professional also draws with the table it
      // is given.
      var table = new DockPanelOffice2007BlackColorTable();
      using (DockPanelRenderer renderer = office2007 ? new DockPanelOffice2007Renderer(table) : new DockPanelProfessionalRenderer(table))
      using (var form = new Form())
      {
        // The form's long side runs along the gradient: 200 wide for Professional's horizontal
        // gradient, 200 tall for Office 2007's vertical one.
        form.ClientSize = office2007 ? new Size(40, 200) : new Size(200, 40);
        var first = new Panel();
        var second = new Panel();
        first.Bounds = office2007 ? new Rectangle(0, 0, 40, 100) : new Rectangle(0, 0, 100, 40);
        second.Bounds = office2007 ? new Rectangle(0, 100, 40, 100) : new Rectangle(100, 0, 100, 40);
        form.Controls.Add(first);
        form.Controls.Add(second);
        form.Show();

        Bitmap a = Paint.Draw(first.Width, first.Height, g => renderer.DrawWindowBackground(g, first, form));
        Bitmap b = Paint.Draw(second.Width, second.Height, g => renderer.DrawWindowBackground(g, second, form));

        // Reads the red channel along the gradient's direction, at offset 20 across it.
        Func<Bitmap, int, int> along = (bitmap, i) => office2007 ? bitmap.GetPixel(20, i).R : bitmap.GetPixel(i, 20).R;
        // The first and last pixels may differ from the table's begin and end by one step of
        // rounding.
        Assert.InRange(along(a, 0), table.DockPanelGradientBegin.R - 1, table.DockPanelGradientBegin.R);
        Assert.InRange(along(b, 99), table.DockPanelGradientEnd.R, table.DockPanelGradientEnd.R + 1);
        // Across the seam between the children, red may drop by at most one, so the second child
        // carries on where the first stopped.
        Assert.InRange(along(b, 0) - along(a, 99), -1, 0);
      }
    }
  }
}
