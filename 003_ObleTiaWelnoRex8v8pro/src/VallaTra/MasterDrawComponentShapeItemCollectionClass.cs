/*
 * Lists the child shapes of one master draw component, both by index and by stepping from one
 * child to the next. aqht maps an index to a native position, aqhs steps to the next position (-1
 * as input starts the walk, -1 as output ends it), and apfr turns a position into a feature.
 * GetShapeByPosition keeps one managed wrapper per position, bound through
 * SetMasterDrawComponentShape. It rebuilds the wrapper when the feature type at that position no
 * longer maps to the wrapper's class.
 */
namespace VallaTra;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using ObleTia.WelnoRex;

internal class MasterDrawComponentShapeItemCollectionClass : MasterDrawComponentShapeItemCollection
{
	protected MasterDrawComponentClass master;

	/// <summary>
	/// Cache keyed by native position; it is created on the first lookup.
	/// </summary>
	protected Dictionary<long, Shape> childShapeList;

	public MasterDrawComponentShapeItemCollectionClass(MasterDrawComponentClass master)
	{
		this.master = master;
	}

	public override unsafe int Count
	{
		get
		{
			EnsureObject();
			return Module1.anrt((DrawingFeatureBase*)master.GetNativeDrawComponent());
		}
	}

	public override unsafe Shape this[int index]
	{
		get
		{
			EnsureObject();
			DrawComponent2dFeatureDefine* nativeDrawComponent = master.GetNativeDrawComponent();
			// The index is bounds-checked against the native count and then mapped to a position;
			// a -1 from aqht is also treated as out of range.
			if (index < 0 || index >= Module1.anrt((DrawingFeatureBase*)nativeDrawComponent))
			{
				throw new ArgumentOutOfRangeException();
			}
			long pos = Module1.aqht((DrawingFeatureBase*)nativeDrawComponent, index, 0);
			if (pos == -1)
			{
				throw new ArgumentOutOfRangeException();
			}
			return GetShapeByPosition(pos);
		}
	}

	public override unsafe Shape GetNextShape(Shape shape, ShapeTypeFilters filters)
	{
		EnsureObject();
		DrawComponent2dFeatureDefine* nativeDrawComponent = master.GetNativeDrawComponent();
		long pos = -1L;
		// -1 makes the walk start from the first child when shape is null.
		if (shape != null)
		{
			((IShapeClassAdaptor)shape).EnsureObject();
			// The given shape must be a live child of this same component. Its position is found
			// by a linear scan that compares feature pointers, and not finding it is an
			// ArgumentException.
			if (((IShapeClassAdaptor)shape).GetClassType() != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				throw new ArgumentException();
			}
			if (nativeDrawComponent != ((IShapeClassAdaptor)shape).GetNativeDrawComponentDefine())
			{
				throw new ArgumentException();
			}
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			pos = Module1.aqhs((DrawingFeatureBase*)nativeDrawComponent, -1L, 0);
			while (pos != -1)
			{
				if (feature == Module1.apfr((DrawingFeatureBase*)nativeDrawComponent, pos))
				{
					break;
				}
				pos = Module1.aqhs((DrawingFeatureBase*)nativeDrawComponent, pos, 0);
				continue;
			}
			if (pos == -1)
			{
				throw new ArgumentException();
			}
		}
		// With the filter value that the one-argument overload passes, the next position is taken
		// as is. Any other filter skips children until amhm accepts the feature type, and a
		// position whose feature is null is skipped.
		if ((int)filters != 268365183)
		{
			pos = Module1.aqhs((DrawingFeatureBase*)nativeDrawComponent, pos, 0);
			while (pos != -1)
			{
				Feature2dBase* nextFeature = Module1.apfr((DrawingFeatureBase*)nativeDrawComponent, pos);
				if (nextFeature != null)
				{
					FeatureType nextFeatureType = Module1.alem(nextFeature);
					if (Module1.amhm(nextFeatureType, (uint)filters) != 0)
					{
						break;
					}
				}
				pos = Module1.aqhs((DrawingFeatureBase*)nativeDrawComponent, pos, 0);
			}
		}
		else
		{
			pos = Module1.aqhs((DrawingFeatureBase*)nativeDrawComponent, pos, 0);
		}
		// Reaching the end of the children returns null rather than throwing.
		if (pos == -1)
		{
			return null;
		}
		return GetShapeByPosition(pos);
	}

	public override Shape GetNextShape(Shape shape)
	{
		return GetNextShape(shape, (ShapeTypeFilters)268365183);
	}

	protected void EnsureObject()
	{
		// A null master is reported as disposed; otherwise the master's own check applies.
		MasterDrawComponentClass masterDrawComponentClass = master;
		if (masterDrawComponentClass == null)
		{
			throw new ObjectDisposedException("");
		}
		masterDrawComponentClass.EnsureObject();
	}

	protected unsafe Shape GetShapeByPosition(long pos)
	{
		MasterDrawComponentClass masterDrawComponentClass = master;
		if (masterDrawComponentClass == null)
		{
			return null;
		}
		DrawComponent2dFeatureDefine* setup = masterDrawComponentClass.GetNativeDrawComponent();
		Feature2dBase* feature = Module1.apfr((DrawingFeatureBase*)setup, pos);
		if (feature == null)
		{
			return null;
		}
		FeatureType nextFeatureType = Module1.alem(feature);
		if (childShapeList == null)
		{
			childShapeList = new Dictionary<long, Shape>();
		}
		else if (childShapeList.ContainsKey(pos))
		{
			Shape output2 = childShapeList[pos];
			if (output2 != null)
			{
				// A cached wrapper is reused only if its class still matches the feature type at
				// that position; otherwise its entry is cleared and replaced.
				if (output2.GetType() == ShapeClass.GetShapeClassType(nextFeatureType))
				{
					return output2;
				}
				childShapeList[pos] = null;
			}
		}
		Shape output = ShapeClass.CreateShape(nextFeatureType);
		// If no wrapper class exists for the feature type, null is returned and no new entry is
		// added.
		if (output == null)
		{
			return null;
		}
		// The new wrapper gets the master's document, the master and the position, so its own
		// GetNativeFeature resolves through apfr in the same way.
		masterDrawComponentClass = master;
		((IShapeClassAdaptor)output).SetMasterDrawComponentShape((DocumentClass)(object)masterDrawComponentClass.Document, masterDrawComponentClass, pos);
		childShapeList[pos] = output;
		return output;
	}
}
