/*
 * Runs one window that shows every part of the docking chrome drawn by a single renderer, chosen
 * by the first command-line argument and Professional when there is none. Main turns the name into
 * a renderer through CreateRenderer. If no renderer matches, it prints the known names and returns
 * 1. Otherwise the renderer lives as long as the form, and the form's paint handler calls
 * DrawParts on every repaint. DrawParts lays out panes, strips, tabs, buttons and auto-hide
 * windows from the renderer's own measures. Buttons and auto-hide borders get a translated
 * Graphics, so the renderer always draws from 0,0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DigitalRune.Windows.Docking.Example
{
  /// <summary>
  /// Does the docking controls' part: a window whose paint handler measures and draws every part
  /// of the chrome through the renderer of the look named on the command line.
  /// </summary>
  internal static class Program
  {
    /// <summary>
    /// Printed only in the error message; nothing checks these names against the cases in
    /// CreateRenderer, so the two lists have to be kept equal by hand.
    /// </summary>
    private static readonly string[] _looks = { "Professional", "System", "VisualStyles", "Office2003", "Office2007Blue", "Office2007Silver", "Office2007Black" };

    /// <summary>
    /// Created once and kept for the program's lifetime, because DrawParts runs on every paint and
    /// would otherwise convert the icons again each time.
    /// </summary>
    private static readonly Bitmap _toolboxImage = SystemIcons.Warning.ToBitmap();

    private static readonly Bitmap _serverExplorerImage = SystemIcons.Shield.ToBitmap();


    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    private static int Main(string[] args)
    {
      Application.EnableVisualStyles();

      string look = args.Length > 0 ? args[0] : "Professional";
      DockPanelRenderer renderer = CreateRenderer(look);
      // CreateRenderer returns null for any name it does not match exactly, including a name that
      // differs only in case.
      if (renderer == null)
      {
        Console.Error.WriteLine("Unknown look '{0}'. Known looks: {1}", look, string.Join(", ", _looks));
        return 1;
      }

      // The form is disposed before the renderer, so the paint handlers that use the renderer
      // cannot run after it has been disposed and has stopped listening to the system events.
      using (renderer)
      using (Form form = new Form())
      {
        form.Text = "Docking example: " + look;
        form.ClientSize = new Size(900, 560);
        // The handler captures the renderer, and each repaint draws the whole layout again from
        // the renderer's current measures.
        form.Paint += (sender, e) => DrawParts(e.Graphics, renderer);

        // A child whose background continues the main window's gradient.
        Panel panel = new Panel();
        // Placed below the second pane, which ends at y 420, and inside the 560-pixel client
        // height.
        panel.Bounds = new Rectangle(10, 440, 300, 110);
        // Passing the form as the main window lets the renderer work out where this child sits in
        // the window-wide gradient.
        panel.Paint += (sender, e) => renderer.DrawWindowBackground(e.Graphics, panel, form);
        form.Controls.Add(panel);

        Application.Run(form);
      }

      return 0;
    }


    /// <summary>
    /// The Blue variant uses the parameterless constructor, while Silver and Black hand their own
    /// colour table to the same renderer type.
    /// </summary>
    private static DockPanelRenderer CreateRenderer(string look)
    {
      switch (look)
      {
        case "Professional": return new DockPanelProfessionalRenderer();
        case "System": return new DockPanelSystemRenderer();
        case "VisualStyles": return new DockPanelVisualStylesRenderer();
        case "Office2003": return new DockPanelOffice2003Renderer();
        case "Office2007Blue": return new DockPanelOffice2007Renderer();
        case "Office2007Silver": return new DockPanelOffice2007Renderer(new DockPanelOffice2007SilverColorTable());
        case "Office2007Black": return new DockPanelOffice2007Renderer(new DockPanelOffice2007BlackColorTable());
        default: return null;
      }
    }


    /// <summary>
    /// The fixed coordinates assume the 900 by 560 client size that Main sets.
    /// </summary>
    private static void DrawParts(Graphics g, DockPanelRenderer renderer)
    {
      renderer.DrawDockPanelBackground(g, new Rectangle(0, 0, 900, 560));

      // A pane with an active caption and its buttons, and a pane with an inactive caption and a
      // tool-window strip.
      Rectangle pane = new Rectangle(10, 10, 300, 200);
      renderer.DrawDockPaneBorder(g, pane);
      Rectangle caption = new Rectangle(pane.X, pane.Y, pane.Width, renderer.CaptionHeight);
      // The button is square and fills the caption minus its top and bottom gaps; for example, a
      // caption 20 high with gaps of 3 and 3 gives 14-pixel buttons.
      int buttonSize = renderer.CaptionHeight - renderer.CaptionButtonGapTop - renderer.CaptionButtonGapBottom;
      // The images and states pair up by index, so each of the four button states appears once.
      Bitmap[] images = { renderer.CaptionImageCloseEnabled, renderer.CaptionImagePinned, renderer.CaptionImageOptions, renderer.CaptionImageCloseDisabled };
      DockPanelButtonState[] states = { DockPanelButtonState.Normal, DockPanelButtonState.Hot, DockPanelButtonState.Pressed, DockPanelButtonState.Disabled };
      Rectangle textArea = caption;
      // Leaves room for the right gap plus each button and the gap after it. For example, 300 − 2
      // − 4 × (14 + 1) = 238 pixels for the text.
      textArea.Width -= renderer.CaptionButtonGapRight + images.Length * (buttonSize + renderer.CaptionButtonGapBetween);
      renderer.DrawCaption(g, caption, textArea, "Active caption", true);
      // The buttons are laid out right to left: the first image sits nearest the right edge, and
      // each step moves left by one button and one gap.
      int x = caption.Right - renderer.CaptionButtonGapRight - buttonSize;
      for (int i = 0; i < images.Length; i++, x -= buttonSize + renderer.CaptionButtonGapBetween)
        DrawButton(g, renderer, new Rectangle(x, caption.Y + renderer.CaptionButtonGapTop, buttonSize, buttonSize), states[i], images[i], renderer.ActiveCaptionText);

      // The second pane starts 10 pixels below the first: 10 + 200 + 10 = 220.
      pane.Y = pane.Bottom + 10;
      renderer.DrawDockPaneBorder(g, pane);
      caption.Y = pane.Y;
      // This caption has no buttons, so the whole caption serves as its text area.
      renderer.DrawCaption(g, caption, caption, "Inactive caption", false);

      Rectangle toolStrip = new Rectangle(pane.X, pane.Bottom - renderer.ToolWindowStripHeight, pane.Width, renderer.ToolWindowStripHeight);
      renderer.DrawToolWindowStrip(g, toolStrip);
      // Each tab's width comes from the renderer's own measurement of its text, and the second tab
      // starts at the first tab's right edge with no gap.
      Rectangle toolTab = new Rectangle(toolStrip.X + renderer.ToolWindowStripGapLeft, toolStrip.Y, renderer.GetToolWindowTabWidth("Output"), toolStrip.Height);
      renderer.DrawToolWindowTab(g, toolTab, SystemIcons.Information, "Output", true);
      toolTab = new Rectangle(toolTab.Right, toolStrip.Y, renderer.GetToolWindowTabWidth("Properties"), toolStrip.Height);
      renderer.DrawToolWindowTab(g, toolTab, SystemIcons.Question, "Properties", false);

      // The document strip with an active and an inactive tab and its buttons, above the document
      // zone and its splitters.
      Rectangle strip = new Rectangle(330, 10, 560, renderer.DocumentStripHeight);
      renderer.DrawDocumentTabStrip(g, strip);
      // Only the top gap is taken off, so the tabs end at the strip's bottom edge.
      int tabHeight = strip.Height - renderer.DocumentTabGapTop;
      Rectangle activeTab = new Rectangle(strip.X + renderer.DocumentStripGapLeft, strip.Y + renderer.DocumentTabGapTop, renderer.GetDocumentTabWidth("Document1.cs", tabHeight, true), tabHeight);
      // The inactive tab is measured without an icon, matching the null icon it is drawn with.
      Rectangle inactiveTab = new Rectangle(activeTab.Right + renderer.DocumentTabGapLeft, activeTab.Y, renderer.GetDocumentTabWidth("Document2.cs", tabHeight, false), tabHeight);
      // The inactive tab is drawn before the active one, so the active tab paints last wherever
      // the two overlap.
      renderer.DrawDocumentTab(g, inactiveTab, null, "Document2.cs", false, true);
      renderer.DrawDocumentTab(g, activeTab, SystemIcons.Application, "Document1.cs", true, true);

      Bitmap[] stripImages = { renderer.DocumentImageWindowList, renderer.DocumentImageScrollRightEnabled, renderer.DocumentImageScrollLeftDisabled };
      // Starts at the strip's right edge minus its gap. Each image's width, plus the between-gap
      // for all but the first, is taken off before it is drawn, so the window-list button ends up
      // rightmost.
      x = strip.Right - renderer.DocumentButtonGapRight;
      int buttonHeight = strip.Height - renderer.DocumentButtonGapTop - renderer.DocumentButtonGapBottom;
      for (int i = 0; i < stripImages.Length; i++)
      {
        x -= stripImages[i].Width + (i > 0 ? renderer.DocumentButtonGapBetween : 0);
        // Index 2 is the disabled scroll-left image, so it is given the Disabled state to match.
        DockPanelButtonState state = i == 2 ? DockPanelButtonState.Disabled : DockPanelButtonState.Normal;
        DrawButton(g, renderer, new Rectangle(x, strip.Y + renderer.DocumentButtonGapTop, stripImages[i].Width, buttonHeight), state, stripImages[i], renderer.DocumentStripButton);
      }

      Rectangle zone = new Rectangle(strip.X, strip.Bottom, strip.Width, 190);
      renderer.DrawDocumentZoneBorder(g, zone);
      // With vertical set to true the splitter is wide and SplitterWidth high, running across the
      // zone 90 pixels down; the next call draws the tall, narrow kind down the zone's upper 90
      // pixels.
      renderer.DrawDocumentSplitter(g, new Rectangle(zone.X, zone.Y + 90, zone.Width, renderer.SplitterWidth), true);
      renderer.DrawDocumentSplitter(g, new Rectangle(zone.X + 270, zone.Y, renderer.SplitterWidth, 90), false);

      // Auto-hide tabs, one not top-down and one top-down, and an auto-hide window for each side.
      Rectangle autoHideStrip = new Rectangle(330, 240, 560, renderer.AutoHideStripHeight);
      // The tab sits below the strip's top gap and fills the rest of the strip's height, with its
      // width measured against the strip.
      Rectangle autoHideTab = new Rectangle(autoHideStrip.X + renderer.AutoHideTabGapLeft, autoHideStrip.Y + renderer.AutoHideTabGapTop, renderer.GetAutoHideTabWidth(autoHideStrip, "Toolbox"), autoHideStrip.Height - renderer.AutoHideTabGapTop);
      renderer.DrawAutoHideTab(g, autoHideTab, _toolboxImage, "Toolbox", false);
      autoHideTab.X = autoHideTab.Right + renderer.AutoHideTabGapBetween;
      autoHideTab.Width = renderer.GetAutoHideTabWidth(autoHideStrip, "Server Explorer");
      renderer.DrawAutoHideTab(g, autoHideTab, _serverExplorerImage, "Server Explorer", true);

      AutoHideWindowState[] sides = { AutoHideWindowState.Top, AutoHideWindowState.Bottom, AutoHideWindowState.Left, AutoHideWindowState.Right };
      for (int i = 0; i < sides.Length; i++)
      {
        // The four windows are 120 wide at a 140-pixel step: x 330, 470, 610 and 750, the last
        // ending at 870, inside the 900-pixel width.
        Rectangle window = new Rectangle(330 + i * 140, 290, 120, 80);
        // Filled first so that the border is drawn on top of the white.
        g.FillRectangle(Brushes.White, window);
        // Like the auto-hide window itself, the border is drawn in the window's own coordinates.
        g.TranslateTransform(window.X, window.Y);
        renderer.DrawAutoHideWindowBorder(g, new Rectangle(Point.Empty, window.Size), sides[i]);
        // Clears the translation so that the label and the next window use the form's coordinates
        // again.
        g.ResetTransform();
        g.DrawString(sides[i].ToString(), SystemFonts.DefaultFont, Brushes.Black, window.X + 40, window.Y + 30);
      }
    }


    /// <summary>
    /// Draws a button as the button control does: in its own coordinates, from 0,0.
    /// </summary>
    private static void DrawButton(Graphics g, DockPanelRenderer renderer, Rectangle bounds, DockPanelButtonState state, Bitmap image, Color foreColor)
    {
      // The translation lets the renderer draw the button from 0,0, and ResetTransform returns the
      // Graphics to the identity transform for the caller.
      g.TranslateTransform(bounds.X, bounds.Y);
      renderer.DrawButton(g, new Rectangle(Point.Empty, bounds.Size), state, image, foreColor, SystemColors.Control);
      g.ResetTransform();
    }
  }
}
