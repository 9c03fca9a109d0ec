using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BaseLibNet2020;
using DevExpress.XtraBars;

namespace TeltaZo
{
	/// <summary>
	/// Wraps a popup menu and its bar manager; with autoDispose the whole object disposes itself
	/// when the menu closes.
	/// </summary>
	public class DynamicPopup : IDisposable
	{
        private BarManager barManager;
        private PopupMenu popupMenu;
        private bool autoDispose;
        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
		private static extern bool GetCursorPos(out Point point);

		public DynamicPopup(Form form, bool autoDispose)
		{
			this.autoDispose = autoDispose;
			this.barManager = new BarManager();
			// The bar manager is attached to the form before the menu is linked to it, so the menu
			// has a manager to show through.
			IconLoader.InsertCommand(this.barManager, form);
			this.popupMenu = new PopupMenu();
			BitmapLoader.InsertCommand(this.popupMenu, this.barManager);
			// The close handler is hooked here and unhooked in Dispose, so a disposed popup never
			// reacts to a later close.
			ViewResolver.InsertCommand(this.popupMenu, new EventHandler(this.OnCloseUp));
		}

		public void Dispose()
		{
			// Unhooking comes before the menu and manager are disposed.
			ControlInvoker.InsertCommand(this.popupMenu, new EventHandler(this.OnCloseUp));
			VectorScope.InsertCommand(this.popupMenu);
			VectorScope.InsertCommand(this.barManager);
		}

		private void OnCloseUp(object sender, EventArgs e)
		{
			if (this.autoDispose)
			{
				DeviceScope.InsertCommand(this);
			}
		}

		public void Show()
		{
			Point point;
			// The result of GetCursorPos is not checked; on failure the point is whatever the call
			// left.
			DynamicPopup.GetCursorPos(out point);
			MethodToken.InsertCommand(this, point);
		}

		public void Show(Point point)
		{
			ViewInvoker.InsertCommand(this.popupMenu, point);
		}

		/// <summary>
		/// Each item gets its own NodeInfo, so the callback receives the data given for that item
		/// alone; userData may be null.
		/// </summary>
		public void Add(string caption, Action<object> action, object userData = null)
		{
			DynamicPopup.NodeInfo nodeInfo = new DynamicPopup.NodeInfo();
			nodeInfo.action = action;
			nodeInfo.userData = userData;
			BarButtonItem barButtonItem = ServerTable.InsertCommand();
			EditorSet.InsertCommand(barButtonItem, caption);
			DeploymentType.InsertCommand(barButtonItem, nodeInfo.userData);
			Device.InsertCommand(barButtonItem, new ItemClickEventHandler(nodeInfo.OnItemClick));
			ReferenceDictionary.InsertCommand(RegistryDesigner.InsertCommand(this.popupMenu), barButtonItem);
		}

		private sealed class NodeInfo
		{
            public Action<object> action;
            public object userData;

			public NodeInfo()
			{
			}

			internal void OnItemClick(object sender, ItemClickEventArgs e)
			{
				Action<object> action = this.action;
				// An item added with a null action does nothing when clicked.
				if (action == null)
				{
					return;
				}
				DeviceTree.InsertCommand(action, this.userData);
			}
		}
	}
}
