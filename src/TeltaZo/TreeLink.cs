using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TeltaZo
{
	public class TreeLink : TreeList
	{
		//Properties and Events

		// variabili per cambio categoria
		internal Stack<TreeListNode> categoryStack = null;

		// repository
		RepositoryItem repository = new RepositoryItem();

		// disegno
		private Pen checkPen;

		private TreeListNode detailsNode;
		private Rectangle editorRectangle;

		// aggiornamento ricorsivo delle checkbox in corso
		static bool CheckStateChange = false;

		OnDrawHandler onDrawDelegate = null;

		public delegate void OnDrawHandler(object sender, OnDrawArgs e);

		public class OnDrawArgs : EventArgs
		{
			public TreeListNode node;
			public bool bold;
			public bool check;
		}

		public event OnDrawHandler onDraw
		{
			add { onDrawDelegate = (OnDrawHandler)Delegate.Combine(onDrawDelegate, value); }
			remove { onDrawDelegate = (OnDrawHandler)Delegate.Remove(onDrawDelegate, value); }
		}

		//Constructors

		public TreeLink()
		{
			if (this.DesignMode)
			{
				this.OptionsBehavior.Editable = false;
				this.OptionsBehavior.AllowIndeterminateCheckState = true;
				this.OptionsBehavior.AutoPopulateColumns = false;
				this.OptionsSelection.EnableAppearanceFocusedCell = false;
				this.OptionsView.ShowCheckBoxes = true;
				this.OptionsView.ShowColumns = false;
				this.OptionsView.ShowIndicator = false;
				this.OptionsView.ShowHorzLines = false;
				return;
			}

			ImageListManager.AssegnaImageList(this);
			this.RepositoryItems.Add(repository);
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();

			if (this.DesignMode)
				return;

			// With no columns, one column as wide as the control is added, so titles passed to
			// AddNode have a cell to show in.
			if (this.Columns.Count == 0)
			{
				TreeListColumnCollection collezione = this.Columns;
				TreeListColumn[] TabelColonne = new TreeListColumn[1];

				TreeListColumn column = new TreeListColumn();
				column.Visible = true;
				column.Width = this.Width;
				column.VisibleIndex = 0;
				TabelColonne[0] = column;

				collezione.AddRange(TabelColonne);
			}
		}

		/// <summary>
		/// This returns null unless exactly one node is selected.
		/// </summary>
		public TreeListNode selected
		{
			get
			{
				if (this.Selection.Count != 1)
					return null;

				return this.Selection[0];
			}
		}
		
		/// <summary>
		/// New nodes go under the category on top of categoryStack. With no stack they go at
		/// root level (parent id -1).
		/// </summary>
		public TreeListNode AddNode(string title,
		                            object userData=null,
		                            int imageIndex=-1)
		{
			object[] data = new object[1];
			data[0] = title;

			int parentId;
			if (categoryStack != null)
				parentId = categoryStack.Peek().Id;
			else
				parentId = -1;

			TreeListNode node = base.AppendNode(data, parentId);
			node.Tag = userData;
			node.ImageIndex = imageIndex;

			return node;
		}
		
		public void UnCheckAll()
		{
			foreach (TreeListNode node in this.nodes)
				node.Checked = false;
		}
		
		public void CheckAll()
		{
			foreach (TreeListNode node in this.nodes)
				node.Checked = true;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
		}

		/// <summary>
		/// Hovering over a cell, checkbox or image sets the hand cursor and marks that node.
		/// Anything else clears the mark.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			TreeListHitInfo hi = this.CalcHitInfo(new Point(e.X, e.Y));
			if (hi.HitInfoType == HitInfoType.Cell ||
			    hi.HitInfoType == HitInfoType.NodeCheckBox ||
			    hi.HitInfoType == HitInfoType.StateImage ||
			    hi.HitInfoType == HitInfoType.SelectImage)
			{
				if (hi.HitInfoType == HitInfoType.NodeCheckBox)
				{
					this.editorRectangle = hi.Bounds;
				}

				this.Cursor = Cursors.Hand;
				this.DetailsNode = hi.Node;
				return;
			}

			this.Cursor = Cursors.Default;
			this.DetailsNode = null;
			this.editorRectangle = new Rectangle(0, 0, 0, 0);
		}
		
		/// <summary>
		/// Handlers of onDraw can set check to false for a single node. That node then gets a
		/// dashed line in place of its box, while the rest of the tree keeps its checkboxes.
		/// </summary>
		protected override void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
		{
			if (!this.OptionsView.ShowCheckBoxes)
			{
				base.RaiseCustomDrawNodeCheckBox(e);
				return;
			}

			bool bold = false;
			bool check = this.OptionsView.ShowCheckBoxes;

			// delegato
			if (onDrawDelegate != null)
			{
				OnDrawArgs arg = new OnDrawArgs();
				arg.node = e.Node;
				arg.bold = bold;
				arg.check = check;
				onDrawDelegate(this, arg);
				bold = arg.bold;
				check = arg.check;
			}

			// al posto della casella disegna una linea tratteggiata
			if (!check)
			{
				if (checkPen == null)
				{
					checkPen = new Pen(SystemColors.GrayText, 1.0F);
					checkPen.DashPattern = new float[] {5.0F, 4.0F};
				}

				Rectangle bounds = e.Bounds;
				Point start = bounds.Location;
				// The line runs across the middle of the box, from 2 px in to three quarters of
				// its width. For a 16 px box that is x+2 to x+12 at y+8.
				start.Offset(2, bounds.Height / 2);

				Point end = bounds.Location;
				int dx = 3 * bounds.Width / 4;
				end.Offset(dx, bounds.Height / 2);

				e.Graphics.DrawLine(checkPen, start, end);
				e.Handled = true;
				return;
			}

			base.RaiseCustomDrawNodeCheckBox(e);
		}

		/// <summary>
		/// Background priority is focused cell first, then the node under the mouse, then the
		/// normal window colour, all taken from the default skin.
		/// </summary>
		protected override void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e)
		{
			bool bold = false;
			bool check = this.OptionsView.ShowCheckBoxes;

			// delegato
			if (onDrawDelegate != null)
			{
				OnDrawArgs arg = new OnDrawArgs();
				arg.node = e.Node;
				arg.bold = bold;
				arg.check = check;
				onDrawDelegate(this, arg);
				bold = arg.bold;
				check = arg.check;
			}

			Color clrBack;
			Color clrFore;

			//colore backcolor e fore color anche con focus
			if (e.Node == this.FocusedNode && e.Column == this.FocusedColumn)
			{
				Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
				clrBack = skin.Colors.GetColor(CommonColors.Highlight);
				clrFore = skin.Colors.GetColor(CommonColors.HighlightText);
			}
			else if (e.Node == this.DetailsNode)
			{
				Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
				clrBack = skin.Colors.GetColor(CommonColors.Control);
				clrFore = skin.Colors.GetColor(CommonColors.ControlText);
			}
			else
			{
				Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
				clrBack = skin.Colors.GetColor(CommonColors.Window);
				clrFore = skin.Colors.GetColor(CommonColors.WindowText);
			}

			using (SolidBrush backBrush = new SolidBrush(clrBack))
				e.Cache.Paint.FillRectangle(e.Graphics, backBrush, e.Bounds);
			e.Appearance.ForeColor = clrFore;

			// A bold cell paint creates a bold Font; once the cell is drawn it is released and the
			// appearance gets its own font back.
			Font font = e.Appearance.Font;
			if (bold)
				e.Appearance.Font = new Font(font, FontStyle.Bold);

			// DefaultDraw draws the text over the custom background. Handled then stops the
			// control from painting the cell a second time.
			e.DefaultDraw();
			e.Handled = true;
			if (bold)
			{
				e.Appearance.Font.Dispose();
				e.Appearance.Font = font;
			}
		}

		/// <summary>
		/// The setter repaints both the old node and the new one, so the previous hover highlight
		/// is erased. Nothing is repainted when the value does not change.
		/// </summary>
		TreeListNode DetailsNode
		{
			get { return this.detailsNode; }
			set
			{
				if (this.detailsNode != value)
				{
					TreeListNode node = this.detailsNode;
					this.detailsNode = value;
					
					if (this.DataSource != null)
						this.LayoutChanged();

					this.InvalidateNode(node);
					this.InvalidateNode(detailsNode);
				}
			}
		}

		/// <summary>
		/// Makes category the parent of the nodes that AddNode adds until the matching Pop.
		/// </summary>
		public void Push(TreeListNode category)
		{
			if (categoryStack == null)
				categoryStack = new Stack<TreeListNode>();
			categoryStack.Push(category);
		}

		/// <summary>
		/// This throws if no category has been pushed. Emptying the stack sets it back to null, so
		/// AddNode returns to root level.
		/// </summary>
		public void Pop()
		{
			categoryStack.Pop();

			if (categoryStack.Count == 0)
				categoryStack = null;
		}

		/// <summary>
		/// This yields the node before its descendants, giving depth-first pre-order. Recursion
		/// depth equals tree depth.
		/// </summary>
		IEnumerable<TreeListNode> SubTree(TreeListNode node)
		{
			yield return node;

			foreach (TreeListNode child in node.Nodes)
			{
				foreach (TreeListNode n in SubTree(child))
					yield return n;
			}
		}
		
		public IEnumerable<TreeListNode> nodes
		{
			get
			{
				foreach (TreeListNode category in this.Nodes)
				{
					foreach (TreeListNode node in SubTree(category))
						yield return node;
				}
			}
		}
		
		/// <summary>
		/// Only ticked nodes that carry a Tag are listed, so category rows without user data are
		/// skipped.
		/// </summary>
		public IEnumerable<object> checkedList
		{
			get {
				foreach (TreeListNode node in this.nodes)
				{
					if (node.Checked &&
					    node.Tag != null)
						yield return node.Tag;
				}
			}
		}

		public TreeListNode this[object id]
		{
			get
			{
				return Find(id);
			}
		}

		/// <summary>
		/// Find an item in a tree view. Searches the whole tree.
		/// </summary>
		/// <param name="id">id of an item needed.</param>
		/// <returns></returns>
		public TreeListNode Find(object id)
		{
			// Tags are compared by reference with ==, so an equal but distinct object, such as a
			// separately boxed number, is not matched.
			foreach(TreeListNode node in this.nodes)
			{
				if (node.Tag == id)
					return node;
			}
			return null;
		}
		
		/// <summary>
		/// Find an item in a tree view, by item's string id.
		/// Searches the whole tree.
		/// </summary>
		/// <param name="idString"></param>
		/// <returns></returns>
		public TreeListNode FindByString(string idString)
		{
			foreach(TreeListNode node in this.nodes)
			{
				if (node.Tag != null)
				{
					// Type tags match on their full name. Other tags match on ToString(), and the
					// first match in pre-order wins.
					if (node.Tag is Type)
					{
						if (((Type)node.Tag).FullName == idString)
							return node;
					}
					else if (node.Tag.ToString() == idString)
						return node;
				}
			}
			return null;
		}

		protected override void InternalNodeChanged(TreeListNode node, TreeListNodes nodes, NodeChangeTypeEnum changeType)
		{
			// A node can only become indeterminate through the sibling roll-up below; any other
			// change to indeterminate, such as a user click cycling through states, is turned back
			// into unchecked.
			if (changeType == NodeChangeTypeEnum.CheckedState)
			{
				if (node.CheckState != CheckState.Indeterminate)
				{
					// The static flag marks a cascade in progress. Setting children here re-enters
					// this method, and those nested calls see wasChanging as true, so only the
					// node the user changed recomputes its ancestors, nearest first.
					bool wasChanging = CheckStateChange;
					CheckStateChange = true;

					try
					{
						// cambia tutti i figli
						foreach (TreeListNode n in node.Nodes)
							n.Checked = node.Checked;

						// aggiorna il padre in base ai fratelli
						for (TreeListNode parent = wasChanging ? null : node.ParentNode; parent != null; parent = parent.ParentNode)
						{
							bool anyChecked = false;
							bool anyUnchecked = false;

							foreach (TreeListNode n in parent.Nodes)
							{
								if (n.CheckState == CheckState.Indeterminate)
									anyChecked = anyUnchecked = true;
								else if (n.Checked)
									anyChecked = true;
								else
									anyUnchecked = true;
							}

							// Mixed children, or an indeterminate one, make the parent
							// indeterminate. A parent with no children is never reached here,
							// because the loop always sees at least the changed node.
							if (anyChecked & anyUnchecked)
								parent.CheckState = CheckState.Indeterminate;
							else if (anyChecked)
								parent.CheckState = CheckState.Checked;
							else if (anyUnchecked)
								parent.CheckState = CheckState.Unchecked;
						}
					}
					finally
					{
						// The previous value is restored rather than cleared, so a nested call
						// cannot end the outer cascade early, even if a child setter throws.
						CheckStateChange = wasChanging;
					}
				}
				else if (!CheckStateChange)
				{
					node.CheckState = CheckState.Unchecked;
				}
			}

			base.InternalNodeChanged(node, nodes, changeType);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			
			TreeListHitInfo hi = this.CalcHitInfo(new Point(e.X, e.Y));

			// Clicking a cell's text toggles the box as well, not only clicking the box itself.
			if (this.OptionsView.ShowCheckBoxes)
			{
				if (hi.Node != null)
				{
					if (hi.HitInfoType == HitInfoType.Cell)
						hi.Node.Checked = !hi.Node.Checked;
				}
			}
		}
	}
}
