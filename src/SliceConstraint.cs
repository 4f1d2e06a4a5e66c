using System;
namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// This type represents a sliced version of another constraint, i.e.
    /// a linear subset of the original constraint.
    /// </summary>
    public class SliceConstraint : Constraint
    {

      /// <summary>
      /// Strides and First address elements of Origin. Shape describes only the slice itself.
      /// </summary>
      protected internal ModelConstraint Origin;
      protected internal long First;
      protected internal long[] Strides;

      protected internal SliceConstraint(ModelConstraint origin_, Set shape_, long first_, long[] strides_) : base(origin_.Model, shape_)
      { 
        Origin = origin_;
        First = first_;
        Strides = strides_;
      }

      protected internal virtual SliceConstraint Slice_(Set shape_, long first_, long[] strides_)
      {
        return new SliceConstraint(Origin, shape_, first_, strides_);
      }

      public override Constraint Slice(int firstidx, int lastidx)
      { 
        Set shp = Shape.Slice(firstidx, lastidx);
        // This adds firstidx directly to First with the same strides, which matches the element
        // offset along a single dimension.
        return Slice_(shp, First + firstidx, Strides);
      }

      public override Constraint Slice(int[] firstidx, int[] lastidx)
      { 
        Set shp = Shape.Slice(firstidx, lastidx);
        long offset = First;
        // Offset = First + sum of firstidx[i]*Strides[i]. For example, First 5, strides {10,1} and
        // firstidx {1,2} give 17.
        for (int i = 0; i < firstidx.Length; i++)
          offset += firstidx[i] * Strides[i];
        return Slice_(shp, offset, Strides);
      }

      protected internal override Constraint ReduceDims()
      {
        // Only the strides of the dimensions that stay are kept. Where every dimension is 1, the
        // one stride left is 0, as the single element is First itself.
        long[] nstrides = new long[Shape.Realnd()];
        for (int i = 0, p = 0; i < Shape.Nd; i++)
          if (Shape.Dim(i) > 1)
            nstrides[p++] = Strides[i];
        Strides = nstrides;
        return base.ReduceDims();
      }

      public override long Size()
      { 
        return Shape.Size;
      }

      protected internal override void ToStringArray(long[] subi, long dstidx, String[] result)
      { 
        // Each slice linear index is split into its key, which is then re-linearised with Origin's
        // strides.
        long[] origSubi = new long[subi.Length];
        for (int i = 0; i < subi.Length; i++)
        {
          int[] idx = Shape.Idxtokey(subi[i]);
          long off = First;
          for (int l = 0; l < Shape.Nd; l++)
            off += idx[l] * Strides[l];
          origSubi[i] = off;
        }
        Origin.ToStringArray(origSubi, dstidx, result);
      }

      protected internal override void Level_values(long[] idxs, int offset, double[] target)
      { 
        long[] origSubi = new long[idxs.Length];
        for (int i = 0; i < idxs.Length; i++)
        {
          int[] idx = Shape.Idxtokey(idxs[i]);
          long off = First;
          for (int l = 0; l < Shape.Nd; l++)
            off += idx[l] * Strides[l];
          origSubi[i] = off;
        }
        Origin.Level_values(origSubi, offset, target);
      }

      protected internal override void Level_values(long start, int[] nsize, long[] strides_, int offset, double[] target)
      { 
        // The whole slice is requested contiguously, so the full slice shape is passed to Origin
        // in a single strided call.
        if (start == 0 && nsize.Length == 1 && nsize[0] == Shape.Size && strides_[0] == 1)
        { 
          int[] nshape = new int[Shape.Nd];
          for (int i = 0; i < Shape.Nd; i++)
            nshape[i] = Shape.Dim(i);

          Origin.Level_values(First, nshape, Strides, offset, target);
        }
        else
        {
          int nd = nsize.Length;

          /*
            Check for compatible shapes. If the view shape is compatible
            with the constraint shape origin shape, then we map the whole view shape
            at once. Otherwise, we use a row-by-row approach.
          */
          bool compatshapes = (nd == Shape.Nd);
          // Compatible means the requested strides equal this slice's own row-major strides, so
          // the request is a sub-box that can be forwarded with Origin strides.
          for (int i = 0; i < nd && compatshapes != false; i++)
            compatshapes = (strides_[i] == Shape.Stride(i));

          if (compatshapes)
          {
            long newFirst = First;
            long left = start;
            // Decomposes start into coordinates and moves newFirst by the matching Origin
            // strides.
            for (int i = 0; i < Shape.Nd; i++)
            {
              long tmp = left / strides_[i];
              left -= strides_[i] * tmp;
              newFirst += Strides[i] * tmp;
            }
            Origin.Level_values(newFirst, nsize, Strides, offset, target);
          }
          else
          {
            /*
              Incompatible shape, iterate over elements
            */
            long vsize = 1;
            for (int i = nsize.Length; i-- > 0; )
              vsize *= nsize[i];

            long[] subs = new long[vsize];
            int[] ii = new int[nsize.Length];
            long[] ss = new long[nsize.Length];
            for (int i = nsize.Length; i-- > 0; )
              ss[i] = 0;

            /*
              The  integer  index  set  of  the  viewed constraint must
              be  mapped  to   the  subset  used  in  the  constraint.
              Coordinate i in the viewed constraint maps to coordinate

                 (i / stride[i]) * this->dimsize[i]
            */
            for (long i = 0; i < vsize; i++)
            {
              // ss[0] holds the offset of the current element from start in the request's linear
              // space. It is then split by Shape strides and mapped with Origin Strides.
              long idx_ = start + ss[0];
              long newidx_ = First;
              for (int k = 0; k < Shape.Nd; k++)
              {
                long t = idx_ / Shape.Stride(k);
                newidx_ += Strides[k] * t;
                idx_ -= t * Shape.Stride(k);
              }
              subs[i] = newidx_;

              /* Increment and update indexes */
              int k_ = 0;
              ii[0]++;
              ss[0] += strides_[nd - 1];

              // Carry like an odometer. Ii[k_] counts dimension nd-1-k_, so digit 0 is the last
              // dimension; a carry moves the next digit's offset on by its stride.
              for (; k_ < nd - 1 && ii[k_] >= nsize[nd - 1 - k_]; ++k_)
              {
                ss[k_ + 1] += strides_[nd - 2 - k_];
                ii[k_] = 0;
                ii[k_ + 1]++;
              }

              for (int kk = k_; kk-- > 0; ss[kk] = ss[k_]) ;
            }

            Origin.Level_values(subs, offset, target);
          }
        }
      }


      // dual information
      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      { 
        long[] origSubi = new long[idxs.Length];
        for (int i = 0; i < idxs.Length; i++)
        {
          int[] idx = Shape.Idxtokey(idxs[i]);
          long off = First;
          for (int l = 0; l < Shape.Nd; l++)
            off += idx[l] * Strides[l];
          origSubi[i] = off;
        }
        Origin.Dual_values(origSubi, offset, target);
      }

      protected internal override void Dual_values(long start, int[] nsize, long[] strides_, int offset, double[] target)
      { 
        if (start == 0 && nsize.Length == 1 && nsize[0] == Shape.Size && strides_[0] == 1)
        { 
          int[] nshape = new int[Shape.Nd];
          for (int i = 0; i < Shape.Nd; i++)
            nshape[i] = Shape.Dim(i);

          Origin.Dual_values(First, nshape, Strides, offset, target);
        }
        else
        {
          int nd = nsize.Length;

          /*
            Check for compatible shapes. If the view shape is compatible
            with the constraint shape origin shape, then we map the whole view shape
            at once. Otherwise, we use a row-by-row approach.
          */
          bool compatshapes = (nd == Shape.Nd);
          for (int i = 0; i < nd && compatshapes != false; i++)
            compatshapes = (strides_[i] == Shape.Stride(i));

          if (compatshapes)
          {
            long newFirst = First;
            long left = start;
            for (int i = 0; i < Shape.Nd; i++)
            {
              long tmp = left / strides_[i];
              left -= strides_[i] * tmp;
              newFirst += Strides[i] * tmp;
            }
            Origin.Dual_values(newFirst, nsize, Strides, offset, target);
          }
          else
          {
            /*
              Incompatible shape, iterate over elements
            */
            long vsize = 1;
            for (int i = nsize.Length; i-- > 0; )
              vsize *= nsize[i];

            long[] subs = new long[vsize];
            int[] ii = new int[nsize.Length];
            long[] ss = new long[nsize.Length];
            for (int i = nsize.Length; i-- > 0; )
              ss[i] = 0;

            /*
              The  integer  index  set  of  the  viewed constraint must
              be  mapped  to   the  subset  used  in  the  constraint.
              Coordinate i in the viewed constraint maps to coordinate

                 (i / stride[i]) * this->dimsize[i]
            */
            for (long i = 0; i < vsize; i++)
            {
              long idx_ = start + ss[0];
              long newidx_ = First;
              for (int k = 0; k < Shape.Nd; k++)
              {
                long t = idx_ / Shape.Stride(k);
                newidx_ += Strides[k] * t;
                idx_ -= t * Shape.Stride(k);
              }
              subs[i] = newidx_;

              /* Increment and update indexes */
              int k_ = 0;
              ii[0]++;
              ss[0] += strides_[nd - 1];

              for (; k_ < nd - 1 && ii[k_] >= nsize[nd - 1 - k_]; ++k_)
              {
                ss[k_ + 1] += strides_[nd - 2 - k_];
                ii[k_] = 0;
                ii[k_ + 1]++;
              }

              for (int kk = k_; kk-- > 0; ss[kk] = ss[k_]) ;
            }

            Origin.Dual_values(subs, offset, target);
          }
        }
      }

      protected internal virtual void Add_fx(long[] subi,
                                double[] bfix,
                                long subibase,
                                int srcoffset,
                                int num)
      {
        // Keys are recomputed relative to this slice, and the result is forwarded with base 0 and
        // offset 0 because the arrays are freshly packed.
        long[] origSubi = new long[num];
        double[] origBfix = new double[num];
        Utils.Tools.Arraycopy(bfix, srcoffset, origBfix, 0, num);
        for (int i = 0; i < num; i++)
        {
          int[] idx = Shape.Idxtokey(subi[srcoffset + i] - subibase);
          long off = First;
          for (int l = 0; l < idx.Length; l++)
            off += idx[l] * Strides[l];
          origSubi[i] = off;
        }
        Origin.Add_fx(origSubi, origBfix, 0, 0, num);
      }

      protected internal override void Add_l(long[] subi,
                               long[] ptrb,
                               int[] subj,
                               int[] subk,
                               int[] subl,
                               double[] cof,
                               double[] bfix,
                               long subibase,
                               int srcoffset,
                               int num)
      { 
        long[] origSubi = new long[num];
        long[] origptr = new long[num + 1];
        double[] origBfix = null;
        if (bfix != null)
          origBfix = new double[num];
        // Num rows need num+1 pointers; subj, subk, subl and cof are passed on unchanged, so these
        // pointers stay valid for them.
        for (int i = 0; i < num + 1; i++)
          origptr[i] = ptrb[srcoffset + i];

        if (Shape.Nd == 1)
        {
          // In one dimension, the mapping is First plus the position in the slice, with subibase
          // removed.
          for (int i = 0; i < num; i++)
            origSubi[i] = subi[i + srcoffset] - subibase + First;
        }
        else
        {
          for (int i = 0; i < num; i++)
          {
            int[] idx = Shape.Idxtokey(subi[srcoffset + i] - subibase);
            long off = First;
            for (int l = 0; l < idx.Length; l++)
              off += idx[l] * Strides[l];
            origSubi[i] = off;
          }
        }
        if (bfix != null)
          Utils.Tools.Arraycopy(bfix, srcoffset, origBfix, 0, num);

        Origin.Add_l(origSubi, origptr, subj, subk, subl, cof, origBfix, 0, 0, num);
      }

    }
  }
}
