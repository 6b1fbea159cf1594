/*
 * Builds point paths for drawing SPGU pulse shapes. SpguPulseOutline turns timing and voltage
 * values into a two-period trapezoid polyline and rejects any whose X values go backwards.
 * SpguPlusPulseOutline sums two outlines by resampling both with linear interpolation, and
 * NullSpguPulseOutline yields an empty path, which also makes such a sum empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
	public class NullSpguPulseOutline : ISpguPulseOutline
	{
		public PointF[] Path
		{
			get
			{
				return new PointF[] { };
			}
		}
	}

	public class SpguPulseOutline : ISpguPulseOutline
	{
		private PointF[] path;

		public SpguPulseOutline(double period, double delay, double width, double leading, double trailing, double vPeak, double vBase)
		{
			// Values are narrowed to float and the path is computed once, here.
			path = CreatePulseOutline((float)period, (float)delay, (float)width, (float)leading, (float)trailing, (float)vPeak, (float)vBase);
		}

		public PointF[] Path
		{
			get
			{
				return path;
			}
		}

		/// <summary>
		/// Ramps are drawn 1.25 times their given length and the second period repeats the first
		/// shifted by period; e.g. period 10, delay 1, width 4, leading 1, trailing 1 gives X
		/// values 0, 1, 2.25, 5, 6.25, 10, 11, 12.25, 15, 16.25, 20.
		/// </summary>
		private static PointF[] CreatePulseOutline(float period, float delay, float width, float leading, float trailing, float vPeak, float vBase)
		{
			PointF[] points = (PointF[])new ArrayList()
			{
				new PointF(0f, vBase),

				new PointF(delay, vBase),
				new PointF(delay + leading	* 1.25f, vPeak),
				new PointF(delay+ width, vPeak),
				new PointF(delay + width + trailing * 1.25f, vBase),

				new PointF(period, vBase),

				new PointF(period + delay, vBase),
				new PointF(period + delay + leading* 1.25f, vPeak),
				new PointF(period + delay + width, vPeak),
				new PointF(period + delay + width + trailing * 1.25f, vBase),

				new PointF(period + period, vBase),
			}.ToArray(typeof(PointF));

			// Throws when a ramp overruns its neighbour, e.g. width 1 with leading 1 puts the peak
			// start at delay+1.25, after delay+width.
			if (!IsAscending(points))
			{
				throw new System.InvalidOperationException();
			}

			return points;
		}

		private static bool IsAscending(PointF[] points)
		{
			for (int i = 0; i < points.Length - 1; i++)
			{
				// Equal X values pass, so vertical edges are allowed; only a strict decrease
				// fails.
				if (points[i + 1].X - points[i].X < 0)
				{
					return false;
				}
			}

			return true;
		}
	}

	public class SpguPlusPulseOutline : ISpguPulseOutline
	{
		private PointF[] path;

		public SpguPlusPulseOutline(ISpguPulseOutline primary, ISpguPulseOutline secondary)
		{
			path = CreatePath(primary, secondary);
		}

		public PointF[] Path
		{
			get
			{
				return path;
			}
		}

		/// <summary>
		/// Collects three sample sets: three points per segment of each outline starting at the
		/// segment's left end, e.g. segment 0 to 3 gives x = 0, 1, 2, plus 501 evenly spaced points
		/// over the primary's X range. Each Y is the sum of both outlines interpolated at that x,
		/// and all points are then ordered by X.
		/// </summary>
		private static PointF[] CreatePath(ISpguPulseOutline primary, ISpguPulseOutline secondary)
		{
			ArrayList points = new ArrayList();

			PointF[] primaryPoints = primary.Path;
			PointF[] secondaryPoints = secondary.Path;
			if (primaryPoints.Length == 0 || secondaryPoints.Length == 0)
			{
				return new PointF[] { } ;
			}

			int samplesPerSegment = 3;
			for (int i = 0; i < primaryPoints.Length - 1; i++)
			{
				float a = primaryPoints[i].X;
				float b = primaryPoints[i + 1].X;

				for (int j = 0; j < samplesPerSegment; j++)
				{
					float x = ((samplesPerSegment - j) * a + j * b) / samplesPerSegment;
					points.Add(new PointF(x, Interpolate(x, primaryPoints) + Interpolate(x, secondaryPoints)));
				}
			}
			for (int i = 0; i < secondaryPoints.Length - 1; i++)
			{
				float a = secondaryPoints[i].X;
				float b = secondaryPoints[i + 1].X;

				for (int j = 0; j < samplesPerSegment; j++)
				{
					float x = ((samplesPerSegment - j) * a + j * b) / samplesPerSegment;
					points.Add(new PointF(x, Interpolate(x, primaryPoints) + Interpolate(x, secondaryPoints)));
				}
			}

			int evenSampleIntervals = 500;
			// The even samples span only the primary's range; secondary points beyond it enter
			// only through the second loop.
			float interval = (primaryPoints[primaryPoints.Length - 1].X - primaryPoints[0].X) / evenSampleIntervals;
			for (int i = 0; i <= evenSampleIntervals; i++)
			{
				float x = primaryPoints[0].X + (i * interval);
				points.Add(new PointF(x, Interpolate(x, primaryPoints) + Interpolate(x, secondaryPoints)));
			}

			// Sorting compares X only and ArrayList.Sort is not stable, so points with equal X may
			// end up in any order; duplicates are kept.
			points.Sort(new PointFComparer());

			return (PointF[])points.ToArray(typeof(PointF));
		}

		private class PointFComparer : IComparer
		{
			#region IComparer members

			public int Compare(object lhs, object rhs)
			{
				return ((PointF)lhs).X.CompareTo( ((PointF)rhs).X );
			}

			#endregion
		}

		/// <summary>
		/// Linear interpolation that clamps to the end Y values outside the path; e.g. points
		/// (0,0),(2,4) give 2 at x = 1. The strict x &lt; next X skips zero-width segments,
		/// avoiding division by zero and taking the later segment at a vertical edge.
		/// </summary>
		private static float Interpolate(float x, PointF[] points)
		{
			if (points.Length == 0)
			{
				return 0f;
			}

			if (x <= points[0].X)
			{
				return points[0].Y;
			}
			else if (x >= points[points.Length - 1].X)
			{
				return points[points.Length - 1].Y;
			}

			for (int i = 0; i < points.Length - 1; i++)
			{
				if (points[i].X <= x && x < points[i + 1].X)
				{
					float x0 = points[i].X;
					float x1 = points[i + 1].X;
					float y0 = points[i].Y;
					float y1 = points[i + 1].Y;

					return ( ((y1 - y0) * (x - x0)) / (x1 - x0)) + y0;
				}
			}

			// Reached when no segment contains x, e.g. when x is NaN.
			throw new InvalidOperationException();
		}
	}
}
