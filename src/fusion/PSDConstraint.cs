/*
 * Exposes a block of n by n semidefinite cones as a constraint whose flat element index runs
 * through each cone's full n*n matrix in row-major order, one cone after another. Levels come from
 * the model's barx solution and duals from its bars solution, indexed from Coneidx. Both read a
 * packed triangle in which (r,c) and (c,r) share one slot. Row maps each element to its cache and
 * native row, which Add_fx and the string output of ModelConstraint use.
 */
using System;
using evnerel.fusion.Utils;
using StringBuffer = evnerel.fusion.Utils.StringBuffer;

namespace evnerel.fusion
{
  public class PSDConstraint : ModelConstraint
  {
    /// <summary>
    /// Position of this constraint's first cone in the per-cone solution arrays; cone k of this
    /// constraint is entry Coneidx+k.
    /// </summary>
    private int       Coneidx;
    /// <summary>
    /// Side length n of each cone matrix, so each cone covers n*n elements of the shape.
    /// </summary>
    private int       Conesize;
    private int       Numcones;

    protected internal PSDConstraint(Model    model_,
                                     string  name_,
                                     Set  shape_,
                                     int [] nativeidxs_,
                                     int conesize_, int firstcone_, int numcone_,
                                     long [] ptrb, int [] subj, double [] cof, double [] bfix,
                                     int [] barsubi_, int [] barsubj_, int [][]barsymmatidx_)
      : base(model_,name_,shape_,nativeidxs_,ptrb,subj,cof,bfix,
             barsubi_, barsubj_, barsymmatidx_)
    {
      Coneidx  = firstcone_;
      Conesize = conesize_;
      Numcones = numcone_;
    }


    protected internal override void Level_values(long[] idxs, int offset, double[] target) {
      double [][] values = Model.GetSolution_barx(SolutionType.Default);

      int conesize2 = Conesize * Conesize;

      for (int i = 0; i < idxs.Length; ++i)
      {
        // Decomposes the flat index into cone, row and column; for n=3 and index 7 this gives cone
        // 0, ri=2 and ci=1.
        long             itemidx  = idxs[i] / conesize2;
        long             rem      = idxs[i] - (itemidx) * conesize2;
        long             ri      = rem / Conesize;
        long             ci      = rem - (ri * Conesize);

        // The packed slot for (a,b) with a<=b is a*n+b-a(a+1)/2, so the indices are swapped when
        // ci<=ri; (2,1) and (1,2) both read slot 3+2-1=4 for n=3.
        if (ci > ri)
          target[offset+i] = values[Coneidx + itemidx][(int)(ri*Conesize+ci-(ri*(ri+1)/2))];
        else
          target[offset+i] = values[Coneidx + itemidx][(int)(ci*Conesize+ri-(ci*(ci+1)/2))];
      }
    }


    /// <summary>
    /// Walks a strided box starting at flat index start and writes its elements contiguously from
    /// target[offset].
    /// </summary>
    protected internal override void Level_values(long start, int [] nsize, long[] strides, int offset, double[] target)
    {
      int    size  = 1;
      int    nd    = strides.Length;
      int   [] dims  = new int[nd];
      long  [] cidx  = new long[nd];
      double [][] values = Model.GetSolution_barx(SolutionType.Default);

      int conesize2 = Conesize*Conesize;

      // Index override if needed.
      for (int i = 0; i < nd; ++i)
        cidx[i] = start;

      // The number of elements written is the product of nsize; any zero extent writes nothing.
      for (int i = 0; i < nd; ++i)
        size *= nsize[i];

      for (long i = 0; i < size; ++i)
      {
        long             itemidx  = cidx[0] / conesize2;
        long             rem      = cidx[0] - (itemidx) * conesize2;
        long             ri      = rem / Conesize;
        long             ci      = rem - (ri * Conesize);

        if (ci > ri)
          target[offset+i] = values[Coneidx + itemidx][(int)(ri*Conesize+ci-(ri*(ri+1)/2))];
        else
          target[offset+i] = values[Coneidx + itemidx][(int)(ci*Conesize+ri-(ci*(ci+1)/2))];

        // dims is a counter with dims[0] on the last dimension, and cidx[j] holds the flat start
        // of the current run at that counter level.
        ++dims[0];
        cidx[0] += strides[nd-1];

        // Carries when a counter reaches its extent: it resets that counter, advances the next one
        // and steps its index by that dimension's stride. With nsize {2,3} and strides {3,1}, flat
        // indices 0,1,2 are visited, then the carry moves to 3,4,5.
        int j = 0;
        for (j = 0; j < nd-1 && dims[j]==nsize[nd-1-j] ; ++j)
        {
          dims[j] = 0;
          ++dims[j+1];
          cidx[j+1] += strides[nd-2-j];
        }

        // Lower counter levels restart from the newly advanced position.
        for (int k = 0; k < j; ++k)
          cidx[k] = cidx[j];
      }
    }


    /////////////////////////////////////////////////////////////
    // Dual values
    ///////////////////
    protected internal override void Dual_values(long [] idxs, int offset, double[] target) {
      // Uses the same index mapping as the levels, but reads the bars solution.
      double [][] values = Model.GetSolution_bars(SolutionType.Default);

      int conesize2 = Conesize * Conesize;

      for (int i = 0; i < idxs.Length; ++i)
      {
        long             itemidx  = idxs[i] / conesize2;
        long             rem      = idxs[i] - (itemidx) * conesize2;
        long             ri      = rem / Conesize;
        long             ci      = rem - (ri * Conesize);

        if (ci > ri)
          target[offset+i] = values[Coneidx + itemidx][(int)(ri*Conesize+ci-(ri*(ri+1)/2))];
        else
          target[offset+i] = values[Coneidx + itemidx][(int)(ci*Conesize+ri-(ci*(ci+1)/2))];
      }
    }


    /// <summary>
    /// Same strided walk as the level version, reading bars instead of barx.
    /// </summary>
    protected internal override void Dual_values(long start, int [] nsize, long[] strides, int offset, double[] target)
    {
      int    size  = 1;
      int    nd    = strides.Length;
      int   [] dims  = new int[nd];
      long  [] cidx  = new long[nd];
      double [][] values = Model.GetSolution_bars(SolutionType.Default);

      int conesize2 = Conesize*Conesize;

      // Index override if needed.
      for (int i = 0; i < nd; ++i)
        cidx[i] = start;

      for (int i = 0; i < nd; ++i)
        size *= nsize[i];

      for (long i = 0; i < size; ++i)
      {
        long             itemidx  = cidx[0] / conesize2;
        long             rem      = cidx[0] - (itemidx) * conesize2;
        long             ri      = rem / Conesize;
        long             ci      = rem - (ri * Conesize);

        if (ci > ri)
          target[offset+i] = values[Coneidx + itemidx][(int)(ri*Conesize+ci-(ri*(ri+1)/2))];
        else
          target[offset+i] = values[Coneidx + itemidx][(int)(ci*Conesize+ri-(ci*(ci+1)/2))];

        ++dims[0];
        cidx[0] += strides[nd-1];

        int j = 0;
        for (j = 0; j < nd-1 && dims[j]==nsize[nd-1-j] ; ++j)
        {
          dims[j] = 0;
          ++dims[j+1];
          cidx[j+1] += strides[nd-2-j];
        }

        for (int k = 0; k < j; ++k)
          cidx[k] = cidx[j];
      }
    }

    // Implementations of the abstract methods of ModelConstraint

    protected internal override void Add_fx(long[] subi, double[] bfix, long subibase, int srcoffset, int num) {
      double [] fx    = new double[num];
      int [] nativei = new int[num];

      // Here bfix is indexed by row minus subibase, as in the full-row array that
      // ModelConstraint.Add_l passes, and not by srcoffset.
      for (int i = 0; i < num; ++i)
        nativei[i] = Nativeindexes[(int)(subi[srcoffset+i]-subibase)];

      // Fixing each row at minus its constant term makes the linear row plus that constant equal
      // zero.
      for (int i = 0; i < fx.Length; ++i)
        fx[i] = -bfix[(int)(subi[srcoffset+i]-subibase)];

      Model.Task_con_putboundlist_fx(nativei, fx);
    }


    // The packed row of element i: the rows of each cone follow each other, and (r,c) and (c,r)
    // share the row of the lower triangle entry, in the order Model made them.
    protected internal override long Row(long i) {
      long             itemidx  = i / (Conesize*Conesize);
      long             rem      = i - itemidx * Conesize*Conesize;
      // Ordering the pair so that ri>=ci makes (r,c) and (c,r) map to the same row.
      long             ri      = Math.Max(rem / Conesize, rem % Conesize);
      long             ci      = Math.Min(rem / Conesize, rem % Conesize);

      // Rows follow the lower triangle row by row, n(n+1)/2 per cone; for n=3, element 5 is (1,2),
      // which becomes ri=2, ci=1 and row 3+1=4.
      return itemidx*(Conesize*(Conesize+1)/2) + ri*(ri+1)/2 + ci;
    }


    /// <summary>
    /// Appends the element's multi-index and the dimensions of the whole shape.
    /// </summary>
    protected internal override void DomainToString(long i, evnerel.fusion.Utils.StringBuffer sb) {
      int[] idx = Shape.Idxtokey(i);
      sb.A(" : element (").A(idx[0]);

      for (int j = 1; j < idx.Length; ++j)
        sb.A(",").A(idx[j]);

      sb.A(") in a positive semi-definite cone of size (").A(Shape.Dim(0));

      for (int j = 1; j < idx.Length; ++j)
        sb.A(",").A(Shape.Dim(j));

      sb.A(")");
    }
  }
}
