using System.Windows.Forms;

namespace TeltaZo
{
	/// <summary>
	/// Setup phase of a view: from EnableUIClasses until DisableUIClasses the view holds its
	/// layout, so fields attached and captions rewritten meanwhile are laid out once at the end.
	/// </summary>
	public static class ViewGeneric
	{
		public static void EnableUIClasses(Control view)
		{
			view.SuspendLayout();
		}

		public static void DisableUIClasses(Control view)
		{
			view.ResumeLayout(true);
		}
	}
}
