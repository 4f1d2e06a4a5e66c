/*
 * Converts between .NET strings and zero-terminated UTF-8 byte buffers. String_to_UTF8 appends a
 * terminating zero byte, and both UTF8_to_String overloads decode only up to the first zero byte;
 * the pointer overload first copies the bytes into an array and then calls the array overload.
 */
using System.Text;
using evnerel;
using evnerel.fusion.Utils;

namespace evnerel {
public class Utils {

  public static byte[] String_to_UTF8(string s) {
    UTF8Encoding utf8 = new UTF8Encoding();
    // One extra byte is reserved for the zero written after the encoded text.
    byte[] utf8_s     = new byte[utf8.GetByteCount(s)+1];

    int nbytes = utf8.GetBytes(s,0,s.Length,utf8_s,0);
    utf8_s[nbytes] = 0;
    return utf8_s;
  }

  public unsafe static string UTF8_to_String(byte[] b) {
    int i = 0;
    // Scans for the terminating zero; an array without one runs the index past the end and throws.
    while (b[i] != 0)
      ++i;

    char[] c;
    System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
    int len = decoder.GetCharCount(b, 0, i);
    c       = new char[len];
    decoder.GetChars(b, 0, i, c, 0);
    
    return new string(c);
  }

  public static unsafe string UTF8_to_String(byte * b) {
    // A null pointer yields the literal text "(null)" instead of throwing.
    if (b == null) return "(null)";

    int i = 0;
    while (b[i]!=0) 
      ++i;
    
    // The copy includes the terminator, so the array overload finds its stop byte.
    byte[] utf8 = new byte[i+1];
    for (int j = 0; j < i + 1; ++j) {
      utf8[j] = b[j];
    }

    return UTF8_to_String(utf8);
  }

}
}
