/*
 * Draws the docking panel's auto-hide tabs, buttons, document tabs, captions and tool-window tabs
 * with the operating system's visual-style elements, and hands each call to the base renderer when
 * Application.RenderWithVisualStyles is false. The flag is read on every draw call, so no style
 * state is cached between paints. Tab backgrounds that must appear upside down are painted into an
 * offscreen bitmap first. That bitmap is then drawn through a temporary mirrored transform, and
 * the caller's transform is restored afterwards. DrawCaption builds on DrawCaptionBackground and
 * adds text using the color table and caption fonts.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace DigitalRune.Windows.Docking
{
    internal class DockPanelVisualStylesRenderer : DockPanelSystemRenderer
    {
        /// <summary>
        /// Uses the visual-styles color table by default; the other constructor passes a
        /// caller-supplied table straight to the base.
        /// </summary>
        public DockPanelVisualStylesRenderer()
            : base(new DockPanelVisualStylesColorTable())
        {}

        public DockPanelVisualStylesRenderer(DockPanelProfessionalColorTable colorTable)
            : base(colorTable)
        {}


        protected override int ToolWindowImageGapBottom
        {
            get { return 3; }
        }


        public override int ToolWindowStripGapRight
        {
            get { return 1; }
        }


        protected override void DrawAutoHideTabBackground(Graphics graphics, Rectangle rectangle, bool topDown)
        {
            // A Bitmap cannot have a zero or negative size, so empty rectangles are skipped before
            // any allocation.
            if (rectangle.Width <= 0 || rectangle.Height <= 0)
                return;

            if (Application.RenderWithVisualStyles)
            {
                // Grows the area one pixel left and one pixel up and down, so (10,20,50,30)
                // becomes (9,19,51,32).
                rectangle.X--;
                rectangle.Width += 1;
                rectangle.Y--;
                rectangle.Height += 2;

                // The bitmap is one row taller and the tab is drawn from y=1, which leaves the top
                // row empty.
                Image image = new Bitmap(rectangle.Width, rectangle.Height + 1);
                Graphics g = Graphics.FromImage(image);
                VisualStyleRenderer vsRenderer = new VisualStyleRenderer(VisualStyleElement.Tab.TabItem.Normal);
                vsRenderer.DrawBackground(g, new Rectangle(0, 1, rectangle.Width, rectangle.Height));

                System.Drawing.Drawing2D.Matrix oldMatrix = graphics.Transform;
                // For top-down tabs, the origin moves to the bottom edge and y is negated, so the
                // image drawn at y=0 fills the rectangle mirrored vertically. Otherwise the origin
                // only shifts to the top edge.
                if (topDown)
                {
                    graphics.TranslateTransform(0, rectangle.Y + rectangle.Height);
                    graphics.ScaleTransform(1, -1);
                }
                else
                {
                    graphics.TranslateTransform(0, rectangle.Y);
                }

                graphics.DrawImage(image, rectangle.X, 0, rectangle.Width, rectangle.Height);

                // Graphics.Transform returns a copy, so reassigning it restores the caller's state
                // and the saved matrix can then be disposed.
                graphics.Transform = oldMatrix;
                oldMatrix.Dispose();
                g.Dispose();
                image.Dispose();
            }
            else
            {
                base.DrawAutoHideTabBackground(graphics, rectangle, topDown);
            }
        }

        protected override void DrawButtonBackground(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Color foreColor, Color backColor)
        {
            if (Application.RenderWithVisualStyles)
            {
                VisualStyleElement ve;
                // Maps each button state to the matching toolbar-button element; unrecognized
                // states fall back to Normal. foreColor and backColor are used only in the base
                // path.
                switch (state)
                {
                    case DockPanelButtonState.Disabled:
                        ve = VisualStyleElement.ToolBar.Button.Disabled;
                        break;
                    case DockPanelButtonState.Hot:
                        ve = VisualStyleElement.ToolBar.Button.Hot;
                        break;
                    case DockPanelButtonState.Normal:
                        ve = VisualStyleElement.ToolBar.Button.Normal;
                        break;
                    case DockPanelButtonState.Pressed:
                        ve = VisualStyleElement.ToolBar.Button.Pressed;
                        break;
                    default:
                        ve = VisualStyleElement.ToolBar.Button.Normal;
                        break;
                }
                VisualStyleRenderer vsRenderer = new VisualStyleRenderer(ve);
                vsRenderer.DrawBackground(graphics, rectangle);
            }
            else
            {
                base.DrawButtonBackground(graphics, rectangle, state, foreColor, backColor);
            }
        }

        protected override void DrawDocumentTabBackground(Graphics graphics, Rectangle rectangle, bool isActiveTab, bool isActivePane)
        {
            if (Application.RenderWithVisualStyles)
            {
                VisualStyleElement ve;
                // The active tab is enlarged two pixels left, one right and one up so it overlaps
                // its neighbours: (100,5,80,20) becomes (98,4,83,21). Inactive tabs lose their
                // bottom row.
                if (isActiveTab)
                {
                    ve = VisualStyleElement.Tab.TabItem.Pressed;
                    rectangle.X -= 2;
                    rectangle.Width += 3;
                    rectangle.Y -= 1;
                    rectangle.Height += 1;
                }
                else
                {
                    ve = VisualStyleElement.Tab.TabItem.Normal;
                    rectangle.Height--;
                }

                VisualStyleRenderer vsRenderer = new VisualStyleRenderer(ve);
                vsRenderer.DrawBackground(graphics, rectangle);
            }
            else
            {
                base.DrawDocumentTabBackground(graphics, rectangle, isActiveTab, isActivePane);
            }
        }

        public override void DrawCaption(Graphics graphics, Rectangle rectangle, Rectangle textArea, string text, bool isActive)
        {
            if (Application.RenderWithVisualStyles)
            {
                DrawCaptionBackground(graphics, rectangle, isActive);

                // Insets the text area by the four caption gaps before drawing. The color and font
                // are both chosen by isActive.
                textArea.X += CaptionTextGapLeft;
                textArea.Width -= (CaptionTextGapLeft + CaptionTextGapRight);
                textArea.Y += CaptionTextGapTop;
                textArea.Height -= (CaptionTextGapTop + CaptionTextGapBottom);
                Color textColor = isActive ? ColorTable.ActiveCaptionText : ColorTable.InactiveCaptionText;
                Font textFont = isActive ? ActiveCaptionFont : InactiveCaptionFont;

                TextRenderer.DrawText(graphics, text, textFont, textArea, textColor, CaptionTextFormat);
            }
            else
            {
                base.DrawCaption(graphics, rectangle, textArea, text, isActive);
            }
        }

        protected override void DrawCaptionBackground(Graphics graphics, Rectangle rectangle, bool isActive)
        {
            if (rectangle.Width <= 0 || rectangle.Height <= 0)
                return;

            if (Application.RenderWithVisualStyles)
            {
                VisualStyleElement ve = isActive ? VisualStyleElement.Window.SmallCaption.Active : VisualStyleElement.Window.SmallCaption.Inactive;
                VisualStyleRenderer vsRenderer = new VisualStyleRenderer(ve);
                // Extends the small-caption element two pixels below the requested area.
                rectangle.Height += 2;
                vsRenderer.DrawBackground(graphics, rectangle);
            }
            else
            {
                base.DrawCaptionBackground(graphics, rectangle, isActive);
            }
        }

        protected override void DrawToolWindowTabBackground(Graphics graphics, Rectangle rectangle, bool isActive)
        {
            if (Application.RenderWithVisualStyles)
            {
                // One row is removed for both states before the state-specific adjustments below.
                rectangle.Height -= 1;

                VisualStyleElement ve;
                if (isActive)
                {
                    ve = VisualStyleElement.Tab.TabItem.Pressed;
                    // A tab at x=0 only widens one pixel to the right; any other active tab also
                    // extends two pixels left. With (0,0,60,24), the active result is (0,1,61,22),
                    // and the inactive one is (0,2,60,20).
                    if (rectangle.X == 0)
                    {
                        rectangle.Width += 1;
                    }
                    else
                    {
                        rectangle.X -= 2;
                        rectangle.Width += 3;
                    }
                    rectangle.Y += 1;
                    rectangle.Height -= 1;
                }
                else
                {
                    ve = VisualStyleElement.Tab.TabItem.Normal;
                    rectangle.Y += 2;
                    rectangle.Height -= 3;
                }

                Image image = new Bitmap(rectangle.Width, rectangle.Height + 1);
                Graphics g = Graphics.FromImage(image);
                VisualStyleRenderer vsRenderer = new VisualStyleRenderer(ve);
                vsRenderer.DrawBackground(g, new Rectangle(0, 1, rectangle.Width, rectangle.Height));

                System.Drawing.Drawing2D.Matrix oldMatrix = graphics.Transform;
                // Tool-window tabs are always mirrored. With T = Y+Height+1, drawing at y=1 with
                // height H lands between rectangle.Y and rectangle.Y+H, upside down.
                graphics.TranslateTransform(0, rectangle.Y + rectangle.Height + 1);
                graphics.ScaleTransform(1, -1);

                graphics.DrawImage(image, rectangle.X, 1, rectangle.Width, rectangle.Height);

                graphics.Transform = oldMatrix;
                oldMatrix.Dispose();
                g.Dispose();
                image.Dispose();

                // Inactive tabs get a border-colored line along the top edge of the adjusted
                // rectangle, which is drawn after the transform has been restored.
                if (!isActive)
                    using (Pen pen = new Pen(ColorTable.ActiveTabBorder))
                    {
                        graphics.DrawLine(pen, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Top);
                    }
            }
            else
            {
                base.DrawToolWindowTabBackground(graphics, rectangle, isActive);
            }
        }
    }
}
