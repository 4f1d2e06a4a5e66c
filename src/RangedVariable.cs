/*
 * Maps each element of a ranged variable to a native solver column and reads primal and dual
 * values back through that mapping. Columns either come from a fixed array given at construction
 * or, when that array is null, are appended one at a time by Inst on first use and remembered in
 * Idxmap. Every value reader takes either an explicit list of element indexes or a start, extents
 * and strides walked by IndexCounter. It writes its results into target from offset onward.
 */
using System;

namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// A variable defined by a shape and bounds on each coordinate. Such a variable will introduce
    /// new variables and constraint to the model.
    /// </summary>
    public class RangedVariable : ModelVariable
    {
      /// <summary>
      /// Maps an element index to its native column and is filled by Inst. It is non-null only when
      /// Nativeidxs is null.
      /// </summary>
      private evnerel.fusion.Utils.IntMap Idxmap;
      /// <summary>
      /// Gives per-element lower and upper bounds for new columns, plus the upper bound reported
      /// for elements that have no column.
      /// </summary>
      private RangeDomain Dom;
      /// <summary>
      /// Holds the native column for each element index when given up front; null means columns are
      /// created lazily.
      /// </summary>
      private int[] Nativeidxs;

      /// <summary>
      /// Sets exactly one lookup path: the given native array, or an empty map that Inst fills
      /// later.
      /// </summary>
      protected internal RangedVariable(Model model_, string name_, Set shape_, RangeDomain dom_, int[] nativeidxs_, long varid_)
        : base(model_, name_, shape_, varid_)
      { 
        Nativeidxs = nativeidxs_;
        if (nativeidxs_ == null)
        {
          Idxmap = new evnerel.fusion.Utils.IntMap();
        }
        else
        {
          Idxmap = null;
        }
        Dom = dom_;
      }

      /// <summary>
      /// Reads the primal solution once and writes one value per entry of idxs. In the lazy case,
      /// an element with no column yet reports its upper bound from Dom when the primal status is
      /// optimal, near optimal, feasible or near feasible, and 0.0 otherwise.
      /// </summary>
      protected internal override void Level_values(long[] idxs, int offset, double[] target)
      { 
        double[] res = Model.GetSolution_xx(SolutionType.Default);
        if (Nativeidxs != null)
        {
          for (int i = idxs.Length; i-- > 0; )
          {
            target[offset + i] = res[Nativeidxs[idxs[i]]];
          }
        }
        else
        {
          SolutionStatus state = Model.GetPrimalSolutionStatus();
          for (int i = idxs.Length; i-- > 0; )
          {
            if (Idxmap.HasItem(idxs[i]))
              target[offset + i] = res[Idxmap.GetItem(idxs[i])];
            else if (state == SolutionStatus.Optimal
                     || state == SolutionStatus.NearOptimal
                     || state == SolutionStatus.Feasible
                     || state == SolutionStatus.NearFeasible)
              target[offset + i] = Dom.Get_ub_item(idxs[i]);
            else
              target[offset + i] = 0.0;
          }
        }
      }

      /// <summary>
      /// Produces the same result as the list overload, but an IndexCounter supplies the element
      /// indexes. For example, start 5, nsize {2,2} and strides {10,1} visit 5, 6, 15, 16.
      /// </summary>
      protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        long size = 1;
        int nd = strides.Length;
        IndexCounter sub = new IndexCounter(start, nsize, strides);
        double[] res = Model.GetSolution_xx(SolutionType.Default);

        // The number of values written is the product of the extents, so it is zero when any
        // extent is 0.
        for (int i = nd; i-- > 0; )
          size *= nsize[i];

        if (Nativeidxs != null)
        {
          for (long i = 0; i < size; i++)
          {
            // The counter yields an element index, which selects the native column.
            target[i + offset] = res[Nativeidxs[(int)sub.Get()]];
            sub.Inc();
          }
        }
        else
        {
          SolutionStatus state = Model.GetPrimalSolutionStatus();

          for (int i = 0; i < (int)size; i++)
          {
            if (Idxmap.HasItem(sub.Get()))
              target[offset + i] = res[Idxmap.GetItem(sub.Get())];
            else if (state == SolutionStatus.Optimal
                     || state == SolutionStatus.NearOptimal
                     || state == SolutionStatus.Feasible
                     || state == SolutionStatus.NearFeasible)
              target[offset + i] = Dom.Get_ub_item(sub.Get());
            else
              target[offset + i] = 0.0;
            sub.Inc();
          }
        }
      }

      /// <summary>
      /// Reports slx minus sux at each element's native column, reading both arrays once per call.
      /// </summary>
      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      { 
        double[] slx = Model.GetSolution_slx(SolutionType.Default);
        double[] sux = Model.GetSolution_sux(SolutionType.Default);

        if (Nativeidxs != null)
        {
          for (int i = idxs.Length; i-- > 0; )
          {
            int nidx = Nativeidxs[idxs[i]];
            target[offset + i] = slx[nidx] - sux[nidx];
          }
        }
        else
        {
          // Indexes without a native column have dual 0.0.
          for (int i = idxs.Length; i-- > 0; )
          {
            if (Idxmap.HasItem(idxs[i]))
            {
              int nidx = Idxmap.GetItem(idxs[i]);
              target[offset + i] = slx[nidx] - sux[nidx];
            }
            else
              target[offset + i] = 0.0;
          }
        }
      }

      /// <summary>
      /// Walks the same element indexes as the strided Level_values and writes slx minus sux, or
      /// 0.0 where the lazy map has no column.
      /// </summary>
      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      { 
        long size = 1;
        int nd = strides.Length;
        IndexCounter sub = new IndexCounter(start, nsize, strides);
        long nidx;
        double[] slx = Model.GetSolution_slx(SolutionType.Default);
        double[] sux = Model.GetSolution_sux(SolutionType.Default);

        for (int i = nd; i-- > 0; )
          size *= nsize[i];

        if (Nativeidxs != null)
        {
          for (long i = 0; i < size; i++)
          {
            nidx = Nativeidxs[sub.Get()];
            target[offset + i] = slx[nidx] - sux[nidx];
            sub.Inc();
          }
        }
        else
        {
          for (int i = 0; i < (int)size; i++)
          {
            if (Idxmap.HasItem(sub.Get()))
            {
              nidx = Idxmap.GetItem(sub.Get());
              target[offset + i] = slx[nidx] - sux[nidx];
            }
            else
              target[offset + i] = 0.0;

            sub.Inc();
          }
        }
      }


      /// <summary>
      /// Reports only the slx entry of each element's column; elements without a column in the lazy
      /// case get 0.0.
      /// </summary>
      protected internal virtual void Dual_l(long[] idxs, int offset, double[] target)
      { 
        double[] slx = Model.GetSolution_slx(SolutionType.Default);

        if (Nativeidxs != null)
        {
          for (int i = idxs.Length; i-- > 0; )
          {
            int nidx = Nativeidxs[idxs[i]];
            target[offset + i] = slx[nidx];
          }
        }
        else
        {
          for (int i = idxs.Length; i-- > 0; )
          {
            if (Idxmap.HasItem(idxs[i]))
            {
              int nidx = Idxmap.GetItem(idxs[i]);
              target[offset + i] = slx[nidx];
            }
            else
              target[offset + i] = 0.0;
          }
        }
      }

      /// <summary>
      /// Strided counterpart of the slx reader above, using IndexCounter to produce the element
      /// indexes.
      /// </summary>
      protected internal virtual void Dual_l(long start, int[] nsize, long[] strides, int offset, double[] target)
      { 
        long size = 1;
        int nd = strides.Length;
        IndexCounter sub = new IndexCounter(start, nsize, strides);
        long nidx;
        double[] slx = Model.GetSolution_slx(SolutionType.Default);

        for (int i = nd; i-- > 0; )
          size *= nsize[i];

        if (Nativeidxs != null)
        {
          for (long i = 0; i < size; i++)
          {
            nidx = Nativeidxs[sub.Get()];
            target[i + offset] = slx[nidx];
            sub.Inc();
          }
        }
        else
        {
          for (int i = 0; i < (int)size; i++)
          {
            if (Idxmap.HasItem(sub.Get()))
            {
              nidx = Idxmap.GetItem(sub.Get());
              target[offset + i] = slx[nidx];
            }
            else
              target[offset + i] = 0.0;

            sub.Inc();
          }
        }
      }

      /// <summary>
      /// Reports only the sux entry of each element's column, or 0.0 where the lazy map has none.
      /// </summary>
      protected internal virtual void Dual_u(long[] idxs, int offset, double[] target)
      { 
        double[] sux = Model.GetSolution_sux(SolutionType.Default);
        if (Nativeidxs != null)
        {
          for (int i = idxs.Length; i-- > 0; )
          {
            int nidx = Nativeidxs[idxs[i]];
            target[offset + i] = sux[nidx];
          }
        }
        else
        {
          for (int i = idxs.Length; i-- > 0; )
          {
            if (Idxmap.HasItem(idxs[i]))
            {
              int nidx = Idxmap.GetItem(idxs[i]);
              target[offset + i] = sux[nidx];
            }
            else
              target[offset + i] = 0.0;
          }
        }
      }

      /// <summary>
      /// Strided counterpart of the sux reader, using the same walk as the other strided readers.
      /// </summary>
      protected internal virtual void Dual_u(long start, int[] nsize, long[] strides, int offset, double[] target)
      { 
        long size = 1;
        int nd = strides.Length;
        IndexCounter sub = new IndexCounter(start, nsize, strides);
        long nidx;
        double[] sux = Model.GetSolution_sux(SolutionType.Default);

        for (int i = nd; i-- > 0; )
          size *= nsize[i];

        if (Nativeidxs != null)
        {
          for (long i = 0; i < size; i++)
          {
            nidx = Nativeidxs[sub.Get()];
            target[i + offset] = sux[nidx];
            sub.Inc();
          }
        }
        else
        {
          for (int i = 0; i < (int)size; i++)
          {
            if (Idxmap.HasItem(sub.Get()))
            {
              nidx = Idxmap.GetItem(sub.Get());
              target[offset + i] = sux[nidx];
            }
            else
              target[offset + i] = 0.0;

            sub.Inc();
          }
        }
      }


      /// <summary>
      /// Builds row-major strides for the full shape: the last dimension gets 1 and each earlier
      /// one gets the product of the later extents, so shape 2x3x4 gives {12, 4, 1}. The view
      /// starts at element 0 and passes true, where UpperBoundVar passes false.
      /// </summary>
      public virtual Variable LowerBoundVar()
      { 
        long[] strides = new long[Shape.Nd];
        strides[Shape.Nd - 1] = 1;
        for (int i = Shape.Nd - 1; i > 0; i--)
          strides[i - 1] = strides[i] * Shape.Dim(i);
        return new BoundInterfaceVariable(this, Shape, 0, strides, true);
      }

      public virtual Variable UpperBoundVar()
      { 
        long[] strides = new long[Shape.Nd];
        strides[Shape.Nd - 1] = 1;
        for (int i = Shape.Nd - 1; i > 0; i--)
          strides[i - 1] = strides[i] * Shape.Dim(i);
        return new BoundInterfaceVariable(this, Shape, 0, strides, false);
      }

      /// <summary>
      /// Writes the native column of element index into nindex[offset], creating the column on
      /// first request in the lazy case. Throws IndexError for an index outside [0, Shape.Size).
      /// </summary>
      protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
      { 
        if (index < 0 || index >= Shape.Size)
          throw new IndexError("Index out of bounds");
        if (Nativeidxs != null)
        {
          nindex[offset] = Nativeidxs[index];
        }
        else
        { 
          // A column is appended only once per element; later calls return the stored column.
          if (!Idxmap.HasItem(index))
          { 
            String name = null;
            // When a name is set, the column is named Name[key] using Shape.Getname; when it is
            // not, null is passed.
            if (Name != null)
              name = new evnerel.fusion.Utils.StringBuffer().A(Name).A("[").A(Shape.Getname(index)).A("]").ToString();

            // The new column takes this element's lower and upper bounds from Dom.
            int nidx = Model.Append_rangedvar(this,
                                              index,
                                              name,
                                              Dom.Get_lb_item(index),
                                              Dom.Get_ub_item(index));
            // Storing the column here sends the next Inst for this index to the else branch
            // instead of appending another column.
            Idxmap.SetItem(index, nidx);
            nindex[offset] = nidx;
          }
          else
          {
            nindex[offset] = Idxmap.GetItem(index);
          }
        }
      }
    }
  }
}
