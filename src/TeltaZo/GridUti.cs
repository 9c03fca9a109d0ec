/*
 * Extension methods that turn a DevExpress grid view's layout into a string and back, so it can be
 * kept as text. Both pass the layout through an in-memory stream.
 */
using System;
using System.IO;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace TeltaZo
{
  // FUNZIONI PER LE GRIGLIE
  // =============================
  public static class GridUti
  {
    public static String Config(this BaseView bv)
    {
      using (MemoryStream memStr = new MemoryStream())
      {
        bv.SaveLayoutToStream(memStr);
        // Rewinding is needed, since saving leaves the position at the end and ReadToEnd would
        // otherwise return nothing.
        memStr.Position = 0;
        
        using (StreamReader SR = new StreamReader(memStr))
          return SR.ReadToEnd();
      }
    }

    public static void Config(this BaseView bv, String value)
    {
      // Null or empty text leaves the current layout untouched.
      if (String.IsNullOrEmpty(value)) return;

      using (MemoryStream memStr = new MemoryStream())
      {
        using (StreamWriter Sr = new StreamWriter(memStr))
        {
          Sr.Write(value);
          // Flushing pushes the buffered text into the memory stream before it is rewound and
          // read.
          Sr.Flush();

          memStr.Position = 0;
          {
            // Errors from restoring are swallowed, so malformed text never reaches the caller.
            try
            {
              bv.RestoreLayoutFromStream(memStr);
            }
            catch { }
          }
        }
      }
      
    }
  }
}
