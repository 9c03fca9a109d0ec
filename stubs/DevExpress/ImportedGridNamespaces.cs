// Stand-in for DevExpress grid namespaces the project imports but does not use (layout and banded
// views): one small type each, so the imports resolve.
namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A card layout view; shown here like a grid view.</summary>
    public class LayoutView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    /// <summary>What a layout view has laid out (the namespace is only imported).</summary>
    public abstract class LayoutViewInfo : DevExpress.XtraGrid.Views.Base.BaseViewInfo
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A view with column bands; shown here like a grid view.</summary>
    public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
