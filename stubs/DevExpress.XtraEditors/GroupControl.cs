// Stand-in for DevExpress.XtraEditors.GroupControl, a commercial control that no registry here
// serves: a captioned group box with the BeginInit/EndInit pair that FontControl's designer code calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }
}
