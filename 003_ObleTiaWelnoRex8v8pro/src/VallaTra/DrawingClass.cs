/*
 * Adapts one native drawing feature, addressed by its document and an integer ID, to the managed
 * Drawing API. DrawingBaseClass keeps the document reference and the ID and looks up the native
 * feature again on every call through GetNativeDrawDocument and GetNativeDrawingFeature, so its
 * fields hold no native pointer. The computed members call EnsureObject before they touch native
 * state. DrawingClass overrides the writable members. Each one sends its change to a Module1
 * setter together with the drawing ID and throws InvalidOperationException when that setter
 * returns 0.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.InteropServices;
namespace VallaTra
{
	/// <summary>
	/// EnsureObject compares drawingClassType with the native feature's type, so an instance passes
	/// validation only while the native feature is of the matching kind.
	/// </summary>
	internal abstract class DrawingBaseClass : Drawing, IDrawingClassAdaptor
	{
		/// <summary>
		/// Set to null by ClearObject. After that EnsureObject throws ObjectDisposedException and
		/// GetNativeDrawDocument returns null.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Identifies the feature within the native document. It is passed to every Module1 getter
		/// and setter in place of a stored pointer.
		/// </summary>
		protected int drawingId;

		protected IDrawingClassAdaptor.DrawingClassType drawingClassType;

		/// <summary>
		/// Created on the first read of Layouts and reused after that, so callers always receive
		/// the same collection instance. Shapes and GridSettings cache their objects the same way.
		/// </summary>
		protected LayoutCollectionClass layouts;

		protected ShapeCollectionClass shapes;

		protected GridSettingsClass gridSetting;


		public override Document Document
		{
			get
			{
				this.EnsureObject();
				return this.doc;
			}
		}

		public override ShapeCollection Shapes
		{
			get
			{
				this.EnsureObject();
				if (this.shapes == null)
				{
					this.shapes = new ShapeCollectionClass(this);
				}
				return this.shapes;
			}
		}

		public override LayoutCollection Layouts
		{
			get
			{
				this.EnsureObject();
				if (this.layouts == null)
				{
					this.layouts = new LayoutCollectionClass(this);
				}
				return this.layouts;
			}
		}

		public override int ID
		{
			get
			{
				this.EnsureObject();
				return this.drawingId;
			}
		}

      public override unsafe bool IsCurrent
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            // True when the value Module1.anza reads from the native document equals this
            // drawing's ID.
            bool flag = (Module1.anza(GetNativeDrawDocument()) == drawingId);
            return flag;
         }
      }

      public override unsafe bool Editable
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            // Any nonzero native int reads as true. Visible and Printable below follow the same
            // int-to-bool rule.
            bool flag = (Module1.aqbv(GetNativeDrawingFeature()) != 0);
            return flag;
         }
      }

      public override unsafe bool Visible
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            bool flag = (Module1.anzd(GetNativeDrawingFeature()) != 0);
            return flag;
         }
      }

      public override unsafe bool Printable
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            bool flag = (Module1.alxx(GetNativeDrawingFeature()) != 0);
            return flag;
         }
      }

      public override unsafe ShapeState State
      {
         get
         {
            EnsureObject();
            ShapeState shapeState;
            DrawingFeatureState state = Module1.alzk(GetNativeDrawingFeature());
            // Inactive and View map directly and Active maps to Selected. Any other native value
            // keeps the starting value Selected, so an unrecognised state also reads as Selected
            // instead of throwing.
            shapeState = ShapeState.Selected;
            if(state == DrawingFeatureState.Inactive)
            {
               shapeState = ShapeState.Inactive;
            }
            else if (state == DrawingFeatureState.View)
            {
               shapeState = ShapeState.View;
            }
            else 
            {
               ShapeState shapeState2;
               if (state != DrawingFeatureState.Active)
               {
                  shapeState2 = shapeState;
               }
               else
               {
                  shapeState2 = ShapeState.Selected;
               }
               shapeState = shapeState2;
            }
            return shapeState;
         }
      }

      /// <summary>
      /// Plain auto-properties in the base. DrawingClass overrides UserOrigin, the two print-range
      /// getters and Name with versions backed by native data.
      /// </summary>
      public override Point2d UserOrigin
      {
         get;
         set;
      }

      public override Point2d PrintRangeBottomLeft
      {
         get;
      }

      public override Point2d PrintRangeTopRight
      {
         get;
      }

      public override GridSettings GridSettings
      {
         get
         {
            EnsureObject();
            if(gridSetting == null)
            {
               gridSetting = new GridSettingsClass(this);
            }
            return gridSetting;
         }
      }

      public override string Name
      {
         get;
         set;
      }

      /// <summary>
      /// Looks up the feature in the current native document on each call. After ClearObject the
      /// document pointer passed in is null.
      /// </summary>
      public virtual unsafe DrawingFeatureBase* GetNativeDrawingFeature()
      {
         return Module1.aley(GetNativeDrawDocument(), drawingId);
      }

      /// <summary>
      /// The checks run in a fixed order: the document reference, then the document's own check,
      /// then whether the feature exists, then its native type. Each failure throws
      /// ObjectDisposedException, so a feature whose type differs from drawingClassType is treated
      /// the same as a deleted one.
      /// </summary>
      public virtual unsafe void EnsureObject()
      {
			if (this.doc != null)
			{
				this.doc.EnsureObject();
            DrawingFeatureBase* pDrawingFeature = GetNativeDrawingFeature();
            if(pDrawingFeature == null)
            {
               throw new ObjectDisposedException("");
            }

            // Returns only when the native type and drawingClassType agree as Drawing, Part or
            // MasterDrawComponent. Every other combination falls through to the throw below.
            DrawingType drawingType = Module1.anrs(pDrawingFeature);
            switch(drawingType)
            {
            	case DrawingType.Drawing:
            	    if(drawingClassType == IDrawingClassAdaptor.DrawingClassType.Drawing)
            	    {
            	        return;
            	    }
            	    break;
                case DrawingType.Part:
                    if (drawingClassType == IDrawingClassAdaptor.DrawingClassType.Part)
                    {
                        return;
                    }
                    break;
                case DrawingType.MasterDrawComponent:
                    if (drawingClassType == IDrawingClassAdaptor.DrawingClassType.MasterDrawComponent)
                    {
                        return;
                    }
                    break;
            }
            throw new ObjectDisposedException("");
			}
			else
			{
				throw new ObjectDisposedException("");
			}
      }

      /// <summary>
      /// Detaches the wrapper from its document without touching native data. Every later
      /// EnsureObject call throws, so the wrapper cannot be used again.
      /// </summary>
      public virtual void ClearObject()
      {
		   this.doc = null;
      }

		public DrawingBaseClass(DocumentClass doc, int drawingId)
		{
			this.doc = doc;
			this.drawingId = drawingId;
		}

      /// <summary>
      /// Returns null instead of throwing when detached, so GetNativeDrawingFeature can call it
      /// without checking first.
      /// </summary>
      public unsafe Draw2dDocument* GetNativeDrawDocument()
      {
         DocumentClass doc = this.doc;
         if (doc == null)
         {
            return null;
         }
         return doc.GetNativeDrawDocument();
      }
	}

	/// <summary>
	/// Writable drawing wrapper. Each setter validates its input and then calls a Module1 setter
	/// with the drawing ID and a trailing 1, and a result of 0 counts as failure.
	/// </summary>
	internal class DrawingClass : DrawingBaseClass
	{
		/// <summary>
		/// The constructor is private, so only code inside this class can create instances.
		/// </summary>
		private DrawingClass(DocumentClass doc, int drawingId) : base(doc, drawingId)
		{
		}

      public override unsafe string Name
      {
         get
         {
            EnsureObject();
            // Reads the name from the resolved feature. The setter rejects null before any native
            // call.
            return Module1.GetDrawingName(GetNativeDrawingFeature());
         }
         set
         {
            EnsureObject();
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            if (Module1.SetDrawingName(GetNativeDrawDocument(), drawingId, value, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      /// <summary>
      /// Only the setter is overridden, so reading Printable still uses the base getter and its
      /// nonzero-means-true rule.
      /// </summary>
      public override unsafe bool Printable
      {
         set
         {
            EnsureObject();
            if (Module1.SetDrawingPrintable(GetNativeDrawDocument(), drawingId, value ? 1 : 0, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe ShapeState State
      {
         set
         {
            EnsureObject();
            DrawingFeatureState state;
            // Reverses the base getter's mapping: Selected becomes the native Active state. Any
            // value other than the three known ones throws ArgumentException before native code
            // runs.
            switch (value)
            {
               case ShapeState.Inactive:
                  state = DrawingFeatureState.Inactive;
                  break;
               case ShapeState.View:
                  state = DrawingFeatureState.View;
                  break;
               case ShapeState.Selected:
                  state = DrawingFeatureState.Active;
                  break;
               default:
                  throw new ArgumentException();
            }
            if (Module1.SetDrawingState(GetNativeDrawDocument(), drawingId, state, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe Point2d UserOrigin
      {
         get
         {
            EnsureObject();
            NativePoint2d* pt = Module1.GetDrawingUserOrigin(GetNativeDrawingFeature());
            // The native point is read through Module1.algb and Module1.alfz, which supply the
            // first and second Point2d arguments.
            return new Point2d(Module1.algb(pt), Module1.alfz(pt));
         }
         set
         {
            EnsureObject();
            // The value goes through ApiUtility.EnsureFiniteValue before the native setter is
            // called.
            ApiUtility.EnsureFiniteValue(value);
            if (Module1.SetDrawingUserOrigin(GetNativeDrawDocument(), drawingId, value.X, value.Y, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe Point2d PrintRangeBottomLeft
      {
         get
         {
            EnsureObject();
            // Corner index 0 is used for the bottom-left corner and 1 for the top-right, matching
            // the two property names.
            NativePoint2d* pt = Module1.GetDrawingPrintRange(GetNativeDrawingFeature(), 0);
            return new Point2d(Module1.algb(pt), Module1.alfz(pt));
         }
      }

      public override unsafe Point2d PrintRangeTopRight
      {
         get
         {
            EnsureObject();
            NativePoint2d* pt = Module1.GetDrawingPrintRange(GetNativeDrawingFeature(), 1);
            return new Point2d(Module1.algb(pt), Module1.alfz(pt));
         }
      }

      public override unsafe void SetPrintRange(Point2d point1, Point2d point2)
      {
         EnsureObject();
         // Both points are checked before the single native call, which writes all four
         // coordinates together.
         ApiUtility.EnsureFiniteValue(point1);
         ApiUtility.EnsureFiniteValue(point2);
         if (Module1.SetDrawingPrintRange(GetNativeDrawDocument(), drawingId, point1.X, point1.Y, point2.X, point2.Y, 1) == 0)
         {
            throw new InvalidOperationException();
         }
      }
	}

}
