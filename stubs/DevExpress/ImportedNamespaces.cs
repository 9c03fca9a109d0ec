// Stand-in for DevExpress namespaces the project imports but barely uses (layout control,
// accessibility, design-time helpers ...): one small type each, so the imports resolve.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraLayout
{
    /// <summary>Container the project repaints flat; a plain control here.</summary>
    public class LayoutControl : Control
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.Accessibility
{
    /// <summary>Accessibility object of a control (the namespace is only imported).</summary>
    public class BaseAccessible : Control.ControlAccessibleObject
    {
        public BaseAccessible(Control owner) : base(owner) { }
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>Designer of a container control (the namespace is only imported).</summary>
    public class BaseParentControlDesigner : System.Windows.Forms.Design.ParentControlDesigner
    {
    }
}

namespace DevExpress.Utils.Design.Internal
{
    /// <summary>Only imported by the project.</summary>
    public static class DesignInternal
    {
    }
}

namespace DevExpress.Utils.Registrator
{
    /// <summary>Only imported by the project.</summary>
    public static class RegistratorNamespace
    {
    }
}

namespace DevExpress.Utils.Internal
{
    /// <summary>Only imported by the project.</summary>
    public static class UtilsInternal
    {
    }
}

namespace DevExpress.XtraEditors.ColorPickEditControl
{
    /// <summary>Only imported by the project.</summary>
    public static class ColorPickEdit
    {
    }
}

namespace DevExpress.XtraEditors.DynamicLoading
{
    /// <summary>Only imported by the project.</summary>
    public static class DynamicLoadingNamespace
    {
    }
}
