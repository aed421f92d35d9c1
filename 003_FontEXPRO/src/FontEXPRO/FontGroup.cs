using System.Windows.Forms;

namespace FontEXPRO
{
    /// <summary>
    /// each font group...
    /// </summary>
    internal struct FontGroup
    {
        /// <summary>
        /// group letter
        /// </summary>
        public char Letter;
        
        /// <summary>
        /// group control
        /// </summary>
        public SeparatorControl Control;
    }
}
