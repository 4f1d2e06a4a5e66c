namespace evnerel.fusion
{
  /// <summary>
  /// Variable whose members lie in quadratic or rotated quadratic cones. Model appends one free
  /// native column per element and the cones over them, so every element maps directly to its
  /// column in Nativeidxs.
  /// </summary>
  public class ConicVariable : ModelVariable
  {
    // Entry i is the native column of linear index i.
    private int[] Nativeidxs;

    /// <param name="conesize_">Members per cone.</param>
    /// <param name="firstcone_">Index of the first of the variable's cones in the task.</param>
    /// <param name="numcone_">Number of cones.</param>
    protected internal ConicVariable(Model model_, string name_, Set shape_, int[] nativeidxs_, int conesize_, int firstcone_, int numcone_, long varid_)
      : base(model_, name_, shape_, varid_)
    {
      Nativeidxs = nativeidxs_;
    }

    protected internal override void Level_values(long[] idxs, int offset, double[] target)
    {
      double[] xx = Model.GetSolution_xx(SolutionType.Default);
      for (int i = 0; i < idxs.Length; ++i)
        target[offset + i] = xx[Nativeidxs[idxs[i]]];
    }

    protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
    {
      long size = 1;
      IndexCounter vi = new IndexCounter(start, nsize, strides);
      double[] xx = Model.GetSolution_xx(SolutionType.Default);
      for (int i = 0; i < nsize.Length; ++i)
        size *= nsize[i];
      for (long i = 0; i < size; ++i)
      {
        target[offset + i] = xx[Nativeidxs[vi.Get()]];
        vi.Inc();
      }
    }

    /// <summary>
    /// The members are free columns, so their dual is the conic dual snx.
    /// </summary>
    protected internal override void Dual_values(long[] idxs, int offset, double[] target)
    {
      double[] snx = Model.GetSolution_snx(SolutionType.Default);
      for (int i = 0; i < idxs.Length; ++i)
        target[offset + i] = snx[Nativeidxs[idxs[i]]];
    }

    protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
    {
      long size = 1;
      IndexCounter vi = new IndexCounter(start, nsize, strides);
      double[] snx = Model.GetSolution_snx(SolutionType.Default);
      for (int i = 0; i < nsize.Length; ++i)
        size *= nsize[i];
      for (long i = 0; i < size; ++i)
      {
        target[offset + i] = snx[Nativeidxs[vi.Get()]];
        vi.Inc();
      }
    }

    protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
    {
      if (index < 0 || index >= Shape.Size)
        throw new IndexError("Index out of bounds");
      nindex[offset] = Nativeidxs[index];
    }
  }
}
