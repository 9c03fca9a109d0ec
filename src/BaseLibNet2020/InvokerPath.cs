/*
 * Small static helpers, one InsertCommand per class, each wrapping a single operation behind a
 * method call. The operations are converting an object to a given type, creating an empty array,
 * joining strings, returning the runtime handle of a fixed type, or resetting a ref variable to
 * its default. The classes hold no fields and share no state, so they can be called in any order.
 * Helpers written with as give null when the value has the wrong type. Those written with a direct
 * cast throw InvalidCastException instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.WebSockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Xml;
using DaltaraMath;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using TeltaZo;

namespace BaseLibNet2020
{
    internal sealed class AddinDictionary
    {
        /// <summary>
        /// Joins the four strings in order, and a null argument adds nothing, so ("a", null, "b",
        /// "c") gives "abc".
        /// </summary>
        internal static string InsertCommand(string first, string second, string third, string fourth)
        {
            return first + second + third + fourth;
        }

    }

    internal sealed class AddinFactory
    {
        /// <summary>
        /// Returns null both for a null value and for an object that is not a Type, so callers must
        /// check the result instead of catching an exception.
        /// </summary>
        internal static Type InsertCommand(object value)
        {
            return (value as Type);
        }

    }

    internal sealed class AddinSet
    {
        internal static FunctionOperator InsertCommand(object value)
        {
            return (value as FunctionOperator);
        }

    }

    internal sealed class AddinSettings
    {
        /// <summary>
        /// Direct cast, so an object of an incompatible type throws InvalidCastException rather
        /// than giving null.
        /// </summary>
        internal static IRDataField InsertCommand(object value)
        {
            return ((IRDataField)value);
        }

    }

    internal sealed class ActivatorList
    {
        /// <summary>
        /// Throwing counterpart of Assistant.InsertCommand, which returns null for a value that is
        /// not an Expander.
        /// </summary>
        internal static Expander InsertCommand(object value)
        {
            return ((Expander)value);
        }

    }

    internal sealed class AspectScope
    {
        /// <summary>
        /// Creates an array of the given length with every element null. Zero gives an empty array,
        /// and a negative length throws OverflowException.
        /// </summary>
        internal static object[] InsertCommand(int length)
        {
            return new object[length];
        }
    }

    internal sealed class AspectService
    {
        /// <summary>
        /// Unlike DeviceStream.InsertCommand, which uses as and returns null, this throws
        /// InvalidCastException when the value is not a ConstructorInfo. A null value passes
        /// through as null.
        /// </summary>
        internal static ConstructorInfo InsertCommand(object value)
        {
            return ((ConstructorInfo)value);
        }

    }

    internal sealed class AssemblySite
    {
        internal static PropertyInfo InsertCommand(object value)
        {
            return (value as PropertyInfo);
        }
    }

    internal sealed class AssemblyTree
    {
        /// <summary>
        /// Unboxes a boxed bool. A null value throws NullReferenceException, and a boxed value of
        /// any other type, even an int 1, throws InvalidCastException.
        /// </summary>
        internal static bool InsertCommand(object value)
        {
           return ((bool)value);
        }

    }

    internal sealed class Assistant
    {
        internal static Expander InsertCommand(object value)
        {
            return (value as Expander);
        }

    }

    internal sealed class AssistantSettings
    {
        internal static DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo InsertCommand(object value)
        {
            return (value as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo);
        }

    }

    internal sealed class AssistantToken
    {
        internal static System.RuntimeTypeHandle InsertCommand()
        {
            // Returns the handle of string rather than a Type, and Type.GetTypeFromHandle turns it
            // back into typeof(string). It takes no input, so every call returns the same handle,
            // as do the other handle helpers below for their own types.
            return typeof(string).TypeHandle;
        }
    }

    internal sealed class BitmapCollection
    {

        internal static RuntimeTypeHandle InsertCommand()
        {
            return typeof(BaseSpinEditViewInfo).TypeHandle;
        }
    }

    internal sealed class BitmapService
    {
        internal static IFieldChangeEvent InsertCommand(object value)
        {
            return ((IFieldChangeEvent)value);
        }
    }

    internal sealed class BookmarkCollection
    {
        internal static OperandValue InsertCommand(object value)
        {
            return ((OperandValue)value);
        }

    }

    internal sealed class BookmarkEditor
    {
        internal static string InsertCommand(object first, object second)
        {
            // Uses string.Concat(object, object), where each argument becomes text through
            // ToString and null counts as empty, so (5, null) gives "5".
            return string.Concat(first, second);
        }
    }

    internal sealed class BookmarkHelper
    {
        /// <summary>
        /// Returns the element count as a native unsigned integer. The count is never negative, so
        /// the conversion cannot wrap, but a null array throws NullReferenceException.
        /// </summary>
        internal static nuint InsertCommand(NetworkInterface[] interfaces)
        {
            return (nuint)interfaces.Length;
        }
    }

    internal sealed class BuilderConverter
    {
        internal static RuntimeTypeHandle InsertCommand()
        {
            return typeof(double).TypeHandle;
        }
    }

    internal sealed class BuilderList
    {
        /// <summary>
        /// Overwrites the caller's awaiter with default(TaskAwaiter), dropping its reference to any
        /// task it held.
        /// </summary>
        internal static void InsertCommand(ref TaskAwaiter awaiter)
        {

            awaiter = new TaskAwaiter();
        }
    }

    internal sealed class BuilderScope
    {
        internal static BarItemLink InsertCommand(object value)
        {
            return ((BarItemLink)value);
        }
    }

    internal sealed class BuilderSet
    {

        internal static IVisible InsertCommand(object value)
        {
            return (value as IVisible);
        }
    }

    internal sealed class ClientOptions
    {
        internal static ILocalizerPrefix InsertCommand(object value)
        {
            return (value as ILocalizerPrefix);
        }

    }

    internal sealed class ClientProvider
    {
        internal static RuntimeTypeHandle InsertCommand()
        {
            return typeof(GeoUti).TypeHandle;
        }
    }

    internal sealed class ClientTable
    {
        internal static XtraTabPage InsertCommand(object value)
        {
            return ((XtraTabPage)value);
        }
    }

    internal sealed class ConditionLayout
    {
        internal static Bitmap InsertCommand(object value)
        {
            return ((Bitmap)value);
        }
    }

    internal sealed class ConfigOptions
    {
        /// <summary>
        /// Throwing counterpart of BuilderSet.InsertCommand: a value of another type throws
        /// InvalidCastException instead of giving null.
        /// </summary>
        internal static IVisible InsertCommand(object value)
        {
            return (IVisible)value;
        }
    }

    internal sealed class ConfigQueue
    {
        internal static Angle InsertCommand(object value)
        {
            return (Angle)value;
        }
    }

    internal sealed class ConfigStack
    {
        internal static ListChangedEventHandler InsertCommand(object value)
        {
            return ((ListChangedEventHandler)value);
        }
    }

    internal sealed class ConfigToken
    {
        internal static XmlAttribute InsertCommand(object value)
        {
            return ((XmlAttribute)value);
        }
    }

    internal sealed class ConfigType
    {
        internal static TreeLink InsertCommand(object value)
        {
            return (TreeLink)value;
        }
    }

    internal sealed class ConfigContext
    {

        internal static RuntimeTypeHandle InsertCommand()
        {
            return typeof(IEnumerable).TypeHandle;
        }
    }

    internal sealed class Connection
    {
        internal static IDisposable InsertCommand(object value)
        {
            return (value as IDisposable);
        }
    }

    internal sealed class ContextStack
    {
        internal static System.IO.Stream InsertCommand(object value)
        {
            return (value as System.IO.Stream);
        }
    }

    internal sealed class ContextType
    {
        internal static RuntimeTypeHandle InsertCommand()
        {
            return typeof(OpCodes).TypeHandle;
        }   
    }

    internal sealed class ControlDesigner
    {
        internal static TeltaZo.SpinEdit InsertCommand(object value)
        {
            return (value as TeltaZo.SpinEdit);
        }
    }

    internal sealed class ControlOptions
    {
        internal static IList InsertCommand(object value)
        {
            return (value as IList);
        }
    }

    internal sealed class ControlTable
    {
        internal static OperandProperty InsertCommand(object value)
        {
            return ((OperandProperty)value);
        }
    }

    internal sealed class DatabaseHelper
    {
        /// <summary>
        /// Unboxes a float, so only a boxed float works. A boxed double or int throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        internal static float InsertCommand(object value)
        {
            return (float)value;
        }
    }

    internal sealed class DatabaseSite
    {
        /// <summary>
        /// Same reset as BuilderList.InsertCommand, here for the awaiter of a WebSocket receive
        /// task.
        /// </summary>
        internal static void InsertCommand(ref TaskAwaiter<WebSocketReceiveResult> awaiter)
        {
            awaiter = new TaskAwaiter<WebSocketReceiveResult>();
        }
    }

    internal sealed class DeploymentFactory
    {
        /// <summary>
        /// Sets the caller's variable to null, so its HasValue is false afterwards.
        /// </summary>
        internal static void InsertCommand(ref DateTime? value)
        {
            value = new DateTime?();
        }
    }

    internal sealed class DeploymentInfo
    {
        internal static IRWField InsertCommand(object value)
        {
            return (value as IRWField);
        }

    }

    internal sealed class DeviceStream
    {
        internal static ConstructorInfo InsertCommand(object value)
        {
            return (value as ConstructorInfo);
        }
    }

    internal sealed class DialogCollection
    {
        internal static SimpleButton InsertCommand(object value)
        {
            return (SimpleButton)value;
        }
    }

    internal sealed class DialogDictionary
    {
        internal static RepositoryItemSpinEdit InsertCommand(object value)
        {
            return (value as RepositoryItemSpinEdit);
        }

    }

    internal sealed class DirectoryEditor
    {
        internal static Type[] InsertCommand(int length)
        {
            // Creates a Type array of the given length with all entries null. A negative length
            // throws OverflowException.
            return new Type[length];
        }

    }

}
