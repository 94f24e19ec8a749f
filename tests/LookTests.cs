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
      DockPanelProfessionalColorTable table;
      DockPanelRenderer renderer;
      switch (look)
      {
        case "ProfessionalWithSilverTable":
          table = new DockPanelOffice2007SilverColorTable();
          renderer = new DockPanelProfessionalRenderer(table);
          break;
        case "Office2007Silver":
          table = new DockPanelOffice2007SilverColorTable();
          renderer = new DockPanelOffice2007Renderer(new DockPanelOffice2007SilverColorTable());
          break;
        case "Office2007Black":
          table = new DockPanelOffice2007BlackColorTable();
          renderer = new DockPanelOffice2007Renderer(new DockPanelOffice2007BlackColorTable());
          break;
        default:
          table = look == "Professional" ? new DockPanelProfessionalColorTable()
            : look == "System" ? new DockPanelSystemColorTable()
            : look == "VisualStyles" ? new DockPanelVisualStylesColorTable()
            : look == "Office2003" ? (DockPanelProfessionalColorTable)new DockPanelOffice2003ColorTable()
            : new DockPanelOffice2007BlueColorTable();
          renderer = Paint.CreateRenderer(look);
          break;
      }

      using (renderer)
      {
        Assert.Equal(table.DockPanel, renderer.Background);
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
