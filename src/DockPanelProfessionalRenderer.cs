/*
 * Paints a docking layout in a flat, gradient-filled style and supplies the pixel sizes that the
 * layout code asks for. Colors come from one color table chosen at construction. Fonts are read
 * lazily from the system menu font and rebuilt after a user-preference change, and the button
 * bitmaps are static resources. Height properties such as CaptionHeight and DocumentStripHeight
 * add gap constants to font and image heights, and the Get...Width methods do the same
 * horizontally. The Draw... methods then place icons and text inside rectangles sized by those
 * same numbers. One GraphicsPath and one StringFormat are cached per instance and released by
 * Dispose.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace DigitalRune.Windows.Docking
{
  /// <summary>
  /// Overrides the base renderer's colors, metrics and drawing hooks. Most metrics are thin virtual
  /// wrappers over the private constants below, so a derived renderer can change one gap without
  /// touching the drawing code.
  /// </summary>
  internal class DockPanelProfessionalRenderer : DockPanelRenderer
  {
    #region ----- Images -----

    /// <summary>
    /// These bitmaps are loaded from resources once for the type and shared by every instance.
    /// Dispose does not release them.
    /// </summary>
    private static readonly Bitmap _captionImageCloseEnabled = Resources.DockPane_Close;

    /// <summary>
    /// Uses the same resource as the enabled close image.
    /// </summary>
    private static readonly Bitmap _captionImageCloseDisabled = Resources.DockPane_Close;

    private static readonly Bitmap _captionImageUnpinned = Resources.DockPane_AutoHide;

    private static readonly Bitmap _captionImagePinned = Resources.DockPane_Dock;

    private static readonly Bitmap _captionImageOptions = Resources.DockPane_Option;

    private static readonly Bitmap _documentImageClose = Resources.DockPane_Close;

    private static readonly Bitmap _documentImageScrollLeftEnabled = Resources.DockPaneStrip_ScrollLeftEnabled;

    private static readonly Bitmap _documentImageScrollLeftDisabled = Resources.DockPaneStrip_ScrollLeftDisabled;

    private static readonly Bitmap _documentImageScrollRightEnabled = Resources.DockPaneStrip_ScrollRightEnabled;

    private static readonly Bitmap _documentImageScrollRightDisabled = Resources.DockPaneStrip_ScrollRightDisabled;

    /// <summary>
    /// Uses the same resource as _captionImageOptions.
    /// </summary>
    private static readonly Bitmap _documentImageWindowList = Resources.DockPane_Option;

    private static readonly Bitmap _documentImageWindowListOverflow = Resources.DockPane_OptionOverflow;

    #endregion


    /// <summary>
    /// Caption text stays on one line, is vertically centered, and is cut with a trailing ellipsis
    /// when the area is too narrow.
    /// </summary>
    private const TextFormatFlags _captionTextFormat = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
    /// <summary>
    /// Document tab text is centered both ways. PathEllipsis drops characters from the middle, so
    /// the end of a path-like title stays visible. PreserveGraphicsClipping keeps the text inside
    /// the current clip of the Graphics.
    /// </summary>
    private const TextFormatFlags _documentTextFormat = TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.PathEllipsis;
    /// <summary>
    /// Tool window tab text is left aligned because no horizontal flag is set. It stays on one
    /// line, ends with an ellipsis when too long and respects the Graphics clip.
    /// </summary>
    private const TextFormatFlags _toolWindowTextFormat = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;
    /// <summary>
    /// Set once by Dispose. After that, DefaultFont and DefaultFontBold return null.
    /// </summary>
    private bool _disposed = false;
    /// <summary>
    /// Read-only after construction. Every color drawn here comes from this table, except the
    /// SystemPens in DrawAutoHideWindowBorder and the foreColor passed to DrawButton.
    /// </summary>
    private readonly DockPanelProfessionalColorTable _colorTable;

    private const int _splitterWidth = 4;
    private const int _minPaneWidth = 24;

    /// <summary>
    /// _font caches the menu font. _boldFont is built from it and has to be rebuilt whenever _font
    /// changes; DefaultFontBold and OnUserPreferenceChanged handle that.
    /// </summary>
    private Font _font;
    private Font _boldFont;

    #region AutoHide Tab

    /// <summary>
    /// All auto-hide values are pixels. 16x16 is the minimum image size; GetAutoHideTabWidth and
    /// DrawAutoHideTab widen the image when the tab is taller.
    /// </summary>
    private const int _autoHideImageHeight = 16;
    private const int _autoHideImageWidth = 16;
    private const int _autoHideImageGapTop = 2;
    private const int _autoHideImageGapLeft = 2;
    private const int _autoHideImageGapRight = 1;
    private const int _autoHideImageGapBottom = 2;

    /// <summary>
    /// Zero horizontal text gaps make the text start right after the image's right gap.
    /// </summary>
    private const int _autoHideTextGapLeft = 0;
    private const int _autoHideTextGapRight = 0;
    private const int _autoHideTextGapTop = 2;
    private const int _autoHideTextGapBottom = 2;

    /// <summary>
    /// _autoHideTabGapBetween also serves as the corner diameter in GetAutoHideTabOutline, which
    /// reads the constant directly.
    /// </summary>
    private const int _autoHideTabGapTop = 2;
    private const int _autoHideTabGapLeft = 1;
    private const int _autoHideTabGapBetween = 6;

    /// <summary>
    /// One path per renderer. AutoHideTabGraphicsPath creates it lazily, every
    /// GetAutoHideTabOutline call resets and refills it, and Dispose releases it.
    /// </summary>
    private GraphicsPath _autoHideTabGraphicsPath;

    #endregion

    #region AutoHideStrip

    /// <summary>
    /// DrawAutoHideWindowBorder draws two one-pixel lines per side. For the Bottom and Right states
    /// it reads this constant directly to place the inner line.
    /// </summary>
    private const int _autoHideWindowBorder = 2;

    #endregion

    #region CaptionButton

    /// <summary>
    /// Pen width of the button border in DrawButtonBackground.
    /// </summary>
    private const int _buttonBorder = 1;

    #endregion

    #region DockPane

    private const int _dockPaneBorder = 1;

    #endregion

    #region DockPaneCaption

    /// <summary>
    /// The caption gaps shrink the text area on all four sides in DrawCaption. CaptionHeight adds
    /// them to the font height.
    /// </summary>
    private const int _captionTextGapTop = 3;
    private const int _captionTextGapBottom = 3;
    private const int _captionTextGapLeft = 3;
    private const int _captionTextGapRight = 3;

    private const int _captionButtonGapTop = 3;
    private const int _captionButtonGapBottom = 3;
    private const int _captionButtonGapBetween = 3;
    private const int _captionButtonGapLeft = 3;
    private const int _captionButtonGapRight = 3;

    #endregion

    #region DocumentZone

    private const int _documentZoneBorder = 1;

    /// <summary>
    /// Caps the measured text width in GetDocumentTabWidth. It is also the width of the proposed
    /// size passed to MeasureText.
    /// </summary>
    private const int _documentTabMaxWidth = 400;

    #endregion

    #region TabStrip

    // Tab Strip
    private const int _documentButtonGapTop = 3;
    /// <summary>
    /// DocumentStripHeight reads the top and bottom button gaps as constants, so overriding
    /// DocumentButtonGapTop or DocumentButtonGapBottom does not change the strip height.
    /// </summary>
    private const int _documentButtonGapBottom = 2;
    private const int _documentButtonGapBetween = 0;
    private const int _documentButtonGapRight = 2;

    private const int _documentTabGapTop = 3;
    private const int _documentTabGapLeft = 2;
    private const int _documentTabGapRight = 4;

    private const int _documentTextGapLeft = 2;
    private const int _documentTextGapRight = 3;
    private const int _documentTextGapTop = 3;
    private const int _documentTextGapBottom = 2;

    /// <summary>
    /// The negative right gap pulls the text 2 pixels back over the icon's 16-pixel slot. Icon plus
    /// gaps therefore take 6 + 16 - 2 = 20 pixels before the text gap.
    /// </summary>
    private const int _documentIconGapLeft = 6;
    private const int _documentIconGapRight = -2;
    private const int _documentIconHeight = 16;
    private const int _documentIconWidth = 16;

    /// <summary>
    /// Exposed through DocumentStripGapLeft and DocumentStripGapRight; no drawing code in this
    /// class reads them.
    /// </summary>
    private const int _documentStripGapLeft = 14;
    private const int _documentStripGapRight = 2;

    #endregion

    #region ToolWindowStrip

    /// <summary>
    /// ToolWindowStripGapTop is a band above the tabs. DrawToolWindowStrip paints that band, and
    /// DrawToolWindowTabBackground removes it from each tab's rectangle.
    /// </summary>
    private const int _toolWindowStripGapLeft = 0;
    private const int _toolWindowStripGapRight = 0;
    private const int _toolWindowStripGapTop = 2;
    private const int _toolWindowStripGapBottom = 0;

    private const int _toolWindowImageHeight = 16;
    private const int _toolWindowImageWidth = 16;
    private const int _toolWindowImageGapTop = 4;
    private const int _toolWindowImageGapBottom = 2;
    private const int _toolWindowImageGapLeft = 3;
    /// <summary>
    /// Negative gap: the tool window text starts one pixel inside the icon's width.
    /// </summary>
    private const int _toolWindowImageGapRight = -1;

    private const int _toolWindowTextGapRight = 0;
    private const int _toolWindowTextGapTop = 4;
    private const int _toolWindowTextGapBottom = 2;

    /// <summary>
    /// Top and bottom insets of the separator line that DrawToolWindowTabBackground draws for
    /// inactive tabs.
    /// </summary>
    private const int _toolWindowTabSeperatorGapTop = 3;
    private const int _toolWindowTabSeperatorGapBottom = 3;

    #endregion


    #region DockPanelProfessionalRenderer

    /// <summary>
    /// Uses a fresh default color table.
    /// </summary>
    public DockPanelProfessionalRenderer()
    {
      _colorTable = new DockPanelProfessionalColorTable();
    }


    /// <summary>
    /// Keeps the given table as is. A null table is not rejected here; any later read of a color
    /// from it throws NullReferenceException.
    /// </summary>
    public DockPanelProfessionalRenderer(DockPanelProfessionalColorTable colorTable)
    {
      _colorTable = colorTable;
    }


    /// <summary>
    /// The body runs only once because of _disposed. Fonts, the cached path and the string format
    /// are released only when disposing is true, but _disposed is set in both cases. base.Dispose
    /// sits in finally, so the base class still cleans up if releasing one of these objects throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        try
        {
          if (disposing)
          {
            if (_boldFont != null)
            {
              _boldFont.Dispose();
              _boldFont = null;
            }

            if (_font != null)
            {
              _font.Dispose();
              _font = null;
            }

            if (_autoHideTabGraphicsPath != null)
            {
              _autoHideTabGraphicsPath.Dispose();
              _autoHideTabGraphicsPath = null;
            }

            if (_autoHideStringFormat != null)
            {
              _autoHideStringFormat.Dispose();
              _autoHideStringFormat = null;
            }
          }

          _disposed = true;
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
    }

    #endregion



    #region Properties

    protected DockPanelProfessionalColorTable ColorTable
    {
      get { return _colorTable; }
    }


    public override Color Background
    {
      get { return ColorTable.DockPanel; }
    }


    public override Color DocumentStripButton
    {
      get { return ColorTable.ActiveDocumentText; }
    }


    public override Color ActiveCaptionText
    {
      get { return ColorTable.ActiveCaptionText; }
    }


    public override Color InactiveCaptionText
    {
      get { return ColorTable.InactiveCaptionText; }
    }

    public override Color DockOutline
    {
      get { return ColorTable.DockOutline; }
    }

    public override Color DockableFormBackColor
    {
      get { return ColorTable.DockableFormBackColor; }
    }

    public override Color SplitterOutline
    {
      get { return ColorTable.SplitterOutline; }
    }

    #region Fonts

    /// <summary>
    /// Returns null once disposed. The first MenuFont read is cached and kept until the user's
    /// settings change or disposal.
    /// </summary>
    protected virtual Font DefaultFont
    {
      get
      {
        if (_disposed)
          return null;

        if (_font == null)
          _font = SystemInformation.MenuFont;

        return _font;
      }
    }


    /// <summary>
    /// Builds the bold font lazily from DefaultFont. In this class DefaultFont returns _font itself
    /// once it is set, so the rebuild branch runs only when a derived DefaultFont returns a
    /// different object; the old bold font is disposed first. After OnUserPreferenceChanged both
    /// fields are null, and the first branch rebuilds from the new menu font.
    /// </summary>
    protected virtual Font DefaultFontBold
    {
      get
      {
        if (_disposed)
          return null;

        if (_boldFont == null)
        {
          // Storing the source font in _font records which font the bold copy came from, which the
          // comparison in the next branch needs.
          _font = DefaultFont;
          _boldFont = new Font(_font, FontStyle.Bold);
        }
        else if (_font != DefaultFont)
        {
          _boldFont.Dispose();

          _font = DefaultFont;
          _boldFont = new Font(_font, FontStyle.Bold);
        }

        return _boldFont;
      }
    }


    /// <summary>
    /// Auto-hide, caption, inactive document and tool window text all use DefaultFont. Only
    /// ActiveDocumentFont is bold.
    /// </summary>
    protected virtual Font AutoHideFont
    {
      get { return DefaultFont; }
    }


    protected virtual Font ActiveCaptionFont
    {
      get { return DefaultFont; }
    }


    protected virtual Font InactiveCaptionFont
    {
      get { return DefaultFont; }
    }


    protected virtual Font ActiveDocumentFont
    {
      get { return DefaultFontBold; }
    }


    protected virtual Font InactiveDocumentFont
    {
      get { return DefaultFont; }
    }


    protected virtual Font ActiveToolWindowFont
    {
      get { return DefaultFont; }
    }


    protected virtual Font InactiveToolWindowFont
    {
      get { return DefaultFont; }
    }

    #endregion


    /// <summary>
    /// The layout values below are virtual wrappers over the constants so a derived renderer can
    /// change them. Code that reads a constant directly ignores such overrides: the auto-hide
    /// outline, the auto-hide border and the button gaps in DocumentStripHeight.
    /// </summary>
    protected virtual int AutoHideImageHeight
    {
      get { return _autoHideImageHeight; }
    }


    protected virtual int AutoHideImageWidth
    {
      get { return _autoHideImageWidth; }
    }


    protected virtual int AutoHideImageGapTop
    {
      get { return _autoHideImageGapTop; }
    }


    protected virtual int AutoHideImageGapLeft
    {
      get { return _autoHideImageGapLeft; }
    }


    protected virtual int AutoHideImageGapRight
    {
      get { return _autoHideImageGapRight; }
    }


    protected virtual int AutoHideImageGapBottom
    {
      get { return _autoHideImageGapBottom; }
    }


    protected virtual int AutoHideTextGapLeft
    {
      get { return _autoHideTextGapLeft; }
    }


    protected virtual int AutoHideTextGapRight
    {
      get { return _autoHideTextGapRight; }
    }


    protected virtual int AutoHideTextGapTop
    {
      get { return _autoHideTextGapTop; }
    }


    protected virtual int AutoHideTextGapBottom
    {
      get { return _autoHideTextGapBottom; }
    }



    /// <summary>
    /// Created on first use of AutoHideStringFormat and released in Dispose.
    /// </summary>
    StringFormat _autoHideStringFormat;
    /// <summary>
    /// Text is left aligned, vertically centered and never wrapped. NoClip lets glyphs extend past
    /// the layout rectangle, and EllipsisWord trims at a word boundary when the text does not fit.
    /// </summary>
    protected virtual StringFormat AutoHideStringFormat
    {
      get
      {
        if (_autoHideStringFormat == null)
        {
          _autoHideStringFormat = new StringFormat();
          _autoHideStringFormat.Alignment = StringAlignment.Near;
          _autoHideStringFormat.LineAlignment = StringAlignment.Center;
          _autoHideStringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
          _autoHideStringFormat.Trimming = StringTrimming.EllipsisWord;
        }

        return _autoHideStringFormat;
      }
    }

    /// <summary>
    /// The strip height is the taller of text and image, plus the tab's top gap. With a 13-pixel
    /// font: text 2 + 13 + 2 = 17, image 2 + 16 + 2 = 20, so the strip is 20 + 2 = 22 pixels high.
    /// </summary>
    public override int AutoHideStripHeight
    {
      get
      {
        int textHeight = AutoHideTextGapTop + AutoHideFont.Height + AutoHideTextGapBottom;
        int imageHeight = AutoHideImageGapTop + AutoHideImageHeight + AutoHideImageGapBottom;

        return Math.Max(textHeight, imageHeight) + AutoHideTabGapTop;
      }
    }


    public override int AutoHideTabGapBetween
    {
      get { return _autoHideTabGapBetween; }
    }


    public override int AutoHideTabGapLeft
    {
      get { return _autoHideTabGapLeft; }
    }


    public override int AutoHideTabGapTop
    {
      get { return _autoHideTabGapTop; }
    }


    /// <summary>
    /// Lazily creates the shared path. GetAutoHideTabOutline resets it before each use.
    /// </summary>
    private GraphicsPath AutoHideTabGraphicsPath
    {
      get
      {
        if (_autoHideTabGraphicsPath == null)
          _autoHideTabGraphicsPath = new GraphicsPath();

        return _autoHideTabGraphicsPath;
      }
    }


    public override int AutoHideWindowBorder
    {
      get { return _autoHideWindowBorder; }
    }


    protected virtual int ButtonBorder
    {
      get { return _buttonBorder; }
    }


    protected virtual int CaptionTextGapTop
    {
      get { return _captionTextGapTop; }
    }


    protected virtual int CaptionTextGapBottom
    {
      get { return _captionTextGapBottom; }
    }


    protected virtual int CaptionTextGapLeft
    {
      get { return _captionTextGapLeft; }
    }


    protected virtual int CaptionTextGapRight
    {
      get { return _captionTextGapRight; }
    }


    public override int CaptionButtonGapTop
    {
      get { return _captionButtonGapTop; }
    }


    public override int CaptionButtonGapBottom
    {
      get { return _captionButtonGapBottom; }
    }


    public override int CaptionButtonGapBetween
    {
      get { return _captionButtonGapBetween; }
    }


    public override int CaptionButtonGapLeft
    {
      get { return _captionButtonGapLeft; }
    }


    public override int CaptionButtonGapRight
    {
      get { return _captionButtonGapRight; }
    }


    protected virtual TextFormatFlags CaptionTextFormat
    {
      get { return _captionTextFormat; }
    }


    public override Bitmap CaptionImageOptions
    {
      get { return _captionImageOptions; }
    }

    public override Bitmap CaptionImageUnpinned
    {
      get { return _captionImageUnpinned; }
    }

    public override Bitmap CaptionImagePinned
    {
      get { return _captionImagePinned; }
    }

    public override Bitmap CaptionImageCloseEnabled
    {
      get { return _captionImageCloseEnabled; }
    }

    public override Bitmap CaptionImageCloseDisabled
    {
      get { return _captionImageCloseDisabled; }
    }

    /// <summary>
    /// With a 13-pixel font the text needs 13 + 3 + 3 = 19 pixels. A 16-pixel-high close image
    /// needs 16 + 3 + 3 = 22, so the caption is 22 pixels high.
    /// </summary>
    public override int CaptionHeight
    {
      get
      {
        int textHeight = ActiveCaptionFont.Height + CaptionTextGapTop + CaptionTextGapBottom;
        int buttonHeight = CaptionImageCloseEnabled.Height + CaptionButtonGapTop + CaptionButtonGapBottom;

        return Math.Max(textHeight, buttonHeight);
      }
    }


    public override int DockPaneBorder
    {
      get { return _dockPaneBorder; }
    }


    public override int DocumentStripGapLeft
    {
      get { return _documentStripGapLeft; }
    }


    public override int DocumentStripGapRight
    {
      get { return _documentStripGapRight; }
    }


    public override int DocumentTabMaxWidth
    {
      get { return _documentTabMaxWidth; }
    }


    public override int DocumentTabGapTop
    {
      get { return _documentTabGapTop; }
    }


    public override int DocumentTabGapLeft
    {
      get { return _documentTabGapLeft; }
    }


    public override int DocumentTabGapRight
    {
      get { return _documentTabGapRight; }
    }


    public override int DocumentButtonGapTop
    {
      get { return _documentButtonGapTop; }
    }


    public override int DocumentButtonGapBottom
    {
      get { return _documentButtonGapBottom; }
    }


    public override int DocumentButtonGapBetween
    {
      get { return _documentButtonGapBetween; }
    }


    public override int DocumentButtonGapRight
    {
      get { return _documentButtonGapRight; }
    }


    public override Bitmap DocumentImageCloseEnabled
    {
      get { return _documentImageClose; }
    }

    public override Bitmap DocumentImageCloseDisabled
    {
      get { return _documentImageClose; }
    }

    public override Bitmap DocumentImageScrollLeftEnabled
    {
      get { return _documentImageScrollLeftEnabled; }
    }

    public override Bitmap DocumentImageScrollLeftDisabled
    {
      get { return _documentImageScrollLeftDisabled; }
    }

    public override Bitmap DocumentImageScrollRightEnabled
    {
      get { return _documentImageScrollRightEnabled; }
    }

    public override Bitmap DocumentImageScrollRightDisabled
    {
      get { return _documentImageScrollRightDisabled; }
    }

    public override Bitmap DocumentImageWindowList
    {
      get { return _documentImageWindowList; }
    }

    public override Bitmap DocumentImageWindowListOverflow
    {
      get { return _documentImageWindowListOverflow; }
    }


    protected virtual TextFormatFlags DocumentTextFormat
    {
      get { return _documentTextFormat; }
    }


    protected virtual int DocumentTextGapLeft
    {
      get { return _documentTextGapLeft; }
    }


    protected virtual int DocumentTextGapRight
    {
      get { return _documentTextGapRight; }
    }


    protected virtual int DocumentTextGapTop
    {
      get { return _documentTextGapTop; }
    }


    protected virtual int DocumentTextGapBottom
    {
      get { return _documentTextGapBottom; }
    }


    protected virtual int DocumentIconGapLeft
    {
      get { return _documentIconGapLeft; }
    }


    protected virtual int DocumentIconGapRight
    {
      get { return _documentIconGapRight; }
    }


    protected virtual int DocumentIconHeight
    {
      get { return _documentIconHeight; }
    }


    protected virtual int DocumentIconWidth
    {
      get { return _documentIconWidth; }
    }


    /// <summary>
    /// The active (bold) font sets the text height, and the tab's top gap is added to it. With a
    /// 13-pixel font: 13 + 3 + 2 + 3 = 21. A 16-pixel close image also gives 16 + 3 + 2 = 21.
    /// </summary>
    public override int DocumentStripHeight
    {
      get
      {
        int textHeight = ActiveDocumentFont.Height + DocumentTextGapTop + DocumentTextGapBottom + DocumentTabGapTop;
        int buttonHeight = DocumentImageCloseEnabled.Height + _documentButtonGapTop + _documentButtonGapBottom;

        return Math.Max(textHeight, buttonHeight);
      }
    }


    public override int DocumentZoneBorder
    {
      get { return _documentZoneBorder; }
    }


    public override int MinPaneWidth
    {
      get { return _minPaneWidth; }
    }


    public override int SplitterWidth
    {
      get { return _splitterWidth; }
    }


    public override int ToolWindowStripGapLeft
    {
      get { return _toolWindowStripGapLeft; }
    }


    public override int ToolWindowStripGapRight
    {
      get { return _toolWindowStripGapRight; }
    }


    protected virtual int ToolWindowStripGapTop
    {
      get { return _toolWindowStripGapTop; }
    }


    protected virtual int ToolWindowStripGapBottom
    {
      get { return _toolWindowStripGapBottom; }
    }


    protected virtual int ToolWindowImageHeight
    {
      get { return _toolWindowImageHeight; }
    }


    protected virtual int ToolWindowImageWidth
    {
      get { return _toolWindowImageWidth; }
    }


    protected virtual int ToolWindowImageGapTop
    {
      get { return _toolWindowImageGapTop; }
    }


    protected virtual int ToolWindowImageGapBottom
    {
      get { return _toolWindowImageGapBottom; }
    }


    protected virtual int ToolWindowImageGapLeft
    {
      get { return _toolWindowImageGapLeft; }
    }


    protected virtual int ToolWindowImageGapRight
    {
      get { return _toolWindowImageGapRight; }
    }


    protected virtual int ToolWindowTextGapRight
    {
      get { return _toolWindowTextGapRight; }
    }


    protected virtual int ToolWindowTextGapBottom
    {
      get { return _toolWindowTextGapBottom; }
    }


    protected virtual int ToolWindowTextGapTop
    {
      get { return _toolWindowTextGapTop; }
    }


    /// <summary>
    /// Private and static, unlike the other metrics, so derived renderers cannot change the
    /// separator insets.
    /// </summary>
    private static int ToolWindowTabSeperatorGapTop
    {
      get { return _toolWindowTabSeperatorGapTop; }
    }


    private static int ToolWindowTabSeperatorGapBottom
    {
      get { return _toolWindowTabSeperatorGapBottom; }
    }


    protected virtual TextFormatFlags ToolWindowTextFormat
    {
      get { return _toolWindowTextFormat; }
    }


    /// <summary>
    /// With a 13-pixel font: text 13 + 4 + 2 = 19, image 16 + 4 + 2 = 22. The larger value, 22,
    /// plus the strip gaps 2 + 0 gives 24.
    /// </summary>
    public override int ToolWindowStripHeight
    {
      get
      {
        int textHeight = ActiveToolWindowFont.Height + ToolWindowTextGapTop + ToolWindowTextGapBottom;
        int imageHeight = ToolWindowImageHeight + ToolWindowImageGapTop + ToolWindowImageGapBottom;

        return Math.Max(textHeight, imageHeight) + ToolWindowStripGapTop + ToolWindowStripGapBottom;
      }
    }

    #endregion



    #region Methods

    /// <summary>
    /// Drops the bold font and the cached menu font so the next reads build new ones from the new
    /// settings. The base handler runs afterwards.
    /// </summary>
    protected override void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
    {
      if (_boldFont != null)
      {
        _boldFont.Dispose();
        _boldFont = null;
      }

      _font = null;

      // The caches are cleared before the base handler runs, so any font read it triggers already
      // sees the new settings.
      base.OnUserPreferenceChanged(sender, e);
    }


    /// <summary>
    /// Fills with ApplicationWorkspace, not the DockPanel color that Background reports. The brush
    /// is disposed right after the fill.
    /// </summary>
    public override void DrawDockPanelBackground(Graphics graphics, Rectangle rectangle)
    {
      Brush brush = new SolidBrush(ColorTable.ApplicationWorkspace);
      graphics.FillRectangle(brush, rectangle);
      brush.Dispose();
    }


    /// <summary>
    /// Paints a child control as a slice of one horizontal gradient spread across the whole client
    /// area of the main window. The child's origin is mapped into main-window client coordinates,
    /// and the brush is shifted left by that X. A child 200 pixels from the left edge therefore
    /// shows the gradient from 200 onwards. Only X is shifted because the gradient varies only
    /// horizontally.
    /// </summary>
    public override void DrawWindowBackground(Graphics graphics, Control child, Form mainWindow)
    {
      // Without a main window there is no extent for the gradient.
      if (mainWindow == null)
        return;

      // A LinearGradientBrush cannot be built over an empty rectangle.
      if (mainWindow.ClientRectangle.Width <= 0 || mainWindow.ClientRectangle.Height <= 0)
        return;

      using (LinearGradientBrush brush = new LinearGradientBrush(
        mainWindow.ClientRectangle,
        ColorTable.DockPanelGradientBegin,
        ColorTable.DockPanelGradientEnd,
        LinearGradientMode.Horizontal))
      {
        Point point = new Point(0, 0);
        point = child.PointToScreen(point);
        point = mainWindow.PointToClient(point);

        brush.TranslateTransform(-point.X, 0);
        graphics.FillRectangle(brush, child.ClientRectangle);
      }
    }


    /// <summary>
    /// Builds an auto-hide tab outline with two rounded corners. With roundedGap 6, each corner is
    /// a 90-degree arc in a 6x6 box, so the straight edges stop 3 pixels short of the corner.
    /// upCorner true rounds the top corners and leaves the bottom side open; false rounds the
    /// bottom corners and leaves the top open. DrawPath does not draw the open side, while FillPath
    /// closes the figure for filling. The result is the shared cached path, so the caller must
    /// finish with it before the next call.
    /// </summary>
    private GraphicsPath GetAutoHideTabOutline(Rectangle rect, bool upCorner)
    {
      GraphicsPath path = AutoHideTabGraphicsPath;
      path.Reset();
      int roundedGap = _autoHideTabGapBetween; // 6

      if (upCorner)
      {
        path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + roundedGap / 2);
        path.AddArc(new Rectangle(rect.Left, rect.Top, roundedGap, roundedGap), 180F, 90F);
        path.AddLine(rect.Left + roundedGap / 2, rect.Top, rect.Right - roundedGap / 2, rect.Top);
        path.AddArc(new Rectangle(rect.Right - roundedGap, rect.Top, roundedGap, roundedGap), -90F, 90F);
        path.AddLine(rect.Right, rect.Top + roundedGap / 2, rect.Right, rect.Bottom);
      }
      else
      {
        path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom - roundedGap / 2);
        path.AddArc(new Rectangle(rect.Right - roundedGap, rect.Bottom - roundedGap, roundedGap, roundedGap), 0, 90F);
        path.AddLine(rect.Right - roundedGap / 2, rect.Bottom, rect.Left + roundedGap / 2, rect.Bottom);
        path.AddArc(new Rectangle(rect.Left, rect.Bottom - roundedGap, roundedGap, roundedGap), 90F, 90F);
        path.AddLine(rect.Left, rect.Bottom - roundedGap / 2, rect.Left, rect.Top);
      }

      return path;
    }


    public override int GetAutoHideTabWidth(Rectangle tabStripRectangle, string text)
    {
      // The image area is the strip height minus the tab top gap and both image gaps. A 28-pixel
      // strip gives 28 - 2 - 2 - 2 = 22.
      int verticalImageHeight = tabStripRectangle.Height - AutoHideTabGapTop - AutoHideImageGapTop - AutoHideImageGapBottom;

      int autoHideImageWidth = AutoHideImageWidth;
      // The width scales with the height in integer math, and the division truncates: 16 * 22 / 16
      // = 22.
      if (verticalImageHeight > AutoHideImageHeight)
        autoHideImageWidth = AutoHideImageWidth * verticalImageHeight / AutoHideImageHeight;

      int textWidth = TextRenderer.MeasureText(text, AutoHideFont).Width;

      // Adds the gaps, image width and measured text width. With 50 pixels of text and the
      // 22-pixel image: 2 + 22 + 1 + 0 + 50 + 0 = 75.
      return AutoHideImageGapLeft + autoHideImageWidth + AutoHideImageGapRight + AutoHideTextGapLeft + textWidth + AutoHideTextGapRight;
    }


    /// <summary>
    /// Paints one auto-hide tab: first the rounded background, then the image, then the text to its
    /// right. DrawImage stretches the bitmap into rectImage. In a 30-pixel-high tab the available
    /// height is 26, so a 16x16 bitmap is drawn 26x26.
    /// </summary>
    public override void DrawAutoHideTab(
      Graphics graphics,
      Rectangle rectangle,
      Image image,
      string text,
      bool topDown)
    {
      DrawAutoHideTabBackground(graphics, rectangle, topDown);

      Rectangle rectImage = rectangle;
      rectImage.X += AutoHideImageGapLeft;
      rectImage.Y += AutoHideImageGapTop;

      // The image width grows with the available height as in GetAutoHideTabWidth: an available
      // height of 24 gives 24.
      int verticalImageHeight = rectangle.Height - AutoHideImageGapTop - AutoHideImageGapBottom;
      int autoHideImageWidth = AutoHideImageWidth;

      if (verticalImageHeight > AutoHideImageHeight)
      {
        autoHideImageWidth = AutoHideImageWidth * verticalImageHeight / AutoHideImageHeight;
      }

      rectImage.Height = verticalImageHeight;
      rectImage.Width = autoHideImageWidth;

      graphics.DrawImage(image, rectImage);

      Rectangle rectText = rectangle;
      // leftGap matches the part of GetAutoHideTabWidth's sum before the text width. For the
      // 30-pixel tab above it is 2 + 26 + 1 + 0 = 29.
      int leftGap = AutoHideImageGapLeft + autoHideImageWidth + AutoHideImageGapRight + AutoHideTextGapLeft;

      rectText.X += leftGap;

      // A new brush is made per call and disposed right after DrawString.
      Brush brush = new SolidBrush(ColorTable.AutoHideTabText);
      graphics.DrawString(text, AutoHideFont, brush, rectText, AutoHideStringFormat);
      brush.Dispose();
    }


    /// <summary>
    /// topDown swaps the gradient ends and the rounded side. A topDown tab starts with GradientEnd
    /// at the top and has rounded bottom corners, because upCorner is false. Empty rectangles are
    /// skipped because a LinearGradientBrush cannot be built over them.
    /// </summary>
    protected virtual void DrawAutoHideTabBackground(Graphics graphics, Rectangle rectangle, bool topDown)
    {
      if (rectangle.Width <= 0 || rectangle.Height <= 0)
        return;

      Color gradientBegin = topDown ? ColorTable.AutoHideTabGradientEnd : ColorTable.AutoHideTabGradientBegin;
      Color gradientEnd = topDown ? ColorTable.AutoHideTabGradientBegin : ColorTable.AutoHideTabGradientEnd;

      GraphicsPath path = GetAutoHideTabOutline(rectangle, !topDown);

      Brush brushBack = new LinearGradientBrush(rectangle, gradientBegin, gradientEnd, LinearGradientMode.Vertical);
      graphics.FillPath(brushBack, path);
      brushBack.Dispose();

      Pen penBorder = new Pen(ColorTable.AutoHideTabBorder);
      graphics.DrawPath(penBorder, path);
      penBorder.Dispose();
    }


    /// <summary>
    /// Draws two one-pixel lines along one edge, chosen by state. Bottom and Right put them on the
    /// top and left edges in Control and ControlLightLight. Top and Left put them on the bottom and
    /// right edges in ControlDark and ControlDarkDark. Any other state draws nothing.
    /// </summary>
    public override void DrawAutoHideWindowBorder(Graphics graphics, Rectangle rectangle, AutoHideWindowState state)
    {
      switch (state)
      {
        case AutoHideWindowState.Bottom:
          graphics.DrawLine(SystemPens.Control, 0, 0, rectangle.Right, 0);
          graphics.DrawLine(SystemPens.ControlLightLight, 0, _autoHideWindowBorder - 1, rectangle.Right, _autoHideWindowBorder - 1);
          break;

        case AutoHideWindowState.Right:
          graphics.DrawLine(SystemPens.Control, 0, 0, 0, rectangle.Bottom);
          graphics.DrawLine(SystemPens.ControlLightLight, _autoHideWindowBorder - 1, 0, _autoHideWindowBorder - 1, rectangle.Bottom);
          break;

        case AutoHideWindowState.Top:
          graphics.DrawLine(SystemPens.ControlDark, 0, rectangle.Height - 2, rectangle.Right, rectangle.Height - 2);
          graphics.DrawLine(SystemPens.ControlDarkDark, 0, rectangle.Height - 1, rectangle.Right, rectangle.Height - 1);
          break;

        case AutoHideWindowState.Left:
          graphics.DrawLine(SystemPens.ControlDark, rectangle.Width - 2, 0, rectangle.Width - 2, rectangle.Bottom);
          graphics.DrawLine(SystemPens.ControlDarkDark, rectangle.Width - 1, 0, rectangle.Width - 1, rectangle.Bottom);
          break;
      }
    }


    /// <summary>
    /// Draws the state background first, then the recolored image over it.
    /// </summary>
    public override void DrawButton(Graphics graphics,
      Rectangle rectangle,
      DockPanelButtonState state,
      Bitmap image,
      Color foreColor,
      Color backColor)
    {
      DrawButtonBackground(graphics, rectangle, state, foreColor);
      DrawButtonImage(graphics, rectangle, state, image, foreColor);
    }


    /// <summary>
    /// Hidden and Normal draw no background. Hot and Pressed are filled; any other state gets only
    /// the border. The border is Width-1 by Height-1 because DrawRectangle paints one pixel past
    /// the given size.
    /// </summary>
    private void DrawButtonBackground(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Color foreColor)
    {
      if (state == DockPanelButtonState.Hidden || state == DockPanelButtonState.Normal)
        return;

      Color borderColor = (state == DockPanelButtonState.Pressed) ? ColorTable.ButtonPressedBorder : ColorTable.ButtonSelectedHighlightBorder;
      if (state == DockPanelButtonState.Hot || state == DockPanelButtonState.Pressed)
      {
        Color backgroundColor = (state == DockPanelButtonState.Pressed) ? ColorTable.ButtonPressed : ColorTable.ButtonSelectedHighlight;
        Brush brush = new SolidBrush(backgroundColor);
        graphics.FillRectangle(brush, rectangle);
        brush.Dispose();
      }

      Pen pen = new Pen(borderColor, ButtonBorder);
      graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
      pen.Dispose();
    }


    /// <summary>
    /// Recolors the glyph. Pure black pixels become foreColor, and whatever color the top-left
    /// pixel has becomes transparent, so that pixel acts as the background key for the whole
    /// bitmap. The three points are the destination's upper-left, upper-right and lower-left
    /// corners. The image is stretched to rectangle's width and height, with its corner at (0,0) of
    /// the Graphics.
    /// </summary>
    private void DrawButtonImage(Graphics graphics, Rectangle rectangle, DockPanelButtonState state, Bitmap image, Color foreColor)
    {
      // A button without an image shows only its background.
      if (image == null)
        return;

      // Specify a color mapping for the buttons
      ImageAttributes attrib = new ImageAttributes();
      ColorMap[] map = new ColorMap[2];
      map[0] = new ColorMap();
      map[0].OldColor = Color.FromArgb(0, 0, 0);
      map[0].NewColor = foreColor;
      map[1] = new ColorMap();
      map[1].OldColor = image.GetPixel(0, 0);
      map[1].NewColor = Color.Transparent;
      attrib.SetRemapTable(map);

      // Convert the buttons image to use the appropriate foreground color
      Rectangle rectImage = new Rectangle(0, 0, image.Width, image.Height);

      Point[] points = new Point[3];
      points[0].X = 0;
      points[0].Y = 0;
      points[1].X = points[0].X + rectangle.Width;
      points[1].Y = points[0].Y;
      points[2].X = points[0].X;
      points[2].Y = points[1].Y + rectangle.Height;

      graphics.DrawImage(image, points, rectImage, GraphicsUnit.Pixel, attrib);
      attrib.Dispose();
    }


    /// <summary>
    /// The caption border has top, left and right lines but no bottom line. The background
    /// rectangle is then inset one pixel on those three sides only: width shrinks by two and height
    /// by one, so the fill does not cover the border. The text area is shrunk by the caption gaps;
    /// a 100x22 area becomes 94x16, starting 3 pixels in from the left and top.
    /// </summary>
    public override void DrawCaption(Graphics graphics, Rectangle rectangle, Rectangle textArea, string text, bool isActive)
    {
      // Caption border
      using (Pen pen = new Pen(ColorTable.DockPanelBorder))
      {
        int left = rectangle.X;
        int top = rectangle.Y;
        // right and bottom are the last pixels inside the rectangle, hence the minus one.
        int right = rectangle.X + rectangle.Width - 1;
        int bottom = rectangle.Y + rectangle.Height - 1;

        graphics.DrawLine(pen, left, top, right, top);
        graphics.DrawLine(pen, left, top, left, bottom);
        graphics.DrawLine(pen, right, top, right, bottom);
      }


      rectangle.X += 1;
      rectangle.Y += 1;
      rectangle.Width -= 2;
      rectangle.Height -= 1;
      DrawCaptionBackground(graphics, rectangle, isActive);


      textArea.X += CaptionTextGapLeft;
      textArea.Width -= CaptionTextGapLeft + CaptionTextGapRight;
      textArea.Y += CaptionTextGapTop;
      textArea.Height -= CaptionTextGapTop + CaptionTextGapBottom;

      Color textColor = isActive ? ColorTable.ActiveCaptionText : ColorTable.InactiveCaptionText;
      var textFont = isActive ? ActiveCaptionFont : InactiveCaptionFont;

      TextRenderer.DrawText(graphics, text, textFont, textArea, textColor, CaptionTextFormat);
    }


    /// <summary>
    /// Active captions use a vertical gradient only when visual styles are on, and a solid
    /// ActiveCaption otherwise. Inactive captions are always solid.
    /// </summary>
    protected virtual void DrawCaptionBackground(Graphics graphics, Rectangle rectangle, bool isActive)
    {
      if (rectangle.Width <= 0 || rectangle.Height <= 0)
        return;

      if (isActive)
      {
        if (Application.RenderWithVisualStyles)
        {
          using (LinearGradientBrush brush = new LinearGradientBrush(
            rectangle,
            ColorTable.ActiveCaptionGradientBegin,
            ColorTable.ActiveCaptionGradientEnd,
            LinearGradientMode.Vertical))
          {
            // Factor 0.5 at position 0 starts the gradient halfway between Begin and End, and it
            // reaches End at the bottom. The top never shows the pure Begin color.
            Blend blend = new Blend(2);

            blend.Factors = new float[]{.5F, 1.0F};
            blend.Positions = new float[]{0.0F, 1.0F};
            brush.Blend = blend;

            graphics.FillRectangle(brush, rectangle);
          }
        }
        else
        {
          using (Brush brush = new SolidBrush(ColorTable.ActiveCaption))
          {
            graphics.FillRectangle(brush, rectangle);
          }
        }
      }
      else
      {
        using (Brush brush = new SolidBrush(ColorTable.InactiveCaption))
        {
          graphics.FillRectangle(brush, rectangle);
        }
      }
    }


    /// <summary>
    /// vertical true draws a horizontal line along the bottom pixel row. false draws a vertical
    /// line along the rightmost pixel column.
    /// </summary>
    public override void DrawDocumentSplitter(Graphics graphics, Rectangle rectangle, bool vertical)
    {
      if (vertical)
      {
        using (Pen penFrame = new Pen(ColorTable.DockPanelBorder))
        {
          graphics.DrawLine(penFrame, rectangle.Left, rectangle.Bottom - 1, rectangle.Right, rectangle.Bottom - 1);
        }
      }
      else
      {
        using (Pen penFrame = new Pen(ColorTable.DockPanelBorder))
        {
          graphics.DrawLine(penFrame, rectangle.Right - 1, rectangle.Top, rectangle.Right - 1, rectangle.Bottom);
        }
      }
    }


    /// <summary>
    /// DrawRectangle with the full size covers Width + 1 by Height + 1 pixels, so the right and
    /// bottom lines fall just outside rectangle. DrawDocumentZoneBorder subtracts one from each
    /// size to stay inside.
    /// </summary>
    public override void DrawDockPaneBorder(Graphics graphics, Rectangle rectangle)
    {
      using (Pen pen = new Pen(ColorTable.DockPanelBorder))
      {
        graphics.DrawRectangle(pen, rectangle);
      }
    }


    public override void DrawDocumentZoneBorder(Graphics graphics, Rectangle rectangle)
    {
      using (Pen pen = new Pen(ColorTable.DockPanelBorder))
      {
        graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
      }
    }


    /// <summary>
    /// Measures with the bold font even for inactive tabs, so the width also fits the text when
    /// drawn in ActiveDocumentFont, which is the same bold font in this class. The width is capped
    /// at DocumentTabMaxWidth. With 120 pixels of text and an icon the tab is 6 + 16 - 2 + 2 + 120
    /// + 3 = 145 wide; without an icon it is 2 + 120 + 3 = 125.
    /// </summary>
    public override int GetDocumentTabWidth(string text, int tabHeight, bool showIcon)
    {
      var textSize = TextRenderer.MeasureText(text, DefaultFontBold, new Size(DocumentTabMaxWidth, tabHeight), DocumentTextFormat);
      textSize.Width = Math.Min(textSize.Width, DocumentTabMaxWidth);

      if (showIcon)
        return DocumentIconGapLeft + DocumentIconWidth + DocumentIconGapRight + DocumentTextGapLeft + textSize.Width + DocumentTextGapRight;

      return DocumentTextGapLeft + textSize.Width + DocumentTextGapRight;
    }


    /// <summary>
    /// Fills the strip and draws one line along its bottom pixel row in the active document border
    /// color. The brush and pen are created and disposed on each call.
    /// </summary>
    public override void DrawDocumentTabStrip(Graphics graphics, Rectangle rectangle)
    {
      Brush brush = new SolidBrush(ColorTable.DocumentStrip);
      graphics.FillRectangle(brush, rectangle);
      brush.Dispose();

      Pen penFrame = new Pen(ColorTable.ActiveDocumentBorder);
      graphics.DrawLine(penFrame, rectangle.Left, rectangle.Bottom - 1, rectangle.Right, rectangle.Bottom - 1);
      penFrame.Dispose();
    }


    /// <summary>
    /// rectTab is the text area. With an icon it starts 6 + 16 - 2 + 2 = 22 pixels in and loses 22
    /// + 3 = 25 pixels of width. Without an icon it starts 2 pixels in and loses only the 3-pixel
    /// right gap. The background always uses the full rectangle. Text color depends on isActiveTab
    /// alone, but the bold font is used only for the active tab of the active pane.
    /// </summary>
    public override void DrawDocumentTab(Graphics graphics, Rectangle rectangle, Icon icon, string text, bool isActiveTab, bool isActivePane)
    {
      Rectangle rectTab = rectangle;

      if (icon != null)
      {
        var leftGap = DocumentIconGapLeft + DocumentIconWidth + DocumentIconGapRight + DocumentTextGapLeft;
        var rightGap = DocumentTextGapRight;

        rectTab.X += leftGap;
        rectTab.Width -= leftGap + rightGap;
      }
      else
      {
        rectTab.X += DocumentTextGapLeft;
        rectTab.Width -= DocumentTextGapRight;
      }


      DrawDocumentTabBackground(graphics, rectangle, isActiveTab, isActivePane);

      if (icon != null)
      {
        // The icon is centered vertically; in a 20-pixel tab it sits 2 pixels below the top.
        Rectangle rectIcon = new Rectangle(rectangle.X + DocumentIconGapLeft, rectangle.Y + (rectangle.Height - DocumentIconHeight) / 2, DocumentIconWidth, DocumentIconHeight);
        graphics.DrawIcon(icon, rectIcon);
      }

      Color textColor = isActiveTab ? ColorTable.ActiveDocumentText : ColorTable.InactiveDocumentText;
      Font textFont = isActiveTab && isActivePane ? ActiveDocumentFont : InactiveDocumentFont;

      TextRenderer.DrawText(graphics, text, textFont, rectTab, textColor, DocumentTextFormat);
    }


    /// <summary>
    /// The six points trace a tab whose left edge slants down and left past rectangle.X by Height -
    /// 6 pixels, and whose top-right corner is cut by 2 pixels. For X=100, Y=0 and a size of 80x20,
    /// the active tab runs (86,20), (104,2), (108,0), (178,0), (180,2), (180,20). DrawLines leaves
    /// the bottom open.
    /// </summary>
    protected virtual void DrawDocumentTabBackground(Graphics graphics, Rectangle rectangle, bool isActiveTab, bool isActivePane)
    {
      if (rectangle.Width <= 0 || rectangle.Height <= 0)
        return;

      if (isActiveTab)
      {
        Point[] pts = new Point[6] {
          new Point(rectangle.X - rectangle.Height + 6, rectangle.Y + rectangle.Height),
          new Point(rectangle.X + 4, rectangle.Y + 2),
          new Point(rectangle.X + 8, rectangle.Y),
          new Point(rectangle.X + rectangle.Width - 2, rectangle.Y),
          new Point(rectangle.X + rectangle.Width, rectangle.Y + 2),
          new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height) };

        Brush brush = new SolidBrush(ColorTable.ActiveDocument);
        graphics.FillPolygon(brush, pts);
        brush.Dispose();

        Pen penFrame = new Pen(ColorTable.ActiveDocumentBorder);
        graphics.DrawLines(penFrame, pts);
        penFrame.Dispose();
      }
      else
      {
        // Inactive tabs end one pixel higher at both bottom corners, (87,19) and (180,19) in the
        // example, and are filled with a vertical gradient.
        Point[] pts = new Point[6] {
          new Point(rectangle.X - rectangle.Height + 7, rectangle.Y + rectangle.Height - 1),
          new Point(rectangle.X + 4, rectangle.Y + 2),
          new Point(rectangle.X + 8, rectangle.Y),
          new Point(rectangle.X + rectangle.Width - 2, rectangle.Y),
          new Point(rectangle.X + rectangle.Width, rectangle.Y + 2),
          new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height - 1) };

        Brush brush = new LinearGradientBrush(rectangle,
                                              ColorTable.InactiveDocumentGradientBegin,
                                              ColorTable.InactiveDocumentGradientEnd,
                                              LinearGradientMode.Vertical);
        graphics.FillPolygon(brush, pts);
        brush.Dispose();

        // The outline's start moves one pixel right and one up, and its end moves up one, giving
        // (88,18) and (180,18). The border line stops above the fill's bottom row.
        pts[0].X += 1;
        pts[0].Y -= 1;
        pts[5].Y -= 1;

        Pen penFrame = new Pen(ColorTable.InactiveDocumentBorder);
        graphics.DrawLines(penFrame, pts);
        penFrame.Dispose();
      }
    }


    /// <summary>
    /// Measured with the active font. The width is 3 + 16 - 1, plus the text, plus 0, so 40 pixels
    /// of text give a 58-pixel tab.
    /// </summary>
    public override int GetToolWindowTabWidth(string text)
    {
      var textSize = TextRenderer.MeasureText(text, ActiveToolWindowFont);

      return ToolWindowImageGapLeft + ToolWindowImageWidth + ToolWindowImageGapRight + textSize.Width + ToolWindowTextGapRight;
    }


    /// <summary>
    /// Paints only the ToolWindowStripGapTop band, 2 pixels at the top, and a border line just
    /// below it at Top + 2. The rest of the strip is left for the tabs.
    /// </summary>
    public override void DrawToolWindowStrip(Graphics graphics, Rectangle rectangle)
    {
      using (Brush brush = new SolidBrush(ColorTable.ActiveToolTabGradientBegin))
        graphics.FillRectangle(brush, rectangle.Left, rectangle.Top, rectangle.Width, ToolWindowStripGapTop);

      using (Pen pen = new Pen(ColorTable.ActiveTabBorder))
      {
        graphics.DrawLine(pen, rectangle.Left, rectangle.Top + ToolWindowStripGapTop, rectangle.Right, rectangle.Top + ToolWindowStripGapTop);
      }
    }


    /// <summary>
    /// The icon is bottom-aligned; for a 25-pixel tab at Y=0 its top is at 25 - 1 - 2 - 16 = 6. The
    /// text rectangle copies the icon's row and 16-pixel height. It starts 15 pixels right of the
    /// icon's left edge because of the -1 gap and is Width - 16 - 3 + 1 - 0 wide.
    /// </summary>
    public override void DrawToolWindowTab(Graphics graphics, Rectangle rectangle, Icon icon, string text, bool isActive)
    {
      Rectangle rectIcon = new Rectangle(rectangle.X + ToolWindowImageGapLeft, rectangle.Y + rectangle.Height - 1 - ToolWindowImageGapBottom - ToolWindowImageHeight, ToolWindowImageWidth, ToolWindowImageHeight);
      Rectangle rectText = rectIcon;
      rectText.X += rectIcon.Width + ToolWindowImageGapRight;
      rectText.Width = rectangle.Width - rectIcon.Width - ToolWindowImageGapLeft - ToolWindowImageGapRight - ToolWindowTextGapRight;

      DrawToolWindowTabBackground(graphics, rectangle, isActive);

      Color textColor = isActive ? ColorTable.ActiveTabText : ColorTable.InactiveTabText;
      var textFont = isActive ? ActiveToolWindowFont : InactiveToolWindowFont;

      TextRenderer.DrawText(graphics, text, textFont, rectText, textColor, ToolWindowTextFormat);

      // The icon is drawn last, and only when it lies wholly inside the tab, so narrow tabs show
      // text only.
      if (rectangle.Contains(rectIcon))
        graphics.DrawIcon(icon, rectIcon);
    }


    /// <summary>
    /// Removes the strip gaps first, so the tab sits below the band that DrawToolWindowStrip
    /// paints. An active tab gets a gradient fill inset one pixel left and right and two pixels
    /// from the bottom, plus a U-shaped outline open at the top with 2-pixel chamfered bottom
    /// corners. An inactive tab gets only a separator one pixel past its right edge, inset 3 pixels
    /// from the top and 3 + 1 from the bottom.
    /// </summary>
    protected virtual void DrawToolWindowTabBackground(Graphics graphics, Rectangle rectangle, bool isActive)
    {
      rectangle.Y += ToolWindowStripGapTop;
      rectangle.Height -= ToolWindowStripGapTop + ToolWindowStripGapBottom;

      if (rectangle.Width <= 0 || rectangle.Height <= 0)
        return;

      if (isActive)
      {
        // The brush rectangle starts 3 pixels above the fill and is one pixel taller. The visible
        // top of the fill therefore already shows a blend partway from the begin color.
        Rectangle rect = new Rectangle(rectangle.X + 1, rectangle.Y - 3,
          rectangle.Width - 2, rectangle.Height + 1);

        Rectangle rectFill = new Rectangle(rectangle.X + 1, rectangle.Y,
          rectangle.Width - 2, rectangle.Height - 2);

        Color startColor = ColorTable.ActiveToolTabGradientBegin;
        Color endColor = ColorTable.ActiveToolTabGradientEnd;

        // Both checks guard the gradient brush and the fill. A tab 2 pixels wide or narrower, or a
        // fill height of 2 or less, draws nothing.
        if (rect.Width <= 0 || rect.Height <= 0)
          return;

        if (rectFill.Width <= 0 || rectFill.Height <= 0)
          return;

        using (Brush brush = new LinearGradientBrush(rect, startColor, endColor, LinearGradientMode.Vertical))
          graphics.FillRectangle(brush, rectFill);

        Point[] pts = new Point[6] {
          new Point(rectangle.X, rectangle.Y),
          new Point(rectangle.X, rectangle.Y + rectangle.Height - 4),
          new Point(rectangle.X + 2, rectangle.Y + rectangle.Height - 2),
          new Point(rectangle.X + rectangle.Width - 3, rectangle.Y + rectangle.Height - 2),
          new Point(rectangle.X + rectangle.Width - 1, rectangle.Y + rectangle.Height - 4),
          new Point(rectangle.X + rectangle.Width - 1, rectangle.Y) };

        using (Pen outline = new Pen(ColorTable.ActiveTabBorder))
        {
          graphics.DrawLines(outline, pts);
        }
      }
      else
      {
        using (Pen pen = new Pen(ColorTable.TabSeparator))
        {

          graphics.DrawLine(pen, rectangle.X + rectangle.Width, rectangle.Y + ToolWindowTabSeperatorGapTop,
            rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height - 1 - ToolWindowTabSeperatorGapBottom);
        }
      }
    }
    #endregion
  }
}
