/*
 * Exposes the document's undo history by forwarding each call to a Module1 function on the native
 * draw document, after EnsureObject has confirmed the document is live. BeginUndoUnit,
 * EndUndoUnit, Undo and Redo turn a zero native result into InvalidOperationException, while Clear
 * checks no result.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal partial class UndoManagerClass : UndoManager
	{
		protected DocumentClass doc;

		public override unsafe bool CanUndo
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Any non-zero native result reads as true; CanRedo follows the same rule.
				return Module1.anbr(GetNativeDrawDocument()) != 0;
			}
		}

		public override unsafe bool CanRedo
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.anbq(GetNativeDrawDocument()) != 0;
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

		public UndoManagerClass(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override unsafe void BeginUndoUnit()
		{
			EnsureObject();
			if (Module1.alfv(GetNativeDrawDocument(), 0L) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe void EndUndoUnit()
		{
			EnsureObject();
			if (Module1.alfj(GetNativeDrawDocument()) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe void Undo()
		{
			EnsureObject();
			if (Module1.aphb(GetNativeDrawDocument(), 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe void Redo()
		{
			EnsureObject();
			if (Module1.appg(GetNativeDrawDocument(), 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe void Clear()
		{
			EnsureObject();
			// No native result is checked here, so Clear raises no InvalidOperationException.
			Module1.amdf(GetNativeDrawDocument());
		}

		public void EnsureObject()
		{
			// A null document counts as disposed; otherwise the document's own EnsureObject
			// decides.
			if (doc != null)
			{
				doc.EnsureObject();
				return;
			}
			throw new ObjectDisposedException("");
		}
	}
}
