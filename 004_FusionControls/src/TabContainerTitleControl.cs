/*
 * A title editor drawn in one style: a light-blue panel holding a white rounded text area, the
 * title in a font sized from that area, and a small caption below. Character widths are measured
 * once per change of Text or font into a cumulative list. A mouse press is hit-tested against that
 * list during the next paint to pick the selected character, and the selection is shown by
 * inverting the pixels over it. Typed characters are appended to Text. Paint, OnSizeChanged and
 * the Text setter share the editable rectangle, the heading font and the re-measure flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public partial class TabContainerTitleControl : UserControl
    {
        /// <summary>
        /// This factor scales both the measured character widths and the area height when the
        /// heading font is sized.
        /// </summary>
        const float Scaler = 0.64f;
        private readonly Point _EditableAreaTopLeftPosition = new Point(14, 10);
        private int _CursorBlinkRate = 1000;
        private License _License;

        /// <summary>
        /// Holds the running right edges of the characters, measured from the text area's left
        /// edge, rather than single widths.
        /// </summary>
        List<float> _CharWidths = new List<float>();
        bool _UpdateCharWidths = true;
        string _SmallText = "Title";
        /// <summary>
        /// -1 means nothing is selected, and painting skips the inversion.
        /// </summary>
        int _TextSelectedStart = -1;
        int _TextSelectedLen;
        bool _MouseDown;
        Point _MouseStart;
        Point _MouseLocation;

        public enum TitleStyle
        {
            OneNote
        }

        public int CursorBlinkRate
        {
            get { return _CursorBlinkRate; }
            set { _CursorBlinkRate = value; }
        }

        /// <summary>
        /// Never assigned, so it keeps its default, the first enum value OneNote, and Paint always
        /// takes the OneNote branch.
        /// </summary>
        TitleStyle Style;
        /// <summary>
        /// The heading font, sized from the text area and separate from the control's Font. It
        /// stays null until a paint or resize finds an area at least 2 pixels tall.
        /// </summary>
        Font _Font;

        public TabContainerTitleControl()
        {
            InitializeComponent();

            // License Protection
            _License = LicenseManager.Validate(typeof(TabContainerTitleControl), this);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            base.BackColor = Color.FromArgb(221, 230, 247);
            // Sets the control's own Font, while the title itself is drawn with _Font.
            Font = new Font("Times New Roman", 18.0f);
        }

        private void TabContainerTitleControl_Load(object sender, EventArgs e)
        {

        }

        private void TabContainerTitleControl_Paint(object sender, PaintEventArgs e)
        {
            switch (Style)
            {
                case TitleStyle.OneNote:
                    DrawOneNoteStyle(e);
                    break;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // New text needs new widths, which are measured on the next paint.
                _UpdateCharWidths = true;
                Invalidate();
            }
        }

        void CalculateCharacterWidths(Graphics g)
        {
            _CharWidths.Clear();
            if (_Font == null) return;

            float width = 0.0f;

            // Each character is measured alone, and its scaled width is added to the running
            // total. Example: widths 20 and 15 for "Ab" store 12.8 and 22.4.
            foreach (Char c in Text)
            {
                SizeF sz = g.MeasureString(c.ToString(), _Font);
                width += sz.Width * Scaler;
                _CharWidths.Add(width);
            }
        }

        public string SmallText
        {
            get { return _SmallText; }
            set
            {
                _SmallText = value;
                Invalidate();
            }
        }

        public new System.Drawing.Color BackColor { get { return base.BackColor; } set { base.BackColor = value; Invalidate(); } }


        private void DrawOneNoteStyle(PaintEventArgs args)
        {
            Graphics g = args.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            if (_UpdateCharWidths)
            {
                CalculateCharacterWidths(g);
                // Without a heading font the list is empty, so it is measured again on the next
                // paint, once the font below exists.
                _UpdateCharWidths = _Font == null;
            }

            // Background
            using (SolidBrush brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, ClientRectangle);

            // White area
            int height = ClientRectangle.Height - 38;
            // The area is inset 14,10 from the top left and is 24 narrower and 38 shorter than the
            // control, leaving room below for the caption drawn at Height - 24.
            _rcEditableTextArea = new Rectangle(_EditableAreaTopLeftPosition.X, _EditableAreaTopLeftPosition.Y, ClientRectangle.Width - 24, height);
            using (SolidBrush brush = new SolidBrush(Color.White))
                g.FillRectangle(brush, _rcEditableTextArea);

            // Font
            float fontHeight = _rcEditableTextArea.Height * Scaler;
            // Example: a control 141 pixels high gives an area 103 high and a font of about 65.9
            // points.
            if (_Font == null && fontHeight >= 1.0f)
            {
                _Font = new Font("Times New Roman", fontHeight);
            }

            // we need to clip all drawings to the text area
            if (fontHeight >= 1.0f && _Font != null)
            {
                // Clipping keeps the text and the inverted selection inside the white box. The
                // clip is reset to the client area afterwards so the border and caption can be
                // drawn.
                g.SetClip(_rcEditableTextArea);

                // Text
                using (SolidBrush brush = new SolidBrush(Color.Black))
                    g.DrawString(Text, _Font, brush, _EditableAreaTopLeftPosition.X, _EditableAreaTopLeftPosition.Y);

                if (_MouseDown)
                {
                    // is there a letter here?
                    for (int i = 0; i < Text.Length; i++)
                    {
                        // Picks the first character whose running right edge lies beyond the press
                        // point. A press past the end leaves the start unchanged, though the
                        // length is still set to one.
                        if ((_MouseStart.X - _rcEditableTextArea.Left) < _CharWidths[i])
                        {
                            _TextSelectedStart = i;
                            break;
                        }
                    }

                    _TextSelectedLen = 1;
                }

                if (_TextSelectedStart != -1)
                {
                    string sfirst = string.Empty;
                    string smid = string.Empty;

                    // Start and length are set apart, and Text may have been made shorter since,
                    // so both are cut to the current Text.
                    int start = Math.Min(_TextSelectedStart, Text.Length);
                    // Example: with Text "Title", start 3 and length 4, the result is start 3 and
                    // length 2.
                    int len = Math.Min(_TextSelectedLen, Text.Length - start);
                    if (start > 0)
                    {
                        sfirst = Text.Substring(0, start);
                    }

                    if (len > 0)
                    {
                        smid = Text.Substring(start, len);
                    }

                    SizeF first = g.MeasureString(sfirst, _Font);
                    SizeF mid = g.MeasureString(smid, _Font);

                    mid.Width *= Scaler;
                    mid.Height = _rcEditableTextArea.Height;

                    Point pos = _EditableAreaTopLeftPosition;
                    // The net effect is pos.X = the width of the text before the selection,
                    // clamped below to the area's left edge of 14. An empty prefix measures 0,
                    // which gives 14.
                    pos.Offset((int)first.Width - _EditableAreaTopLeftPosition.X, 0);

                    if (pos.X < (_EditableAreaTopLeftPosition.X))
                    {
                        pos.X += (_EditableAreaTopLeftPosition.X - pos.X);
                    }

                    // DestinationInvert ignores the copied screen pixels and inverts what was
                    // already drawn in that rectangle, which highlights the selection.
                    g.CopyFromScreen(pos, pos,
                        new Size((int)mid.Width, (int)mid.Height), CopyPixelOperation.DestinationInvert);
                }

                g.SetClip(ClientRectangle);
            }

            Pen p = new Pen(Color.FromArgb(128, 128, 128), 2.0f);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // Draws a dashed grey rounded border, with corner value 7, around the text area.
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = Utility.Graphics.RoundedRectangle.Create(_rcEditableTextArea, 7);
            g.DrawPath(p, graphicsPath);
            graphicsPath.Dispose();
            p.Dispose();

            using (Font font = new Font("Arial", 8.0f))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(128, 128, 128)))
                g.DrawString(SmallText, font, brush, _EditableAreaTopLeftPosition.X, ClientRectangle.Height - 24);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Enforces a minimum height of 48. Setting Height here raises another size change.
            if (Height < 48)
            {
                Height = 48;
            }

            // Uses the rectangle from the last paint, which still has the size from before this
            // change. The new rectangle is set only when the invalidated paint runs.
            float fontHeight = _rcEditableTextArea.Height * Scaler;
            if (fontHeight >= 1.0f)
            {
                if (_Font != null)
                    _Font.Dispose();
                _Font = new Font("Times New Roman", fontHeight);
                // The widths were measured with the old font.
                _UpdateCharWidths = true;
            }
            base.OnSizeChanged(e);
        }

        private void TabContainerTitleControl_SizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private Rectangle _rcEditableTextArea;

        public int TextSelectedStart
        {
            get
            {
                return _TextSelectedStart;
            }
            set
            {
                // -1 clears the selection, and Text.Length places the start just past the last
                // character.
                if (value < -1 || value > Text.Length)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _TextSelectedStart = value;
                Invalidate();
            }
        }

        public int TextSelectedLen
        {
            get
            {
                return _TextSelectedLen;
            }
            set
            {
                if (value < 0 || value > Text.Length)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _TextSelectedLen = value;
                Invalidate();
            }
        }

        private void TabContainerTitleControl_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void TabContainerTitleControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void TabContainerTitleControl_MouseMove(object sender, MouseEventArgs e)
        {
            // if the cursor is in the text area, change the mouse shape
            Cursor = Cursors.Default;
            // The comparisons are strict, so the area's edge pixels keep the default cursor.
            if (e.X > _rcEditableTextArea.Left && e.X < _rcEditableTextArea.Right &&
                e.Y > _rcEditableTextArea.Top && e.Y < _rcEditableTextArea.Bottom)
            {
                Cursor = Cursors.IBeam;
            }

            // While the button is held, each move repaints and the paint repeats the hit test.
            // That test reads the press point, not _MouseLocation.
            if (_MouseDown && e.Location != _MouseLocation)
            {
                _MouseLocation = e.Location;
                Invalidate();
            }
        }

        private void TabContainerTitleControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key character is appended as it is. The Text setter then marks the widths for
            // re-measuring and invalidates.
            Text += e.KeyChar;
            Invalidate();
        }

        private void TabContainerTitleControl_MouseDown(object sender, MouseEventArgs e)
        {
            _MouseDown = true;
            // These are the control coordinates of the press, which the next paint uses to choose
            // the selected character.
            _MouseStart = e.Location;
        }

        private void TabContainerTitleControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends hit-testing, and the selection already found stays.
            _MouseDown = false;
        }
    }
}
