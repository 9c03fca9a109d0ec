using System;
using System.ComponentModel;

namespace TeltaZo
{
    /// <summary>
    /// Names and types the control helpers look for: in Delocalize and in the registry read of
    /// the Windows font scale.
    /// </summary>
    public static class MeGlobals
    {
        /// <summary>
        /// The first id of a new set of delocalized property keys.
        /// </summary>
        public const string ControlDaltara = "Control";
        /// <summary>
        /// The declaring type of Site and Container, whose properties Delocalize skips.
        /// </summary>
        public const string WinFormsControl = "System.ComponentModel.Component";
        /// <summary>
        /// The attribute that hides an overridden member from code editors.
        /// </summary>
        public static readonly Type InternalOverloadAttributeType = typeof(EditorBrowsableAttribute);
        public const string Localizable = "Localizable";
        public const string BooleanCapital = "Boolean";
        public static readonly Type NonSerializedType = typeof(NonSerializedAttribute);
        public const string ControlPanelDesktop = @"Control Panel\Desktop";
        public const string LogPixels = "LogPixels";
    }
}
