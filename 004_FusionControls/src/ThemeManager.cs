using System.Drawing;

namespace Fusion.Controls
{
    /// <summary>
    /// Holds the theme the controls paint with. CurrentTheme starts null, and the controls then
    /// keep their default painting.
    /// </summary>
    public class ThemeManager
    {
        private static ThemeManager _Instance = new ThemeManager();

        public static ThemeManager Instance
        {
            get { return _Instance; }
        }

        public Theme CurrentTheme { get; set; }
    }

    /// <summary>
    /// The colours of one theme.
    /// </summary>
    public class Theme
    {
        public Color BackColor { get; set; }
        public Color BackColorBottom { get; set; }
        public Color BackColorHover { get; set; }
        public Color BackColorBottomHover { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColorHover { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorShadow { get; set; }
    }
}
