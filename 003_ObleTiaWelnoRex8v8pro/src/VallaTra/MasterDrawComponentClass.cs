/*
 * Wraps the document's table of master draw components. The collection maps positions to component
 * IDs through the native table and hands out one cached MasterDrawComponentClass per ID, so
 * repeated lookups of an ID return the same object. RemoveMasterDrawComponent detaches and drops a
 * cached entry. Each component wrapper keeps only the document and its ID and finds its native
 * definition again on every access. Editing goes through BeginEdit, DrawingInEdit and EndEdit,
 * which share one cached EditingMasterDrawComponentClass. Both classes call EnsureObject first, so
 * a released document or a component missing from the table throws ObjectDisposedException.
 */
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;

namespace VallaTra
{
    #region MasterDrawComponentCollection
    internal partial class MasterDrawComponentCollectionClass : MasterDrawComponentCollection
    {
        protected DocumentClass doc;
        /// <summary>
        /// Wrappers cached by component ID. GetMasterDrawComponentByID creates this dictionary on
        /// its first call.
        /// </summary>
        protected Dictionary<int, MasterDrawComponent> componentList;

        public MasterDrawComponentCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        //　this
        public override unsafe MasterDrawComponent this[int index]
        {
            // Positions run from 0 to Api.anwk minus 1. Api.apkb turns a position into an ID,
            // which then goes through the cache. With 4 components, index 3 is the last valid
            // position and 4 throws ArgumentOutOfRangeException.
            get
            {
                EnsureObject();

                DrawComponent2dFeatureDefineTable* table = GetNativeDrawComponentTable();

                if (index >= 0 && index < Api.anwk(table))
                {
                    int id = Api.apkb(table, index);
                    return GetMasterDrawComponentByID(id);
                }

                throw new ArgumentOutOfRangeException();
            }
        }

        // Count
        public override unsafe int Count
        {
            get
            {
                EnsureObject();
                return Api.anwk(GetNativeDrawComponentTable());
            }
        }

        // Remove
        public override void Remove(MasterDrawComponent master)
        {
            EnsureObject();

            if (master == null)
            {
                throw new ArgumentNullException();
            }

            // A null master throws ArgumentNullException. A master that is not found, including
            // one from another document, throws ArgumentException.
            int index = IndexOf(master);

            if (index < 0)
            {
                throw new ArgumentException();
            }

            RemoveAt(index);
        }

        // RemoveAt
        public override unsafe void RemoveAt(int index)
        {
            EnsureObject();
            DrawComponent2dFeatureDefineTable* table = GetNativeDrawComponentTable();

            if (index < 0 || index >= Api.anwk(table))
            {
                throw new ArgumentOutOfRangeException();
            }

            // The position is turned into an ID because Api.anwr works by ID, and a 0 result
            // throws InvalidOperationException. Only the native entry is removed here;
            // componentList is left as it is.
            Draw2dDocument* doc1 = GetNativeDrawDocument();
            int id = Api.apkb(table, index);

            if (Api.anwr(doc1, id) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        public override unsafe int IndexOf(MasterDrawComponent master)
        {
            EnsureObject();

            if (master == null)
            {
                throw new ArgumentNullException();
            }

            // A component belonging to another document is reported as absent (-1) without
            // consulting the table.
            if (master.Document != doc)
            {
                return -1;
            }

            GetNativeDrawComponentTable();

            return IndexOfID(master.ID);
        }

        public override unsafe int IndexOfID(int id)
        {
            EnsureObject();
            // Api.aqhr gives the position of the ID in the table. Remove treats a negative result
            // as not found.
            return Api.aqhr(GetNativeDrawComponentTable(), id);
        }

        public unsafe MasterDrawComponent GetMasterDrawComponentByID(int id)
        {
            EnsureObject();
            DrawComponent2dFeatureDefineTable* table = GetNativeDrawComponentTable();

            // An ID the native table does not know throws ArgumentException before the cache is
            // touched, so no wrapper is ever created for it.
            if (Api.aqhq(table, id) == 0)
            {
                throw new ArgumentException();
            }

            if (componentList == null)
            {
                // 存在しない場合生成
                componentList = new Dictionary<int, MasterDrawComponent>();
            }

            if (componentList.ContainsKey(id))
            {
                // 存在するのであればそのオブジェクトを返す
                return componentList[id];
            }

            // 存在しない場合生成
            MasterDrawComponent master = new MasterDrawComponentClass(doc, id);
            // Keeping one wrapper per ID means that its lazily built Shapes, Attributes and
            // DrawingInEdit objects are shared by all callers.
            componentList.Add(id, master);

            return master;
        }

        // マスター図形の破棄
        public void RemoveMasterDrawComponent(int id)
        {
            EnsureObject();

            // The cached wrapper is detached with ClearObject before it is dropped, so any holder
            // of it then gets ObjectDisposedException. An uncached ID does nothing.
            if (componentList != null && componentList.ContainsKey(id))
            {
                ((MasterDrawComponentClass)componentList[id]).ClearObject();
                componentList.Remove(id);
            }
        }

        /// <summary>
        /// Returns a null pointer when there is no native document. Otherwise it returns the table
        /// from Api.alpj.
        /// </summary>
        protected unsafe DrawComponent2dFeatureDefineTable* GetNativeDrawComponentTable()
        {
            Draw2dDocument* doc1 = GetNativeDrawDocument();

            if (doc1 == null)
            {
                return (DrawComponent2dFeatureDefineTable*)0;
            }

            return Api.alpj(doc1);
        }

        /// <summary>
        /// Only the document is checked here. Checks on each component live in
        /// MasterDrawComponentClass.EnsureObject.
        /// </summary>
        protected void EnsureObject()
        {
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }

            doc.EnsureObject();
        }
    }
    #endregion

    #region MasterDrawComponent
    internal partial class MasterDrawComponentClass : MasterDrawComponent
    {
        protected DocumentClass doc;
        protected int componentId;
        protected ShapeAttributeCollectionClass attributes;
        protected MasterDrawComponentShapeItemCollectionClass shapes;
        /// <summary>
        /// DrawingInEdit and BeginEdit share this single editing wrapper.
        /// </summary>
        protected EditingMasterDrawComponentClass drawingInEdit;

        public MasterDrawComponentClass(DocumentClass doc, int componentId)
        {
            this.doc = doc;
            this.componentId = componentId;
        }

        // ID
        public override int ID
        {
            get
            {
                EnsureObject();
                return componentId;
            }
        }

        // Shapes
        public override MasterDrawComponentShapeItemCollection Shapes
        {
            get
            {
                EnsureObject();

                if (shapes == null)
                {
                    shapes = new MasterDrawComponentShapeItemCollectionClass(this);
                }

                return shapes;
            }
        }

        // IsInUse
        public override unsafe bool IsInUse
        {
            get
            {
                EnsureObject();

                return Api.anwt(GetNativeDrawDocument(), componentId) != 0;
            }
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

        // Attributes
        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();

                if (attributes == null)
                {
                    attributes = new ShapeAttributeCollectionClass(doc, this);
                }

                return attributes;
            }
        }

        // DrawingInEdit
        public override unsafe EditingMasterDrawComponent DrawingInEdit
        {
            // Returns null when Api.anws reports 0 for this component. Otherwise it returns the
            // cached editing wrapper, creating it with the drawing ID that Api.alxs reads from the
            // component definition.
            get
            {
                EnsureObject();

                Draw2dDocument* doc1 = GetNativeDrawDocument();

                if (Api.anws(doc1, componentId) == 0)
                {
                    return null;
                }

                DrawComponent2dFeatureDefine* drawComponent = GetNativeDrawComponent();

                if (drawingInEdit == null)
                {
                    drawingInEdit = new EditingMasterDrawComponentClass(doc, Api.alxs((DrawingFeatureBase*)drawComponent));
                }

                return drawingInEdit;
            }
        }

        // AttributePrompt
        public override unsafe bool AttributePrompt
        {
            get
            {
                EnsureObject();
                return Api.anvt(GetNativeDrawComponent()) != 0;
            }
            // Api.anwq runs only when the stored flag differs from the requested 0 or 1, so
            // setting the current value does nothing and cannot throw after EnsureObject. It
            // receives the drawing ID that Api.alpi reads from the definition.
            set
            {
                EnsureObject();

                Draw2dDocument* doc1 = GetNativeDrawDocument();
                DrawComponent2dFeatureDefine* drawComponent = GetNativeDrawComponent();

                int value1 = value == false ? 0 : 1;
                int drawingId = Api.alpi(drawComponent);

                // 属性指示モードが変更される場合
                if (Api.anvt(drawComponent) != value1 && Api.anwq(doc1, componentId, drawingId, value1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Api.amnj is called with 1, 1 and returns the component definition or null, and a null
        /// result is passed back as null. Otherwise the method returns the wrapper shared with
        /// DrawingInEdit, creating it here if needed.
        /// </summary>
        public override unsafe EditingMasterDrawComponent BeginEdit()
        {
            EnsureObject();

            DrawComponent2dFeatureDefine* drawComponent = Api.amnj(GetNativeDrawDocument(), componentId, 1, 1);

            if (drawComponent == null)
            {
                return null;
            }

            if (drawingInEdit == null)
            {
                drawingInEdit = new EditingMasterDrawComponentClass(doc, Api.alxs((DrawingFeatureBase*)drawComponent));
            }

            return drawingInEdit;
        }

        /// <summary>
        /// The result of Api.ansb is not checked, and drawingInEdit stays cached for the next
        /// BeginEdit or DrawingInEdit.
        /// </summary>
        public override unsafe void EndEdit()
        {
            EnsureObject();
            Api.ansb(GetNativeDrawDocument(), componentId);
        }

        public unsafe DrawComponent2dFeatureDefineTable* GetNativeDrawComponentTable()
        {
            Draw2dDocument* doc1 = GetNativeDrawDocument();

            if (doc1 == null)
            {
                return (DrawComponent2dFeatureDefineTable*)0;
            }

            return Api.alpj(doc1);
        }

        /// <summary>
        /// Returns a null pointer when the document or its table is missing. Otherwise it returns
        /// what Api.alpt finds for componentId, and EnsureObject treats null as disposed.
        /// </summary>
        public unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponent()
        {
            DrawComponent2dFeatureDefineTable* table = GetNativeDrawComponentTable();

            if (table == null)
            {
                return (DrawComponent2dFeatureDefine*)0;
            }

            return Api.alpt(table, componentId);
        }

        /// <summary>
        /// Fails if the wrapper was detached, if the document's own check fails, or if the ID no
        /// longer finds a definition in the table.
        /// </summary>
        public unsafe void EnsureObject()
        {
            if (doc == null)
            {
                throw new ObjectDisposedException("");
            }
            doc.EnsureObject();

            if (GetNativeDrawComponent() == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        /// <summary>
        /// Called by the collection's RemoveMasterDrawComponent. After it runs, every member throws
        /// ObjectDisposedException.
        /// </summary>
        public void ClearObject()
        {
            this.doc = null;
        }
    }
    #endregion
}
