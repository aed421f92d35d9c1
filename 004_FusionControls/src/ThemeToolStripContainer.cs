/*
 * A ToolStripContainer that paints its panels with colors from ThemeManager's current theme and
 * validates its license through LicenseManager when created. The top panel is filled with the
 * theme's bottom color, and a gradient handler paints from BackColor to BackColorBottom. With no
 * current theme, both handlers return and the default background stays.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public partial class ThemeToolStripContainer : ToolStripContainer
    {
        private License _License;

        public ThemeToolStripContainer()
        {
            InitializeComponent();

            // License Protection
            _License = LicenseManager.Validate(typeof(ThemeToolStripContainer), this);
        }

        private void CustomToolStripContainer_Paint(object sender, PaintEventArgs e)
        {
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                return;
            }

            // An angle of 90 runs the gradient from top to bottom across the area being repainted.
            using (LinearGradientBrush brush = new LinearGradientBrush(e.ClipRectangle,
                ThemeManager.Instance.CurrentTheme.BackColor,
                ThemeManager.Instance.CurrentTheme.BackColorBottom, 90))
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
        }

        private void CustomToolStripContainer_TopToolStripPanel_Paint(object sender, PaintEventArgs e)
        {
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                return;
            }

            using (SolidBrush brush = new SolidBrush(ThemeManager.Instance.CurrentTheme.BackColorBottom))
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
        }
    }
}
