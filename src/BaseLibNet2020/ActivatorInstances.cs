/*
 * Collects sealed classes that each hold a static read-only field of their own type. Nothing
 * assigns these fields, so they stay null, and ActivatorTree holds two of them. Five of the
 * classes also have a static method that forwards one property read, property set or reflection
 * lookup on its first argument. That argument reuses the field's name, so inside each method the
 * name means the argument.
 */
namespace BaseLibNet2020
{
  /// <summary>
  /// A null element throws NullReferenceException. Owner is returned as stored, with no fallback
  /// skin.
  /// </summary>
  internal sealed class ActivatorInfo
  {
    protected internal static readonly ActivatorInfo categoryAvailable;
    /// <summary>Gives the skin that owns the element.</summary>
    internal static DevExpress.Skins.Skin InsertCommand(DevExpress.Skins.SkinElement categoryAvailable) => categoryAvailable.Owner;
  }

  internal sealed class ActivatorLayout
  {
    protected internal static readonly ActivatorLayout categoryAvailable;
  }

  internal sealed class ActivatorProvider
  {
    protected internal static readonly ActivatorProvider categoryAvailable;
  }

  internal sealed class ActivatorQueue
  {
    protected internal static readonly ActivatorQueue categoryAvailable;
  }

  internal sealed class ActivatorResolver
  {
    protected internal static readonly ActivatorResolver categoryAvailable;
  }

  internal sealed class ActivatorScope
  {
    internal static readonly ActivatorScope categoryAvailable;
  }

  /// <summary>
  /// Type.GetField(string) matches the name case-sensitively and searches public fields, static
  /// ones included. A null name throws ArgumentNullException.
  /// </summary>
  internal sealed class ActivatorService
  {
    protected internal static readonly ActivatorService categoryAvailable;
    /// <summary>Looks up a public instance field of the type by name; null when there is none.</summary>
    internal static System.Reflection.FieldInfo InsertCommand(System.Type categoryAvailable, string name) => categoryAvailable.GetField(name);
  }

  /// <summary>
  /// Count reads the list's current size: after three Add calls and one Remove it gives 2. A null
  /// list throws NullReferenceException.
  /// </summary>
  internal sealed class ActivatorSet
  {
    protected internal static readonly ActivatorSet categoryAvailable;
    /// <summary>Gives the number of strings in the list.</summary>
    internal static int InsertCommand(System.Collections.Generic.List<string> categoryAvailable) => categoryAvailable.Count;
  }

  internal sealed class ActivatorSettings
  {
    internal static readonly ActivatorSettings categoryAvailable;
  }

  /// <summary>
  /// A null settings object throws NullReferenceException before the caption is stored.
  /// </summary>
  internal sealed class ActivatorSite
  {
    protected internal static readonly ActivatorSite categoryAvailable;
    /// <summary>Sets the caption of a check editor's settings.</summary>
    internal static void InsertCommand(DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit categoryAvailable, string caption) => categoryAvailable.Caption = caption;
  }

  internal sealed class ActivatorStack
  {
    protected internal static readonly ActivatorStack categoryAvailable;
  }

  internal sealed class ActivatorStream
  {
    protected internal static readonly ActivatorStream categoryAvailable;
  }

  /// <summary>
  /// The enumerator is a struct passed by reference, so Current is read from the caller's own
  /// enumerator and not from a copy. Reading does not advance it, and before the first MoveNext it
  /// gives the element type's default.
  /// </summary>
  internal sealed class ActivatorToken
  {
    internal static readonly ActivatorToken categoryAvailable;
    /// <summary>Gives the row the enumerator is on.</summary>
    internal static TeltaZo.AutoFieldsControl.ProjectQueue InsertCommand(ref System.Collections.Generic.List<TeltaZo.AutoFieldsControl.ProjectQueue>.Enumerator categoryAvailable) => categoryAvailable.Current;
  }

  /// <summary>
  /// Carries two null static read-only fields of its own type; the second one is protected
  /// internal.
  /// </summary>
  internal sealed class ActivatorTree
  {
    internal static readonly ActivatorTree categoryAvailable;
    protected internal static readonly ActivatorTree childAddress;
  }
}
