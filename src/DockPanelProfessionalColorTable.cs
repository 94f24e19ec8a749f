/*
 * Defines the default docking color scheme, in which each virtual property returns a color from
 * the current Windows system colors, from the ProfessionalColors scheme, a fixed color, or another
 * property of this table. Because the forwarding properties call through virtual members, a
 * subclass that overrides only the target, for example DockPanelBorder, also changes every color
 * derived from it. A few properties choose between two colors depending on
 * Application.RenderWithVisualStyles. Nothing is stored: each get reads the current colors, so a
 * change of system theme is seen on the next read.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;


namespace DigitalRune.Windows.Docking
{
  internal class DockPanelProfessionalColorTable
  {
    public virtual Color ActiveCaption
    {
      get { return SystemColors.ActiveCaption; }
    }

    public virtual Color ActiveCaptionGradientBegin
    {
      get { return SystemColors.GradientActiveCaption; }
    }

    public virtual Color ActiveCaptionGradientEnd
    {
      get { return SystemColors.ActiveCaption; }
    }

    public virtual Color ActiveCaptionText
    {
      get { return SystemColors.ActiveCaptionText; }
    }

    public virtual Color ActiveDocument
    {
      get { return SystemColors.ControlLightLight; }
    }

    public virtual Color ActiveDocumentBorder
    {
      get
      {
        // With visual styles on, the border follows the theme's text control border color.
        // Otherwise it falls back to the virtual DockPanelBorder, so a subclass overriding
        // DockPanelBorder also changes this classic-mode border.
        if (Application.RenderWithVisualStyles)
          return VisualStyleInformation.TextControlBorder;
        else
          return DockPanelBorder;
      }
    }

    public virtual Color ActiveDocumentText
    {
      get { return SystemColors.ControlText; }
    }

    public virtual Color ActiveDocumentGradientBegin
    {
      get { return ProfessionalColors.ToolStripGradientBegin; }
    }

    public virtual Color ActiveDocumentGradientEnd
    {
      get { return ProfessionalColors.RaftingContainerGradientBegin; }
    }

    public virtual Color ActiveTabBorder
    {
      get { return ProfessionalColors.OverflowButtonGradientEnd; }
    }

    public virtual Color ActiveTabText
    {
      get { return SystemColors.ControlText; }
    }

    public virtual Color ActiveToolTabGradientBegin
    {
      get { return ProfessionalColors.ToolStripGradientBegin; }
    }

    /// <summary>
    /// Returns the same color as the begin value, so active tool tabs are filled flat unless a
    /// subclass overrides one end.
    /// </summary>
    public virtual Color ActiveToolTabGradientEnd
    {
      get { return ProfessionalColors.ToolStripGradientBegin; }
    }

    public virtual Color ApplicationWorkspace
    {
      get { return SystemColors.AppWorkspace; }
    }

    public virtual Color AutoHideStrip
    {
      get { return SystemColors.Control; }
    }

    public virtual Color AutoHideTab
    {
      get { return SystemColors.ControlLight; }
    }

    public virtual Color AutoHideTabGradientBegin
    {
      get { return ProfessionalColors.RaftingContainerGradientEnd; }
    }

    public virtual Color AutoHideTabGradientEnd
    {
      get { return ProfessionalColors.RaftingContainerGradientBegin; }
    }

    /// <summary>
    /// Follows ActiveTabBorder through the virtual property, so overriding ActiveTabBorder also
    /// changes auto-hide tab borders.
    /// </summary>
    public virtual Color AutoHideTabBorder
    {
      get { return ActiveTabBorder; }
    }

    public virtual Color AutoHideTabText
    {
      get { return ProfessionalColors.MenuBorder; }
    }

    public virtual Color ButtonSelectedHighlight
    {
      get { return ProfessionalColors.ButtonSelectedGradientMiddle; }
    }

    public virtual Color ButtonSelectedHighlightBorder
    {
      get { return ProfessionalColors.ButtonSelectedHighlightBorder; }
    }

    public virtual Color ButtonPressed
    {
      get { return ProfessionalColors.ButtonPressedGradientMiddle; }
    }

    public virtual Color ButtonPressedBorder
    {
      get { return ProfessionalColors.ButtonPressedBorder; }
    }

    public virtual Color DockableFormBackColor
    {
      get { return SystemColors.Control; }
    }

    public virtual Color DockPanel
    {
      get { return ProfessionalColors.RaftingContainerGradientBegin; }
    }

    public virtual Color DockPanelGradientBegin
    {
      get { return ProfessionalColors.RaftingContainerGradientBegin; }
    }

    public virtual Color DockPanelGradientEnd
    {
      get { return ProfessionalColors.RaftingContainerGradientEnd; }
    }

    public virtual Color DockPanelBorder
    {
      get { return ProfessionalColors.OverflowButtonGradientEnd; }
    }

    public virtual Color DocumentStrip
    {
      get { return SystemColors.Control; }
    }

    public virtual Color DocumentStripGradientBegin
    {
      get { return SystemColors.Control; }
    }

    public virtual Color DocumentStripGradientEnd
    {
      get { return SystemColors.ControlLightLight; }
    }

    public virtual Color DockOutline
    {
      get { return SystemColors.Highlight; }
    }

    public virtual Color InactiveCaptionGradientBegin
    {
      get { return ProfessionalColors.OverflowButtonGradientBegin; }
    }

    public virtual Color InactiveCaptionGradientEnd
    {
      get { return ProfessionalColors.OverflowButtonGradientEnd; }
    }

    public virtual Color InactiveCaption
    {
      get
      {
        // Under visual styles, inactive captions take the lightest control color instead of the
        // system inactive caption color. The text color below switches on the same test, so text
        // and background change together.
        if (Application.RenderWithVisualStyles)
          return SystemColors.ControlLightLight;
        else
          return SystemColors.InactiveCaption;
      }
    }

    public virtual Color InactiveCaptionText
    {
      get
      {
        if (Application.RenderWithVisualStyles)
          return SystemColors.ControlText;
        else
          return SystemColors.InactiveCaptionText;
      }
    }

    /// <summary>
    /// Inactive documents share the dock panel border instead of the visual-style test used for the
    /// active document border.
    /// </summary>
    public virtual Color InactiveDocumentBorder
    {
      get { return DockPanelBorder; }
    }

    /// <summary>
    /// The end color below resolves to DockPanel, which by default is
    /// RaftingContainerGradientBegin. The default inactive document gradient is therefore the same
    /// ToolStripGradientBegin to RaftingContainerGradientBegin gradient as the active one, and
    /// subclasses that override ActiveDocumentGradientBegin or DockPanel shift it with them.
    /// </summary>
    public virtual Color InactiveDocumentGradientBegin
    {
      get { return ActiveDocumentGradientBegin; }
    }

    public virtual Color InactiveDocumentGradientEnd
    {
      get { return DockPanel; }
    }

    public virtual Color InactiveDocumentText
    {
      get { return SystemColors.ControlText; }
    }

    public virtual Color InactiveTabText
    {
      // Inactive tab text uses a border color, not a text color, read through the virtual
      // DockPanelBorder.
      get { return DockPanelBorder; }
    }

    public virtual Color SplitterOutline
    {
      get { return Color.Black; }
    }

    public virtual Color TabSeparator
    {
      get { return SystemColors.GrayText; }
    }

    public virtual Color TabStrip
    {
      get { return SystemColors.Control; }
    }

    public virtual Color TabStripGradientBegin
    {
      get { return ProfessionalColors.ToolStripPanelGradientBegin; }
    }

    public virtual Color TabStripGradientEnd
    {
      get { return ProfessionalColors.ToolStripGradientMiddle; }
    }
  }
}
