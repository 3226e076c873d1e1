/*
 * Adds the members that act on a region shape's native feature: transforming it, reading its
 * bounding box as two or four corners, splitting it into separate shapes, and copying or updating
 * the native feature. Every geometry member calls EnsureObject before GetNativeFeature, so the
 * wrapper must still be live. GetExplodedShapes wraps temporary native pieces as detached shapes.
 * Explode works only for shapes stored in a document and returns that document's shapes by record
 * id. A feature handed over through SetTemporaryShape is owned here and freed by OnFinalize.
 */
using System;

using ObleTia.WelnoRex;

using ObleTia.WelnoRex.Geometry;


namespace VallaTra
{
    internal abstract partial class RegionShapeBase
    {
        /// <summary>
        /// Runs only when the wrapper is collected without an explicit Dispose. Passing false
        /// follows the standard dispose pattern, in which only unmanaged state is released on this
        /// path.
        /// </summary>
        ~RegionShapeBase()
        {
            Dispose(false);
        }

        public override unsafe void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2)
        {
            EnsureObject();
            // point1 and point2 are passed to the native call as separate X and Y values. A zero
            // result is reported as InvalidOperationException.
            if (TransformFeature(GetNativeFeature(), point1.X, point1.Y, scaleX, scaleY, angle, point2.X, point2.Y) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        public override unsafe Point2d[] GetBoundingBox()
        {
            // Returns the box as two corners, (x0,y0) then (x1,y1). When the native call returns 0
            // the result is an empty array rather than an exception, so callers must check Length.
            EnsureObject();
            double x0, y0, x1, y1;
            if (GetFeatureBoundingBox(GetNativeFeature(), out x0, out y0, out x1, out y1) == 0)
            {
                return new Point2d[0];
            }
            return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y1) };
        }

        public override unsafe Point2d[] GetBoundingPoints()
        {
            // Uses the same native box as GetBoundingBox, expanded to four corners in the order
            // (x0,y0), (x1,y0), (x1,y1), (x0,y1). For example, a box from (0,0) to (2,1) yields
            // (0,0), (2,0), (2,1), (0,1).
            EnsureObject();
            double x0, y0, x1, y1;
            if (GetFeatureBoundingBox(GetNativeFeature(), out x0, out y0, out x1, out y1) == 0)
            {
                return new Point2d[0];
            }
            return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y0), new Point2d(x1, y1), new Point2d(x0, y1) };
        }

        public override unsafe Shape[] GetExplodedShapes()
        {
            EnsureObject();
            Feature2dBase*[] features = GetExplodedFeatures(GetNativeFeature());
            Shape[] shapes = new Shape[features.Length];
            for (int i = 0; i < features.Length; i++)
            {
                // Order matters: each native piece is deleted only after CreateShape has built the
                // managed shape from it.
                shapes[i] = ShapeClass.CreateShape(features[i]);
                DeleteFeature(features[i]);
            }
            return shapes;
        }

        public override unsafe Shape[] Explode()
        {
            EnsureObject();
            // Only document-backed shapes can be exploded in place, because the native call works
            // on the draw document and on this shape's recordId.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }

            // The native call returns the record ids of the new pieces, or null on failure. Each
            // id is then resolved through the owning document.
            long[] ids = ExplodeFeature(GetNativeDrawDocument(), recordId, 1);
            if (ids == null)
            {
                throw new InvalidOperationException();
            }

            Shape[] shapes = new Shape[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                shapes[i] = doc.FindShapeByRecordId(ids[i]);
            }
            return shapes;
        }

        public virtual unsafe void SetTemporaryShape(Feature2dBase* feature)
        {
            // From here on this object owns the pointer, and OnFinalize deletes it.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
            this.temporaryFeature = feature;
        }

        public virtual void CopyFromSettings(ShapeSettings settings)
        {
            EnsureObject();
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            throw new ArgumentException();
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            // doc is read once into a local, so the null check and the call use the same
            // reference. A detached shape yields a null pointer.
            DocumentClass d = doc;
            if (null == d)
            {
                return null;
            }
            return d.GetNativeDrawDocument();
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature(int flags)
        {
            // Returns the native copy that CopyFeature makes of the current feature.
            return CopyFeature(GetNativeFeature());
        }

        /// <summary>
        /// Writes the given native feature into this shape's feature using flags, and throws
        /// InvalidOperationException on a zero result. Unlike the geometry members, it does not
        /// call EnsureObject first.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature, int flags)
        {
            if (UpdateFeature(GetNativeFeature(), feature, flags) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Frees the owned temporary feature and clears the field, so a second call does nothing.
        /// </summary>
        private unsafe void OnFinalize()
        {
            if (null != temporaryFeature)
            {
                DeleteFeature(temporaryFeature);
                temporaryFeature = null;
            }
        }
    }
}
