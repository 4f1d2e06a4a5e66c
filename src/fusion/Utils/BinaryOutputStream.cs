/*
 * Writes values to a newly created or truncated file using BinaryWriter's little-endian encoding,
 * returning the instance from each Write for chaining. Strings are stored as a four-byte length
 * followed by their UTF-8 bytes. Arrays are written element by element with no count, so a reader
 * must know the length in advance. Data may stay buffered until close is called.
 */
using System;
using System.IO;
using System.Text;

namespace evnerel.fusion.Utils
{
  public class BinaryOutputStream
  {
    private BinaryWriter sw;
    public BinaryOutputStream(string filename)
    {
      sw = new BinaryWriter(new FileStream(filename, FileMode.Create));
    }
    /// <summary>
    /// The prefix comes from Write(int), a fixed four-byte count unlike
    /// BinaryWriter.Write(string)'s variable-length prefix; for example, "hé" writes 3 followed by
    /// three bytes.
    /// </summary>
    public BinaryOutputStream Write(string v) { UTF8Encoding encodedString = new UTF8Encoding(); Byte[] ba = encodedString.GetBytes(v); sw.Write(ba.Length); sw.Write(ba); return this; }
    public BinaryOutputStream Write(bool v) { sw.Write(v); return this; }
    public BinaryOutputStream Write(int v) { sw.Write(v); return this; }
    public BinaryOutputStream Write(long v) { sw.Write(v); return this; }
    public BinaryOutputStream Write(double v) { sw.Write(v); return this; }
    public BinaryOutputStream Write(bool[] v) { for (int i = 0; i < v.Length; ++i) { sw.Write(v[i]); } return this; }
    public BinaryOutputStream Write(int[] v) { for (int i = 0; i < v.Length; ++i) { sw.Write(v[i]); } return this; }
    public BinaryOutputStream Write(long[] v) { for (int i = 0; i < v.Length; ++i) { sw.Write(v[i]); } return this; }
    public BinaryOutputStream Write(double[] v) { for (int i = 0; i < v.Length; ++i) { sw.Write(v[i]); } return this; }
    public void close() { sw.Close(); }
  }
}
