/*
 * Converts an object to Form with as; derived form classes pass, and anything else gives null.
 */
namespace BaseLibNet2020
{
  using System.Windows.Forms;

  internal sealed class TemplateCollection
  {
    internal static Form InsertCommand(object categoryAvailable)
    {
      return categoryAvailable as Form;
    }
  }
}
