/*
 * Declares nested types of the partial AutoFieldsControl panel: enums for field kinds, label
 * placement and where a unit is shown, the base classes for plug-in editors, and event delegates
 * with their argument classes. A CustomControlDefinition builds a CustomControl through Create.
 * That control is a DevExpress BaseEdit that carries references such as auto, name and fi, and can
 * announce list edits through ListChanged.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace TeltaZo
{
	public partial class AutoFieldsControl :  DevExpress.XtraEditors.PanelControl, System.ComponentModel.ISupportInitialize 
	{
		
		public enum FieldType
		{
			[Text("Auto")]
			Auto,
			[Text("Boolean")]
			Boolean,
			[Text("String")]
			String,
			[Text("Number")]
			Number,
			[Text("Select")]
			Select,
			[Text("Caption")]
			Caption,
			[Text("Dummy")]
			Dummy,
			[Text("Separator")]
			Separator,
			[Text("Label")]
			Label,
			[Text("Custom")]
			Custom,
			[Text("ClassStart")]
			ClassStart,
			[Text("Color")]
			Color,
			[Text("CustomControl")]
			CustomControl,
			[Text("Check")]
			Check,
			[Text("Radio")]
			Radio,
			[Text("Combo")]
			Combo,
			[Text("List")]
			List
		};
		
		public enum LabelPositionType { Left, Top };
		
		public enum ShowUnitTarget 
		{ 
			[Text("None")]
			None, 
			[Text("Label")]
			Label, 
			[Text("Field")]
			Field,
			[Text("Combo")]
			Combo
		};
		#region CustomField
		/// <summary>
		/// Subclasses supply typeName and Create, which receives the object o, a size, the
		/// attribute dictionary and prefixDefault and returns the editor; forceDummy stays false
		/// unless overridden.
		/// </summary>
		public abstract class CustomControlDefinition
		{
			public abstract string typeName { get; }

			public abstract CustomControl Create(object o, int size, Dictionary< string, string > attributes, string prefixDefault );
			public virtual bool forceDummy { get { return false; } }
		}
		

		/// <summary>
		/// The parameterless constructor sets none of auto, name, fi or sizes, so they stay null
		/// until assigned.
		/// </summary>
		public class CustomControl : DevExpress.XtraEditors.BaseEdit
		{
			public AutoFieldsControl auto;
			public string name;
			public System.Reflection.MemberInfo fi;
			public List<int> sizes;
			public CustomControl() { }
			/// <summary>
			/// size defaults to 1 and noDelay to false; subclasses override them to change either.
			/// </summary>
			public virtual int size { get { return 1; } }
			public virtual bool noDelay { get { return false; } }
			/// <summary>
			/// A control that edits a list says so here and raises ListChanged (through
			/// OnListChanged) when the list changes, so the panel saves it at once.
			/// </summary>
			public virtual bool HasListSource { get { return false; } }
			public event EventHandler ListChanged;
			/// <summary>
			/// The null-conditional call makes raising the event with no subscribers do nothing.
			/// </summary>
			protected virtual void OnListChanged(EventArgs e) { ListChanged?.Invoke(this, e); }
		}
		#endregion
		#region Change
		/// <summary>
		/// Each delegate pairs the sender with its own argument class, so a handler reads and sets
		/// fields such as visible or enabled on that object.
		/// </summary>
		public delegate void OnVisibleEvent(object sender, OnVisibleArgs e);
		public delegate void OnEnabledEvent(object sender, OnEnabledArgs e);
		public delegate void OnChangeFieldEvent(object sender, OnChangeFieldArgs e);
		public delegate void OnDefaultValueEvent(object sender, OnDefaultValueArgs e);
		public delegate void OnInitEvent(object sender, OnInitArgs e);
		public delegate void OnButtonClickEvent(object sender, OnButtonClickArgs e);
		public delegate void OnPopulateSelectEvent(object sender, OnPopulateSelectArgs e);

		public class OnVisibleArgs : EventArgs
		{
			public string name;
			public bool visible;
			public System.Reflection.MemberInfo fi;
			public object o;
		}

		public class OnEnabledArgs : EventArgs
		{
			public string name;
			public bool enabled;
			public bool readOnly;
			public System.Reflection.MemberInfo fi;
			public object o;
		}
		#endregion
	}
}
