/*
 * Holds a fixed palette of opaque colors as static read-only fields named for the UI parts they
 * belong to, such as buttons, grips, menus, separators, the status strip, tool strips, captions
 * and the workspace. Nothing here computes anything. Because Color values cannot be compile-time
 * constants, they are static readonly fields created when the type is initialized rather than
 * const. Being internal, the fields can only be read from inside this assembly.
 */
using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Static, so it is never instantiated and works only as a named container for the colors.
  /// </summary>
  internal static class Office2007BlackColors
  {
    /// <summary>
    /// Each FromArgb call here takes red, green and blue with alpha fixed at 255, so every color in
    /// this class is fully opaque. The Begin/End/Middle sets are named as gradient stops, but this
    /// class only stores them.
    /// </summary>
    public static readonly Color ButtonCheckedGradientBegin = Color.FromArgb(255, 207, 146);
    public static readonly Color ButtonCheckedGradientEnd = Color.FromArgb(255, 175, 73);
    public static readonly Color ButtonCheckedGradientMiddle = Color.FromArgb(255, 189, 105);
    public static readonly Color ButtonPressedBorder = Color.FromArgb(251, 140, 60);
    public static readonly Color ButtonPressedGradientBegin = Color.FromArgb(252, 151, 61);
    public static readonly Color ButtonPressedGradientEnd = Color.FromArgb(255, 184, 94);
    public static readonly Color ButtonPressedGradientMiddle = Color.FromArgb(255, 171, 63);
    /// <summary>
    /// Holds the same value as ButtonCheckedGradientMiddle, yet it is a separate field, so changing
    /// one leaves the other unchanged.
    /// </summary>
    public static readonly Color ButtonSelectedBorder = Color.FromArgb(255, 189, 105);
    public static readonly Color ButtonSelectedGradientBegin = Color.FromArgb(255, 248, 211);
    public static readonly Color ButtonSelectedGradientEnd = Color.FromArgb(255, 193, 118);
    public static readonly Color ButtonSelectedGradientMiddle = Color.FromArgb(255, 224, 172);
    public static readonly Color ButtonSelectedHighlight = Color.FromArgb(255, 245, 204);
    /// <summary>
    /// Holds the same value as ButtonSelectedGradientMiddle.
    /// </summary>
    public static readonly Color CheckBackground = Color.FromArgb(255, 224, 172);
    public static readonly Color GripDark = Color.FromArgb(55, 60, 67);
    public static readonly Color GripLight = Color.FromArgb(255, 255, 255);
    public static readonly Color ImageMarginBackground = Color.FromArgb(239, 239, 239);
    /// <summary>
    /// Holds the same value as OverflowButtonGradientMiddle.
    /// </summary>
    public static readonly Color MenuBorder = Color.FromArgb(145, 153, 164);
    public static readonly Color MenuItemPressedGradientBegin = Color.FromArgb(173, 179, 187);
    public static readonly Color MenuItemPressedGradientEnd = Color.FromArgb(131, 139, 150);
    public static readonly Color MenuItemSelected = Color.FromArgb(255, 231, 162);
    public static readonly Color OverflowButtonGradientBegin = Color.FromArgb(178, 183, 191);
    public static readonly Color OverflowButtonGradientEnd = Color.FromArgb(81, 88, 98);
    public static readonly Color OverflowButtonGradientMiddle = Color.FromArgb(145, 153, 164);
    public static readonly Color SeparatorDark = Color.FromArgb(190, 195, 201);
    public static readonly Color SeparatorLight = Color.FromArgb(221, 224, 227);
    public static readonly Color StatusStripBackgroundGradientBegin = Color.FromArgb(35, 38, 42);
    public static readonly Color StatusStripBackgroundGradientEnd = Color.FromArgb(53, 58, 65);
    public static readonly Color StatusStripBorder = Color.FromArgb(97, 106, 118);
    public static readonly Color StatusStripHighlightGradientBegin = Color.FromArgb(76, 83, 92);
    public static readonly Color StatusStripHighlightGradientEnd = Color.FromArgb(57, 62, 69);
    /// <summary>
    /// Holds the same value as ToolStripPanelGradientBegin, and ApplicationWorkspace repeats
    /// ToolStripPanelGradientEnd.
    /// </summary>
    public static readonly Color ToolStripBackground = Color.FromArgb(83, 83, 83);
    /// <summary>
    /// Holds the same value as StatusStripHighlightGradientBegin.
    /// </summary>
    public static readonly Color ToolStripBorder = Color.FromArgb(76, 83, 92);
    public static readonly Color ToolStripDropDownBackground = Color.FromArgb(246, 246, 246);
    public static readonly Color ToolStripGradientBegin = Color.FromArgb(205, 208, 213);
    public static readonly Color ToolStripGradientEnd = Color.FromArgb(148, 156, 166);
    public static readonly Color ToolStripGradientMiddle = Color.FromArgb(187, 192, 199);
    public static readonly Color ToolStripPanelGradientBegin = Color.FromArgb(83, 83, 83);
    public static readonly Color ToolStripPanelGradientEnd = Color.FromArgb(41, 41, 41);
    /// <summary>
    /// The caption gradient runs from a near-white start to a darker end, and CaptionText is much
    /// darker than both.
    /// </summary>
    public static readonly Color CaptionGradientBegin = Color.FromArgb(240, 241, 242);
    public static readonly Color CaptionGradientEnd = Color.FromArgb(189, 193, 200);
    public static readonly Color CaptionText = Color.FromArgb(42, 46, 51);
    public static readonly Color ApplicationWorkspace = Color.FromArgb(41, 41, 41);
    public static readonly Color FormBackground = Color.FromArgb(235, 235, 235);
  }
}
