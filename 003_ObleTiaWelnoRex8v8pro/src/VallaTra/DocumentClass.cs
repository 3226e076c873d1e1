/*
 * Wraps a native drawing document and its commands in managed objects. DocumentClass holds a
 * CDJ2Doc pointer and creates each collection, settings or style wrapper on first read, then keeps
 * it in a field. Every document member first calls EnsureObject, which throws
 * ObjectDisposedException when GetNativeDrawDocument returns null. Shapes are looked up through
 * native calls and cached by record id, and a cached wrapper is rebuilt when its type no longer
 * matches the native feature type. CommandClass wraps a native command pointer and caches
 * parameter items by id. CommandManagerClass keeps registered macro commands in order, gives named
 * ones small ids, and hands out custom command ids from a fixed range.
 */
using DJ2Command;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using System;
using System.Collections.Generic;

namespace VallaTra
{
	unsafe partial class DocumentClass : Document
	{
		/// <summary>
		/// Native document pointer, assigned only through SetNativeDocument, including from the
		/// constructor.
		/// </summary>
		protected CDJ2Doc* doc;

		/// <summary>
		/// Each wrapper field from here down starts null and is created on the first read of its
		/// property, then reused, so every caller of one DocumentClass gets the same wrapper
		/// instance.
		/// </summary>
		protected DrawingCollectionClass drawings;
		protected LayerTableClass layerTable;
		protected ColorItemCollectionClass colors;
		protected LinetypeItemCollectionClass linetypes;
		protected LinewidthItemCollectionClass linewidths;
		protected MasterDrawComponentCollectionClass masterComponents;
		protected CustomHatchCollectionClass customHatchs;
		protected SelectionManagerClass selectionManager;
		protected UndoManagerClass undoManager;
		protected SummaryInfoClass summaryInfo;

		protected BasicShapeSettingsClass basicShapeSettings;
		protected PointMarkerSettingsClass pointMarkerSettings;
		protected TextSettingsClass textSettings;
		protected BalloonSettingsClass balloonSettings;
		protected LeadSettingsClass leadSettings;
		protected DimensionSettingsClass dimensionSettings;
		protected HatchSettingsClass hatchSettings;

		protected PrintSettingsClass printSettings;

		/// <summary>
		/// Each style collection is built with the matching settings property, so reading a style
		/// collection also creates that settings wrapper if it does not exist yet.
		/// </summary>
		protected ShapeSettingsStyleCollectionClass basicStyles;
		protected ShapeSettingsStyleCollectionClass pointMarkerStyles;
		protected ShapeSettingsStyleCollectionClass textStyles;
		protected ShapeSettingsStyleCollectionClass balloonStyles;
		protected ShapeSettingsStyleCollectionClass leadStyles;
		protected ShapeSettingsStyleCollectionClass dimensionStyles;
		protected ShapeSettingsStyleCollectionClass hatchStyles;

		/// <summary>
		/// Shape wrappers keyed by native record id, created on the first lookup in
		/// FindShapeByRecordId. A slot can hold null after its cached wrapper was found to have the
		/// wrong type.
		/// </summary>
		protected Dictionary<long, Shape> shapeList;

		public DocumentClass(CDJ2Doc* doc)
		{
			// Going through SetNativeDocument means the native-side registration with
			// alil_SetCAPIApp2 also happens at construction time.
			SetNativeDocument(doc);
		}

		public override DrawingCollection Drawings
		{
			get
			{
				// The check runs before the lazy creation, so no wrapper is ever built for a
				// document without a native draw document.
				EnsureObject();

				if (drawings == null)
					drawings = new DrawingCollectionClass(this);

				return drawings;
			}
		}

		public override Drawing CurrentDrawing
		{
			get
			{
				EnsureObject();

				// The native call yields a drawing feature id, or -1 when no drawing is current,
				// which this getter turns into null instead of an exception.
				int drawingID = M_GetDrawFeatIDFromDocWithDrawing(GetNativeDrawDocument());

				if( drawingID == -1)
					return null;
				return GetDrawingByID(drawingID);
			}
			set
			{
				EnsureObject();

				if (value == null)
					throw new ArgumentNullException();

				// The value must implement IDrawingClassAdaptor; any other Drawing implementation
				// fails this cast with InvalidCastException.
				IDrawingClassAdaptor adaptor = (IDrawingClassAdaptor)value;
				DrawingFeatureBase* drawing = adaptor.GetNativeDrawingFeature();

				// A native result of 0 means the switch failed and is raised as
				// InvalidOperationException. The trailing 1 is passed as in the other native
				// setters of this class.
				if (M_SetCurrentDrawingAndActive(GetNativeDrawDocument(),
					drawing, 1) == 0)
					throw new InvalidOperationException();

			}
		}

		public override Layout CurrentLayout
		{
			get
			{
				EnsureObject();

				PartDrawingLayout* layout =
					M_GetCurrentPartDrawingLayout(GetNativeDrawDocument());

				// Unlike CurrentDrawing, having no current layout is treated as an error rather
				// than returning null.
				if (layout == null)
					throw new InvalidOperationException();

				int layoutID = M_GetLayoutFeatID(layout);
				return GetLayoutByID(layoutID);
			}
			set
			{
				EnsureObject();

				if (value == null)
					throw new ArgumentNullException();
				// Layouts are compared by reference to this document, so a layout taken from
				// another document is rejected before any native call.
				if (value.Document != this)
					throw new ArgumentException();

				// The native setter needs both the owning drawing id and the layout id, so a
				// layout without a parent drawing cannot be made current.
				Drawing drawing = value.ParentDrawing;
				if (drawing == null)
					throw new InvalidOperationException();

				if (M_SetCurrentLayout(GetNativeDrawDocument(),
					drawing.ID, value.ID, 1) == 0)
					throw new InvalidOperationException();

			}
		}

		public override LayerTable LayerTable
		{
			get
			{
				EnsureObject();

				if (layerTable == null)
					layerTable = new LayerTableClass(this);

				return layerTable;
			}
		}

		public override ColorItemCollection Colors
		{
			get
			{
				EnsureObject();

				if (colors == null)
					colors = new ColorItemCollectionClass(this);

				return colors;
			}
		}

		public override LinewidthItemCollection Linewidths
		{
			get
			{
				EnsureObject();

				if (linewidths == null)
					linewidths = new LinewidthItemCollectionClass(this);

				return linewidths;
			}
		}

		public override LinetypeItemCollection Linetypes
		{
			get
			{
				EnsureObject();

				if (linetypes == null)
					linetypes = new LinetypeItemCollectionClass(this);

				return linetypes;
			}
		}

		public override MasterDrawComponentCollection MasterDrawComponents
		{
			get
			{
				EnsureObject();

				if (masterComponents == null)
					masterComponents = new MasterDrawComponentCollectionClass(this);

				return masterComponents;
			}
		}

		public override CustomHatchCollection CustomHatchs
		{
			get
			{
				EnsureObject();

				if (customHatchs == null)
					customHatchs = new CustomHatchCollectionClass(this);

				return customHatchs;
			}
		}

		/// <summary>
		/// The settings wrappers below follow the same pattern: check the document, create the
		/// wrapper once, then return the cached instance.
		/// </summary>
		public override BasicShapeSettings BasicShapeSettings
		{
			get
			{
				EnsureObject();

				if (basicShapeSettings == null)
					basicShapeSettings = new BasicShapeSettingsClass(this);

				return basicShapeSettings;
			}
		}

		public override PointMarkerSettings PointMarkerSettings
		{
			get
			{
				EnsureObject();

				if (pointMarkerSettings == null)
					pointMarkerSettings = new PointMarkerSettingsClass(this);

				return pointMarkerSettings;
			}
		}

		public override TextSettings TextSettings
		{
			get
			{
				EnsureObject();

				if (textSettings == null)
					textSettings = new TextSettingsClass(this);

				return textSettings;
			}
		}

		public override BalloonSettings BalloonSettings
		{
			get
			{
				EnsureObject();

				if (balloonSettings == null)
					balloonSettings = new BalloonSettingsClass(this);

				return balloonSettings;
			}
		}

		public override LeadSettings LeadSettings
		{
			get
			{
				EnsureObject();

				if (leadSettings == null)
					leadSettings = new LeadSettingsClass(this);

				return leadSettings;
			}
		}

		public override DimensionSettings DimensionSettings
		{
			get
			{
				EnsureObject();

				if (dimensionSettings == null)
					dimensionSettings = new DimensionSettingsClass(this);

				return dimensionSettings;
			}
		}

		public override HatchSettings HatchSettings
		{
			get
			{
				EnsureObject();

				if (hatchSettings == null)
					hatchSettings = new HatchSettingsClass(this);

				return hatchSettings;
			}
		}

		public override ShapeSettingsStyleCollection
			BasicShapeSettingsStyles
		{
			get
			{
				EnsureObject();

				// Passing the BasicShapeSettings property, rather than the field, guarantees the
				// settings wrapper exists before the style collection receives it.
				if (basicStyles == null)
					basicStyles = new ShapeSettingsStyleCollectionClass(this,
						BasicShapeSettings);

				return basicStyles;
			}
		}

		public override ShapeSettingsStyleCollection
			PointMarkerSettingsStyles
		{
			get
			{
				EnsureObject();

				if (pointMarkerStyles == null)
					pointMarkerStyles = new ShapeSettingsStyleCollectionClass(this,
						PointMarkerSettings);

				return pointMarkerStyles;
			}
		}

		public override ShapeSettingsStyleCollection
			TextSettingsStyles
		{
			get
			{
				EnsureObject();

				if (textStyles == null)
					textStyles = new ShapeSettingsStyleCollectionClass(this,
						TextSettings);

				return textStyles;
			}
		}

		public override ShapeSettingsStyleCollection
			LeadSettingsStyles
		{
			get
			{
				EnsureObject();

				if (leadStyles == null)
					leadStyles = new ShapeSettingsStyleCollectionClass(this,
						LeadSettings);

				return leadStyles;
			}
		}

		public override ShapeSettingsStyleCollection
			BalloonSettingsStyles
		{
			get
			{
				EnsureObject();

				if (balloonStyles == null)
					balloonStyles = new ShapeSettingsStyleCollectionClass(this,
						BalloonSettings);

				return balloonStyles;
			}
		}

		public override ShapeSettingsStyleCollection
			DimensionSettingsStyles
		{
			get
			{
				EnsureObject();

				if (dimensionStyles == null)
					dimensionStyles = new ShapeSettingsStyleCollectionClass(this,
						DimensionSettings);

				return dimensionStyles;
			}
		}

		public override ShapeSettingsStyleCollection
			HatchSettingsStyles
		{
			get
			{
				EnsureObject();

				if (hatchStyles == null)
					hatchStyles = new ShapeSettingsStyleCollectionClass(this,
						HatchSettings);

				return hatchStyles;
			}
		}

		/// <summary>
		/// The style name is read and written by setting type through the shared
		/// GetCurrentSettingsStyleName and SetCurrentSettingsStyleName helpers. The six properties
		/// that follow differ only in the FeatureSettingType they pass, with TextNote used for
		/// text.
		/// </summary>
		public override String CurrentBasicShapeStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.BasicShape);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.BasicShape, value);
			}
		}

		public override String CurrentPointMarkerStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.PointMarker);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.PointMarker, value);
			}
		}

		public override String CurrentTextStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.TextNote);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.TextNote, value);
			}
		}

		public override String CurrentLeadStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.Lead);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.Lead, value);
			}
		}

		public override String CurrentBalloonStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.Balloon);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.Balloon, value);
			}
		}

		public override String CurrentDimensionStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.Dimension);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.Dimension, value);
			}
		}

		public override String CurrentHatchStyleName
		{
			get
			{
				EnsureObject();

				return GetCurrentSettingsStyleName(
					FeatureSettingType.Hatch);
			}
			set
			{
				EnsureObject();
				SetCurrentSettingsStyleName(
					FeatureSettingType.Hatch, value);
			}
		}

		public override PrintSettings PrintSettings
		{
			get
			{
				EnsureObject();

				if (printSettings == null)
					printSettings = new PrintSettingsClass(this);

				return printSettings;
			}
		}

		public override SelectionManager SelectionManager
		{
			get
			{
				EnsureObject();

				if (selectionManager == null)
					selectionManager = new SelectionManagerClass(this);

				return selectionManager;
			}
		}

		public override UndoManager UndoManager
		{
			get
			{
				EnsureObject();

				if (undoManager == null)
					undoManager = new UndoManagerClass(this);

				return undoManager;
			}
		}

		public override SummaryInfo SummaryInfo
		{
			get
			{
				EnsureObject();

				if (summaryInfo == null)
					summaryInfo = new SummaryInfoClass(this);

				return summaryInfo;
			}
		}

		/// <summary>
		/// The display and line-mode properties pass values straight to the native getter and
		/// setter, and the setters do no range check of their own.
		/// </summary>
		public override LineDisplayMode PaperLinewidthDisplayMode
		{
			get
			{
				EnsureObject();

				return QM_GetPaperLwDisplayMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetPaperLwDisplayMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override LineDisplayMode PaperLinetypeDisplayMode
		{
			get
			{
				EnsureObject();

				return QM_GetPaperLtDisplayMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetPaperLtDisplayMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override LineDisplayMode PartLinewidthDisplayMode
		{
			get
			{
				EnsureObject();

				return QM_GetPartLwDisplayMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetPartLwDisplayMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override LineDisplayMode PartLinetypeDisplayMode
		{
			get
			{
				EnsureObject();

				return QM_GetPartLtDisplayMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetPartLtDisplayMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override LineCapMode LineCapMode
		{
			get
			{
				EnsureObject();

				return QM_GetLineCapMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetLineCapMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override LineJoinMode LineJoinMode
		{
			get
			{
				EnsureObject();

				return QM_GetLineJoinMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetLineJoinMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		/// <summary>
		/// The unit-format setters call the native setter with two arguments, without the trailing
		/// 1 that the display-mode setters pass.
		/// </summary>
		public override LengthUnitFormatType LengthUnitFormatType
		{
			get
			{
				EnsureObject();

				return QM_GetLengthUnitFormatType(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetLengthUnitFormatType(
					GetNativeDrawDocument(), value);
			}
		}

		public override int LengthPrecision
		{
			get
			{
				EnsureObject();

				return QM_GetLengthPrecision(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				// Accepted precision runs from 0 to 8 inclusive. For example, 8 is stored and 9
				// throws before the native call.
				if (value < 0 || value > 8)
					throw new ArgumentOutOfRangeException();

				QM_SetLengthPrecision(
					GetNativeDrawDocument(), value);
			}
		}

		public override AngleUnitFormatType AngleUnitFormatType
		{
			get
			{
				EnsureObject();

				return QM_GetAngleUnitFormatType(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetAngleUnitFormatType(
					GetNativeDrawDocument(), value);
			}
		}

		public override int AnglePrecision
		{
			get
			{
				EnsureObject();

				return QM_GetAnglePrecision(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				// This local named doc hides the CDJ2Doc field of the same name inside the setter,
				// and it points to the draw document.
				Draw2dDocument* doc = GetNativeDrawDocument();
				if (value < 0 || value > 8)
					throw new ArgumentOutOfRangeException();

				// Quadrant format narrows the accepted range to 0 through 6. For example, 7 throws
				// under Quadrant but is accepted under any other format. The check reads the
				// stored format, so when both change, set AngleUnitFormatType first.
				if (QM_GetAngleUnitFormatType(doc)
					== AngleUnitFormatType.Quadrant)
				{
					if (value > 6)
						throw new ArgumentOutOfRangeException();
				}

				QM_SetAnglePrecision(doc, value);
			}
		}

		public override LinetypeScalingMode LinetypeScalingMode
		{
			get
			{
				EnsureObject();

				return QM_GetLinetypeScalingMode(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				QM_SetLinetypeScalingMode(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override double LinetypeScaleFactor
		{
			get
			{
				EnsureObject();

				return QM_GetLinetypeScaleFactor(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				// ApiUtility.EnsureFiniteValue runs before the sign test. Any value at or below
				// zero, such as 0.0 or -1.5, then throws ArgumentException.
				ApiUtility.EnsureFiniteValue(value);

				if (value <= 0)
					throw new ArgumentException();

				QM_SetLinetypeScaleFactor(
					GetNativeDrawDocument(), value, 1);
			}
		}

		public override int DotSize
		{
			get
			{
				EnsureObject();

				// The native size is unsigned and is cast to int here. The setter admits only 1 to
				// 100, so its cast back to uint never sees a negative value.
				return (int)QM_GetInsertDotSize(
					GetNativeDrawDocument());
			}
			set
			{
				EnsureObject();

				if (value < 1 || value > 100)
					throw new ArgumentException();

				QM_SetInsertDotSize(
					GetNativeDrawDocument(), (uint)value, 1);
			}
		}

		public override Shape GetShapeByNumber(int number)
		{
			EnsureObject();

			// A shape number maps to a feature record id, with -1 meaning no shape, and the result
			// is resolved through the shared wrapper cache.
			long featureID = QM_GetFeatFromShapeNum(
				GetNativeDrawDocument(), number);

			if (featureID == -1)
				return null;

			return FindShapeByRecordId(featureID);
		}

		public override void RemoveShape(int id)
		{
			EnsureObject();

			// A native result of 0 means the delete failed. The shape cache is not touched here,
			// and later lookups return null once the native shape is gone.
			if (QM_DeleteShape(GetNativeDrawDocument(), id, 1) == 0)
				throw new InvalidOperationException();
		}

		public override Shape GetShapeByID(IntPtr id)
		{
			// The pointer-sized id is widened to long and used as a record id, so this method
			// shares the same cache as GetShapeByNumber.
			return FindShapeByRecordId(id.ToInt64());
		}

		public Shape FindShapeByRecordId(long recordId)
		{
			EnsureObject();

			// The native lookup comes before the cache, so a record that no longer exists returns
			// null even while an old wrapper still sits in shapeList.
			Feature2dBase* shape =
				QM_GetShapeFromDoc(GetNativeDrawDocument(), recordId);
			if (shape == null)
				return null;

			// The current native feature type is read before the cache check, so a stale wrapper
			// of another type can be detected.
			FeatureType featureType = M_GetFeatIsType(shape);

			if (shapeList == null)
				shapeList = new Dictionary<long, Shape>();

			if (shapeList.ContainsKey(recordId))
			{
				Shape o = shapeList[recordId];
				if (o != null)
				{
					Type t = o.GetType();

					// A cached wrapper is reused only when its runtime type equals the class
					// chosen for the current feature type. For example, if record 42 was cached
					// under one shape class and the native feature now reports a type mapped to
					// another class, slot 42 is cleared and a new wrapper is built.
					if (t == ShapeClass.GetShapeClassType(featureType))
					{
						return o;
					}
					else
					{
						shapeList[recordId] = null;
					}
				}
			}

			// If CreateShape yields null, this method returns null and leaves the slot as it was,
			// which is null when a mismatch was just cleared.
			Shape ret = ShapeClass.CreateShape(this, recordId);
			if (ret == null)
				return null;

			// Indexer assignment both adds new keys and overwrites cleared ones.
			shapeList[recordId] = ret;
			return ret;
		}

		public ShapeSettingsStyleCollection
			GetShapeSettingsStyles(FeatureSettingType settingType)
		{
			// Maps each setting type to its style-collection property, which also creates it
			// lazily. Any other value returns null.
			switch (settingType)
			{
				case FeatureSettingType.BasicShape:
					return BasicShapeSettingsStyles;

				case FeatureSettingType.PointMarker:
					return PointMarkerSettingsStyles;

				case FeatureSettingType.TextNote:
					return TextSettingsStyles;

				case FeatureSettingType.Balloon:
					return BalloonSettingsStyles;

				case FeatureSettingType.Lead:
					return LeadSettingsStyles;

				case FeatureSettingType.Dimension:
					return DimensionSettingsStyles;

				case FeatureSettingType.Hatch:
					return HatchSettingsStyles;

				default:
					return null;
			}
		}

		public Drawing GetDrawingByID(int drawingId)
		{
			EnsureObject();

			DrawingFeatureBase* draw =
				M_GetDrawFromDocWithFeatID(GetNativeDrawDocument(), drawingId);
			if (draw == null)
				return null;

			// The native drawing type decides which collection owns the wrapper, so the same
			// managed Drawing object is returned as through those collections.
			DrawingType type = M_GetDrawDwgsType(draw);
			switch (type)
			{
				case DrawingType.PartDrawing:
				case DrawingType.SmallPartDrawing:
					// Part and small part drawings are resolved through the drawing collection's
					// own lookup by id.
					return ((DrawingCollectionClass)Drawings).GetDrawingByID(drawingId);

				case DrawingType.PartMasterDrawing:
					// For a master drawing, the native call yields the id of its master draw
					// component, and the drawing wrapper is that component's DrawingInEdit.
					int masterComponentID =
						M_GetDrawMasterIsClin((DrawComponent2dFeatureDefine*)
						draw);

					MasterDrawComponentClass master =
						(MasterDrawComponentClass)((MasterDrawComponentCollectionClass)MasterDrawComponents).
						GetMasterDrawComponentByID(masterComponentID);
					if (master == null)
						return null;

					return master.DrawingInEdit;

			}

			// Drawing types not listed above have no managed wrapper and yield null.
			return null;
		}

		public Layout GetLayoutByID(int layoutId)
		{
			EnsureObject();

			// An unknown layout id returns null, but a layout whose owning drawing cannot be
			// resolved is treated as an error.
			PartDrawingLayout* layout =
				QM_GetDrawlayoutFromLayout(GetNativeDrawDocument(), layoutId);
			if (layout == null)
				return null;

			Drawing drawing = GetDrawingByID(M_GetDrawLayoutDrawing(layout));

			if (drawing == null)
				throw new InvalidOperationException();

			// The concrete LayoutCollectionClass is needed for FindLayoutByID, so the drawing's
			// Layouts must be that type.
			LayoutCollectionClass layouts = (LayoutCollectionClass)drawing.Layouts;
			return layouts.FindLayoutByID(layoutId);
		}

		/// <summary>
		///	락팅에 정의되어있는 CDJ2Doc 외부 클래스 포인터를 반환해줍니다.
		/// </summary>
		public CDJ2Doc* GetNativeDocument()
		{
			return this.doc;
		}

		/// <summary>
		///	개체가 사용할 문서개체 주소를 설정합니다.
		/// </summary>
		public void SetNativeDocument( CDJ2Doc* doc )
		{
			// A null pointer is stored without a native call, which leaves the object detached.
			// Only a non-null document is registered back to this wrapper through
			// alil_SetCAPIApp2.
			this.doc = doc;

			if (doc != null)
				alil_SetCAPIApp2(doc, this);
		}

		public void EnsureObject()
		{
			// The test uses GetNativeDrawDocument rather than the doc field, so the object counts
			// as disposed whenever that getter returns null.
			if (GetNativeDrawDocument() == null)
				throw new ObjectDisposedException("");
		}
	}

	/// <summary>
	/// Wraps one native command. Parameter access goes through Module1 helpers using the stored
	/// pointer, and a null pointer makes EnsureObject throw ObjectDisposedException.
	/// </summary>
	class CommandClass : Command
	{
		/// <summary>
		/// Can be replaced later through SetNativeCommand, and cached parameter items stay in place
		/// when that happens.
		/// </summary>
		protected unsafe CommandBase* nativeCommand;
		protected CommandParameterGroupCollectionClass parameters;
		/// <summary>
		/// Parameter item wrappers keyed by parameter id, filled on demand by GetParameterItem.
		/// </summary>
		protected Dictionary<int, ParameterItem> paramItemList;

		public unsafe CommandClass(CommandBase* command)
		{
			this.nativeCommand = command;
		}

		public override CommandParameterGroupCollection ParameterGroups
		{
			// Unlike the other members, this getter does not call EnsureObject, so the collection
			// can be created on a detached command.
			get
			{
				if (parameters == null)
					parameters = new CommandParameterGroupCollectionClass(this);

				return parameters;
			}
		}

		public override CommandParameterGroup CurrentParameterGroup
		{
			// Set-only; the group must belong to this command, and the index range is enforced by
			// CurrentParameterGroupIndex.
			set
			{
				EnsureObject();

				if (value == null)
					throw new ArgumentNullException();

				if (value.Command != this)
					throw new ArgumentException();

				CurrentParameterGroupIndex = value.Index;
			}
		}

		public override unsafe void DrawShapeRubberBand(Shape shape)
		{
			EnsureObject();

			if (shape == null)
				throw new ArgumentNullException();

			// The shape must implement IShapeClassAdaptor, and its own EnsureObject runs before
			// its native feature pointer is read.
			IShapeClassAdaptor adaptor = (IShapeClassAdaptor)shape;
			adaptor.EnsureObject();

			Feature2dBase* pShape = adaptor.GetNativeFeature();
			RubberFeatureDraw_V8(nativeCommand, pShape);

		}

		public unsafe CommandBase* GetNativeCommand()
		{
			return this.nativeCommand;
		}

		public unsafe void SetNativeCommand(CommandBase* command)
		{
			this.nativeCommand = command;
		}

		public unsafe void EnsureObject()
		{
			if (nativeCommand == null)
				throw new ObjectDisposedException("");
		}

		public unsafe int CurrentParameterGroupIndex
		{
			get
			{
				EnsureObject();

				return Module1.GetCurrentParameterGroup(nativeCommand);
			}
			set
			{
				EnsureObject();

				// Valid indexes run from 0 to the native group count minus one. For example, with
				// 3 groups, 2 is accepted and 3 throws.
				if (value < 0 || value >= Module1.GetParameterGroupCount(nativeCommand))
					throw new ArgumentOutOfRangeException();

				Module1.SetCurrentParameterGroup(nativeCommand, value);
			}
		}

		public unsafe void UpdateCurrentCommandWindow(int index)
		{
			EnsureObject();

			// The command window is refreshed only when index is the current group; for any other
			// index nothing happens.
			if (index == Module1.GetCurrentParameterGroup(nativeCommand))
				Module1.UpdateCommandWindow(nativeCommand);
		}

		public unsafe ParameterItem GetParameterItem(int paramID)
		{
			EnsureObject();

			if (paramItemList == null)
				paramItemList = new Dictionary<int, ParameterItem>();

			// Cached items return without a native call. A null native item is not cached, so
			// later calls for that id query native code again.
			if (paramItemList.ContainsKey(paramID))
				return paramItemList[paramID];

			ParameterItemBase* paramItem = Module1.aami(nativeCommand, paramID);
			if (paramItem == null)
				return null;

			// The native item type is converted to the managed enum to pick the concrete wrapper,
			// which is then bound back to this command and paramID.
			ParameterItem item = ParameterItemClass.CreateParameterItem(
				ParameterItemClass.ConvertParameterItemType(Module1.GetParameterItemType(paramItem)));
			((IParameterItemClassAdaptor)item).SetCommandParameterItem(this, paramID);

			paramItemList.Add(paramID, item);
			return item;
		}
	}


	partial class CommandManagerClass : CommandManager
	{
		/// <summary>
		/// commandName holds the full menu path, with the parent menus first and the command's own
		/// name as the last element.
		/// </summary>
		public class MacroCommandInfo
		{
			public String uniqueName;
			public String[] commandName;
			public MacroCommandCallback macro;
		}

		/// <summary>
		/// Pairs a unique macro name with the small id assigned by GetNewCustomMacroCommandId.
		/// </summary>
		public class MacroCommandUniqueNameInfo
		{
			public int id;
			public String uniqueName;
		}

		/// <summary>
		/// Kept in registration order, and positions in this list are the indexes used by the index
		/// and id mapping methods.
		/// </summary>
		protected List<MacroCommandInfo> macroCommands;
		protected List<MacroCommandUniqueNameInfo> uniqeNameInfo;
		/// <summary>
		/// Custom command ids currently in use, stored with key and value equal. It is checked by
		/// GetNewCustomCommandID.
		/// </summary>
		protected SortedList<int, int> customCommandIDs;
		protected CommandCollectionClass commands;

		public CommandManagerClass()
		{
		}

		public override CommandCollection Commands
		{
			get
			{
				// This method relies on an EnsureObject defined for CommandManagerClass, since the
				// one above it belongs to other classes.
				EnsureObject();

				if (commands == null)
					commands = new CommandCollectionClass(this);

				return commands;
			}
		}

		public override void AddMacroCommand(String uniqueName,
			String[] parentMenus, String commandName, MacroCommandCallback macro)
		{
			EnsureObject();

			// macro and commandName are required, while parentMenus may be null but may not
			// contain a null or empty entry.
			if (macro == null)
				throw new ArgumentNullException();

			if (commandName == null)
				throw new ArgumentNullException();

			int parentMenuLength = 0;

			if (parentMenus != null)
			{
				parentMenuLength = parentMenus.Length;

				for (int i = 0; i < parentMenuLength; i++)
				{
					if (String.IsNullOrEmpty(parentMenus[i]))
						throw new ArgumentException();
				}
			}
			if (macroCommands == null)
				macroCommands = new List<MacroCommandInfo>();

			// Builds the menu path. For example, parentMenus {"Tools", "Draw"} and commandName
			// "Box" give {"Tools", "Draw", "Box"}, and null parentMenus give {"Box"}.
			String[] menus = new String[parentMenuLength + 1];

			if (parentMenus != null)
				Array.Copy(parentMenus, menus, parentMenuLength);

			menus[parentMenuLength] = commandName;

			MacroCommandInfo info = new MacroCommandInfo();

			info.uniqueName = uniqueName;
			info.commandName = menus;
			info.macro = macro;

			// The entry is appended even when uniqueName was registered before, so several entries
			// can share one name and its id.
			macroCommands.Add(info);

			if (uniqueName != null)
			{
				if (uniqeNameInfo == null)
					uniqeNameInfo = new List<MacroCommandUniqueNameInfo>();

				// Only a name not seen before gets a new id, and a repeated name keeps the id it
				// was first given.
				if (CustomMacroCommandNameToId(uniqueName) == -1)
				{
					MacroCommandUniqueNameInfo uniq
						= new MacroCommandUniqueNameInfo();
					// The list already exists at this point, so the first named macro gets id 0.
					uniq.id = GetNewCustomMacroCommandId();
					uniq.uniqueName = uniqueName;

					uniqeNameInfo.Add(uniq);
				}
			}
		}


		public override void AddMacroCommand(String uniqueName,
			String commandName, MacroCommandCallback macro)
		{
			AddMacroCommand(uniqueName, null, commandName, macro);
		}

		public override void AddMacroCommand(String[] parentMenus,
			String commandName, MacroCommandCallback macro)
		{
			AddMacroCommand(null, parentMenus, commandName, macro);
		}

		public override void AddMacroCommand(String commandName,
			MacroCommandCallback macro)
		{
			AddMacroCommand(null, null, commandName, macro);
		}

		public int GetMacroCommandCount()
		{
			// Returns 0 before any macro has been added.
			return macroCommands != null ? macroCommands.Count : 0;
		}

		public MacroCommandInfo GetMacroCommand(int index)
		{
			// Valid indexes run from 0 to count minus one; anything else, including any index on
			// an empty list, throws.
			int count = GetMacroCommandCount();

			if (index >= 0 && index < count)
				return macroCommands[index];

			throw new ArgumentOutOfRangeException();
		}

		/// <summary>
		/// 새로운 명령 id를 얻습니다.
		/// 이 id를 사용하기 위해서는 AddCustomCommandID 메소드를 호출하여
		/// 그 id가 사용되고 있다는 것을 명령 툴바핸들러에 반드시 전달하여야 합니다.
		/// </summary>
		public int GetNewCustomCommandID()
		{
			if (customCommandIDs == null)
				customCommandIDs = new SortedList<int, int>();

			// Scans 36049 through 37049 inclusive, 1001 ids, for the lowest one not yet recorded.
			// For example, with 36049 and 36050 recorded it returns 36051. It does not reserve the
			// id, and it returns -1 when every id is taken.
			for (int i = 36049; i <= 37049; i++)
				if (!customCommandIDs.ContainsKey(i))
					return i;

			return -1;
		}

		// 이미 할당된 id에 중복되지 않도록 리스트에 추가합니다.
		public void AddCustomCommandID(int[] list)
		{
			// A null array is ignored, and each element goes through the single-id overload, which
			// skips duplicates.
			if (list != null)
			{
				for (int i = 0; i < list.Length; i++)
					AddCustomCommandID(list[i]);
			}
		}

		public void AddCustomCommandID(int id)
		{

			if (customCommandIDs == null)
				customCommandIDs = new SortedList<int, int>();

			// Adding an id that is already recorded does nothing, since SortedList.Add would throw
			// on a duplicate key.
			if (!customCommandIDs.ContainsKey(id))
				customCommandIDs.Add(id, id);

		}

		public void RemoveCustomCommandID(int id)
		{
			if ( customCommandIDs != null)
				customCommandIDs.Remove(id);

		}

		/// <summary>
		/// Unnamed macros get ids by counting unnamed entries before them. For example, for
		/// [unnamed, named "a", unnamed], index 2 gives id 1, index 0 gives id 0, and index 1 gives
		/// -1 because it is named.
		/// </summary>
		public int MacroCommandIndexToId(int index)
		{
			if (macroCommands == null)
				return -1;

			if (index >= 0 && index < macroCommands.Count)
			{
				if (macroCommands[index].uniqueName != null)
					return -1;

				int unamed = 0;
				for (int i = 0; i < index; i++)
				{
					if (macroCommands[i].uniqueName == null)
						unamed++;
				}

				return unamed;
			}

			return -1;
		}

		/// <summary>
		/// Inverse of MacroCommandIndexToId. For the list [unnamed, named "a", unnamed], id 1 maps
		/// to index 2. An id not below the list count returns -1 without scanning.
		/// </summary>
		public int MacroCommandIdToIndex(int id)
		{
			if (macroCommands == null)
				return -1;

			if (id >= 0 && id < macroCommands.Count)
			{
				int idx = 0;
				for (int i = 0; i < macroCommands.Count; i++)
				{
					if (macroCommands[i].uniqueName == null)
					{
						if (idx == id)
							return i;

						idx++;
					}
				}

				return -1;
			}

			return -1;
		}

		public int CustomMacroCommandNameToId(String uniqueName)
		{
			if (uniqeNameInfo == null)
				return -1;

			for (int i = 0; i < uniqeNameInfo.Count; i++)
			{
				// String equality compares values, and the first matching entry wins.
				if (uniqeNameInfo[i].uniqueName == uniqueName)
				{
					return uniqeNameInfo[i].id;
				}
			}

			return -1;
		}

		public String CustomMacroCommandIdToName(int id)
		{
			if (uniqeNameInfo == null)
				return null;

			for (int i = 0; i < uniqeNameInfo.Count; i++)
			{
				if (uniqeNameInfo[i].id == id)
				{
					return uniqeNameInfo[i].uniqueName;
				}
			}

			return null;
		}

		/// <summary>
		/// Goes from a named id to its name, then to the first macro entry registered under that
		/// name, or -1 if either step fails.
		/// </summary>
		public int CustomMacroCommandIdToIndex(int id)
		{
			if (uniqeNameInfo == null)
				return -1;

			String name = CustomMacroCommandIdToName(id);
			if (name == null)
				return -1;

			if (macroCommands != null)
			{
				for (int i = 0; i < macroCommands.Count; i++)
				{
					if (macroCommands[i].uniqueName == name)
						return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Returns the smallest id from 0 to 499 not yet assigned by a linear scan, so ids {0, 1,
		/// 3} give 2. It throws ArgumentException when all 500 are taken.
		/// </summary>
		public int GetNewCustomMacroCommandId()
		{
			if (uniqeNameInfo == null)
				return 0;

			for (int i = 0; i < 500; i++)
			{
				int j;
				for (j = 0; j < uniqeNameInfo.Count; j++)
					if (uniqeNameInfo[j].id == i)
						break;

				if (j >= uniqeNameInfo.Count)
					return i;
			}

			throw new ArgumentException();
		}
	}
}
