/*
 * Supplies the blue Office 2007 palette to the docking renderer by overriding each dock panel
 * color with a fixed value. Nearly every value comes from Office2007BlueColors, and only
 * ActiveDocument and ActiveDocumentText are literal white and black. Several elements reuse the
 * same few palette entries, such as the caption gradient, caption text and tool strip border, so
 * changing one palette entry recolors captions, tabs and strips together.
 */
using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Getters hold no state, so one instance can be shared by any number of renderers.
  /// </summary>
  internal class DockPanelOffice2007BlueColorTable : DockPanelOffice2007ColorTable
  {
    public override Color ActiveCaptionText
    {
      get { return Office2007BlueColors.CaptionText; }
    }


    public override Color ActiveDocument
    {
      get { return Color.White; }
    }


    public override Color ActiveDocumentBorder
    {
      get { return Office2007BlueColors.ToolStripBorder; }
    }


    public override Color ActiveDocumentGradientBegin
    {
      get { return Office2007BlueColors.ToolStripGradientBegin; }
    }


    public override Color ActiveCaptionGradientBegin
    {
      get { return Office2007BlueColors.CaptionGradientBegin; }
    }


    public override Color ActiveCaptionGradientEnd
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }


    /// <summary>
    /// Begin and end both return ToolStripGradientBegin, so the active document gradient is drawn
    /// as one flat color.
    /// </summary>
    public override Color ActiveDocumentGradientEnd
    {
      get { return Office2007BlueColors.ToolStripGradientBegin; }
    }


    public override Color ActiveDocumentText
    {
      get { return Color.Black; }
    }


    public override Color ActiveTabBorder
    {
      get { return Office2007BlueColors.ToolStripBorder; }
    }


    public override Color ActiveTabText
    {
      get { return Office2007BlueColors.CaptionText; }
    }


    /// <summary>
    /// Begin takes the caption gradient's end color, so the active tool tab gradient runs opposite
    /// to the caption gradient.
    /// </summary>
    public override Color ActiveToolTabGradientBegin
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }


    /// <summary>
    /// Paired with the begin color above: the reversed caption gradient ends on
    /// CaptionGradientBegin.
    /// </summary>
    public override Color ActiveToolTabGradientEnd
    {
      get { return Office2007BlueColors.CaptionGradientBegin; }
    }


    public override Color ApplicationWorkspace
    {
      get { return Office2007BlueColors.ApplicationWorkspace; }
    }


    /// <summary>
    /// Auto-hide tabs take their border from the menu border entry, unlike other tabs, which use
    /// the tool strip border.
    /// </summary>
    public override Color AutoHideTabBorder
    {
      get { return Office2007BlueColors.MenuBorder; }
    }


    public override Color AutoHideTabGradientBegin
    {
      get { return Office2007BlueColors.CaptionGradientBegin; }
    }


    public override Color AutoHideTabGradientEnd
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }


    public override Color AutoHideTabText
    {
      get { return Office2007BlueColors.CaptionText; }
    }


    public override Color ButtonPressedGradientBegin
    {
      get { return Office2007BlueColors.ButtonPressedGradientBegin; }
    }


    public override Color ButtonPressedGradientEnd
    {
      get { return Office2007BlueColors.ButtonPressedGradientEnd; }
    }


    public override Color ButtonPressedGradientMiddle
    {
      get { return Office2007BlueColors.ButtonPressedGradientMiddle; }
    }


    public override Color ButtonPressedBorder
    {
      get { return Office2007BlueColors.ButtonPressedBorder; }
    }


    public override Color ButtonSelectedBorder
    {
      get { return Office2007BlueColors.ButtonSelectedBorder; }
    }


    public override Color ButtonSelectedGradientBegin
    {
      get { return Office2007BlueColors.ButtonSelectedGradientBegin; }
    }


    public override Color ButtonSelectedGradientEnd
    {
      get { return Office2007BlueColors.ButtonSelectedGradientEnd; }
    }


    public override Color ButtonSelectedGradientMiddle
    {
      get { return Office2007BlueColors.ButtonSelectedGradientMiddle; }
    }


    public override Color ButtonSelectedHighlight
    {
      get { return Office2007BlueColors.ButtonSelectedHighlight; }
    }


    /// <summary>
    /// Reuses the plain selected border, so a highlighted button's border matches a selected one.
    /// </summary>
    public override Color ButtonSelectedHighlightBorder
    {
      get { return Office2007BlueColors.ButtonSelectedBorder; }
    }


    public override Color DockableFormBackColor
    {
      get { return Office2007BlueColors.FormBackground; }
    }


    /// <summary>
    /// Forwards to SplitterOutline, so the dock outline follows that override
    /// (ButtonPressedGradientBegin) and changes whenever it does.
    /// </summary>
    public override Color DockOutline
    {
      get { return SplitterOutline; }
    }


    public override Color DockPanel
    {
      get { return Office2007BlueColors.ToolStripBackground; }
    }


    public override Color DockPanelBorder
    {
      get { return Office2007BlueColors.ToolStripBorder; }
    }


    public override Color DockPanelGradientBegin
    {
      get { return Office2007BlueColors.ToolStripPanelGradientBegin; }
    }


    public override Color DockPanelGradientEnd
    {
      get { return Office2007BlueColors.ToolStripPanelGradientEnd; }
    }


    /// <summary>
    /// Document strip and tab strip both use CaptionGradientEnd, so the strip behind tabs blends
    /// with the lower edge of captions.
    /// </summary>
    public override Color DocumentStrip
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }


    /// <summary>
    /// Inactive caption colors are the same as the active ones, so active and inactive captions
    /// differ only through other renderer settings, not through this table.
    /// </summary>
    public override Color InactiveCaptionGradientBegin
    {
      get { return Office2007BlueColors.CaptionGradientBegin; }
    }


    public override Color InactiveCaptionGradientEnd
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }


    public override Color InactiveCaptionText
    {
      get { return Office2007BlueColors.CaptionText; }
    }


    public override Color InactiveDocumentGradientBegin
    {
      get { return Office2007BlueColors.CaptionGradientBegin; }
    }


    public override Color InactiveDocumentGradientEnd
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }


    public override Color InactiveDocumentText
    {
      get { return Office2007BlueColors.CaptionText; }
    }


    public override Color InactiveTabText
    {
      get { return Office2007BlueColors.CaptionText; }
    }


    /// <summary>
    /// Also read by DockOutline, so changing this value changes both outlines.
    /// </summary>
    public override Color SplitterOutline
    {
      get { return Office2007BlueColors.ButtonPressedGradientBegin; }
    }


    public override Color TabSeparator
    {
      get { return Office2007BlueColors.ToolStripBorder; }
    }


    public override Color TabStrip
    {
      get { return Office2007BlueColors.CaptionGradientEnd; }
    }
  }
}
