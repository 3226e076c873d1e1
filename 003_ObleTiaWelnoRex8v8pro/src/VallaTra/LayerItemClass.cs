/*
 * Adapts one native layer, identified by its document and an integer layer ID, to the managed
 * Layer API. Each property calls EnsureObject first and then looks up native data again through
 * GetNativeDrawDocument, GetNativeLayerTable and GetNativeLayerFeature. Layer ID 0 is special: it
 * passes EnsureObject without a native feature, and IsEmpty reports it. Many getters also set
 * apart ID -1 and layers for which Module1.aoda is nonzero (which IsGroup reports as groups) by
 * returning null or throwing NotSupportedException. Setters call Module1 functions and throw
 * InvalidOperationException when these return 0.
 */
using ObleTia.WelnoRex;
using System;
using System.Runtime.InteropServices;
namespace VallaTra
{
	internal class LayerItemClass : Layer
	{

		/// <summary>
		/// Set to null by ClearObject, after which EnsureObject throws ObjectDisposedException.
		/// </summary>
		protected DocumentClass doc;
		/// <summary>
		/// 0 marks the empty layer, which needs no native feature. Most getters also exclude -1.
		/// </summary>
		protected int layerId;
		/// <summary>
		/// Created by ChildLayers only for group layers and reused after that.
		/// </summary>
		protected LayerItemCollectionClass childLayers;

      public override int ID
      {
         get
         {
			   EnsureObject();
            return layerId;
         }
      }

		public override bool IsEmpty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// Only ID 0 counts as empty.
				bool flag = this.layerId == 0;
				return flag;
			}
		}

      public override unsafe bool IsGroup
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            LayerFeature* nativeLayerFea = GetNativeLayerFeature();

			   // The null check matters for ID 0, which skips EnsureObject's feature check: if no
			   // native feature is found, IsGroup reads false instead of passing null on.
			   if(nativeLayerFea != null)
			   {
				   if(Module1.aoda(nativeLayerFea) != 0)
				   {
					   return true;
				   }
			   }
			   return false;
         }
      }

      public override unsafe bool IsCurrent
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            LayerFeature* pLayerFeature;
            // Only a non-group layer with an ID other than 0 or -1 can be current. Its ID, read
            // back through Module1.aocz, is compared with the value Module1.aljp reads from the
            // document.
            if(layerId != -1 && layerId != 0)
            {
               pLayerFeature = GetNativeLayerFeature();
               if(Module1.aoda(pLayerFeature) == 0)
               {
                  bool flag = (Module1.aocz(pLayerFeature) == Module1.aljp(GetNativeDrawDocument()));
                  return flag;
               }
               return false;
            }
            return false;
         }
      }

      public override unsafe ColorItem Color
      {
         get
         {
            EnsureObject();
            LayerFeature* nativeLayerFea;
            // IDs 0 and -1 and group layers give a null colour. For other layers, the number from
            // Module1.aopc is looked up in the document's colour table.
            if(layerId != 0 && layerId != -1)
            {
               nativeLayerFea = GetNativeLayerFeature();
               if(Module1.aoda(nativeLayerFea) != 0)
               {
                  return null;
               }
               int ret = Module1.aopc(nativeLayerFea);
               return doc.Colors.GetColorByNumber(ret);
            }
            return null;
         }
         set
         {
            EnsureObject();
            // Checks run in order: the empty layer (NotSupportedException), then a null value,
            // then a colour from another document (ArgumentException). Only a colour of this
            // document reaches native code.
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            if(value == null)
            {
               throw new ArgumentNullException();
            }
            if(value.Document != doc)
            {
               throw new ArgumentException();
            }
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            int ret = value.Number;
            // The colour number is narrowed to short with no overflow check, so a number outside
            // -32768..32767 wraps; for example, 40000 becomes -25536.
            if(Module1.aopk(nativeDoc, layerId, (short)ret, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe LinetypeItem Linetype
      {
         get
         {
            EnsureObject();
            
            LayerFeature* nativeLayerFea;
            // Same guards as the Color getter. The number from Module1.aopd is looked up in the
            // document's linetype table.
            if(layerId != 0 && layerId != -1)
            {
               nativeLayerFea = GetNativeLayerFeature();
               if(Module1.aoda(nativeLayerFea) != 0)
               {
                  return null;
               }
               int ret= Module1.aopd(nativeLayerFea);
               return doc.Linetypes.GetLinetypeByNumber(ret);
            }
            return null;
         }
         set
         {
            // Same checks and short narrowing as the Color setter, sent through Module1.aopj.
            EnsureObject();
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            if(value == null)
            {
               throw new ArgumentNullException();
            }
            if(value.Document != doc)
            {
               throw new ArgumentException();
            }
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            int ret = value.Number;
            if(Module1.aopj(nativeDoc, layerId, (short)ret, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      
      public override unsafe LinewidthItem Linewidth
      {
         get
         {
            EnsureObject();
            LayerFeature* nativeLayerFea;
            // Same guards as the Color getter. The number from Module1.aope is looked up in the
            // document's linewidth table.
            if(layerId != 0 && layerId != -1)
            {
               nativeLayerFea = GetNativeLayerFeature();
               if(Module1.aoda(nativeLayerFea) != 0)
               {
                  return null;
               }
               int ret = Module1.aope(nativeLayerFea);
               return doc.Linewidths.GetLinewidthByNumber(ret);
            }
            return null;
         }
         set
         {
            // Same checks and short narrowing as the Color setter, sent through Module1.aopi.
            EnsureObject();
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            if(value == null)
            {
               throw new ArgumentNullException();
            }
            if(value.Document != doc)
            {
               throw new ArgumentException();
            }
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            int ret = value.Number;
            if(Module1.aopi(nativeDoc, layerId, (short)ret, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      
      public override unsafe int DisplayOrder
      {
         get
         {
            EnsureObject();
            // Unlike the colour-style getters, an unsupported layer throws NotSupportedException
            // here instead of returning null. The order is read from the layer table by ID, not
            // from the feature.
            if(layerId != 0 && layerId != -1)
            {
               LayerFeature* layerFeature = this.GetNativeLayerFeature();
               if(Module1.aoda(layerFeature) != 0)
               {
                  throw new NotSupportedException();
               }
               return Module1.aqfs(this.GetNativeLayerTable(), layerId);
            }
            else
            {
               throw new NotSupportedException();
            }
         }
      }

      
      public override unsafe bool Editable
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            LayerFeature* pLayerFeature;
            // Editable, Visible, Printable, Hide and the State getter share this guard: IDs 0 and
            // -1 and group layers throw NotSupportedException. Otherwise a nonzero native flag
            // reads as true.
            if(layerId != 0 && layerId != -1)
            {
               pLayerFeature = GetNativeLayerFeature();
               if(Module1.aoda(pLayerFeature) == 0)
               {
                  bool flag = (Module1.aqfq(pLayerFeature) != 0);
                  return flag;
               }
               else
               {
                  throw new NotSupportedException();
               }
            }
            else
            {
               throw new NotSupportedException();
            }
         }
      }

      public override unsafe bool Visible
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            LayerFeature* pLayerFeature;
            if(layerId != 0 && layerId != -1)
            {
               pLayerFeature = GetNativeLayerFeature();
               if(Module1.aoda(pLayerFeature) == 0)
               {
                  bool flag = (Module1.aoqp(pLayerFeature) != 0);
                  return flag;
               }
               else
               {
                  throw new NotSupportedException();
               }
            }
            else
            {
               throw new NotSupportedException();
            }
         }
      }

      public override unsafe bool Printable
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            LayerFeature* pLayerFeature;
            if(layerId != 0 && layerId != -1)
            {
               pLayerFeature = GetNativeLayerFeature();
               if(Module1.aoda(pLayerFeature) == 0)
               {
                  bool flag = (Module1.aonz(pLayerFeature) != 0);
                  return flag;
               }
               else
               {
                  throw new NotSupportedException();
               }
            }
            else
            {
               throw new NotSupportedException();
            }
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            EnsureObject();
            // Only ID 0 is rejected here. Unlike the other layer setters, the native call takes no
            // trailing 1 argument.
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            if(Module1.aooi(GetNativeDrawDocument(),
               layerId, value ? 1 : 0) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe bool Hide
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            
            LayerFeature* pLayerFeature;
            if(layerId != 0 && layerId != -1)
            {
               pLayerFeature = GetNativeLayerFeature();
               if(Module1.aoda(pLayerFeature) == 0)
               {
                  bool flag = (Module1.aony(pLayerFeature) != 0);
                  return flag;
               }
               else
               {
                  throw new NotSupportedException();
               }
            }
            else
            {
               throw new NotSupportedException();
            }
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            EnsureObject();
            // Only ID 0 is rejected. The flag is sent to the native layer as 1 or 0.
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            if(Module1.aooj(GetNativeDrawDocument(),
               layerId, value ? 1 : 0, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe ShapeState State
      {
         get
         {
            EnsureObject();
            LayerFeature* nativeLayerFea;
            LayerFeatureState state;
            ShapeState shapeState;
            if(layerId != 0 && layerId != -1)
            {
               nativeLayerFea = GetNativeLayerFeature();
               if(Module1.aoda(nativeLayerFea) == 0)
               {
                  state = Module1.aoov(nativeLayerFea);
                  // Same mapping as for drawings: Inactive and View map directly, and Active or
                  // any other native value reads as Selected.
                  shapeState = ShapeState.Selected;
                  if(state == LayerFeatureState.Inactive)
                  {
                     shapeState = ShapeState.Inactive;
                  }
                  else if (state == LayerFeatureState.View)
                  {
                     shapeState = ShapeState.View;
                  }
                  else 
                  {
                     ShapeState shapeState2;
                     if (state != LayerFeatureState.Active)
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
               else
               {
                  throw new NotSupportedException();
               }
            }
            else
            {
               throw new NotSupportedException();
            }
         }
         set
         {
            EnsureObject();
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            // Starts from Active, so Selected and any value other than Inactive or View all write
            // the native Active state; an out-of-range ShapeState, for example, writes Active.
            LayerFeatureState state = LayerFeatureState.Active;
            if(value == ShapeState.Inactive)
            {
               state = LayerFeatureState.Inactive;
            }
            else if(value == ShapeState.View)
            {
               state = LayerFeatureState.View;
            }
            else 
            {
               LayerFeatureState layerFeatureState2;
               if (value != ShapeState.Selected)
               {
                  layerFeatureState2 = state;
               }
               else
               {
                  layerFeatureState2 = LayerFeatureState.Active;
               }
               state = layerFeatureState2;
            }
            if(Module1.aooh(nativeDoc, layerId, state, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public override unsafe LayerCollection ChildLayers
      {
         get
         {
            EnsureObject();
            // A collection is returned only for group layers and is created once. ID 0 and
            // non-group layers give null.
            if(layerId == 0)
            {
               return null;
            }
            if(Module1.aoda(GetNativeLayerFeature()) != 0)
            {
               if(childLayers == null)
               {
                  childLayers = new LayerItemCollectionClass(this);
               }
               return childLayers;
            }
            else
            {
               return null;
            }
         }
      }

      public override unsafe Layer ParetLayer
      {
         get
         {
            EnsureObject();
            if(layerId == 0)
            {
               return null;
            }
            // The ID that Module1.aoqj returns from the layer table is resolved through the
            // document's layer table. ID 0 returns null before that lookup.
            int layerID = Module1.aoqj(GetNativeLayerTable(), layerId);
            return doc.LayerTable.GetLayerByID(layerID);
         }
      }

      public override Document Document
      {
         get
         {
            EnsureObject();
            return doc;
         }
      }

      public override unsafe bool IsInUse
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            EnsureObject();
            // Asks the native document by ID. Unlike most getters here, it has no guard for 0, -1
            // or group layers.
            bool flag = (Module1.aqfr(GetNativeDrawDocument(), layerId) != 0);
            return flag;
         }
      }

      public unsafe LayerFeatureTable* GetNativeLayerTable()
      {
         // A detached wrapper yields null here instead of throwing, so the lookup chain below can
         // stop early.
         Draw2dDocument* pDoc = GetNativeDrawDocument();
         if(pDoc == null)
         {
            return null;
         }
         return Module1.alwi(pDoc);
      }

      public unsafe LayerFeature* GetNativeLayerFeature()
      {
         // A null table yields null. Otherwise the feature is looked up in the table by layerId.
         LayerFeatureTable* pLayerTable = GetNativeLayerTable();
         if(pLayerTable == null)
         {
            return null;
         }
         return Module1.aopg(pLayerTable, layerId);
      }

	   public unsafe void EnsureObject()
	   {
			// The checks run in order: a missing document throws, then the document's own check
			// runs, then ID 0 returns without a native lookup. Any other ID must resolve to a
			// native feature, or ObjectDisposedException is thrown.
			if (this.doc != null)
			{
				this.doc.EnsureObject();
				if(layerId == 0)
				{
					return;
				}
				if(GetNativeLayerFeature() != null)
				{
					return;
				}
				else
				{
					throw new ObjectDisposedException("");
				}
			}
			else
			{
				throw new ObjectDisposedException("");
			}
	   }

	   /// <summary>
	   /// Detaches the wrapper from its document, so every later property access throws
	   /// ObjectDisposedException.
	   /// </summary>
	   public void ClearObject()
	   {
		   this.doc = null;
	   }

		public LayerItemClass(DocumentClass doc, int layerId)
		{
			this.doc = doc;
			this.layerId = layerId;
		}

      public override unsafe string Name
      {
         get
         {
            EnsureObject();
            // ID 0 has no name: the getter returns null and the setter throws
            // NotSupportedException.
            if(layerId == 0)
            {
               return null;
            }
            return GetLayerName(GetNativeLayerFeature());
         }
         set
         {
            EnsureObject();
            if(layerId == 0)
            {
               throw new NotSupportedException();
            }
            if(value == null)
            {
               throw new ArgumentNullException();
            }
            if(SetLayerName(GetNativeDrawDocument(), layerId, value, 1) == 0)
            {
               throw new InvalidOperationException();
            }
         }
      }

      public unsafe Draw2dDocument* GetNativeDrawDocument()
      {
         // Returns null when detached, so GetNativeLayerTable and GetNativeLayerFeature can chain
         // without their own document checks.
         DocumentClass documentClass = doc;
         if(documentClass == null)
         {
            return null;
         }
         return documentClass.GetNativeDrawDocument();
      }
	}

}
