namespace Fusion.Controls
{
    partial class DesignerControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.SuspendLayout();
            // 
            // DesignerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Fusion.Controls.Properties.Resources.designer_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.Name = "DesignerControl";
            this.Size = new System.Drawing.Size(80, 48);
            this.Load += new System.EventHandler(this.DesignerControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DesignerControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DesignerControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DesignerControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DesignerControl_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
