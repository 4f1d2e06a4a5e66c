/*
 * Prints values to the console in a fluent style. Each P overload writes one value with no
 * separator and returns the same instance, so calls can be chained, and Lf ends the line. Arrays
 * print as "[ a,b,c ]", empty arrays as "[]" and null arrays as "<null>". No state is kept between
 * calls.
 */
using System;

namespace evnerel.fusion
{
  public class Debug
  {
    /// <summary>
    /// Starts a chain; for example, Debug.O().P("x=").P(3).Lf() prints "x=3" and then a newline.
    /// </summary>
    public static Debug O()
    {
      return new Debug();
    }

    public Debug P(string val)
    {
      Console.Write("{0}", val);
      return this;
    }
    public Debug P(int val)
    {
      Console.Write("{0}", val);
      return this;
    }
    public Debug P(long val)
    {
      Console.Write("{0}", val);
      return this;
    }
    public Debug P(double val)
    {
      Console.Write("{0}", val);
      return this;
    }
    public Debug P(bool val)
    {
      // Writes lower-case "true"/"false" instead of the "True"/"False" that Console.Write(bool)
      // would produce.
      if (val)
        Console.Write("true");
      else
        Console.Write("false");
      return this;
    }
    public Debug Lf()
    {
      Console.WriteLine("");
      return this;
    }
    public Debug P(double[] val)
    {
      if (val == null)
      {
        Console.Write("<null>");
      }
      else
      {
        if (val.Length > 0)
        {
          // The first element is written with the opening bracket and every later one with a
          // leading comma.
          Console.Write("[ {0}", val[0]);
          for (int i = 1; i < val.Length; i++)
          {
            Console.Write(",{0}", val[i]);
          }
          Console.Write(" ]");
        }
        else
        {
          Console.Write("[]");
        }
      }
      return this;
    }
    public Debug P(int[] val)
    {
      if (val == null)
      {
        Console.Write("<null>");
      }
      else
      {
        if (val.Length > 0)
        {
          // For example, {1,2,3} prints "[ 1,2,3 ]", with a space inside each bracket but none
          // after the commas.
          Console.Write("[ {0}", val[0]);
          for (int i = 1; i < val.Length; i++)
          {
            Console.Write(",{0}", val[i]);
          }
          Console.Write(" ]");
        }
        else
        {
          Console.Write("[]");
        }
      }
      return this;
    }
    /// <summary>
    /// Produces the same output format as the int and double array overloads.
    /// </summary>
    public Debug P(long[] val)
    {
      if (val == null)
      {
        Console.Write("<null>");
      }
      else
        if (val.Length > 0)
        {
          Console.Write("[ {0}", val[0]);
          for (int i = 1; i < val.Length; i++)
          {
            Console.Write(",{0}", val[i]);
          }
          Console.Write(" ]");
        }
        else
        {
          Console.Write("[]");
        }
      return this;
    }
  }
}
