using System;

namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// Stable index sorts. Perm holds indexes into the value arrays and is the only array that gets
    /// reordered.
    /// </summary>
    public class Sort
    {

      /// <summary>
      /// Compare element with index lhsidx in val1,val2 with element with index rhsidx
      /// in val1, val2 and return -1 (LT), 0 (EQ) or 1 (GT)
      /// </summary>
      /// <param name="val1">Array of ints</param>
      /// <param name="val2">Array of ints</param>
      /// <param name="lhsidx">Array index</param>
      /// <param name="rhsidx">Array index</param>
      public static int CompareArg(int[] val1, int[] val2, long lhsidx, long rhsidx)
      {
        // Lexicographic order: val1 decides first, and val2 breaks ties only.
        if (val1[lhsidx] < val1[rhsidx])
          return -1;
        if (val1[lhsidx] > val1[rhsidx])
          return 1;
        if (val2[lhsidx] < val2[rhsidx])
          return -1;
        if (val2[lhsidx] > val2[rhsidx])
          return 1;
        return 0;
      }
      /// <summary>
      /// Merge two sorted lists perm_src[src_base1, src_base1+num1) and perm_src[src_base2, src_base2+num2)
      /// into one sorted list perm_tgt[tgt_base, tgt_base+num1+num2
      /// The result is stable.
      /// </summary>
      private static void Argmerge(long[] perm_src,
                            long src_base1, long num1,
                            long src_base2, long num2,
                            long[] perm_tgt,
                            long tgt_base,
                            int[] val1,
                            int[] val2)
      {
        long tgt = tgt_base;
        long src1 = 0;
        long src2 = 0;

        while (src1 < num1 && src2 < num2)
        {
          // Using <= takes from the first run on ties, which keeps the merge stable. Changing it
          // to < would break stability.
          if (CompareArg(val1, val2, perm_src[src1 + src_base1], perm_src[src2 + src_base2]) <= 0)
          {
            perm_tgt[tgt] = perm_src[src1 + src_base1];
            src1++;
          }
          else
          {
            perm_tgt[tgt] = perm_src[src2 + src_base2];
            src2++;
          }
          tgt++;
        }

        while (src1 < num1)
        {
          perm_tgt[tgt] = perm_src[src1 + src_base1];
          src1++;
          tgt++;
        }
        while (src2 < num2)
        {
          perm_tgt[tgt] = perm_src[src2 + src_base2];
          src2++;
          tgt++;
        }
      }

      /// <summary>
      /// Merge two sorted lists perm_src[src_base1, src_base1+num1) and perm_src[src_base2, src_base2+num2)
      /// into one sorted list perm_tgt[tgt_base, tgt_base+num1+num2
      /// The result is stable.
      /// </summary>
      private static void Argmerge(long[] perm_src,
                            long src_base1, long num1,
                            long src_base2, long num2,
                            long[] perm_tgt,
                            long tgt_base,
                            int[] val)
      {
        long tgt = tgt_base;
        long src1 = 0;
        long src2 = 0;

        while (src1 < num1 && src2 < num2)
        {
          if (val[perm_src[src_base1 + src1]] <= val[perm_src[src_base2 + src2]])
          {
            perm_tgt[tgt] = perm_src[src1 + src_base1];
            src1++;
          }
          else
          {
            perm_tgt[tgt] = perm_src[src2 + src_base2];
            src2++;
          }
          tgt++;
        }

        while (src1 < num1)
        {
          perm_tgt[tgt] = perm_src[src1 + src_base1];
          src1++;
          tgt++;
        }
        while (src2 < num2)
        {
          perm_tgt[tgt] = perm_src[src2 + src_base2];
          src2++;
          tgt++;
        }
      }

      /// <summary>
      /// Sort perm[first,last) subject to val1[perm[first, last)],val2[perm[first,last)] using a MergeSort.
      /// </summary>
      /// <param name="perm">Permutation to sort.</param>
      /// <param name="val1">First Array of ints.</param>
      /// <param name="val2">Second array of ints. </param>
      public static void Argsort_merge(long[] perm, int[] val1, int[] val2, long first, long last)
      {
        // Bottom-up merge sort. Runs of width l double each pass, and the data moves back and
        // forth between perm and the scratch array p1. For example, n=5 uses passes l=1,2,4.
        long n = last - first;
        long[] p0 = perm;
        long b0 = first;
        long[] p1 = new long[last - first];
        long b1 = 0;
        bool flip = true;

        for (long l = 1; l < n; l *= 2)
        {
          if (flip)
          {
            long i;
            // The bound n - l*2 stops before the final pair of runs, which may be short or single.
            // The two branches below handle that pair.
            for (i = 0; i < n - l * 2; i += l * 2)
              Argmerge(p0, b0 + i, l, b0 + i + l, l, p1, b1 + i, val1, val2);
            if (i < n - l) /* 2 of lists; last one is short */
              Argmerge(p0, b0 + i, l, b0 + i + l, n - i - l, p1, b1 + i, val1, val2);
            else if (i < n) /* 1 list left; copy the rest */
              Utils.Tools.Arraycopy(p0, b0 + i, p1, b1 + i, n - i);
          }
          else
          {
            long i;
            for (i = 0; i < n - l * 2; i += l * 2)
              Argmerge(p1, b1 + i, l, b1 + i + l, l, p0, b0 + i, val1, val2);
            if (i < n - l) /* 2 lists; last one is short */
              Argmerge(p1, b1 + i, l, b1 + i + l, n - i - l, p0, b0 + i, val1, val2);
            else if (i < n) /* 1 list left; copy the rest */
              Utils.Tools.Arraycopy(p1, b1 + i, p0, b0 + i, n - i);
          }
          flip = !flip;
        }
        // If an odd number of passes ran, the sorted result is in p1 and must be copied back to
        // perm[first..). If n<=1, no pass runs and perm is left unchanged.
        if (!flip)
          Utils.Tools.Arraycopy(p1, 0, p0, first, n);
      }

      /// <summary>
      /// Sort perm[first,last) subject to val[perm[first, last)] using a MergeSort.
      /// </summary>
      /// <param name="perm">Permutation to sort.</param>
      /// <param name="val">Array of ints.</param>
      public static void Argsort_merge(long[] perm, int[] val, long first, long last)
      {
        // Same bottom-up scheme as the two-key overload, ordering by val alone.
        long n = last - first;
        long[] p0 = perm;
        long b0 = first;
        long[] p1 = new long[last - first];
        long b1 = 0;
        bool flip = true;

        for (long l = 1; l < n; l *= 2)
        {
          if (flip)
          {
            long i;
            for (i = 0; i < n - l * 2; i += l * 2)
              Argmerge(p0, b0 + i, l, b0 + i + l, l, p1, b1 + i, val);
            if (i < n - l) /* 2 of lists; last one is short */
              Argmerge(p0, b0 + i, l, b0 + i + l, n - i - l, p1, b1 + i, val);
            else if (i < n) /* 1 list left; copy the rest */
              Utils.Tools.Arraycopy(p0, b0 + i, p1, b1 + i, n - i);
          }
          else
          {
            long i;
            for (i = 0; i < n - l * 2; i += l * 2)
              Argmerge(p1, b1 + i, l, b1 + i + l, l, p0, b0 + i, val);
            if (i < n - l) /* 2 lists; last one is short */
              Argmerge(p1, b1 + i, l, b1 + i + l, n - i - l, p0, b0 + i, val);
            else if (i < n) /* 1 list left; copy the rest */
              Utils.Tools.Arraycopy(p1, b1 + i, p0, b0 + i, n - i);
          }
          flip = !flip;
        }
        if (!flip)
          Utils.Tools.Arraycopy(p1, 0, p0, first, n);
      }


      /// <summary>
      /// Sort perm[first,last) subject to val1[perm[first, last)],val2[perm[first,last)]
      /// </summary>
      /// <param name="perm">Permutation to sort.</param>
      /// <param name="val1">First Array of ints.</param>
      /// <param name="val2">Second array of ints. </param>
      /// <param name="first">Starting point in sort.</param>
      /// <param name="last">Ending point in sort.</param>
      public static void Argsort(long[] perm, int[] val1, int[] val2, long first, long last)
      {
        Argsort_merge(perm, val1, val2, first, last);
      }
      /// <summary>
      /// Sort perm subject to val1[perm],val2[perm]
      /// </summary>
      /// <param name="perm">Permutation to sort.</param>
      /// <param name="val1">First Array of ints.</param>
      /// <param name="val2">Second array of ints. </param>
      public static void Argsort(long[] perm, int[] val1, int[] val2)
      {
        Argsort_merge(perm, val1, val2, 0, perm.LongLength);
      }

      /// <summary>
      /// Sort perm[first,last) subject to val[perm[first, last)]
      /// </summary>
      /// <param name="perm">Permutation to sort.</param>
      /// <param name="val">Array of ints.</param>
      /// <param name="first">Starting point in sort.</param>
      /// <param name="last">Ending point in sort.</param>
      public static void Argsort(long[] perm, int[] val, long first, long last)
      {
        Argsort_merge(perm, val, first, last);
      }
      /// <summary>
      /// Sort perm subject to val[perm]
      /// </summary>
      /// <param name="perm">Permutation to sort.</param>
      /// <param name="val">Array of ints.</param>
      public static void Argsort(long[] perm, int[] val)
      {
        Argsort_merge(perm, val, 0, perm.LongLength);
      }

      /// <summary>
      /// Sorts perm, according to val using a bucketsort. Afterwards, ptrb, and is the vector
      /// of boundaries effectively turning val into a compressed format.
      ///
      /// The sort is stable, so a second call on a more significant key keeps the order of the first.
      /// </summary>
      /// <param name="perm">Sorts this permutation. Must have range [0,n) </param>
      /// <param name="ptrb">Bucket counts. Must have dimension at least 1 + (max(val)+1)/(n*p).</param>
      /// <param name="m">(m,n,p) is the nominal dimension ob val. Should be increasing.</param>
      /// <param name="n">(m,n,p) is the nominal dimension ob val. Should be increasing.</param>
      /// <param name="p">(m,n,p) is the nominal dimension ob val. Should be increasing.</param>
      /// <param name="val">Values to sort on. Must be 0 <= val[i] <m*n*p</param>
      public static void ArgTransposeSort(long[] perm,
                                   long[] ptrb,
                                   int m, int n, int p,
                                   long[] val)
      {
        // Counts how many entries fall into each (row, p-slot) bucket, where row = val/(n*p) and
        // slot = val%p. The counts are stored shifted by one, so ptrb[0] stays as on entry; ptrb
        // is expected to start at zero.
        for (int i = 0, nz = val.Length; i < nz; ++i)
          ptrb[val[perm[i]] / (n * p) * p + (val[perm[i]] % p) + 1]++;

        // Prefix sum turns the counts into bucket starts. For example, counts {0,2,1} become
        // {0,2,3}.
        for (int i = 0, nz = m * p; i < nz; ++i)
          ptrb[i + 1] += ptrb[i];

        // The copy is needed because perm is overwritten while tmp still holds the original order.
        long[] tmp = Utils.Tools.Arraycopy(perm);

        for (long i = 0, nz = val.LongLength; i < nz; ++i)
        {
          long p_ = (val[tmp[i]] / (n * p)) * p + (val[tmp[i]] % p);
          perm[ptrb[p_]] = tmp[i];
          // Once the loop ends, ptrb[b] holds the end of bucket b, which is the start of bucket
          // b+1.
          ptrb[p_]++;
        }
      }
    }
  }
}
