/*
 * Converts an object to one target type per class, in two ways. Classes using as give null when
 * the object is null or of another type; they work only with reference and nullable targets.
 * Classes using a plain cast throw InvalidCastException on a mismatch. For reference targets a
 * null passes through as null, while for value targets the cast unboxes and a null throws
 * NullReferenceException. Unboxing does not convert numbers, so a boxed int cast to decimal or
 * double throws even though the value would fit.
 */
namespace BaseLibNet2020
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Throws for any object that is not a MethodBase. ResourceConverter does the same conversion
  /// with as and gives null instead.
  /// </summary>
  internal sealed class DirectorySerializer
  {
    internal static System.Reflection.MethodBase InsertCommand(object categoryAvailable) => (System.Reflection.MethodBase)categoryAvailable;
  }

  /// <summary>
  /// Plain cast to BaseEdit; DomainScope is the twin that returns null, and any subclass of
  /// BaseEdit passes both.
  /// </summary>
  internal sealed class DirectorySettings
  {
    internal static DevExpress.XtraEditors.BaseEdit InsertCommand(object categoryAvailable) => (DevExpress.XtraEditors.BaseEdit)categoryAvailable;
  }

  /// <summary>
  /// A null object gives null here, while a non-string such as a boxed 5 throws
  /// InvalidCastException. ServerEventArgs gives null for both.
  /// </summary>
  internal sealed class DiskInvoker
  {
    internal static string InsertCommand(object categoryAvailable) => (string)categoryAvailable;
  }

  internal sealed class DockingPaneSite
  {
    internal static TeltaZo.LabelControl InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.LabelControl;
  }

  internal sealed class DomainContext
  {
    internal static TeltaZo.EditDefault InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.EditDefault;
  }

  internal sealed class DomainScope
  {
    internal static DevExpress.XtraEditors.BaseEdit InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.XtraEditors.BaseEdit;
  }

  /// <summary>
  /// Unboxes a DateTime. A null object throws NullReferenceException, and a boxed DateTimeOffset
  /// throws InvalidCastException.
  /// </summary>
  internal sealed class DriveDictionary
  {
    internal static DateTime InsertCommand(object categoryAvailable) => (DateTime)categoryAvailable;
  }

  internal sealed class DriveType
  {
    internal static DevExpress.Data.Filtering.OperandValue InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.Data.Filtering.OperandValue;
  }

  internal sealed class EmulatorConverter
  {
    internal static DevExpress.XtraEditors.Repository.RepositoryItem InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.XtraEditors.Repository.RepositoryItem;
  }

  internal sealed class FileList
  {
    internal static System.Reflection.MethodInfo InsertCommand(object categoryAvailable) => (System.Reflection.MethodInfo)categoryAvailable;
  }

  internal sealed class FormDictionary
  {
    internal static TeltaZo.IFieldChanged InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.IFieldChanged;
  }

  /// <summary>
  /// A boxed long 5L or a boxed short throws InvalidCastException here, because unboxing does not
  /// widen or narrow.
  /// </summary>
  internal sealed class Memory
  {
    internal static int InsertCommand(object categoryAvailable) => (int)categoryAvailable;
  }

  /// <summary>
  /// Enum is a class, so this is a reference cast: any boxed enum value passes, null gives null and
  /// a boxed int throws InvalidCastException. NetworkStack does the same with as.
  /// </summary>
  internal sealed class MenuHelper
  {
    internal static Enum InsertCommand(object categoryAvailable) => (Enum)categoryAvailable;
  }

  internal sealed class MenuItemConverter
  {
    internal static System.Windows.Forms.TextBox InsertCommand(object categoryAvailable) => (System.Windows.Forms.TextBox)categoryAvailable;
  }

  internal sealed class MenuItemFactory
  {
    internal static DevExpress.Data.Filtering.BinaryOperator InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.Data.Filtering.BinaryOperator;
  }

  /// <summary>
  /// Unboxes exactly a decimal: a boxed double 1.5 or a boxed int 2 throws InvalidCastException.
  /// </summary>
  internal sealed class MenuItemQueue
  {
    internal static decimal InsertCommand(object categoryAvailable) => (decimal)categoryAvailable;
  }

  internal sealed class MenuItemToken
  {
    internal static DevExpress.XtraGrid.Views.Grid.GridView InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.XtraGrid.Views.Grid.GridView;
  }

  internal sealed class MenuToken
  {
    internal static DevExpress.Data.Filtering.OperandProperty InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.Data.Filtering.OperandProperty;
  }

  /// <summary>
  /// Throws for anything other than a GroupOperator; RegistryProvider gives null instead.
  /// </summary>
  internal sealed class MethodLayout
  {
    internal static DevExpress.Data.Filtering.GroupOperator InsertCommand(object categoryAvailable) => (DevExpress.Data.Filtering.GroupOperator)categoryAvailable;
  }

  internal sealed class PaneFactory
  {
    internal static System.Windows.Forms.Control InsertCommand(object categoryAvailable) => categoryAvailable as System.Windows.Forms.Control;
  }

  internal sealed class PartitionManager
  {
    internal static System.Windows.Forms.TextBox InsertCommand(object categoryAvailable) => categoryAvailable as System.Windows.Forms.TextBox;
  }

  /// <summary>
  /// Throwing counterpart of MenuItemFactory, which converts to BinaryOperator with as.
  /// </summary>
  internal sealed class PictureOptions
  {
    internal static DevExpress.Data.Filtering.BinaryOperator InsertCommand(object categoryAvailable) => (DevExpress.Data.Filtering.BinaryOperator)categoryAvailable;
  }

  internal sealed class ProcessInfo
  {
    internal static DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
  }

  /// <summary>
  /// Unboxes a FormWindowState; a null object throws NullReferenceException.
  /// </summary>
  internal sealed class ReferenceSet
  {
    internal static System.Windows.Forms.FormWindowState InsertCommand(object categoryAvailable) => (System.Windows.Forms.FormWindowState)categoryAvailable;
  }

  /// <summary>
  /// A delegate of another type throws InvalidCastException even when its signature matches
  /// EventHandler's. Null gives null.
  /// </summary>
  internal sealed class ReferenceSettings
  {
    internal static EventHandler InsertCommand(object categoryAvailable) => (EventHandler)categoryAvailable;
  }

  internal sealed class RegistryProvider
  {
    internal static DevExpress.Data.Filtering.GroupOperator InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.Data.Filtering.GroupOperator;
  }

  internal sealed class RegistryQueue
  {
    internal static DevExpress.XtraTreeList.Nodes.TreeListNode InsertCommand(object categoryAvailable) => (DevExpress.XtraTreeList.Nodes.TreeListNode)categoryAvailable;
  }

  internal sealed class ResourceConverter
  {
    internal static System.Reflection.MethodBase InsertCommand(object categoryAvailable) => categoryAvailable as System.Reflection.MethodBase;
  }

  /// <summary>
  /// Only a List&lt;Rectangle&gt; passes. A Rectangle array or a list of RectangleF gives null.
  /// </summary>
  internal sealed class ResourceSerializer
  {
    internal static List<System.Drawing.Rectangle> InsertCommand(object categoryAvailable) => categoryAvailable as List<System.Drawing.Rectangle>;
  }

  internal sealed class ServerAttribute
  {
    internal static System.Reflection.MemberInfo InsertCommand(object categoryAvailable) => categoryAvailable as System.Reflection.MemberInfo;
  }

  internal sealed class ServerConverter
  {
    internal static TeltaZo.IOnFieldChanged InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.IOnFieldChanged;
  }

  internal sealed class ServerEventArgs
  {
    internal static string InsertCommand(object categoryAvailable) => categoryAvailable as string;
  }

  /// <summary>
  /// OpCode is a struct, so this unboxes, and a null object throws NullReferenceException.
  /// </summary>
  internal sealed class StoreTable
  {
    internal static System.Reflection.Emit.OpCode InsertCommand(object categoryAvailable) => (System.Reflection.Emit.OpCode)categoryAvailable;
  }

  internal sealed class StreamInfo
  {
    internal static TeltaZo.IFieldChangeEvent InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.IFieldChangeEvent;
  }

  internal sealed class SymbolEventArgs
  {
    internal static DevExpress.Data.Filtering.UnaryOperator InsertCommand(object categoryAvailable) => (DevExpress.Data.Filtering.UnaryOperator)categoryAvailable;
  }

  internal sealed class ToolboxDesigner
  {
    internal static TeltaZo.CheckEdit InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.CheckEdit;
  }

  internal sealed class ToolboxService
  {
    internal static TeltaZo.BarCaption InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.BarCaption;
  }

  internal sealed class TreeNodeTree
  {
    internal static TeltaZo.IRWDataField InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.IRWDataField;
  }

  internal sealed class VectorStack
  {
    internal static TeltaZo.LinkLabelControlViewInfo InsertCommand(object categoryAvailable) => categoryAvailable as TeltaZo.LinkLabelControlViewInfo;
  }

  /// <summary>
  /// Throwing form of PaneFactory; both accept a Form or any other Control subclass.
  /// </summary>
  internal sealed class VectorTable
  {
    internal static System.Windows.Forms.Control InsertCommand(object categoryAvailable) => (System.Windows.Forms.Control)categoryAvailable;
  }

  internal sealed class WindowEventArgs
  {
    internal static DevExpress.XtraEditors.ImageComboBoxEdit InsertCommand(object categoryAvailable) => categoryAvailable as DevExpress.XtraEditors.ImageComboBoxEdit;
  }

  internal sealed class XmlFileLoader
  {
    /// <summary>
    /// Unboxes exactly a double: a boxed float 1.5f or a boxed int 1 throws InvalidCastException.
    /// </summary>
    internal static double InsertCommand(object categoryAvailable) => (double)categoryAvailable;
  }

  /// <summary>
  /// Cast to a nullable Color; anything that is not a boxed Color gives null.
  /// </summary>
  internal sealed class MenuSettings
  {
    /// <summary>
    /// Test HasValue on the result rather than comparing with Color.Empty, because a boxed
    /// Color.Empty still yields a value.
    /// </summary>
    internal static System.Drawing.Color? InsertCommand(object categoryAvailable) => categoryAvailable as System.Drawing.Color?;
  }
}
