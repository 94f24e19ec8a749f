/*
 * Sets the contract that every look implements: colours, measures and glyph images as abstract
 * properties, and methods that measure text or draw into rectangles the caller builds. Callers
 * size tabs with the Get...Width methods and place parts using the gap and height properties, then
 * pass the rectangles to the Draw methods. The only state kept here is the subscription to
 * SystemEvents.UserPreferenceChanged, taken in the constructor and dropped in Dispose(bool).
 * Subclasses override OnUserPreferenceChanged to react to changed settings, and override
 * Dispose(bool) to release their own resources before calling this one.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Base class of every dock panel renderer: the docking controls read their measures and colours
  /// here and hand it their Graphics to draw their chrome. The renderer listens to the system's
  /// user preference changes from construction until it is disposed.
  /// </summary>
  internal abstract class DockPanelRenderer : IDisposable
  {
    #region DockPanelRenderer

    /// <summary>
    /// A static event holds a reference to this handler, so a renderer that is never disposed stays
    /// reachable for the life of the process.
    /// </summary>
    protected DockPanelRenderer()
    {
      SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
    }


    /// <summary>
    /// May be called more than once: removing a handler that is no longer subscribed does nothing,
    /// and the tests dispose a renderer twice.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// Stops listening to the system events. Subclasses free their fonts and formats first and
    /// call this last.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // The handler is removed whatever the value of disposing.
      SystemEvents.UserPreferenceChanged -= OnUserPreferenceChanged;
    }

    #endregion



    #region Properties

    /// <summary>
    /// Each look returns the matching member of its colour table: DockPanel here,
    /// ActiveDocumentText for DocumentStripButton, and the same-named member for the others, as
    /// LookTests checks.
    /// </summary>
    public abstract Color Background { get; }
    public abstract Color DocumentStripButton { get; }
    public abstract Color ActiveCaptionText { get; }
    public abstract Color InactiveCaptionText { get; }
    public abstract Color DockOutline { get; }
    public abstract Color DockableFormBackColor { get; }
    public abstract Color SplitterOutline { get; }

    /// <summary>
    /// Callers place an auto-hide tab at the strip's left gap and below its top gap, with the tab's
    /// height being the strip height minus the top gap.
    /// </summary>
    public abstract int AutoHideStripHeight { get; }
    public abstract int AutoHideTabGapBetween { get; }
    public abstract int AutoHideTabGapLeft { get; }
    public abstract int AutoHideTabGapTop { get; }
    public abstract int AutoHideWindowBorder { get; }

    /// <summary>
    /// The square caption button's size is CaptionHeight minus the top and bottom gaps, and the
    /// right and between gaps space the buttons from the caption's right edge.
    /// </summary>
    public abstract int CaptionButtonGapTop { get; }
    public abstract int CaptionButtonGapBottom { get; }
    public abstract int CaptionButtonGapBetween { get; }
    public abstract int CaptionButtonGapLeft { get; }
    public abstract int CaptionButtonGapRight { get; }
    public abstract int CaptionHeight { get; }

    /// <summary>
    /// Glyphs that are passed to DrawButton, which recolours their black pixels to the fore colour.
    /// </summary>
    public abstract Bitmap CaptionImageOptions { get; }
    public abstract Bitmap CaptionImageUnpinned { get; }
    public abstract Bitmap CaptionImagePinned { get; }
    public abstract Bitmap CaptionImageCloseEnabled { get; }
    public abstract Bitmap CaptionImageCloseDisabled { get; }

    public abstract int DockPaneBorder { get; }
    public abstract int DocumentStripGapLeft { get; }
    public abstract int DocumentStripGapRight { get; }
    public abstract int DocumentTabMaxWidth { get; }
    /// <summary>
    /// The document tab height is DocumentStripHeight minus DocumentTabGapTop, and the strip
    /// buttons use the height that remains after the button top and bottom gaps.
    /// </summary>
    public abstract int DocumentTabGapTop { get; }
    public abstract int DocumentTabGapLeft { get; }
    public abstract int DocumentTabGapRight { get; }
    public abstract int DocumentButtonGapTop { get; }
    public abstract int DocumentButtonGapBottom { get; }
    public abstract int DocumentButtonGapBetween { get; }
    public abstract int DocumentButtonGapRight { get; }
    public abstract int DocumentStripHeight { get; }
    public abstract int DocumentZoneBorder { get; }

    public abstract Bitmap DocumentImageCloseEnabled { get; }
    public abstract Bitmap DocumentImageCloseDisabled { get; }
    public abstract Bitmap DocumentImageScrollLeftEnabled { get; }
    public abstract Bitmap DocumentImageScrollLeftDisabled { get; }
    public abstract Bitmap DocumentImageScrollRightEnabled { get; }
    public abstract Bitmap DocumentImageScrollRightDisabled { get; }
    public abstract Bitmap DocumentImageWindowList { get; }
    public abstract Bitmap DocumentImageWindowListOverflow { get; }

    public abstract int MinPaneWidth { get; }
    public abstract int SplitterWidth { get; }
    public abstract int ToolWindowStripGapLeft { get; }
    public abstract int ToolWindowStripGapRight { get; }
    public abstract int ToolWindowStripHeight { get; }

    #endregion



    #region Methods

    /// <summary>
    /// Called when the user changes a system setting, such as the fonts. Does nothing here.
    /// </summary>
    protected virtual void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
    {
    }


    /// <summary>
    /// Each Draw method paints only inside the rectangle it is given, in the Graphics' current
    /// coordinates.
    /// </summary>
    public abstract void DrawDockPanelBackground(Graphics graphics, Rectangle rectangle);
    /// <summary>
    /// Paints the child's part of one gradient that spans mainWindow, so neighbouring children join
    /// without a seam. A null mainWindow draws nothing.
    /// </summary>
    public abstract void DrawWindowBackground(Graphics graphics, Control child, Form mainWindow);
    /// <summary>
    /// Measures against the strip rectangle, so the result can depend on the strip as well as the
    /// text.
    /// </summary>
    public abstract int GetAutoHideTabWidth(Rectangle tabStripRectangle, string text);
    public abstract void DrawAutoHideTab(Graphics graphics, Rectangle rectangle, Image image, string text, bool topDown);
    /// <summary>
    /// The state names the window's side, and the border goes on the edge that faces the middle of
    /// the dock panel.
    /// </summary>
    public abstract void DrawAutoHideWindowBorder(Graphics graphics, Rectangle rectangle, AutoHideWindowState state);
    /// <summary>
    /// Expects a rectangle from 0,0, as callers translate the Graphics first. In the glyph, black
    /// becomes foreColor and the glyph's top-left colour becomes transparent.
    /// </summary>
    public abstract void DrawButton(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Bitmap image, Color foreColor, Color backColor);
    /// <summary>
    /// The text goes in textArea, which callers narrow to leave room for the caption buttons, while
    /// the fill and border cover the whole rectangle.
    /// </summary>
    public abstract void DrawCaption(Graphics graphics, Rectangle rectangle, Rectangle textArea, string text, bool isActive);
    public abstract void DrawDocumentSplitter(Graphics graphics, Rectangle rectangle, bool vertical);
    public abstract void DrawDockPaneBorder(Graphics graphics, Rectangle rectangle);
    public abstract void DrawDocumentZoneBorder(Graphics graphics, Rectangle rectangle);
    /// <summary>
    /// Pass showIcon as true only when the tab will be drawn with an icon, so that the width leaves
    /// room for it.
    /// </summary>
    public abstract int GetDocumentTabWidth(string text, int tabHeight, bool showIcon);
    public abstract void DrawDocumentTabStrip(Graphics graphics, Rectangle rectangle);
    /// <summary>
    /// Empty rectangles draw nothing.
    /// </summary>
    public abstract void DrawDocumentTab(Graphics graphics, Rectangle rectangle, Icon icon, string text, bool isActiveTab, bool isActivePane);
    public abstract int GetToolWindowTabWidth(string text);
    public abstract void DrawToolWindowStrip(Graphics graphics, Rectangle rectangle);
    public abstract void DrawToolWindowTab(Graphics graphics, Rectangle rectangle, Icon icon, string text, bool isActive);

    #endregion
  }
}
