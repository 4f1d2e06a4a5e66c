/*
 * Accumulates text in a StringBuilder through chainable A overloads, each of which appends one
 * value and returns the same instance. Array overloads write "[a,b]" with no spaces, "[]" when
 * empty and "<null>" for a null array. ToString returns the text so far without clearing it.
 * ConsolePrint writes the text as one line and then empties the buffer, so the instance can be
 * reused.
 */
using System;
using System.Text;

namespace evnerel.fusion.Utils
{
  public class StringBuffer
  {
    private StringBuilder sb;
    public StringBuffer()
    {
      sb = new StringBuilder();
    }
    public StringBuffer Clear()
    {
      // Setting Length to zero empties the builder while keeping its allocated capacity.
      sb.Length = 0;
      return this;
    }

    public StringBuffer A(UInt32 value)
    {
      sb.Append(value);
      return this;
    }

    public StringBuffer A(int value)
    {
      sb.Append(value);
      return this;
    }
    public StringBuffer A(double value)
    {
      // Doubles are formatted with the current culture, so 1.5 may appear as "1,5".
      sb.Append(value);
      return this;
    }
    public StringBuffer A(string value)
    {
      sb.Append(value);
      return this;
    }
    public StringBuffer A(bool value)
    {
      // Appends "True" or "False" with bool's default capitalisation, unlike Debug.P(bool).
      sb.Append(value);
      return this;
    }
    public StringBuffer A(string[] value)
    {
      if (value == null)
      {
        sb.Append("<null>");
      }
      else
      {
        if (value.Length > 0)
        {
          sb.Append('[');
          // A null element appends nothing, so {"a",null} gives "[a,]".
          sb.Append(value[0]);
          for (int i = 1; i < value.Length; i++)
          {
            sb.Append(',');
            sb.Append(value[i]);
          }
          sb.Append(']');
        }
        else
        {
          sb.Append("[]");
        }
      }
      return this;
    }
    public StringBuffer A(int[] value)
    {
      if (value == null)
      {
        sb.Append("<null>");
      }
      else
      {
        if (value.Length > 0)
        {
          sb.Append('[');
          // For example, {1,2,3} gives "[1,2,3]", with no spaces, unlike Debug's "[ 1,2,3 ]".
          sb.Append(value[0]);
          for (int i = 1; i < value.Length; i++)
          {
            sb.Append(',');
            sb.Append(value[i]);
          }
          sb.Append(']');
        }
        else
        {
          sb.Append("[]");
        }
      }
      return this;
    }
    public StringBuffer A(long[] value)
    {
      if (value == null)
      {
        sb.Append("<null>");
      }
      else
      {
        if (value.Length > 0)
        {
          sb.Append('[');
          sb.Append(value[0]);
          for (int i = 1; i < value.Length; i++)
          {
            sb.Append(',');
            sb.Append(value[i]);
          }
          sb.Append(']');
        }
        else
        {
          sb.Append("[]");
        }
      }
      return this;
    }
    public StringBuffer A(double[] value)
    {
      if (value == null)
      {
        sb.Append("<null>");
      }
      else
      {
        if (value.Length > 0)
        {
          sb.Append('[');
          sb.Append(value[0]);
          for (int i = 1; i < value.Length; i++)
          {
            sb.Append(',');
            sb.Append(value[i]);
          }
          sb.Append(']');
        }
        else
        {
          sb.Append("[]");
        }
      }
      return this;
    }

    public StringBuffer Lf()
    {
      // Always appends a bare "\n", whatever Environment.NewLine is.
      sb.Append("\n");
      return this;
    }

    public override string ToString()
    {
      return this.sb.ToString();
    }

    public StringBuffer ConsolePrint()
    {
      // WriteLine adds its own newline after the text, and Clear then resets the buffer so the
      // next output starts empty.
      Console.WriteLine(sb.ToString());
      this.Clear();
      return this;
    }
  }
}
