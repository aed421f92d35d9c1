/*
 * A user control that previews one font family: it captions itself with the family name, paints a
 * sample string in a 24-point font of the first style the family offers, and raises Clicked when
 * the preview, the caption or the control itself is clicked. Double-clicking the preview asks the
 * shell to open the font file and then raises PreviewFont. A checkbox adds or removes the file in
 * the system font table through gdi32. Clone builds a fresh control from the same file, collection
 * and family.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using Utility;

namespace FontEXPRO
{
    /// <summary>
    /// Font control
    /// </summary>
    public class FontControl : UserControl
    {
        /// <summary>
        /// Family being previewed; its Name feeds the caption and FontName.
        /// </summary>
        System.Drawing.FontFamily _FontFamily;
        /// <summary>
        /// Held only so Clone can pass the same collection to the new control.
        /// </summary>
        System.Drawing.Text.PrivateFontCollection _fc;

        //preview font delegate definition
        public delegate void OnPreviewFont(FontControl control);
        /// <summary>
        /// Raised after a double-click, whether or not opening the file succeeded.
        /// </summary>
        public event OnPreviewFont PreviewFont;

        //click delegate definition
        public delegate void OnClicked(FontControl fc);
        public event OnClicked Clicked;

        #region ColorSpecific

        const string DefaultPreviewText = "AaBbCcDeEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0123456789";
        /// <summary>
        /// What Preview_Paint draws; the constructor replaces it with a message when no usable
        /// style is found or font creation throws.
        /// </summary>
        String _PreviewText = "AaBbCcDeEeFfGgHhIiJjKkLlMmNnOoPpQqRrSsTtUuVvWwXxYyZz0123456789";

        /// <summary>
        /// Set true before style probing and back to false when no style exists or creating the
        /// font fails.
        /// </summary>
        bool _StylePresent = false;

        String _Filename = null;

        #endregion;

        #region EMFDisplay

        public FontControl NextControl;

        /// <summary>
        /// Creates a preview control for the given font.
        /// </summary>
        public FontControl(String filename, System.Drawing.Text.PrivateFontCollection fc, System.Drawing.FontFamily ff)
        {
            Singleton<TraceFile>.Instance.Enter("FontControl");
            _Filename = filename;
            _fc = fc;
            _FontFamily = ff;

            // Creates NameOfFont and Preview, so it must run before either is touched below.
            InitializeComponent();

            NameOfFont.Text = ff.Name;

            try
            {
                _StylePresent = true;
                // Styles are tried in the fixed order Regular, Bold, Italic, Underline, Strikeout,
                // and the first available one wins; a bold-only family gets a 24-point bold font.
                // If none match, Preview keeps its designer font.
                if (ff.IsStyleAvailable(System.Drawing.FontStyle.Regular)) Preview.Font = new Font(ff, 24);
                else if (ff.IsStyleAvailable(System.Drawing.FontStyle.Bold)) Preview.Font = new Font(ff, 24, FontStyle.Bold);
                else if (ff.IsStyleAvailable(System.Drawing.FontStyle.Italic)) Preview.Font = new Font(ff, 24, FontStyle.Italic);
                else if (ff.IsStyleAvailable(System.Drawing.FontStyle.Underline)) Preview.Font = new Font(ff, 24, FontStyle.Underline);
                else if (ff.IsStyleAvailable(System.Drawing.FontStyle.Strikeout)) Preview.Font = new Font(ff, 24, FontStyle.Strikeout);
                else
                {
                    _StylePresent = false;
                    _PreviewText = "No styles available.";
                }
            }
            catch (Exception exp)
            {
                // A font that cannot be created shows why in place of the sample text.
                _StylePresent = false;
                _PreviewText = exp.Message;
            }
            Singleton<TraceFile>.Instance.Leave("FontControl");
        }

        #endregion

        public String PreviewText
        {
            get { return _PreviewText; }
            set
            {
                _PreviewText = value;
                // An empty string restores the default sample, and Invalidate makes Preview
                // repaint with the new text.
                if (_PreviewText == string.Empty) _PreviewText = DefaultPreviewText;
                Preview.Invalidate();
            }
        }

        public String Filename
        {
            get { return _Filename; }
        }

        public string FontName
        {
            get { return _FontFamily.Name; }
        }

        bool _Selected = false;
        public bool Selected
        {
            get { return _Selected; }
            // Only stored; nothing in this control changes its look when selection changes.
            set { _Selected = value; }
        }

        public void ShowFilename(bool enable)
        {
            if (enable)
            {
                // A family named "Sample" loaded from "fonts\sample.ttf" gets the caption "Sample
                // (sample.ttf)".
                NameOfFont.Text = string.Format("{0} ({1})", FontName, Path.GetFileName(_Filename));
            }
            else
            {
                NameOfFont.Text = FontName;
            }
        }

        private void Preview_Click(object sender, EventArgs e)
        {
            if (Clicked != null)
            {
                Clicked(this);
            }
            this.Focus();
        }

        public void SetColor(Color c)
        {
            Preview.ForeColor = c;
        }

        private void Preview_DoubleClick(object sender, EventArgs e)
        {
            InstalledFontCollection ifc = new InstalledFontCollection();
            try
            {
                this.Focus();
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo();
                // With UseShellExecute the shell opens the file with whatever handler is
                // registered for its extension instead of running it as a program.
                p.StartInfo.FileName = _Filename;
                p.StartInfo.UseShellExecute = true;
                p.Start();
            }
            catch (Exception exp)
            {
                // The error is only shown; PreviewFont below is still raised.
                MessageBox.Show(exp.Message);
            }
            if (PreviewFont != null)
                PreviewFont(this);
        }

        private void ViewCharacters_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.InteropServices.DllImport("gdi32", EntryPoint = "RemoveFontResource")]
        public static extern int RemoveFontResourceA(string lpFileName);

        [System.Runtime.InteropServices.DllImport("gdi32", EntryPoint = "AddFontResource")]
        public static extern int AddFontResourceA(string lpFileName);

        private void FontControl_Load(object sender, EventArgs e)
        {

        }

        private void RegisterInTable_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle makes exactly one call: checking adds the file to the system font table
            // so other programs can use it, and unchecking removes it. The return values are
            // ignored.
            if (RegisterInTable.Checked) AddFontResourceA(_Filename);
            else RemoveFontResourceA(_Filename);
        }

        public System.Drawing.FontFamily Family
        {
            get { return _FontFamily; }
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            Graphics g = e.Graphics;
            // Drawn at (5, 5) inside the label using the label's font and ForeColor, so SetColor
            // and PreviewText take effect on the next paint; the label's own Text is never drawn.
            using (SolidBrush brush = new SolidBrush(Preview.ForeColor))
                g.DrawString(_PreviewText, Preview.Font, brush, 5, 5);
        }

        public FontControl Clone()
        {
            // The constructor reruns the style probing; the preview text, colour, Selected and
            // NextControl are not carried over.
            FontControl cloned = new FontControl(_Filename, _fc, _FontFamily);
            return cloned;
        }

        private void ExportFont_Click(object sender, EventArgs e)
        {
            ExportForm ef = new ExportForm(this);
            ef.ShowDialog();
        }

        private void FontControl_Click(object sender, EventArgs e)
        {
            // Unlike the preview and caption handlers, this one does not take focus.
            if (Clicked != null) Clicked(this);
        }

        private void NameOfFont_Click(object sender, EventArgs e)
        {
            if (Clicked != null)
            {
                Clicked(this);
            }
            this.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label Preview;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox RegisterInTable;
        private System.Windows.Forms.Button ExportFont;
        private DevExpress.XtraEditors.GroupControl NameOfFont;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Preview = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RegisterInTable = new System.Windows.Forms.CheckBox();
            this.ExportFont = new System.Windows.Forms.Button();
            this.NameOfFont = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.NameOfFont)).BeginInit();
            this.NameOfFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // Preview
            // 
            this.Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Preview.BackColor = System.Drawing.Color.White;
            this.Preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Preview.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Preview.Location = new System.Drawing.Point(36, 23);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(494, 56);
            this.Preview.TabIndex = 0;
            this.toolTip1.SetToolTip(this.Preview, "Double-click this panel to view the font.");
            this.Preview.Paint += new System.Windows.Forms.PaintEventHandler(this.Preview_Paint);
            this.Preview.DoubleClick += new System.EventHandler(this.Preview_DoubleClick);
            this.Preview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // RegisterInTable
            // 
            this.RegisterInTable.AutoSize = true;
            this.RegisterInTable.Location = new System.Drawing.Point(5, 26);
            this.RegisterInTable.Name = "RegisterInTable";
            this.RegisterInTable.Size = new System.Drawing.Size(15, 14);
            this.RegisterInTable.TabIndex = 3;
            this.toolTip1.SetToolTip(this.RegisterInTable, "Check me to install this font into other programs. This will be for the duration FontEXPRO is open.");
            this.RegisterInTable.UseVisualStyleBackColor = true;
            this.RegisterInTable.CheckedChanged += new System.EventHandler(this.RegisterInTable_CheckedChanged);
            // 
            // ExportFont
            // 
            this.ExportFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ExportFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportFont.Location = new System.Drawing.Point(5, 54);
            this.ExportFont.Name = "ExportFont";
            this.ExportFont.Size = new System.Drawing.Size(17, 24);
            this.ExportFont.TabIndex = 2;
            this.ExportFont.Text = "X";
            this.ExportFont.UseVisualStyleBackColor = true;
            this.ExportFont.Visible = false;
            this.ExportFont.Click += new System.EventHandler(this.ExportFont_Click);
            // 
            // NameOfFont
            // 
            this.NameOfFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.NameOfFont.Controls.Add(this.Preview);
            this.NameOfFont.Controls.Add(this.ExportFont);
            this.NameOfFont.Controls.Add(this.RegisterInTable);
            this.NameOfFont.Location = new System.Drawing.Point(3, 3);
            this.NameOfFont.Name = "NameOfFont";
            this.NameOfFont.Size = new System.Drawing.Size(535, 83);
            this.NameOfFont.TabIndex = 4;
            this.NameOfFont.Text = "groupControl1";
            // 
            // FontControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.NameOfFont);
            this.Name = "FontControl";
            this.Size = new System.Drawing.Size(541, 89);
            this.Load += new System.EventHandler(this.FontControl_Load);
            this.Click += new System.EventHandler(this.FontControl_Click);
            ((System.ComponentModel.ISupportInitialize)(this.NameOfFont)).EndInit();
            this.NameOfFont.ResumeLayout(false);
            this.NameOfFont.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
