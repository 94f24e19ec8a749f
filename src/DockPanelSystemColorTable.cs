using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Classic scheme: where the professional table takes toolbar colours from ProfessionalColors,
  /// this one takes the Windows system colours, so every fill follows the current system settings.
  /// </summary>
  internal class DockPanelSystemColorTable : DockPanelProfessionalColorTable
  {
    public override Color ActiveTabBorder
    {
      get { return SystemColors.ControlDark; }
    }

    public override Color ActiveToolTabGradientBegin
    {
      get { return SystemColors.Control; }
    }

    public override Color ActiveToolTabGradientEnd
    {
      get { return SystemColors.Control; }
    }

    public override Color AutoHideTabGradientBegin
    {
      get { return SystemColors.Control; }
    }

    public override Color AutoHideTabGradientEnd
    {
      get { return SystemColors.Control; }
    }

    public override Color AutoHideTabText
    {
      get { return SystemColors.ControlText; }
    }

    public override Color DockPanel
    {
      get { return SystemColors.Control; }
    }

    public override Color DockPanelBorder
    {
      get { return SystemColors.ControlDark; }
    }
  }
}
