namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// The side of the dock panel that an auto-hide window slides out from.
  /// </summary>
  internal enum AutoHideWindowState
  {
    Top,
    Bottom,
    Left,
    Right
  }
}
