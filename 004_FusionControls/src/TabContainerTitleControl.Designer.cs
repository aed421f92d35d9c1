namespace Fusion.Controls
{
    partial class TabContainerTitleControl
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
            // TabContainerTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TabContainerTitleControl";
            this.Size = new System.Drawing.Size(364, 44);
            this.Load += new System.EventHandler(this.TabContainerTitleControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabContainerTitleControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TabContainerTitleControl_KeyPress);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TabContainerTitleControl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.TabContainerTitleControl_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
