/*
 * Checks the auto-hide parts pixel by pixel. A tab must show its image, text and border with
 * rounded corners on the side away from its strip, and topDown flips that shape. Each look's
 * window border must lie on the edge facing the docked area. Paint.Draw renders into a bitmap of
 * the given size, and Paint.AssertPixel compares single pixels, with Paint.Blank expected wherever
 * nothing should be drawn.
 */
using System;
using System.Drawing;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class AutoHideTests
  {
    [Fact]
    public void DrawsTabsWithImageAndTextRoundedOnTheSideAwayFromTheStrip()
    {
      var table = new DockPanelProfessionalColorTable();
      // Lime sets the image's pixels apart from every colour the look draws.
      Bitmap image = new Bitmap(16, 16);
      using (Graphics graphics = Graphics.FromImage(image))
        graphics.Clear(Color.Lime);

      using (var renderer = new DockPanelProfessionalRenderer())
      {
        // The bitmaps are one pixel larger than the 80 by 20 tab, so that border lines on the
        // tab's right and bottom edges still fall inside them.
        Bitmap up = Paint.Draw(81, 21, g => renderer.DrawAutoHideTab(g, new Rectangle(0, 0, 80, 20), image, "Tab", false));
        Bitmap down = Paint.Draw(81, 21, g => renderer.DrawAutoHideTab(g, new Rectangle(0, 0, 80, 20), image, "Tab", true));

        Paint.AssertPixel(Color.Lime, up, 10, 10);
        // Not top-down: border along the top and down the left side, with the corner at 0,0 left
        // blank. Top-down mirrors this at the bottom, with the corner at 0,20 blank.
        Paint.AssertPixel(table.AutoHideTabBorder, up, 40, 0);
        Paint.AssertPixel(table.AutoHideTabBorder, up, 0, 15);
        Paint.AssertPixel(Paint.Blank, up, 0, 0);
        // More than 10 pixels in the text area differing from the background at 70,10 shows that
        // the text was drawn.
        Assert.True(Paint.CountOther(up, new Rectangle(22, 3, 40, 14), up.GetPixel(70, 10)) > 10);

        Paint.AssertPixel(Color.Lime, down, 10, 10);
        Paint.AssertPixel(table.AutoHideTabBorder, down, 40, 20);
        Paint.AssertPixel(table.AutoHideTabBorder, down, 0, 5);
        Paint.AssertPixel(Paint.Blank, down, 0, 20);
      }
    }


    /// <summary>
    /// Covers every side of the three looks whose border colours are known here; System and
    /// VisualStyles are not included.
    /// </summary>
    public static readonly TheoryData<string, string> Sides = new TheoryData<string, string>
    {
      { "Professional", "Top" }, { "Professional", "Bottom" }, { "Professional", "Left" }, { "Professional", "Right" },
      { "Office2003", "Top" }, { "Office2003", "Bottom" }, { "Office2003", "Left" }, { "Office2003", "Right" },
      { "Office2007", "Top" }, { "Office2007", "Bottom" }, { "Office2007", "Left" }, { "Office2007", "Right" },
    };


    /// <summary>
    /// The border is drawn on the window's edge that faces the dock panel's middle: the outer line
    /// on the edge, the inner line next to it, and nothing on the opposite edge.
    /// </summary>
    [Theory]
    [MemberData(nameof(Sides))]
    public void WindowBorderLiesOnTheEdgeFacingTheDockedArea(string look, string side)
    {
      var state = (AutoHideWindowState)Enum.Parse(typeof(AutoHideWindowState), side);
      Color outer, inner;
      if (look == "Professional")
      {
        // In Professional, the Bottom and Right windows use light colours for both lines, and the
        // Top and Left windows use dark ones.
        bool near = state == AutoHideWindowState.Bottom || state == AutoHideWindowState.Right;
        outer = near ? SystemColors.Control : SystemColors.ControlDarkDark;
        inner = near ? SystemColors.ControlLightLight : SystemColors.ControlDark;
      }
      else if (look == "Office2003")
      {
        outer = new DockPanelOffice2003ColorTable().DockPanelBorder;
        inner = new DockPanelOffice2003ColorTable().DockPanel;
      }
      else
      {
        outer = new DockPanelOffice2007BlueColorTable().DockPanelBorder;
        // Office 2007 draws a single line, so the pixel one step inside the edge must stay blank.
        inner = Paint.Blank;
      }

      using (DockPanelRenderer renderer = Paint.CreateRenderer(look))
      {
        Bitmap window = Paint.Draw(60, 40, g => renderer.DrawAutoHideWindowBorder(g, new Rectangle(0, 0, 60, 40), state));

        Point[] edge;
        // Per side: a point on the edge facing the middle, one pixel inside it, and one on the
        // opposite edge. A Top window's border runs along its bottom row, 39.
        switch (state)
        {
          case AutoHideWindowState.Top: edge = new[] { new Point(30, 39), new Point(30, 38), new Point(30, 0) }; break;
          case AutoHideWindowState.Bottom: edge = new[] { new Point(30, 0), new Point(30, 1), new Point(30, 39) }; break;
          case AutoHideWindowState.Left: edge = new[] { new Point(59, 20), new Point(58, 20), new Point(0, 20) }; break;
          default: edge = new[] { new Point(0, 20), new Point(1, 20), new Point(59, 20) }; break;
        }
        Paint.AssertPixel(outer, window, edge[0].X, edge[0].Y);
        Paint.AssertPixel(inner, window, edge[1].X, edge[1].Y);
        Paint.AssertPixel(Paint.Blank, window, edge[2].X, edge[2].Y);
      }
    }
  }
}
