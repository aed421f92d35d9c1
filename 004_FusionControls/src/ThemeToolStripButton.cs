/*
 * Paints a tool strip button in the colors of ThemeManager's current theme. Mouse enter and leave
 * set a hover flag and invalidate the button. The Paint handler reads that flag to choose the
 * hover or normal gradient and border colors, then places the image, the text or both according to
 * DisplayStyle. Nothing is painted while no theme is current.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Utility.Graphics;
using Drawing2D = System.Drawing.Drawing2D;

namespace Fusion.Controls {
	[LicenseProvider(typeof(SerialLicenceProvider))]
	[ToolboxBitmap(@"e:\mideria\projects\fusion\fusion.controls\resources\ToolboxThemeToolStripButton.bmp")]
	public class ThemeToolStripButton : ToolStripButton {
		private License _License;
		/// <summary>
		/// Set by MouseEnter and cleared by MouseLeave; only the Paint handler reads it.
		/// </summary>
		private bool _HoverOver;

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.MouseLeave += new System.EventHandler(this.CustomToolStripButton_MouseLeave);
			this.MouseEnter += new System.EventHandler(this.CustomToolStripButton_MouseEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomToolStripButton_Paint);
		}

		public ThemeToolStripButton() : base () {
			InitializeComponent();
			// LicenseManager.Validate throws a LicenseException when no valid license is granted,
			// so construction fails.
			_License = LicenseManager.Validate(typeof(ThemeToolStripButton), this);
		}

		private void CustomToolStripButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Every color used below comes from the current theme.
			if (ThemeManager.Instance.CurrentTheme == null) {
				return;
			}

			// The whole button is laid out, not ClipRectangle, which may be only a part of it.
			Rectangle r = new Rectangle(Point.Empty, this.Size);
			// Shrinks by one pixel so the right and bottom border edges fall inside the button;
			// a 24x22 button puts the border on columns 0 to 23. Restored below before the image and
			// text are placed.
			r.Width--;
			r.Height--;

			if (_HoverOver) {
				// An angle of 90 runs the gradient top to bottom, from the top color down to the
				// bottom color.
				using (Drawing2D.LinearGradientBrush brush = new Drawing2D.LinearGradientBrush(r, ThemeManager.Instance.CurrentTheme.BackColorHover, ThemeManager.Instance.CurrentTheme.BackColorBottomHover, 90))
					e.Graphics.FillRectangle(brush, r);

				// Antialiasing is on only while the rounded border is drawn, then reset to
				// Default.
				e.Graphics.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
				using (Drawing2D.GraphicsPath gp = RoundedRectangle.Create(r, 2))
				using (Pen pen = new Pen(ThemeManager.Instance.CurrentTheme.BorderColorHover))
					e.Graphics.DrawPath(pen, gp);
				e.Graphics.SmoothingMode = Drawing2D.SmoothingMode.Default;
			} else {
				// LinearGradientBrush rejects an empty rectangle; a 1x1 button shrinks to 0x0 here
				// and skips the fill.
				if (r.Width != 0 && r.Height != 0) {
					using (Drawing2D.LinearGradientBrush brush = new Drawing2D.LinearGradientBrush(r, ThemeManager.Instance.CurrentTheme.BackColor, ThemeManager.Instance.CurrentTheme.BackColorBottom, 90))
						e.Graphics.FillRectangle(brush, r);
				}

				e.Graphics.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
				using (Drawing2D.GraphicsPath gp = RoundedRectangle.Create(r, 2))
				using (Pen pen = new Pen(ThemeManager.Instance.CurrentTheme.BorderColor))
					e.Graphics.DrawPath(pen, gp);
				e.Graphics.SmoothingMode = Drawing2D.SmoothingMode.Default;
			}

			// The full size is restored so that the image and text are centered on the whole
			// button.
			r.Width++;
			r.Height++;

			if (this.DisplayStyle == ToolStripItemDisplayStyle.Image || this.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) {
				if (this.Image != null) {
					// The cast requires Image to be a Bitmap; any other Image type throws
					// InvalidCastException.
					Bitmap b = (Bitmap)this.Image;
					DrawImage(e.Graphics, r, this.Margin, Icon.FromHandle(b.GetHicon()), this.ImageAlign);
				}
			}

			if (this.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText || this.DisplayStyle == ToolStripItemDisplayStyle.Text) {
				DrawText(e.Graphics, r, this.Margin, this.Text, this.Font, this.TextAlign, ThemeManager.Instance.CurrentTheme.ForeColor, ThemeManager.Instance.CurrentTheme.ForeColorShadow, true, true);
			}
		}

		private static void DrawText(Graphics g, Rectangle rc, Padding padding, String text, Font font, ContentAlignment align, Color color, Color shadowColor, bool antiAlias, bool shadow) {
			if (g == null) {
				throw new ArgumentNullException();
			}

			// Alignments other than the three Middle ones leave x and y at 0, so text starts at
			// the top-left. For MiddleCenter with an 80x22 rectangle and 40x13 text, x = 20 and y
			// = 4.
			int x = 0;
			int y = 0;
			SizeF sz = g.MeasureString(text, font);

			if (align == ContentAlignment.MiddleCenter) {
				x = (rc.Width - (int)sz.Width) / 2;
				y = (rc.Height - (int)sz.Height) / 2;
			} else if (align == ContentAlignment.MiddleLeft) {
				x = padding.Left + 4;
				y = (rc.Height - (int)sz.Height) / 2;
			} else if (align == ContentAlignment.MiddleRight) {
				x = rc.Width - (int)sz.Width - (padding.Right + 4);
				y = (rc.Height - (int)sz.Height) / 2;
			}

			g.SmoothingMode = antiAlias ? Drawing2D.SmoothingMode.AntiAlias : Drawing2D.SmoothingMode.HighSpeed;

			// The shadow is drawn first, one pixel down and right, so the main text covers all but
			// its offset edge.
			if (shadow) {
				using (SolidBrush brush = new SolidBrush(shadowColor))
					g.DrawString(text, font, brush, x + 1, y + 1);
			}

			using (SolidBrush brush = new SolidBrush(color))
				g.DrawString(text, font, brush, x, y);
		}

		private static void DrawImage(Graphics g, Rectangle rc, Padding padding, Icon icon, ContentAlignment align) {
			if (g == null) {
				throw new ArgumentNullException();
			}

			// Unhandled alignments also draw at 0,0. For MiddleCenter, a 24x22 rectangle at the
			// origin and a 16x16 icon give x = 4 and y = 3.
			int x = 0;
			int y = 0;

			if (align == ContentAlignment.MiddleLeft) {
				x = padding.Left + 4;
				y = rc.Y + (rc.Height - icon.Height) / 2;
			} else if (align == ContentAlignment.MiddleCenter) {
				x = rc.X + (rc.Width - icon.Width) / 2;
				y = rc.Y + (rc.Height - icon.Height) / 2;
			} else if (align == ContentAlignment.MiddleRight) {
				x = rc.X + rc.Width - icon.Width - (padding.Right + 4);
				y = rc.Y + (rc.Height - icon.Height) / 2;
			}

			g.SmoothingMode = Drawing2D.SmoothingMode.HighSpeed;
			g.DrawIcon(icon, x, y);
		}

		private void CustomToolStripButton_MouseLeave(object sender, System.EventArgs e) {
			_HoverOver = false;
			// Invalidate queues a repaint so the hover colors appear at once.
			this.Invalidate();
		}

		private void CustomToolStripButton_MouseEnter(object sender, System.EventArgs e) {
			_HoverOver = true;
			this.Invalidate();
		}
	}
}
