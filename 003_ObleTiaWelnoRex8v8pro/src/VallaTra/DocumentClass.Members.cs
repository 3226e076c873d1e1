/*
 * Implements the document's properties and commands on top of the native document. Each public
 * override calls EnsureObject, then a native function on GetNativeDocument or
 * GetNativeDrawDocument, and turns a zero or -1 result into an exception. A shape is added or
 * updated by passing its native feature to the document; the document's own shape object is then
 * fetched by record id. The Raise methods let other internal code fire the document's events
 * through the On methods.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
	unsafe partial class DocumentClass
	{
		public override String Name
		{
			get
			{
				EnsureObject();

				return GetDocumentTitle(GetNativeDocument());
			}
		}

		public override String FullName
		{
			get
			{
				EnsureObject();

				return GetDocumentPathName(GetNativeDocument());
			}
		}

		public override bool Saved
		{
			get
			{
				EnsureObject();

				// Saved is the inverse of the native modified flag: a zero flag means the document
				// is unmodified, so the result is true.
				return IsDocumentModified(GetNativeDocument()) == 0;
			}
		}

		public override FileFormat FileFormat
		{
			get
			{
				EnsureObject();

				// The native integer is cast directly to FileFormat.
				return (FileFormat)GetDocumentFileFormat(GetNativeDocument());
			}
		}

		public override String Version
		{
			get
			{
				EnsureObject();

				// Returns this library's assembly version, not a value read from the document.
				return typeof(DocumentClass).Assembly.GetName().Version.ToString();
			}
		}

		public override Document TemplateDocument
		{
			get
			{
				EnsureObject();

				// The template is found only when a document with the template's name is already
				// open; otherwise the result is null.
				CDJ2Doc* template = FindOpenDocument(GetDocumentTemplateName(GetNativeDocument()));
				if (template == null)
					return null;

				return GetDocument(template);
			}
		}

		public override String TemplateFileName
		{
			get
			{
				EnsureObject();

				return GetDocumentTemplateName(GetNativeDocument());
			}
			set
			{
				EnsureObject();

				if (value == null)
					throw new ArgumentNullException();

				SetDocumentTemplateName(GetNativeDocument(), value);
			}
		}

		public override void Close()
		{
			EnsureObject();

			CloseDocument(GetNativeDocument());
			// The native pointer is cleared so this wrapper no longer refers to the closed
			// document.
			SetNativeDocument(null);
		}

		public override void Save()
		{
			EnsureObject();

			String fileName = GetDocumentPathName(GetNativeDocument());
			// A document that has never been saved has no path, so Save throws. Otherwise it saves
			// again in the current FileFormat.
			if (String.IsNullOrEmpty(fileName))
				throw new InvalidOperationException();

			SaveAs(fileName, FileFormat);
		}

		public override void SaveAs(String fileName)
		{
			EnsureObject();

			SaveAs(fileName, FileFormat);
		}

		public override void SaveAs(String fileName, FileFormat format)
		{
			EnsureObject();

			if (fileName == null)
				throw new ArgumentNullException();
			if (fileName.Length == 0)
				throw new ArgumentException();

			// The format goes to native code as its enum integer; a zero result throws.
			if (SaveDocument(GetNativeDocument(), fileName, (int)format) == 0)
				throw new InvalidOperationException();
		}

		public override void SaveAsPdf(String fileName, String userPasswd,
			String ownerPasswd, PdfPermissionFlags permissionFlags, String[] embeddedFileNames)
		{
			EnsureObject();

			if (fileName == null)
				throw new ArgumentNullException();
			if (fileName.Length == 0)
				throw new ArgumentException();

			// Only fileName is validated here; the passwords and embedded file names are passed
			// through as given.
			if (SaveDocumentAsPdf(GetNativeDocument(), fileName, userPasswd,
				ownerPasswd, (int)permissionFlags, embeddedFileNames) == 0)
				throw new InvalidOperationException();
		}

		public override void Activate()
		{
			EnsureObject();

			ActivateDocument(GetNativeDocument());
		}

		public override void PrintOut(String printerName, int copies)
		{
			EnsureObject();

			// copies must be at least 1.
			if (copies < 1)
				throw new ArgumentOutOfRangeException();

			PrintDocument(GetNativeDocument(), printerName, copies);
		}

		public override void PrintPreview()
		{
			EnsureObject();

			PrintPreviewDocument(GetNativeDocument());
		}

		public override Shape AddShape(Shape shape, Drawing drawing)
		{
			EnsureObject();

			if (shape == null || drawing == null)
				throw new ArgumentNullException();
			// The drawing must belong to this document.
			if (drawing.Document != this)
				throw new ArgumentException();

			// The cast throws InvalidCastException for a shape that does not implement
			// IShapeClassAdaptor.
			IShapeClassAdaptor adaptor = (IShapeClassAdaptor)shape;
			adaptor.EnsureObject();

			long recordId = AddFeature(GetNativeDrawDocument(),
				((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature(), adaptor.GetNativeFeature(), 1);
			// A record id of -1 means native code did not add the feature.
			if (recordId == -1)
				throw new InvalidOperationException();

			// Returns the document's shape for the new record, not the shape that was passed in.
			return FindShapeByRecordId(recordId);
		}

		public override Shape UpdateShape(nint id, Shape shape)
		{
			EnsureObject();

			if (shape == null)
				throw new ArgumentNullException();

			IShapeClassAdaptor adaptor = (IShapeClassAdaptor)shape;
			adaptor.EnsureObject();

			// id is a record id; when no feature is found, ArgumentException is thrown.
			Feature2dBase* feature = QM_GetShapeFromDoc(GetNativeDrawDocument(), (long)id);
			if (feature == null)
				throw new ArgumentException();

			if (UpdateFeature(feature, adaptor.GetNativeFeature(), 1) == 0)
				throw new InvalidOperationException();

			return FindShapeByRecordId((long)id);
		}

		public override bool IsValidShape(Shape shape)
		{
			EnsureObject();

			if (shape == null)
				throw new ArgumentNullException();

			// A disposed shape counts as invalid instead of letting the exception escape.
			try
			{
				((IShapeClassAdaptor)shape).EnsureObject();
			}
			catch (ObjectDisposedException)
			{
				return false;
			}

			// A shape is valid only when it is not temporary and belongs to this document.
			return !shape.IsTemporary && shape.Document == this;
		}

		public Draw2dDocument* GetNativeDrawDocument()
		{
			if (doc == null)
				return null;

			// Returns null when there is no native document.
			return GetDrawDocument(doc);
		}

		public String GetCurrentSettingsStyleName(FeatureSettingType settingType)
		{
			return GetCurrentStyleName(GetNativeDrawDocument(), settingType);
		}

		public void SetCurrentSettingsStyleName(FeatureSettingType settingType, String name)
		{
			if (name == null)
				throw new ArgumentNullException();

			// When native code does not accept the style name, ArgumentException is thrown.
			if (SetCurrentStyleName(GetNativeDrawDocument(), settingType, name, 1) == 0)
				throw new ArgumentException();
		}

		public ShapeSettings GetShapeSettings(FeatureSettingType settingType)
		{
			// Maps each setting type to the matching settings property; any other type gives null.
			switch (settingType)
			{
				case FeatureSettingType.BasicShape: return BasicShapeSettings;
				case FeatureSettingType.PointMarker: return PointMarkerSettings;
				case FeatureSettingType.TextNote: return TextSettings;
				case FeatureSettingType.Balloon: return BalloonSettings;
				case FeatureSettingType.Lead: return LeadSettings;
				case FeatureSettingType.Dimension: return DimensionSettings;
				case FeatureSettingType.Hatch: return HatchSettings;
				default: return null;
			}
		}

		/// <summary>
		/// These one-line methods expose the On methods so that other internal code can raise each
		/// document event.
		/// </summary>
		internal void RaiseAfterSave(EventArgs e) => OnAfterSave(e);
		internal void RaiseBeforeSave(DocumentBeforeSaveEventArgs e) => OnBeforeSave(e);
		internal void RaiseCurrentDrawingChanged(CurrentDrawingChangedEventArgs e) => OnCurrentDrawingChanged(e);
		internal void RaiseDrawingChanged(DrawingChangedEventArgs e) => OnDrawingChanged(e);
		internal void RaiseDrawingDeleting(DrawingDeletingEventArgs e) => OnDrawingDeleting(e);
		internal void RaiseLayoutChanged(LayoutChangedEventArgs e) => OnLayoutChanged(e);
		internal void RaiseLayoutDeleting(LayoutDeletingEventArgs e) => OnLayoutDeleting(e);
		internal void RaiseColorItemChanged(ColorItemEventArgs e) => OnColorItemChanged(e);
		internal void RaiseLinetypesChanged(LinetypesChangedEventArgs e) => OnLinetypesChanged(e);
		internal void RaiseLinetypeItemChanged(LinetypeItemEventArgs e) => OnLinetypeItemChanged(e);
		internal void RaiseLinetypeItemDeleting(LinetypeItemDeletingEventArgs e) => OnLinetypeItemDeleting(e);
		internal void RaiseLinewidthItemChanged(LinewidthItemEventArgs e) => OnLinewidthItemChanged(e);
		internal void RaiseShapeSettingsChanged(ShapeSettingsEventArgs e) => OnShapeSettingsChanged(e);
		internal void RaiseShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e) => OnShapeSettingsStyleChanged(e);
		internal void RaiseCurrentShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e) => OnCurrentShapeSettingsStyleChanged(e);
		internal void RaiseMasterDrawComponentAdded(MasterDrawComponentEventArgs e) => OnMasterDrawComponentAdded(e);
		internal void RaiseMasterDrawComponentDeleting(MasterDrawComponentDeletingEventArgs e) => OnMasterDrawComponentDeleting(e);
		internal void RaiseShapeAdded(ShapeEventArgs e) => OnShapeAdded(e);
		internal void RaiseShapeChanged(ShapeEventArgs e) => OnShapeChanged(e);
		internal void RaiseShapeDelete(ShapeEventArgs e) => OnShapeDelete(e);
		internal void RaiseShapePrinting(ShapePrintingEventArgs e) => OnShapePrinting(e);
		internal void RaiseBeginPrint(DocumentPrintEventArgs e) => OnBeginPrint(e);
		internal void RaiseEndPrint(DocumentPrintEventArgs e) => OnEndPrint(e);
	}
}
