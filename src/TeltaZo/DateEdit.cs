/*
 * A DevExpress date editor extended to act as a form field bound to a table column. Callers set
 * the table, field, required, no-scale and definition values, which are kept in plain fields.
 * Value, length, read-only and enabled access is passed to BaseLibNet2020 helpers. When loaded,
 * the control may look up a definition in Fields._fields and apply it. After each edit-value
 * change it raises its own OnChange event unless events are suspended.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeltaZo
{
	public class DateEdit : DevExpress.XtraEditors.DateEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, INumericField, IFieldChangeEvent
	{
		private string tableName;
		private string fieldName;
		private bool required;
		private bool noScale;
		private string definition;

		public DateEdit()
		{
		}

		#region IField Members

		[Browsable(false)]
		public string ControlName
		{
			get{return BaseLibNet2020.MenuItemType.InsertCommand(this);}
		}
		[Browsable(false)]
		public object DataValue
		{
			get{return BaseLibNet2020.AspectConverter.InsertCommand(this);}
			set{BaseLibNet2020.DomainToken.InsertCommand(this, value);}
		}
		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}
		public string FieldName
		{
			get { return fieldName; }
			set { fieldName = value; }
		}
		public Type FieldType
		{
			get{return BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.ImageContext.InsertCommand());}
		}
		public int MaxLength
		{
			// Both the getter and setter first call ProjectService on this control and then read
			// or write through its result; ReadOnly below follows the same pattern.
			get{return BaseLibNet2020.ImageSettings.InsertCommand(BaseLibNet2020.ProjectService.InsertCommand(this));}
			set { BaseLibNet2020.MenuItemSet.InsertCommand(BaseLibNet2020.ProjectService.InsertCommand(this), value); }
		}
		public bool ReadOnly
		{
			get{return BaseLibNet2020.AssemblyQueue.InsertCommand(BaseLibNet2020.ProjectService.InsertCommand(this));}
			set{ BaseLibNet2020.PluginQueue.InsertCommand(BaseLibNet2020.ProjectService.InsertCommand(this), value);}
		}

		public bool Required
		{
			get { return required; }
			set { required = value; }
		}
		[System.ComponentModel.DefaultValue(false)]
		public bool NoScale
		{
			get { return noScale; }
			set { noScale = value; }
		}

		public string fieldDefinition
		{
			get { return definition; }
			set { definition = value; }
		}

		/// <summary>
		/// Passes DBNull.Value to the same helper the DataValue setter uses, so clearing takes the
		/// same route as assigning a null database value.
		/// </summary>
		public void Clear()
		{
			BaseLibNet2020.DomainToken.InsertCommand(this, System.DBNull.Value);
		}

		public void SetError()
		{
		}

		#endregion

		protected override void OnLoaded()
		{
			base.OnLoaded();
			// The base load runs first. The definition lookup happens only when this first check
			// is false and the Fields._fields check passes.
			if (!BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.ActionTree.InsertCommand(this)))
			{
				if (BaseLibNet2020.CommandQueue.InsertCommand(Fields._fields, BaseLibNet2020.ActionTree.InsertCommand(this)))
				{
					Fields.IDefinition fieldDef = BaseLibNet2020.MenuResolver.InsertCommand(Fields._fields, BaseLibNet2020.ActionTree.InsertCommand(this));
					// A null definition leaves the control as it is.
					if (fieldDef != null)
					{
						BaseLibNet2020.DatabaseQueue.InsertCommand(this, BaseLibNet2020.DeviceManager.InsertCommand(fieldDef));
					}
				}
			}
		}
		#region IField Members
		[Browsable(false)]
		public string unit
		{
			// Always null.
			get { return null; }
		}

		[Browsable(false)]
		public int decimalsCount
		{
			get{return BaseLibNet2020.PathDesigner.InsertCommand(Defs.Null);}
		}

		#endregion

		/// <summary>
		/// While this is true, RaiseEditValueChanged returns early, so neither the base event nor
		/// OnChange subscribers see changes.
		/// </summary>
		bool suspended;
		protected override void RaiseEditValueChanged()
		{
			if (suspended)
				return;
			base.RaiseEditValueChanged();
			// The handler is copied to a local first, so a removal between the null check and the
			// call cannot cause a null invocation.
			EventHandler OnChange = changeHandler;
			if (OnChange != null)
				BaseLibNet2020.ProcessDesigner.InsertCommand(OnChange, this, EventArgs.Empty);
		}
		#region IFieldChangeEvent Members
		public void SuspendChangedEvent()
		{
			// The flag is a single bool, so one Resume undoes any number of Suspend calls.
			suspended = BaseLibNet2020.PathLayout.InsertCommand(1008) != 0;
		}
		public void ResumeChangedEvent()
		{
			suspended = BaseLibNet2020.PathLayout.InsertCommand(1012) != 0;
		}

		/// <summary>
		/// Backing delegate for the custom OnChange accessors; RaiseEditValueChanged reads it.
		/// </summary>
		EventHandler changeHandler;
		public event EventHandler OnChange
		{
			add
			{
				changeHandler = BaseLibNet2020.ReferenceSettings.InsertCommand(BaseLibNet2020.GroupDesigner.InsertCommand(changeHandler, value));
			}
			remove
			{
				changeHandler = BaseLibNet2020.ReferenceSettings.InsertCommand(BaseLibNet2020.ToolbarSerializer.InsertCommand(changeHandler, value));
			}

		}

		#endregion
		/// <summary>
		/// Explicit implementation, reachable only through an IRWField reference.
		/// </summary>
		bool IRWField.Enabled
		{
			get{return BaseLibNet2020.PathManager.InsertCommand(this);}
			set{BaseLibNet2020.XmlFileResolver.InsertCommand(this, value);}
		}

	}
}
