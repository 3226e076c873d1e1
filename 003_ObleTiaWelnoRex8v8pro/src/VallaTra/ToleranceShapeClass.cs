/*
 * Adds the tolerance-frame members (anchor point, whole text and per-cell text) on top of the
 * dimension styling from StyledToleranceShapeBase. Each member casts the native feature to
 * Tolerance2dFeature and hands it to a helper. Cell access is bounded by MaxRowCount and
 * MaxColumnCount, which are read from the feature on every call.
 */
using System;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class ToleranceShapeClass : StyledToleranceShapeBase
	{
		public override unsafe Point2d Point
		{
			get
			{
				EnsureObject();
				// The point from Module1.apom is read with Module1.algb and Module1.alfz, the same
				// way as DimensionTextPoint.
				NativePoint2d* ptr = Module1.apom((Tolerance2dFeature*)GetNativeFeature());
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				// SetTolerancePoint returns nothing that is checked here, unlike the base class
				// setters that throw on a zero result.
				SetTolerancePoint((Tolerance2dFeature*)GetNativeFeature(), value.X, value.Y);
			}
		}

		public override unsafe string Text
		{
			get
			{
				EnsureObject();
				return GetToleranceText((Tolerance2dFeature*)GetNativeFeature());
			}
			set
			{
				// Delegates to TrySetText, which throws only for null. Its false result is turned
				// into InvalidOperationException here.
				if (!TrySetText(value))
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe int MaxRowCount
		{
			get
			{
				EnsureObject();
				return GetToleranceMaxRowCount((Tolerance2dFeature*)GetNativeFeature());
			}
		}

		public override unsafe int MaxColumnCount
		{
			get
			{
				EnsureObject();
				return GetToleranceMaxColumnCount((Tolerance2dFeature*)GetNativeFeature());
			}
		}

		public override unsafe string GetCellText(int row, int column)
		{
			EnsureObject();
			// Both counts are read fresh. With 2 rows and 3 columns, valid cells are rows 0–1 and
			// columns 0–2, so (2, 0) throws.
			if (row < 0 || row >= MaxRowCount || column < 0 || column >= MaxColumnCount)
			{
				throw new ArgumentOutOfRangeException();
			}
			return GetToleranceCellText((Tolerance2dFeature*)GetNativeFeature(), row, column);
		}

		public override unsafe void SetCellText(int row, int column, string text)
		{
			EnsureObject();
			if (text == null)
			{
				throw new ArgumentNullException();
			}
			if (row < 0 || row >= MaxRowCount || column < 0 || column >= MaxColumnCount)
			{
				throw new ArgumentOutOfRangeException();
			}
			// The indices are checked before the native call. A zero result after that means the
			// text itself was rejected.
			if (SetToleranceCellText((Tolerance2dFeature*)GetNativeFeature(), row, column, text) == 0)
			{
				throw new ArgumentException();
			}
		}

		public override unsafe bool TrySetText(string text)
		{
			EnsureObject();
			if (text == null)
			{
				throw new ArgumentNullException();
			}
			// Returns false instead of throwing when SetToleranceText returns 0, so callers can
			// test for rejection.
			return SetToleranceText((Tolerance2dFeature*)GetNativeFeature(), text) != 0;
		}
	}
}
