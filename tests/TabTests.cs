/*
 * Draws strips and tabs into bitmaps through Paint.Draw, then checks chosen pixels against the
 * matching colour table, so each assertion pins where an edge, fill or gradient lands. The strip
 * is drawn first and tabs over it, so a pixel showing the strip means no tab covered it. Areas
 * with text or icons are checked by counting pixels that differ from the background, not by exact
 * colours.
 */
using System.Drawing;
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class TabTests
  {
    [Fact]
    public void DrawsTheDocumentStripThenActiveAndInactiveTabs()
    {
      // The expected colours come from a fresh table, so the test relies on the renderer drawing
      // with these default colours.
      var table = new DockPanelProfessionalColorTable();
      // The active tab spans x 20 to 119 and rows 3 to 23, reaching the strip's bottom row.
      var active = new Rectangle(20, 3, 100, 21);
      var inactive = new Rectangle(130, 3, 60, 21);
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Bitmap strip = Paint.Draw(200, 24, g =>
        {
          renderer.DrawDocumentTabStrip(g, new Rectangle(0, 0, 200, 24));
          renderer.DrawDocumentTab(g, inactive, null, "Two", false, true);
          renderer.DrawDocumentTab(g, active, SystemIcons.Application, "One", true, true);
        });

        // The point (5, 10) lies left of both tabs, so only the strip fill shows.
        Paint.AssertPixel(table.DocumentStrip, strip, 5, 10);
        // Outside the tabs, the strip's bottom row carries a line in the active border colour.
        Paint.AssertPixel(table.ActiveDocumentBorder, strip, 5, 23);
        Paint.AssertPixel(table.ActiveDocument, strip, 115, 10);
        // The icon sits 6 pixels in, centred; the active tab covers the strip's bottom line, the
        // inactive one leaves it.
        Assert.True(Paint.CountOther(strip, new Rectangle(26, 5, 16, 16), table.ActiveDocument) > 50);
        Paint.AssertPixel(table.ActiveDocument, strip, 100, 23);
        // x 185 lies inside the inactive tab, yet row 23 still shows the strip line there.
        Paint.AssertPixel(table.ActiveDocumentBorder, strip, 185, 23);
        // Row 3 is the inactive tab's top edge.
        Paint.AssertPixel(table.InactiveDocumentBorder, strip, 160, 3);
        // The text is expected right of the icon, which ends at x 42.
        Assert.True(Paint.CountOther(strip, new Rectangle(45, 6, 60, 15), table.ActiveDocument) > 20);
        // The inactive tab's vertical gradient, and its text across the gradient's middle row.
        Assert.NotEqual(strip.GetPixel(185, 5), strip.GetPixel(185, 21));
        // Compares the middle row with its own colour at x 185, right of the text, so that only
        // the glyphs count as different.
        Assert.True(Paint.CountOther(strip, new Rectangle(140, 13, 40, 1), strip.GetPixel(185, 13)) > 3);
      }
    }


    [Fact]
    public void ActiveTabInTheActivePaneIsBold()
    {
      var table = new DockPanelProfessionalColorTable();
      var tab = new Rectangle(0, 0, 100, 21);
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Bitmap activePane = Paint.Draw(100, 21, g => renderer.DrawDocumentTab(g, tab, null, "Document", true, true));
        // Only the last argument differs, so any difference in inked pixels comes from the pane's
        // active flag alone.
        Bitmap otherPane = Paint.Draw(100, 21, g => renderer.DrawDocumentTab(g, tab, null, "Document", true, false));

        int bold = Paint.CountOther(activePane, new Rectangle(5, 3, 90, 16), table.ActiveDocument);
        int regular = Paint.CountOther(otherPane, new Rectangle(5, 3, 90, 16), table.ActiveDocument);
        // The message shows both counts if the assertion fails.
        Assert.True(bold > regular, bold + " > " + regular);
      }
    }


    [Fact]
    public void SystemLookDrawsTheActiveTabLargerThanAnInactiveOne()
    {
      // The tab spans x 10 to 69 and rows 5 to 22.
      var tab = new Rectangle(10, 5, 60, 18);
      using (var renderer = new DockPanelSystemRenderer())
      {
        // Empty text, so only the tab's shape is inked.
        Bitmap active = Paint.Draw(80, 24, g => renderer.DrawDocumentTab(g, tab, null, "", true, true));
        Bitmap inactive = Paint.Draw(80, 24, g => renderer.DrawDocumentTab(g, tab, null, "", false, true));

        // The active tab grows 2 pixels left and 1 up; an inactive one shrinks 1 from the top.
        Paint.AssertPixel(SystemColors.ControlLightLight, active, 8, 12);
        // Row 4 is one above the tab's top edge at 5, and x 8 (line above) is two left of its left
        // edge at 10.
        Paint.AssertPixel(SystemColors.ControlLightLight, active, 30, 4);
        // The inactive tab leaves both places the active one grew into blank.
        Paint.AssertPixel(Paint.Blank, inactive, 8, 12);
        Paint.AssertPixel(Paint.Blank, inactive, 30, 5);
        // So the inactive tab's top starts at row 6.
        Paint.AssertPixel(SystemColors.ControlLightLight, inactive, 30, 6);
      }
    }


    [Fact]
    public void DrawsTheToolWindowStripThenActiveAndInactiveTabs()
    {
      var table = new DockPanelProfessionalColorTable();
      using (var renderer = new DockPanelProfessionalRenderer())
      {
        Bitmap strip = Paint.Draw(200, 24, g =>
        {
          renderer.DrawToolWindowStrip(g, new Rectangle(0, 0, 200, 24));
          // The two tabs sit side by side at x 0 to 59 and 60 to 119; the strip continues to 199.
          renderer.DrawToolWindowTab(g, new Rectangle(0, 0, 60, 24), SystemIcons.Information, "One", true);
          renderer.DrawToolWindowTab(g, new Rectangle(60, 0, 60, 24), SystemIcons.Question, "Two", false);
        });

        // x 150 is past both tabs; rows 1 and 2 show the strip's top band and border, and row 10
        // below them stays blank.
        Paint.AssertPixel(table.ActiveToolTabGradientBegin, strip, 150, 1);
        Paint.AssertPixel(table.ActiveTabBorder, strip, 150, 2);
        Paint.AssertPixel(Paint.Blank, strip, 150, 10);
        // The active tab's outline and its icon, 3 pixels in and 2 above the bottom; the inactive
        // tab's separator on its right edge.
        Paint.AssertPixel(table.ActiveTabBorder, strip, 0, 10);
        // Row 22 shows the active tab's bottom outline.
        Paint.AssertPixel(table.ActiveTabBorder, strip, 30, 22);
        // x 63 is 3 past the inactive tab's left edge at 60.
        Assert.True(Paint.CountOther(strip, new Rectangle(63, 5, 16, 16), Paint.Blank) > 50);
        // x 120 is the inactive tab's right edge; the separator covers the middle rows but not row
        // 3.
        Paint.AssertPixel(table.TabSeparator, strip, 120, 12);
        Paint.AssertPixel(Paint.Blank, strip, 120, 3);
        // The inactive tab's text, right of its icon.
        Assert.True(Paint.CountOther(strip, new Rectangle(80, 5, 30, 16), Paint.Blank) > 20);
      }
    }


    [Fact]
    public void Office2007ToolWindowStripLineSpansTheStripWhereverItLies()
    {
      var table = new DockPanelOffice2007BlueColorTable();
      using (var renderer = new DockPanelOffice2007Renderer())
      {
        // The strip starts at x 30, not at the bitmap's left edge.
        Bitmap strip = Paint.Draw(130, 24, g => renderer.DrawToolWindowStrip(g, new Rectangle(30, 0, 100, 24)));

        Paint.AssertPixel(table.ActiveTabBorder, strip, 31, 2);
        // Line pixels at x 31 and 128, just inside the strip's ends, show it is placed from the
        // strip's own left and spans its width.
        Paint.AssertPixel(table.ActiveTabBorder, strip, 128, 2);
        Paint.AssertPixel(table.TabStrip, strip, 80, 10);
      }
    }
  }
}
