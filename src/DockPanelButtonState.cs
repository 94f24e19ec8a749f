namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// The state in which a caption or tab strip button is drawn.
  /// </summary>
  internal enum DockPanelButtonState
  {
    None,
    Normal,
    Hot,
    Pressed,
    Disabled,
    Hidden
  }
}
