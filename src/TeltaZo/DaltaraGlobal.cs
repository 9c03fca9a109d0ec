/*
 * Keeps one shared instance in Current. Each constructor call replaces it and passes the shared
 * strings object on, and Init creates one only when none exists.
 */
using System.Windows.Forms;
using System.Web;

namespace TeltaZo
{
    public class DaltaraGlobal
    {
        public static DaltaraGlobal Current;

        public DaltaraGlobal()
        {
            Current = this;

            BaseLibNet2020.PictureSettings.InsertCommand(strings);


        }

        /// <summary>
        /// The static initializer runs before any constructor body, so strings is set before the
        /// constructor passes it on.
        /// </summary>
        public static Resources.LanguageClass strings = BaseLibNet2020.NodeManager.InsertCommand();

        public static void Init()
        {
            if(Current==null)
            {
                Current = BaseLibNet2020.FunctionDesigner.InsertCommand();

            }
        }


        
        public virtual string GoogleApiKey
        {
            get { return null; }
        }
    }
}
