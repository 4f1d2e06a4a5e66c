namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// A integer variable define by a shape and a bound on each coordinate. As with
    /// <c>RangedVariable</c>, integer variables will also introduce new variables and constraints.
    /// </summary>
    public class IntegerRangedVariable : RangedVariable
    {
      protected internal IntegerRangedVariable(Model model_, string name_, Set shape_, RangeDomain dom_, int[] nativeidxs_, long varid_)
        : base(model_, name_, shape_, dom_, nativeidxs_, varid_)
      {
        // With pre-existing native indexes, all of them are marked integer at once. Otherwise each
        // one is marked as Inst creates it.
        if (nativeidxs_ != null)
        {
          model_.Task_var_putintlist(nativeidxs_);
        }
      }

      /// <summary>
      /// Integer variables have no duplicate values; both overloads always throw.
      /// </summary>
      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      { throw new SolutionError("No dual solution available for integer variables"); }

      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      { throw new SolutionError("No dual solution available for integer variables"); }

      protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
      { 
        base.Inst(index, offset, nindex, nsubi, nsubj);
        // This runs after base.Inst, so nindex[offset] already holds the native index. It is
        // re-marked integer on every call, including repeat calls for the same index.
        Model.Task_var_putintlist(new int[] { nindex[offset] });
      }
    }
  }
}
