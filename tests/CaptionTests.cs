/*
 * Checks DrawCaption and DrawDockPaneBorder. The Professional caption has a border on three sides,
 * a fill that differs between active and inactive, and text in its text area. The Office 2003
 * caption looks the same in both states. The Office 2007 caption adds a white highlight inside its
 * border and a border along the bottom.
 */
using System.Drawing;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class CaptionTests
  {
    private static readonly Rectangle _caption = new Rectangle(0, 0, 120, 20);


    [Fact]
    public void DrawsActiveAndInactiveCaptionWithTextAndThePaneBorder()
    {
      var table = new DockPanelProfessionalColorTable();
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Bitmap active = Paint.Draw(120, 20, g => renderer.DrawCaption(g, _caption, _caption, "Caption", true));
        Bitmap inactive = Paint.Draw(120, 20, g => renderer.DrawCaption(g, _caption, _caption, "Caption", false));
        // A 49 by 29 rectangle puts the border's right and bottom lines at 49 and 29, inside the
        // 50 by 30 bitmap.
        Bitmap pane = Paint.Draw(50, 30, g => renderer.DrawDockPaneBorder(g, new Rectangle(0, 0, 49, 29)));

        // Border on top, left and right; the fill below it; the text in the text area.
        Paint.AssertPixel(table.DockPanelBorder, active, 60, 0);
        Paint.AssertPixel(table.DockPanelBorder, active, 0, 10);
        Paint.AssertPixel(table.DockPanelBorder, inactive, 119, 10);
        // The bottom row shows the fill, so the Professional caption has no bottom border.
        Paint.AssertPixel(table.ActiveCaption, active, 110, 19);
        Paint.AssertPixel(table.InactiveCaption, inactive, 110, 19);
        // More than 20 pixels differing from the fill in the text region shows that text was
        // drawn.
        Assert.True(Paint.CountOther(active, new Rectangle(3, 3, 60, 14), table.ActiveCaption) > 20);
        Assert.True(Paint.CountOther(inactive, new Rectangle(3, 3, 60, 14), table.InactiveCaption) > 20);

        Paint.AssertPixel(table.DockPanelBorder, pane, 0, 15);
        Paint.AssertPixel(table.DockPanelBorder, pane, 49, 15);
        Paint.AssertPixel(table.DockPanelBorder, pane, 25, 29);
        Paint.AssertPixel(Paint.Blank, pane, 25, 15);
      }
    }


    [Fact]
    public void Office2003CaptionIsFilledAlikeWhetherActiveOrNot()
    {
      var table = new DockPanelOffice2003ColorTable();
      using (var renderer = new DockPanelOffice2003Renderer())
      {
        // Empty text keeps the comparison to the fill alone.
        Bitmap active = Paint.Draw(120, 20, g => renderer.DrawCaption(g, _caption, _caption, "", true));
        Bitmap inactive = Paint.Draw(120, 20, g => renderer.DrawCaption(g, _caption, _caption, "", false));

        Paint.AssertPixel(table.ActiveCaption, active, 60, 10);
        Assert.True(Paint.SameImage(active, inactive));
      }
    }


    [Fact]
    public void Office2007CaptionHasAWhiteHighlightAndABottomBorder()
    {
      var table = new DockPanelOffice2007BlueColorTable();
      using (var renderer = new DockPanelOffice2007Renderer())
      {
        Bitmap caption = Paint.Draw(120, 20, g => renderer.DrawCaption(g, _caption, _caption, "", false));

        // The background starts inside the 1-pixel caption border.
        Paint.AssertPixel(Color.White, caption, 60, 1);
        Paint.AssertPixel(Color.White, caption, 1, 10);
        Paint.AssertPixel(table.DockPanelBorder, caption, 60, 19);
        // The middle pixel is neither the highlight nor the border colour, so the fill between
        // them is drawn in a third colour.
        Color middle = caption.GetPixel(60, 10);
        Assert.NotEqual(Color.White.ToArgb(), middle.ToArgb());
        Assert.NotEqual(table.DockPanelBorder.ToArgb(), middle.ToArgb());
      }
    }
  }
}
