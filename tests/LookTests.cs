/*
 * For each look, checks that the renderer's seven colour properties equal the matching members of
 * a separately built colour table.
 */
using Xunit;

namespace DigitalRune.Windows.Docking.Tests
{
  public class LookTests
  {
    /// <summary>
    /// Each look gives the colours of its own table: the Office 2007 look is blue unless given
    /// another table, and the Professional look takes the caller's table where one is given.
    /// </summary>
    [Theory]
    [InlineData("Professional")]
    [InlineData("ProfessionalWithSilverTable")]
    [InlineData("System")]
    [InlineData("VisualStyles")]
    [InlineData("Office2003")]
    [InlineData("Office2007")]
    [InlineData("Office2007Silver")]
    [InlineData("Office2007Black")]
    public void LookGivesItsTablesColours(string look)
    {
      // Every table built below is assigned to this type, so the comparison reads the same members
      // for every look.
      DockPanelProfessionalColorTable table;
      DockPanelRenderer renderer;
      switch (look)
      {
        case "Professional":
          table = new DockPanelProfessionalColorTable();
          renderer = new DockPanelProfessionalRenderer();
          break;
        case "ProfessionalWithSilverTable":
          table = new DockPanelOffice2007SilverColorTable();
          renderer = new DockPanelProfessionalRenderer(new DockPanelOffice2007SilverColorTable());
          break;
        case "System":
          table = new DockPanelSystemColorTable();
          renderer = new DockPanelSystemRenderer();
          break;
        case "VisualStyles":
          table = new DockPanelVisualStylesColorTable();
          renderer = new DockPanelVisualStylesRenderer();
          break;
        case "Office2003":
          table = new DockPanelOffice2003ColorTable();
          renderer = new DockPanelOffice2003Renderer();
          break;
        case "Office2007":
          table = new DockPanelOffice2007BlueColorTable();
          renderer = new DockPanelOffice2007Renderer();
          break;
        case "Office2007Silver":
          table = new DockPanelOffice2007SilverColorTable();
          renderer = new DockPanelOffice2007Renderer(new DockPanelOffice2007SilverColorTable());
          break;
        // Any other name gives the Office 2007 Black look.
        default:
          table = new DockPanelOffice2007BlackColorTable();
          renderer = new DockPanelOffice2007Renderer(new DockPanelOffice2007BlackColorTable());
          break;
      }

      // Disposing ends the renderer's system event subscription after the checks.
      using (renderer)
      {
        Assert.Equal(table.DockPanel, renderer.Background);
        // DocumentStripButton is compared with ActiveDocumentText, not with a member of the same
        // name.
        Assert.Equal(table.ActiveDocumentText, renderer.DocumentStripButton);
        Assert.Equal(table.ActiveCaptionText, renderer.ActiveCaptionText);
        Assert.Equal(table.InactiveCaptionText, renderer.InactiveCaptionText);
        Assert.Equal(table.DockOutline, renderer.DockOutline);
        Assert.Equal(table.DockableFormBackColor, renderer.DockableFormBackColor);
        Assert.Equal(table.SplitterOutline, renderer.SplitterOutline);
      }
    }
  }
}
