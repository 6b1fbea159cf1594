/*
 * Draws a preview of up to three pulse outlines (primary, secondary and their combined outline)
 * across two periods, redrawn whenever any of the fourteen parameter proxies it listens to
 * changes. Associate subscribes to those proxies; a change drops the cached bitmap and
 * invalidates, and the next OnPaint rebuilds it through Preview, GetPreview and DrawPreview.
 * Drawing maps logical time and level coordinates onto pixels with a matrix that spans two periods
 * horizontally and plus or minus the largest absolute level vertically. Two overlay labels report
 * parameters that could not be drawn as given, and an exception raised while drawing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest {
	public class SpguPulsePreview : UserControl {
		/// <summary>
		/// Fixed colours, pen widths and dash styles for the background, axes and each outline.
		/// </summary>
		public class PaintProperty {
			public static readonly Color BackColor = Color.Black;


			public class Axis {
				public static readonly Color LineColor = Color.White;
				public static readonly int Width = 3;

				public class Major {
					public static readonly DashStyle Style = DashStyle.Solid;
				}

				public class Minor {
					public static readonly DashStyle Style = DashStyle.Dot;
				}
			}


			public class Outline {
				public static readonly LineJoin LineJoinType = LineJoin.Round;

				public class Primary {
					public static readonly Color LineColor = Color.Yellow;
					public static readonly int Width = 4;
					public static readonly DashStyle Style = DashStyle.Solid;
				}

				public class Secondary {
					public static readonly Color LineColor = Color.Orange;
					public static readonly int Width = 4;
					public static readonly DashStyle Style = DashStyle.Solid;
				}

				public class Plus {
					public static readonly Color LineColor = Color.LimeGreen;
					public static readonly int Width = 3;
					public static readonly DashStyle Style = DashStyle.Dot;
				}
			}
		}

		/// <summary>
		/// Upper bound on the vertical half-range; larger levels are clipped to it and flagged as
		/// invalid.
		/// </summary>
		private const double AbsVMax = 40.0;

		// associated with
		private SpguPulseParamProxy proxy;

		// after view
		private Bitmap preview;

		#region created on the fly (an instance member)

		private System.ComponentModel.Container components = null;
		private Label label_unavailable;
		private Label label_invalid;

		#endregion

		// after view
		private Bitmap img;


		public SpguPulsePreview() {
			InitializeComponent();

			proxy = null;

			preview = null;
			img = null;

			// With Opaque, UserPaint and AllPaintingInWmPaint the background is not erased
			// separately, so the bitmap drawn in OnPaint has to cover the whole client area;
			// DoubleBuffer avoids flicker.
			SetStyle(ControlStyles.Opaque, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			FieldLabelTraits labelTrt = new FieldLabelTraits();
			labelTrt.ApplyTo(label_unavailable);
			labelTrt.ApplyTo(label_invalid);

			label_unavailable.Visible = false;
			label_invalid.Visible = false;
		}


		/// <summary>
		/// Expects a non-null proxy; each call adds handlers and removes none, so every parameter
		/// change from then on invalidates this preview.
		/// </summary>
		public void Associate(SpguPulseParamProxy proxy) {
			this.proxy = proxy;

			this.proxy.PeriodProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.TypeProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.PrimaryBaseProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.PrimaryPeakProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.PrimaryDelayProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.PrimaryWidthProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.PrimaryLeadingProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.PrimaryTrailingProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.SecondaryBaseProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.SecondaryPeakProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.SecondaryDelayProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.SecondaryWidthProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.SecondaryLeadingProxy.ValueChanged += new EventHandler(PulseParametersChanged);
			this.proxy.SecondaryTrailingProxy.ValueChanged += new EventHandler(PulseParametersChanged);
		}


		private Bitmap Preview {
			get {
				// A null cache means the parameters changed since the last draw, so the bitmap is
				// rebuilt once and reused by later paints.
				return preview = preview ?? GetPreview();
			}
		}


		#region コンポーネント デザイナで生成されたコード

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				// Only img is disposed, because preview always refers to that same bitmap.
				if (img != null) {
					img.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label_unavailable = new System.Windows.Forms.Label();
			this.label_invalid = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_unavailable
			// 
			this.label_unavailable.BackColor = System.Drawing.Color.Black;
			this.label_unavailable.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_unavailable.ForeColor = System.Drawing.Color.White;
			this.label_unavailable.Location = new System.Drawing.Point(88, 8);
			this.label_unavailable.Name = "label_unavailable";
			this.label_unavailable.Size = new System.Drawing.Size(200, 24);
			this.label_unavailable.TabIndex = 0;
			this.label_unavailable.Text = "Preview is unavailable.";
			this.label_unavailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_invalid
			// 
			this.label_invalid.BackColor = System.Drawing.Color.Black;
			this.label_invalid.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_invalid.ForeColor = System.Drawing.Color.White;
			this.label_invalid.Location = new System.Drawing.Point(88, 32);
			this.label_invalid.Name = "label_invalid";
			this.label_invalid.Size = new System.Drawing.Size(200, 24);
			this.label_invalid.TabIndex = 1;
			this.label_invalid.Text = "Invalid Parameters";
			this.label_invalid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SpguPulsePreview
			// 
			this.Controls.Add(this.label_unavailable);
			this.Controls.Add(this.label_invalid);
			this.Name = "SpguPulsePreview";
			this.Size = new System.Drawing.Size(384, 192);
			this.ResumeLayout(false);

		}

		#endregion


		protected override void OnPaint(PaintEventArgs e) {
			Graphics graf = e.Graphics;

			graf.DrawImage(Preview, 0, 0);
		}


		private void PulseParametersChanged(Object sender, EventArgs args) {
			// Clearing the cache rather than drawing here defers all rendering to the next paint,
			// so several changes in a row cost one redraw.
			preview = null;
			Invalidate();
		}


		private Bitmap GetPreview() {
			// The bitmap is sized from ClientRectangle on the first draw only; later draws reuse
			// it at that size.
			Bitmap img = this.img ?? (this.img = new Bitmap(ClientRectangle.Width, ClientRectangle.Height));

			using (Graphics g = Graphics.FromImage(img)) {
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
				DrawPreview(g);
			}

			return this.img;
		}


		private void ClearPreview(Graphics g) {
			g.FillRectangle(
				new SolidBrush(PaintProperty.BackColor),
				new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height)
			);
		}


		private void DrawPreview(Graphics g) {
			// Hidden first because outline creation and the clipping below may turn it on again
			// during this pass.
			label_invalid.Visible = false;

			ClearPreview(g);

			// Without an associated proxy the preview stays a plain black area.
			if (proxy == null) { return; }

			ISpguPulseOutline primary = CreatePrimaryPulse();
			ISpguPulseOutline secondary = CreateSecondaryPulse();
			// The combined outline is built from the two outlines above, so it must come after
			// them; all three then set the vertical range, taken as the largest absolute Y with a
			// floor of 0.1 so the scale never divides by zero when every outline is flat at zero
			// or empty.
			ISpguPulseOutline plus = CreatePlusPulse(primary, secondary);

			// 縦軸の描画範囲を拡大
			double absYMax = Math.Max(0.1, Math.Max(FindMaxYAbs(primary.Path), Math.Max(FindMaxYAbs(secondary.Path), FindMaxYAbs(plus.Path))));

			// ただし最大値は "AbsVMax" で制限する
			if (absYMax > AbsVMax) {
				// For example a 50 peak gives 50, which is cut to 40; the outline then runs past
				// the plot area and the invalid label is shown.
				absYMax = AbsVMax;
				label_invalid.Visible = true;
			}

			// Any exception while drawing the grid or outlines wipes the partial drawing and shows
			// the unavailable label instead.
			try {
				using (Matrix transform = CreateTransformMatix((float)absYMax)) {
					// 性能再確保のために, ペンは抱え込んで使いまわす
					DrawGrid(g, transform, absYMax);
					using (Pen pen = new Pen(Color.White)) {
						pen.LineJoin = PaintProperty.Outline.LineJoinType;

						pen.Color = PaintProperty.Outline.Primary.LineColor;
						pen.Width = PaintProperty.Outline.Primary.Width;
						pen.DashStyle = PaintProperty.Outline.Primary.Style;
						// Primary is drawn first, then secondary, and the combined outline last so
						// its dotted line stays on top.
						DrawLine(g, primary.Path, transform, pen);

						pen.Color = PaintProperty.Outline.Secondary.LineColor;
						pen.Width = PaintProperty.Outline.Secondary.Width;
						pen.DashStyle = PaintProperty.Outline.Secondary.Style;
						DrawLine(g, secondary.Path, transform, pen);

						pen.Color = PaintProperty.Outline.Plus.LineColor;
						pen.Width = PaintProperty.Outline.Plus.Width;
						pen.DashStyle = PaintProperty.Outline.Plus.Style;
						DrawLine(g, plus.Path, transform, pen);
					}
				}
				// Reached only when drawing finished, so a message left over from an earlier
				// failed draw is cleared.
				label_unavailable.Visible = false;
			} catch (Exception) {
				ClearPreview(g);
				label_unavailable.Visible = true;
			}
		}


		private void DrawGrid(Graphics g, Matrix transform, double absYMax) {
			// One period sets the horizontal unit: a solid time axis at zero level spanning two
			// periods, a solid vertical axis at time zero, and dotted markers at one and two
			// periods.
			double width = proxy.PeriodProxy.GetValue().Value;

			using (Pen pen = new Pen(Color.White)) {
				PointF[] horizontal = {
					new PointF(0.0f, 0.0f),
					new PointF((float)width * 2.0f, 0.0f)
				};
				PointF[] vertical1 = {
					new PointF(0.0f, (float)-absYMax),
					new PointF(0.0f, (float)absYMax)
				};
				PointF[] vertical2 = {
					new PointF((float)width * 1.0f, (float)-absYMax),
					new PointF((float)width * 1.0f, (float)absYMax)
				};
				PointF[] vertical3 = {
					new PointF((float)width * 2.0f, (float)-absYMax),
					new PointF((float)width * 2.0f, (float)absYMax)
				};

				pen.Color = PaintProperty.Axis.LineColor;
				pen.Width = PaintProperty.Axis.Width;

				pen.DashStyle = PaintProperty.Axis.Major.Style;
				DrawLine(g, horizontal, transform, pen);
				DrawLine(g, vertical1, transform, pen);

				pen.DashStyle = PaintProperty.Axis.Minor.Style;
				DrawLine(g, vertical2, transform, pen);
				DrawLine(g, vertical3, transform, pen);
			}
		}


		private void DrawLine(Graphics g, PointF[] line, Matrix transform, Pen pen) {
			// Empty outlines are skipped before a path is built from them.
			if (line.Length == 0) { return; }

			using (GraphicsPath path = new GraphicsPath()) {
				path.AddLines(line);
				// The points are transformed instead of the Graphics, so pen widths stay in pixels
				// and are not stretched by the scale.
				path.Transform(transform);
				g.DrawPath(pen, path);
			}
		}


		/// <summary>
		/// Scale is applied before translation (both appended). For a 384 by 192 client, 10-pixel
		/// margins, a period of 1e-6 and absYMax 5, the scale is 364/2e-6 horizontally and 172/-10
		/// vertically, then the offset is (10, 96); so (0, 0) maps to (10, 96) and (2e-6, 5) maps
		/// to (374, 10).
		/// </summary>
		private Matrix CreateTransformMatix(float absYMax) {
			// Create a matrix which tranform logical space to preview space.
			// The Y values has opposite signs.
			//
			// Every length includes margin.
			float margin_x = 10.0f;
			float margin_y = 10.0f;

			Rectangle clientRect = ClientRectangle;
			float width = clientRect.Width - margin_x * 2;
			float height = ClientRectangle.Height - margin_y * 2;
			float coordWidth = (float)proxy.PeriodProxy.GetValue().Value;

			Matrix m = new Matrix();
			m.Scale((float)(width / (coordWidth * 2.0f)), (float)(height / (-absYMax * 2.0f)), MatrixOrder.Append);
			m.Translate(margin_x, (float)(height / 2 + margin_y), MatrixOrder.Append);
			return m;
		}


		private ISpguPulseOutline CreatePrimaryPulse() {
			ISpguPulseOutline primary = new NullSpguPulseOutline();

			// If any needed value is given as a script rather than a number, there is nothing
			// numeric to draw and the empty outline is returned.
			if (
				proxy.PeriodProxy.GetScript() != null
				|| proxy.PrimaryDelayProxy.GetScript() != null
				|| proxy.PrimaryWidthProxy.GetScript() != null
				|| proxy.PrimaryLeadingProxy.GetScript() != null
				|| proxy.PrimaryTrailingProxy.GetScript() != null
				|| proxy.PrimaryPeakProxy.GetScript() != null
				|| proxy.PrimaryBaseProxy.GetScript() != null) {
				return primary;
			}

			double period = proxy.PeriodProxy.GetValue().Value;
			double delay = proxy.PrimaryDelayProxy.GetValue().Value;
			double width = proxy.PrimaryWidthProxy.GetValue().Value;
			double leading = proxy.PrimaryLeadingProxy.GetValue().Value;
			double trailing = proxy.PrimaryTrailingProxy.GetValue().Value;
			double peak = proxy.PrimaryPeakProxy.GetValue().Value;
			double @base = proxy.PrimaryBaseProxy.GetValue().Value;

			// Parameter sets the outline constructor refuses raise InvalidOperationException; the
			// empty outline is kept and the invalid label is shown.
			try {
				primary = new SpguPulseOutline(period, delay, width, leading, trailing, peak, @base);
			} catch (InvalidOperationException) {
				label_invalid.Visible = true;
			}

			return primary;
		}


		private ISpguPulseOutline CreateSecondaryPulse() {
			ISpguPulseOutline secondary = new NullSpguPulseOutline();

			// A disabled secondary channel draws nothing, regardless of its parameter values.
			if (!proxy.SecondaryEnabled) {
				return secondary;
			}

			if (
				proxy.PeriodProxy.GetScript() != null
				|| proxy.SecondaryDelayProxy.GetScript() != null
				|| proxy.SecondaryWidthProxy.GetScript() != null
				|| proxy.SecondaryLeadingProxy.GetScript() != null
				|| proxy.SecondaryTrailingProxy.GetScript() != null
				|| proxy.SecondaryPeakProxy.GetScript() != null
				|| proxy.SecondaryBaseProxy.GetScript() != null) {
				return secondary;
			}

			double period = proxy.PeriodProxy.GetValue().Value;
			double delay = proxy.SecondaryDelayProxy.GetValue().Value;
			double width = proxy.SecondaryWidthProxy.GetValue().Value;
			double leading = proxy.SecondaryLeadingProxy.GetValue().Value;
			double trailing = proxy.SecondaryTrailingProxy.GetValue().Value;
			double peak = proxy.SecondaryPeakProxy.GetValue().Value;
			double @base = proxy.SecondaryBaseProxy.GetValue().Value;

			try {
				secondary = new SpguPulseOutline(period, delay, width, leading, trailing, peak, @base);
			} catch (InvalidOperationException) {
				label_invalid.Visible = true;
			}

			return secondary;
		}


		private ISpguPulseOutline CreatePlusPulse(ISpguPulseOutline primary, ISpguPulseOutline secondary) {
			// The combined outline exists only with the secondary enabled and is built even when
			// either input is an empty outline.
			if (!proxy.SecondaryEnabled) { return new NullSpguPulseOutline(); }

			return new SpguPlusPulseOutline(primary, secondary);
		}


		private static double FindMaxYAbs(PointF[] points) {
			// An empty point array yields 0, which the 0.1 floor in DrawPreview then lifts.
			double maxYAbs = 0;
			for (int i = 0; i < points.Length; i++) {
				if (Math.Abs(points[i].Y) > maxYAbs) {
					maxYAbs = Math.Abs(points[i].Y);
				}
			}
			return maxYAbs;
		}
	}
}
