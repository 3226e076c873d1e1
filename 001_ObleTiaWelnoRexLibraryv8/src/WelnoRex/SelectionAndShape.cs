/*
 * Defines abstract contracts for selecting shapes and for the shapes themselves. SelectionManager
 * exposes the current selection as individual selected shapes and as selection groups, and
 * declares operations to select, select all and clear. A concrete manager supplies that logic and
 * raises SelectionChanged through OnSelectionChanged. SelectedShape pairs a selected shape with a
 * layout, and SelectionGroup adds a selection type and a point array to its items. Shape declares
 * geometric edits (move, rotate, scale, transform), copying, deletion, and bounding-box and
 * explode queries for subclasses to implement.
 */
using System;
using ObleTia.WelnoRex.Geometry;
namespace ObleTia.WelnoRex
{
	public abstract class SelectionManager
	{
		public abstract SelectedShapeCollection SelectedShapes { get; }
		public abstract SelectionGroupCollection SelectionGroups { get; }
		public abstract Document Document { get; }
		/// <summary>
		/// Each select overload takes a SelectionCombineMode, which sets how the new shapes combine
		/// with the existing selection.
		/// </summary>
		public abstract void SelectShape(Shape shape, SelectionCombineMode mode);
		public abstract void SelectShape(Shape shape, Layout layout, SelectionCombineMode mode);
		public abstract void SelectShapes(Shape[] shape, SelectionCombineMode mode);
		public abstract void SelectShapes(Shape[] shape, Layout[] layout, SelectionCombineMode mode);
		public abstract void SelectAll();
		public abstract void ClearSelection();
		public abstract void ClearSelection(Shape shape);
		public abstract void ClearSelection(Shape[] shape);

		public event SelectionChangedEventHandler SelectionChanged;

		/// <summary>
		/// Virtual so a subclass can add work before or after the event is raised. Handlers receive
		/// this manager as sender and the given args, packed into an object array for
		/// EventHelper.Invoke.
		/// </summary>
		protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			EventHelper.Invoke(SelectionChanged, new object[] { this, e });
		}

		protected SelectionManager()
		{
		}
	}

	/// <summary>
	/// A value type, so default(SelectedShape) holds a null Shape and a null Layout. Both fields
	/// are set only by the constructor, so an instance cannot be changed after it is built.
	/// </summary>
	public struct SelectedShape
	{
		private Shape shape;
		private Layout layout;

		public SelectedShape(Shape shape, Layout layout)
		{
			this.shape = shape;
			this.layout = layout;
		}

		public Shape Shape
		{
			get { return shape; }
		}

		public Layout Layout
		{
			get { return layout; }
		}
	}

	/// <summary>
	/// All members are read-only, so an implementation builds a group's items, type and points.
	/// </summary>
	public abstract class SelectionGroup
	{
		public abstract SelectedShapeCollection Items { get; }
		public abstract SelectionTypes SelectionType { get; }
		public abstract Point2d[] Points { get; }
		public abstract Document Document { get; }

		protected SelectionGroup()
		{
		}
	}

	public abstract class Shape
	{
		public abstract IntPtr RecordID { get; }
		public abstract int Number { get; }
		public abstract ShapeAttributeCollection Attributes { get; }
		public abstract Document Document { get; }
		/// <summary>
		/// Layer and LayerID both have setters, giving two ways to assign a shape to a layer.
		/// </summary>
		public abstract Layer Layer { get; set; }
		public abstract Drawing Drawing { get; }
		public abstract int LayerID { get; set; }
		public abstract bool IsTemporary { get; }
		public abstract DrawGroupShape DrawGroup { get; }
		public abstract bool IsComposite { get; }
		/// <summary>
		/// Move takes two points rather than an offset vector.
		/// </summary>
		public abstract void Move(Point2d point1, Point2d point2);
		public abstract void Rotate(Point2d point, double angle);
		public abstract void Scale(Point2d point, double scaleX, double scaleY);
		public abstract Shape Copy();
		public abstract void Delete();
		/// <summary>
		/// Transform combines scaling and rotation about point1 with a second point in a single
		/// call.
		/// </summary>
		public abstract void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2);
		public abstract Shape Clone();
		public abstract Point2d[] GetBoundingBox();
		public abstract Point2d[] GetBoundingPoints();
		public abstract Shape[] GetExplodedShapes();
		public abstract Shape[] Explode();

		protected Shape()
		{
		}
	}
}
