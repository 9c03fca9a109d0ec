namespace BaseLibNet2020.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager(SolutionCollection.InsertCommand(7496), typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap ExpandLess20
        {
            get
            {
                object obj = ResourceManager.GetObject(SolutionCollection.InsertCommand(7555), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExpandMore20
        {
            get
            {
                object obj = ResourceManager.GetObject(SolutionCollection.InsertCommand(7580), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string String1
        {
            get
            {
                return ResourceManager.GetString(SolutionCollection.InsertCommand(7605), resourceCulture);
            }
        }
    }
}
