/*
 * Attaches drawing features to a CDJ2TabView as tabs and sets the back colour of its layer table
 * view. Lookups go through adcd, which gives -1 for a feature that has no tab yet.
 * AttachFeatureToView attaches a missing feature according to the kind that alxt or alxu reports,
 * looks it up again, then calls airc and adck. Each int-returning method gives 1 on success and 0
 * on failure.
 */
using ATL;
using DJ2Command;

internal unsafe partial class Module1
{
	public static int AttachFeatureToView(CDJ2TabView* d, DrawingFeatureBase* drawing)
	{
		int tabIndex = adcd(d, drawing);
		if (tabIndex == -1)
		{
			// alxt is tested before alxu, so a feature that passes both goes through adbv, and one
			// that passes neither returns 0 with the view unchanged.
			if (alxt(drawing) != 0)
			{
				if (adbv(d, (PartDrawing2dFeature*)drawing) == 0)
					return 0;
				tabIndex = adcd(d, drawing);
			}
			else
			if (alxu(drawing) != 0)
			{
				if (adbw(d, (DrawComponent2dFeatureDefine*)drawing) == 0)
					return 0;
				tabIndex = adcd(d, drawing);
			}
			else
				return 0;
		}
		airc((CRcBCGPTabView*)d, tabIndex);
		adck(d);
		return 1;
	}

	public static int EnsureFeatureAttached(CDJ2TabView* d, DrawingFeatureBase* part)
	{
		// The adcd result is discarded here, and only alxu chooses between adca and adbz, which
		// differs from AttachFeatureToView.
		adcd(d, part);
		if (alxu(part) != 0)
		{
			if (adca(d, part) == 0)
				return 0;
		}
		else
		if (adbz(d, part) == 0)
			return 0;
		return 1;
	}

	public static int AttachPaperFeatureToView(
	  CDJ2TabView* d,
	  Paper2dFeature* paper,
	  PartDrawingLayout* layout)
	{
		int tabIndex = adcd(d, (DrawingFeatureBase*)paper);
		// A paper with no tab is never attached here; the call just returns 0.
		if (tabIndex == -1)
			return 0;
		adjg(adcc(d, (DrawingFeatureBase*)paper), layout);
		airc((CRcBCGPTabView*)d, tabIndex);
		return 1;
	}

	public static void SetLayerBackColor(CDJ2TabView* d, uint backColor)
	{
		CLayerTableView* clayerTableView = adco(d);
		if (clayerTableView == null)
			return;
		agjq(clayerTableView, backColor);
	}
}
