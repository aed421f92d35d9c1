namespace Fusion.Controls
{
    partial class TabContainerControl
    {
        private System.ComponentModel.IContainer components = null;

        private TabContainerTitleControl TitleControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TitleControl = new Fusion.Controls.TabContainerTitleControl();
            this.SuspendLayout();
            // 
            // TitleControl
            // 
            this.TitleControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TitleControl.AutoSize = true;
            this.TitleControl.BackColor = System.Drawing.Color.FromArgb(221, 230, 247);
            this.TitleControl.CursorBlinkRate = 1000;
            this.TitleControl.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleControl.Location = new System.Drawing.Point(0, 34);
            this.TitleControl.Margin = new System.Windows.Forms.Padding(4);
            this.TitleControl.Name = "TitleControl";
            this.TitleControl.Size = new System.Drawing.Size(444, 141);
            this.TitleControl.SmallText = "Document Title";
            this.TitleControl.TabIndex = 6;
            this.TitleControl.Text = "AaBbCcDd";
            this.TitleControl.TextSelectedLen = 1;
            this.TitleControl.TextSelectedStart = 0;
            // 
            // TabContainerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TitleControl);
            this.Name = "TabContainerControl";
            this.Size = new System.Drawing.Size(444, 323);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
