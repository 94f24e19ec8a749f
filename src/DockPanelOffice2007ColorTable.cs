/*
 * Adds seven abstract colors to the professional color table, covering pressed and selected
 * buttons (gradient begin, middle and end, plus the selected border), so every concrete theme
 * table deriving from it must supply them.
 */
using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  internal abstract class DockPanelOffice2007ColorTable : DockPanelProfessionalColorTable
  {
    public abstract Color ButtonPressedGradientBegin
    {
      get;
    }


    public abstract Color ButtonPressedGradientEnd
    {
      get;
    }


    public abstract Color ButtonPressedGradientMiddle
    {
      get;
    }


    public abstract Color ButtonSelectedBorder
    {
      get;
    }


    public abstract Color ButtonSelectedGradientBegin
    {
      get;
    }


    public abstract Color ButtonSelectedGradientEnd
    {
      get;
    }


    public abstract Color ButtonSelectedGradientMiddle
    {
      get;
    }
  }
}
