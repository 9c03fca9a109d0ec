/*
 * Eight classes each return the runtime type handle of one fixed type: DateTime, float,
 * FunctionLayout, object, decimal, MulticastDelegate, IComponent and bool. Each handle comes from
 * typeof, so every call gives the same handle for its type. Type.GetTypeFromHandle turns a handle
 * back into its Type.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class ImageContext
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(DateTime).TypeHandle;
  }

  internal sealed class MenuItemEventArgs
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(float).TypeHandle;
  }

  internal sealed class NodeContext
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(FunctionLayout).TypeHandle;
  }

  internal sealed class NodeFactory
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(object).TypeHandle;
  }

  internal sealed class OutlineService
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(decimal).TypeHandle;
  }

  internal sealed class ResourceDesigner
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(MulticastDelegate).TypeHandle;
  }

  internal sealed class TreeNodeConverter
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(System.ComponentModel.IComponent).TypeHandle;
  }

  internal sealed class ViewToken
  {
    internal static RuntimeTypeHandle InsertCommand() => typeof(bool).TypeHandle;
  }
}
