using System.IO;
using System.Windows.Forms;

namespace FontEXPRO
{
    /// <summary>
    /// Shows the licence text of a font package. Accept closes with OK, Decline with Cancel.
    /// </summary>
    public class LicenceAgreementForm : Form
    {
        public LicenceAgreementForm(string file)
        {
            InitializeComponent();

            LicenceText.Text = File.ReadAllText(file);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TextBox LicenceText;
        private System.Windows.Forms.Button Accept;
        private System.Windows.Forms.Button Decline;

        private void InitializeComponent()
        {
            this.LicenceText = new System.Windows.Forms.TextBox();
            this.Accept = new System.Windows.Forms.Button();
            this.Decline = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LicenceText
            // 
            this.LicenceText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LicenceText.Location = new System.Drawing.Point(12, 12);
            this.LicenceText.Multiline = true;
            this.LicenceText.Name = "LicenceText";
            this.LicenceText.ReadOnly = true;
            this.LicenceText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LicenceText.Size = new System.Drawing.Size(448, 232);
            this.LicenceText.TabIndex = 0;
            // 
            // Accept
            // 
            this.Accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Accept.Location = new System.Drawing.Point(304, 250);
            this.Accept.Name = "Accept";
            this.Accept.Size = new System.Drawing.Size(75, 23);
            this.Accept.TabIndex = 1;
            this.Accept.Text = "&Accept";
            // 
            // Decline
            // 
            this.Decline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Decline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Decline.Location = new System.Drawing.Point(385, 250);
            this.Decline.Name = "Decline";
            this.Decline.Size = new System.Drawing.Size(75, 23);
            this.Decline.TabIndex = 2;
            this.Decline.Text = "&Decline";
            // 
            // LicenceAgreementForm
            // 
            this.AcceptButton = this.Accept;
            this.CancelButton = this.Decline;
            this.ClientSize = new System.Drawing.Size(472, 285);
            this.Controls.Add(this.LicenceText);
            this.Controls.Add(this.Accept);
            this.Controls.Add(this.Decline);
            this.Name = "LicenceAgreementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licence Agreement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
