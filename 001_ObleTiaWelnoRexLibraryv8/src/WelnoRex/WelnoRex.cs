/*
 * Declares abstract contracts for layouts, leader shapes and their settings, lines, linetype and
 * linewidth table items, OLE object shapes, point markers, polylines and print settings. Every
 * member is abstract, so each type only fixes a shape of API for an implementing class. Shape
 * types expose item-typed style properties (colors, linetypes, linewidths), often with int Number
 * counterparts. Settings classes repeat a subset of the matching shape's properties. Layout
 * carries origin, scale and angle values and converts points and shapes between world and local
 * coordinates.
 */
using System;
using ObleTia.WelnoRex.Geometry;
namespace ObleTia.WelnoRex
{
	/// <summary>
	/// Conversions come in matching pairs: world to local and local to world, each for a single
	/// point, a point array, a shape and a shape array.
	/// </summary>
	public abstract class Layout
	{
		public abstract int ID { get; }
		public abstract string Name { get; set; }
		public abstract int Index { get; set; }
		public abstract Document Document { get; }
		public abstract Point2d Origin { get; set; }
		public abstract double ScaleX { get; set; }
		public abstract double ScaleY { get; set; }
		/// <summary>
		/// Numerator and denominator pairs exist alongside ScaleX and ScaleY. How a pair relates to
		/// the single scale value is left to the implementing class.
		/// </summary>
		public abstract double ScaleXDenominator { get; set; }
		public abstract double ScaleXNumerator { get; set; }
		public abstract double ScaleYDenominator { get; set; }
		public abstract double ScaleYNumerator { get; set; }
		public abstract bool EnableScaleY { get; set; }
		public abstract double Angle { get; set; }
		public abstract Drawing Drawing { get; }
		public abstract Drawing ParentDrawing { get; }
		public abstract bool IsCurrent { get; }
		/// <summary>
		/// Region is typed as a RegionShape, so a layout region is a shape built from a collection
		/// of items.
		/// </summary>
		public abstract RegionShape Region { get; set; }

		public abstract Point2d TransformPointWorldToLocal(Point2d point);
		public abstract Point2d TransformPointLocalToWorld(Point2d point);
		public abstract Point2d[] TransformPointsWorldToLocal(Point2d[] points);
		public abstract Point2d[] TransformPointsLocalToWorld(Point2d[] points);
		/// <summary>
		/// The shape overloads return a Shape rather than void, so callers should use the returned
		/// shape.
		/// </summary>
		public abstract Shape TransformShapeWorldToLocal(Shape shape);
		public abstract Shape TransformShapeLocalToWorld(Shape shape);
		public abstract Shape[] TransformShapesWorldToLocal(Shape[] shapes);
		public abstract Shape[] TransformShapesLocalToWorld(Shape[] shapes);

		protected Layout()
		{
		}
	}

	/// <summary>
	/// Every property here also appears on LeadShape with the same name and type. LeadShape adds
	/// Points, TextPoint, TextPositionFree, Text and the int Number properties.
	/// </summary>
	public abstract class LeadSettings : ShapeSettings
	{
		public abstract ArrowType ArrowType { get; set; }
		public abstract double ArrowSize { get; set; }
		public abstract ColorItem Color { get; set; }
		public abstract LinetypeItem Linetype { get; set; }
		public abstract LinewidthItem Linewidth { get; set; }
		public abstract string FontName { get; set; }
		public abstract bool UseTextColor { get; set; }
		public abstract ColorItem TextColor { get; set; }
		public abstract bool Bold { get; set; }
		public abstract double Slant { get; set; }
		public abstract double FontHeight { get; set; }
		public abstract double WidthScale { get; set; }
		public abstract double Spacing { get; set; }
		public abstract LeadTextVerticalPosition TextVerticalPosition { get; set; }
		public abstract double TextVerticalDistance { get; set; }
		public abstract double TextLastpointDistance { get; set; }
		public abstract LeadTextAngleType TextAngleType { get; set; }
		public abstract double TextAngle { get; set; }
		public abstract bool TextUnderline { get; set; }
		public abstract double TextUnderlineExtension { get; set; }

		protected LeadSettings()
		{
		}
	}

	/// <summary>
	/// Style properties appear twice. There is an item-typed property such as Color and an int
	/// property such as ColorNumber, for color, linetype, linewidth and text color.
	/// </summary>
	public abstract class LeadShape : Shape
	{
		public abstract Point2d[] Points { get; set; }
		/// <summary>
		/// TextPositionFree sits beside a settable TextPoint and the distance properties. Both
		/// routes for placing the text exist on the contract.
		/// </summary>
		public abstract bool TextPositionFree { get; set; }
		public abstract Point2d TextPoint { get; set; }
		public abstract ColorItem Color { get; set; }
		public abstract LinetypeItem Linetype { get; set; }
		public abstract LinewidthItem Linewidth { get; set; }
		public abstract ArrowType ArrowType { get; set; }
		public abstract double ArrowSize { get; set; }
		public abstract string Text { get; set; }
		public abstract string FontName { get; set; }
		public abstract bool UseTextColor { get; set; }
		public abstract ColorItem TextColor { get; set; }
		public abstract bool Bold { get; set; }
		public abstract double Slant { get; set; }
		public abstract double FontHeight { get; set; }
		public abstract double WidthScale { get; set; }
		public abstract double Spacing { get; set; }
		public abstract LeadTextVerticalPosition TextVerticalPosition { get; set; }
		public abstract double TextVerticalDistance { get; set; }
		public abstract double TextLastpointDistance { get; set; }
		public abstract LeadTextAngleType TextAngleType { get; set; }
		public abstract double TextAngle { get; set; }
		public abstract bool TextUnderline { get; set; }
		public abstract double TextUnderlineExtension { get; set; }
		/// <summary>
		/// LinetypeItem and LinewidthItem each expose a read-only Number. How these int setters map
		/// to items is up to the implementation.
		/// </summary>
		public abstract int ColorNumber { get; set; }
		public abstract int LinetypeNumber { get; set; }
		public abstract int LinewidthNumber { get; set; }
		public abstract int TextColorNumber { get; set; }

		protected LeadShape()
		{
		}
	}

	/// <summary>
	/// Derives from BasicShape rather than directly from Shape, like PolylineShape.
	/// </summary>
	public abstract class LineShape : BasicShape
	{
		public abstract Point2d StartPoint { get; set; }
		public abstract Point2d EndPoint { get; set; }
		/// <summary>
		/// Length has no setter, so a length change has to go through StartPoint or EndPoint.
		/// </summary>
		public abstract double Length { get; }

		protected LineShape()
		{
		}
	}

	/// <summary>
	/// Number is read-only while Name and Index are settable. Renaming or reordering an item
	/// therefore does not change its Number.
	/// </summary>
	public abstract class LinetypeItem
	{
		public abstract int Number { get; }
		public abstract string Name { get; set; }
		public abstract int Index { get; set; }
		public abstract Document Document { get; }
		public abstract bool IsSystemLinetype { get; }
		public abstract bool IsLayerLinetype { get; }
		/// <summary>
		/// Pitches is a settable double array describing the linetype pattern.
		/// </summary>
		public abstract double[] Pitches { get; set; }

		protected LinetypeItem()
		{
		}
	}

	/// <summary>
	/// Width is the only settable property. The Number and the system and layer flags are
	/// read-only.
	/// </summary>
	public abstract class LinewidthItem
	{
		public abstract int Number { get; }
		public abstract bool IsSystemLinewidth { get; }
		public abstract bool IsLayerLinewidth { get; }
		public abstract double Width { get; set; }
		public abstract Document Document { get; }

		protected LinewidthItem()
		{
		}
	}

	/// <summary>
	/// The object is placed by Point with Width and Height. Its background is drawn only when
	/// FillBackground is set to true, and it also has an int color counterpart.
	/// </summary>
	public abstract class OleObjectShape : Shape
	{
		public abstract Point2d Point { get; set; }
		public abstract double Width { get; set; }
		public abstract double Height { get; set; }
		public abstract ColorItem BackgroundColor { get; set; }
		public abstract bool FillBackground { get; set; }
		public abstract int BackgroundColorNumber { get; set; }

		protected OleObjectShape()
		{
		}
	}

	/// <summary>
	/// Every property here also exists on PointMarkerShape. The shape adds Point and ColorNumber.
	/// </summary>
	public abstract class PointMarkerSettings : ShapeSettings
	{
		public abstract ColorItem Color { get; set; }
		public abstract PointMarkerType MarkerType { get; set; }
		public abstract double Angle { get; set; }
		public abstract double Size { get; set; }

		protected PointMarkerSettings()
		{
		}
	}

	public abstract class PointMarkerShape : Shape
	{
		public abstract Point2d Point { get; set; }
		public abstract double Angle { get; set; }
		public abstract double Size { get; set; }
		public abstract ColorItem Color { get; set; }
		public abstract PointMarkerType MarkerType { get; set; }
		public abstract int ColorNumber { get; set; }

		protected PointMarkerShape()
		{
		}
	}

	/// <summary>
	/// Points is settable as a whole array, while InsertPoint and RemovePoint edit it by index.
	/// PointCount is read-only.
	/// </summary>
	public abstract class PolylineShape : BasicShape
	{
		public abstract Point2d[] Points { get; set; }
		public abstract int PointCount { get; }
		public abstract double Length { get; }
		public abstract bool IsClosed { get; }
		public abstract void InsertPoint(int index, Point2d point);
		public abstract void RemovePoint(int index);
		/// <summary>
		/// IsRectangle, IsPolygon and HasSelfIntersection are read-only flags that sit beside the
		/// rectangle and area queries.
		/// </summary>
		public abstract bool IsRectangle { get; }
		public abstract bool IsPolygon { get; }
		public abstract bool HasSelfIntersection { get; }
		public abstract LineShape[] GetSplitLineShapes();
		public abstract LineShape[] Split();
		/// <summary>
		/// The area and rectangle getters return nullable values, so callers must check HasValue
		/// before using a result.
		/// </summary>
		public abstract double? GetPolygonArea();
		public abstract double? GetRectangleWidth();
		/// <summary>
		/// Each rectangle setter takes an Alignment, the same type GetRectanglePoint uses to choose
		/// a point.
		/// </summary>
		public abstract void SetRectangleWidth(Alignment alignment, double width);
		public abstract double? GetRectangleHeight();
		public abstract void SetRectangleHeight(Alignment alignment, double height);
		public abstract double? GetRectangleAngle();
		public abstract void SetRectangleAngle(Alignment alignment, double angle);
		public abstract Point2d? GetRectanglePoint(Alignment alignment);

		protected PolylineShape()
		{
		}
	}

	/// <summary>
	/// Holds page, scale, offset and output options for printing. There are also raw handle
	/// accessors.
	/// </summary>
	public abstract class PrintSettings
	{
		/// <summary>
		/// PaperSizeKind is a plain int rather than an enum, so the contract places no limit on its
		/// range.
		/// </summary>
		public abstract int PaperSizeKind { get; set; }
		public abstract bool Landscape { get; set; }
		public abstract PrintScaleMode ScaleMode { get; set; }
		public abstract double Scale { get; set; }
		public abstract double OffsetX { get; set; }
		public abstract double OffsetY { get; set; }
		public abstract PrintRange PrintRange { get; set; }
		public abstract bool PrintBlackAndWhite { get; set; }
		public abstract bool PrintLinewidth { get; set; }
		public abstract bool PrintPointMarker { get; set; }
		public abstract string PrinterName { get; set; }
		public abstract bool LineScaling { get; set; }
		public abstract OffsetMode OffsetMode { get; set; }
		public abstract double DotSize { get; set; }
		public abstract bool PreferVisible { get; set; }
		/// <summary>
		/// These getter and setter pairs pass raw IntPtr values. The signatures state no ownership,
		/// so who frees a handle must be settled in the implementing class.
		/// </summary>
		public abstract IntPtr GetHdevmode();
		public abstract void SetHdevmode(IntPtr hdevmode);
		public abstract IntPtr GetHdevnames();
		public abstract void SetHdevnames(IntPtr hdevnames);

		protected PrintSettings()
		{
		}
	}
}
