/*
 * Declares a sealed class with two static read-only fields of its own type, both left null.
 */
namespace BaseLibNet2020
{
  internal sealed class ActionFactory
  {
    internal static readonly ActionFactory categoryAvailable;
    protected internal static readonly ActionFactory childAddress;
  }
}
