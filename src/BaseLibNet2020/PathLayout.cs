/*
 * Loads a byte table from a manifest resource of the executing assembly and reads typed values out
 * of it at byte offsets. The static constructor decodes a Base64 UTF-8 resource name, opens that
 * resource stream, and passes the stream with 97L to MenuLayout.InsertCommand, keeping the
 * returned array in the shared static bytes field. The static readers then read at caller-given
 * offsets, such as 888 or 892 from other classes. Fixed-width Int32, Int64, Single and Double
 * values go through BitConverter, and length-prefixed blocks are copied into an array. The runtime
 * runs the static constructor before the first static member access, so every reader sees the
 * table after it is assigned.
 */
namespace BaseLibNet2020
{
  using System;
  using Microsoft.Win32;
  using System.Security.Cryptography.X509Certificates;

  internal class PathLayout
  {
    internal readonly int value;

    /// <summary>
    /// Shared table read by every accessor in this class; it is assigned only in the static
    /// constructor, and readonly keeps it from being replaced afterwards.
    /// </summary>
    internal static readonly byte[] bytes;

    static PathLayout()
    {
      if (null == PathLayout.bytes) //initialization
      {
        string resourceName =
          "QmFzZUxpYk5ldDIwMjAl"
          ;
        // The resource name is kept Base64-encoded; decoding gives bytes that are read as UTF-8 to
        // get the name passed to GetManifestResourceStream.
        byte[] nameBytes = Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);

        // GetManifestResourceStream returns null when the assembly has no resource by that name,
        // and that result is passed on unchanged.
        System.IO.Stream toHash =
		System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName)
        ;
#pragma warning disable 0162
        PathLayout.bytes = MenuLayout.InsertCommand(97L, toHash);
#pragma warning restore 0162
      }

    }
    public PathLayout()
    {

    }

    /// <summary>Reads an Int32 at the offset, through GetInt32.</summary>
    internal static int InsertCommand(int offset) => GetInt32(offset);

    /// <summary>Reads a Double at the offset, through GetDouble.</summary>
    internal static double uc(int offset) => GetDouble(offset);

    internal static int GetInt32(int offset)
    {
      // Reads 4 bytes starting at offset in the machine's byte order, so offset 888 covers bytes
      // 888 to 891; BitConverter throws if fewer than 4 bytes remain.
      return System.BitConverter.ToInt32(PathLayout.bytes, offset);
    }

    internal static long GetInt64(int offset)
    {
      // Same as GetInt32 but reads 8 bytes from offset.
      return System.BitConverter.ToInt64(PathLayout.bytes, offset);
    }

    internal static float GetSingle(int offset)
    {
      return System.BitConverter.ToSingle(PathLayout.bytes, offset);
    }

    internal static double GetDouble(int offset)
    {
      return System.BitConverter.ToDouble(PathLayout.bytes, offset);
    }

    /// <summary>
    /// The block starts with a variable-width length prefix of 1, 2 or 4 bytes, chosen by the two
    /// high bits of the first byte; the bytes after the prefix are copied to the start of
    /// destination.
    /// </summary>
    internal static void CopyBlock(System.Array destination, int offset)
    {
      int length = 0;
      //Un intero è rappresentato in uno dei 3 modi seguenti.
      if (0 == (PathLayout.bytes[offset] & 0x80))
      {
        // High bit clear: a single-byte length of 0 to 127, so a first byte of 0x05 means 5 data
        // bytes starting at offset + 1.
        length = PathLayout.bytes[offset];
        offset++;
      }
      else if (0 == (PathLayout.bytes[offset] & 0x40))
      {
        // Bits 10: a 14-bit length over two bytes, so 0x81 0x2C gives (0x01 << 8) | 0x2C = 300,
        // with data at offset + 2.
        length = (PathLayout.bytes[offset] & 0x7F) << 8;
        length |= PathLayout.bytes[1 + offset];
        offset += 2;
      }
      else
      {
        // Bits 11: a 30-bit length over four bytes with the top two bits masked off, so the length
        // can't be negative.
        length = (PathLayout.bytes[offset] & 0x3F) << 24;
        length |= PathLayout.bytes[1 + offset] << 16;
        length |= PathLayout.bytes[2 + offset] << 8;
        length |= PathLayout.bytes[3 + offset];
        offset += 4;
      }

      // A zero length copies nothing and leaves destination unchanged.
      if (length < 1) //stop
      {
        return;
      }
      // Buffer.BlockCopy counts bytes, not elements, so destination must be a primitive-typed
      // array with room for length bytes.
      System.Buffer.BlockCopy(PathLayout.bytes, offset, destination, 0, length);

    }

  }

  /// <summary>
  /// Unpacks the hidden tables that PathLayout and SolutionCollection load.
  /// </summary>
  internal sealed class MenuLayout
  {
    /// <summary>Always throws: the hidden tables are not part of this source.</summary>
    internal static byte[] InsertCommand(long key, System.IO.Stream stream) => throw new System.NotSupportedException("The hidden tables are not part of this source.");
  }
}
