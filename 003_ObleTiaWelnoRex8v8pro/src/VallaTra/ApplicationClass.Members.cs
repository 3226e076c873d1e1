/*
 * Fires the application's events from native notifications. Each RaiseXxx wrapper forwards to the
 * base class's protected OnXxx. RaiseEvent chains these wrappers with the two event scripts and
 * reads the args' Cancel flag again after every step. The wrappers' own method names become the
 * script names, so the wrappers and RaiseEvent have to change together.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
using System;

namespace VallaTra
{
	internal partial class ApplicationClass
	{
		/// <summary>
		/// Raises an event that the program notified: on the object it happened to (a document, its layer table or
		/// selection manager; none for the application's own events), then on the application, then runs the event
		/// scripts of both (RaiseXxx raises Xxx: "ObleTia.WelnoRex.Document.BeforeSave", "ObleTia.WelnoRex.Application.DocumentBeforeSave").
		/// A Cancel set by a handler or a script stops the rest. Returns whether it was set.
		/// </summary>
		internal unsafe bool RaiseEvent<T>(RcLibraryHookup* hookup, object source, Action<T> raise, Action<T> applicationRaise, T e) where T : EventArgs
		{
			// Cancel is looked up by reflection on the runtime type of e, so one method serves
			// every args class. An args type without a public Cancel property can never be
			// cancelled, and a Cancel that is not a bool makes the cast below throw.
			var cancel = e.GetType().GetProperty("Cancel");
			// This is a delegate rather than a stored value because any handler or script may set
			// Cancel, so the flag must be read fresh before each next step.
			Func<bool> cancelled = () => cancel != null && (bool)cancel.GetValue(e);

			// raise is null for events that belong to the application alone; then only the
			// application handlers and the application script run.
			raise?.Invoke(e);
			if (!cancelled())
				applicationRaise(e);
			if (!cancelled() && raise != null)
				Module1.RunEventScript(hookup, source.GetType().BaseType.FullName + "." + raise.Method.Name.Substring(5), source, e);
			if (!cancelled())
				Module1.RunEventScript(hookup, typeof(Application).FullName + "." + applicationRaise.Method.Name.Substring(5), this, e);
			// Read once more so that a Cancel set by the application script is reported too.
			return cancelled();
		}

		/// <summary>
		/// These wrappers make the protected OnXxx callable inside this assembly; renaming one also
		/// renames the script that RaiseEvent runs for it.
		/// </summary>
		internal void RaiseNewDocument(DocumentEventArgs e) => OnNewDocument(e);
		internal void RaiseDocumentClosed(DocumentEventArgs e) => OnDocumentClosed(e);
		internal void RaiseDocumentAfterSave(DocumentEventArgs e) => OnDocumentAfterSave(e);
		internal void RaiseDocumentBeforeSave(DocumentBeforeSaveEventArgs e) => OnDocumentBeforeSave(e);
		internal void RaiseDocumentActivated(DocumentEventArgs e) => OnDocumentActivated(e);
		internal void RaiseCurrentLayerChanged(CurrentLayerChangedEventArgs e) => OnCurrentLayerChanged(e);
		internal void RaiseLayerChanged(LayerChangedEventArgs e) => OnLayerChanged(e);
		internal void RaiseLayerDeleting(LayerDeletingEventArgs e) => OnLayerDeleting(e);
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
		internal void RaiseSelectionChanged(SelectionChangedEventArgs e) => OnSelectionChanged(e);
		internal void RaiseApplicationQuit(EventArgs e) => OnApplicationQuit(e);
		internal void RaiseTabViewActivated(TabViewEventArgs e) => OnTabViewActivated(e);
		internal void RaiseWindowActivated(WindowEventArgs e) => OnWindowActivated(e);
		internal void RaiseShapePrinting(ShapePrintingEventArgs e) => OnShapePrinting(e);
		internal void RaiseDocumentBeginPrint(DocumentPrintEventArgs e) => OnDocumentBeginPrint(e);
		internal void RaiseDocumentEndPrint(DocumentPrintEventArgs e) => OnDocumentEndPrint(e);
	}
}
