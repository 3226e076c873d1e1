/*
 * Wraps a native arc-dimension feature as a managed ArcDimensionShape, and it never keeps a
 * pointer to that feature between calls. One of the Set...Shape methods picks the mode held in
 * shapeClassType and records the owner that mode needs: a document record id, a region, a master
 * component, a layout or a hatch. GetNativeFeature then uses the mode to find the live native
 * feature again on each access. Most members start with EnsureObject, which throws
 * ObjectDisposedException when the document or feature is gone or the feature no longer maps to
 * this class. Copy and Delete work only for document shapes and throw NotSupportedException in any
 * other mode.
 */
namespace VallaTra
{
   internal abstract partial class ArcDimensionShapeBase : ObleTia.WelnoRex.ArcDimensionShape, IShapeClassAdaptor, System.IDisposable
   {
      /// <summary>
      /// Owning document, set by all six Set...Shape methods. It is used for the layer, drawing,
      /// color and shape-record lookups.
      /// </summary>
      protected DocumentClass doc;
      /// <summary>
      /// Decides how GetNativeFeature finds the native data and which members are allowed. Each
      /// Set...Shape method overwrites it.
      /// </summary>
      protected IShapeClassAdaptor.ShapeClassType shapeClassType;
      /// <summary>
      /// Holds the document record id in Document mode. Region and HatchInnerRegion modes reuse it
      /// as the child index, and MasterDrawComponent mode uses it as the position. LayoutRegion and
      /// HatchOuterRegion leave the previous value in place.
      /// </summary>
      protected long recordId;
      protected DrawGroupShapeClass groupShape;
      /// <summary>
      /// These owners are read only in their matching modes. Switching to another mode does not
      /// clear an owner set earlier.
      /// </summary>
      protected RegionShapeClass    regionShape;
      protected HatchShapeClass     hatchShape;
      protected MasterDrawComponentClass   masterComponent;
      protected LayoutClass layout;
      
      /// <summary>
      /// Used directly in Temporary mode. The constructor sets it to null, so GetNativeFeature
      /// returns null in that mode until it is assigned.
      /// </summary>
      protected unsafe Feature2dBase* temporaryFeature;
      /// <summary>
      /// Created the first time Attributes is read, then reused.
      /// </summary>
      protected ShapeAttributeCollectionClass attributes;

      public unsafe ArcDimensionShapeBase() : base()
      { this.temporaryFeature = null; }

      private void  ReleaseManagedResources()
      { }

      /// <summary>
      /// Only document shapes expose their record id. For example, recordId 42 gives IntPtr 42,
      /// while every other mode gives IntPtr -1.
      /// </summary>
      public override System.IntPtr RecordID
      {
          get 
          {
             this.EnsureObject();

             if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
             { return new System.IntPtr(this.recordId); }
             else
             { return (System.IntPtr)(-1); }
          }
      }
      /// <summary>
      /// Returns whatever ShapeClassRoutine.alpv reports for the current feature. EnsureObject has
      /// already confirmed that this feature is non-null.
      /// </summary>
      public override unsafe System.Int32 Number
      {
          get 
          {
              this.EnsureObject();

              Feature2dBase* pFeature;

              pFeature = this.GetNativeFeature();

              return ShapeClassRoutine.alpv(pFeature);
          }
      }

        public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes 
        {
            get 
            {
                this.EnsureObject();

                // Attributes exist only for Document, MasterDrawComponent and Temporary shapes;
                // region and hatch sub-shapes get null.
                if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document &&
                   this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent &&
                   this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) 
                {
                    return null;
                }

                // Created on first access and cached, so repeated reads return the same collection
                // instance bound to doc and this shape.
                if(this.attributes == null)
                { this.attributes = new ShapeAttributeCollectionClass(this.doc, this); }
                return this.attributes;
            }
        }
        public override ObleTia.WelnoRex.Document Document 
        {
            get 
            {
                this.EnsureObject();

                // Temporary shapes report no owning document, even when doc holds a value.
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                { return null; }
                else 
                { return this.doc; }
            }
        }
        public override unsafe ObleTia.WelnoRex.Drawing Drawing 
        {
            get 
            {
                this.EnsureObject();

                long lDrawingID;
                Draw2dDocument* pDraw2dDoc;
                DrawingFeatureBase* pDrawingFeature;
                // Document shapes find their drawing through the native document. Region and hatch
                // sub-shapes return the owning shape's Drawing. LayoutRegion, MasterDrawComponent
                // and any other mode return null.
                switch(this.shapeClassType) 
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        pDraw2dDoc = this.GetNativeDrawDocument();
                        // alhq turns the document and record id into a DrawingFeatureBase pointer,
                        // and alxs gives the id passed to GetDrawingByID. That long id is narrowed
                        // to int on the way.
                        pDrawingFeature = ShapeClassRoutine.alhq(pDraw2dDoc, this.recordId);
                        lDrawingID = ShapeClassRoutine.alxs(pDrawingFeature);
                        return this.doc.GetDrawingByID((int)lDrawingID);
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        return this.regionShape.Drawing;
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        return null;
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return this.hatchShape.Drawing;
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        return null;
                    default:
                        return null;
                }
            }
        }
        public override unsafe ObleTia.WelnoRex.Layer Layer 
        {
            get 
            {
                this.EnsureObject();
   
                Feature2dBase* pFeature;

                // Only Document and MasterDrawComponent shapes resolve a Layer object, by looking
                // up the id from altm in the document's layer table. Temporary shapes get null
                // here, although LayerID still reads their id.
                switch(this.shapeClassType) 
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        pFeature = this.GetNativeFeature();
                        return this.doc.LayerTable.GetLayerByID(ShapeClassRoutine.altm(pFeature));
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return null;
                    default:
                        return null;
                }
            }
            set
            {
                EnsureObject();
                // Null is rejected before anything else. The value's ID then goes through the
                // LayerID setter, so the mode check, the validation and the native update all
                // apply.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                LayerID = value.ID;
            }
        }
        public override unsafe int LayerID 
        {
            get 
            {
                this.EnsureObject();
 
                // The default branch shares the Document path, so any mode not listed reads the id
                // from the native feature. Region and hatch sub-shapes report -1.
                switch(this.shapeClassType) 
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    default:
                        return ShapeClassRoutine.altm(this.GetNativeFeature());
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return -1;
                }
            }
            set
            {
                EnsureObject();
                // Region and hatch sub-shapes cannot take a layer, so they fail before any
                // validation runs.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        throw new System.NotSupportedException();
                }
                // IsValidLayerID checks the id against the same feature's type, so an id it
                // rejects never reaches SetFeatureLayerID.
                if (!IsValidLayerID(value))
                {
                    throw new System.ArgumentException();
                }
                unsafe
                {
                    // A zero result from SetFeatureLayerID counts as failure and is raised as
                    // InvalidOperationException.
                    if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }
        }
        
      public override System.Boolean IsTemporary
      {
         get
         {
            this.EnsureObject();
												
            return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
         }
      }

        public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup 
        {
            get 
            {
                this.EnsureObject();
   
                Feature2dBase* pFeature;
                Draw2dDocument* pDraw2dDoc;
                DrawGroup2dFeature* pDrawGroupFeature;

                pFeature = this.GetNativeFeature();

                // If amgi returns 0, the getter returns null before the document is even fetched.
                // Otherwise apgh resolves the group feature, and the record id from alen is mapped
                // back to a managed shape. The explicit cast expects that shape to be a
                // DrawGroupShape.
                if(ShapeClassRoutine.amgi(pFeature) == 0)
                { return null; }

                pDraw2dDoc = this.GetNativeDrawDocument();

                pDrawGroupFeature = ShapeClassRoutine.apgh(pFeature, pDraw2dDoc);
                if(pDrawGroupFeature == null)
                { return null; }

                return (ObleTia.WelnoRex.DrawGroupShape)this.doc.FindShapeByRecordId(ShapeClassRoutine.alen((Feature2dBase*)pDrawGroupFeature));
            }
        }

      public override System.Boolean IsComposite
      {
          get 
          {  return false; }
      }

        /// <summary>
        /// Move, Rotate and Scale all go through Transform. Move passes unit scales and zero angle
        /// with point1 and point2 in the first and last positions. Rotate and Scale pass the same
        /// point in both positions.
        /// </summary>
        public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2) 
        {
           this.Transform(point1, 1.0, 1.0, 0, point2);

        }
        public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, System.Double angle) 
        {
           this.Transform(point, 1.0, 1.0, angle, point);

        }
        public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, System.Double scaleX, System.Double scaleY) 
        {
           this.Transform(point, scaleX, scaleY, 0, point);

        }

        /// <summary>
        /// Only document shapes can be copied, because the native call works from the record id.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Copy() 
        {
            this.EnsureObject();

            Draw2dDocument* pDraw2dDoc;
            long lRecordID;

            if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) 
            { throw new System.NotSupportedException(); }
 
            pDraw2dDoc = this.GetNativeDrawDocument();
            // apax gets the record id and the fixed arguments 0 and 1. A result of -1 is treated
            // as failure; any other result is the record id of the new shape, which is resolved to
            // its managed wrapper.
            lRecordID = ShapeClassRoutine.apax(pDraw2dDoc, this.recordId, 0, 1);
            if(lRecordID == -1)
            { throw new System.InvalidOperationException(); }

            return this.doc.FindShapeByRecordId(lRecordID);
        }

        /// <summary>
        /// Only document shapes can be deleted. alov gets the record id with the fixed argument 1,
        /// and a return value of 0 is treated as failure.
        /// </summary>
        public override unsafe void Delete() 
        {
            this.EnsureObject();

            if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) 
            { throw new System.NotSupportedException(); }

            Draw2dDocument* pDraw2dDoc;
            int nRetCode;

            pDraw2dDoc = this.GetNativeDrawDocument();
            nRetCode = ShapeClassRoutine.alov(pDraw2dDoc, this.recordId, 1);
            if(nRetCode == 0)
            { throw new System.InvalidOperationException(); }
       }

        /// <summary>
        /// Unlike Copy, Clone has no mode check but refuses draw-component and draw-group features.
        /// The result comes from ShapeClass.CreateShape on the current native feature.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Clone() 
        {
            this.EnsureObject();

            Feature2dBase* pFeature;
            FeatureType featureType;

            pFeature = this.GetNativeFeature();
            featureType = ShapeClassRoutine.alem(pFeature);
       
            switch(featureType) 
            {
                case FeatureType.FeatureDrawComponent:
                case FeatureType.FeatureDrawGroup:
                    throw new System.NotSupportedException();
            }

            return ShapeClass.CreateShape(pFeature);
        }

        /// <summary>
        /// Binds this wrapper to a document record. From then on, every access resolves the feature
        /// by recordId through the native document.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, System.Int64 recordId) 
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// The index picks a child feature of the region. GetNativeFeature narrows it to int before
        /// passing it to amhv.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, System.Int64 index) 
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape= regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// pos is stored in recordId and later passed, together with the component definition, to
        /// apfr.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, System.Int64 pos) 
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// Layout regions need no index.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout) 
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }
		
        /// <summary>
        /// Only the hatch is recorded; GetNativeFeature later takes the outer region from it
        /// through amjs.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape) 
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// index must fall within the hatch's inner-region count. Outside that range
        /// GetNativeFeature returns null and EnsureObject throws.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, System.Int64 index) 
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the feature again on each call from the mode and the stored owners. When an
        /// owner has no native data, each branch returns null rather than throwing, and
        /// EnsureObject reports the error.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature() 
        {
            switch(this.shapeClassType) 
            {
                case IShapeClassAdaptor.ShapeClassType.Document:

                    Draw2dDocument* pDraw2dDoc;
                    Feature2dBase*  pFeature;

                    pDraw2dDoc = this.GetNativeDrawDocument();
                    if(pDraw2dDoc == null)
                    { return null; }

                    pFeature = ShapeClassRoutine.algg(pDraw2dDoc, this.recordId);

                    return pFeature;

                case IShapeClassAdaptor.ShapeClassType.Region:

                    Region2dFeature* pRegionFeature;
                    Feature2dBase*    pFeature2;

                    pRegionFeature = this.GetNativeRegionFeature();
                    if(pRegionFeature == null)
                    { return null; }

                    pFeature2 = ShapeClassRoutine.amhv(pRegionFeature, (int)(this.recordId));

                    return pFeature2;
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:

                    DrawComponent2dFeatureDefine* pDrawComponentDefine;
                    Feature2dBase*                pFeature3;

                    pDrawComponentDefine = this.GetNativeDrawComponentDefine();
                    if(pDrawComponentDefine == null)
                    { return null; }

                    pFeature3 = ShapeClassRoutine.apfr((DrawingFeatureBase*)pDrawComponentDefine, this.recordId);

                    return pFeature3;
                    
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    return (Feature2dBase*)this.GetNativeRegionFeature();
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:

                    Hatch2dFeature*   pHatchFeature;
                    Region2dFeature*  pRegionFeature2;

                    pHatchFeature = this.GetNativeHatchFeature();
                    if(pHatchFeature == null)
                    { return null; }

                    pRegionFeature2 = ShapeClassRoutine.amjs(pHatchFeature);
                    return (Feature2dBase*)pRegionFeature2;

                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:

                    Hatch2dFeature* pHatchFeature2;

                    Feature2dBase*  pFeature4;
                    long lInnerRegionCount;

                    pHatchFeature2 = this.GetNativeHatchFeature();
                    if(pHatchFeature2 == null)
                    { return null; }

                    // With 3 inner regions, indexes 0, 1 and 2 resolve. Index 3 or -1 returns null
                    // before amju is called.
                    if(this.recordId < 0)
                    {   return null; }

                    lInnerRegionCount = ShapeClassRoutine.amjt(pHatchFeature2);
                    if(this.recordId >= lInnerRegionCount)
                    {   return null; }

                    pFeature4 = (Feature2dBase*)ShapeClassRoutine.amju(pHatchFeature2, (int)(this.recordId));

                    return pFeature4;

                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return this.temporaryFeature;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Forwards to the overload that takes a ushort, always passing 3, the same value
        /// UpdateNativeFeature passes.
        /// </summary>
        public virtual unsafe Feature2dBase* CopyNativeFeature() 
        {
            return this.CopyNativeFeature((ushort)3);
        }

        /// <summary>
        /// Region shapes take the owner's native feature. LayoutRegion shapes take the region apfq
        /// gives for the layout, or null when the layout has no native pointer. Every other mode
        /// returns null.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature() 
        {
            switch(this.shapeClassType) 
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                    return (Region2dFeature*)(this.regionShape.GetNativeFeature());
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:

                    PartDrawingLayout* pLayout;
                    pLayout = this.layout.GetNativeLayout();
                    if(pLayout == null)
                    { return null; }
                    return ShapeClassRoutine.apfq(pLayout);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Both hatch modes use the owning hatch's native feature; GetNativeFeature then picks the
        /// outer region or one inner region from it.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature() 
        {
            switch(this.shapeClassType) 
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:

                    return (Hatch2dFeature*)(this.hatchShape.GetNativeFeature());

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the master component's native definition only in MasterDrawComponent mode, and
        /// null otherwise.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine() 
        {
            if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent) 
            { return null; }

            return this.masterComponent.GetNativeDrawComponent();
        }

        /// <summary>
        /// Temporary shapes skip the document check. Every mode then needs a non-null feature whose
        /// type maps, through ShapeClass.GetShapeClassType, exactly to this object's runtime type.
        /// A feature of a different kind therefore also counts as disposed.
        /// </summary>
        public virtual unsafe void EnsureObject() 
        {
            if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) 
            {
                if(this.GetNativeDrawDocument() == null)
                { throw new System.ObjectDisposedException(""); }
            }

            Feature2dBase* pFeature;
            FeatureType featureType;

            pFeature = this.GetNativeFeature();
            if(pFeature == null)
            { throw new System.ObjectDisposedException(""); }

            featureType = ShapeClassRoutine.alem(pFeature);
            if(ShapeClass.GetShapeClassType(featureType) != this.GetType()) 
            { throw new System.ObjectDisposedException(""); }
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType() 
        {   return this.shapeClassType;  }

        /// <summary>
        /// Forwards with the same fixed argument 3 that CopyNativeFeature uses.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature) 
        { this.UpdateNativeFeature(feature, (ushort)3); }
 
        /// <summary>
        /// For non-temporary shapes, aopg must return a non-null LayerFeature for the id and aoda
        /// on it must return 0. Draw-component definitions and draw groups also accept 0. Temporary
        /// shapes are checked by range only: for example, a plain feature rejects id 0 and accepts
        /// id 5.
        /// </summary>
        protected unsafe System.Boolean IsValidLayerID(System.Int32 layerId) 
        {
         System.Boolean isValidLayerID = false;
         Feature2dBase* feature = this.GetNativeFeature();
         FeatureType featureType = ShapeClassRoutine.alem(feature);
         if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary ) 
         {
            LayerFeature* layerFeature = ShapeClassRoutine.aopg(ShapeClassRoutine.alwi(this.GetNativeDrawDocument()), layerId);
            switch(featureType) 
            {
               case FeatureType.FeatureDrawComponentDefine:
               case FeatureType.FeatureDrawGroup:
                  if(layerId == 0 || (layerFeature != null && ShapeClassRoutine.aoda(layerFeature) == 0)) 
                  { isValidLayerID = true; }
                  break;
               default:
                  if(layerFeature != null && ShapeClassRoutine.aoda(layerFeature) == 0) 
                  {   isValidLayerID = true;  }
                  break;
            }
         } 
         else 
         {
            switch(featureType) 
            {
               case FeatureType.FeatureDrawComponentDefine:
               case FeatureType.FeatureDrawGroup:
                  if(layerId == 0 || layerId >= 1) 
                  { isValidLayerID = true; }
                  break;
               default:
                  if(layerId >= 1) 
                  { isValidLayerID = true; }
                  break;
            }
         }
         return isValidLayerID;
      }

        /// <summary>
        /// With disposing true, both managed and native resources are released. On the false path
        /// only native ones are released, since other managed objects may already be gone then.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(System.Boolean disposing) 
        {
            if(disposing == true) 
            { this.ReleaseManagedResources(); this.ReleaseNativeResources(); }
            else 
            {
                this.ReleaseNativeResources();
            }
        }

      /// <summary>
      /// Releases everything, then tells the garbage collector not to run this object's finalizer.
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);

         System.GC.SuppressFinalize(this);
      }
   } 
}
