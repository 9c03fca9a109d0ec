using System;

namespace TeltaZo
{
    /// <summary>
    /// A control bound to one field (FieldName) of a table or object (TableName). Its value can be
    /// written in and cleared.
    /// </summary>
    public interface IRField
    {
        string ControlName { get; }
        string TableName { get; set; }
        string FieldName { get; set; }
        Type FieldType { get; }
        object DataValue { set; }
        void Clear();
        void SetError();
    }

    /// <summary>
    /// A data field whose shown text can be reset, for example when it is disabled.
    /// </summary>
    public interface IRDataField : IRField
    {
        string Text { get; set; }
    }

    /// <summary>
    /// A field that can be switched on and off and reports whether it is read-only.
    /// </summary>
    public interface IRWField
    {
        bool Enabled { get; set; }
        bool ReadOnly { get; }
    }

    /// <summary>
    /// A data field whose value can also be read back, with a length limit and a required flag.
    /// </summary>
    public interface IRWDataField : IRDataField, IRWField
    {
        new object DataValue { get; set; }
        int MaxLength { get; set; }
        bool Required { get; set; }
    }

    /// <summary>
    /// A field whose change event can be held back while values are loaded into it.
    /// </summary>
    public interface ICanSuspendChangeEvent
    {
        void SuspendChangedEvent();
        void ResumeChangedEvent();
    }

    /// <summary>
    /// A field that raises OnChange when its value changes.
    /// </summary>
    public interface IFieldChangeEvent
    {
        event EventHandler OnChange;
    }

    /// <summary>
    /// A field that shows a number in a unit with a number of decimals.
    /// </summary>
    public interface INumericField
    {
        string unit { get; }
        int decimalsCount { get; }
    }

    /// <summary>
    /// Marks an object that takes part in field change notification.
    /// </summary>
    public interface IFieldChanged
    {
    }

    /// <summary>
    /// Marks an object that is told when a field changes.
    /// </summary>
    public interface IOnFieldChanged
    {
    }

    /// <summary>
    /// A control that decides on its own whether it counts as visible.
    /// </summary>
    public interface IVisible
    {
        bool Visible { get; }
    }

    /// <summary>
    /// A container that gives the localization prefix of the controls inside it.
    /// </summary>
    public interface ILocalizerPrefix
    {
        ControlLocalizer Localizer { get; }
    }

    /// <summary>
    /// The localization settings of a container: the prefix its texts are keyed under.
    /// </summary>
    public class ControlLocalizer
    {
        public string Prefix { get; set; }
    }

    /// <summary>
    /// Handles the message a new instance of the program passes to the one already running.
    /// </summary>
    public delegate void NewInstanceMessageEventHandler(object sender, string message);

    /// <summary>
    /// An object that makes a copy of itself of its own type.
    /// </summary>
    public interface ICloneable<T>
    {
        T Clone();
    }

    /// <summary>
    /// An attribute that names the unit type whose factor, looked up in a scale map, converts the
    /// member's value for display.
    /// </summary>
    public interface IScaleAttribute
    {
        object unitType { get; }
    }
}
