using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Fixed palette for the silver theme. Unlike the system colours, these values do not follow the
  /// Windows settings.
  /// </summary>
  internal static class Office2007SilverColors
  {
    /// <summary>
    /// The orange button colours are the same in every Office 2007 theme.
    /// </summary>
    public static readonly Color ButtonPressedBorder = Color.FromArgb(251, 140, 60);
    public static readonly Color ButtonPressedGradientBegin = Color.FromArgb(252, 151, 61);
    public static readonly Color ButtonPressedGradientEnd = Color.FromArgb(255, 184, 94);
    public static readonly Color ButtonPressedGradientMiddle = Color.FromArgb(255, 171, 63);
    public static readonly Color ButtonSelectedBorder = Color.FromArgb(255, 189, 105);
    public static readonly Color ButtonSelectedGradientBegin = Color.FromArgb(255, 248, 211);
    public static readonly Color ButtonSelectedGradientEnd = Color.FromArgb(255, 193, 118);
    public static readonly Color ButtonSelectedGradientMiddle = Color.FromArgb(255, 224, 172);
    public static readonly Color ButtonSelectedHighlight = Color.FromArgb(255, 245, 204);
    public static readonly Color MenuBorder = Color.FromArgb(134, 134, 134);
    public static readonly Color ToolStripBackground = Color.FromArgb(208, 212, 221);
    public static readonly Color ToolStripBorder = Color.FromArgb(111, 112, 116);
    public static readonly Color ToolStripGradientBegin = Color.FromArgb(243, 244, 250);
    public static readonly Color ToolStripPanelGradientBegin = Color.FromArgb(208, 212, 221);
    public static readonly Color ToolStripPanelGradientEnd = Color.FromArgb(176, 182, 188);
    public static readonly Color CaptionGradientBegin = Color.FromArgb(248, 248, 250);
    public static readonly Color CaptionGradientEnd = Color.FromArgb(199, 203, 209);
    /// <summary>
    /// The dark grey of the theme's labels, readable on the light silver captions and tabs.
    /// </summary>
    public static readonly Color CaptionText = Color.FromArgb(76, 83, 92);
    public static readonly Color ApplicationWorkspace = Color.FromArgb(155, 159, 166);
    public static readonly Color FormBackground = Color.FromArgb(233, 237, 241);
  }
}
