/*
 * Configures a DevExpress grid view to edit objects of one type. Its columns come from attribute
 * definitions looked up by dotted name and matched to the type's fields and properties by
 * reflection. The caller sets the public dictionaries, filters and option properties first, then
 * calls Init, which sets view options, attaches handlers once and rebuilds all columns through
 * BuildColumns and the recursive AddColumns. Each definition kind maps to an editor (text, spin,
 * image combo or check box), and editors from the previous build are reused by field name or
 * label. Select columns are filled through OnPopulateSelect or from enum names, and the header row
 * height is kept fitted to wrapped captions as columns are resized or moved.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using static TeltaZo.AutoFieldsControl;
using System.Windows.Forms;

namespace TeltaZo
{

	public class GridObjectHelper
	{
		private const string RowNumberFieldName = "RowNumber";

		private const string NameSeparator = ".";

		private const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Definitions keyed by dotted name: prefix, then an optional group, then the member, for
		/// example "P.G.Rate". While this is null, BuildColumns returns before clearing, so
		/// existing columns are kept.
		/// </summary>
		public Dictionary<string, AutoFieldsControl.DataDefinitionAttribute> vFieldsAttributes = null;

		public Dictionary<string, AutoFieldsControl.ClassDefinitionAttribute> vClassesAttributes = null;

		/// <summary>
		/// Unit factors handed to NumberDefinitionAttribute.TryFactor when sizing spin editors;
		/// this may stay null.
		/// </summary>
		public Dictionary<object, double> vScale = null;

		/// <summary>
		/// Label filters applied in AddColumns. A non-empty accept set admits only its labels, and
		/// any label in the reject set is dropped even if it is accepted.
		/// </summary>
		public HashSet<string> vAccept = new HashSet<string>();

		public HashSet<string> vReject = new HashSet<string>();

		/// <summary>
		/// How many indexed copies of an expandable group's columns AddColumns creates; left at
		/// Defs.Null or zero, no group is expanded.
		/// </summary>
		public int expandGrupsCount = Defs.Null;

		private Type dataType;

		private GridControl gridControl;

		private GridView gridView;

		/// <summary>
		/// These flags guard the handlers attached by each Init overload, so repeated calls don't
		/// subscribe again.
		/// </summary>
		private bool eventsAttached = false;

		private bool viewEventsAttached = false;

		private bool allowAdd;

		private bool allowDelete;

		private bool hideNewItemRow;

		private string namePrefix;

		private bool ignoreMain;

		private bool isReadOnly;

		private bool useNavigator;

		/// <summary>
		/// Editors saved from the columns of the previous build, keyed by field name; entries are
		/// overwritten on each build but never removed.
		/// </summary>
		private Dictionary<string, RepositoryItem> repositoryCache = new Dictionary<string, RepositoryItem>();

		/// <summary>
		/// The type whose members supply the columns; with a null type both Init overloads return
		/// at once.
		/// </summary>
		public GridObjectHelper(Type type)
		{
			dataType = type;
		}

		/// <summary>
		/// The option properties below are only read when Init runs, so changes take effect only
		/// after the next Init.
		/// </summary>
		public bool canAdd
		{
			get
			{
				return allowAdd;
			}
			set
			{
				allowAdd = value;
			}
		}

		public bool canDelete
		{
			get
			{
				return allowDelete;
			}
			set
			{
				allowDelete = value;
			}
		}

		public bool hideNewRow
		{
			get
			{
				return hideNewItemRow;
			}
			set
			{
				hideNewItemRow = value;
			}
		}

		public string prefix
		{
			get
			{
				return namePrefix;
			}
			set
			{
				namePrefix = value;
			}
		}

		public bool ignoreMainClass
		{
			get
			{
				return ignoreMain;
			}
			set
			{
				ignoreMain = value;
			}
		}

		public bool readOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				isReadOnly = value;
			}
		}

		public bool UseNavigator
		{
			get
			{
				return useNavigator;
			}
			set
			{
				useNavigator = value;
			}
		}

		/// <summary>
		/// Needs a prior Init, since it reads gridView. Only the first column bound to the field is
		/// changed, and nothing happens when none matches. A later Init recreates the columns with
		/// ReadOnly taken from the definitions, so the setting must be applied again.
		/// </summary>
		public void ReadOnly(string fieldname, bool @readonly)
		{
			GridColumn column = gridView.Columns.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldname);
			if (column == null)
			{
				return;
			}
			column.OptionsColumn.ReadOnly = @readonly;
		}

		/// <summary>
		/// This sets up the navigator and the main view. Handlers are attached only on the first
		/// call. Each call rebuilds the columns and renumbers them in the order of their
		/// attribute indexes.
		/// </summary>
		public void Init(GridControl grid)
		{
			if (dataType == null || grid == null)
			{
				return;
			}
			gridControl = grid;
			// Only a GridView main view is supported; with any other view the grid is stored but
			// nothing is built.
			gridView = grid.MainView as GridView;
			if (gridView == null)
			{
				return;
			}
			grid.UseEmbeddedNavigator = UseNavigator;
			// When the navigator is shown, Append and Remove follow canAdd and canDelete, and the
			// edit buttons are hidden.
			if (UseNavigator)
			{
				grid.EmbeddedNavigator.Buttons.Append.Visible = canAdd;
				grid.EmbeddedNavigator.Buttons.Remove.Visible = canDelete;
				grid.EmbeddedNavigator.Buttons.Edit.Visible = false;
				grid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
				grid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			}
			if (!eventsAttached)
			{
				eventsAttached = true;
				// Remove is handled here only while the helper's view has focus. All selected rows
				// are deleted and the view refreshed, and Handled stops the navigator's default
				// removal from running as well.
				grid.EmbeddedNavigator.ButtonClick += (sender, e) =>
				{
					if (grid.FocusedView != gridView)
					{
						return;
					}
					if (e.Button.ButtonType == NavigatorButtonType.Remove)
					{
						gridView.DeleteSelectedRows();
						gridView.RefreshData();
						e.Handled = true;
					}
				};
				gridView.RowCellStyle += OnRowNumberCellStyle;
			}
			Init(gridView);
			int visibleIndex = 0;
			// OrderBy sorts the whole sequence before the first column is returned, so renumbering
			// inside the loop does not change the order. For attribute indexes 5, 2 and 9, the
			// columns get 1, 0 and 2.
			foreach (GridColumn column in gridView.Columns.Cast<GridColumn>().OrderBy(c => c.VisibleIndex))
			{
				column.VisibleIndex = visibleIndex++;
			}
		}

		public void Init(GridView view)
		{
			if (dataType == null || view == null)
			{
				return;
			}
			gridView = view;
			view.OptionsCustomization.AllowFilter = false;
			view.OptionsCustomization.AllowGroup = false;
			view.OptionsCustomization.AllowSort = false;
			view.OptionsCustomization.AllowQuickHideColumns = false;
			view.OptionsFind.AllowFindPanel = false;
			GridOptionsView vw = view.OptionsView;
			// A new-item row at the bottom appears only when adding is allowed and hideNewRow is
			// off.
			vw.NewItemRowPosition = (canAdd && !hideNewRow) ? NewItemRowPosition.Bottom : NewItemRowPosition.None;
			view.OptionsView.ShowGroupPanel = false;
			view.OptionsBehavior.AllowAddRows = canAdd ? DefaultBoolean.True : DefaultBoolean.False;
			view.OptionsBehavior.AllowDeleteRows = canDelete ? DefaultBoolean.True : DefaultBoolean.False;
			// Read-only mode also turns off editing and the focused-cell highlight.
			view.OptionsBehavior.ReadOnly = readOnly;
			view.OptionsBehavior.Editable = !readOnly;
			view.OptionsSelection.EnableAppearanceFocusedCell = !readOnly;
			view.OptionsView.ColumnAutoWidth = false;
			view.OptionsMenu.EnableColumnMenu = false;
			view.OptionsMenu.EnableGroupPanelMenu = false;
			view.OptionsMenu.ShowAddNewSummaryItem = DefaultBoolean.False;
			view.OptionsView.ShowVerticalLines = DefaultBoolean.True;
			if (!viewEventsAttached)
			{
				viewEventsAttached = true;
				view.RowCellStyle += OnRowNumberCellStyle;
				view.ShowingEditor += OnShowingEditor;
				view.FocusedRowChanged += (sender, e) =>
				{
					// The event is copied to a local first, so a subscriber leaving between the
					// null test and the call cannot cause a null invocation. Subscribers receive
					// the focused row's data object, not a row handle.
					FocusedRowChangedHandler handler = OnFocusedRowChangedHandler;
					if (handler == null)
					{
						return;
					}
					FocusedRowChangedArgs args = new FocusedRowChangedArgs();
					args.row = view.GetFocusedRow();
					handler(this, args);
				};
			}
			// Columns are rebuilt from scratch on each call. Header height is recalculated
			// afterwards, and its event handlers are replaced, so they are held once.
			BuildColumns();
			EnableColumnPanelAutoHeight();
		}

		/// <summary>
		/// Refills each image combo column through PopulateSelect, using the definition kept in the
		/// column's Tag, then reloads the rows so displayed values match the items.
		/// </summary>
		public void Refresh()
		{
			if (gridView == null)
			{
				return;
			}
			foreach (GridColumn c in gridView.Columns)
			{
				RepositoryItemImageComboBox ric = c.ColumnEdit as RepositoryItemImageComboBox;
				if (ric != null)
				{
					PopulateSelect(c.Tag as AutoFieldsControl.SelectDefinitionAttribute, ric);
				}
			}
			gridView.RefreshData();
		}

		public event AutoFieldsControl.OnPopulateSelectEvent OnPopulateSelect;

		public event OnDefaultValueEvent OnDefaultValue;

		private void BuildColumns()
		{
			if (vFieldsAttributes == null)
			{
				return;
			}
			// Editors are saved by field name before the columns are cleared, so AddColumns can
			// hand the same repository item, with any settings made on it elsewhere, to the
			// rebuilt column.
			foreach (GridColumn c in gridView.Columns)
			{
				if (!string.IsNullOrEmpty(c.FieldName))
				{
					if (c.ColumnEdit != null)
					{
						repositoryCache[c.FieldName] = c.ColumnEdit;
					}
				}
			}
			gridView.Columns.Clear();
			Stack<string> fieldStack = new Stack<string>();
			if (ReflectUti.HasAttribute<AutoFieldsControl.ClassDefinitionAttribute>(dataType))
			{
				AutoFieldsControl.ClassDefinitionAttribute childDef = ReflectUti.Attribute<AutoFieldsControl.ClassDefinitionAttribute>(dataType);
				// The type's own class name starts the name stack when its attribute asks for it
				// and ignoreMainClass is off; AddColumns then looks up keys under prefix.name.
				if (!ignoreMainClass && childDef.useAsNamePrefix)
				{
					fieldStack.Push(childDef.name);
				}
			}
			Stack<AutoFieldsControl.ClassDefinitionAttribute> odaClassStack = new Stack<AutoFieldsControl.ClassDefinitionAttribute>();
			AddColumns(dataType, odaClassStack, fieldStack);
		}

		/// <summary>
		/// Applies the header setup shared by every kind; a definition with no label yields null,
		/// and the caller skips it. Header text wraps and is centred, which the auto-height code
		/// later measures. For a number whose unit "kg" is shown on the label, the caption becomes
		/// the translated label, a line break and "kg". The callers replace the tooltip copy with
		/// the definition's own tooltip.
		/// </summary>
		private GridColumn CreateColumn(AutoFieldsControl.DataDefinitionAttribute definition)
		{
			if (string.IsNullOrEmpty(definition.label))
			{
				return null;
			}
			GridColumn column = new GridColumn();
			column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
			column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			column.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			column.AppearanceHeader.Options.UseTextOptions = true;
			column.Caption = DaltaraUti.Translate(definition.label, false, false, null);
			AutoFieldsControl.NumberDefinitionAttribute c = definition as AutoFieldsControl.NumberDefinitionAttribute;
			if (c != null)
			{
				if (!string.IsNullOrEmpty(c.measureUnit) && c.unitTarget == ShowUnitTarget.Label)
				{
					column.Caption = string.Concat(column.Caption, "\n", c.measureUnit);
				}
			}
			column.ToolTip = column.Caption;
			column.OptionsColumn.ReadOnly = !definition.enabled;
			return column;
		}

		/// <summary>
		/// Adds one column per matching definition key for the given type, recursing once per item
		/// position for expandable groups. The top of nameStack is the current group name and forms
		/// the key prefix. index marks the item position inside an expanded group and keeps its
		/// default on the top-level call.
		/// </summary>
		private void AddColumns(Type type, Stack<AutoFieldsControl.ClassDefinitionAttribute> classStack, Stack<string> nameStack, int index = int.MaxValue)
		{
			if (type == null)
			{
				return;
			}
			if (!string.IsNullOrEmpty(prefix) && vFieldsAttributes != null)
			{
				// With prefix "P" and an empty stack the key prefix is "P."; with group "G" on top
				// it is "P.G.", so the key "P.G.Rate" gives the member name "Rate".
				string keyPrefix = string.Concat(nameStack.Count == 0 ? prefix : string.Concat(prefix, NameSeparator, nameStack.Peek()), NameSeparator);
				HashSet<string> expandedGroups = new HashSet<string>();
				foreach (string text in vFieldsAttributes.Keys.Where(k => k.StartsWith(keyPrefix)))
				{
					string name = text.Substring(keyPrefix.Length);
					// A name that still contains a dot belongs to a group. Each group is handled
					// once per call, and only when expandGrupsCount is positive and index counts
					// as unset by Defs.IsNull.
					if (!Defs.IsNull(expandGrupsCount) && expandGrupsCount > 0)
					{
						if (Defs.IsNull(index))
						{
							int separator = name.IndexOf('.');
							if (separator >= 0)
							{
								string groupName = name.Substring(0, separator);
								if (expandedGroups.Contains(groupName))
								{
									continue;
								}
								expandedGroups.Add(groupName);
								// A group whose member is missing or lacks
								// BindingExpandableAttribute is skipped, so its keys produce no
								// columns at all.
								MemberInfo groupMember = FindMember(type, groupName, MemberFlags);
								if ((groupMember != null ? ReflectUti.Attribute<BindingExpandableAttribute>(groupMember) : null) == null)
								{
									continue;
								}
								// The element type is read from the collection's Item indexer. The
								// group name is pushed so the recursive calls match keys under
								// "P.G.", and each call gets an item position from 0 up to
								// expandGrupsCount minus one.
								Type itemType = GetMemberType(groupMember).GetProperty("Item").PropertyType;
								nameStack.Push(groupName);
								for (int i = 0; i < expandGrupsCount; i++)
								{
									AddColumns(itemType, classStack, nameStack, i);
								}
								nameStack.Pop();
								continue;
							}
						}
					}
					AutoFieldsControl.DataDefinitionAttribute dar = vFieldsAttributes[text];
					MemberInfo member = FindMember(type, name, MemberFlags);
					// A dummy definition makes a column even when the type has no such member;
					// otherwise the name must be a field or property of the type.
					if (dar.isDummy || member != null)
					{
						// Each definition kind below follows the same steps: work out the label,
						// filter it, create the column, choose an editor, and add the column with
						// the definition's width and index. A continue in any of them skips the
						// rest of this key.
						AutoFieldsControl.StringDefinitionAttribute sa = dar as AutoFieldsControl.StringDefinitionAttribute;
						if (sa != null && sa.visible)
						{
							// The label is the definition's name, else the member's label,
							// prefixed with the group unless noPrefixName is set. Inside group
							// "G", a member labelled "Rate" becomes "G.Rate", which is the string
							// vAccept and vReject are checked against.
							string label6 = sa.name ?? ((member != null) ? ReflectUti.Label(member, null, false, false) : null);
							if (nameStack.Count > 0 && !sa.noPrefixName)
							{
								label6 = string.Concat(nameStack.Peek(), NameSeparator, label6);
							}
							if ((vAccept.Count > 0 && !vAccept.Contains(label6)) || (vReject.Count > 0 && vReject.Contains(label6)))
							{
								continue;
							}
							GridColumn gca = CreateColumn(sa);
							if (gca == null)
							{
								continue;
							}
							gca.FieldName = name;
							gca.ToolTip = DaltaraUti.Translate(sa.tooltip, false, false, null);
							RepositoryItem repo = null;
							// Editors kept from the previous build are looked up first by field
							// name, then by label when there is one. A reused editor keeps its own
							// settings except the ones overwritten here.
							if (repositoryCache.ContainsKey(gca.FieldName))
							{
								repo = repositoryCache[gca.FieldName];
							}
							else if (label6 != null && repositoryCache.ContainsKey(label6))
							{
								repo = repositoryCache[label6];
							}
							// Without a saved editor, a new text editor is made. A saved editor of
							// another kind is kept, and MaxLength is then not applied.
							RepositoryItem textRepo = repo ?? new RepositoryItemTextEdit();
							if (sa.maxLength > 0)
							{
								RepositoryItemTextEdit repoTextEdit = textRepo as RepositoryItemTextEdit;
								if (repoTextEdit != null)
								{
									repoTextEdit.MaxLength = sa.maxLength;
								}
							}
							textRepo.Enabled = sa.enabled;
							gca.ColumnEdit = textRepo;
							gca.Width = sa.columnSize;
							gca.Tag = sa;
							gca.Visible = true;
							gca.VisibleIndex = sa.index;
							gridView.Columns.Add(gca);
						}
						AutoFieldsControl.NumberDefinitionAttribute na = dar as AutoFieldsControl.NumberDefinitionAttribute;
						if (na != null && na.visible)
						{
							string label5 = na.name ?? ((member != null) ? ReflectUti.Label(member, null, false, false) : null);
							if (nameStack.Count > 0 && !na.noPrefixName)
							{
								label5 = string.Concat(nameStack.Peek(), NameSeparator, label5);
							}
							if ((vAccept.Count > 0 && !vAccept.Contains(label5)) || (vReject.Count > 0 && vReject.Contains(label5)))
							{
								continue;
							}
							GridColumn gca = CreateColumn(na);
							if (gca == null)
							{
								continue;
							}
							gca.FieldName = name;
							// Only number columns get an indexed binding path. Inside group "G" at
							// position 1, field "Rate" becomes "G[1].Rate", and a caption "Item
							// {0}" becomes "Item 2", since positions are shown counting from one.
							if (!Defs.IsNull(index))
							{
								gca.FieldName = string.Format("{0}[{2}].{1}", nameStack.Peek(), gca.FieldName, index);
								gca.Caption = string.Format(gca.Caption, index + 1);
							}
							gca.ToolTip = DaltaraUti.Translate(na.tooltip, false, false, null);
							// The row number column gets no editor; its look and its lack of
							// editing come from OnRowNumberCellStyle and OnShowingEditor.
							if (gca.FieldName != RowNumberFieldName)
							{
								RepositoryItem fieldRepo = null;
								if (repositoryCache.ContainsKey(gca.FieldName))
								{
									fieldRepo = repositoryCache[gca.FieldName];
								}
								else if (label5 != null && repositoryCache.ContainsKey(label5))
								{
									fieldRepo = repositoryCache[label5];
								}
								RepositoryItem numberRepo = fieldRepo ?? new RepositoryItemSpinEdit();
								RepositoryItemSpinEdit nedEditor = numberRepo as RepositoryItemSpinEdit;
								if (nedEditor != null)
								{
									// The factor vScale holds for the unit type takes precedence
									// over the fixed scale; vScale may still be null.
									double factor = na.TryFactor(vScale, out double unitFactor) ? unitFactor : na.scale;
									// With no decimals set, two are assumed before scaling. Three
									// resulting decimals give a step of 0.001 and the mask
									// "0.000"; zero decimals give an integer editor with step 1
									// and mask "0". Limits are scaled too, so a min of 0.5 with
									// factor 1000 becomes 500.
									int dec = DaltaraUti.ScaledDecimals(Defs.IsNull(na.decimals) ? 2 : na.decimals, factor, false);
									nedEditor.Increment = Convert.ToDecimal(Math.Pow(10.0, -dec));
									nedEditor.IsFloatValue = (dec > 0);
									if (!Defs.IsNull(na.min))
									{
										nedEditor.MinValue = Convert.ToDecimal(na.min * factor);
									}
									if (!Defs.IsNull(na.max))
									{
										nedEditor.MaxValue = Convert.ToDecimal(na.max * factor);
									}
									string label4 = "0";
									if (dec > 0)
									{
										label4 = string.Concat(label4, ".", new string('0', dec));
									}
									// A unit shown on the field is appended to the mask, for
									// example "0.00 kg". The mask also serves as the display
									// format, so the unit shows outside editing too.
									if (!string.IsNullOrEmpty(na.measureUnit) && na.unitTarget == ShowUnitTarget.Field)
									{
										label4 = string.Concat(label4, " ", na.measureUnit);
									}
									nedEditor.Mask.EditMask = label4;
									nedEditor.Mask.UseMaskAsDisplayFormat = true;
								}
								numberRepo.Enabled = na.enabled;
								// The member is stored on the editor; for a dummy definition it is
								// null.
								numberRepo.Tag = member;
								gca.ColumnEdit = numberRepo;
							}
							gca.Width = na.columnSize;
							gca.Tag = na;
							gca.Visible = true;
							gca.VisibleIndex = na.index;
							gridView.Columns.Add(gca);
						}
						AutoFieldsControl.SelectDefinitionAttribute item = dar as AutoFieldsControl.SelectDefinitionAttribute;
						if (item != null && item.visible)
						{
							string label3 = item.name ?? ((member != null) ? ReflectUti.Label(member, null, false, false) : null);
							if (nameStack.Count > 0 && !item.noPrefixName)
							{
								label3 = string.Concat(nameStack.Peek(), NameSeparator, label3);
							}
							if ((vAccept.Count > 0 && !vAccept.Contains(label3)) || (vReject.Count > 0 && vReject.Contains(label3)))
							{
								continue;
							}
							GridColumn cola = CreateColumn(item);
							if (cola == null)
							{
								continue;
							}
							cola.FieldName = name;
							cola.ToolTip = DaltaraUti.Translate(item.tooltip, false, false, null);
							RepositoryItem fieldRepo = null;
							if (repositoryCache.ContainsKey(cola.FieldName))
							{
								fieldRepo = repositoryCache[cola.FieldName];
							}
							else if (label3 != null && repositoryCache.ContainsKey(label3))
							{
								fieldRepo = repositoryCache[label3];
							}
							// A saved editor of another kind is kept, but it then skips the
							// combo-only setup and filling below.
							RepositoryItem imageEdit = fieldRepo ?? new RepositoryItemImageComboBox();
							imageEdit.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
							RepositoryItemImageComboBox select = imageEdit as RepositoryItemImageComboBox;
							imageEdit.NullText = DaltaraUti.Translate(item.emptyString, false, false, null);
							imageEdit.Enabled = item.enabled;
							// PopulateSelect reads the member back from this Tag; without one, the
							// combo stays unfilled.
							imageEdit.Tag = member;
							// Every change in the drop-down is posted straight to the row instead
							// of waiting for the cell to lose focus. A reused editor already has
							// this handler, so it is removed first and held once.
							imageEdit.EditValueChanged -= OnSelectEditValueChanged;
							imageEdit.EditValueChanged += OnSelectEditValueChanged;
							if (select != null)
							{
								select.ShowDropDown = ShowDropDown.SingleClick;
								select.TextEditStyle = TextEditStyles.DisableTextEditor;
								// A null choice is allowed only when the definition names an empty
								// entry.
								select.AllowNullInput = string.IsNullOrEmpty(item.emptyString) ? DefaultBoolean.False : DefaultBoolean.True;
								PopulateSelect(item, select);
							}
							cola.ColumnEdit = imageEdit;
							cola.Width = item.columnSize;
							cola.Tag = item;
							cola.Visible = true;
							cola.VisibleIndex = item.index;
							gridView.Columns.Add(cola);
						}
						AutoFieldsControl.CheckDefinitionAttribute da = dar as AutoFieldsControl.CheckDefinitionAttribute;
						if (da != null && da.visible)
						{
							string label2 = da.name ?? ((member != null) ? ReflectUti.Label(member, null, false, false) : null);
							if (nameStack.Count > 0 && !da.noPrefixName)
							{
								label2 = string.Concat(nameStack.Peek(), NameSeparator, label2);
							}
							if ((vAccept.Count > 0 && !vAccept.Contains(label2)) || (vReject.Count > 0 && vReject.Contains(label2)))
							{
								continue;
							}
							GridColumn cola = CreateColumn(da);
							if (cola == null)
							{
								continue;
							}
							cola.FieldName = name;
							cola.ToolTip = DaltaraUti.Translate(da.tooltip, false, false, null);
							RepositoryItem fieldRepo = null;
							if (repositoryCache.ContainsKey(cola.FieldName))
							{
								fieldRepo = repositoryCache[cola.FieldName];
							}
							else if (label2 != null && repositoryCache.ContainsKey(label2))
							{
								fieldRepo = repositoryCache[label2];
							}
							// Check columns take only the editor and its enabled state from the
							// definition.
							RepositoryItem repoItemCheckEdit = fieldRepo ?? new RepositoryItemCheckEdit();
							repoItemCheckEdit.Enabled = da.enabled;
							cola.ColumnEdit = repoItemCheckEdit;
							cola.Width = da.columnSize;
							cola.Tag = da;
							cola.Visible = true;
							cola.VisibleIndex = da.index;
							gridView.Columns.Add(cola);
						}
					}
				}
			}
		}

		/// <summary>
		/// Fields win over properties of the same name, and non-public instance members count too;
		/// a dotted name matches nothing.
		/// </summary>
		private static MemberInfo FindMember(Type type, string name, BindingFlags flags)
		{
			MemberInfo field = type.GetField(name, flags);
			if (field != null)
			{
				return field;
			}
			return type.GetProperty(name, flags);
		}

		/// <summary>
		/// Returns null for a member that is neither a field nor a property.
		/// </summary>
		private static Type GetMemberType(MemberInfo member)
		{
			FieldInfo field = member as FieldInfo;
			if (field != null)
			{
				return field.FieldType;
			}
			PropertyInfo property = member as PropertyInfo;
			return property != null ? property.PropertyType : null;
		}

		/// <summary>
		/// Fills a combo first through OnPopulateSelect, or the shared default handler when none is
		/// subscribed, identified by the definition's selectName. If that leaves the combo empty
		/// and the member is an enum, one item per enum name is added with the enum value as its
		/// Value. When the definition has an empty string, an entry with DBNull as its value is
		/// then inserted first. The definition falls back to the member's own attribute when none
		/// is passed.
		/// </summary>
		private void PopulateSelect(AutoFieldsControl.SelectDefinitionAttribute definition, RepositoryItemImageComboBox combo)
		{
			MemberInfo member = combo.Tag as MemberInfo;
			if (member == null)
			{
				return;
			}
			AutoFieldsControl.SelectDefinitionAttribute sda2 = definition ?? ReflectUti.Attribute<AutoFieldsControl.SelectDefinitionAttribute>(member);
			AutoFieldsControl.OnPopulateSelectEvent pse = OnPopulateSelect ?? AutoFieldsControl.onPopulateSelectDefault;
			if (pse != null)
			{
				AutoFieldsControl.OnPopulateSelectArgs pseArgs = new AutoFieldsControl.OnPopulateSelectArgs();
				pseArgs.name = sda2.selectName;
				pseArgs.select = combo;
				pse(this, pseArgs);
			}
			if (combo.Items.Count == 0)
			{
				Type memberType = GetMemberType(member);
				if (memberType != null && memberType.IsEnum)
				{
					combo.Items.Clear();
					string[] options = Enum.GetNames(memberType);
					int idx2 = 0;
					while (idx2 < options.Length)
					{
						string v = options[idx2];
						Enum k = (Enum)Enum.Parse(memberType, v);
						ImageComboBoxItem cbi = new ImageComboBoxItem();
						cbi.Description = k.ToString();
						cbi.Value = k;
						combo.Items.Add(cbi);
						idx2 += 1;
					}
				}
			}
			if (!string.IsNullOrEmpty(sda2.emptyString))
			{
				ImageComboBoxItem cbi2 = new ImageComboBoxItem();
				cbi2.Description = DaltaraUti.Translate(sda2.emptyString, false, false, null);
				cbi2.Value = DBNull.Value;
				combo.Items.Insert(0, cbi2);
			}
		}

		/// <summary>
		/// Fits the header row once now, then keeps it fitted as columns are resized or moved or
		/// the grid is resized.
		/// </summary>
		public void EnableColumnPanelAutoHeight()
		{
			UpdateColumnPanelHeight();
			AttachAutoHeightEvents();
		}

		private void AttachAutoHeightEvents()
		{
			// Removing first keeps each handler subscribed once, however often this runs; removing
			// one that isn't subscribed does nothing.
			DetachAutoHeightEvents();
			gridView.ColumnWidthChanged += OnColumnWidthChanged;
			gridView.GridControl.Resize += OnGridResize;
			gridView.ColumnPositionChanged += OnColumnPositionChanged;
		}

		private void OnColumnPositionChanged(object sender, EventArgs e)
		{
			// Posted through BeginInvoke, so the height is measured after the current event has
			// returned and the move has been applied.
			gridView.GridControl.BeginInvoke(new MethodInvoker(UpdateColumnPanelHeight));
		}

		private void OnGridResize(object sender, EventArgs e)
		{
			UpdateColumnPanelHeight();
		}

		private void OnColumnWidthChanged(object sender, ColumnEventArgs e)
		{
			UpdateColumnPanelHeight();
		}

		/// <summary>
		/// The header row takes the height of the tallest column header; with no columns it is set
		/// to zero.
		/// </summary>
		private void UpdateColumnPanelHeight()
		{
			GridViewInfo vi = (GridViewInfo)gridView.GetViewInfo();
			int height = 0;
			int i2 = 0;
			while (i2 < gridView.Columns.Count)
			{
				height = Math.Max(CalcColumnHeaderHeight(vi, gridView.Columns[i2]), height);
				i2 += 1;
			}
			gridView.ColumnPanelRowHeight = height;
		}

		/// <summary>
		/// Measures one header by comparing the wrapped caption height with the height of its inner
		/// elements; the painter then adds the header's own borders and padding.
		/// </summary>
		private int CalcColumnHeaderHeight(GridViewInfo viewInfo, GridColumn column)
		{
			// A column without layout info, such as one not yet drawn, gets a temporary info
			// object here: a glyph, a sort shape when sorting is allowed, the header appearance,
			// and a caption box 20 pixels narrower than the column.
			GridColumnInfoArgs ci = viewInfo.ColumnsInfo[column];
			if (ci == null)
			{
				viewInfo.GInfo.AddGraphics(null);
				ci = new GridColumnInfoArgs(viewInfo.GInfo.Cache, null);
				try
				{
					ci.InnerElements.Add(new DrawElementInfo(new GlyphElementPainter(), new GlyphElementInfoArgs(viewInfo.View.Images, 0, null), StringAlignment.Near));
					if (viewInfo.View.CanSortColumn(null))
					{
						ci.InnerElements.Add(viewInfo.Painter.ElementsPainter.SortedShape, new SortedShapeObjectInfoArgs());
					}
					ci.SetAppearance(viewInfo.PaintAppearance.HeaderPanel);
					ci.Caption = column.Caption;
					ci.CaptionRect = new Rectangle(0, 0, column.VisibleWidth - 20, 17);
				}
				finally
				{
					viewInfo.GInfo.ReleaseGraphics();
				}
			}
			// A separate graphics context is used for measuring and is released before returning.
			GraphicsInfo graphicsInfo = new GraphicsInfo();
			graphicsInfo.AddGraphics(null);
			ci.Cache = graphicsInfo.Cache;
			bool canDrawMore = true;
			// Caption height comes from text wrapped to the caption box width, so narrowing a
			// column raises the height once the text needs more lines.
			Size captionSize = CalcCaptionSize(graphicsInfo.Cache, ci, column.GetCaption());
			Size columnSize = ci.InnerElements.CalcMinSize(graphicsInfo.Graphics, ref canDrawMore);
			columnSize.Height = Math.Max(columnSize.Height, captionSize.Height);
			columnSize.Width = columnSize.Width + captionSize.Width;
			if (viewInfo.Painter != null)
			{
				Rectangle bestFitBounds = viewInfo.Painter.ElementsPainter.Column.CalcBoundsByClientRectangle(ci, new Rectangle(Point.Empty, columnSize));
				columnSize = bestFitBounds.Size;
			}
			graphicsInfo.ReleaseGraphics();
			return columnSize.Height;
		}

		private Size CalcCaptionSize(GraphicsCache cache, HeaderObjectInfoArgs args, string caption)
		{
			AppearanceObject app = args.Appearance;
			Rectangle infoRect = args.CaptionRect;
			// The text is wrapped to the caption rectangle's width, and one pixel is then added in
			// each direction.
			Size size = app.CalcTextSize(cache, caption, infoRect.Width).ToSize();
			int height = size.Height;
			size.Height = height + 1;
			int width = size.Width;
			size.Width = width + 1;
			return size;
		}

		/// <summary>
		/// Stops automatic fitting; the current header height stays as it was last set.
		/// </summary>
		public void DisableColumnPanelAutoHeight()
		{
			DetachAutoHeightEvents();
		}

		private void DetachAutoHeightEvents()
		{
			gridView.ColumnWidthChanged -= OnColumnWidthChanged;
			gridView.GridControl.Resize -= OnGridResize;
			gridView.ColumnPositionChanged -= OnColumnPositionChanged;
		}

		public event FocusedRowChangedHandler OnFocusedRowChangedHandler;

		/// <summary>
		/// Commits the editor value to the row at once.
		/// </summary>
		private void OnSelectEditValueChanged(object sender, EventArgs e)
		{
			gridView.PostEditor();
		}

		/// <summary>
		/// Paints the row number column in the skin's control colours so it reads like a header,
		/// not data.
		/// </summary>
		private static void OnRowNumberCellStyle(object sender, RowCellStyleEventArgs e)
		{
			if (e.Column.FieldName == RowNumberFieldName)
			{
				Skin skin = GridSkins.GetSkin(UserLookAndFeel.Default);
				Color rectColor = skin.Colors.GetColor("Control");
				Color titleColor = skin.Colors.GetColor("ControlText");
				e.Appearance.BackColor = rectColor;
				e.Appearance.ForeColor = titleColor;
				e.Appearance.Options.UseBackColor = true;
				e.Appearance.Options.UseForeColor = true;
			}
		}

		/// <summary>
		/// Blocks the in-place editor in the row number column so it can't be edited.
		/// </summary>
		private static void OnShowingEditor(object sender, CancelEventArgs e)
		{
			GridView grid = sender as GridView;
			if (grid.FocusedColumn != null)
			{
				if (grid.FocusedColumn.FieldName == RowNumberFieldName)
				{
					e.Cancel = true;
				}
			}
		}

		public delegate void OnDefaultValueEvent(object sender, OnDefaultValueArgs e);

		/// <summary>
		/// Arguments for OnDefaultValue: a field name and a value.
		/// </summary>
		public class OnDefaultValueArgs : EventArgs
		{
			public string name;

			public object value;

			public OnDefaultValueArgs()
			{
			}
		}

		public delegate void FocusedRowChangedHandler(object sender, FocusedRowChangedArgs e);

		/// <summary>
		/// Passed to OnFocusedRowChangedHandler; row is the data object of the newly focused row.
		/// </summary>
		public class FocusedRowChangedArgs : EventArgs
		{
			public object row;

			public FocusedRowChangedArgs()
			{
			}
		}
	}
}
