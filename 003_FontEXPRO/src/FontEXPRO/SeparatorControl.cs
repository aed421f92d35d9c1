using System.Drawing;
using System.Windows.Forms;

namespace FontEXPRO
{
    /// <summary>
    /// Letter header of one font group in the fonts panel.
    /// </summary>
    public class SeparatorControl : UserControl
    {
        public SeparatorControl(char letter)
        {
            InitializeComponent();

            Letter.Text = letter.ToString();
        }

        #region Component Designer generated code

        private System.Windows.Forms.Label Letter;

        private void InitializeComponent()
        {
            this.Letter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Letter
            // 
            this.Letter.BackColor = System.Drawing.Color.SteelBlue;
            this.Letter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Letter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Letter.ForeColor = System.Drawing.Color.White;
            this.Letter.Name = "Letter";
            this.Letter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SeparatorControl
            // 
            this.Controls.Add(this.Letter);
            this.Name = "SeparatorControl";
            this.Size = new System.Drawing.Size(541, 24);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
