/*
 * Provides managed wrappers for part drawings and for master draw components while they are being
 * edited. PartDrawingBase and EditingDrawingBase repeat the same fields and logic over different
 * public base classes. Each keeps the document and a drawing ID, finds the native drawing through
 * Api.aley on every access, and builds Shapes, Layouts and GridSettings on first read. In
 * EnsureObject, each checks that the native drawing's type matches the drawingClassType set by the
 * subclass constructor. PartClass and EditingMasterDrawComponentClass add name, printable flag,
 * state, user origin and print range backed by Module1. Setters end their native calls with 1 and
 * turn a 0 result into InvalidOperationException.
 */
using VallaTra;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;

namespace VallaTra
{
    #region Drawing
    /// <summary>
    /// Base for part-drawing wrappers. drawingClassType is assigned only by the subclass
    /// constructor, and it decides which native drawing type EnsureObject accepts.
    /// </summary>
    internal abstract class PartDrawingBase : Part, IDrawingClassAdaptor
    {
        protected DocumentClass doc;
        /// <summary>
        /// Drawing ID that Api.aley resolves to the native drawing on each access.
        /// </summary>
        protected int drawingId;
        protected IDrawingClassAdaptor.DrawingClassType drawingClassType;
        /// <summary>
        /// Child wrappers are created on first read, receive this object as their owner, and are
        /// reused afterwards.
        /// </summary>
        protected LayoutCollectionClass layouts;
        protected ShapeCollectionClass shapes;
        protected GridSettingsClass gridSetting;

        public PartDrawingBase(DocumentClass doc, int drawingId)
        {
            this.doc = doc;
            this.drawingId = drawingId;
        }

        // Document
        public override Document Document
        {
            get
            {
                EnsureObject();
                return doc;
            }
        }

        // ShapeCollection
        public override ShapeCollection Shapes
        {
            get
            {
                EnsureObject();

                if (shapes == null)
                {
                    shapes = new ShapeCollectionClass(this);
                }

                return shapes;
            }
        }

        // LayoutCollection
        public override LayoutCollection Layouts
        {
            get
            {
                EnsureObject();

                if (layouts == null)
                {
                    layouts = new LayoutCollectionClass(this);
                }

                return layouts;
            }
        }

        // ID
        public override int ID
        {
            get
            {
                EnsureObject();
                return drawingId;
            }
        }

        // Name
        public override string Name { get; set; }

        // IsCurrent
        public override unsafe bool IsCurrent
        {
            // True when the current drawing ID that Api.anza reports for the document equals this
            // drawing's ID.
            get
            {
                EnsureObject();

                return Api.anza(GetNativeDrawDocument()) == drawingId;
            }
        }

        // Editable
        public override unsafe bool Editable
        {
            get
            {
                EnsureObject();

                return Api.aqbv(GetNativeDrawingFeature()) != 0;
            }
        }

        // Visible
        public override unsafe bool Visible
        {
            get
            {
                EnsureObject();

                return Api.anzd(GetNativeDrawingFeature()) != 0;
            }
        }

        // Printable
        public override unsafe bool Printable
        {
            get
            {
                EnsureObject();

                return Api.alxx(GetNativeDrawingFeature()) != 0;
            }
        }

        // State
        public override unsafe ShapeState State
        {
            // Starts at Deleted, so any native state outside the three mapped cases is reported as
            // Deleted.
            get
            {
                EnsureObject();

                ShapeState ret = ShapeState.Deleted;

                DrawingFeatureState state = Api.alzk(GetNativeDrawingFeature());

                switch (state)
                {
                    case DrawingFeatureState.Normal:
                        ret = ShapeState.Normal;
                        break;

                    case DrawingFeatureState.Temporary:
                        ret = ShapeState.Temporary;
                        break;

                    case DrawingFeatureState.Deleted:
                        ret = ShapeState.Deleted;
                        break;
                }

                return ret;
            }
        }

        //　UserOrigin
        public override Point2d UserOrigin { get; set; }

        // PrintRangeBottomLeft
        public override Point2d PrintRangeBottomLeft { get; }

        // PrintRangeTopRight
        public override Point2d PrintRangeTopRight { get; }

        // GridSettings
        public override GridSettings GridSettings
        {
            get
            {
                EnsureObject();

                if (gridSetting == null)
                {
                    gridSetting = new GridSettingsClass(this);
                }

                return gridSetting;
            }
        }

        /// <summary>
        /// Looks the drawing up by ID in the document given by GetNativeDrawDocument. EnsureObject
        /// checks the result for null.
        /// </summary>
        public virtual unsafe DrawingFeatureBase* GetNativeDrawingFeature()
        {
            return Api.aley(GetNativeDrawDocument(), drawingId);
        }

        /// <summary>
        /// Rejects a detached wrapper, a document that fails its own check, an ID that no longer
        /// resolves, and a drawing whose Api.anrs type does not pair with drawingClassType. The
        /// valid pairs are SymbolicPart with Drawing, Part with Part, and MasterDrawComponent with
        /// MasterDrawComponent. A PartClass whose ID now names a SymbolicPart drawing therefore
        /// throws ObjectDisposedException just as a deleted drawing would.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }
            doc.EnsureObject();

            DrawingFeatureBase* drawingFeature = GetNativeDrawingFeature();

            if (drawingFeature == null)
            {
                throw new ObjectDisposedException("");
            }

            DrawingType drawingType = Api.anrs(drawingFeature);

            if (!((drawingType == DrawingType.SymbolicPart && drawingClassType == IDrawingClassAdaptor.DrawingClassType.Drawing)
                || (drawingType == DrawingType.Part && drawingClassType == IDrawingClassAdaptor.DrawingClassType.Part)
                || (drawingType == DrawingType.MasterDrawComponent && drawingClassType == IDrawingClassAdaptor.DrawingClassType.MasterDrawComponent)
                ))
            {
                throw new ObjectDisposedException("");
            }
        }
        /// <summary>
        /// Cuts the link to the document without touching native data. Every later member throws
        /// ObjectDisposedException.
        /// </summary>
        public virtual void ClearObject()
        {
            doc = null;
        }

        /// <summary>
        /// Returns null after ClearObject. Otherwise it returns the document's native pointer.
        /// </summary>
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            if (doc == null)
            {
                return null;
            }
            return doc.GetNativeDrawDocument();
        }
    }
    #endregion

    #region Part
    /// <summary>
    /// Its constructor fixes drawingClassType to Part, so EnsureObject accepts only native drawings
    /// of type Part.
    /// </summary>
    internal class PartClass : PartDrawingBase
    {
        public PartClass(DocumentClass doc, int drawingId)
            : base(doc, drawingId)
        {
            this.drawingClassType = IDrawingClassAdaptor.DrawingClassType.Part;
        }

        public override unsafe string Name
        {
            get
            {
                EnsureObject();
                return Module1.GetDrawingName(GetNativeDrawingFeature());
            }
            // A null name throws ArgumentNullException before any native call.
            // Module1.SetDrawingName signals failure with 0.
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
            // Only the setter is replaced, so reads still come from the inherited getter that uses
            // Api.alxx.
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
            // Only Normal and Temporary can be set. Deleted or any other value throws
            // ArgumentException before the native call, so this property never passes
            // DrawingFeatureState.Deleted to Module1.SetDrawingState.
            set
            {
                EnsureObject();
                DrawingFeatureState state;
                switch (value)
                {
                    case ShapeState.Normal:
                        state = DrawingFeatureState.Normal;
                        break;
                    case ShapeState.Temporary:
                        state = DrawingFeatureState.Temporary;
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
            // Builds a new Point2d from Api.algb and Api.alfz applied to the point returned by
            // Module1.GetDrawingUserOrigin.
            get
            {
                EnsureObject();
                NativePoint2d* pt = Module1.GetDrawingUserOrigin(GetNativeDrawingFeature());
                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
            // The point passes ApiUtility.EnsureFiniteValue before Module1.SetDrawingUserOrigin is
            // called.
            set
            {
                EnsureObject();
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
                // Selector 0 is used here for the bottom-left corner and 1 below for the top-right
                // corner.
                NativePoint2d* pt = Module1.GetDrawingPrintRange(GetNativeDrawingFeature(), 0);
                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
        }

        public override unsafe Point2d PrintRangeTopRight
        {
            get
            {
                EnsureObject();
                NativePoint2d* pt = Module1.GetDrawingPrintRange(GetNativeDrawingFeature(), 1);
                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
        }

        /// <summary>
        /// Both points are checked by EnsureFiniteValue before any native call and are then passed
        /// as point1.X, point1.Y, point2.X, point2.Y. This method does not sort them into corners,
        /// so they reach Module1.SetDrawingPrintRange in the order given.
        /// </summary>
        public override unsafe void SetPrintRange(Point2d point1, Point2d point2)
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(point1);
            ApiUtility.EnsureFiniteValue(point2);
            if (Module1.SetDrawingPrintRange(GetNativeDrawDocument(), drawingId, point1.X, point1.Y, point2.X, point2.Y, 1) == 0)
            {
                throw new InvalidOperationException();
            }
        }
    }
    #endregion

    #region Component
    /// <summary>
    /// Repeats PartDrawingBase member for member but derives from EditingMasterDrawComponent, so
    /// the two must be kept in step when either changes.
    /// </summary>
    internal abstract class EditingDrawingBase : EditingMasterDrawComponent, IDrawingClassAdaptor
    {
        protected DocumentClass doc;
        protected int drawingId;
        protected IDrawingClassAdaptor.DrawingClassType drawingClassType;
        protected LayoutCollectionClass layouts;
        protected ShapeCollectionClass shapes;
        protected GridSettingsClass gridSetting;

        public EditingDrawingBase(DocumentClass doc, int drawingId)
        {
            this.doc = doc;
            this.drawingId = drawingId;
        }

        // Document
        public override Document Document
        {
            get
            {
                EnsureObject();
                return doc;
            }
        }

        // ShapeCollection
        public override ShapeCollection Shapes
        {
            get
            {
                EnsureObject();

                if (shapes == null)
                {
                    shapes = new ShapeCollectionClass(this);
                }

                return shapes;
            }
        }

        // LayoutCollection
        public override LayoutCollection Layouts
        {
            get
            {
                EnsureObject();

                if (layouts == null)
                {
                    layouts = new LayoutCollectionClass(this);
                }

                return layouts;
            }
        }

        // ID
        public override int ID
        {
            get
            {
                EnsureObject();
                return drawingId;
            }
        }

        // Name
        public override string Name { get; set; }

        // IsCurrent
        public override unsafe bool IsCurrent
        {
            // True when Api.anza reports this drawing ID as the document's current one.
            get
            {
                EnsureObject();

                return Api.anza(GetNativeDrawDocument()) == drawingId;
            }
        }

        // Editable
        public override unsafe bool Editable
        {
            get
            {
                EnsureObject();

                return Api.aqbv(GetNativeDrawingFeature()) != 0;
            }
        }

        // Visible
        public override unsafe bool Visible
        {
            get
            {
                EnsureObject();

                return Api.anzd(GetNativeDrawingFeature()) != 0;
            }
        }

        // Printable
        public override unsafe bool Printable
        {
            get
            {
                EnsureObject();

                return Api.alxx(GetNativeDrawingFeature()) != 0;
            }
        }

        // State
        public override unsafe ShapeState State
        {
            // Unknown native states fall back to Deleted, as in PartDrawingBase.
            get
            {
                EnsureObject();

                ShapeState ret = ShapeState.Deleted;

                DrawingFeatureState state = Api.alzk(GetNativeDrawingFeature());

                switch (state)
                {
                    case DrawingFeatureState.Normal:
                        ret = ShapeState.Normal;
                        break;

                    case DrawingFeatureState.Temporary:
                        ret = ShapeState.Temporary;
                        break;

                    case DrawingFeatureState.Deleted:
                        ret = ShapeState.Deleted;
                        break;
                }

                return ret;
            }
        }

        //　UserOrigin
        public override Point2d UserOrigin { get; set; }

        // PrintRangeBottomLeft
        public override Point2d PrintRangeBottomLeft { get; }

        // PrintRangeTopRight
        public override Point2d PrintRangeTopRight { get; }

        // GridSettings
        public override GridSettings GridSettings
        {
            get
            {
                EnsureObject();

                if (gridSetting == null)
                {
                    gridSetting = new GridSettingsClass(this);
                }

                return gridSetting;
            }
        }

        public virtual unsafe DrawingFeatureBase* GetNativeDrawingFeature()
        {
            return Api.aley(GetNativeDrawDocument(), drawingId);
        }

        /// <summary>
        /// Applies the same checks as PartDrawingBase.EnsureObject. For
        /// EditingMasterDrawComponentClass, only native drawings of type MasterDrawComponent pass.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }
            doc.EnsureObject();

            DrawingFeatureBase* drawingFeature = GetNativeDrawingFeature();

            if (drawingFeature == null)
            {
                throw new ObjectDisposedException("");
            }

            DrawingType drawingType = Api.anrs(drawingFeature);

            if (!((drawingType == DrawingType.SymbolicPart && drawingClassType == IDrawingClassAdaptor.DrawingClassType.Drawing)
                || (drawingType == DrawingType.Part && drawingClassType == IDrawingClassAdaptor.DrawingClassType.Part)
                || (drawingType == DrawingType.MasterDrawComponent && drawingClassType == IDrawingClassAdaptor.DrawingClassType.MasterDrawComponent)
                ))
            {
                throw new ObjectDisposedException("");
            }
        }
        public virtual void ClearObject()
        {
            doc = null;
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            if (doc == null)
            {
                return null;
            }
            return doc.GetNativeDrawDocument();
        }
    }

    /// <summary>
    /// Editing view of a master draw component. MasterDrawComponentClass creates it in BeginEdit
    /// and DrawingInEdit with the drawing ID read from the component definition, and its
    /// constructor fixes drawingClassType to MasterDrawComponent.
    /// </summary>
    internal class EditingMasterDrawComponentClass : EditingDrawingBase
    {
        public EditingMasterDrawComponentClass(DocumentClass doc, int drawingId)
            : base(doc, drawingId)
        {
            this.drawingClassType = IDrawingClassAdaptor.DrawingClassType.MasterDrawComponent;
        }

        public override unsafe string Name
        {
            get
            {
                EnsureObject();
                return Module1.GetDrawingName(GetNativeDrawingFeature());
            }
            // A null name throws ArgumentNullException, and a 0 result from Module1.SetDrawingName
            // throws InvalidOperationException.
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
            // Only the setter is replaced, and reads use the inherited Api.alxx getter.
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
            // As in PartClass, only Normal and Temporary are accepted, and anything else throws
            // ArgumentException before the native call.
            set
            {
                EnsureObject();
                DrawingFeatureState state;
                switch (value)
                {
                    case ShapeState.Normal:
                        state = DrawingFeatureState.Normal;
                        break;
                    case ShapeState.Temporary:
                        state = DrawingFeatureState.Temporary;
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
                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
            // The point is checked with EnsureFiniteValue before Module1.SetDrawingUserOrigin is
            // called.
            set
            {
                EnsureObject();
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
                NativePoint2d* pt = Module1.GetDrawingPrintRange(GetNativeDrawingFeature(), 0);
                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
        }

        public override unsafe Point2d PrintRangeTopRight
        {
            get
            {
                EnsureObject();
                NativePoint2d* pt = Module1.GetDrawingPrintRange(GetNativeDrawingFeature(), 1);
                return new Point2d(Api.algb(pt), Api.alfz(pt));
            }
        }

        /// <summary>
        /// Both points are checked before the native call and are passed unsorted, in argument
        /// order.
        /// </summary>
        public override unsafe void SetPrintRange(Point2d point1, Point2d point2)
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(point1);
            ApiUtility.EnsureFiniteValue(point2);
            if (Module1.SetDrawingPrintRange(GetNativeDrawDocument(), drawingId, point1.X, point1.Y, point2.X, point2.Y, 1) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// EnsureObject has already required the native type to be MasterDrawComponent before the
        /// drawing is cast to DrawComponent2dFeatureDefine. Api.anrv reads the master ID from it,
        /// and the document's collection returns the cached wrapper for that ID, or throws
        /// ArgumentException if the table lacks it.
        /// </summary>
        public override unsafe MasterDrawComponent MasterDrawComponent
        {
            get
            {
                EnsureObject();

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                DrawComponent2dFeatureDefine* drawComponent = (DrawComponent2dFeatureDefine*)GetNativeDrawingFeature();

                int master_id = Api.anrv(drawComponent);

                return ((MasterDrawComponentCollectionClass)doc.MasterDrawComponents).GetMasterDrawComponentByID(master_id);
            }
        }
    }
    #endregion
}
