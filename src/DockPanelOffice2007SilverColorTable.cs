/*
 * Supplies the silver theme by overriding the professional table's colors. Most of them forward to
 * static values of Office2007SilverColors; a few are fixed white or black, and some reuse another
 * property. Renderers read each color through the base type's virtual properties, so any member
 * not overridden here, such as ActiveCaption, AutoHideStrip or the tab strip gradients, still
 * falls back to the base table's system-based default. Values are fetched on every get and nothing
 * is cached.
 */
using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  internal class DockPanelOffice2007SilverColorTable : DockPanelOffice2007ColorTable
  {
    public override Color ActiveCaptionText
    {
      get { return Office2007SilverColors.CaptionText; }
    }

    public override Color ActiveDocument
    {
      get { return Color.White; }
    }

    public override Color ActiveDocumentBorder
    {
      get { return Office2007SilverColors.ToolStripBorder; }
    }

    /// <summary>
    /// Begin and end both return ToolStripGradientBegin, so the active document gradient is drawn
    /// as a single flat color.
    /// </summary>
    public override Color ActiveDocumentGradientBegin
    {
      get { return Office2007SilverColors.ToolStripGradientBegin; }
    }

    public override Color ActiveCaptionGradientBegin
    {
      get { return Office2007SilverColors.CaptionGradientBegin; }
    }

    public override Color ActiveCaptionGradientEnd
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }

    public override Color ActiveDocumentGradientEnd
    {
      get { return Office2007SilverColors.ToolStripGradientBegin; }
    }

    public override Color ActiveDocumentText
    {
      get { return Color.Black; }
    }

    public override Color ActiveTabBorder
    {
      get { return Office2007SilverColors.ToolStripBorder; }
    }

    public override Color ActiveTabText
    {
      get { return Office2007SilverColors.CaptionText; }
    }

    /// <summary>
    /// The tool tab gradient runs the caption colors in reverse order, from end to begin, unlike
    /// the caption and auto-hide tab gradients, which run from begin to end.
    /// </summary>
    public override Color ActiveToolTabGradientBegin
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }

    public override Color ActiveToolTabGradientEnd
    {
      get { return Office2007SilverColors.CaptionGradientBegin; }
    }
    public override Color ApplicationWorkspace
    {
      get { return Office2007SilverColors.ApplicationWorkspace; }
    }

    /// <summary>
    /// Overriding this replaces the base rule that borrows ActiveTabBorder, so auto-hide tab
    /// borders come from MenuBorder while active tabs use ToolStripBorder.
    /// </summary>
    public override Color AutoHideTabBorder
    {
      get { return Office2007SilverColors.MenuBorder; }
    }

    public override Color AutoHideTabGradientBegin
    {
      get { return Office2007SilverColors.CaptionGradientBegin; }
    }

    public override Color AutoHideTabGradientEnd
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }

    public override Color AutoHideTabText
    {
      get { return Office2007SilverColors.CaptionText; }
    }

    public override Color ButtonPressedGradientBegin
    {
      get { return Office2007SilverColors.ButtonPressedGradientBegin; }
    }

    public override Color ButtonPressedGradientEnd
    {
      get { return Office2007SilverColors.ButtonPressedGradientEnd; }
    }

    public override Color ButtonPressedGradientMiddle
    {
      get { return Office2007SilverColors.ButtonPressedGradientMiddle; }
    }

    public override Color ButtonPressedBorder
    {
      get { return Office2007SilverColors.ButtonPressedBorder; }
    }

    public override Color ButtonSelectedBorder
    {
      get { return Office2007SilverColors.ButtonSelectedBorder; }
    }

    public override Color ButtonSelectedGradientBegin
    {
      get { return Office2007SilverColors.ButtonSelectedGradientBegin; }
    }

    public override Color ButtonSelectedGradientEnd
    {
      get { return Office2007SilverColors.ButtonSelectedGradientEnd; }
    }

    public override Color ButtonSelectedGradientMiddle
    {
      get { return Office2007SilverColors.ButtonSelectedGradientMiddle; }
    }

    public override Color ButtonSelectedHighlight
    {
      get { return Office2007SilverColors.ButtonSelectedHighlight; }
    }

    /// <summary>
    /// Reuses the selected-button border instead of a separate highlight border color.
    /// </summary>
    public override Color ButtonSelectedHighlightBorder
    {
      get { return Office2007SilverColors.ButtonSelectedBorder; }
    }

    public override Color DockableFormBackColor
    {
      get { return Office2007SilverColors.FormBackground; }
    }

    /// <summary>
    /// Resolves through the virtual SplitterOutline below, so the dock outline and the splitter
    /// outline share ButtonPressedGradientBegin, and a subclass that changes SplitterOutline
    /// changes both.
    /// </summary>
    public override Color DockOutline
    {
      get { return SplitterOutline; }
    }

    public override Color DockPanel
    {
      get { return Office2007SilverColors.ToolStripBackground; }
    }

    /// <summary>
    /// The base table's InactiveDocumentBorder returns DockPanelBorder and is not overridden here,
    /// so inactive document borders also become ToolStripBorder.
    /// </summary>
    public override Color DockPanelBorder
    {
      get { return Office2007SilverColors.ToolStripBorder; }
    }

    public override Color DockPanelGradientBegin
    {
      get { return Office2007SilverColors.ToolStripPanelGradientBegin; }
    }

    public override Color DockPanelGradientEnd
    {
      get { return Office2007SilverColors.ToolStripPanelGradientEnd; }
    }

    /// <summary>
    /// Document and tab strip backgrounds both use CaptionGradientEnd, which makes the strips match
    /// the color where the caption gradients end.
    /// </summary>
    public override Color DocumentStrip
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }

    public override Color InactiveCaptionGradientBegin
    {
      get { return Office2007SilverColors.CaptionGradientBegin; }
    }

    public override Color InactiveCaptionGradientEnd
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }

    public override Color InactiveCaptionText
    {
      get { return Office2007SilverColors.CaptionText; }
    }

    /// <summary>
    /// Inactive documents use the caption gradient, replacing the base rule in which the end color
    /// comes from DockPanel.
    /// </summary>
    public override Color InactiveDocumentGradientBegin
    {
      get { return Office2007SilverColors.CaptionGradientBegin; }
    }

    public override Color InactiveDocumentGradientEnd
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }

    public override Color InactiveDocumentText
    {
      get { return Color.Black; }
    }

    /// <summary>
    /// Replaces the base rule that draws inactive tab text in the DockPanelBorder color, so here it
    /// matches the active tab and caption text.
    /// </summary>
    public override Color InactiveTabText
    {
      get { return Office2007SilverColors.CaptionText; }
    }

    public override Color SplitterOutline
    {
      get { return Office2007SilverColors.ButtonPressedGradientBegin; }
    }

    public override Color TabSeparator
    {
      get { return Office2007SilverColors.ToolStripBorder; }
    }

    public override Color TabStrip
    {
      get { return Office2007SilverColors.CaptionGradientEnd; }
    }
  }
}
