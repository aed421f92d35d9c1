/*
 * A draggable box for a design surface. Pressing the mouse starts a move, each mouse move shifts
 * the control so the grabbed point stays under the cursor and calls Modified, and releasing the
 * button ends the move. Setting the name, type or any color property invalidates the control so it
 * repaints. Painting draws an orange outline while the control has focus and draws DesignerName as
 * text. Construction asks LicenseManager to validate the type, which throws when no license is
 * granted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fusion.Controls.Properties;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public partial class DesignerControl : UserControl
    {
        public delegate void OnModifiedEvent(DesignerControl control);

        private bool _Moving;
        private System.Drawing.Point _LastPosition;
        private System.Drawing.Point _Offset;
        private System.Drawing.Color _FirstColor = System.Drawing.Color.White;
        private System.Drawing.Color _SecondColor = System.Drawing.Color.LightBlue;
        private System.Drawing.Color _BorderColor = System.Drawing.Color.Black;
        private string _DesignerName = string.Empty;
        private string _DesignerType = string.Empty;

        /// <summary>
        /// This is a public delegate field rather than an event. It is called with this control
        /// after every position change during a drag, and it is null when nobody has subscribed.
        /// </summary>
        public OnModifiedEvent Modified;
        private License _License;

        public DesignerControl()
        {
            InitializeComponent();

            // License Protection
            _License = LicenseManager.Validate(typeof(DesignerControl), this);

            // The control paints itself entirely during WM_PAINT into an off-screen buffer, so the
            // repeated repaints while dragging don't flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void DesignerControl_Load(object sender, EventArgs e)
        {

        }

        public string DesignerName
        {
            get { return _DesignerName; }
            set
            {
                _DesignerName = value;
                Invalidate();
            }
        }

        public string DesignerType
        {
            get { return _DesignerType; }
            set
            {
                _DesignerType = value;
                Invalidate();
            }
        }

        public System.Drawing.Color FirstColor
        {
            get { return _FirstColor; }
            set
            {
                _FirstColor = value;
                Invalidate();
            }
        }

        public System.Drawing.Color SecondColor
        {
            get { return _SecondColor; }
            set
            {
                _SecondColor = value;
                Invalidate();
            }
        }

        public System.Drawing.Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                Invalidate();
            }
        }

        protected void DesignerControl_Paint(object sender, PaintEventArgs e)
        {
            if (Focused)
            {
                // The outline follows the control, not ClipRectangle, which is only the invalidated
                // region.
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 151, 0), 1))
                    e.Graphics.DrawRectangle(pen, ClientRectangle);
            }

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
                e.Graphics.DrawString(DesignerName, Font, brush, 5, 30);
        }

        private void DesignerControl_MouseDown(object sender, MouseEventArgs e)
        {
            _Moving = true;
            _LastPosition = e.Location;
            // This is the grab point in control coordinates, and MouseMove keeps it under the
            // cursor.
            _Offset = e.Location;
        }

        private void DesignerControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves happen only between a MouseDown and its MouseUp.
            if (_Moving==true)
            {
                // e is relative to the control's old position, so e minus the grab point is the
                // distance the cursor has travelled. Example: grabbed at (10,5) with the cursor
                // now at (13,9), the control moves by (3,4), which puts the grab point back under
                // the cursor.
                this.Location = new System.Drawing.Point(Location.X + e.X - _Offset.X, Location.Y + e.Y - _Offset.Y);
                _LastPosition = e.Location;

                if (Modified != null)
                {
                    Modified(this);
                }
            }
        }

        private void DesignerControl_MouseUp(object sender, MouseEventArgs e)
        {
            _Moving = false;
        }
    }
}
