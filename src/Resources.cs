using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// The button images, embedded in the assembly from the Resources folder. Each property loads a
  /// new Bitmap. The images are blank 15 x 15 placeholders: the glyphs are missing.
  /// </summary>
  internal static class Resources
  {
    public static Bitmap DockPane_Close
    {
      get { return Load("DockPane_Close"); }
    }

    public static Bitmap DockPane_AutoHide
    {
      get { return Load("DockPane_AutoHide"); }
    }

    public static Bitmap DockPane_Dock
    {
      get { return Load("DockPane_Dock"); }
    }

    public static Bitmap DockPane_Option
    {
      get { return Load("DockPane_Option"); }
    }

    public static Bitmap DockPane_OptionOverflow
    {
      get { return Load("DockPane_OptionOverflow"); }
    }

    public static Bitmap DockPaneStrip_ScrollLeftEnabled
    {
      get { return Load("DockPaneStrip_ScrollLeftEnabled"); }
    }

    public static Bitmap DockPaneStrip_ScrollLeftDisabled
    {
      get { return Load("DockPaneStrip_ScrollLeftDisabled"); }
    }

    public static Bitmap DockPaneStrip_ScrollRightEnabled
    {
      get { return Load("DockPaneStrip_ScrollRightEnabled"); }
    }

    public static Bitmap DockPaneStrip_ScrollRightDisabled
    {
      get { return Load("DockPaneStrip_ScrollRightDisabled"); }
    }


    /// <summary>
    /// Reads the embedded image "Resources.name.png" next to this class's namespace.
    /// </summary>
    private static Bitmap Load(string name)
    {
      return new Bitmap(typeof(Resources), "Resources." + name + ".png");
    }
  }
}
