using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FontEXPRO
{
    /// <summary>
    /// This class is the form for in-place editing.
    /// </summary>
    public class EditTextForm : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds a component that needs a container,
            // so it is checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EditTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 285);
            this.Name = "EditTextForm";
            this.Text = "EditTextForm";
            this.ResumeLayout(false);

        }

        #endregion

        public EditTextForm()
        {
            InitializeComponent();
        }
    }
}
