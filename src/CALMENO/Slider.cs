/*
 * A bar with a thumb that picks a whole number between Minimum and Maximum. A press on the bar, or
 * a drag along it, moves the thumb there and sets Value; Value always stays within
 * Minimum..Maximum, and ValueChanged is raised each time it changes, by the user or by code. The
 * bar is painted in the bar colours, the part of it up to the thumb in the elapsed colours, and the
 * thumb from ThumbDownImage while pressed, ThumbUpImage otherwise, or its colour without an image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CALMENO
{
	public class Slider : Control
	{
		private int m_Minimum = 0;
		private int m_Maximum = 100;
		private int m_Value = 0;
		private bool pressed;

		public event EventHandler ValueChanged;

		/// <summary>
		/// A dragged value is rounded to the nearest Step when true, and down to a Step when false.
		/// </summary>
		public bool AdjustToNearest { get; set; }
		public int Step { get; set; } = 1;
		/// <summary>
		/// Horizontal runs from Minimum at the left; Vertical from Minimum at the top.
		/// </summary>
		public Orientation Orientation { get; set; }
		/// <summary>
		/// Lets the bar show through the thumb.
		/// </summary>
		public bool DrawSemitransparentThumb { get; set; }
		/// <summary>
		/// The thumb's length along the bar.
		/// </summary>
		public int ThumbSize { get; set; } = 15;
		public Image ThumbUpImage { get; set; }
		public Image ThumbDownImage { get; set; }
		public Color ThumbUpColor { get; set; }
		public Color ThumbDownColor { get; set; }
		/// <summary>
		/// The bar is shaded from its outer colour at the edges to its inner colour in the middle.
		/// </summary>
		public Color BarOuterColor { get; set; }
		public Color BarInnerColor { get; set; }
		public Color BarElapsedOuterColor { get; set; }
		public Color BarElapsedInnerColor { get; set; }
		/// <summary>
		/// The outline of the whole bar.
		/// </summary>
		public Color BarPenColor { get; set; }

		public Slider()
		{
			DoubleBuffered = true;
		}

		public int Minimum
		{
			get { return m_Minimum; }
			set
			{
				m_Minimum = value;
				Value = m_Value;
			}
		}

		public int Maximum
		{
			get { return m_Maximum; }
			set
			{
				m_Maximum = value;
				Value = m_Value;
			}
		}

		public int Value
		{
			get { return m_Value; }
			set
			{
				int newValue = Math.Max(m_Minimum, Math.Min(m_Maximum, value));
				if (newValue == m_Value) return;
				m_Value = newValue;
				Invalidate();
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		private bool Horizontal
		{
			get { return Orientation == Orientation.Horizontal; }
		}

		private int Length
		{
			get { return Horizontal ? Width : Height; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = true;
			MoveThumb(e);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (pressed) MoveThumb(e);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Puts the thumb's middle under the pointer: the thumb's travel is the length less one
		/// thumb, and it spans Minimum..Maximum.
		/// </summary>
		private void MoveThumb(MouseEventArgs e)
		{
			int position = (Horizontal ? e.X : e.Y) - ThumbSize / 2;
			double steps = (double)position * (m_Maximum - m_Minimum) / (Length - ThumbSize) / Step;
			Value = m_Minimum + (int)(AdjustToNearest ? Math.Round(steps) : Math.Floor(steps)) * Step;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int thumb = (m_Value - m_Minimum) * (Length - ThumbSize) / (m_Maximum - m_Minimum);
			int thickness = Horizontal ? Height : Width;
			Rectangle bar, elapsed, thumbRect;
			if (Horizontal)
			{
				bar = new Rectangle(ThumbSize / 2, thickness / 3, Length - ThumbSize, thickness / 3);
				elapsed = new Rectangle(bar.X, bar.Y, thumb, bar.Height);
				thumbRect = new Rectangle(thumb, 0, ThumbSize, thickness);
			}
			else
			{
				bar = new Rectangle(thickness / 3, ThumbSize / 2, thickness / 3, Length - ThumbSize);
				elapsed = new Rectangle(bar.X, bar.Y, bar.Width, thumb);
				thumbRect = new Rectangle(0, thumb, thickness, ThumbSize);
			}

			g.Clear(BackColor);
			FillBar(g, bar, BarOuterColor, BarInnerColor);
			FillBar(g, elapsed, BarElapsedOuterColor, BarElapsedInnerColor);
			using (Pen pen = new Pen(BarPenColor))
				g.DrawRectangle(pen, bar);

			Image image = pressed ? ThumbDownImage : ThumbUpImage;
			int alpha = DrawSemitransparentThumb ? 160 : 255;
			if (image != null)
			{
				ImageAttributes attributes = new ImageAttributes();
				attributes.SetColorMatrix(new ColorMatrix { Matrix33 = alpha / 255f });
				g.DrawImage(image, thumbRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, pressed ? ThumbDownColor : ThumbUpColor)))
					g.FillRectangle(brush, thumbRect);
			}
		}

		private void FillBar(Graphics g, Rectangle rect, Color outer, Color inner)
		{
			// A gradient brush cannot be made over an empty rectangle, as the elapsed part is at Minimum.
			if (rect.Width <= 0 || rect.Height <= 0) return;
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, outer, inner, Horizontal ? 90f : 0f))
			{
				brush.SetBlendTriangularShape(0.5f);
				g.FillRectangle(brush, rect);
			}
		}
	}
}
