/*
 * Keeps one process-wide registry of input field definitions, keyed by name, that can be filled
 * directly or from an XML template. LoadXml walks the template recursively through ParseNode. Each
 * recognised element becomes a String, ColorType, Numeric, Select, Radio, Date or Check object,
 * and AddField stores it in the shared dictionary. Every public entry point takes the monitor on
 * syncRoot through a disposable Locker, so ParseNode and AddField run only while LoadXml already
 * holds it. New entries overwrite older ones with the same name, and nothing is removed except by
 * Clear.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Xml;


namespace TeltaZo
{
    /// <summary>
    /// Contiene tutte le definizioni dei campi input (numeri, textboxes, ecc)
    /// </summary>
    public static partial class Fields
    {
        /// <summary>
        /// Monitor target shared by every Locker that lockObject hands out; all access to __fields
        /// goes through it.
        /// </summary>
        static object syncRoot = new object();
        /// <summary>
        /// Maps each definition's full name to the definition. The default string comparer is
        /// ordinal and case-sensitive, so names differing only in case stay separate entries.
        /// </summary>
        static Dictionary<string, IDefinition> __fields = new Dictionary<string, IDefinition>();

        /// <summary>
        /// Empties the registry under the lock. Definitions handed out earlier stay usable by
        /// whoever holds them.
        /// </summary>
        public static void Clear()
        {
            using (lockObject)
            {
                __fields.Clear();
            }
        }

        /// <summary>
        /// Merges definitions under the lock. A later item with an existing name replaces the
        /// earlier one, and items with a null or empty name are skipped silently.
        /// </summary>
        public static void Add(IEnumerable<IDefinition> fields)
        {
            using (lockObject)
            {
                foreach (var item in fields)
                {
                    if (!string.IsNullOrEmpty(item.name))
                    {
                        __fields[item.name] = item;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the XML text and adds its fields without clearing first, so existing definitions
        /// survive unless a new field has the same name. If parsing throws partway, fields already
        /// added stay in the registry, and the using block still releases the lock.
        /// </summary>
        public static void LoadXml(string xml)
        {
            using (lockObject)
            {
                var doc = new XmlDocument();
                // XmlDocument.LoadXml throws XmlException on text that is not well-formed; nothing
                // has been added at that point.
                doc.LoadXml(xml);

                // A well-formed document has exactly one root element, so at most one template is
                // parsed per call. The XML declaration and top-level comments do not match the
                // name.
                foreach (XmlNode category in doc.ChildNodes)
                {
                    if (category.Name == Defs.Node.TEMPLATE)
                    {
                        // Only the root template passes true, so only its element name goes into
                        // the address prefix.
                        ParseNode(category, string.Empty, true);
                    }
                }

            }
        }

        /// <summary>
        /// Builds definitions from the children of parent and prefixes each name attribute with
        /// address. Example: a string field with name "title" inside the root template gets the key
        /// made of the root element's name, then Defs.Lang.ITALIAN, then "title". Unrecognised
        /// elements are searched with appendName false, so wrapper elements add nothing to the key
        /// and fields in different wrappers can collide. Writes go through AddField without
        /// locking, so this must only run under the caller's lock.
        /// </summary>
        static void ParseNode(XmlNode parent, string address, bool appendName)
        {
            // The prefix is computed once, before any child is read, so every field below this
            // node shares it.
            if (appendName)
            {
                address = address + parent.Name + Defs.Lang.ITALIAN;
            }

            // The switch covers every child node, including text and comment nodes, which fall to
            // the default branch and recurse into their empty child lists.
            foreach (XmlNode node in parent.ChildNodes)
            {
                switch (node.Name)
                {
                    // Each field case reads the node's attributes in document order and ignores
                    // unknown ones. A node with no NAME attribute keeps a null name, and AddField
                    // drops it. A NAME attribute with an empty value yields the bare prefix as its
                    // key.
                    case Defs.Node.STRING:
                        {
                            var prop = new String();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.MAXLENGTH:
                                        // Convert.ToInt32 parses with the current culture and
                                        // throws FormatException on text such as "abc". Without
                                        // the attribute, maxLength keeps the constructor's
                                        // int.MaxValue.
                                        prop.maxLength = Convert.ToInt32(a.Value);
                                        break;
                                    case Defs.Props.READONLY:
                                        // bool.Parse ignores case, so " True " and "false" work
                                        // after Trim, while "1" or "yes" throw FormatException and
                                        // abort the whole load.
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                }
                            }

                            // Only ITEM children are read, each as a plain string. Duplicates are
                            // kept in order, and items without a non-empty TEXT attribute are
                            // dropped.
                            foreach (XmlNode item in node.ChildNodes)
                            {
                                if (item.Name == Defs.Node.ITEM)
                                {
                                    string text = null;
                                    foreach (XmlAttribute a in item.Attributes)
                                    {
                                        if (a.Name == Defs.Attribute.TEXT)
                                        {
                                            text = a.Value;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        prop.vItems.Add(text);
                                    }
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Colour fields take only the common attributes, with no extra properties or
                    // child items.
                    case Defs.Node.COLOR:
                        {
                            var prop = new ColorType();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.READONLY:
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Numeric attributes that are absent keep the constructor's Defs.Null
                    // defaults, so consumers can tell "not given" apart from an explicit value.
                    case Defs.Node.NUMERIC:
                        {
                            var prop = new Numeric();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.MIN:
                                        // Parsing uses the invariant culture, so "0.5" always
                                        // reads as 0.5, even where the comma is the decimal
                                        // separator. By contrast, DECIMALI is read with the
                                        // current culture.
                                        prop.min = Convert.ToDouble(a.Value, CultureInfo.InvariantCulture);
                                        break;
                                    case Defs.Props.MAX:
                                        prop.max = Convert.ToDouble(a.Value, CultureInfo.InvariantCulture);
                                        break;
                                    case Defs.Props.MOLTIPLICA:
                                        prop.scale = Convert.ToDouble(a.Value, CultureInfo.InvariantCulture);
                                        break;
                                    case Defs.Props.UNITA:
                                        prop.unit = a.Value;
                                        break;
                                    case Defs.Props.DECIMALI:
                                        prop.decimals = Convert.ToInt32(a.Value);
                                        break;
                                    case Defs.Props.READONLY:
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.FIELDNAME:
                                        prop.fieldNameDefault = a.Value;
                                        break;
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Selection options become (text, value) pairs. Each value is stored as a
                    // string in the object slot.
                    case Defs.Node.SELECTION:
                        {
                            var prop = new Select();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.READONLY:
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                }
                            }

                            foreach (XmlNode item in node.ChildNodes)
                            {
                                if (item.Name == Defs.Node.ITEM)
                                {
                                    string text = null;
                                    string value = null;
                                    foreach (XmlAttribute a in item.Attributes)
                                    {
                                        switch (a.Name)
                                        {
                                            case Defs.Attribute.TEXT:
                                                text = a.Value;
                                                break;
                                            case Defs.Definitivo.VALORE:
                                                value = a.Value;
                                                break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        // When VALORE is missing, the text doubles as the value.
                                        // Example: an ITEM with only TEXT "Rosso" becomes
                                        // ("Rosso", "Rosso").
                                        prop.vItems.Add((text, value ?? text));
                                    }
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Radio options become (text, value, tooltip) triples. The tooltip stays null
                    // when the ITEM has none.
                    case Defs.Node.RADIO:
                        {
                            var prop = new Radio();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.READONLY:
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                }
                            }

                            foreach (XmlNode item in node.ChildNodes)
                            {
                                if (item.Name == Defs.Node.ITEM)
                                {
                                    string text = null;
                                    string value = null;
                                    string tooltip = null;
                                    foreach (XmlAttribute a in item.Attributes)
                                    {
                                        switch (a.Name)
                                        {
                                            case Defs.Attribute.TEXT:
                                            // TEXT and LABEL both set the option text. If an ITEM
                                            // has both, whichever comes later in attribute order
                                            // wins.
                                            case Defs.Props.LABEL:
                                                text = a.Value;
                                                break;
                                            case Defs.Definitivo.VALORE:
                                                value = a.Value;
                                                break;
                                            case Defs.Props.TOOLTIP:
                                                tooltip = a.Value;
                                                break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        // As with selections, a missing VALORE falls back to the
                                        // text, so an option with LABEL "Sì" and no value becomes
                                        // ("Sì", "Sì", tooltip).
                                        prop.vItems.Add((text, value ?? text, tooltip));
                                    }
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Date fields take only the common attributes.
                    case Defs.Node.DATE:
                        {
                            var prop = new Date();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.READONLY:
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Check fields add useLabelOnControl, which stays true from the constructor
                    // unless the attribute sets it false.
                    case Defs.Node.CHECK:
                        {
                            var prop = new Check();
                            foreach (XmlAttribute a in node.Attributes)
                            {
                                switch (a.Name)
                                {
                                    case Defs.Attribute.NAME:
                                        prop.name = address + a.Value;
                                        break;
                                    case Defs.Props.LABEL:
                                        prop.label = a.Value;
                                        break;
                                    case Defs.Props.TOOLTIP:
                                        prop.tooltip = a.Value;
                                        break;
                                    case Defs.Props.PLACEHOLDER:
                                        prop.placeHolder = a.Value;
                                        break;
                                    case Defs.Props.READONLY:
                                        prop.readOnly = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.REQUIRED:
                                        prop.required = bool.Parse(a.Value.Trim());
                                        break;
                                    case Defs.Props.USELABELONCONTROL:
                                        prop.useLabelOnControl = bool.Parse(a.Value.Trim());
                                        break;
                                }
                            }

                            AddField(prop);
                        }
                        break;
                    // Any element name not listed above is treated as a container and searched
                    // with the same prefix. This covers stray ITEM elements outside a field, which
                    // have no field children and add nothing.
                    default:
                        ParseNode(node, address, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Stores def under its name, replacing any entry with that name. It takes no lock, because
        /// its only caller runs inside LoadXml's lock.
        /// </summary>
        static void AddField(IDefinition def)
        {
            // Skipping a null or empty name keeps keys meaningful and matches the rule in Add.
            if (string.IsNullOrEmpty(def.name))
                return;

            __fields[def.name] = def;
        }

        /// <summary>
        /// Returns the same dictionary instance that Clear, Add and LoadXml modify. The lock covers
        /// only fetching the reference, not the caller's later reads.
        /// </summary>
        internal static Dictionary<string, IDefinition> _fields
        {
            get
            {
                using (lockObject)
                {
                    return __fields;
                }
            }
        }

        /// <summary>
        /// Each read acquires syncRoot at once and returns a new Locker, so it must be used in a
        /// using block or disposed. A read that is never disposed keeps other threads out for good.
        /// Because Monitor is re-entrant, a thread already inside this lock can call Clear, Add or
        /// LoadXml without deadlocking.
        /// </summary>
        public static IDisposable lockObject
        {
            get
            {
                return new Locker(syncRoot);
            }
        }

        /// <summary>
        /// Wraps Monitor.Enter and Monitor.Exit so the lock can be released by a using block.
        /// </summary>
        sealed class Locker : IDisposable
        {
            readonly object target;
            /// <summary>
            /// Monitor.Enter sets this to true once the monitor is held, so Dispose only exits a
            /// monitor that was really entered.
            /// </summary>
            bool taken;

            public Locker(object target)
            {
                this.target = target;
                Monitor.Enter(target, ref taken);
            }

            /// <summary>
            /// Resetting taken before exiting makes a second Dispose a no-op, so the monitor is
            /// never exited more often than it was entered.
            /// </summary>
            public void Dispose()
            {
                if (taken)
                {
                    taken = false;
                    Monitor.Exit(target);
                }
            }
        }

        /// <summary>
        /// Properties common to every field kind. ParseNode fills them from the NAME, LABEL,
        /// TOOLTIP, PLACEHOLDER, READONLY and REQUIRED attributes.
        /// </summary>
        public interface IDefinition
        {
            string name { get; }
            string label { get; }
            string tooltip { get; }
            string placeHolder { get; }
            bool required { get; }
            bool readOnly { get; }
        }

        public interface ICheck : IDefinition
        {
            bool useLabelOnControl { get; }
        }

        /// <summary>
        /// Numeric bounds, scale, unit, decimals and default field name. Each keeps Defs.Null when
        /// the template does not set it.
        /// </summary>
        public interface INumeric : IDefinition
        {
            double min { get; }
            double max { get; }
            double scale { get; }
            string unit { get; }
            int decimals { get; }
            string fieldNameDefault { get; }
        }

        /// <summary>
        /// Options as (text, value, tooltip). The value is an object even though the XML loader
        /// always stores a string.
        /// </summary>
        public interface IRadio : IDefinition
        {
            IEnumerable<(string, object, string)> items { get; }
        }

        /// <summary>
        /// Options as (text, value), with the value falling back to the text when the loader finds
        /// no VALORE.
        /// </summary>
        public interface ISelect : IDefinition
        {
            IEnumerable<(string, object)> items { get; }
        }

        /// <summary>
        /// A length limit plus a list of plain text suggestions.
        /// </summary>
        public interface IString : IDefinition
        {
            int maxLength { get; }
            IEnumerable<string> items { get; }
        }

        /// <summary>
        /// Text field definition. vItems is the mutable list the loader fills, and items exposes it
        /// read-only.
        /// </summary>
        public class String : IString, IDefinition
        {
			public String()
            {
                // int.MaxValue stands for "no limit" when the template gives no MAXLENGTH.
                maxLength = int.MaxValue;
            }

            public string name
            {
                get; set;
            }
            public string label
            {
                get; set;
            }
            public string tooltip
            {
                get; set;
            }
            public string placeHolder
            {
                get; set;
            }
            public bool readOnly
            {
                get; set;
            }
            public bool required
            {
                get; set;
            }
            public int maxLength
            {
                get; set;
            }

            public List<string> vItems = new List<string>();
            /// <summary>
            /// The iterator reads vItems lazily, so it reflects later changes to the list. It
            /// throws InvalidOperationException if the list changes during enumeration, and it
            /// cannot be cast back to a List.
            /// </summary>
            public IEnumerable<string> items
            {
                get
                {
                    foreach (var item in vItems)
                    {
                        yield return item;
                    }
                }
            }

            /// <summary>
            /// Appends a per-kind suffix from Defs.Wizard, so a text field and a numeric field with
            /// the same name print differently.
            /// </summary>
            public override string ToString()
            {
                return name + Defs.Wizard.STRING;
            }

        }

        public class Numeric : INumeric, IDefinition
        {

            public string name
            {
                get; set;
            }
            public string label
            {
                get; set;
            }
            public string tooltip
            {
                get; set;
            }
            public bool readOnly
            {
                get; set;
            }
            public double min
            {
                get; set;
            }
            public double max
            {
                get; set;
            }
            public double scale
            {
                // scale starts as Defs.Null through the property initializer, and the constructor
                // sets the other numeric defaults. The loader overwrites each one only when its
                // attribute is present.
                get; set;
            } = (double)Defs.Null;
            public string unit
            {
                get; set;
            }
            public int decimals
            {
                get; set;
            }
            public string placeHolder
            {
                get; set;
            }
            public bool required
            {
                get; set;
            }
            public string fieldNameDefault
            {
                get; set;
            }

			/// <summary>
			/// decimals, min and max start as Defs.Null, cast to their own types, so an unset bound
			/// is not zero.
			/// </summary>
			public Numeric()
            {
                decimals = (int)Defs.Null;
                min = (double)Defs.Null;
                max = (double)Defs.Null;
            }

            public override string ToString()
            {
                return name + Defs.Wizard.NUMERIC;
            }

        }
        /// <summary>
        /// Selezione
        /// </summary>
        public class Select : ISelect, IDefinition
        {
            public string name
            {
                get; set;
            }
            public string label
            {
                get; set;
            }
            public string tooltip
            {
                get; set;
            }
            public string placeHolder
            {
                get; set;
            }
            public bool required
            {
                get; set;
            }
            public bool readOnly
            {
                get; set;
            }

            /// <summary>
            /// Mutable option list filled by ParseNode. items yields the same tuples lazily and in
            /// insertion order.
            /// </summary>
            public List<(string, object)> vItems = new List<(string, object)>();

            public IEnumerable<(string, object)> items
            {
                get
                {
                    foreach (var item in vItems)
                    {
                        yield return item;
                    }
                }
            }

            public override string ToString()
            {
                return name + Defs.Wizard.SELECT;
            }
        }

        /// <summary>
        /// Definisce un campo radio button
        /// </summary>
        public class Radio : IRadio, IDefinition
        {
            public string name
            {
                get; set;
            }
            public string label
            {
                get; set;
            }
            public string tooltip
            {
                get; set;
            }
            public string placeHolder
            {
                get; set;
            }
            public bool required
            {
                get; set;
            }
            public bool readOnly
            {
                get; set;
            }
            /// <summary>
            /// Lazily yields vItems in insertion order, so callers see the options without getting
            /// the list itself.
            /// </summary>
            public IEnumerable<(string, object, string)> items
            {
                get {
                    foreach (var item in vItems)
                    {
                        yield return item;
                    }
                }
            }

            /// <summary>
            /// Mutable option list filled by ParseNode, one (text, value, tooltip) entry per
            /// accepted ITEM.
            /// </summary>
            public List<(string, object, string)> vItems = new List<(string, object, string)>();

            public override string ToString()
            {
                return name + Defs.Wizard.RADIO;
            }
        }



        /// <summary>
        /// Date field with only the common properties. ToString tags it with Defs.Wizard.DATE.
        /// </summary>
        public class Date : IDate, IDefinition
        {
            public string name
            {
                get; set;
            }

            public string label
            {
                get; set;
            }

            public string tooltip
            {
                get; set;
            }

            public string placeHolder
            {
                get; set;
            }

            public bool required
            {
                get; set;
            }

            public bool readOnly
            {
                get; set;
            }

            public override string ToString()
            {
                return name + Defs.Wizard.DATE;
            }
        }

        /// <summary>
        /// Campo checkbox
        /// </summary>
        public class Check : ICheck, IDefinition
        {
            public string name
            {
                get; set;
            }
            public string label
            {
                get; set;
            }
            public string tooltip
            {
                get; set;
            }
            public string placeHolder
            {
                get; set;
            }
            public bool required
            {
                get; set;
            }
            public bool readOnly
            {
                get; set;
            }
            public bool useLabelOnControl
            {
                get; set;
            }

            /// <summary>
            /// useLabelOnControl defaults to true, so a template has to set USELABELONCONTROL to
            /// false explicitly to turn it off.
            /// </summary>
            public Check()
            {
                useLabelOnControl = true;
            }

            public override string ToString()
            {
                return name + Defs.Wizard.CHECK;
            }

        }

        /// <summary>
        /// Campo Colore
        /// </summary>
        public class ColorType : IColor, IDefinition
        {
            public string name
            {
                get; set;
            }
            public string label
            {
                get; set;
            }
            public string tooltip
            {
                get; set;
            }
            public string placeHolder
            {
                get; set;
            }
            public bool required
            {
                get; set;
            }
            public bool readOnly
            {
                get; set;
            }

            /// <summary>
            /// Colour fields are tagged with Defs.Wizard.COLOR, following the same name-plus-suffix
            /// scheme as the other kinds.
            /// </summary>
            public override string ToString()
            {
                return name + Defs.Wizard.COLOR;
            }
        }

		/// <summary>
		/// Attribute that carries a single name, set by its constructor and stored in a public
		/// field.
		/// </summary>
		public class FieldDefinitionAttribute : System.Attribute
		{
			public string name;

			public FieldDefinitionAttribute(string name)
			{
				this.name = name;
			}
		}
	}
}
