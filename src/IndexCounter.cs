/*
 * Walks the linear offsets of a strided multi-dimensional block like an odometer, with the last
 * dimension moving fastest. The first constructor starts every offset at start and keeps the given
 * extents and strides. The second starts at 0 and copies the extents and strides from a Set.
 */
namespace evnerel
{
  namespace fusion
  {
    public class IndexCounter
    {
      private int N;
      private int[] Ii;
      private long[] St;
      private long[] Strides;
      private int[] Dims;

      public IndexCounter(long start, int[] dims_, long[] strides_)
      { 
        N = dims_.Length;
        Ii = new int[N];
        St = new long[N];
        for (int j = 0; j < N; j++)
          St[j] = start;
        Strides = strides_;
        Dims = dims_;
      }

      public IndexCounter(Set shape)
      { 
        N = shape.Nd;
        Ii = new int[N];
        St = new long[N];
        Strides = new long[N];
        for (int i = 0; i < N; i++)
          Strides[i] = shape.Stride(i);
        Dims = new int[N];
        for (int i = 0; i < N; i++)
          Dims[i] = shape.Dim(i);
      }

      /// <summary>
      /// Advances the fastest digit, then carries. A digit that reaches its extent resets to 0,
      /// bumps the next digit and adds that dimension's stride. The lower offsets then restart from
      /// the carried digit's offset. Ii[j] counts dimension N-1-j.
      /// </summary>
      public virtual void Inc()
      { 
        Ii[0]++;
        St[0] += Strides[N - 1];
        int j = 0;
        for (; j < N - 1 && Ii[j] == Dims[N - j - 1]; ++j)
        {
          Ii[j] = 0;
          Ii[j + 1]++;
          St[j + 1] += Strides[N - j - 2];
        }
        for (int k = j; k-- > 0; )
        {
          St[k] = St[j];
        }
      }

      public virtual long Get()
      {
        return St[0];
      }

      public virtual int[] GetIndex()
      {
        return Ii;
      }

      public virtual bool AtEnd()
      { 
        // True once the slowest digit passes its extent. After the final Inc, Ii[N-1] equals
        // Dims[0].
        return Ii[N - 1] >= Dims[0];
      }
    }
  }
}
