using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;

namespace VallaTra
{
	internal class ApplicationClass : Application
	{
		protected DocumentCollectionClass documents;
		protected CommandManagerClass commandManager;
		protected ShapeFactoryClass shapeFactory;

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
				CDJ2Doc* doc = GetActiveDocument();
				if (doc == null)
					return null;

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
				return GetMainWindowHandle();
			}
		}

		public override string ProductVersion
		{
			get
			{
				return typeof(ApplicationClass).Assembly.GetName().Version.ToString();
			}
		}

		public override void Quit()
		{
			PostQuitMessage();
		}

		public override Geometry Geometry { get { throw new NotSupportedException(); } }

		public override WindowCollection Windows { get { throw new NotSupportedException(); } }

		public override ToolBarCollection ToolBars { get { throw new NotSupportedException(); } }

		public override Window ActiveWindow { get { throw new NotSupportedException(); } }

		public override TabView ActiveTabView { get { throw new NotSupportedException(); } }


		public override ApplicationSettings Settings { get { throw new NotSupportedException(); } }

		public override DxfLoadConverterSettings DxfLoadConverterSettings { get { throw new NotSupportedException(); } }

		public override DxfSaveConverterSettings DxfSaveConverterSettings { get { throw new NotSupportedException(); } }

		public override SxfSaveConverterSettings SxfSaveConverterSettings { get { throw new NotSupportedException(); } }

		public override PdfSaveConverterSettings PdfSaveConverterSettings { get { throw new NotSupportedException(); } }

		public override SxfLoadConverterSettings SxfLoadConverterSettings { get { throw new NotSupportedException(); } }

		public override JwLoadConverterSettings JwLoadConverterSettings { get { throw new NotSupportedException(); } }

		public override JwSaveConverterSettings JwSaveConverterSettings { get { throw new NotSupportedException(); } }

		public override bool ShowDxfConverterSettingsDialog { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override bool ShowSxfConverterSettingsDialog { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override bool ShowPdfConverterSettingsDialog { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override bool ShowJwConverterSettingsDialog { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override LayerBar LayerBar { get { throw new NotSupportedException(); } }

		public override DrawingBar DrawingBar { get { throw new NotSupportedException(); } }

		public override DrawComponentBar DrawComponentBar { get { throw new NotSupportedException(); } }

		public override StatusBar StatusBar { get { throw new NotSupportedException(); } }

		public override ShapeFillet ShapeFillet { get { throw new NotSupportedException(); } }

		public override ShapeChamfer ShapeChamfer { get { throw new NotSupportedException(); } }
	}
}
