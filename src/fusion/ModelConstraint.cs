using System;
using evnerel.fusion.Utils;
using evnerel.fusion;
using StringBuffer = evnerel.fusion.Utils.StringBuffer;

namespace evnerel.fusion
{
  public abstract class ModelConstraint : Constraint
  {
    // Cache of the linear part of the constraint rows.
    protected internal ConstraintCache Cache;
    // Fixed terms of the constraint rows.
    protected internal double []  Cache_bfix;

    // Name of the constraint
    protected internal string    Name;      /* Constraint name           */
    // Indexes for the rows in the native constraint (task)
    protected internal int [] Nativeindexes;

    // Used for ragged array of PSD constraint triplets.
    private int[] Barsubi = null;
    private int[] Barsubj = null;
    private int[][] Barsymmatidx = null;

    protected internal ModelConstraint(Model    model_,
                                       string  name_,
                                       Set  shape_,
                                       int [] nidxs_,
                                       long [] ptrb, int [] subj, double [] cof, double [] bfix,
                                       int [] barsubi_, int [] barsubj_, int[][] barsymmatidx_)
      : base(model_,shape_)
    {
      Cache        = new ConstraintCache(ptrb,cof,subj,bfix);
      Nativeindexes   = nidxs_;
      Name         = name_;

      if (bfix != null)
        Cache_bfix = evnerel.fusion.Utils.Tools.Arraycopy(bfix);
      else
        Cache_bfix    = new double[nidxs_.Length];

      if (barsubi_ != null && barsubj_ != null && barsymmatidx_ != null)
      {
        Barsubi = barsubi_;
        Barsubj = barsubj_;
        Barsymmatidx = barsymmatidx_;
      }
      else
      {
        Barsubi = new int[0];
        Barsubj = new int[0];
        Barsymmatidx    = new int[0][];
      }
    }

    ////// Implementation section
    // Implementation of Fusion API
    public override Constraint Slice(int first, int last)
    {
      long [] strides = { 1 };
      return new SliceConstraint(this, Shape.Slice(first,last), first, strides);
    }

    public override Constraint Slice(int[] first, int[] last)
    {
      if ( first.Length != last.Length )
	{ throw new LengthError("Mismatching array lengths"); }

      Set slice = Shape.Slice(first, last);

      long [] strides = new long[Shape.Nd];
      strides[Shape.Nd-1] = 1;

      for (int i = Shape.Nd-1; i > 0; --i)
	strides[i-1] = strides[i]*Shape.Dim(i);

      long first_shifted = 0;
      for (int i = 0; i < strides.Length; ++i)
	first_shifted += strides[i]*first[i];

      return new SliceConstraint(this, slice, first_shifted, strides);
    }


    protected internal override void Add_l
        (long [] subi, long [] ptrb, int [] subj, int [] subk, int [] subl,
         double [] cof, double [] bfix,
         long subibase, int srcoffset, int num)
    {
      // Terms with a nonnegative subj are linear terms, terms with
      // a negative subj refer to semidefinite variables.


      // Check that the target indexes of the num rows from srcoffset are strictly increasing
      {
        int expected = srcoffset;
        while (expected+1 < srcoffset+num &&
               subi[expected] < subi[expected+1])
          ++expected;
        ++expected;
        if (expected < srcoffset+num)
          throw new UnimplementedError("Not supported: Non-contiguous index ranges in ModelConstraint.add_l");
      }

      // Permutation for sorting
      long [] origperm = new long[(int)(ptrb[srcoffset+num]-ptrb[srcoffset])];
      for (long r = 0; r < ptrb[srcoffset+num]-ptrb[srcoffset]; ++r)
        origperm[(int)r] = ptrb[srcoffset]+r;

      // Sort within each item (only permute entries of origperm)
      for (int i = 0; i < num; ++i)
        CommonTools.ArgQsort(origperm, subj, null,
                             ptrb[srcoffset+i]-ptrb[srcoffset], ptrb[srcoffset+i+1]-ptrb[srcoffset]);


      // Count the linear and the semidefinite terms.
      int nsd = 0;
      int ndx = 0;
      for (long i = ptrb[srcoffset]; i < ptrb[srcoffset+num]; ++i)
        if (subj[(int)i] >= 0)
          ++nsd;
        else
          ++ndx;


      ///////////////////////////////////////
      // Linear part
      if (nsd>0 || bfix != null)
      {
        long [] _ptrb       = new long[Cache.Nrows+1];
        int [] _subj        = new int[nsd];
        double [] _cof      = new double[nsd];
        double [] _bfix     = null;

        if (bfix != null)
        {
          _bfix            = new double[Cache.Nrows];
          for (int r = 0; r < num; ++r)
            _bfix[(int)(subi[r+srcoffset]-subibase)] = bfix[srcoffset+r];
        }

        _ptrb[0] = 0;
        for (int i = 0, ri = srcoffset; i < Cache.Nrows; ++i)
        {
          if (ri < srcoffset+num && subi[ri]-subibase==i)
          {
            long nnz = _ptrb[i];
            for (long j = ptrb[ri]; j < ptrb[ri+1]; ++j)
              if (subj[(int)j] >= 0)
              {
                _subj[nnz] = subj[(int)j]; _cof[nnz] = cof[(int)j]; ++nnz;
              }
            _ptrb[i+1] = nnz;
            ++ri;
          }
          else
            _ptrb[i+1] = _ptrb[i];
        }

        Cache.Add(_ptrb,_subj,_cof,_bfix);
        // The cache now sums the constant terms; levels and names read them through Cache_bfix.
        Cache_bfix = Cache.Bfix;

        long num_todo    = Cache.NumUnsorted();
        int [] todo_si   = new int[(int)num_todo];
        int [] todo_sj   = new int[(int)num_todo];
        double [] todo_v = new double[(int)num_todo];

        int todoidx = (int)Cache.Flush(todo_si,todo_sj,todo_v,null);

        for (int i = 0; i < todoidx; ++i)
          todo_si[i] = Nativeindexes[todo_si[i]];

        Model.Task_putaijlist(todo_si,todo_sj,todo_v,(long)todoidx);

        if (bfix != null)
          Add_fx(subi, Cache.Bfix,
                 subibase, srcoffset,num);
      }

      //////////////////////////////////////////
      // Semidefinite part
      if (ndx>0)
      {
        int numdim  = 0;
        long startix = ptrb[srcoffset];

        // Count number of semidefinite terms
        for (int i = 0; i < num; ++i)
          if (ptrb[srcoffset+i] < ptrb[srcoffset+i+1] && subj[origperm[ptrb[srcoffset+i]-startix]] < 0)
          {
            ++numdim;
            for (long j = ptrb[srcoffset+i]-startix+1; j < ptrb[srcoffset+i+1]-startix; ++j)
              if ((subj[origperm[j]] < 0 && subj[origperm[j]] != subj[origperm[j-1]]))
                ++numdim;
          }

        int [] barsubi_  = new int[numdim];
        int [] barsubk_  = new int[numdim];
        int [] symmatidx = new int[numdim];

        long ptrb0 = ptrb[srcoffset]; // Position in ptrb
        int nbar = 0;


        for (int i = 0; i < num; ++i)
        {
          long isubp = ptrb[srcoffset+i]   - ptrb0;
          long iendp = ptrb[srcoffset+i+1] - ptrb0;
          if (isubp < iendp && subj[origperm[isubp]] < 0)
          {
            while (isubp < iendp && subj[origperm[isubp]] < 0)
            {
              barsubi_[nbar] = Nativeindexes[(int)(subi[srcoffset+i]-subibase)];
              barsubk_[nbar] = -1-subj[origperm[isubp]];

              long jsubp_p = isubp;

              while (isubp < iendp &&
                     subj[origperm[isubp]]<0 &&
                     subj[origperm[isubp]] == subj[origperm[jsubp_p]])
                ++isubp;

              int [] matsubk = null, matsubl = null;
              double [] matcof = null;
              if (isubp-jsubp_p > 1)
              {
                CommonTools.ArgQsort(origperm, subk, subl, jsubp_p, isubp);
                int matnnz = 1;
                for (long k = 1; k < isubp-jsubp_p; ++k)
                  if (subk[origperm[jsubp_p+k-1]] != subk[origperm[jsubp_p+k]] ||
                      subl[origperm[jsubp_p+k-1]] != subl[origperm[jsubp_p+k]])
                    ++matnnz;

                matsubk = new int[matnnz];
                matsubl = new int[matnnz];
                matcof  = new double[matnnz];

                matsubk[0] = subk[origperm[jsubp_p]];
                matsubl[0] = subl[origperm[jsubp_p]];
                matcof[0]  = matsubk[0] == matsubl[0] ? cof[origperm[jsubp_p]] : 0.5*cof[origperm[jsubp_p]];

                int matpos = 0;
                for (long k = 1; k < isubp-jsubp_p; ++k)
                {
                  if (subk[origperm[jsubp_p+k-1]]!=subk[origperm[jsubp_p+k]] ||
                      subl[origperm[jsubp_p+k-1]]!=subl[origperm[jsubp_p+k]])
                  {
                    ++matpos;
                    matsubk[matpos] = subk[origperm[jsubp_p+k]];
                    matsubl[matpos] = subl[origperm[jsubp_p+k]];
                  }
                  matcof[matpos]   = matcof[matpos] + (matsubk[matpos] == matsubl[matpos] ? cof[origperm[jsubp_p+k]] : 0.5*cof[origperm[jsubp_p+k]]);
                }
              }
              else
              {
                matsubk = new int[]{subk[origperm[jsubp_p]]};
                matsubl = new int[]{subl[origperm[jsubp_p]]};
                matcof  = new double[]{matsubk[0] == matsubl[0] ? cof[origperm[jsubp_p]] : 0.5*cof[origperm[jsubp_p]]};
              }

              symmatidx[nbar] = Model.Task_append_barmatrix
                (Model.Task_barvardim(barsubk_[nbar]),
                 matsubk,
                 matsubl,
                 matcof);
              ++nbar;
            } /* while: off-diagonal group */
          }
        } /* for: instance */


        // Merge the new entries into Barsubi


        // Single merge step
        {
          int num_tot = 0;

          {
            int i = 0; int j = 0;
            while (i < Barsubi.Length && j < barsubi_.Length)
            {
              if (Barsubi[i]   < barsubi_[j] ||
                  (Barsubi[i] == barsubi_[j] &&
                   Barsubj[i] > barsubk_[j]))
                ++i;
              else if (Barsubi[i] > barsubi_[j] ||
                       (Barsubi[i]   == barsubi_[j] &&
                        Barsubj[i] < barsubk_[j]))
                ++j;
              else { ++i; ++j; }

              ++num_tot;
            }
            num_tot += (Barsubi.Length-i) + (barsubi_.Length-j);
          }


          int [] barsubi_p  = Barsubi;
          int [] barsubj_p  = Barsubj;
          int [][] barsymmatidx_p = (int[][])Barsymmatidx.Clone();

          if (num_tot > Barsubi.Length)
          {
            Barsubi = new int[num_tot];
            Barsubj = new int[num_tot];
            Barsymmatidx    = new int[num_tot][];
          }


          {
            int i = 0;
            int j = 0;
            int p = 0;
            while (i < barsubi_p.Length || j < barsubi_.Length)
            {
              if (j == barsubi_.Length || i < barsubi_p.Length &&
                  (barsubi_p[i] < barsubi_[j] ||
                  (barsubi_p[i]  == barsubi_[j] &&
                   barsubj_p[i] > barsubk_[j])))
              {
                // Point from the old array comes first: rows rise and, within a row, the
                // semidefinite variables fall, as Model and the sort by subj leave them.
                Barsubi[p] = barsubi_p[i];
                Barsubj[p] = barsubj_p[i];
                Barsymmatidx[p] = barsymmatidx_p[i];
                ++i;
              }
              else if (i == barsubi_p.Length || barsubi_p[i] > barsubi_[j] ||
                       (barsubi_p[i]  == barsubi_[j] &&
                        barsubj_p[i] < barsubk_[j]))
              {
                // Point from the new array comes first.
                Barsubi[p] = barsubi_[j];
                Barsubj[p] = barsubk_[j];
                Barsymmatidx[p] = new int[]{symmatidx[j]};

                // use single matrix entry
                Model.Task_putbaraij(Barsubi[p],Barsubj[p],Barsymmatidx[p]);
                ++j;
              }
              else
              {
                Barsubi[p] = barsubi_[j];
                Barsubj[p] = barsubk_[j];

                // Combine matrix entries
                Barsymmatidx[p] = new int[barsymmatidx_p[i].Length+1];
                for (int k = 0; k < barsymmatidx_p[i].Length; ++k)
                  Barsymmatidx[p][k] = barsymmatidx_p[i][k];
                Barsymmatidx[p][barsymmatidx_p[i].Length] = symmatidx[j];

                Model.Task_putbaraij(Barsubi[p],Barsubj[p],Barsymmatidx[p]);
                ++i; ++j;
              }

              ++p;
            }
          }
        } /* merge */
      } /* if(num_dx) */
    } /* add_l */


    // Converts an array of indices i to human readable strings
    protected internal override void ToStringArray(long[] subi, long dstidx, string[] result) {
      for (int k = 0; k < subi.Length; ++k)
	if ( subi[k]<0 || subi[k]>= Shape.Size )
	  throw new IndexError("Constraint index out of bounds");

      if (subi.LongLength+dstidx > result.LongLength)
	throw new LengthError("Result array is too small to hold the result");

      // Build array per instance

      StringBuffer tmp = new StringBuffer();

      int cacheptr = 0;
      for (int k = 0; k < subi.Length; ++k)
      {
        long  idx     = subi[k];
        long  row     = Row(idx);
        int nativei  = Nativeindexes[row];

        // Rows are mostly asked for in increasing order, but a slice may skip the first ones, and
        // an element of a semidefinite constraint may read a row that was read before.
        if (cacheptr > 0 && Cache.Subi[cacheptr-1] >= row)
          cacheptr = 0;
        while (cacheptr < Cache.Subi.Length && Cache.Subi[cacheptr] < row)
          ++cacheptr;
        int itemstart = cacheptr;
        while (cacheptr < Cache.Subi.Length && Cache.Subi[cacheptr] == row)
          ++cacheptr;

        tmp.Clear().A(Name).A("[").A(Shape.IndexToString(idx)).A("] : ");
        for (int c = itemstart; c < cacheptr; ++c)
	{
          double cofi = Cache.Cof[c];
          if (cofi > 0.0)
	    tmp.A(" + ").A(cofi).A(" ");
          else if (cofi < 0.0)
	    tmp.A(" - ").A(-cofi).A(" ");
          Model.NativeVarToStr(Cache.Subj[c],tmp);
	}

        if (Cache_bfix != null)
	{
          if (Cache_bfix[row] > 0.0)
            tmp.A(" + ").A(Cache_bfix[row]);
          else if (Cache_bfix[row] < 0.0)
            tmp.A(" + ").A(Cache_bfix[row]);
	}

        tmp.A(" ");
        DomainToString(idx,tmp);

	result[k+dstidx] = tmp.ToString();
      }
    }

    public override string ToString() {
      string[]  tmp = new string[Shape.Size];
      ToStringArray(evnerel.fusion.Utils.Tools.Range(Shape.Size),0,tmp);

      StringBuffer buf = new StringBuffer();
      if (tmp.Length > 0) buf.A(tmp[0]);

      for (int j = 1; j < tmp.Length; ++j)
      {
	buf.A("\n"); buf.A(tmp[j]);
      }

      return buf.ToString();
    }

    /**
     * Fix the built-in (fixed) constraint values
     * to the values now in <code>bfix</code>.
     * @param subi
     * @param bfix
     * @param subibase
     * @param srcoffset
     * @param num
     */
    protected internal abstract void Add_fx(long [] subi, double [] bfix,
                                            long subibase, int srcoffset,int num);

    /**
     * Internal use only
     * @param i Constraint element index
     * @return The row of the cache and of the native indexes that holds the element
     */
    protected internal virtual long Row(long i) { return i; }

    /**
     * Internal use only
     * @param i Constraint index to make readable
     * @param sb Target StringBuffer
     */
    protected internal abstract void DomainToString(long i, StringBuffer sb);
  }
}
