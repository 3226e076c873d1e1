/*
 * Presents the shapes of one drawing as a collection by walking the native document's records.
 * Given a position, Module1.alpy returns the next record position for this drawing's feature, or
 * -1 at the end, and a walk starts from -1. Count walks the whole chain, GetNextShape steps on
 * from a given shape and can skip records that fail the type filter, Remove deletes one record
 * after checking that it belongs to this drawing, and Add hands the shape to the document. Each of
 * these four first calls EnsureObject.
 */
using System;

using ObleTia.WelnoRex;

namespace VallaTra
{
    /// <summary>
    /// 图纸内的图形集合。
    /// </summary>
    internal partial class ShapeCollectionClass : ShapeCollection
    {
        /// <summary>
        /// The drawing is the only state; the document and the native objects are looked up again
        /// through it on every call.
        /// </summary>
        protected Drawing drawing;

        /// <summary>
        /// 从drawing对象构造一个图形集合对象
        /// </summary>
        /// <param name='drawing'>用于构造图形集合的Drawing引用</param>
        /// <remarks>None</remarks>
        public ShapeCollectionClass(Drawing drawing)
        {
            this.drawing = drawing;
        }

        /// <summary>
        /// 获取图形集合的个数
        /// </summary>
        /// <value><see cref="global::System.Int32" />类型</value>
        /// <remarks>None.</remarks>
        /// <seealso cref="Document.SelectedShapes">Document.SelectedShapes</seealso>
        /// <seealso cref="Drawing.Shapes">Drawing.Shapes</seealso>
        public override unsafe int Count
        {
            get
            {
                EnsureObject();
                int ret = 0;
                unsafe
                {
                    DrawingFeatureBase* feature = GetNativeDrawingFeature();
                    Draw2dDocument* doc = GetNativeDrawDocument();

                    // Counting needs a full walk, so its cost grows with the number of records.
                    // For example, records at three positions give 3, and an empty drawing gives
                    // -1 on the first call and a count of 0.
                    long pos = Module1.alpy(doc, feature, -1, 0);

                    while (pos != -1)
                    {
                        ret++;
                        pos = Module1.alpy(doc, feature, pos, 0);
                    }
                }
                return ret;
            }
        }


        /// <summary>
		/// 得到下一个图形
		/// </summary>
        public override unsafe Shape GetNextShape(Shape shape, ShapeTypeFilters filters)
        {
            EnsureObject();
            long pos = -1;
            Draw2dDocument* doc = GetNativeDrawDocument();
            DrawingFeatureBase* feature = GetNativeDrawingFeature();
            unsafe
            {

                // A null shape starts the walk at -1, which gives the first shape. A given shape
                // must be document-bound, and its record must belong to this drawing's feature
                // according to Module1.alhq.
                if (shape != null)  //非null判断必须要有，不要删除
                {
                    ((IShapeClassAdaptor)shape).EnsureObject();
                    if (((IShapeClassAdaptor)shape).GetClassType() != IShapeClassAdaptor.ShapeClassType.Document)
                    {
                        throw new ArgumentException();
                    }
                    pos = shape.RecordID.ToInt64();
                    if (Module1.alhq(doc, pos) != feature)
                    {
                        throw new ArgumentException();
                    }
                }
                if (filters == ShapeTypeFilters.All)
                {
                    pos = Module1.alpy(doc, feature, pos, 0);
                }
                else
                {
                    // With a filter, records are skipped until Module1.amhm accepts the record at
                    // pos; reaching -1 means that no later shape matches.
                    pos = Module1.alpy(doc, feature, pos, 0);
                    while (pos != -1)
                    {
                        if ((Module1.amhm(Module1.alhr(doc, pos), (uint)filters)) != 0)
                            break;
                        pos = Module1.alpy(doc, feature, pos, 0);
                    }
                }
                if (pos != -1)
                {
                    // The found position is a record id and is mapped to its managed shape by the
                    // document.
                    return Document.FindShapeByRecordId(pos);
                }
                return null;
            }
        }


        /// <summary>
		/// 得到下一个图形
		/// </summary>
        public override Shape GetNextShape(Shape shape)
        {
            return GetNextShape(shape, ShapeTypeFilters.All);
        }

        public override unsafe void Remove(Shape shape)
        {
            EnsureObject();
            if(shape == null)
            {
                throw new ArgumentNullException();
            }
            unsafe
            {
                Draw2dDocument* doc = GetNativeDrawDocument();
                DrawingFeatureBase* feature = GetNativeDrawingFeature();
                long pos = shape.RecordID.ToInt64();
                // A shape from another drawing is rejected even when it is in the same document; a
                // zero result from Module1.alov means the delete failed.
                if (Module1.alhq(doc, pos) != feature)
                {
                    throw new ArgumentException();
                }
                if (Module1.alov(doc, pos, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }


        public override unsafe Shape Add(Shape shape)
        {
            EnsureObject();
            if(shape == null)
            {
                throw new ArgumentNullException();
            }
            // The document does the adding, with this drawing as the target.
            return Document.AddShape(shape, drawing);
        }
        





        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            DocumentClass doc;
            Drawing drawing = this.drawing;
            // Returns null when no drawing is held or the drawing has no document.
            if (drawing != null)
            {
                doc = (DocumentClass)drawing.Document;
                if (doc != null)
                {
                    return doc.GetNativeDrawDocument();
                }
            }
            return null;
        }

        public DocumentClass Document
        {
            get
            {
                Drawing drawing = this.drawing;
                if (drawing != null)
                {
                    return (DocumentClass)drawing.Document;
                }
                return null;
            }
        }


        protected void EnsureObject()
        {
            // Reads the field once so that the null test and the call use the same reference. With
            // no drawing, the collection counts as disposed; otherwise the drawing's own check
            // applies.
            Drawing drawing = this.drawing;
            if (drawing != null)
            {
                ((IDrawingClassAdaptor)drawing).EnsureObject();
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
