/*
 * Presents one layout of a drawing as a managed object that keeps only the owning drawing and the
 * layout ID, and looks up the native PartDrawingLayout by that ID on every access. Each member
 * calls EnsureObject first, so a layout that has gone natively, or a wrapper detached by
 * ClearObject, throws ObjectDisposedException. Reads go straight to native getters. Writes to
 * index, origin, scale and angle go through document-level native calls ending in 1, and a 0
 * result becomes InvalidOperationException. The five ratio setters and EnabledScaleY share
 * Api.anyn and resend the current values of the slots they leave alone.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;

namespace VallaTra
{
    internal partial class LayoutClass : Layout
    {
        /// <summary>
        /// Owning drawing. ClearObject sets it to null, after which EnsureObject rejects every
        /// call.
        /// </summary>
        protected Drawing drawing;
        /// <summary>
        /// Key used to find the native layout again on each access through Api.aluu.
        /// </summary>
        protected int layoutId;
        /// <summary>
        /// Region wrapper that the Region getter builds on first read and then reuses.
        /// </summary>
        protected RegionShapeClass regionShape;

        public LayoutClass(Drawing drawing, int layoutId)
        {
            this.drawing = drawing;
            this.layoutId = layoutId;
        }

        // ID
        public override int ID
        {
            get
            {
                EnsureObject();
                return layoutId;
            }
        }

        //　Document
        public override Document Document
        {
            get
            {
                EnsureObject();
                return drawing.Document;
            }
        }

        // Index
        public override unsafe int Index
        {
            get
            {
                EnsureObject();
                return Api.aqft(GetNativeDrawDocument(), layoutId);
            }
            // The parent is the drawing whose ID Api.alzu reads from the layout, the same ID that
            // ParentDrawing resolves. The new index must lie below Api.alxw(parent). If that
            // returns 3, the values 0, 1 and 2 pass and 3 throws ArgumentOutOfRangeException. A
            // missing parent throws InvalidOperationException.
            set
            {
                EnsureObject();

                Draw2dDocument* doc = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();
                DrawingFeatureBase* parentDrawing = Api.aley(doc, Api.alzu(layout));

                if (parentDrawing == null)
                {
                    throw new InvalidOperationException();
                }

                if (!(value >= 0 && value < Api.alxw(parentDrawing)))
                {
                    throw new ArgumentOutOfRangeException();
                }

                if (Api.alza(doc, layoutId, value, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // Origin
        public override unsafe Point2d Origin
        {
            get
            {
                EnsureObject();

                // The result is a new Point2d built from Api.algb and Api.alfz applied to the
                // native point.
                NativePoint2d* pt = Api.anya(GetNativeLayout());

                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
            // ApiUtility.EnsureFiniteValue runs before anything native. The move itself goes
            // through Module1.SetLayoutOrigin, and a 0 result throws InvalidOperationException.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (Module1.SetLayoutOrigin(GetNativeDrawDocument(), layoutId, value.X, value.Y, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // ScaleX
        public override unsafe double ScaleX
        {
            get
            {
                EnsureObject();

                return Api.anxl(GetNativeLayout());
            }
            // Api.anyn takes the full ratio set in this order: X numerator, X denominator,
            // EnableScaleY flag, Y numerator, Y denominator. The other setters show this by
            // passing the matching getters in those slots. Setting ScaleX writes value over 1.0,
            // so ScaleX = 2.5 stores 2.5/1 and keeps the Y settings. Values below 1e-10, including
            // 0 and negatives, throw ArgumentException.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (value < 1e-10)
                {
                    throw new ArgumentException();
                }

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, value, 1.0, Api.anyf(layout), Api.anye(layout), Api.anyd(layout), 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // ScaleY
        public override unsafe double ScaleY
        {
            get
            {
                EnsureObject();

                return Api.anxm(GetNativeLayout());
            }
            // Works like ScaleX for the Y pair: value becomes the Y numerator and the Y
            // denominator is reset to 1.0. The X ratio and the flag are resent as read.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (value < 1e-10)
                {
                    throw new ArgumentException();
                }

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, Api.anyc(layout), Api.anyb(layout), Api.anyf(layout), value, 1.0, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // ScaleXDenominator
        public override unsafe double ScaleXDenominator
        {
            get
            {
                EnsureObject();

                return Api.anyb(GetNativeLayout());
            }
            // Only the X denominator slot changes. With an X numerator of 1 and a value of 50, the
            // stored ratio becomes 1/50. The same 1e-10 floor applies.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (value < 1e-10)
                {
                    throw new ArgumentException();
                }

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, Api.anyc(layout), value, Api.anyf(layout), Api.anye(layout), Api.anyd(layout), 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // ScaleXNumerator
        public override unsafe double ScaleXNumerator
        {
            get
            {
                EnsureObject();

                return Api.anyc(GetNativeLayout());
            }
            // Replaces only the X numerator and keeps the denominator read from Api.anyb.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (value < 1e-10)
                {
                    throw new ArgumentException();
                }

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, value, Api.anyb(layout), Api.anyf(layout), Api.anye(layout), Api.anyd(layout), 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // ScaleYDenominator
        public override unsafe double ScaleYDenominator
        {
            get
            {
                EnsureObject();

                return Api.anyd(GetNativeLayout());
            }
            // Replaces only the Y denominator slot of Api.anyn.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (value < 1e-10)
                {
                    throw new ArgumentException();
                }

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, Api.anyc(layout), Api.anyb(layout), Api.anyf(layout), Api.anye(layout), value, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // ScaleYNumerator
        public override unsafe double ScaleYNumerator
        {
            get
            {
                EnsureObject();

                return Api.anye(GetNativeLayout());
            }
            // Replaces only the Y numerator slot of Api.anyn.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (value < 1e-10)
                {
                    throw new ArgumentException();
                }

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, Api.anyc(layout), Api.anyb(layout), Api.anyf(layout), value, Api.anyd(layout), 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // EnableScaleY
        public override unsafe bool EnableScaleY
        {
            get
            {
                EnsureObject();

                return Api.anyf(GetNativeLayout()) != 0;
            }
            // There is no finiteness or range check here. The four ratio values are resent exactly
            // as read, so only the flag changes.
            set
            {
                EnsureObject();

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                PartDrawingLayout* layout = GetNativeLayout();

                if (Api.anyn(doc1, layoutId, Api.anyc(layout), Api.anyb(layout), value == true ? 1 : 0, Api.anye(layout), Api.anyd(layout), 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // Angle
        public override unsafe double Angle
        {
            get
            {
                EnsureObject();

                return Api.amhw(GetNativeLayout());
            }
            // Any value that passes EnsureFiniteValue is handed to Api.anyo, and a 0 result throws
            // InvalidOperationException.
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);

                if (Api.anyo(GetNativeDrawDocument(), layoutId, value, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // Drawing
        public override unsafe Drawing Drawing
        {
            // The drawing ID comes from Api.aler on the layout and is resolved by
            // DocumentClass.GetDrawingByID. ParentDrawing does the same with Api.alzu.
            get
            {
                EnsureObject();

                GetNativeDrawDocument();
                return ((DocumentClass)Document).GetDrawingByID(Api.aler(GetNativeLayout()));
            }
        }

        // ParentDrawing
        public override unsafe Drawing ParentDrawing
        {
            get
            {
                EnsureObject();

                GetNativeDrawDocument();
                return ((DocumentClass)Document).GetDrawingByID(Api.alzu(GetNativeLayout()));
            }
        }

        // IsCurrent
        public override unsafe bool IsCurrent
        {
            // Compares native pointers: the result is true only when the layout found by ID is the
            // same object that Api.alzb reports for the document.
            get
            {
                EnsureObject();

                return GetNativeLayout() == Api.alzb(GetNativeDrawDocument());
            }
        }

        // Region
        public override RegionShape Region
        {
            // The shape is bound to this layout through IShapeClassAdaptor.SetLayoutRegionShape
            // and then cached. If CreateShape yields null, null is returned and nothing is cached,
            // so the next read tries again.
            get
            {
                EnsureObject();

                if (regionShape == null)
                {
                    RegionShapeClass shape = (RegionShapeClass)ShapeClass.CreateShape(FeatureType.Region);

                    if (shape == null)
                    {
                        return null;
                    }

                    ((IShapeClassAdaptor)shape).SetLayoutRegionShape((DocumentClass)drawing.Document, this);
                    this.regionShape = shape;
                }

                return regionShape;
            }

            set
            {
                EnsureObject();
            }
        }

        /// <summary>
        /// Returns a null pointer when there is no native document. Otherwise it returns whatever
        /// Api.aluu finds for layoutId, and EnsureObject treats a null result as disposed.
        /// </summary>
        public unsafe PartDrawingLayout* GetNativeLayout()
        {
            Draw2dDocument* doc = GetNativeDrawDocument();

            if (doc == null)
            {
                return (PartDrawingLayout*)0;
            }

            return Api.aluu(doc, layoutId);
        }

        /// <summary>
        /// Checks from the outside in: first the managed owner, then the owner's own EnsureObject
        /// through IDrawingClassAdaptor, then the native layout.
        /// </summary>
        public unsafe void EnsureObject()
        {
            if (drawing == null)
            {
                throw new ObjectDisposedException("");
            }
            ((IDrawingClassAdaptor)drawing).EnsureObject();

            if (GetNativeLayout() == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        /// <summary>
        /// Only the managed link is cut and the native layout is not touched. Every later member
        /// throws ObjectDisposedException.
        /// </summary>
        public void ClearObject()
        {
            this.drawing = null;
        }
    }
}
