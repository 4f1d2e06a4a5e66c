/*
 * Writes text values to a file through a StreamWriter, returning the same instance from each call
 * for chaining. Construction creates or overwrites the file, and output may stay buffered until
 * Close is called.
 */
using System.IO;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
  public class OutputFileStream
  {
    private StreamWriter sw;
    public OutputFileStream(string filename)
    {
      sw = new StreamWriter(filename);
    }
    public OutputFileStream Write(string v) { sw.Write("{0}",v); return this; }
    public OutputFileStream Write(int v) { sw.Write("{0}", v); return this; }
    public OutputFileStream Write(long v) { sw.Write("{0}", v); return this; }
    public OutputFileStream Write(double v) { sw.Write("{0}", v); return this; }
    public OutputFileStream Lf() { sw.WriteLine(""); return this; }
    public void Close() { sw.Close(); } 
  }
}
