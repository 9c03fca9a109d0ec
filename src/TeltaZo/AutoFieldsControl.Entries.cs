/*
 * Binds class members to DevExpress editors inside AutoFieldsControl. The attribute classes mark a
 * class, property or field as a caption, label, dummy, separator, custom combo or list entry, and
 * each passes its own FieldType and pair of trailing flags to DataDefinitionAttribute.
 * ActivityProvider holds a tab page with its entries, its groups keyed by string and a stack of
 * class definitions. WindowStack holds one group's entries. Each ProjectQueue ties one member of
 * one instance to a label and an editor. LoadValue copies the member into the editor, multiplying
 * by a unit scale, and SaveValue copies the editor back into the member, dividing by that scale.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

using File = System.IO.File;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.DynamicLoading;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils.Internal;
using DevExpress.XtraEditors.ColorPickEditControl;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using System.ComponentModel.Design;
using System.Web.Helpers;

namespace TeltaZo
{
  public partial class AutoFieldsControl : PanelControl, ISupportInitialize
  {
    public partial class CaptionDefinitionAttribute : DataDefinitionAttribute
    {
      public CaptionDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, String label = null, String tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, String groupLabel = null, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue) : base(FieldType.Caption, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, true, true)
      {
      }

      /// <summary>
      /// Name-only form for entries that carry just a name: the base gets visible and enabled
      /// false, group index 0 and separator size 1, whatever the first constructor's defaults are.
      /// </summary>
      public CaptionDefinitionAttribute(string name, bool noPrefixName = false) : this(1, 1, 1, null, null, false, 0, false, 1, false, null, 0, 0, noPrefixName)
      {
        // Set after the whole constructor chain has run, so it replaces any name the base
        // constructor stored.
        this.name = name;
      }

      /// <summary>
      /// Reports that a caption needs no backing field or property, so it can be declared without a
      /// member to read or write.
      /// </summary>
      public override bool requiresField
      {
        get { return false; }
      }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class LabelDefinitionAttribute : DataDefinitionAttribute
    {
      public StringAlignment alignment;
      public string dummyName;

      /// <summary>
      /// The base gets FieldType.Label with trailing flags false and true, which differ from the
      /// caption's true and true.
      /// </summary>
      public LabelDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1, String label = null, String tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, String groupLabel = null, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue) : base(FieldType.Label, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, true)
      {
      }

      /// <summary>
      /// Same name-only pattern as the caption: hidden, disabled, group index 0 and separator size
      /// 1, with the name stored afterwards.
      /// </summary>
      public LabelDefinitionAttribute(string name, bool noPrefixName = false) : this(1, 1, 1, null, null, false, 0, false, 1, false, null, 0, 0, noPrefixName)
      {
        this.name = name;
      }

      public override bool requiresField
      {
        get { return false; }
      }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class DummyDefinitionAttribute : DataDefinitionAttribute
    {
      /// <summary>
      /// Unlike the other kinds, the label, edit and column sizes default to 0 here.
      /// </summary>
      public DummyDefinitionAttribute(int labelSize = 0, int editSize = 0, int columnSize = 0, String label = null, String tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, String groupLabel = null, int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue) : base(FieldType.Dummy, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, true)
      {
      }

      /// <summary>
      /// The name-only dummy passes zero for every size, including the separator size that the
      /// other name-only constructors set to 1.
      /// </summary>
      public DummyDefinitionAttribute(string name, bool noPrefixName = false) : this(0, 0, 0, null, null, false, 0, false, 0, false, null, 0, 0, noPrefixName)
      {
        this.name = name;
      }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class SeparatorDefinitionAttribute : DataDefinitionAttribute
    {
      /// <summary>
      /// The only kind whose two trailing base flags are both false.
      /// </summary>
      public SeparatorDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1,
          String label = null, String tooltip = null, bool visible = true, int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, String groupLabel = null,
          int groupIndex = 1, int maxLength = 0, bool noPrefixName = false, int order = int.MaxValue) : base(FieldType.Separator, labelSize, editSize, columnSize, label, tooltip, visible, index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, false, false)
      {
      }

      /// <summary>
      /// Name-only separator, built like the caption and label ones and then named.
      /// </summary>
      public SeparatorDefinitionAttribute(string name, bool noPrefixName = false) : this(1, 1, 1, null, null, false, 0, false, 1, false, null, 0, 0, noPrefixName)
      {
        this.name = name;
      }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class CustomDefinitionAttribute : DataDefinitionAttribute
    {
      public bool isCombo;

      /// <summary>
      /// Registered with the base as FieldType.Combo rather than as a kind of its own.
      /// </summary>
      public CustomDefinitionAttribute(int labelSize = 1, int editSize = 1, int columnSize = 1,
          double min = double.NaN, double max = double.NaN, int decimals = int.MaxValue, String label = null, String tooltip = null, bool visible = true,
          int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, String groupLabel = null,
          object unitType = null, int groupIndex = 1, bool noPrefixName = false, int order = int.MaxValue) : base(FieldType.Combo, labelSize, editSize, 1, label, tooltip, visible,
            index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, true, false)
      {
      }

      /// <summary>
      /// Name-only custom entry: NaN bounds, int.MaxValue decimals, hidden and disabled, with the
      /// name stored after the chain.
      /// </summary>
      public CustomDefinitionAttribute(string name, bool noPrefixName = false) : this(1, 1, 1, double.NaN, double.NaN, int.MaxValue, null, null, false, 0, false, 1, false, null, null, 0, noPrefixName)
      {
        this.name = name;
      }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class ListDefinitionAttribute : DataDefinitionAttribute
    {
      public bool canAdd;
      public bool canDelete;
      public Type itemType;

      /// <summary>
      /// itemType comes first so the name-only overload below can forward it positionally. It
      /// defaults to null when the attribute is used without it.
      /// </summary>
      public ListDefinitionAttribute(Type itemType = null, int labelSize = 1, int editSize = 1, int columnSize = 1,
          double min = double.NaN, double max = double.NaN, int decimals = int.MaxValue, String label = null, String tooltip = null, bool visible = true,
          int index = 0, bool beginRow = false, int separatorSize = 0, bool enabled = true, String groupLabel = null,
          object unitType = null, int groupIndex = 1, bool noPrefixName = false, int order = int.MaxValue) : base(FieldType.List, labelSize, editSize, 1, label, tooltip, visible,
            index, beginRow, separatorSize, enabled, groupLabel, groupIndex, noPrefixName, order, true, false)
      {
        this.itemType = itemType;
      }

      /// <summary>
      /// Unlike the other name-only constructors, this one needs the item type as well as the name.
      /// </summary>
      public ListDefinitionAttribute(Type itemType, string name, bool noPrefixName = false) : this(itemType, 1, 1, 1, double.NaN, double.NaN, int.MaxValue, null, null, false, 0, false, 1, false, null, null, 0, noPrefixName)
      {
        this.name = name;
      }
    }
    /// <summary>
    /// One group of entries within a page. The entries list holds the members placed in the group,
    /// classDefinition holds the class attribute in force for it, and index sets its sort position
    /// through CompareTo.
    /// </summary>
    internal class WindowStack : IComparable<AutoFieldsControl.WindowStack>
    {
      internal int index;
      internal string caption;
      internal int size;
      internal AutoFieldsControl.ClassDefinitionAttribute classDefinition = null;
      /// <summary>
      /// Created empty with each instance, so callers can add entries without a null check.
      /// </summary>
      internal List<AutoFieldsControl.ProjectQueue> entries = new List<AutoFieldsControl.ProjectQueue>();

      public WindowStack()
      {
      }

      /// <summary>
      /// The result depends on caption through two paths: one is taken when the first check on the
      /// caption holds, the other compares a second check, turned into 1 or 0, with a fixed value.
      /// </summary>
      internal bool HasCaptionLine
      {
        get
        {
          if (!BaseLibNet2020.CommandToken.InsertCommand(this.caption))
          {
            return (BaseLibNet2020.ActivityEditor.InsertCommand(this.caption, BaseLibNet2020.SolutionCollection.InsertCommand(17694)) ? 1 : 0) == BaseLibNet2020.PathLayout.InsertCommand(12984);
          }
          return BaseLibNet2020.PathLayout.InsertCommand(12988) != 0;
        }
      }

      /// <summary>
      /// A null other, or an equal key, is settled before the keys are compared. Instances are
      /// ordered by index only.
      /// </summary>
      public int CompareTo(AutoFieldsControl.WindowStack other)
      {
        if (other == null || this.index == other.index)
          return BaseLibNet2020.PathLayout.InsertCommand(12992);
        return BaseLibNet2020.AssistantProvider.InsertCommand(ref this.index, other.index);
      }
    }
    /// <summary>
    /// One tab page and everything placed on it. Entries outside any group go into entries, grouped
    /// entries go into the WindowStack found in groups by key, and classStack holds the class
    /// definitions met while the members are gathered.
    /// </summary>
    internal class ActivityProvider : IComparable<AutoFieldsControl.ActivityProvider>
    {
      internal int index;
      internal string name;
      internal string label;
      /// <summary>
      /// The XtraTabPage that shows this provider's entries.
      /// </summary>
      internal XtraTabPage page;
      internal List<AutoFieldsControl.ProjectQueue> entries = new List<AutoFieldsControl.ProjectQueue>();
      /// <summary>
      /// Maps a string key to its WindowStack, so entries that give the same key land in the same
      /// group.
      /// </summary>
      internal Dictionary<string, AutoFieldsControl.WindowStack> groups = new Dictionary<string, AutoFieldsControl.WindowStack>();
      /// <summary>
      /// Stack of class definitions; what is on top at a given moment is the context for the
      /// members added then.
      /// </summary>
      internal Stack<AutoFieldsControl.ClassDefinitionAttribute> classStack = new Stack<AutoFieldsControl.ClassDefinitionAttribute>();


      public ActivityProvider()
      {
      }

      /// <summary>
      /// Ordered the same way as WindowStack: by index, with null and equal keys
      /// settled first.
      /// </summary>
      public int CompareTo(AutoFieldsControl.ActivityProvider other)
      {
        if (other == null || this.index == other.index)
          return BaseLibNet2020.PathLayout.InsertCommand(12996);
        return BaseLibNet2020.AssistantProvider.InsertCommand(ref this.index, other.index);
      }
    }
    /// <summary>
    /// One edited member: the instance and MemberInfo to read and write, the label and editor that
    /// show the value, and layout data such as the sizes, newLine and the offsets.
    /// </summary>
    internal class ProjectQueue
    {
      /// <summary>
      /// The owning control, used by LoadValue to raise and restore its writingValues flag while
      /// the editor is filled.
      /// </summary>
      private AutoFieldsControl owner;
      internal string name;
      internal object instance;
      internal MemberInfo member;
      internal int index;
      internal Control label;
      internal BaseEdit editor;
      internal int labelSize;
      /// <summary>
      /// Starts from a helper result, not from zero; LoadValue takes it as the decimal count unless
      /// the check on it there fails.
      /// </summary>
      internal int decimals = BaseLibNet2020.PathLayout.InsertCommand(13088);
      internal int editSize;
      internal bool newLine;
      internal int separatorSize;
      /// <summary>
      /// Together with the unitFactors dictionary passed to LoadValue and SaveValue, it chooses the
      /// scale applied to numeric values; a null here leaves the default scale.
      /// </summary>
      internal object scaleAttribute;
      internal int leftOffsetSize;
      internal AutoFieldsControl.DataDefinitionAttribute definition;

      internal ProjectQueue(AutoFieldsControl owner)
      {
        this.owner = owner;
      }

      /// <summary>
      /// Writes the editor's value back into the member. The member's type picks exactly one
      /// branch, first match wins, and numeric values are divided by the scale that LoadValue
      /// multiplied them by.
      /// </summary>
      internal void SaveValue(Dictionary<object, double> unitFactors)
      {
        // The same check on the member starts LoadValue, so any member skipped there is skipped
        // here as well.
        if (BaseLibNet2020.DriveInfo.InsertCommand(this.member, BaseLibNet2020.ControlCollection.categoryAvailable))
          return;
        // The scale starts from a fixed default and is replaced only when both scaleAttribute and
        // unitFactors are present; with either one null the default remains.
        double? scale = new double?();
        BaseLibNet2020.DatabaseContext.InsertCommand(ref scale, BaseLibNet2020.PathLayout.uc(13000));
        if (this.scaleAttribute != null && unitFactors != null)
          BaseLibNet2020.DatabaseContext.InsertCommand(ref scale, BaseLibNet2020.XmlFileLoader.InsertCommand(BaseLibNet2020.BuilderSite.InsertCommand((object) BaseLibNet2020.PathLayout.uc(13008), this.scaleAttribute, unitFactors, BaseLibNet2020.PathLayout.InsertCommand(13016) != 0)));
        if (this.editor != null)
        {
          bool validated = BaseLibNet2020.NetworkDesigner.InsertCommand(this.editor);
        }
        // The member's value type decides the branch, so a member whose type matches none of the
        // tests is left as it is.
        Type valueType = BaseLibNet2020.FormConverter.InsertCommand(this.member);
        // First branch: the editor value is converted and written with no scaling.
        if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.IconStream.InsertCommand())))
        {
          BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, (object) BaseLibNet2020.PluginSerializer.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor), BaseLibNet2020.PathLayout.InsertCommand(13020)));
        }
        else
        {
          if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.BuilderConverter.InsertCommand())))
          {
            // The editor value is read as a double and divided when a scale is set, e.g. an editor
            // showing 2500 with a scale of 1000 stores 2.5, and LoadValue turns that 2.5 back into
            // 2500.
            double doubleValue = BaseLibNet2020.EditorToken.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor), BaseLibNet2020.PathLayout.uc(13024));
            if (BaseLibNet2020.CommandDesigner.InsertCommand(ref scale))
              doubleValue /= BaseLibNet2020.PageFactory.InsertCommand(ref scale);
            BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, (object) doubleValue);
            return;
          }
          if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.OutlineService.InsertCommand())))
          {
            // The Decimal branch applies the scale through a converted value and a helper call,
            // not through the division operator used for double.
            Decimal decimalValue = BaseLibNet2020.OutlineLayout.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor));
            if (BaseLibNet2020.CommandDesigner.InsertCommand(ref scale))
              decimalValue = BaseLibNet2020.SymbolResolver.InsertCommand(decimalValue, BaseLibNet2020.PageLayout.InsertCommand(BaseLibNet2020.PageFactory.InsertCommand(ref scale)));
            BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, (object) decimalValue);
            return;
          }
          // This numeric branch scales like the double one but writes through a different helper
          // call from the setter the other branches use.
          if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.FormSettings.InsertCommand())))
          {
            double singleValue = BaseLibNet2020.EditorToken.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor), BaseLibNet2020.PathLayout.uc(13032));
            if (BaseLibNet2020.CommandDesigner.InsertCommand(ref scale))
              singleValue /= BaseLibNet2020.PageFactory.InsertCommand(ref scale);
            BaseLibNet2020.StoreDictionary.InsertCommand(BaseLibNet2020.ConfigQueue.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance)), singleValue);
            return;
          }
          // Enum members: the editor's text, when there is any, is parsed against the member's
          // type; otherwise the editor's edit value is used if it is already an Enum.
          if (BaseLibNet2020.FunctionHelper.InsertCommand(valueType))
          {
            object enumValue = BaseLibNet2020.EditorResolver.categoryAvailable;
            string text = BaseLibNet2020.ServerEventArgs.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor));
            if (text != null)
            {
              enumValue = BaseLibNet2020.DeviceConverter.InsertCommand(valueType, text, BaseLibNet2020.PathLayout.InsertCommand(13040) != 0, BaseLibNet2020.PathLayout.InsertCommand(13044) != 0);
            }
            else
            {
              Enum editValue = BaseLibNet2020.NetworkStack.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor));
              if (editValue != null)
                enumValue = (object) editValue;
            }
            // An enum value is written only when it is non-null; otherwise the method ends and the
            // member keeps its old value.
            if (enumValue != null)
            {
              BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, enumValue);
              return;
            }
          }
          else
          {
            // String members: an EditDefault supplies its own value text, any other editor
            // supplies its edit value as text, and a null value or one failing the check falls
            // back to the same default string.
            if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.AssistantToken.InsertCommand())))
            {
              string stringValue = BaseLibNet2020.AspectInfo.categoryAvailable;
              EditDefault editDefault = BaseLibNet2020.DomainContext.InsertCommand(this.editor);
              if (editDefault != null)
              {
                string defaultText;
                if (BaseLibNet2020.BookmarkManager.FreeProject(editDefault) == null || BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.SymbolStream.InsertCommand(BaseLibNet2020.BookmarkManager.FreeProject(editDefault))))
                  defaultText = BaseLibNet2020.AspectInfo.categoryAvailable;
                else
                  defaultText = BaseLibNet2020.SymbolStream.InsertCommand(BaseLibNet2020.BookmarkManager.FreeProject(editDefault));
                stringValue = defaultText;
              }
              else
              {
                string editText;
                if (BaseLibNet2020.AspectConverter.InsertCommand(this.editor) == null || BaseLibNet2020.CommandToken.InsertCommand(BaseLibNet2020.SymbolStream.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor))))
                  editText = BaseLibNet2020.AspectInfo.categoryAvailable;
                else
                  editText = BaseLibNet2020.SymbolStream.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor));
                stringValue = editText;
              }
              BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, (object) stringValue);
              return;
            }
            // The member's value comes from the CheckEdit found from the editor.
            if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.ViewToken.InsertCommand())))
            {
              CheckEdit checkEdit = BaseLibNet2020.ToolboxDesigner.InsertCommand(this.editor);
              BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, (object) BaseLibNet2020.PageSettings.InsertCommand(checkEdit));
              return;
            }
            // Color members: the color comes from the ColorEdit found from the editor. This is the
            // last type test, and the method does nothing when none of them match.
            if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.RegistryLoader.InsertCommand())))
            {
              ColorEdit colorEdit = BaseLibNet2020.EmulatorSite.InsertCommand(this.editor);
              BaseLibNet2020.PageType.InsertCommand(this.member, this.instance, (object) BaseLibNet2020.ControlInfo.FreeProject(colorEdit));
            }
          }
        }
      }

      /// <summary>
      /// Fills the editor from the edited member, the reverse of SaveValue above. Numeric values
      /// are multiplied by the scale and then rounded when a decimal count applies.
      /// </summary>
      internal void LoadValue(Dictionary<object, double> unitFactors, bool compareCurrent = false)
      {
        if (BaseLibNet2020.DriveInfo.InsertCommand(this.member, BaseLibNet2020.ControlCollection.categoryAvailable))
          return;
        // Scale and decimals are nullable so a missing scale or decimal count can be told apart
        // from a real one; both decide how numbers are shown below.
        double? scale = new double?();
        BaseLibNet2020.DatabaseContext.InsertCommand(ref scale, BaseLibNet2020.PathLayout.uc(13048));
        int? decimals = new int?();
        BaseLibNet2020.DriveSite.InsertCommand(ref decimals);
        if (this.scaleAttribute != null && unitFactors != null)
          BaseLibNet2020.DatabaseContext.InsertCommand(ref scale, BaseLibNet2020.XmlFileLoader.InsertCommand(BaseLibNet2020.BuilderSite.InsertCommand((object) BaseLibNet2020.PathLayout.uc(13056), this.scaleAttribute, unitFactors, BaseLibNet2020.PathLayout.InsertCommand(13064) != 0)));
        // The entry's own decimals field replaces the nullable count only when the check on it
        // fails, so that check decides whether the value is rounded at all.
        if (!BaseLibNet2020.OutlineDictionary.InsertCommand(this.decimals))
          BaseLibNet2020.DriveEditor.InsertCommand(ref decimals, this.decimals);
        // Stays at its start value in the CheckEdit and color branches, which fill the editor
        // themselves; what happens after the type tests depends on this value.
        object value = BaseLibNet2020.EditorResolver.categoryAvailable;
        Type valueType = BaseLibNet2020.FormConverter.InsertCommand(this.member);
        BarCaption caption;
        double doubleValue;
        double decimalValue;
        double singleValue;
        bool checkedValue;
        Color colorValue;
        string enumText;
        // Type tests in the same order as in SaveValue, so each member type is read and written by
        // matching branches.
        if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.IconStream.InsertCommand())))
        {
          value = (object) BaseLibNet2020.Memory.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance));
        }
        else if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.BuilderConverter.InsertCommand())))
        {
          // The stored value is multiplied by the scale, e.g. 2.5 with a scale of 1000 shows as
          // 2500, and is then passed through the rounding helper only when a decimal count is set.
          doubleValue = BaseLibNet2020.XmlFileLoader.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance));
          if (BaseLibNet2020.CommandDesigner.InsertCommand(ref scale))
            doubleValue *= BaseLibNet2020.PageFactory.InsertCommand(ref scale);
          if (!BaseLibNet2020.TextFileLoader.InsertCommand(ref decimals))
            value = (object) doubleValue;
          else
            value = BaseLibNet2020.NodeQueue.InsertCommand(doubleValue, BaseLibNet2020.SymbolService.InsertCommand(ref decimals), BaseLibNet2020.PathLayout.InsertCommand(13068) != 0);
        }
        else if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.OutlineService.InsertCommand())))
        {
          // Decimal members are turned into double here, so scaling and rounding use the same
          // arithmetic as the double branch.
          decimalValue = (double) BaseLibNet2020.RegistryOptions.InsertCommand(BaseLibNet2020.MenuItemQueue.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance)));
          if (BaseLibNet2020.CommandDesigner.InsertCommand(ref scale))
            decimalValue *= BaseLibNet2020.PageFactory.InsertCommand(ref scale);
          if (!BaseLibNet2020.TextFileLoader.InsertCommand(ref decimals))
            value = (object) decimalValue;
          else
            value = BaseLibNet2020.NodeQueue.InsertCommand(decimalValue, BaseLibNet2020.SymbolService.InsertCommand(ref decimals), BaseLibNet2020.PathLayout.InsertCommand(13072) != 0);
        }
        else if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.FormSettings.InsertCommand())))
        {
          singleValue = BaseLibNet2020.MenuOptions.InsertCommand(BaseLibNet2020.ConfigQueue.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance)));
          if (BaseLibNet2020.CommandDesigner.InsertCommand(ref scale))
            singleValue *= BaseLibNet2020.PageFactory.InsertCommand(ref scale);
          if (!BaseLibNet2020.TextFileLoader.InsertCommand(ref decimals))
            value = (object) singleValue;
          else
            value = BaseLibNet2020.NodeQueue.InsertCommand(singleValue, BaseLibNet2020.SymbolService.InsertCommand(ref decimals), BaseLibNet2020.PathLayout.InsertCommand(13080) != 0);
        }
        else if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.AssistantToken.InsertCommand())))
        {
          // When the member gives no text but the editor still holds a value, the editor is
          // cleared and updated so old text is not left on screen.
          value = BaseLibNet2020.ServerEventArgs.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance));
          if (value == null && BaseLibNet2020.AspectConverter.InsertCommand(this.editor) != null)
          {
            BaseLibNet2020.DomainToken.InsertCommand(this.editor, BaseLibNet2020.EditorResolver.categoryAvailable);
            BaseLibNet2020.ConfigCollection.InsertCommand(this.editor);
          }
        }
        else if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.ViewToken.InsertCommand())))
        {
          // Boolean and color values go into the editor at once rather than through value and the
          // shared write below.
          checkedValue = BaseLibNet2020.AssemblyTree.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance));
          BaseLibNet2020.DomainToken.InsertCommand(this.editor, (object) checkedValue);
        }
        else if (BaseLibNet2020.BookmarkAttribute.InsertCommand(valueType, BaseLibNet2020.NetworkCollection.InsertCommand(BaseLibNet2020.RegistryLoader.InsertCommand())))
        {
          colorValue = BaseLibNet2020.SymbolToken.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance));
          BaseLibNet2020.DomainToken.InsertCommand(this.editor, (object) colorValue);
        }
        else if (BaseLibNet2020.FunctionHelper.InsertCommand(valueType) && BaseLibNet2020.TemplateList.InsertCommand(this.editor) != null)
        {
          enumText = BaseLibNet2020.IconConverter.InsertCommand(BaseLibNet2020.NetworkStack.InsertCommand(BaseLibNet2020.Icon.InsertCommand(this.member, this.instance)));
          value = (object) enumText;
          if (value == null && BaseLibNet2020.AspectConverter.InsertCommand(this.editor) != null)
          {
            BaseLibNet2020.DomainToken.InsertCommand(this.editor, BaseLibNet2020.EditorResolver.categoryAvailable);
            BaseLibNet2020.ConfigCollection.InsertCommand(this.editor);
          }
          BaseLibNet2020.DomainToken.InsertCommand(this.editor, (object) enumText);
        }
        // A BarCaption found from the label receives the value as text and the editor is left
        // untouched; the writingValues handling below runs only when no BarCaption is found.
        caption = BaseLibNet2020.ToolboxService.InsertCommand(this.label);
        if (caption != null)
        {
          BaseLibNet2020.PathInfo.InsertCommand(caption, value != null ? BaseLibNet2020.SymbolStream.InsertCommand(value) : BaseLibNet2020.AspectInfo.categoryAvailable);
        }
        else
        {
          // writingValues is raised while the editor is filled and put back to its earlier value
          // in finally, so an early return, an exception or a nested call leaves the owner's flag
          // as it was before.
          bool wasUpdating = this.owner.writingValues;
          this.owner.writingValues = BaseLibNet2020.PathLayout.InsertCommand(13084) != 0;
          try
          {
            if (value != null)
            {
              // With compareCurrent set and an editor that holds a value, the text comparison
              // decides: when it fails the editor keeps its current content and nothing is
              // written.
              if (compareCurrent && BaseLibNet2020.AspectConverter.InsertCommand(this.editor) != null && !BaseLibNet2020.ImageTable.InsertCommand(BaseLibNet2020.SymbolStream.InsertCommand(value), BaseLibNet2020.SymbolStream.InsertCommand(BaseLibNet2020.AspectConverter.InsertCommand(this.editor))))
                return;
              BaseLibNet2020.DomainToken.InsertCommand(this.editor, value);
              BaseLibNet2020.ConfigCollection.InsertCommand(this.editor);
            }
            else
            {
              // With no value from the type tests, the member's own value goes straight into the
              // editor, but only when the check on the member holds and there is an instance to
              // read from.
              if (!BaseLibNet2020.ConfigService.InsertCommand(this.member, BaseLibNet2020.ControlCollection.categoryAvailable) || this.instance == null)
                return;
              BaseLibNet2020.DomainToken.InsertCommand(this.editor, BaseLibNet2020.Icon.InsertCommand(this.member, this.instance));
            }
          }
          finally
          {
            this.owner.writingValues = wasUpdating;
          }
        }
      }

      /// <summary>
      /// The list shows the entry by name, and a null name gives a null display string.
      /// </summary>
      public override string ToString()
      {
        return this.name;
      }
    }
  }
}
