/*
 * Loads a second byte table from a different manifest resource of the executing assembly in the
 * same way as PathLayout, passing the stream with 97L to MenuLayout.InsertCommand. GetString
 * decodes length-prefixed UTF-16 strings from that table at a caller-given offset, such as 874 or
 * 877, and interns the result.
 */
namespace BaseLibNet2020
{
  using System;
  using Microsoft.Win32;
  using System.Security.Cryptography.X509Certificates;

  internal class SolutionCollection
  {
    /// <summary>
    /// Own table, separate from PathLayout.bytes; it is assigned only in the static constructor.
    /// </summary>
    internal static readonly byte[] bytes;

    static SolutionCollection()
    {
      if (null == SolutionCollection.bytes) //initialization
      {
        string resourceName =
          "QmFzZUxpYk5ldDIwMjAk"
          ;
        byte[] nameBytes = Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);

        System.IO.Stream toHash =
		System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName)
        ;
#pragma warning disable 0162
        SolutionCollection.bytes = MenuLayout.InsertCommand(97L, toHash);
#pragma warning restore 0162
      }
    }
    public SolutionCollection()
    {
    }

    /// <summary>Reads a string at the offset, through GetString.</summary>
    internal static string InsertCommand(int offset) => GetString(offset);

    /// <summary>
    /// The length prefix uses the same 1-, 2- or 4-byte scheme as PathLayout.CopyBlock, and it
    /// counts bytes, not characters.
    /// </summary>
    internal static string GetString(int offset)
    {
      int length = 0;
      //Un intero è rappresentato in uno dei 3 modi seguenti.
      if (0 == (SolutionCollection.bytes[offset] & 0x80))
      {
        // Example: a first byte of 0x0A gives 10 bytes, which Encoding.Unicode decodes as 5 UTF-16
        // characters starting at offset + 1.
        length = SolutionCollection.bytes[offset];
        offset++;
      }
      else if (0 == (SolutionCollection.bytes[offset] & 0x40))
      {
        length = (SolutionCollection.bytes[offset] & 0x7F) << 8;
        length |= SolutionCollection.bytes[1 + offset];
        offset += 2;
      }
      else
      {
        length = (SolutionCollection.bytes[offset] & 0x3F) << 24;
        length |= SolutionCollection.bytes[1 + offset] << 16;
        length |= SolutionCollection.bytes[2 + offset] << 8;
        length |= SolutionCollection.bytes[3 + offset];
        offset += 4;
      }

      // A zero length gives String.Empty without decoding anything.
      if (length < 1) //stop
      {
        return System.String.Empty;
      }

      var result = System.Text.Encoding.Unicode.GetString(SolutionCollection.bytes, offset, length);

      // Interning returns the pooled instance, so repeated reads of the same offset give the same
      // string reference.
      return System.String.Intern(result);
    }

  }
}
