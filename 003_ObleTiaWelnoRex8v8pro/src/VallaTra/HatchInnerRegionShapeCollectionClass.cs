/*
 * Presents a hatch's inner regions as an indexed collection of region shapes. Count and the
 * indexer read the parent hatch's native feature on every call. The indexer builds a region
 * wrapper bound to the hatch and the index on first request and caches it per index.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class HatchInnerRegionShapeCollectionClass : HatchInnerRegionShapeCollection
	{
		protected HatchShapeClass hatchShape;

		protected Dictionary<int, RegionShape> childShapeList;

		public HatchInnerRegionShapeCollectionClass(HatchShapeClass hatchShape)
		{
			this.hatchShape = hatchShape;
		}

		public override unsafe int Count
		{
			get
			{
				this.EnsureObject();
				return Module1.amjt((Hatch2dFeature*)this.hatchShape.GetNativeFeature());
			}
		}

		public override RegionShape this[int index]
		{
			get
			{
				this.EnsureObject();
				return this.GetShape(index);
			}
		}

		/// <summary>
		/// A null parent hatch means the collection is detached; otherwise the hatch's own
		/// EnsureObject decides.
		/// </summary>
		protected void EnsureObject()
		{
			HatchShapeClass hatchShapeClass = this.hatchShape;
			bool flag = hatchShapeClass != null;
			if (flag)
			{
				((IShapeClassAdaptor)hatchShapeClass).EnsureObject();
			}
			else
			{
				throw new ObjectDisposedException("");
			}
		}

		protected unsafe RegionShape GetShape(int index)
		{
			HatchShapeClass hatchShapeClass = this.hatchShape;
			bool flag = hatchShapeClass == null;
			RegionShape result;
			if (flag)
			{
				result = null;
			}
			else
			{
				Hatch2dFeature* nativeHatchFeature = (Hatch2dFeature*)((IShapeClassAdaptor)hatchShapeClass).GetNativeFeature();
				// Valid indices run from 0 to Count minus 1; with two inner regions, index 2 or -1
				// throws ArgumentOutOfRangeException.
				bool flag2 = index >= 0 && (long)index < Module1.amjt(nativeHatchFeature);
				if (flag2)
				{
					bool flag3 = this.childShapeList == null;
					if (flag3)
					{
						this.childShapeList = new Dictionary<int, RegionShape>();
					}
					Region2dFeature* innerRegion = Module1.amju(nativeHatchFeature, index);
					bool flag4 = innerRegion == null;
					if (flag4)
					{
						result = null;
					}
					else
					{
						// A cached wrapper is reused when present, while a null entry falls
						// through and is rebuilt.
						bool flag5 = this.childShapeList.ContainsKey(index);
						if (flag5)
						{
							RegionShape regionShape = this.childShapeList[index];
							bool flag6 = regionShape != null;
							if (flag6)
							{
								return regionShape;
							}
						}
						// The new wrapper is created from the inner region's feature type and then
						// bound to the hatch and index, so it resolves its feature through the
						// hatch on each use. It is then stored for reuse.
						RegionShape regionShape2 = (RegionShape)ShapeClass.CreateShape(Module1.alem((Feature2dBase*)innerRegion));
						bool flag7 = regionShape2 == null;
						if (flag7)
						{
							result = null;
						}
						else
						{
							((IShapeClassAdaptor)regionShape2).SetHatchInnerRegionShape((DocumentClass)hatchShapeClass.Document, hatchShapeClass, (long)index);
							this.childShapeList[index] = regionShape2;
							result = regionShape2;
						}
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}
			return result;
		}
	}
}
