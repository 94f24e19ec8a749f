/*
 * Supplies the colors of an Office 2007 black docking theme. It overrides the Office 2007 base
 * table's color properties with entries of the Office2007BlackColors palette or with fixed colors.
 * Many roles share one palette entry: captions, auto-hide tabs and inactive documents draw from
 * the same caption gradient pair, and borders and tab separators from the same tool strip border.
 * Each property is a stateless getter.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace DigitalRune.Windows.Docking
{
    internal class DockPanelOffice2007BlackColorTable : DockPanelOffice2007ColorTable
    {
        public override Color ActiveCaptionText
        {
            get { return Office2007BlackColors.CaptionText; }
        }

        /// <summary>
        /// Documents use fixed colors regardless of the palette: black text, both active and
        /// inactive, on a white active background.
        /// </summary>
        public override Color ActiveDocument
        {
            get { return Color.White; }
        }

        public override Color ActiveDocumentBorder
        {
            get { return Office2007BlackColors.ToolStripBorder; }
        }

        /// <summary>
        /// Begin and end both return ToolStripGradientBegin, so the active document gradient comes
        /// out as one flat color.
        /// </summary>
        public override Color ActiveDocumentGradientBegin
        {
            get { return Office2007BlackColors.ToolStripGradientBegin; }
        }

        /// <summary>
        /// Active and inactive captions use the same CaptionGradientBegin to CaptionGradientEnd
        /// pair and the same CaptionText, so captions look identical whether focused or not.
        /// </summary>
        public override Color ActiveCaptionGradientBegin
        {
            get { return Office2007BlackColors.CaptionGradientBegin; }
        }

        public override Color ActiveCaptionGradientEnd
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }

        public override Color ActiveDocumentGradientEnd
        {
            get { return Office2007BlackColors.ToolStripGradientBegin; }
        }

        public override Color ActiveDocumentText
        {
            get { return Color.Black; }
        }

        public override Color ActiveTabBorder
        {
            get { return Office2007BlackColors.ToolStripBorder; }
        }

        public override Color ActiveTabText
        {
            get { return Office2007BlackColors.CaptionText; }
        }

        /// <summary>
        /// The active tool tab swaps the caption gradient ends, starting at CaptionGradientEnd and
        /// finishing at CaptionGradientBegin. This sets it apart from captions and auto-hide tabs,
        /// which run the other way.
        /// </summary>
        public override Color ActiveToolTabGradientBegin
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }

        public override Color ActiveToolTabGradientEnd
        {
            get { return Office2007BlackColors.CaptionGradientBegin; }
        }

        public override Color ApplicationWorkspace
        {
            get { return Office2007BlackColors.ApplicationWorkspace; }
        }

        /// <summary>
        /// Auto-hide tabs take their border from MenuBorder, the only role in this table using that
        /// palette entry.
        /// </summary>
        public override Color AutoHideTabBorder
        {
            get { return Office2007BlackColors.MenuBorder; }
        }

        public override Color AutoHideTabGradientBegin
        {
            get { return Office2007BlackColors.CaptionGradientBegin; }
        }

        public override Color AutoHideTabGradientEnd
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }

        public override Color AutoHideTabText
        {
            get { return Office2007BlackColors.CaptionText; }
        }

        /// <summary>
        /// Pressed and selected button colors map one-to-one onto the palette entries of the same
        /// name.
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get { return Office2007BlackColors.ButtonPressedGradientBegin; }
        }

        public override Color ButtonPressedGradientEnd
        {
            get { return Office2007BlackColors.ButtonPressedGradientEnd; }
        }

        public override Color ButtonPressedGradientMiddle
        {
            get { return Office2007BlackColors.ButtonPressedGradientMiddle; }
        }

        public override Color ButtonPressedBorder
        {
            get { return Office2007BlackColors.ButtonPressedBorder; }
        }

        public override Color ButtonSelectedBorder
        {
            get { return Office2007BlackColors.ButtonSelectedBorder; }
        }

        public override Color ButtonSelectedGradientBegin
        {
            get { return Office2007BlackColors.ButtonSelectedGradientBegin; }
        }

        public override Color ButtonSelectedGradientEnd
        {
            get { return Office2007BlackColors.ButtonSelectedGradientEnd; }
        }

        public override Color ButtonSelectedGradientMiddle
        {
            get { return Office2007BlackColors.ButtonSelectedGradientMiddle; }
        }

        public override Color ButtonSelectedHighlight
        {
            get { return Office2007BlackColors.ButtonSelectedHighlight; }
        }

        /// <summary>
        /// Reuses ButtonSelectedBorder rather than a separate entry, so the highlight border and
        /// the selected border always match.
        /// </summary>
        public override Color ButtonSelectedHighlightBorder
        {
            get { return Office2007BlackColors.ButtonSelectedBorder; }
        }

        public override Color DockableFormBackColor
        {
            get { return Office2007BlackColors.FormBackground; }
        }

        /// <summary>
        /// Returns the SplitterOutline property rather than a palette entry, so the dock outline
        /// follows SplitterOutline, including any override of it in a subclass.
        /// </summary>
        public override Color DockOutline
        {
            get { return SplitterOutline; }
        }

        /// <summary>
        /// The flat panel fill comes from ToolStripBackground, while the gradient variants below
        /// use the tool strip panel entries.
        /// </summary>
        public override Color DockPanel
        {
            get { return Office2007BlackColors.ToolStripBackground; }
        }

        public override Color DockPanelBorder
        {
            get { return Office2007BlackColors.ToolStripBorder; }
        }

        public override Color DockPanelGradientBegin
        {
            get { return Office2007BlackColors.ToolStripPanelGradientBegin; }
        }

        public override Color DockPanelGradientEnd
        {
            get { return Office2007BlackColors.ToolStripPanelGradientEnd; }
        }

        /// <summary>
        /// DocumentStrip and TabStrip both return CaptionGradientEnd, matching the bottom color of
        /// the caption gradient.
        /// </summary>
        public override Color DocumentStrip
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }

        public override Color InactiveCaptionGradientBegin
        {
            get { return Office2007BlackColors.CaptionGradientBegin; }
        }

        public override Color InactiveCaptionGradientEnd
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }

        public override Color InactiveCaptionText
        {
            get { return Office2007BlackColors.CaptionText; }
        }

        public override Color InactiveDocumentGradientBegin
        {
            get { return Office2007BlackColors.CaptionGradientBegin; }
        }

        public override Color InactiveDocumentGradientEnd
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }

        public override Color InactiveDocumentText
        {
            get { return Color.Black; }
        }

        public override Color InactiveTabText
        {
            get { return Office2007BlackColors.CaptionText; }
        }

        /// <summary>
        /// The pressed-button begin color serves as the splitter outline and, through DockOutline,
        /// as the dock outline too.
        /// </summary>
        public override Color SplitterOutline
        {
            get { return Office2007BlackColors.ButtonPressedGradientBegin; }
        }

        /// <summary>
        /// Tab separators share ToolStripBorder with the active tab, active document and dock panel
        /// borders.
        /// </summary>
        public override Color TabSeparator
        {
            get { return Office2007BlackColors.ToolStripBorder; }
        }

        public override Color TabStrip
        {
            get { return Office2007BlackColors.CaptionGradientEnd; }
        }
    }
}
