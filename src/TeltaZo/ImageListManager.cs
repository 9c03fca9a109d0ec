using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace TeltaZo
{
	/// <summary>
	/// The application's one shared list of node images: every tree it is assigned to shows its
	/// nodes' ImageIndex from this list.
	/// </summary>
	public static class ImageListManager
	{
		public static readonly ImageList Images = new ImageList();

		public static void AssegnaImageList(TreeList tree)
		{
			tree.SelectImageList = Images;
		}
	}
}
