/*
 * Draws docking-panel chrome in an Office 2003 look by giving the professional base renderer an
 * Office 2003 color table and overriding a few of its hooks. Caption text uses the bold default
 * font with fixed pixel gaps. Caption backgrounds are a vertical gradient when visual styles are
 * on and a flat color otherwise. Auto-hide windows get a two-line border on the edge opposite the
 * side named by their state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DigitalRune.Windows.Docking
{
    internal class DockPanelOffice2003Renderer : DockPanelProfessionalRenderer
    {
        /// <summary>
        /// Supplies the Office 2003 color table to the base renderer.
        /// </summary>
        public DockPanelOffice2003Renderer()
            : base(new DockPanelOffice2003ColorTable())
        {
        }

        protected override Font ActiveCaptionFont
        {
            get { return DefaultFontBold; }
        }

        /// <summary>
        /// Fixed caption-text insets in pixels: 2 below, 2 above and 4 on the left.
        /// </summary>
        protected override int CaptionTextGapBottom
        {
            get { return 2; }
        }

        protected override int CaptionTextGapTop
        {
            get { return 2; }
        }

        protected override int CaptionTextGapLeft
        {
            get { return 4; }
        }

        public override void DrawAutoHideWindowBorder(Graphics graphics, Rectangle rectangle, AutoHideWindowState state)
        {
            // Each branch sets an inner line (point1 to point2, drawn in the DockPanel color) and
            // an outer line (point3 to point4, drawn in the DockPanelBorder color), one pixel
            // apart. For Bottom with a rectangle at X 0 and 200 wide, the border runs from (0,0)
            // to (200,0) and the panel line from (0,1) to (200,1). A state matching no branch
            // leaves all four points at the origin.
            Point point1 = Point.Empty, point2 = Point.Empty, point3 = Point.Empty, point4 = Point.Empty;
            if (state == AutoHideWindowState.Bottom)
            {
                point1.X = 0;
                point1.Y = 1;
                point2.X = rectangle.Right;
                point2.Y = 1;
                point3.X = 0;
                point3.Y = 0;
                point4.X = rectangle.Right;
                point4.Y = 0;
            }
            else if (state == AutoHideWindowState.Right)
            {
                point1.X = 1;
                point1.Y = 0;
                point2.X = 1;
                // Vertical edges stop at Height - 1, the last pixel row inside the rectangle.
                point2.Y = rectangle.Height - 1;
                point3.X = 0;
                point3.Y = 0;
                point4.X = 0;
                point4.Y = rectangle.Height - 1;
            }
            else if (state == AutoHideWindowState.Top)
            {
                point1.X = 0;
                point1.Y = rectangle.Height - 2;
                point2.X = rectangle.Right;
                point2.Y = rectangle.Height - 2;
                point3.X = 0;
                point3.Y = rectangle.Height - 1;
                point4.X = rectangle.Right;
                point4.Y = rectangle.Height - 1;
            }
            else if (state == AutoHideWindowState.Left)
            {
                point1.X = rectangle.Width - 2;
                point1.Y = 0;
                point2.X = rectangle.Width - 2;
                point2.Y = rectangle.Bottom;
                point3.X = rectangle.Width - 1;
                point3.Y = 0;
                point4.X = rectangle.Width - 1;
                point4.Y = rectangle.Bottom;
            }

            using (Pen pen = new Pen(ColorTable.DockPanel))
                graphics.DrawLine(pen, point1, point2);

            using (Pen pen = new Pen(ColorTable.DockPanelBorder))
                graphics.DrawLine(pen, point3, point4);
        }

        protected override void DrawCaptionBackground(Graphics graphics, Rectangle rectangle, bool isActivated)
        {
            // LinearGradientBrush throws on a rectangle with zero width or height, so empty or
            // negative sizes return before any brush is built.
            if ((rectangle.Width <= 0) || (rectangle.Height <= 0))
                return;

            if (Application.RenderWithVisualStyles)
            {
                // The gradient runs from ActiveCaptionGradientBegin at the top edge to
                // ActiveCaptionGradientEnd at the bottom.
                using (LinearGradientBrush brush = new LinearGradientBrush(rectangle,
                    ColorTable.ActiveCaptionGradientBegin, ColorTable.ActiveCaptionGradientEnd,
                    LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(brush, rectangle);
                }
            }
            else
            {
                // Without visual styles a single flat ActiveCaption color fills the caption.
                using (Brush brush = new SolidBrush(ColorTable.ActiveCaption))
                    graphics.FillRectangle(brush, rectangle);
            }
        }
    }
}
