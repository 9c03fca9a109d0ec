/*
 * Casts to Enum with as, so boxed enum values pass and null or other types give null.
 */
namespace BaseLibNet2020
{
  using System;

  internal sealed class NetworkStack
  {
    internal static Enum InsertCommand(object categoryAvailable) => categoryAvailable as Enum;
  }
}
