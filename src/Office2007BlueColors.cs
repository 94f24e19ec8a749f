using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Fixed palette for the blue theme. Unlike the system colours, these values do not follow the
  /// Windows settings.
  /// </summary>
  internal static class Office2007BlueColors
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
    public static readonly Color MenuBorder = Color.FromArgb(101, 147, 207);
    public static readonly Color ToolStripBackground = Color.FromArgb(191, 219, 255);
    public static readonly Color ToolStripBorder = Color.FromArgb(101, 147, 207);
    public static readonly Color ToolStripGradientBegin = Color.FromArgb(227, 239, 255);
    public static readonly Color ToolStripPanelGradientBegin = Color.FromArgb(191, 219, 255);
    public static readonly Color ToolStripPanelGradientEnd = Color.FromArgb(144, 180, 230);
    public static readonly Color CaptionGradientBegin = Color.FromArgb(227, 239, 255);
    public static readonly Color CaptionGradientEnd = Color.FromArgb(175, 210, 255);
    /// <summary>
    /// The dark blue of the theme's labels, readable on the light blue captions and tabs.
    /// </summary>
    public static readonly Color CaptionText = Color.FromArgb(21, 66, 139);
    public static readonly Color ApplicationWorkspace = Color.FromArgb(144, 172, 210);
    public static readonly Color FormBackground = Color.FromArgb(223, 236, 255);
  }
}
