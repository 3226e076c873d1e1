/*
 * Adapts a native paper drawing to the managed Paper API. PaperBaseClass works the same way as the
 * drawing base: it keeps the document and drawing ID, looks up the native feature on each call and
 * checks it with EnsureObject. PaperClass adds paper members. Reads cast the resolved feature to
 * Paper2dFeature, and writes call Module1 setters with the drawing ID, throwing
 * InvalidOperationException when a setter returns 0. Paper size writes read the other dimension
 * first, so one side can change while the other stays as it is.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.InteropServices;
namespace VallaTra
{
	internal abstract class PaperBaseClass : Paper, IDrawingClassAdaptor
	{
		/// <summary>
		/// Set to null by ClearObject, after which EnsureObject throws and GetNativeDrawDocument
		/// returns null.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Passed to every native getter and setter in place of a stored feature pointer.
		/// </summary>
		protected int drawingId;

		protected IDrawingClassAdaptor.DrawingClassType drawingClassType;

		/// <summary>
		/// Created on the first read and cached. The shapes and gridSetting fields below work the
		/// same way.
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
            // True when the value Module1.anza reads from the native document equals this paper's
            // drawing ID.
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
            // Any nonzero native flag reads as true, here and in Visible and Printable.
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
            // Inactive and View map directly. Active, and any other native value, reads as
            // Selected.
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
      /// Plain auto-properties in the base. PaperClass overrides them with versions backed by
      /// native data.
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
      /// Looks up the feature again on each call. After ClearObject the document pointer passed in
      /// is null.
      /// </summary>
      public virtual unsafe DrawingFeatureBase* GetNativeDrawingFeature()
      {
         return Module1.aley(GetNativeDrawDocument(), drawingId);
      }

      /// <summary>
      /// Checks the document, then whether the feature exists, then whether its native type agrees
      /// with drawingClassType. Each failure throws ObjectDisposedException.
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

            // Returns only for a matching Drawing, Part or MasterDrawComponent pair. Any other
            // type, or a mismatch, reaches the throw below.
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
      /// Detaches the wrapper from its document, so every later EnsureObject call throws.
      /// </summary>
      public virtual void ClearObject()
      {
		   this.doc = null;
      }

		public PaperBaseClass(DocumentClass doc, int drawingId)
		{
			this.doc = doc;
			this.drawingId = drawingId;
		}

      /// <summary>
      /// Returns null instead of throwing when detached.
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

	internal class PaperClass : PaperBaseClass
	{
		public PaperClass(DocumentClass doc, int drawingId) : base(doc, drawingId)
		{
			// Sets the kind that EnsureObject compares with the native feature type.
			this.drawingClassType = IDrawingClassAdaptor.DrawingClassType.Paper;
		}
      
      public override unsafe PaperType PaperType
      {
         get
         {
            EnsureObject();
            PaperType type;
            // A0 through A4 map by name. Custom, and any unrecognised native size, both read as
            // PaperType.Custom.
            PaperSizeType state = Module1.anyh((Paper2dFeature*)GetNativeDrawingFeature());
            type = PaperType.Custom;
            if(state == PaperSizeType.A4)
            {
               type = PaperType.A4;
            }
            else if(state == PaperSizeType.A3)
            {
               type = PaperType.A3;
            }
            else if(state == PaperSizeType.A2)
            {
               type = PaperType.A2;
            }
            else if(state == PaperSizeType.A1)
            {
               type = PaperType.A1;
            }
            else if(state == PaperSizeType.A0)
            {
               type = PaperType.A0;
            }
            else 
            {
               PaperType paperType2;
               if(state != PaperSizeType.Custom)
               {
                  paperType2 = type;
               }
               else
               {
                  paperType2 = PaperType.Custom;
               }
               type = paperType2;
            }
            return type;
         }
         set
         {
            EnsureObject();
            PaperSizeType type;
            // Any PaperType other than A0 to A4 or Custom throws ArgumentException before native
            // code runs.
            switch (value)
            {
               case PaperType.A0:
                  type = PaperSizeType.A0;
                  break;
               case PaperType.A1:
                  type = PaperSizeType.A1;
                  break;
               case PaperType.A2:
                  type = PaperSizeType.A2;
                  break;
               case PaperType.A3:
                  type = PaperSizeType.A3;
                  break;
               case PaperType.A4:
                  type = PaperSizeType.A4;
                  break;
               case PaperType.Custom:
                  type = PaperSizeType.Custom;
                  break;
               default:
                  throw new ArgumentException();
            }
            if (Module1.SetPaperSizeType(GetNativeDrawDocument(), drawingId, type, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe bool Landscape
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            // True only when the native orientation equals Landscape. Every other orientation
            // reads as false.
            bool flag = (Module1.anyi((Paper2dFeature*)GetNativeDrawingFeature()) == PaperOrientType.Landscape);
            return flag;
         }
         set
         {
            EnsureObject();
            // False writes default(PaperOrientType), the enum's zero value.
            if (Module1.SetPaperOrient(GetNativeDrawDocument(), drawingId, value ? PaperOrientType.Landscape : default(PaperOrientType), 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe double PrintScale
      {
         get
         {
            EnsureObject();
            return Module1.anhl((Paper2dFeature*)GetNativeDrawingFeature());
         }
         set
         {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // Scales below 1e-10 throw ArgumentException, so 0 and negative scales are rejected
            // while 1e-10 itself is accepted.
            if (value < 1e-10)
            {
               throw new ArgumentException();
            }
            if (Module1.SetPaperPrintScale(GetNativeDrawDocument(), drawingId, value, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe string Name
      {
         get
         {
            EnsureObject();
            // Reads the name from the resolved feature. The setter rejects null before the native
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

      public override unsafe bool Printable
      {
         // Only the setter is overridden, so reading Printable still uses the base getter.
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
            // Selected is written as the native Active state. Any value other than the three known
            // ones throws ArgumentException.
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
            // Module1.algb and Module1.alfz supply the first and second Point2d arguments.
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
            // Corner index 0 is used for bottom-left and 1 for top-right.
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
         // Both points are checked before the one native call that writes all four coordinates.
         ApiUtility.EnsureFiniteValue(point1);
         ApiUtility.EnsureFiniteValue(point2);
         if (Module1.SetDrawingPrintRange(GetNativeDrawDocument(), drawingId, point1.X, point1.Y, point2.X, point2.Y, 1) == 0)
         {
            throw new InvalidOperationException();
         }
      }

      public override unsafe double PaperWidth
      {
         get
         {
            EnsureObject();
            return Module1.GetPaperWidth((Paper2dFeature*)GetNativeDrawingFeature());
         }
         set
         {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // Zero and negative widths throw ArgumentException.
            if (value <= 0)
            {
               throw new ArgumentException();
            }
            // Reads PaperHeight, which runs EnsureObject again, and sends both values to
            // SetPaperSize, so only the width changes. For example, 210 x 297 with the width set
            // to 420 sends (420, 297).
            if (Module1.SetPaperSize(GetNativeDrawDocument(), drawingId, value, PaperHeight, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe double PaperHeight
      {
         get
         {
            EnsureObject();
            return Module1.GetPaperHeight((Paper2dFeature*)GetNativeDrawingFeature());
         }
         set
         {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            if (value <= 0)
            {
               // Zero and negative heights throw ArgumentException.
               throw new ArgumentException();
            }
            // Reads PaperWidth first and sends it unchanged, so a 210 x 297 sheet with the height
            // set to 420 sends (210, 420).
            if (Module1.SetPaperSize(GetNativeDrawDocument(), drawingId, PaperWidth, value, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }
	}

}
