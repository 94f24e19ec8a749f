using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DigitalRune.Windows.Docking
{
    /// <summary>
    /// The system scheme, with the lines and text that sit beside the theme's tabs taken from the
    /// theme while visual styles are on.
    /// </summary>
    internal class DockPanelVisualStylesColorTable : DockPanelSystemColorTable
    {
        public override Color ActiveTabBorder
        {
            get
            {
                if (Application.RenderWithVisualStyles)
                    return VisualStyleInformation.TextControlBorder;
                else
                    return base.ActiveTabBorder;
            }
        }

        /// <summary>
        /// Themed tabs are light, so inactive tab text is the control text colour.
        /// </summary>
        public override Color InactiveTabText
        {
            get { return SystemColors.ControlText; }
        }
    }
}
