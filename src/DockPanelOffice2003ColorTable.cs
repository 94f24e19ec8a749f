using System.Drawing;
using System.Windows.Forms;

namespace DigitalRune.Windows.Docking
{
    /// <summary>
    /// Office 2003 scheme: captions and the panel take the Office 2003 toolbar colours from
    /// ProfessionalColors, so they match the tool strips of the same application.
    /// </summary>
    internal class DockPanelOffice2003ColorTable : DockPanelProfessionalColorTable
    {
        public override Color ActiveCaption
        {
            get { return ProfessionalColors.ToolStripGradientMiddle; }
        }

        public override Color ActiveCaptionGradientBegin
        {
            get { return ProfessionalColors.ToolStripGradientBegin; }
        }

        public override Color ActiveCaptionGradientEnd
        {
            get { return ProfessionalColors.ToolStripGradientEnd; }
        }

        /// <summary>
        /// The caption is light whether active or not, so both texts use the control text colour.
        /// </summary>
        public override Color ActiveCaptionText
        {
            get { return SystemColors.ControlText; }
        }

        public override Color InactiveCaptionText
        {
            get { return SystemColors.ControlText; }
        }

        public override Color DockPanel
        {
            get { return ProfessionalColors.ToolStripPanelGradientBegin; }
        }

        public override Color DockPanelBorder
        {
            get { return ProfessionalColors.ToolStripBorder; }
        }
    }
}
