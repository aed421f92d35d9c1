using System;
using System.IO;
using System.Windows.Forms;

namespace FontEXPRO
{
    /// <summary>
    /// Exports a font: a copy of the control's font file is saved where the user picks.
    /// </summary>
    public class ExportForm : Form
    {
        FontControl _FontControl;

        public ExportForm(FontControl fontControl)
        {
            _FontControl = fontControl;

            InitializeComponent();

            Text = string.Format("Export {0}", fontControl.FontName);
            TargetPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetFileName(fontControl.Filename));
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = TargetPath.Text;
            sfd.Filter = "Font Files (*.ttf)|*.ttf|All Files (*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
                TargetPath.Text = sfd.FileName;
        }

        private void Export_Click(object sender, EventArgs e)
        {
            try
            {
                File.Copy(_FontControl.Filename, TargetPath.Text, true);
                DialogResult = DialogResult.OK;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox TargetPath;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.Button Export;
        private System.Windows.Forms.Button Cancel;

        private void InitializeComponent()
        {
            this.TargetPath = new System.Windows.Forms.TextBox();
            this.Browse = new System.Windows.Forms.Button();
            this.Export = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TargetPath
            // 
            this.TargetPath.Location = new System.Drawing.Point(12, 12);
            this.TargetPath.Name = "TargetPath";
            this.TargetPath.Size = new System.Drawing.Size(287, 20);
            this.TargetPath.TabIndex = 0;
            // 
            // Browse
            // 
            this.Browse.Location = new System.Drawing.Point(305, 10);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(75, 23);
            this.Browse.TabIndex = 1;
            this.Browse.Text = "&Browse...";
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // Export
            // 
            this.Export.Location = new System.Drawing.Point(224, 44);
            this.Export.Name = "Export";
            this.Export.Size = new System.Drawing.Size(75, 23);
            this.Export.TabIndex = 2;
            this.Export.Text = "&Export";
            this.Export.Click += new System.EventHandler(this.Export_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(305, 44);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "Cancel";
            // 
            // ExportForm
            // 
            this.AcceptButton = this.Export;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(392, 79);
            this.Controls.Add(this.TargetPath);
            this.Controls.Add(this.Browse);
            this.Controls.Add(this.Export);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
