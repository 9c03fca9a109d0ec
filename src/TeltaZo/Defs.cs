using System;
using System.ComponentModel;
using System.Drawing;

namespace TeltaZo
{
    /// <summary>
    /// Shared constants: the XML names read by Fields.LoadXml, the suffixes the definitions show in
    /// ToString, and the Null marker that stands for "not set" in int, double and other fields.
    /// </summary>
    public static partial class Defs
    {
        /// <summary>
        /// Element names of a field template: a root TEMPLATE element holds field elements, and
        /// list fields hold ITEM elements.
        /// </summary>
        public static class Node
        {
            public const string TEMPLATE = "template";
            public const string STRING = "string";
            public const string COLOR = "color";
            public const string NUMERIC = "numeric";
            public const string SELECTION = "select";
            public const string RADIO = "radio";
            public const string DATE = "date";
            public const string CHECK = "check";
            public const string ITEM = "item";
        }

        /// <summary>
        /// The field's name attribute, and the display text attribute of an item.
        /// </summary>
        public static class Attribute
        {
            public const string NAME = "name";
            public const string TEXT = "text";
        }

        /// <summary>
        /// Attribute names of a field element; each fills the definition member of the same name.
        /// </summary>
        public static class Props
        {
            public const string LABEL = "label";
            public const string TOOLTIP = "tooltip";
            public const string PLACEHOLDER = "placeholder";
            public const string MAXLENGTH = "maxlength";
            public const string READONLY = "readonly";
            public const string REQUIRED = "required";
            public const string MIN = "min";
            public const string MAX = "max";
            public const string MOLTIPLICA = "scale";
            public const string UNITA = "unit";
            public const string DECIMALI = "decimals";
            public const string FIELDNAME = "fieldname";
            public const string USELABELONCONTROL = "uselabeloncontrol";
        }

        /// <summary>
        /// The stored value attribute of a select or radio item.
        /// </summary>
        public static class Definitivo
        {
            public const string VALORE = "value";
        }

        /// <summary>
        /// Separator between the template name and the field name in a registry key, so the field
        /// "width" of template "beam" is found as "beam.width".
        /// </summary>
        public static class Lang
        {
            public const string ITALIAN = ".";
        }

        /// <summary>
        /// Suffixes the definitions append to their key in ToString, naming the kind of field.
        /// </summary>
        public static class Wizard
        {
            public const string STRING = " (string)";
            public const string NUMERIC = " (numeric)";
            public const string SELECT = " (select)";
            public const string RADIO = " (radio)";
            public const string DATE = " (date)";
            public const string CHECK = " (check)";
            public const string COLOR = " (color)";
        }

        /// <summary>
        /// The "not set" marker. It reads as int.MaxValue as an int, NaN as a double, Color.Empty
        /// as a colour and DRect.Empty as a rectangle; IsNull tells these values apart from real
        /// ones.
        /// </summary>
        public static readonly NullValue Null;

        /// <summary>
        /// Type of Defs.Null: it carries no data and converts to the "not set" value of the type
        /// it is read as.
        /// </summary>
        public partial struct NullValue
        {
            public static implicit operator int(NullValue n) => int.MaxValue;
            public static implicit operator double(NullValue n) => double.NaN;
            public static implicit operator Color(NullValue n) => Color.Empty;
        }

        /// <summary>
        /// True for the int read of Defs.Null.
        /// </summary>
        public static bool IsNull(int value) => value == int.MaxValue;

        /// <summary>
        /// True for the double read of Defs.Null (NaN).
        /// </summary>
        public static bool IsNull(double value) => double.IsNaN(value);

        /// <summary>
        /// True for a null or empty string.
        /// </summary>
        public static bool NullOrEmpty(string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// Separator of member paths, as in "Owner.Address.City".
        /// </summary>
        public const string Dot = ".";

        /// <summary>
        /// Name of the static factory method a list looks for on its item type before it falls
        /// back to the default constructor.
        /// </summary>
        public const string Init = "Init";

        /// <summary>
        /// Attribute type that marks a property hidden from the designer ([Browsable(false)]).
        /// </summary>
        public static readonly Type BrowsableFalseType = typeof(BrowsableAttribute);

        /// <summary>
        /// Value written to a component's Localizable property to switch localization off.
        /// </summary>
        public const bool unknownField = false;
    }
}
