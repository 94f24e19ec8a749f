using System;
using System.Drawing;
using Xunit;

// Tests draw with the global visual-style state, which the VisualStyles tests switch.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitalRune.Windows.Docking.Tests
{
  /// <summary>
  /// Draws into a bitmap cleared to a colour that no colour table uses, and reads it back.
  /// </summary>
  internal static class Paint
  {
    public static readonly Color Blank = Color.FromArgb(1, 2, 3);


    public static Bitmap Draw(int width, int height, Action<Graphics> draw)
    {
      Bitmap bitmap = new Bitmap(width, height);
      using (Graphics graphics = Graphics.FromImage(bitmap))
      {
        graphics.Clear(Blank);
        draw(graphics);
      }
      return bitmap;
    }


    public static void AssertPixel(Color expected, Bitmap bitmap, int x, int y)
    {
      Assert.Equal(expected.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
    }


    /// <summary>
    /// The number of pixels in the area that are not the given colour.
    /// </summary>
    public static int CountOther(Bitmap bitmap, Rectangle area, Color color)
    {
      int count = 0;
      for (int y = area.Top; y < area.Bottom; y++)
        for (int x = area.Left; x < area.Right; x++)
          if (bitmap.GetPixel(x, y).ToArgb() != color.ToArgb())
            count++;
      return count;
    }


    public static int CountDrawn(Bitmap bitmap)
    {
      return CountOther(bitmap, new Rectangle(Point.Empty, bitmap.Size), Blank);
    }


    public static bool SameImage(Bitmap a, Bitmap b)
    {
      for (int y = 0; y < a.Height; y++)
        for (int x = 0; x < a.Width; x++)
          if (a.GetPixel(x, y) != b.GetPixel(x, y))
            return false;
      return true;
    }


    /// <summary>
    /// A button glyph: the key colour at 0,0 and around, a black pixel at 7,7 and a blue one at
    /// 10,10.
    /// </summary>
    public static Bitmap Glyph()
    {
      Bitmap glyph = new Bitmap(15, 15);
      using (Graphics graphics = Graphics.FromImage(glyph))
        graphics.Clear(Color.Magenta);
      glyph.SetPixel(7, 7, Color.Black);
      glyph.SetPixel(10, 10, Color.Blue);
      return glyph;
    }


    public static DockPanelProfessionalRenderer CreateRenderer(string look)
    {
      switch (look)
      {
        case "Professional": return new DockPanelProfessionalRenderer();
        case "System": return new DockPanelSystemRenderer();
        case "VisualStyles": return new DockPanelVisualStylesRenderer();
        case "Office2003": return new DockPanelOffice2003Renderer();
        case "Office2007": return new DockPanelOffice2007Renderer();
        default: throw new ArgumentException(look);
      }
    }
  }
}
