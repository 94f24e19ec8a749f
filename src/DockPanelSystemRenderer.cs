/*
 * Paints dock panel chrome in a flat, system-colored style: solid fills from the color table,
 * ControlPaint borders on buttons, and bevelled document tab outlines drawn with system pens.
 * DrawButton paints a border whose style depends on the button state, then draws a recolored glyph
 * over it. The document tab strip gets a solid fill plus a one-pixel line along its bottom edge in
 * the active tab border color. Each tab is filled with the dock panel color, resized by whether it
 * is active, and outlined with light left/top and dark right edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace DigitalRune.Windows.Docking
{
  internal class DockPanelSystemRenderer : DockPanelProfessionalRenderer
  {
    /// <summary>
    /// Passes a DockPanelSystemColorTable to the base, so every ColorTable lookup below reads that
    /// table.
    /// </summary>
    public DockPanelSystemRenderer()
      : base(new DockPanelSystemColorTable())
    {
    }


    public DockPanelSystemRenderer(DockPanelProfessionalColorTable colorTable)
      : base(colorTable)
    {
    }


    /// <summary>
    /// A fixed 2-pixel gap at the left end of the document tab strip, matched by the right gap
    /// below.
    /// </summary>
    public override int DocumentStripGapLeft
    {
      get
      {
        return 2;
      }
    }


    public override int DocumentStripGapRight
    {
      get
      {
        return 2;
      }
    }


    public override void DrawButton(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Bitmap image, Color foreColor, Color backColor)
    {
      // The background goes first so the glyph is painted over the border rather than hidden by
      // it.
      DrawButtonBackground(graphics, rectangle, state, foreColor, backColor);
      DrawButtonImage(graphics, rectangle, state, image, foreColor);
    }


    protected virtual void DrawButtonBackground(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Color foreColor, Color backColor)
    {
      ButtonBorderStyle borderStyle;

      // Pressed maps to Inset and Hot to Outset, giving a sunken or raised look; None and any
      // other state draw no border at all.
      if (state == DockPanelButtonState.None)
        borderStyle = ButtonBorderStyle.None;
      else if (state == DockPanelButtonState.Pressed)
        borderStyle = ButtonBorderStyle.Inset;
      else if (state == DockPanelButtonState.Hot)
        borderStyle = ButtonBorderStyle.Outset;
      else
        borderStyle = ButtonBorderStyle.None;

      Color leftBorderColor;
      Color topBorderColor;
      Color rightBorderColor;
      Color bottomBorderColor;

      // Left/top and right/bottom edges get opposite colors; for every style these branches can
      // reach, foreColor lands on the bottom and right edges.
      if (borderStyle == ButtonBorderStyle.Solid)
      {
        leftBorderColor = topBorderColor = foreColor;
        rightBorderColor = bottomBorderColor = backColor;
      }
      else if (borderStyle == ButtonBorderStyle.Outset)
      {
        bottomBorderColor = rightBorderColor = foreColor;
        leftBorderColor = topBorderColor = backColor;
      }
      else
      {
        bottomBorderColor = rightBorderColor = foreColor;
        leftBorderColor = topBorderColor = backColor;
      }

      // All four edges use the ButtonBorder width and the same style.
      ControlPaint.DrawBorder(graphics, rectangle, leftBorderColor, ButtonBorder, borderStyle, topBorderColor, ButtonBorder, borderStyle, rightBorderColor, ButtonBorder, borderStyle, bottomBorderColor, ButtonBorder, borderStyle);
    }


    private void DrawButtonImage(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Bitmap image, Color foreColor)
    {
      // With no image the button shows only its border.
      if (image == null)
        return;

      // The remap table turns pure black pixels into foreColor and makes the color of the top-left
      // pixel transparent, so a black glyph on a solid background takes the caller's color.
      var attributes = new ImageAttributes();
      var colorMap = new ColorMap[2];
      colorMap[0] = new ColorMap();
      colorMap[0].OldColor = Color.FromArgb(0, 0, 0);
      colorMap[0].NewColor = foreColor;
      colorMap[1] = new ColorMap();
      colorMap[1].OldColor = image.GetPixel(0, 0);
      colorMap[1].NewColor = Color.Transparent;
      attributes.SetRemapTable(colorMap);

      var srcRect = new Rectangle(0, 0, image.Width, image.Height);
      var destPara = new Point[3];
      // The three points are the upper-left, upper-right and lower-left corners of the
      // destination, which stretches the image to the rectangle's size; a pressed 16x16 button
      // gives (1,0), (17,0), (1,16), shifting the glyph one pixel right.
      int offset = (state == DockPanelButtonState.Pressed) ? 1 : 0;
      destPara[0].X = offset;
      destPara[0].Y = 0;
      destPara[1].X = destPara[0].X + rectangle.Width;
      destPara[1].Y = destPara[0].Y;
      destPara[2].X = destPara[0].X;
      destPara[2].Y = destPara[1].Y + rectangle.Height;
      graphics.DrawImage(image, destPara, srcRect, GraphicsUnit.Pixel, attributes);
      attributes.Dispose();
    }


    public override void DrawWindowBackground(Graphics graphics, Control child, Form mainWindow)
    {
      using (var brush = new SolidBrush(ColorTable.DockPanel))
        graphics.FillRectangle(brush, child.ClientRectangle);
    }


    public override void DrawDocumentTabStrip(Graphics graphics, Rectangle rectangle)
    {
      using (var brush = new SolidBrush(ColorTable.DocumentStrip))
        graphics.FillRectangle(brush, rectangle);
      // Bottom is exclusive, so Bottom - 1 is the last pixel row inside the strip.
      using (var pen = new Pen(ColorTable.ActiveTabBorder))
        graphics.DrawLine(pen, rectangle.Left, rectangle.Bottom - 1, rectangle.Right, rectangle.Bottom - 1);
    }


    protected override void DrawDocumentTabBackground(Graphics graphics, Rectangle rectangle, bool isActive, bool isActivePane)
    {
      // Active tab (10,5,50,20) grows to (8,4,53,21) so it overlaps its neighbours and the strip
      // line; an inactive one shrinks to (10,6,50,18).
      if (isActive)
      {
        rectangle.X -= 2;
        rectangle.Width += 3;
        rectangle.Y -= 1;
        rectangle.Height += 1;
      }
      else
      {
        // inactive tabs are smaller
        rectangle.Y += 1;
        rectangle.Height -= 2;
      }

      // The fill is inset by one pixel on the left and top and trimmed on the right, so it stays
      // inside the bevel lines drawn afterwards.
      using (var brush = new SolidBrush(ColorTable.DockPanel))
        graphics.FillRectangle(brush, rectangle.X + 1, rectangle.Y + 1, rectangle.Width - 3, rectangle.Height - 1);

      // Runs from the bottom-left corner up the left side, cuts a 2-pixel diagonal corner, then
      // goes across the top.
      Point[] outerLeftLine = new Point[4]
      {
                new Point(rectangle.X, rectangle.Y + rectangle.Height - 1),
                new Point(rectangle.X, rectangle.Y + 2),
                new Point(rectangle.X + 2, rectangle.Y),
                new Point(rectangle.X + rectangle.Width - 2, rectangle.Y)
      };

      Point[] innerLeftLine = new Point[4]
      {
                new Point(rectangle.X + 1, rectangle.Y + rectangle.Height - 1),
                new Point(rectangle.X + 1, rectangle.Y + 2),
                new Point(rectangle.X + 2, rectangle.Y + 1),
                new Point(rectangle.X + rectangle.Width - 2, rectangle.Y + 1)
      };

      Point[] innerRightLine = new Point[2]
      {
                new Point(rectangle.X + rectangle.Width - 2, rectangle.Y + 1),
                new Point(rectangle.X + rectangle.Width - 2, rectangle.Y + rectangle.Height - 1)
      };

      Point[] outerRightLine = new Point[2]
      {
                new Point(rectangle.X + rectangle.Width - 1, rectangle.Y + 2),
                new Point(rectangle.X + rectangle.Width - 1, rectangle.Y + rectangle.Height - 1)
      };

      // Light pens on the left/top and dark pens on the right give the raised look; the outer line
      // of each pair is the more extreme shade.
      graphics.DrawLines(SystemPens.ControlLightLight, outerLeftLine);
      graphics.DrawLines(SystemPens.ControlLight, innerLeftLine);
      graphics.DrawLines(SystemPens.ControlDark, innerRightLine);
      graphics.DrawLines(SystemPens.ControlDarkDark, outerRightLine);
    }
  }
}
