using System;

namespace TeltaZo
{
    /// <summary>
    /// Shows or hides a member in bound lists and grids, optionally under another name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class VisibleAttribute : Attribute
    {
        public string name;
        public bool visible;

        public VisibleAttribute(bool visible)
        {
            this.visible = visible;
        }

        public VisibleAttribute(string name, bool visible = true)
        {
            this.name = name;
            this.visible = visible;
        }
    }

    /// <summary>
    /// The invariant name of a member or enum value, as used in files and URLs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
    public class NameAttribute : Attribute
    {
        public string name;

        public NameAttribute(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// The text shown for a member or enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
    public class TextAttribute : Attribute
    {
        public string text;

        public TextAttribute(string text)
        {
            this.text = text;
        }
    }

    /// <summary>
    /// How a class or member is written to and read from XML: the element name, the name of the
    /// items of a collection, whether it is written at all, its order, whether it is an XML
    /// attribute rather than an element, the first version that has it, and whether it is
    /// required, read only, or written encrypted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class SerializeAttribute : Attribute
    {
        public string Name;
        public string ItemName;
        public bool Serialize;
        public int Order;
        public bool IsAttribute;
        public int Version;
        public bool Required;
        public bool ReadOnly;
        public bool Encrypted;

        public SerializeAttribute(string name, string itemName, bool serialize, int order, bool isAttribute, int version, bool required, bool readOnly, bool encrypted)
        {
            Name = name;
            ItemName = itemName;
            Serialize = serialize;
            Order = order;
            IsAttribute = isAttribute;
            Version = version;
            Required = required;
            ReadOnly = readOnly;
            Encrypted = encrypted;
        }
    }

    /// <summary>
    /// Scales a numeric member for display by the factor that a scale map holds for unitType; the
    /// value is divided by the same factor when it is written back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ScaleAttribute : Attribute, IScaleAttribute
    {
        public ScaleAttribute(object unitType)
        {
            this.unitType = unitType;
        }

        public object unitType { get; set; }
    }
}
