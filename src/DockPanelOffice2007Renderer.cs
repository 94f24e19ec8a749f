/*
 * Draws docking chrome (buttons, captions, auto-hide borders, window backgrounds and tool window
 * strips) in the Office 2007 look on top of the professional renderer. Every color comes from the
 * color table given to the base constructor; the default constructor uses the blue table. Button
 * backgrounds also need the Office 2007 table's button entries, so with any other table type they
 * are skipped. Fonts and gap sizes are fixed overrides read by the base layout.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace DigitalRune.Windows.Docking
{
  internal class DockPanelOffice2007Renderer : DockPanelProfessionalRenderer
  {
    /// <summary>
    /// Uses a new blue table, so each default renderer gets its own instance.
    /// </summary>
    public DockPanelOffice2007Renderer()
      : base(new DockPanelOffice2007BlueColorTable())
    {
    }


    public DockPanelOffice2007Renderer(DockPanelOffice2007ColorTable colorTable)
      : base(colorTable)
    {
    }


    /// <summary>
    /// Active and inactive captions both use the bold default font, so caption text does not change
    /// weight when focus moves.
    /// </summary>
    protected override Font ActiveCaptionFont
    {
      get { return DefaultFontBold; }
    }


    protected override Font InactiveCaptionFont
    {
      get { return DefaultFontBold; }
    }


    protected override int CaptionTextGapBottom
    {
      get { return 3; }
    }


    protected override int CaptionTextGapTop
    {
      get { return 3; }
    }


    protected override int CaptionTextGapLeft
    {
      get { return 3; }
    }


    public override int ToolWindowStripGapLeft
    {
      get { return 2; }
    }


    protected override int ToolWindowStripGapBottom
    {
      get { return 1; }
    }


    protected override int ToolWindowImageGapTop
    {
      get { return 3; }
    }


    protected override int ToolWindowImageGapBottom
    {
      get { return 3; }
    }


    /// <summary>
    /// Draws one border line on the edge that faces the panel, using coordinates from 0 rather than
    /// from rectangle.X and rectangle.Y.
    /// </summary>
    public override void DrawAutoHideWindowBorder(Graphics graphics, Rectangle rectangle, AutoHideWindowState state)
    {
      using (Pen p = new Pen(ColorTable.DockPanelBorder))
      {
        // Bottom draws the top edge, Right the left edge, Top the bottom edge and Left the right
        // edge; any other state draws nothing.
        if (state == AutoHideWindowState.Bottom)
          graphics.DrawLine(p, 0, 0, rectangle.Right, 0);
        else if (state == AutoHideWindowState.Right)
          graphics.DrawLine(p, 0, 0, 0, rectangle.Bottom);
        else if (state == AutoHideWindowState.Top)
          graphics.DrawLine(p, 0, rectangle.Height - 1, rectangle.Right, rectangle.Height - 1);
        else if (state == AutoHideWindowState.Left)
          graphics.DrawLine(p, rectangle.Width - 1, 0, rectangle.Width - 1, rectangle.Bottom);
      }
    }


    public override void DrawButton(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Bitmap image, Color foreColor, Color backColor)
    {
      // Background is painted first so the image lands on top of it; backColor is not used.
      DrawButtonBackground(graphics, rectangle, state, foreColor);
      DrawButtonImage(graphics, rectangle, state, image, foreColor);
    }


    private void DrawButtonBackground(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Color foreColor)
    {
      // Normal and hidden buttons get no background, only the image.
      if (state == DockPanelButtonState.Hidden || state == DockPanelButtonState.Normal)
        return;

      bool pressed = state == DockPanelButtonState.Pressed;

      // The button gradient colors exist only on the Office 2007 table, so with another table type
      // no background is drawn.
      DockPanelOffice2007ColorTable colorTable = ColorTable as DockPanelOffice2007ColorTable;
      if (colorTable == null)
        return;

      // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the border
      // inside the original bounds.
      rectangle.Width -= 1;
      rectangle.Height -= 1;

      // Splits the button into two halves, e.g. height 15 becomes 14 and yTop 7: top rows Y+1 to
      // Y+7, bottom rows Y+7 to Y+13.
      int yTop = rectangle.Height / 2;
      Rectangle rectangleTop = new Rectangle(rectangle.X + 1, rectangle.Y + 1, rectangle.Width, yTop);
      Rectangle rectangleBottom = new Rectangle(rectangle.X + 1, rectangle.Y + yTop, rectangle.Width, rectangle.Height - yTop);

      Color colorBorder, colorGradientBegin, colorGradientMiddle, colorGradientEnd;

      if (pressed)
      {
        colorBorder = colorTable.ButtonPressedBorder;
        colorGradientBegin = colorTable.ButtonPressedGradientBegin;
        colorGradientMiddle = colorTable.ButtonPressedGradientMiddle;
        colorGradientEnd = colorTable.ButtonPressedGradientEnd;
      }
      else
      {
        colorBorder = colorTable.ButtonSelectedBorder;
        colorGradientBegin = colorTable.ButtonSelectedGradientBegin;
        colorGradientMiddle = colorTable.ButtonSelectedGradientMiddle;
        colorGradientEnd = colorTable.ButtonSelectedGradientEnd;
      }

      // Bottom is filled first, so the top half, painted next, wins on the shared middle row.
      using (Brush bottomBrush = new LinearGradientBrush(rectangleBottom, colorGradientMiddle, colorGradientEnd, LinearGradientMode.Vertical))
        graphics.FillRectangle(bottomBrush, rectangleBottom);

      using (Brush topBrush = new LinearGradientBrush(rectangleTop, colorGradientBegin, colorGradientMiddle, LinearGradientMode.Vertical))
        graphics.FillRectangle(topBrush, rectangleTop);

      using (Pen pen = new Pen(colorBorder))
        graphics.DrawRectangle(pen, rectangle);
    }


    private void DrawButtonImage(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Bitmap image, Color foreColor)
    {
      if (image == null)
        return;

      ImageAttributes imageAttributes = new ImageAttributes();
      // Black pixels become the fore color and the color of the top-left pixel becomes
      // transparent, so the bitmap acts as a glyph mask.
      ColorMap[] colorMap = new ColorMap[2];
      colorMap[0] = new ColorMap();
      colorMap[0].OldColor = Color.FromArgb(0, 0, 0);
      colorMap[0].NewColor = foreColor;
      colorMap[1] = new ColorMap();
      colorMap[1].OldColor = image.GetPixel(0, 0);
      colorMap[1].NewColor = Color.Transparent;
      imageAttributes.SetRemapTable(colorMap);

      Rectangle imageRectangle = new Rectangle(0, 0, image.Width, image.Height);
      // The three points are the upper-left, upper-right and lower-left corners, so the image is
      // stretched to the rectangle's size with its corner at the graphics origin.
      Point[] destPoints = {
                    new Point(0, 0),
                    new Point(rectangle.Width, 0),
                    new Point(0, rectangle.Height)};
      graphics.DrawImage(image, destPoints, imageRectangle, GraphicsUnit.Pixel, imageAttributes);
      imageAttributes.Dispose();
    }


    protected override void DrawCaptionBackground(Graphics graphics, Rectangle rectangle, bool isActive)
    {
      // A gradient brush cannot be built on an empty rectangle, so zero-size captions are skipped.
      if (rectangle.Width <= 0 || rectangle.Height <= 0)
        return;

      // Background
      Color gradientBegin = isActive ? ColorTable.ActiveCaptionGradientBegin : ColorTable.InactiveCaptionGradientBegin;
      Color gradientEnd = isActive ? ColorTable.ActiveCaptionGradientEnd : ColorTable.InactiveCaptionGradientEnd;
      using (LinearGradientBrush brush = new LinearGradientBrush(rectangle, gradientBegin, gradientEnd, LinearGradientMode.Vertical))
        graphics.FillRectangle(brush, rectangle);

      // Highlight
      using (Pen pen = new Pen(Color.White))
      {
        // White top and left lines form the highlight along the upper and left edges.
        graphics.DrawLine(pen, rectangle.X, rectangle.Y, rectangle.X + rectangle.Width - 1, rectangle.Y);
        graphics.DrawLine(pen, rectangle.X, rectangle.Y + 1, rectangle.X, rectangle.Y + rectangle.Height - 1);
      }

      // Bottom Border
      using (Pen pen = new Pen(ColorTable.DockPanelBorder))
        graphics.DrawLine(pen, rectangle.X, rectangle.Y + rectangle.Height - 1, rectangle.X + rectangle.Width - 1, rectangle.Y + rectangle.Height - 1);
    }


    public override void DrawWindowBackground(Graphics graphics, Control child, Form mainWindow)
    {
      // Without a main window there is no area to span the gradient across, so nothing is painted.
      if (mainWindow == null)
        return;

      // A zero-height client area would give equal start and end points, which a gradient brush
      // rejects.
      if (mainWindow.ClientRectangle.Width <= 0 || mainWindow.ClientRectangle.Height <= 0)
        return;

      // The main window's top and bottom client points are converted into child coordinates, so
      // every child draws its part of one gradient that spans the whole window.
      Point point = new Point(0, 0);
      Point pointBelow = new Point(0, mainWindow.ClientRectangle.Height);
      Point pointTop = mainWindow.PointToScreen(point);
      pointTop = child.PointToClient(pointTop);

      Point pointBottom = mainWindow.PointToScreen(pointBelow);
      pointBottom = child.PointToClient(pointBottom);

      using (LinearGradientBrush brush = new LinearGradientBrush(pointTop, pointBottom, ColorTable.DockPanelGradientBegin, ColorTable.DockPanelGradientEnd))
        graphics.FillRectangle(brush, child.ClientRectangle);
    }


    public override void DrawToolWindowStrip(Graphics graphics, Rectangle rectangle)
    {
      using (Brush brush = new SolidBrush(ColorTable.TabStrip))
        graphics.FillRectangle(brush, rectangle);

      // Band of height ToolWindowStripGapTop across the top, inset one pixel on each side, in the
      // active tool tab color.
      using (Brush brush = new SolidBrush(ColorTable.ActiveToolTabGradientBegin))
        graphics.FillRectangle(brush, rectangle.Left + 1, rectangle.Top, rectangle.Width - 2, ToolWindowStripGapTop);

      // Line just below that band, in the active tab border color.
      using (Pen pen = new Pen(ColorTable.ActiveTabBorder))
        graphics.DrawLine(pen, rectangle.Left + 1, rectangle.Top + ToolWindowStripGapTop, rectangle.Right - 2, rectangle.Top + ToolWindowStripGapTop);

      // Border starts at Y-1, one row above the strip, so only its sides and bottom fall inside
      // the rectangle.
      using (Pen pen = new Pen(ColorTable.DockPanelBorder))
        graphics.DrawRectangle(pen, rectangle.X, rectangle.Y - 1, rectangle.Width - 1, rectangle.Height);
    }
  }
}
