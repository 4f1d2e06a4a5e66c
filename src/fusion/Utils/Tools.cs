/*
 * Static helpers for null-aware string equality, typed array copies, integer ranges, filled
 * vectors, elementwise vector arithmetic, comma joining, index sorting and number parsing. Argsort
 * permutes an array of long indices so that the values they point to come out in order, leaving
 * the value arrays unchanged. The two-key Argsort overloads order by the first array and break
 * ties with the second. Range overloads stop before the end value and count down when the start is
 * larger. Errors are raised as SliceError, UnexpectedError or ValueConversionError.
 */
using System;
using evnerel.fusion.Utils;
using System.Text;
using evnerel.fusion;


namespace evnerel.fusion.Utils
{
  public class Tools
  {
    static public bool Equals(string a, string b)
    {
      // Returns true when both strings are null or hold the same characters; a null a with a
      // non-null b gives false without calling Equals on null.
      return (a == b) || ((a != null) && a.Equals(b));
    }

    static public int[] Arraycopy(int[] src, int srcoffset, int[] tgt, int tgtoffset, int size)
    {
      // Returns tgt so the copy can be used inline; Array.Copy throws if either range runs past
      // its array.
      Array.Copy(src, srcoffset, tgt, tgtoffset, size);
      return tgt;
    }
    static public long[] Arraycopy(long[] src, int srcoffset, long[] tgt, int tgtoffset, int size)
    {
      Array.Copy(src, srcoffset, tgt, tgtoffset, size);
      return tgt;
    }
    static public double[] Arraycopy(double[] src, int srcoffset, double[] tgt, int tgtoffset, int size)
    {
      Array.Copy(src, srcoffset, tgt, tgtoffset, size);
      return tgt;
    }

    /// <summary>
    /// These overloads accept 64-bit offsets and counts, such as SparseMatrix's Nnz.
    /// </summary>
    static public int[] Arraycopy(int[] src, long srcoffset, int[] tgt, long tgtoffset, long size)
    {
      Array.Copy(src, srcoffset, tgt, tgtoffset, size);
      return tgt;
    }
    static public long[] Arraycopy(long[] src, long srcoffset, long[] tgt, long tgtoffset, long size)
    {
      Array.Copy(src, srcoffset, tgt, tgtoffset, size);
      return tgt;
    }
    static public double[] Arraycopy(double[] src, long srcoffset, double[] tgt, long tgtoffset, long size)
    {
      Array.Copy(src, srcoffset, tgt, tgtoffset, size);
      return tgt;
    }
    /// <summary>
    /// Returns a new array of the same length holding a shallow copy of a; a null a throws on
    /// a.Length.
    /// </summary>
    static public double[] Arraycopy(double[] a)
    {
      double[] b = new double[a.Length];
      Array.Copy(a, b, a.Length);
      return b;
    }
    static public int[] Arraycopy(int[] a)
    {
      int[] b = new int[a.Length];
      Array.Copy(a, b, a.Length);
      return b;
    }
    static public long[] Arraycopy(long[] a)
    {
      long[] b = new long[a.Length];
      Array.Copy(a, b, a.Length);
      return b;
    }
    static public string[] Arraycopy(string[] a)
    {
      string[] b = new string[a.Length];
      Array.Copy(a, b, a.Length);
      return b;
    }

    /// <summary>
    /// The width is read from the first row only, so all rows are assumed to be the same length,
    /// and an empty outer array throws.
    /// </summary>
    static public int Matrixwidth(double[][] m) { return m[0].Length; }
    static public int Matrixheight(double[][] m) { return m.Length; }
    static public int Matrixwidth(Matrix[][] m) { return m[0].Length; }
    static public int Matrixheight(Matrix[][] m) { return m.Length; }

    /// <summary>
    /// For example, Range(4) gives {0,1,2,3}; a negative last throws when the array is allocated.
    /// </summary>
    static public int[] Range(int last)
    {
      int[] ret = new int[last];
      for (int i = 0; i < last; ++i) ret[i] = i;
      return ret;
    }
    /// <summary>
    /// Excludes to: Range(2,5) gives {2,3,4}. When from is above to, it counts down, so Range(5,2)
    /// gives {5,4,3}; equal bounds give an empty array.
    /// </summary>
    static public int[] Range(int from, int to)
    {
      if (from <= to)
      {
        int[] ret = new int[to - from];
        int cnt = 0;
        for (int i = from; i < to; ++i, ++cnt) ret[cnt] = i;
        return ret;
      }
      else
      {
        int[] ret = new int[from - to];
        int cnt = 0;
        for (int i = from; i > to; --i, ++cnt) ret[cnt] = i;
        return ret;
      }

    }
    /// <summary>
    /// The length 1+(to-from-1)/step rounds up, so Range(0,10,3) has 1+9/3 = 4 elements, {0,3,6,9}.
    /// A negative step counts down: Range(10,0,-4) gives {10,6,2}. Equal bounds give an empty array
    /// even with a zero step. With unequal bounds, a zero step or one pointing away from to throws
    /// UnexpectedError.
    /// </summary>
    static public int[] Range(int from, int to, int step)
    {
      if (from < to && step > 0)
      {
        int[] ret = new int[1 + (to - from - 1) / step];
        int cnt = 0;
        for (int i = from; i < to; i += step, ++cnt) ret[cnt] = i;
        return ret;
      }
      else if (from > to && step < 0)
      {
        int[] ret = new int[(from - to - 1) / (-step) + 1];
        int cnt = 0;
        for (int i = from; i > to; i += step, ++cnt) ret[cnt] = i;
        return ret;
      }
      else if (from == to)
      {
        return new int[0];
      }
      else
        throw new UnexpectedError("invalid integer range specified");
    }
    static public long[] Range(long last)
    {
      long[] ret = new long[last];
      for (int i = 0; i < last; ++i) ret[i] = (long)i;
      return ret;
    }

    static public long[] Range(long from, long to)
    {
      if (from <= to)
      {
        long[] ret = new long[to - from];
        long cnt = 0;
        for (long i = from; i < to; ++i, ++cnt) ret[cnt] = i;
        return ret;
      }
      else
      {
        long[] ret = new long[from - to];
        long cnt = 0;
        for (long i = from; i > to; --i, ++cnt) ret[cnt] = i;
        return ret;
      }
    }
    static public long[] Range(long from, long to, long step)
    {
      if (from < to && step > 0)
      {
        // Uses the same length rule as the int stepped Range, computed in 64-bit arithmetic.
        long[] ret = new long[1 + (to - from - 1) / step];
        long cnt = 0;
        long i = from;
        for (; i < to; i += step, ++cnt) ret[cnt] = i;
        return ret;
      }
      else if (from > to && step < 0)
      {
        long[] ret = new long[(from - to - 1) / (-step) + 1];
        long cnt = 0;
        long i = from;
        for (; i > to; i += step, ++cnt) ret[cnt] = i;
        return ret;
      }
      else if (from == to)
      {
        return new long[0];
      }
      else
        throw new UnexpectedError("invalid integer range specified");
    }

    static public double[] Zeros(int num) { return new double[num]; }
    static public double[][] Zeros(int dimi, int dimj)
    {
      // Allocates a jagged dimi-by-dimj array, with each row created separately and filled with
      // zeros.
      double[][] zeros = new double[dimi][];
      for (int i = 0; i < dimi; ++i)
      {
        zeros[i] = new double[dimj];
      }
      return zeros;
    }
    static public double[] Ones(int num) { return Makevector(1.0, num); }
    static public double[] Makevector(double val, int num)
    {
      double[] ret = new double[num];
      for (int i = 0; i < num; ++i) ret[i] = val;
      return ret;
    }
    static public int[] Makevector(int val, int num)
    {
      int[] ret = new int[num];
      for (int i = 0; i < num; ++i) ret[i] = val;
      return ret;
    }

    static public long[] Makevector(long val, int num)
    {
      long[] ret = new long[num];
      for (int i = 0; i < num; ++i) ret[i] = val;
      return ret;
    }

    /// <summary>
    /// Repeats the run first..last-1 num times; for example, Repeatrange(2,4,3) gives
    /// {2,3,2,3,2,3}.
    /// </summary>
    static public int[] Repeatrange(int first, int last, int num)
    {
      int len = last - first;
      int[] ret = new int[len * num];
      int cnt2 = 0;
      for (int j = 0; j < num; j++)
        for (int i = 0; i < len; i++, ++cnt2)
          ret[cnt2] = i + first;
      return ret;
    }
    static public long[] Repeatrange(long first, long last, long num)
    {
      long len = last - first;
      long[] ret = new long[len * num];
      long cnt2 = 0;
      for (long j = 0; j < num; j++)
        for (long i = 0; i < len; i++, ++cnt2)
          ret[cnt2] = i + first;
      return ret;
    }
    static public double[] Vectoradd(double[] lhs, double[] rhs)
    {
      // The result length follows lhs, and rhs must be at least as long or indexing throws; the
      // same rule holds for Vectorsub and Dot.
      double[] vec = new double[lhs.Length];
      for (int i = 0; i < lhs.Length; ++i) vec[i] = lhs[i] + rhs[i];
      return vec;
    }
    static public double[] Vectorsub(double[] lhs, double[] rhs)
    {
      double[] vec = new double[lhs.Length];
      for (int i = 0; i < lhs.Length; ++i) vec[i] = lhs[i] - rhs[i];
      return vec;
    }
    static public double[] Vectorneg(double[] rhs)
    {
      double[] vec = new double[rhs.Length];
      for (int i = 0; i < rhs.Length; ++i) vec[i] = -rhs[i];
      return vec;
    }
    static public double Dot(double[] lhs, double[] rhs)
    {
      double sum = 0.0;
      for (int i = 0; i < lhs.Length; ++i) sum += lhs[i] * rhs[i];
      return sum;
    }
    static public double Sum(double[] rhs)
    {
      double sum = 0.0;
      for (int i = 0; i < rhs.Length; ++i) sum += rhs[i];
      return sum;
    }
    static public string Stringvalue(int val)
    {
      return val.ToString();
    }

    static public string Stringvalue(long val)
    {
      return val.ToString();
    }

    /// <summary>
    /// Joins with commas and no spaces, so {1,2,3} gives "1,2,3"; an empty array throws because
    /// vals[0] is read unconditionally.
    /// </summary>
    static public string Joinvals(int[] vals)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(vals[0]);
      for (int i = 1; i < vals.Length; ++i)
      {
        sb.Append(',');
        sb.Append(vals[i]);
      }
      return sb.ToString();
    }

    static public string Joinvals(string[] vals)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(vals[0]);
      for (int i = 1; i < vals.Length; ++i)
      {
        sb.Append(',');
        sb.Append(vals[i]);
      }
      return sb.ToString();
    }
    /// <summary>
    /// Compares the pairs (v1_0,v1_1) and (v2_0,v2_1) lexicographically: the first values decide
    /// and the second values break ties, with the result -1, 0 or 1.
    /// </summary>
    static private int qsortCmp(int v1_0, int v1_1, int v2_0, int v2_1)
    {
      if (v1_0 < v2_0) return -1;
      if (v1_0 > v2_0) return 1;
      if (v1_1 < v2_1) return -1;
      if (v1_1 > v2_1) return 1;
      return 0;
    }

    static private void qsortSwap(long[] idx, int i, int j)
    {
      long tmp = idx[i];
      idx[i] = idx[j];
      idx[j] = tmp;
    }

    /// <summary>
    /// Partitions idx over [first,last). The pivot entry is moved to last-1, and every entry
    /// comparing less than or equal to it is swapped to the front. The pivot is then moved to
    /// storeIndex, which is returned as its final position.
    /// </summary>
    private static int qsortPartiotion(long[] idx, int[] vals1, int[] vals2, int first, int last, int pivotIndex)
    {
      int pivotVal0 = vals1[idx[pivotIndex]];
      int pivotVal1 = vals2[idx[pivotIndex]];
      qsortSwap(idx, pivotIndex, last - 1);
      int storeIndex = first;
      for (int i = first; i < last - 1; ++i)
      {
        if (qsortCmp(vals1[idx[i]], vals2[idx[i]], pivotVal0, pivotVal1) <= 0)
        {
          qsortSwap(idx, i, storeIndex);
          ++storeIndex;
        }
      }
      qsortSwap(idx, storeIndex, last - 1);
      return storeIndex;
    }
    private static void arg_qsort(long[] idx, int[] vals1, int[] vals2, int first, int last)
    {
      if (last > first)
      {
        // Uses the middle element as the pivot; the pivot's final slot is excluded from both
        // recursive calls.
        int pivotIndex = first + (last - first) / 2;
        int pivotNewIndex = qsortPartiotion(idx, vals1, vals2, first, last, pivotIndex);
        arg_qsort(idx, vals1, vals2, first, pivotNewIndex);
        arg_qsort(idx, vals1, vals2, pivotNewIndex + 1, last);
      }
    }

    /// <summary>
    /// Single-key quicksort over [first,last) with idx[first]'s value as the pivot. j moves down
    /// past values greater than the pivot, i moves up past values not greater, and out-of-place
    /// pairs are swapped until the two meet. For example, vals {2,3,1} with idx {0,1,2} ends as idx
    /// {2,0,1}.
    /// </summary>
    private static void arg_qsort(long[] idx, int[] vals, int first, int last)
    {
      if (first >= last - 1) return;

      long pivotIdx = idx[first];
      int pvt = vals[pivotIdx];

      int i = first, j = last - 1;
      while (i < j)
      {
        while (
          vals[idx[j]] > pvt
          && j > i)
          --j;
        while (
          vals[idx[i]] <= pvt
          && j > i)
          ++i;
        if (i < j)
        {
          long tmp = idx[i];
          idx[i] = idx[j];
          idx[j] = tmp;
        }
      }
      // If the meeting point holds a value above the pivot, i steps back one. The pivot then lands
      // on the last position whose value is not greater than it, and both sides around i are
      // sorted.
      if (vals[idx[i]] > pvt) --i;
      qsortSwap(idx, first, i);
      arg_qsort(idx, vals, first, i);
      arg_qsort(idx, vals, i + 1, last);
    }

    static public void Argsort(long[] idx, int[] vals, int first, int last)
    {
      // Throws SliceError when first is negative or last exceeds idx.Length.
      if (first < 0 || last > idx.Length) throw new SliceError("Invalid range");
      arg_qsort(idx, vals, first, last);
    }
    static public void Argsort(long[] idx, int[] vals1, int[] vals2, int first, int last)
    {
      if (first < 0 || last > idx.Length) throw new SliceError("Invalid range");
      arg_qsort(idx, vals1, vals2, first, last);
    }

    static public void Argsort(long[] idxs, int[] vals)
    {
      // idxs must already hold valid indices into vals, such as those from Range(vals.LongLength).
      arg_qsort(idxs, vals, 0, idxs.Length);
    }

    static public void Argsort(long[] idxs, int[] vals1, int[] vals2)
    {
      arg_qsort(idxs, vals1, vals2, 0, idxs.Length);
    }

    static public void Sort(int[] vals, int first, int last)
    {
      // Array.Sort takes a start and a count, so the half-open range [first,last) becomes last -
      // first elements.
      Array.Sort(vals, first, last - first);
    }

    static public void Sort(long[] vals, int first, int last)
    {
      Array.Sort(vals, first, last - first);
    }

    static public int RandInt(int max)
    {
      // A new Random with the fixed seed 12 is created on every call, so a given max always yields
      // the same value in [0,max).
      Random r = new Random(12);
      return r.Next(0, max);
    }
    /// <summary>
    /// Parsing uses the current culture and throws ValueConversionError on text that is not a
    /// valid number.
    /// </summary>
    static public int ToInt(string v)
    {
      int r;
      if (!int.TryParse(v, out r)) throw new ValueConversionError("Not an integer: " + v);
      return r;
    }
    static public double ToDouble(string v)
    {
      double r;
      // The message includes the rejected text, for example "Not a number: abc".
      if (!double.TryParse(v, out r)) throw new ValueConversionError("Not a number: " + v);
      return r;
    }
  }
}
