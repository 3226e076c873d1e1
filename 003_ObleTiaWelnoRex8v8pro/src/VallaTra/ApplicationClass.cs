/*
 * Implements the public Application object on top of the native program. The document collection,
 * command manager and shape factory are built in the constructor. Every other helper object
 * (settings, converter settings, bars, windows, geometry, fillet and chamfer) is built on its
 * first read and kept in a protected field, so later reads return the same instance. The active
 * document, active window, main window handle and the four converter dialog flags are instead read
 * from the native side on every access.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;

namespace VallaTra
{
	internal partial class ApplicationClass : Application
	{
		/// <summary>
		/// A subclass may preset any of the lazily made fields, since a getter builds an object
		/// only while its field is still null.
		/// </summary>
		protected DocumentCollectionClass documents;
		protected CommandManagerClass commandManager;
		protected ShapeFactoryClass shapeFactory;
		protected WindowCollectionClass windows;
		protected ToolBarCollectionClass toolbars;
		protected LayerBarClass layerBar;
		protected DrawingBarClass drawingBar;
		protected DrawComponentBarClass drawComponentBar;
		protected StatusBarClass statusBar;
		protected ApplicationSettingsClass settings;
		protected DxfLoadConverterSettingsClass dxfLoadConverterSettings;
		protected DxfSaveConverterSettingsClass dxfSaveConverterSettings;
		protected SxfLoadConverterSettingsClass sxfLoadConverterSettings;
		protected SxfSaveConverterSettingsClass sxfSaveConverterSettings;
		protected PdfSaveConverterSettingsClass pdfSaveConverterSettings;
		protected JwLoadConverterSettingsClass jwLoadConverterSettings;
		protected JwSaveConverterSettingsClass jwSaveConverterSettings;
		protected GeometryClass geometry;
		protected ShapeFilletClass shapeFillet;
		protected ShapeChamferClass shapeChamfer;

		/// <summary>
		/// Only these three are built here; the other fields stay null until their getters first
		/// run.
		/// </summary>
		public ApplicationClass()
		{
			documents = new DocumentCollectionClass();
			commandManager = new CommandManagerClass();
			shapeFactory = new ShapeFactoryClass();
		}

		public override DocumentCollection Documents
		{
			get
			{
				return documents;
			}
		}

		public override unsafe Document ActiveDocument
		{
			get
			{
				// A null native document is passed on as a null Document, without calling
				// GetDocument.
				CDJ2Doc* doc = GetActiveDocument();
				if (doc == null)
					return null;

				// GetDocument turns the native pointer into its managed Document, so the result
				// comes from the native side and not from the documents field.
				return GetDocument(doc);
			}
		}

		public override CommandManager CommandManager
		{
			get
			{
				return commandManager;
			}
		}

		public override ShapeFactory ShapeFactory
		{
			get
			{
				return shapeFactory;
			}
		}

		public override IntPtr WindowHandle
		{
			get
			{
				// This is not cached: each read asks the native side again.
				return GetMainWindowHandle();
			}
		}

		public override string ProductVersion
		{
			get
			{
				// Gives the version of the assembly that holds ApplicationClass, as a four-part
				// string; it does not depend on any document.
				return typeof(ApplicationClass).Assembly.GetName().Version.ToString();
			}
		}

		public override void Quit()
		{
			// This only posts the quit request and returns; nothing here closes documents or
			// raises an event.
			PostQuitMessage();
		}

		public override Geometry Geometry
		{
			get
			{
				// Built on first read and then reused; each lazily made object below follows the
				// same pattern and keeps one instance.
				if (geometry == null)
					geometry = new GeometryClass();

				return geometry;
			}
		}

		public override WindowCollection Windows
		{
			get
			{
				if (windows == null)
					windows = new WindowCollectionClass();

				return windows;
			}
		}

		public override ToolBarCollection ToolBars
		{
			get
			{
				if (toolbars == null)
					toolbars = new ToolBarCollectionClass();

				return toolbars;
			}
		}

		public override unsafe Window ActiveWindow
		{
			get
			{
				// The cast relies on Windows returning the windows field, which is typed
				// WindowCollectionClass. The native main window is asked for its active document
				// window, and the collection maps that handle to its managed Window.
				WindowCollectionClass windowCollection = (WindowCollectionClass)Windows;
				return windowCollection.GetWindow(Module1.GetActiveDocumentWindow(Module1.AfxGetMainWnd()));
			}
		}

		public override TabView ActiveTabView
		{
			get
			{
				// When there is no active window, this returns a null tab view instead of
				// throwing.
				Window window = ActiveWindow;
				if (window == null)
					return null;

				return window.ActiveTabView;
			}
		}


		public override ApplicationSettings Settings
		{
			get
			{
				if (settings == null)
					settings = new ApplicationSettingsClass();

				return settings;
			}
		}

		public override DxfLoadConverterSettings DxfLoadConverterSettings
		{
			get
			{
				if (dxfLoadConverterSettings == null)
					dxfLoadConverterSettings = new DxfLoadConverterSettingsClass();

				return dxfLoadConverterSettings;
			}
		}

		public override DxfSaveConverterSettings DxfSaveConverterSettings
		{
			get
			{
				if (dxfSaveConverterSettings == null)
					dxfSaveConverterSettings = new DxfSaveConverterSettingsClass();

				return dxfSaveConverterSettings;
			}
		}

		public override SxfSaveConverterSettings SxfSaveConverterSettings
		{
			get
			{
				if (sxfSaveConverterSettings == null)
					sxfSaveConverterSettings = new SxfSaveConverterSettingsClass();

				return sxfSaveConverterSettings;
			}
		}

		public override PdfSaveConverterSettings PdfSaveConverterSettings
		{
			get
			{
				if (pdfSaveConverterSettings == null)
					pdfSaveConverterSettings = new PdfSaveConverterSettingsClass();

				return pdfSaveConverterSettings;
			}
		}

		public override SxfLoadConverterSettings SxfLoadConverterSettings
		{
			get
			{
				if (sxfLoadConverterSettings == null)
					sxfLoadConverterSettings = new SxfLoadConverterSettingsClass();

				return sxfLoadConverterSettings;
			}
		}

		public override JwLoadConverterSettings JwLoadConverterSettings
		{
			get
			{
				if (jwLoadConverterSettings == null)
					jwLoadConverterSettings = new JwLoadConverterSettingsClass();

				return jwLoadConverterSettings;
			}
		}

		public override JwSaveConverterSettings JwSaveConverterSettings
		{
			get
			{
				if (jwSaveConverterSettings == null)
					jwSaveConverterSettings = new JwSaveConverterSettingsClass();

				return jwSaveConverterSettings;
			}
		}

		public override bool ShowDxfConverterSettingsDialog
		{
			get
			{
				// The four dialog flags are stored natively as integers: any nonzero value reads
				// as true, and the setter writes exactly 1 or 0.
				return GetShowDxfSettingsDialog() != 0;
			}
			set
			{
				SetShowDxfSettingsDialog(value ? 1 : 0);
			}
		}

		public override bool ShowSxfConverterSettingsDialog
		{
			get
			{
				return GetShowSxfSettingsDialog() != 0;
			}
			set
			{
				SetShowSxfSettingsDialog(value ? 1 : 0);
			}
		}

		public override bool ShowPdfConverterSettingsDialog
		{
			get
			{
				return GetShowPdfSettingsDialog() != 0;
			}
			set
			{
				SetShowPdfSettingsDialog(value ? 1 : 0);
			}
		}

		public override bool ShowJwConverterSettingsDialog
		{
			get
			{
				return GetShowJwSettingsDialog() != 0;
			}
			set
			{
				SetShowJwSettingsDialog(value ? 1 : 0);
			}
		}

		public override LayerBar LayerBar
		{
			get
			{
				if (layerBar == null)
					layerBar = new LayerBarClass();

				return layerBar;
			}
		}

		public override DrawingBar DrawingBar
		{
			get
			{
				if (drawingBar == null)
					drawingBar = new DrawingBarClass();

				return drawingBar;
			}
		}

		public override DrawComponentBar DrawComponentBar
		{
			get
			{
				if (drawComponentBar == null)
					drawComponentBar = new DrawComponentBarClass();

				return drawComponentBar;
			}
		}

		public override StatusBar StatusBar
		{
			get
			{
				if (statusBar == null)
					statusBar = new StatusBarClass();

				return statusBar;
			}
		}

		public override ShapeFillet ShapeFillet
		{
			get
			{
				if (shapeFillet == null)
					shapeFillet = new ShapeFilletClass();

				return shapeFillet;
			}
		}

		public override ShapeChamfer ShapeChamfer
		{
			get
			{
				if (shapeChamfer == null)
					shapeChamfer = new ShapeChamferClass();

				return shapeChamfer;
			}
		}
	}
}
