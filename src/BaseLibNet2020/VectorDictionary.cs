/*
 * Casts an object to ManagementObject, throwing InvalidCastException for other types; null passes
 * as null.
 */
namespace BaseLibNet2020
{
  using System.Management;

  internal sealed class VectorDictionary
  {
    internal static ManagementObject InsertCommand(object categoryAvailable)
    {
      return (ManagementObject)categoryAvailable;
    }
  }
}
