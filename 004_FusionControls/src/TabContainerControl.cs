/*
 * Hosts a title control laid out by its designer part. Construction validates the license through
 * LicenseManager, which throws when none is granted.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Fusion.Controls;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public partial class TabContainerControl : UserControl
    {
        private License _License;

        public TabContainerControl()
        {
            InitializeComponent();
            
            // License Protection
            _License = LicenseManager.Validate(typeof(TabContainerControl), this);
        }
    }
}
