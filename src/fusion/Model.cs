namespace evnerel.fusion {

using System.IO;
using System;
using evnerel.fusion.Utils;

/// <summary>
/// Model keeps a map from each native solver variable index to the model variable that owns it and
/// to that variable's linear element index. The map is used to build element names for native
/// variables.
/// </summary>
public class Model : BaseModel {

    /// <summary>
    /// This is the default acceptance level for solutions when a name is given to the constructor.
    /// The parameterless constructor tightens it to Optimal.
    /// </summary>
    private AccSolutionStatus Acceptable_sol = AccSolutionStatus.NearOptimal;
    private SolutionType      Solutionptr   = SolutionType.Default;
    /// <summary>
    /// Natvarmap_Var and Natvarmap_idx are parallel arrays indexed by native variable index.
    /// Natvarmap_num counts the entries in use. Both arrays must always have the same length.
    /// </summary>
    private ModelVariable[] Natvarmap_Var = new ModelVariable[1024];
    private long[]               Natvarmap_idx = new long[1024];
    private int                     Natvarmap_num = 0;

    public Model(String name, String licfile) : base(name, licfile) {}
    public Model(String name)        : base(name, null) {}
    public Model()                   : base(null, null) {
      Acceptable_sol = AccSolutionStatus.Optimal;
    }

    /// <summary>
    /// This grows both map arrays so that num more entries fit after Natvarmap_num. Capacity
    /// doubles, or jumps straight to the exact need when doubling is too small. For example, with
    /// 1024 slots, 1000 in use and 1500 requested, the need is 2500, which beats 2048, so 2500 is
    /// allocated.
    /// </summary>
    private void Natvarmap_ensure(int num)
    {
      if (Natvarmap_num + num > Natvarmap_idx.Length)
      {
        int size = 2*Natvarmap_idx.Length;
        if (size < Natvarmap_num + num)
          size = Natvarmap_num + num;

        long[] new_idx = new long[size];
        Tools.Arraycopy(Natvarmap_idx, 0, new_idx, 0, Natvarmap_num);

        ModelVariable[] new_arr = new ModelVariable[size];
        for (int i = 0; i < Natvarmap_num; i++)
          new_arr[i] = Natvarmap_Var[i];

        Natvarmap_idx = new_idx;
        Natvarmap_Var = new_arr;
      }
    }

    public virtual Variable GetVariable(String name) {
      return this.Get_variable(name); }

    public virtual Constraint GetConstraint(String name) {
      return this.Get_constraint(name);
    }

    /// <summary>
    /// This builds one fixed-value constraint row per lower-triangular entry of m symmetric n x n
    /// blocks. Each row states that the packed expression equals the matching entry of a new
    /// semidefinite slack variable. ptrb[j]..ptrb[j+1] delimits the nonzeros of instruction j. inst
    /// holds the full-matrix position of each instruction. perm gives the order in which
    /// instructions are visited.
    /// </summary>
    private Constraint Sdptrilcon(String name,int n,int m,long[] ptrb,long[] inst,long[] perm,long[] vsubj,double[] vcof,double[] bfix,Variable v)
    {
      Constraint c = null;
      long vn = vsubj.LongLength;

      /* Column index of each nonzero, and for semidefinite terms the matrix position */
      int[] acolindex = new int[vn];
      int[] barj = new int[vn];
      int[] barm = new int[vn];

      foreach (int j in perm)
      {
        // Inst writes a non-negative column for a linear term. For a semidefinite term it writes a
        // negative code, with the matrix position in barj and barm.
        v.Inst(vsubj, (int)ptrb[j], (int)ptrb[j+1], 0, ptrb[j], acolindex, barj, barm);
      }

      // This is the number of packed lower-triangular entries over all blocks. For example, n=3
      // and m=2 give 6*2 = 12 rows and 12 entries.
      int nelm = (n*(n+1)/2)*m;

      long numFreevarIdx = 0;
      long numBarIdx     = 0;
      for (int i = 0; i < vn; i++)
        if (acolindex[i] < 0)
          ++numBarIdx;
        else
          ++numFreevarIdx;

      /* Sort the nonzeros of each element by column index */
      long[] sortidx = Tools.Range(acolindex.LongLength);
      // Nonzeros are sorted by column within each instruction only. Negative semidefinite codes
      // therefore come first in every range.
      foreach (int i in perm)
        CommonTools.ArgQsort(sortidx,acolindex,(int[])null,ptrb[i],ptrb[i+1]);

      /* Count the distinct linear columns */
      long nd = 0;

      // This counts the distinct linear columns per instruction after the sort. Duplicates are
      // merged later, so acol and avals need exactly nd slots.
      for (int j = 0; j < perm.Length; j++)
      {
        int idx = (int)ptrb[perm[j]];
        while (idx < ptrb[perm[j]+1] && acolindex[idx] < 0)
          ++idx;
        if (idx < ptrb[perm[j]+1])
        {
          ++nd; ++idx;
        }
        for (; idx < ptrb[perm[j]+1]; ++idx)
          if (acolindex[sortidx[idx-1]] < acolindex[sortidx[idx]])
            ++nd;
      }

      /* Recode rowindex to point to columns in the symmetric matrix */
      long[] atag = new long[perm.Length];
      for (int t = 0; t < perm.Length; t++)
      {
        // The full position it*n*n + jt*n + lt is repacked into lower-triangular storage as
        // it*(n(n+1)/2) + jt(jt+1)/2 + lt. This requires lt <= jt. For example, with n=3 the
        // position 16 gives it=1, jt=2, lt=1, so atag=6+3+1=10.
        long it = inst[perm[t]]/(n*n);
        long jt = (inst[perm[t]]%(n*n))/n;
        long lt = inst[perm[t]]%n;
        atag[t] = it*(n*(n+1)/2) + jt*(jt+1)/2 + lt;
      }

      // The task sizes are recorded before anything is appended, so the finally block can truncate
      // back to them if construction fails.
      int numvar = Task_numvar();
      int numcon = Task_numcon();
      int numcone= Task_numcone();
      int numbarvar = Task_numbarvar();
      try
      {
        int nkons = nelm;
        int kons0 = Task_append_con(nkons);
        int kons1 = kons0+nkons;

        int nvars = nelm;
        int vars0 = Task_append_var(nvars);

        long[] aptrb = new long[nelm+1];
        int[] acol = new int[nd];
        double[] avals = new double[nd];

        // This walk assumes atag is strictly increasing in perm order. Packed rows with no
        // instruction get an empty slice, because aptrb[j+1] stays equal to aptrb[j].
        if (numFreevarIdx > 0)
        {
          long tagpos = 0;
          for (int j = 0; j < nelm; j++)
          {
            long ptr_idx = aptrb[j];

            if (tagpos < atag.Length && j == atag[tagpos])
            {
              long alim = ptrb[perm[tagpos]+1];
              /* Find the first free lin.var */
              long k = ptrb[perm[tagpos]];
              while (k < alim && acolindex[sortidx[k]] < 0) ++k;
              if (k < alim)
              {
                acol[ptr_idx] = acolindex[sortidx[k]];
                avals[ptr_idx] = vcof[sortidx[k]];
                ++k;

                while (k < alim)
                {
                  // Entries are sorted by column, so repeated columns sit next to each other and
                  // collapse into a single coefficient.
                  if (acolindex[sortidx[k]] == acol[ptr_idx])
                    /* If we see the same colum we just add the contribution */
                    avals[ptr_idx] += vcof[sortidx[k]];
                  else
                  {
                    /* Otherwise we increment and add the new entry */
                    ++ptr_idx;
                    acol[ptr_idx]  = acolindex[sortidx[k]];
                    avals[ptr_idx] = vcof[sortidx[k]];
                  }
                  ++k;
                }
                ++ptr_idx;
              }
              ++tagpos;
            }
            aptrb[j+1] = ptr_idx;
          }

          Task_putarowslice(kons0, kons1, aptrb, acol, avals);
        }

        double[] bkc = new double[nkons];
        for (int t = 0; t < perm.Length; t++)
          bkc[atag[t]] = -bfix[perm[t]];
        Task_con_putboundslice_fx(kons0,kons1,bkc);

        if (numBarIdx > 0)
        {
          /* Generate general barA entries */
          for (int t = 0; t < perm.Length; t++)
          {
            long k = ptrb[perm[t]];
            long alim = ptrb[perm[t]+1];
            long kend = k;
            while (kend < alim && acolindex[sortidx[kend]] < 0)
              ++kend;

            while (k < kend)
            {
              int barvar = acolindex[sortidx[k]];
              long s = k;
              while (k < kend && acolindex[sortidx[k]] == barvar)
                ++k;
              // Negative codes map to semidefinite variable indices as -1 -> 0, -2 -> 1, and so
              // on.
              int symj = -(barvar+1);

              // Terms are re-sorted by matrix position within one semidefinite variable so that
              // equal positions become adjacent and can be summed.
              CommonTools.ArgQsort(sortidx, barj, barm, s, k);

              int nnz = 1;
              for (long l = s+1; l < k; l++)
                if (barj[sortidx[l]] != barj[sortidx[l-1]] || barm[sortidx[l]] != barm[sortidx[l-1]])
                  ++nnz;

              int[] bi = new int[nnz];
              int[] bj = new int[nnz];
              double[] bc = new double[nnz];

              int nzthis = -1;
              int lastj = -1;
              int lastm = 0;
              for (long l = s; l < k; l++)
              {
                // An off-diagonal position is halved, since the stored lower-triangular entry
                // stands for both mirrored positions.
                double cf = barj[sortidx[l]] == barm[sortidx[l]] ? vcof[sortidx[l]] : 0.5*vcof[sortidx[l]];
                if (barj[sortidx[l]] == lastj && barm[sortidx[l]] == lastm)
                  bc[nzthis] += cf;
                else
                {
                  ++nzthis;
                  lastj = barj[sortidx[l]];
                  lastm = barm[sortidx[l]];
                  bi[nzthis] = lastj;
                  bj[nzthis] = lastm;
                  bc[nzthis] = cf;
                }
              }

              int dimbarvarj = Task_barvardim(symj);
              int symc = Task_append_barmatrix(dimbarvarj,bi,bj,bc);

              Task_putbaraij((int)(atag[t]+kons0),symj,symc);
            }
          }
        }

        // This appends m slack semidefinite variables of dimension n, indexed vouts0..vouts0+m-1.
        int vouts0 = Task_append_barvar(n,m);

        /* Subtract the slack semidefinite variables from each element */
        int[] idispos = new int[1];
        int[] idisidx = new int[1];
        double[] idisval = new double[1];
        for (int i = 0; i < n; i++)
        {
          for (int j = 0; j <= i; j++)
          {
            idispos[0] = i; 
            idisidx[0] = j; 
            // An off-diagonal entry stands for both (i,j) and (j,i), so it gets -1/2 and the row
            // picks out that one entry of the slack with -1. One matrix is shared by all m blocks.
            idisval[0] = (i == j) ? -1.0 : -0.5;
            int Aid = Task_append_barmatrix(n,idispos,idisidx,idisval);

            for (int k = 0; k < m; k++)
            {
              // This is the packed row of entry (i,j) in block k. For example, with n=2, k=1, i=1
              // and j=0, the row is 3 + 1 + 0 = 4.
              int posij = k*(n*(n+1)/2)+i*(i+1)/2+j;
              Task_putbaraij(kons0+posij,vouts0+k,Aid);
            }
          }
        }

        /* Put names */
        if (name != null) {
          StringBuffer sb = new StringBuffer();
          
          int currkon = 0;
          for (int k = 0; k < m; ++k)
          {
            for (int i = 0; i < n; i++)
            {
              for (int j = 0; j <= i; j++)
              {
                // Names are written in the same block, row and column order as the packed rows, so
                // currkon advances in step with posij.
                sb.Clear().A(name).A("[").A(k).A(",").A(i).A(",").A(j).A("]");
                Task_con_name(currkon+kons0,sb.ToString());
                currkon++;
              }
            }
          }

          for (int k = 0; k < m; ++k)
            Task_barvar_name(vouts0+k,sb.Clear().A(name).A("[").A(k).A("].coneslack").ToString());
        }

        Set shp = null;
        // A single block is reported as an n x n shape. Several blocks are reported as n x n x m.
        if (m == 1)
          shp = new NDSet(n,n);
        else
          shp = new NDSet(n,n,m);
        // The constraint keeps the constant terms of its rows, as the other constraints do: the
        // bounds with their sign changed back.
        for (int t = 0; t < bkc.Length; t++)
          bkc[t] = -bkc[t];
        c = new PSDConstraint(this, name, shp, Tools.Range(kons0,kons1), n, vouts0, m, aptrb,acol,avals,bkc, null,null,null );
        AddConstraint(name, c);
        return c;
      }
      finally
      {
        // If c was never assigned, an exception is unwinding. Everything appended since the saved
        // sizes is removed.
        if (c == null)
          Task_cleanup(numvar,numcon,numcone,numbarvar);
      }
    }

    /// <summary>
    /// This handles a semidefinite constraint on an expression that need not be symmetric. The
    /// expression is symmetrised as (X + X^T)/2 and then passed to Sdptrilcon in packed
    /// lower-triangular form.
    /// </summary>
    private Constraint Nonsym_sdpconstraint(String name,Expression expr,PSDDomain dom)
    {
      FlatExpr fe = expr.Eval();

      // The shape must be n x n or n x n x m, with a square leading pair.
      if (fe.Shape.Nd != 2 && fe.Shape.Nd != 3 || fe.Shape.Dim(0) != fe.Shape.Dim(1))
        throw new DomainError("Invalid expression shape for semidefinite constraint");
      int n = fe.Shape.Dim(0);
      int m = 1;
      if (fe.Shape.Nd > 2)
        m = fe.Shape.Dim(2);

      // This is the number of packed lower-triangular entries. For example, n=4 and m=1 give 10.
      int nout = m*(n*(n+1)/2);

      if (dom.Shape != null)
        if (dom.Shape.Dim(0) != n || dom.Shape.Dim(1) != n || dom.Shape.Dim(2) != m)
          throw new DomainError("Expression shape does not match domain");


      // Without an instruction list, every position in the full matrix has an element, addressed
      // as k*n*n + i*n + j.
      if (fe.Inst == null)
      {
        long    [] inst = new long[n*(n+1)/2*m];
        long    [] ptrb = new long[n*(n+1)/2*m+1];
        double[] cof  = new double[fe.Subj.Length];
        long    [] subj = new long[fe.Subj.Length];
        long    [] perm = Tools.Range(inst.LongLength);
        double[] bfix = new double[n*(n+1)/2*m];

        int idx = 0;

        for (int k = 0; k < m; k++)
        {
          for (int i = 0; i < n; i++)
          {
            for (int j = 0; j <= i; j++)
            {
              long pos_i = k*n*n+i*n+j;
              long pos_j = k*n*n+j*n+i;
              // An off-diagonal packed entry gathers the nonzeros of both (i,j) and (j,i), so its
              // length is the sum of the two.
              if (i == j)
                ptrb[idx+1] = fe.Ptrb[pos_i+1]-fe.Ptrb[pos_i];
              else
                ptrb[idx+1] = fe.Ptrb[pos_i +1] - fe.Ptrb[pos_i] + fe.Ptrb[pos_j +  1]-fe.Ptrb[pos_j];
              inst[idx] = pos_i;
              ++idx;
            }
          }
        }

        // This is a prefix sum that turns per-entry counts into start offsets. For example, counts
        // 2,3,1 become 0,2,5,6.
        for (int i = 0; i < nout; i++)
          ptrb[i+1] += ptrb[i];

        if (fe.Bfix != null)
        {
          idx = 0;
          for (int k = 0; k < m; k++)
            for (int i = 0; i < n; i++)
              for (int j = 0; j <= i; j++, idx++)
              {
                long pos_i =  k*n*n+i*n+j;
                long pos_j =  k*n*n+j*n+i;
                if (i == j)
                  bfix[idx] = fe.Bfix[pos_i];
                else
                  bfix[idx] = 0.5*(fe.Bfix[pos_i]+fe.Bfix[pos_j]);
              }
        }

        int idx0 = 0;
        for (int k = 0; k < m; k++)
          for (int i = 0; i < n; i++)
            for (int j = 0; j <= i; j++)
            {
              long pos_i =  k*n*n+i*n+j;
              long pos_j =  k*n*n+j*n+i;
              if (i == j)
              {
                Tools.Arraycopy(fe.Subj, (int)fe.Ptrb[pos_i], subj, (int)ptrb[idx0], (int)(fe.Ptrb[pos_i+1]-fe.Ptrb[pos_i]));
                Tools.Arraycopy(fe.Cof,  (int)fe.Ptrb[pos_i], cof,  (int)ptrb[idx0], (int)(fe.Ptrb[pos_i+1]-fe.Ptrb[pos_i]));
              }
              else
              {
                long nzi = fe.Ptrb[pos_i+1]-fe.Ptrb[pos_i];
                long nzj = fe.Ptrb[pos_j+1]-fe.Ptrb[pos_j];
                // The (i,j) nonzeros come first and the (j,i) nonzeros follow, each with a halved
                // coefficient. Their sum is the symmetric average.
                Tools.Arraycopy(fe.Subj, (int)fe.Ptrb[pos_i], subj, (int)(ptrb[idx0]), (int)nzi);
                Tools.Arraycopy(fe.Subj, (int)fe.Ptrb[pos_j], subj, (int)(ptrb[idx0]+nzi), (int)nzj);
                for (long l = 0; l < nzi; l++)
                  cof[ptrb[idx0]+l] = 0.5*fe.Cof[fe.Ptrb[pos_i]+l];
                for (long l = 0; l < nzj; l++)
                  cof[ptrb[idx0]+nzi+l] = 0.5*fe.Cof[fe.Ptrb[pos_j]+l];
              }
              ++idx0;
            }               

        return Sdptrilcon(name,n,m,ptrb,inst,perm,subj,cof,bfix,fe.X);
      }
      else
      { /* Non-constant expression */
        long[] getorder = new long[m+1];
        for (int i = 0; i < fe.Inst.Length; i++)
          getorder[(int)fe.Inst[i]/(n*n)+1]++;

        for (int i = 0; i+1 < getorder.Length; i++)
          getorder[i+1] += getorder[i];

        /* Create trilic instructions */
        long[] instrilic = Tools.Arraycopy(fe.Inst);
        

        for (int i = 0; i < instrilic.Length; i++)
        {
          // h is the block, j the row and k the column of the instruction.
          long h = fe.Inst[i]/(n*n);
          long j = (fe.Inst[i]/n)%n; 
          long k = fe.Inst[i]%n;
          // An upper-triangular position is mirrored into the lower triangle, so (i,j) and (j,i)
          // share one packed target.
          if (k > j) instrilic[i] = h*n*n+k*n+j;
          else instrilic[i] = fe.Inst[i];
        }

        long[] order   = Tools.Range(instrilic.LongLength);

        long[] ptrtmp = new long[m*n+1];
        // The first pass orders by block and column. The second pass then orders by block and row,
        // keeping the column order within each row, which leaves order sorting instrilic ascending.
        Sort.ArgTransposeSort(order, ptrtmp, m, n, n, instrilic);
        Sort.ArgTransposeSort(order, new long[m*n+1], m*n, n, 1, instrilic);

        // This counts the strict increases between neighbours in sorted order, that is, the number
        // of distinct targets minus one.
        int count = 0;
        for (int i = 1; i < order.Length; i++)
          if (instrilic[order[i]] > instrilic[order[i-1]]) ++count;

        if (instrilic.Length == count)
        {
          for (int i = 0; i < fe.Cof.Length; i++)
            fe.Cof[i] = 0.5*fe.Cof[i];
          return Sdptrilcon(name, n, m, 
                            fe.Ptrb, instrilic, order, fe.Subj, fe.Cof, fe.Bfix, fe.X);
        }

        long[] getorder2  = new long[count+2];
        long[] instrilic2 = new long[count+1];
        long[] subj2      = new long[fe.Subj.Length];
        double[] cof2     = new double[fe.Subj.Length];
        double[] bfix2    = new double[count+1];

        int pos = 0;
        // The first sorted instruction seeds entry 0. Each later change of target opens a new
        // entry.
        getorder2[1] = fe.Ptrb[order[0]+1] - fe.Ptrb[order[0]];
        instrilic2[0] = instrilic[order[0]];
        

        for (int l = 1; l < instrilic.Length; l++)
        {
          if (instrilic[order[l]] != instrilic[order[l-1]])
            ++pos; 

          // This accumulates the nonzero count of every instruction that folds onto the same
          // packed target.
          getorder2[pos+1] += fe.Ptrb[order[l]+1] - fe.Ptrb[order[l]];
          instrilic2[pos] = instrilic[order[l]];
        }
        // The counts become starts: getorder2[pos] is where entry pos begins.
        for (int l = 0; l <= count; l++)
          getorder2[l+1] += getorder2[l];

        pos = 0;
        for (int l = 0; l < order.Length; l++)
        {
          if (l > 0 && instrilic[order[l]] != instrilic[order[l-1]]) ++pos;
          long nz = fe.Ptrb[order[l]+1]-fe.Ptrb[order[l]];
          Tools.Arraycopy(fe.Subj, (int)fe.Ptrb[order[l]], subj2, (int)getorder2[pos], (int)nz);

          long j = fe.Inst[order[l]]/n%n;
          long k = fe.Inst[order[l]]%n;
          // Diagonal terms keep their full coefficient. Mirrored off-diagonal terms are halved so
          // that both halves sum to the average.
          if (j == k)
            Tools.Arraycopy(fe.Cof, (int)fe.Ptrb[order[l]], cof2, (int)getorder2[pos], (int)nz);
          else
          for (long h = 0; h < nz; h++)
            cof2[getorder2[pos]+h] = 0.5*fe.Cof[fe.Ptrb[order[l]]+h];

          // getorder2[pos] acts as a write cursor, advanced by each copied block of nonzeros.
          getorder2[pos] += nz;
        }
        // Each cursor now holds its entry's end; moved up one place they are the starts again.
        for (int l = count+1; l > 0; l--)
          getorder2[l] = getorder2[l-1];
        getorder2[0] = 0;
        if (fe.Bfix != null)
        {
          pos = 0;
          for (int l = 0; l < order.Length; l++)
          {
            if (l > 0 && instrilic[order[l]] != instrilic[order[l-1]]) ++pos;
            
            long j = fe.Inst[order[l]]/n%n;
            long k = fe.Inst[order[l]]%n;
            if (j == k)
              bfix2[pos] += fe.Bfix[order[l]];
            else
              bfix2[pos] += 0.5*fe.Bfix[order[l]];

          }
        }
        return Sdptrilcon(name,n,m,getorder2,instrilic2,Tools.Range(instrilic2.LongLength),subj2,cof2,bfix2, fe.X);
      } /* Non-constant expression */
    }

    /* This is the handler to the constraint function for a vectorized PSD object */
    private Constraint Constraint_(String name,Expression expr,PSDDomain dom) {
      if (dom.Key == PSDKey.IsSymPSD)
        return Nonsym_sdpconstraint(name,expr,dom);
      else if (dom.Key == PSDKey.IsTrilPSD)
      {
        FlatExpr fe = expr.Eval();

        if (fe.Shape.Nd != 2 && fe.Shape.Nd != 3 || fe.Shape.Dim(0) != fe.Shape.Dim(1))
          throw new DomainError("Invalid expression shape for semidefinite constraint");
        int n = fe.Shape.Dim(0);
        int m = 1;
        if (fe.Shape.Nd > 2)
          m = fe.Shape.Dim(2);

        if (dom.Shape != null)
          if (dom.Shape.Dim(0) != n || dom.Shape.Dim(1) != n || dom.Shape.Dim(2) != m)
            throw new DomainError("Expression shape does not match domain");

        // Without an instruction list, instruction t is full-matrix position t. perm lists the
        // instructions on lower-triangular positions k <= j, in block, row and column order.
        long[] inst = fe.Inst != null ? fe.Inst : Tools.Range(0L, fe.Ptrb.LongLength-1);
        int p = 0;
        for (int t = 0; t < inst.Length; t++)
          if (inst[t]%n <= inst[t]/n%n) ++p;
        long[] perm = new long[p];
        p = 0;
        for (int t = 0; t < inst.Length; t++)
          if (inst[t]%n <= inst[t]/n%n) perm[p++] = t;

        double[] bfix = fe.Bfix;
        // A missing constant term becomes zeros, one per element of the flattened expression.
        if (bfix == null)
          bfix = new double[fe.Ptrb.Length-1];

        return Sdptrilcon(name,n,m,fe.Ptrb,inst,perm,fe.Subj,fe.Cof,bfix,fe.X);
      }
      else if (dom.Key == PSDKey.IsLinPSD)
        return null; /* Not supported yet */
      else
        throw new UnexpectedError("Invalid domain");
    }

    /// <summary>
    /// This adds linear or conic constraints, one row per element of the expression. Expression
    /// evaluation and all validation happen before the task is modified.
    /// </summary>
    private Constraint Constraint_(String name,Set shp,Expression expr,Domain dom)
    {
      Constraint c = null;
      int n = (int)expr.Shape.Size;

      // A duplicate name is rejected before the task is touched, so nothing has to be rolled back.
      if (name != null && HasConstraint(name))
        throw new NameError(new StringBuffer().A("Duplicate constraint name '").A(name).A("'").ToString());

      /* Find the shape */
      Set cshp;
      // The shape comes from the explicit argument first, then from the domain, and finally from
      // the expression itself.
      if (shp != null)
        cshp = shp;
      else
      {
        if (dom.Shape != null)
          cshp = dom.Shape;
        else
          cshp = expr.Shape;
      }
      if (
          dom.Shape != null && ! dom.Match_shape(cshp) || 
          expr.Shape != null && ! cshp.Compare(expr.Shape)
      )
        throw new DimensionError("Mismatching shape and domain");

      /* FIRST EVALUATE THE EXPRESSION BEFORE MODIFYING THE TASK */
      FlatExpr fe = expr.Eval().Dense();

      /* Variables for the final linear part */
      int[]  subj;
      long[] ptrb;
      double[] cof;
      int nlinterm = 0;
      int nbarterm;

      int nrows = fe.Subj.Length;

      /* Split semidefinite and linear parts */
      int[] bari = new int[nrows];
      int[] barj = new int[nrows];
      int[] barm = new int[nrows];

      // For each nonzero, Inst writes a native column when the term is linear, or a negative code
      // plus a matrix position when the term is semidefinite.
      fe.X.Inst(fe.Subj, 0, nrows, 0,0,bari,barj,barm);

      for (int i = 0; i < nrows; ++i)
        if (bari[i] >= 0) ++nlinterm;
      nbarterm = nrows - nlinterm;

      if (nbarterm == 0)
      {
        // When every term is linear, the column array produced by Inst serves directly as the row
        // subscripts, with no copy.
        subj = bari;
        ptrb = fe.Ptrb;
        cof  = fe.Cof;
      }
      else
      {
        int idx = 0;
        subj = new int[nlinterm];
        cof  = new double[nlinterm];
        // This compacts the rows down to their linear terms only. ptrb keeps one offset per
        // element, and the last slot closes the final row.
        ptrb = new long[fe.Ptrb.Length];
        int nelm = fe.Ptrb.Length-1;
        for (int h = 0; h < nelm; h++)
        {
          ptrb[h] = idx;
          for (long l = fe.Ptrb[h]; l < fe.Ptrb[h+1]; l++)
            if (bari[l] >= 0)
            {
              subj[idx] = bari[l];
              cof[idx] = fe.Cof[l];
              ++idx;
            }
        }
        ptrb[ptrb.Length-1] = idx;
      }

      // getorder is a private copy of the row pointers, handed to the constraint object.
      long[] getorder = Tools.Arraycopy(ptrb);

      /* Save task dims in case we have to cleanup */
      int numvar   = Task_numvar();
      int numcon   = Task_numcon();
      int numcone  = Task_numcone();
      int numbarvar= Task_numbarvar();

      /* **************END OF EXPRESSION EVALUATION********************** */
      try
      {
        int nkons = n;
        int kons0 = Task_append_con(nkons);
        int kons1 = kons0+nkons;

        /* Put names */
        if (name != null)
        {
          StringBuffer sb = new StringBuffer();
          for (int i = 0; i < nkons; i++)
            Task_con_name(i+kons0,
                          sb.Clear().A(name).A("[").A(i).A("]").ToString());
        }

        if (nlinterm > 0)
        { /* Put linear part */
          Task_putarowslice(kons0, kons1,
              ptrb, 
              subj, 
              cof);
        }

        /* Handle semidefinite terms */
        int[] barsubi = null;
        int[] barsubj = null;
        int[][] barsubk = null;

        int baranum  = 0;
        if (nbarterm > 0)
        {
          int nelm = fe.Ptrb.Length-1;
          // These are per-element lists of (row, semidefinite variable, matrix index) for the
          // semidefinite parts. They are flattened once all elements are done.
          int[][] barasubi = new int[nelm][];
          int[][] barasubj = new int[nelm][];
          int[][] barasubk = new int[nelm][];

          for (int h = 0; h < nelm; h++)
          {
            long nbarinstr = 0;
            for (long l = fe.Ptrb[h]; l < fe.Ptrb[h+1]; l++)
              if (bari[l] < 0)
                ++nbarinstr;

            // Elements without semidefinite terms get empty arrays, so the flattening step below
            // can copy them uniformly.
            if (nbarinstr == 0)
            {
              barasubi[h] = new int[0];
              barasubj[h] = new int[0];
              barasubk[h] = new int[0];
              continue;
            }

            long[] order3 = new long[nbarinstr];

            int ordpos = 0;
            for (long l = fe.Ptrb[h]; l < fe.Ptrb[h+1]; l++)
              if (bari[l] < 0)
              {
                order3[ordpos] = l;
                ++ordpos; 
              }

            /* Sort by semidefinite variable */
            CommonTools.ArgQsort(order3, bari, (int[])null, 0,nbarinstr);
              
            /* cnt #cols */
            int ncol = 1;
            for (long l = 1; l < nbarinstr; l++)
              if (bari[order3[l]] != bari[order3[l-1]])
                ++ncol;

            barasubi[h] = new int[ncol];
            barasubj[h] = new int[ncol];
            barasubk[h] = new int[ncol];

            int coli = 0;
            int i = 0;
            while (i < nbarinstr)
            {
              int s = i; 

              ++i;
              while (i < nbarinstr && bari[order3[i]] == bari[order3[i-1]])
                ++i;

              // Within one semidefinite variable, terms are ordered by matrix position so that
              // duplicates are adjacent.
              CommonTools.ArgQsort(order3, barj, barm, s, i);

              int nnz = 1;
              for (int l = s+1; l < i; l++)
              {
                long src0 = order3[l];
                long src1 = order3[l-1];
                if (barj[src0] != barj[src1] || barm[src0] != barm[src1])
                  ++nnz;
              }

              int nzthis = 0;
              int[] bi = new int[nnz];
              int[] bj = new int[nnz];
              double[] bc = new double[nnz];
              bi[0] = barj[order3[s]];
              bj[0] = barm[order3[s]];
              // A diagonal position keeps its full coefficient. An off-diagonal one is halved,
              // since the stored lower-triangular entry stands for both mirrored positions.
              if (bi[0] == bj[0])
                bc[0] = fe.Cof[order3[s]];
              else
                bc[0] = 0.5*fe.Cof[order3[s]];

              for (int l = s+1; l < i; l++)
              {
                long src0 = order3[l];
                long src1 = order3[l-1];
                if (barj[src0] != barj[src1] || barm[src0] != barm[src1])
                {
                  ++nzthis;
                  bi[nzthis] = barj[src0];
                  bj[nzthis] = barm[src0];
                }
                if (bi[nzthis] == bj[nzthis])
                  bc[nzthis] += fe.Cof[src0];
                else
                  bc[nzthis] += 0.5*fe.Cof[src0];
              }
              int symj = -(bari[order3[s]]+1); /* bari[idx] is negative. Convert it to a positive index and subtract 1 to get the C index */

              int dimbarvarj = Task_barvardim(symj);
              int symc = Task_append_barmatrix(dimbarvarj, bi,bj,bc);

              Task_putbaraij(h+kons0,symj,symc);

              barasubi[h][coli] = h+kons0;
              barasubj[h][coli] = symj;
              barasubk[h][coli] = symc;
              ++coli;
              ++baranum;
            }
          }

          barsubi = new int[baranum];
          barsubj = new int[baranum];
          barsubk = new int[baranum][];
          int pos = 0;
          for (int h = 0; h < nelm; h++)
          {
            if (barasubi[h] != null)
            {
              int len = barasubi[h].Length;
              Tools.Arraycopy(barasubi[h], 0, barsubi, pos, len);
              Tools.Arraycopy(barasubj[h], 0, barsubj, pos, len);
              for (int l = 0; l < barasubk[h].Length; l++)
                barsubk[pos+l] = new int[] { barasubk[h][l] };
              pos += len;
            }
          }
        }

        int[] idxs = Tools.Range(kons0,kons1);
        double[] rhs = new double[idxs.Length];
        for (int i = 0; i < rhs.Length; i++)
          rhs[i] = dom.Get_rhs_item(i);
        if (fe.Bfix != null)
        {
          for (int i = 0; i < rhs.Length; i++)
            rhs[i] -= fe.Bfix[i];
        }

        RelationKey key = dom.Key;
        if (key == RelationKey.IsFree   || 
            key == RelationKey.LessThan || 
            key == RelationKey.GreaterThan || 
            key == RelationKey.EqualsTo)
        {
          if (key == RelationKey.IsFree)
            Task_con_putboundslice_fr(kons0,kons1);
          else if (key == RelationKey.LessThan)
            Task_con_putboundslice_up(kons0,kons1,rhs);
          else if (key == RelationKey.GreaterThan)
            Task_con_putboundslice_lo(kons0,kons1,rhs);
          else
            Task_con_putboundslice_fx(kons0,kons1,rhs);

          c = new LinearConstraint(this, name, dom, cshp, idxs, getorder, subj, cof, fe.Bfix, barsubi, barsubj, barsubk);
        }
        else if (key == RelationKey.InQCone || key == RelationKey.InRotatedQCone)
        {
          int numcones;
          int conedim;
          // A two-dimensional shape is read as one cone per row. For example, a shape of 4 x 3
          // gives 4 cones of dimension 3. Any other shape forms a single cone over all elements.
          if (cshp.Nd == 2)
          {
            numcones = cshp.Dim(0);
            conedim = cshp.Dim(1);
          }
          else
          {
            numcones = 1;
            conedim = (int)cshp.Size;
          }

          int sz = conedim*numcones;
          double[] negbfix = new double[sz];
          if (fe.Bfix != null)
          {
            for (int i = 0; i < sz; i++)
              negbfix[i] = -fe.Bfix[i];
          }
          // Conic rows are fixed to -bfix and paired with -1 slack columns below. The free slack
          // variables then equal the full expression, and the cones are placed on them.
          Task_con_putboundslice_fx(kons0,kons1,negbfix);

          int var0 = Task_append_var(sz);
          // The map count is advanced for the slack variables so that later appends land at the
          // right native index.
          this.Natvarmap_ensure(sz);
          this.Natvarmap_num += sz;

          if (name != null)
          {
            StringBuffer sb = new StringBuffer();
            for (int i = 0; i < sz; i++)
            {
              sb.Clear().A(name).A("[").A(cshp.IndexToString(i)).A("].coneslack");
              Task_var_name(i+var0,sb.ToString());
            }
          }

          int var1 = var0+sz;
          // This puts a -1 on the diagonal pairing row kons0+i with slack variable var0+i.
          Task_putaijlist(Tools.Range(kons0,kons1), Tools.Range(var0,var1), Tools.Makevector(-1.0,sz), sz);
          Task_var_putboundslice_fr(var0,var1);

          int cone;
          if (dom.Key == RelationKey.InQCone)
            cone = Task_append_quadcone(conedim,var0,numcones);
          else
            cone = Task_append_rquadcone(conedim,var0,numcones);

          if (name != null)
          {
            StringBuffer sb = new StringBuffer();
            for (int i = 0; i < numcones; i++)
            {
              sb.Clear().A(name).A("[").A(i).A("]");
              Task_cone_name(cone+i,sb.ToString());
            }
          }

          c = new ConicConstraint(this, name, dom, cshp, Tools.Range(kons0,kons1), var0, var1, conedim, cone, numcones, getorder, subj, cof, fe.Bfix, barsubi, barsubj, barsubk);
        }
        else
        {
          throw new UnexpectedError("Invalid relation type detected");
        }

        // The constraint is registered inside the try block, so a failure during registration
        // still rolls the task back.
        AddConstraint(name, c);
      }
      finally
      {
        if (c == null)
          Task_cleanup(numvar,numcon,numcone,numbarvar);
      }

      return c;
    }

    /// <summary>
    /// This adds ranged constraints lb &lt;= expr &lt;= ub, one row per expression element.
    /// </summary>
    private Constraint Constraint_(String name,Set shp,Expression expr,RangeDomain dom)
    {
      Constraint c = null;
      int n = (int)expr.Shape.Size;

      if (HasConstraint(name))
        throw new NameError(new StringBuffer().A("Duplicate constraint name '").A(name).A("'").ToString());

      /* Find the shape */
      Set cshp;
      if (shp != null)
      {
        if (!dom.Match_shape(shp))
          throw new DimensionError("Mismatching shape and domain");
        cshp = shp;
      }
      else
      {
        cshp = dom.Shape;
        if (cshp == null) cshp = expr.Shape;
      }

      // The expression is evaluated before the task sizes are saved and before any append.
      FlatExpr fe = expr.Eval().Dense();

      int[]  subj;
      long[] ptrb;
      double[] cof;
      int nlinterm = 0;
      int nbarterm;

      int nrows = fe.Subj.Length;

      int[] bari = new int[nrows];
      int[] barj = new int[nrows];
      int[] barm = new int[nrows];

      for (int i = 0; i < nrows; ++i)
        fe.X.Inst(fe.Subj[i], i, bari, barj, barm);

      for (int i = 0; i < nrows; ++i)
        if (bari[i] >= 0) ++nlinterm;
      nbarterm = nrows - nlinterm;

      if (nbarterm == 0)
      {
        subj = bari;
        ptrb = fe.Ptrb;
        cof  = fe.Cof;
      }
      else
      {
        int idx = 0;
        subj = new int[nlinterm];
        cof  = new double[nlinterm];
        ptrb = new long[fe.Ptrb.Length];
        for (int h = 0; h < fe.Ptrb.Length-1; h++)
        {
          ptrb[h] = idx;
          for (long l = fe.Ptrb[h]; l < fe.Ptrb[h+1]; l++)
            if (bari[l] >= 0)
            {
              subj[idx] = bari[l];
              cof[idx] = fe.Cof[l];
              ++idx;
            }
        }
        ptrb[ptrb.Length-1] = idx;
      }

      long[] getorder = new long[ptrb.Length];
      for (int i = 0; i < ptrb.Length; i++)
        getorder[i] = ptrb[i];

      /* Save task dims in case we have to cleanup */
      int numvar   = Task_numvar();
      int numcon   = Task_numcon();
      int numcone  = Task_numcone();
      int numbarvar= Task_numbarvar();

      try
      {
        int nkons = n;
        int kons0 = Task_append_con(nkons);
        int kons1 = kons0+nkons;

        /* Put names */
        if (name != null)
        {
          StringBuffer sb = new StringBuffer();
          for (int i = 0; i < nkons; i++)
            Task_con_name(i+kons0,
                          sb.Clear().A(name).A("[").A(i).A("]").ToString());
        }

        if (nlinterm > 0)
        { /* Put linear part */
          Task_putarowslice(kons0, kons1,
              ptrb, 
              subj, 
              cof);
        }

        /* Handle semidefinite terms */
        if (nbarterm > 0)
        {
          for (int h = 0; h < fe.Ptrb.Length-1; h++)
          {
            long nbarinstr = 0;
            for (long l = fe.Ptrb[h]; l < fe.Ptrb[h+1]; l++)
              if (bari[l] < 0)
                ++nbarinstr;

            if (nbarinstr > 0)
            {
              long[] order3 = new long[nbarinstr];

              int ordpos = 0;
              for (long l = fe.Ptrb[h]; l < fe.Ptrb[h+1]; l++)
                if (bari[l] < 0)
                {
                  order3[ordpos] = l;
                  ++ordpos; 
                }

              CommonTools.ArgQsort(order3, bari, (int[])null, 0,nbarinstr);

              int i = 0;
              while (i < nbarinstr)
              {
                int s = i; 

                ++i;
                while (i < nbarinstr && bari[order3[i]] == bari[order3[i-1]])
                  ++i;

                CommonTools.ArgQsort(order3, barj, barm, s, i);

                int nnz = 1;
                for (int l = s+1; l < i; l++)
                {
                  long src0 = order3[l];
                  long src1 = order3[l-1];
                  if (barj[src0] != barj[src1] || barm[src0] != barm[src1])
                    ++nnz;
                }

                int nzthis = 0;
                int[] bi = new int[nnz];
                int[] bj = new int[nnz];
                double[] bc = new double[nnz];
                bi[0] = barj[order3[s]];
                bj[0] = barm[order3[s]];
                if (bi[0] == bj[0])
                  bc[0] = fe.Cof[order3[s]];
                else
                  bc[0] = 0.5*fe.Cof[order3[s]];

                for (int l = s+1; l < i; l++)
                {
                  long src0 = order3[l];
                  long src1 = order3[l-1];
                  if (barj[src0] != barj[src1] || barm[src0] != barm[src1])
                  {
                    ++nzthis;
                    bi[nzthis] = barj[src0];
                    bj[nzthis] = barm[src0];
                  }
                  if (bi[nzthis] == bj[nzthis])
                    bc[nzthis] += fe.Cof[src0];
                  else
                    bc[nzthis] += 0.5*fe.Cof[src0];
                }
                int symj = -(bari[order3[s]]+1);

                int dimbarvarj = Task_barvardim(symj);
                int symc = Task_append_barmatrix(dimbarvarj, bi,bj,bc);

                Task_putbaraij(h+kons0,symj,symc);
              }
            }
          }
        }

        double[] lb = new double[fe.Ptrb.Length-1];
        double[] ub = new double[fe.Ptrb.Length-1];

        /* Shift the bounds by the constant term */
        if (fe.Bfix != null)
        {
          // Both bounds are shifted by the constant term of the expression, element by element.
          int nk = fe.Ptrb.Length-1;
          for (int i = 0; i < nk; i++)
          {
            lb[i] = dom.Get_lb_item(i)-fe.Bfix[i];
            ub[i] = dom.Get_ub_item(i)-fe.Bfix[i];
          }
        }
        else
        {
          int nk = fe.Ptrb.Length-1;
          for (int i = 0; i < nk; i++)
          {
            lb[i] = dom.Get_lb_item(i);
            ub[i] = dom.Get_ub_item(i);
          }
        }

        int[] idxs = Tools.Range(kons0,kons1);
        Task_con_putboundslice_ra(kons0,kons1,lb,ub);
        c = new RangedConstraint(this, name, cshp, dom, idxs, getorder, subj, cof, fe.Bfix);
      }
      finally
      {
        if (c == null)
          Task_cleanup(numvar,numcon,numcone,numbarvar);
      }

      // Here registration happens after the finally block, so a failure in AddConstraint is not
      // followed by a task rollback.
      AddConstraint(name, c);
      return c;
    }

    /* This is the handler method for all PSD variables */
    private Variable Variable_(String name, Set shp, PSDDomain dom)
    {
      int dim;
      int vars_num;

      if (shp != null)
      {
        if (shp.Nd != 2 && shp.Nd != 3)
          throw new DimensionError("Invalid shape for semidefinite variables");
        if (shp.Dim(0) != shp.Dim(1))
          throw new DimensionError("Invalid shape for semidefinite variables");
        dim = shp.Dim(0);

        if (shp.Nd > 2)
          vars_num = shp.Dim(2);
        else
          vars_num = 1;

        // The domain's third dimension is checked only when the domain itself is
        // three-dimensional.
        if (dom.Shape != null && (dom.Shape.Dim(0) != dim || (dom.Shape.Nd == 3 && dom.Shape.Dim(2) != vars_num)))
          throw new DomainError("Domain and shape do not match");
      }
      else
      {
        if (dom.Shape == null)
          throw new DomainError("Either domain size of shape must be defined");
        dim = dom.Shape.Dim(0);
        // When no shape is given, the domain shape must have three dimensions, because Dim(2) is
        // read.
        vars_num = dom.Shape.Dim(2);
      }

      int vars1 = Task_append_barvar(dim,vars_num);

      Variable v = new PSDVariable(this, name, dim, vars1,vars_num, NumVariables());

      AddVariable(name, v);

      return v;
    }

    /// <summary>
    /// This creates a linear or conic variable. Native columns are appended, their bounds are set,
    /// and every new column is recorded in the native variable map.
    /// </summary>
    private Variable Variable(String name, Set shp, Domain dom, IntegerDomain idom, bool sparse)
    {
      Variable v = null;
      ModelVariable mv = null;

      // Name clashes are checked before the task sizes are saved, so a rejected name leaves the
      // task untouched.
      if (HasVariable(name))
        throw new NameError(new StringBuffer().A("Duplicate variable name '").A(name).A("'").ToString());

      /* Find the shape to use as return shape */
      Set vshp;
      if (shp != null)
      {
        if (!dom.Match_shape(shp))
          throw new DimensionError("Mismatching shape and domain");
        vshp = shp;
      }
      else
      {
        vshp = dom.Shape;
        if (vshp == null) vshp = new IntSet(1);
      }

      int numvar   = Task_numvar();
      int numcon   = Task_numcon();
      int numcone  = Task_numcone();
      int numbarvar= Task_numbarvar();

      try {
        int[] acclist = null;

        if (dom.Key == RelationKey.IsFree   || 
            dom.Key == RelationKey.LessThan || 
            dom.Key == RelationKey.GreaterThan || 
            dom.Key == RelationKey.EqualsTo)
        {
          /* Create the linear variable */

          int n = (int)vshp.Size;
          int var0 = 0; 

          // The non-sparse path allocates every element up front. Otherwise no native columns are
          // created here and acclist stays null.
          if (!sparse)
          {
            var0 = Task_append_var(n);
            this.Natvarmap_ensure(n);
            this.Natvarmap_num += n;

            if (dom.Key == RelationKey.IsFree)
              Task_var_putboundslice_fr(var0,var0+n);
            else {
              double[] bounds = new double[n];
              for (int k = 0; k < n; k++)
                bounds[k] = dom.Get_rhs_item(k);
              if (dom.Key == RelationKey.LessThan)
                Task_var_putboundslice_up(var0,var0+n,bounds);
              else if (dom.Key == RelationKey.GreaterThan)
                Task_var_putboundslice_lo(var0,var0+n,bounds);
              else if (dom.Key == RelationKey.EqualsTo)
                Task_var_putboundslice_fx(var0,var0+n,bounds);
            }

            acclist = new int[n];
            for (int i = 0; i < n; i++)
              acclist[i] = var0+i;

            for (int i = 0; i < n; ++i)
              this.Natvarmap_idx[i+var0] = i;
            
            if (name != null)
            {
              StringBuffer sb = new StringBuffer();
              IndexCounter ic = new IndexCounter(vshp);
              for (long j = 0; j < vshp.Size; ++j)
              {
                sb.Clear().A(name).A("[").A(vshp.IndexToString(j)).A("]");
                int projidx = (int)j+var0;
                Task_var_name(projidx,sb.ToString());
                ic.Inc();
              }
            }
          }
          if (idom == null)
            mv = new LinearVariable(this,name,dom,vshp,acclist, this.NumVariables());
          else
            mv = new IntegerLinearVariable(this,name,dom,vshp,acclist, this.NumVariables());
          v = mv;

          if (!sparse)
          {
            // All columns of the variable point to the same model variable, which resolves names
            // through the stored element index.
            for (int i = 0; i < n; i++)
              Natvarmap_Var[i+var0] = mv;
          }
        }
        else if (dom.Key == RelationKey.InQCone || dom.Key == RelationKey.InRotatedQCone)
        {
          /* Create all variables and the conic constraint */
          int conedim;
          int numcones;
          if (vshp.Nd == 2)
          {
            numcones = vshp.Dim(0);
            conedim = vshp.Dim(1);
          }
          else
          {
            numcones = 1;
            // A non-matrix shape is a single cone over every element.
            conedim = (int)vshp.Size;
          }

          int sz = (int)vshp.Size;
          int here = Task_append_var(sz);
          this.Natvarmap_ensure(sz);
          this.Natvarmap_num += sz;

          int there = here+sz;

          acclist = (int[])Tools.Range(here,there);
          for (int i = 0; i < there - here; i++)
            Natvarmap_idx[i+here] = i;

          // Conic members are free. The cone itself provides the restriction.
          Task_var_putboundslice_fr(here,there);
          if (idom != null)
            Task_var_putintlist((int[])Tools.Range(here,there));

          int cone;

          if (dom.Key == RelationKey.InQCone)
            cone = Task_append_quadcone(conedim,here,numcones);
          else
            cone = Task_append_rquadcone(conedim,here,numcones);

          if (name != null)
          {
            StringBuffer sb = new StringBuffer();
            String[] names = new String[numcones];
            for (int i = 0; i < numcones; i++)
              names[i] = sb.Clear().A(name).A("[").A(i).A("]").ToString();

            for (int i = 0; i < numcones; i++)
              Task_cone_name(cone+i,names[i]);
          }
          if (idom == null)
            mv = new ConicVariable(this,name,vshp,acclist,conedim,cone,numcones, NumVariables());
          else
            mv = new IntegerConicVariable(this,name,vshp,acclist,conedim,cone,numcones, NumVariables());
          v = mv;

          for (int i = 0; i < sz; ++i)
            this.Natvarmap_Var[i+here] = mv;
        }
        else
        {
          throw new UnexpectedError("Invalid relation type detected");
        }
      }
      finally
      { 
        // v is still null only when an exception is leaving the try block. The task is then cut
        // back to its saved sizes.
        if (v == null) {
          this.Task_cleanup(numvar,numcon,numcone,numbarvar);
        }
      }

      AddVariable(name, v);
      return v;
    } /* Variable */

    /// <summary>
    /// This creates a variable bounded by a range domain, with a lower and an upper bound per
    /// element.
    /// </summary>
    private Variable Ranged_variable(String name, Set shp, RangeDomain dom, IntegerDomain idom, bool sparse)
    {
      Variable v = null;

      if (HasVariable(name))
        throw new NameError(new StringBuffer().A("Duplicate variable name '").A(name).A("'").ToString());

      /* Find the shape to use as return shape */
      Set vshp;
      if (shp != null)
      {
        if (!dom.Match_shape(shp))
          throw new DimensionError("Mismatching shape and domain");
        vshp = shp;
      }
      else
      {
        vshp = dom.Shape;
        if (vshp == null) vshp = new IntSet(1);
      }

      int numvar   = Task_numvar();
      int numcon   = Task_numcon();
      int numcone  = Task_numcone();
      int numbarvar= Task_numbarvar();

      try {
        int[] acclist = null;

        /* Create the linear variable */
        int n = (int)vshp.Size;
        int var0 = 0; 

        if (!sparse)
        {
          var0 = Task_append_var(n);
          this.Natvarmap_ensure(n);
          this.Natvarmap_num += n;

          double[] lb = new double[n];
          double[] ub = new double[n];
          for (long l = 0; l < n; l++)
          {
            lb[l] = dom.Get_lb_item(l);
            ub[l] = dom.Get_ub_item(l);
          }

          Task_var_putboundslice_ra(var0,var0+n,lb,ub);

          acclist = new int[n];
          for (int i = 0; i < n; i++)
            acclist[i] = var0+i;

          for (int i = 0; i < n; ++i)
            this.Natvarmap_idx[i+var0] = i;

          if (name != null)
          {
            StringBuffer sb = new StringBuffer();
            IndexCounter ic = new IndexCounter(vshp);
            for (long j = 0; j < vshp.Size; ++j)
            {
              sb.Clear().A(name).A("[").A(vshp.IndexToString(j)).A("]");
              int projidx = (int)j+var0;
              Task_var_name(projidx,sb.ToString());
              ic.Inc();
            }
          }
        }
        if (idom == null)
          v = new RangedVariable(this,name,vshp,dom,acclist, NumVariables());
        else
          v = new IntegerRangedVariable(this,name,vshp,dom,acclist, NumVariables());

        // As for a linear variable, every column names itself through the variable.
        if (!sparse)
          for (int i = 0; i < n; i++)
            Natvarmap_Var[i+var0] = (ModelVariable)v;
      }
      finally {
        if (v == null)
          Task_cleanup(numvar,numcon,numcone,numbarvar);
      }

      AddVariable(name, v);
      return v;
    } /* Variable_ */

    /* This is the handler for regular variables */
    private Variable  Variable_(String name, Domain dom, IntegerDomain idom, bool sparse)
    { 
      if (dom != null)
        return Variable(name,dom.Shape,dom,idom,sparse);
      else
        return Variable(name,new IntSet(1),dom,idom,sparse);
    }
    private Variable  Variable_(String name, RangeDomain dom, IntegerDomain idom, bool sparse)
    { 
      // A null domain falls back to a single-element shape.
      if (dom != null)
        return Ranged_variable(name,dom.Shape,dom,idom,sparse);
      else
        return Ranged_variable(name,new IntSet(1),dom,idom,sparse);
    }

    /* Handle Variable(size,domain) */
    public virtual Variable Variable(String name, int size, Domain dom) {
      return this.Variable(name,new IntSet(size),dom,null,false);
    }
    public virtual Variable Variable(String name, int size, RangeDomain dom) {
      return Ranged_variable(name,new IntSet(size),dom,null,false);
    }
    /* Handle Variable(size,domain,idom) */
    public virtual Variable Variable(String name, int size, Domain dom, IntegerDomain idom) {
      return this.Variable(name,new IntSet(size),dom,idom,false);
    }
    public virtual Variable Variable(String name, int size, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(name,new IntSet(size),dom,idom,false);
    }
    /* Handle Variable(shape,domain) */
    public virtual Variable Variable(String name, Set shp, Domain dom) {
      return this.Variable(name,shp,dom,null,false);
    }
    public virtual Variable Variable(String name, Set shp, RangeDomain dom) {
      return Ranged_variable(name,shp,dom,null,false);
    }
    /* Handle Variable(shape,domain,idom) */
    public virtual Variable Variable(String name, Set shp, Domain dom, IntegerDomain idom) {
      return this.Variable(name,shp,dom,idom,false);
    }
    public virtual Variable Variable(String name, Set shp, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(name,shp,dom,idom,false);
    }
    /* Handle Variable(size,domain) */
    public virtual Variable Variable(int size, Domain dom) {
      return this.Variable(null,new IntSet(size),dom,null,false);
    }
    public virtual Variable Variable(int size, RangeDomain dom) {
      return Ranged_variable(null,new IntSet(size),dom,null,false);
    }
    /* Handle Variable(size,domain,idom) */
    public virtual Variable Variable(int size, Domain dom, IntegerDomain idom) {
      return this.Variable(null,new IntSet(size),dom,idom,false);
    }
    public virtual Variable Variable(int size, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(null,new IntSet(size),dom,idom,false);
    }
    /* Handle Variable(shape,domain) */
    public virtual Variable Variable(Set shp, Domain dom) {
      return this.Variable(null,shp,dom,null,false);
    }
    public virtual Variable Variable(Set shp, RangeDomain dom) {
      return Ranged_variable(null,shp,dom,null,false);
    }
    /* Handle Variable(shape,domain,idom) */
    public virtual Variable Variable(Set shp, Domain dom, IntegerDomain idom) {
      return this.Variable(null,shp,dom,idom,false);
    }
    public virtual Variable Variable(Set shp, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(null,shp,dom,idom,false);
    }
    /* Handle Variable(dom) */
    public virtual Variable Variable(String name, Domain dom) {
      return Variable_(name,dom,null,false);
    }
    public virtual Variable Variable(String name, RangeDomain dom) {
      return Variable_(name,dom,null,false);
    }
    /* Handle Variable(name, dom, idom) */
    public virtual Variable Variable(String name, Domain dom, IntegerDomain idom) {
      return Variable_(name,dom,idom,false);
    }
    public virtual Variable Variable(String name, RangeDomain dom, IntegerDomain idom) {
      return Variable_(name,dom,idom,false);
    }
    /* Handle Variable(dom) */
    public virtual Variable Variable(Domain dom) {
      return Variable_(null,dom,null,false);
    }
    public virtual Variable Variable(RangeDomain dom) {
      return Variable_(null,dom,null,false);
    }
    /* Handle Variable(dom,idom) */
    public virtual Variable Variable(Domain dom, IntegerDomain idom) {
      return Variable_(null,dom,idom,false);
    }
    public virtual Variable Variable(RangeDomain dom, IntegerDomain idom) {
      return Variable_(null,dom,idom,false);
    }
    /* Hande Variable(name,shape,dom) */
    public virtual Variable Variable(String name, Set shp, PSDDomain dom) {
      return Variable_(name,shp,dom);
    }
    public virtual Variable Variable(String name, int n, PSDDomain dom) { 
      return Variable_(name,new NDSet(n,n),dom);
    }
    public virtual Variable Variable(String name, int n, int m, PSDDomain dom) {
      return Variable_(name, new NDSet(n,n,m),dom);
    }
    /* Handle Variable(name,dom) */
    public virtual Variable Variable(String name, PSDDomain dom) {
      return Variable_(name,null,dom);
    }
    /* Handle Variable(shape,dom) */
    public virtual Variable Variable(int n, PSDDomain dom) {
      return Variable_(null,new NDSet(n,n),dom);
    }
    public virtual Variable Variable(int n, int m, PSDDomain dom) {
      return Variable_(null,new NDSet(n,n,m),dom);
    }
    /* Handle Variable(dom) */
    public virtual Variable Variable(PSDDomain dom) {
      return Variable_(null,null,dom);
    }

    /* Handle Variable(size,domain) */
    public virtual Variable SparseVariable(String name, int size, Domain dom) {
      return this.Variable(name,new IntSet(size),dom,null,false);
    }
    public virtual Variable SparseVariable(String name, int size, RangeDomain dom) {
      return Ranged_variable(name,new IntSet(size),dom,null,false);
    }
    /* Handle Variable(size,domain,idom) */
    public virtual Variable SparseVariable(String name, int size, Domain dom, IntegerDomain idom) {
      return this.Variable(name,new IntSet(size),dom,idom,false);
    }
    public virtual Variable SparseVariable(String name, int size, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(name,new IntSet(size),dom,idom,false);
    }
    /* Handle Variable(shape,domain) */
    public virtual Variable SparseVariable(String name, Set shp, Domain dom) {
      return this.Variable(name,shp,dom,null,false);
    }
    public virtual Variable SparseVariable(String name, Set shp, RangeDomain dom) {
      return Ranged_variable(name,shp,dom,null,false);
    }
    /* Handle Variable(shape,domain,idom) */
    public virtual Variable SparseVariable(String name, Set shp, Domain dom, IntegerDomain idom) {
      return this.Variable(name,shp,dom,idom,false);
    }
    public virtual Variable SparseVariable(String name, Set shp, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(name,shp,dom,idom,false);
    }
    /* Handle Variable(size,domain) */
    public virtual Variable SparseVariable(int size, Domain dom) {
      return this.Variable(null,new IntSet(size),dom,null,false);
    }
    public virtual Variable SparseVariable(int size, RangeDomain dom) {
      return Ranged_variable(null,new IntSet(size),dom,null,false);
    }
    /* Handle Variable(size,domain,idom) */
    public virtual Variable SparseVariable(int size, Domain dom, IntegerDomain idom) {
      return this.Variable(null,new IntSet(size),dom,idom,false);
    }
    public virtual Variable SparseVariable(int size, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(null,new IntSet(size),dom,idom,false);
    }
    /* Handle Variable(shape,domain) */
    public virtual Variable SparseVariable(Set shp, Domain dom) {
      return this.Variable(null,shp,dom,null,false);
    }
    public virtual Variable SparseVariable(Set shp, RangeDomain dom) {
      return Ranged_variable(null,shp,dom,null,false);
    }
    /* Handle Variable(shape,domain,idom) */
    public virtual Variable SparseVariable(Set shp, Domain dom, IntegerDomain idom) {
      return this.Variable(null,shp,dom,idom,false);
    }
    public virtual Variable SparseVariable(Set shp, RangeDomain dom, IntegerDomain idom) {
      return Ranged_variable(null,shp,dom,idom,false);
    }
    /* Handle Variable(dom) */
    public virtual Variable SparseVariable(String name, Domain dom) {
      return Variable_(name,dom,null,false);
    }
    public virtual Variable SparseVariable(String name, RangeDomain dom) {
      return Variable_(name,dom,null,false);
    }
    /* Handle Variable(name, dom, idom) */
    public virtual Variable SparseVariable(String name, Domain dom, IntegerDomain idom) {
      return Variable_(name,dom,idom,false);
    }
    public virtual Variable SparseVariable(String name, RangeDomain dom, IntegerDomain idom) {
      return Variable_(name,dom,idom,false);
    }
    /* Handle Variable(dom) */
    public virtual Variable SparseVariable(Domain dom) {
      return Variable_(null,dom,null,false);
    }
    public virtual Variable SparseVariable(RangeDomain dom) {
      return Variable_(null,dom,null,false);
    }
    /* Handle Variable(dom,idom) */
    public virtual Variable SparseVariable(Domain dom, IntegerDomain idom) {
      return Variable_(null,dom,idom,false);
    }
    public virtual Variable SparseVariable(RangeDomain dom, IntegerDomain idom) {
      return Variable_(null,dom,idom,false);
    }

    /* Handle constraint names with PSD argument */

    public virtual Constraint Constraint(String name, Expression expr,
        PSDDomain dom) 
    { return Constraint_(name,expr,dom); }
    public virtual Constraint Constraint(Expression expr,
        PSDDomain dom)
    { return Constraint_(null,expr,dom); }

    public virtual Constraint Constraint(String name, Set shape, Expression expr, 
        Domain dom) 
    { return Constraint_(name,shape,expr,dom); }
    public virtual Constraint Constraint(Set shape, Expression expr,
        Domain dom) 
    { return Constraint_(null,shape,expr,dom); }

    public virtual Constraint Constraint(String name, Expression expr, 
        Domain dom) 
    { return Constraint_(name,null,expr,dom); }
    public virtual Constraint Constraint(Expression expr,
        Domain dom) 
    { return Constraint_(null,null,expr,dom); }

    public virtual Constraint Constraint(String name, Set shape, Expression expr,
        RangeDomain dom)
    { return Constraint_(name,shape,expr,dom); }
    public virtual Constraint Constraint(Set shape, Expression expr,
        RangeDomain dom)
    { return Constraint_(null,shape,expr,dom); }
    public virtual Constraint Constraint(String name, Expression expr,
        RangeDomain dom)
    { return Constraint_(name,null,expr,dom); }
    public virtual Constraint Constraint(Expression expr,
        RangeDomain dom)
    { return Constraint_(null,null,expr,dom); }

    public virtual Constraint Constraint(String name, Set shape, Variable v, 
        Domain dom) 
    { return Constraint_(name,shape,v.AsExpr(),dom); }
    public virtual Constraint Constraint(Set shape, Variable v,
        Domain dom) 
    { return Constraint_(null,shape,v.AsExpr(),dom); }

    public virtual Constraint Constraint(String name, Variable v, 
        Domain dom) 
    { return Constraint_(name,null,v.AsExpr(),dom); }
    public virtual Constraint Constraint(Variable v,
        Domain dom) 
    { return Constraint_(null,null,v.AsExpr(),dom); }

    public virtual Constraint Constraint(String name, Set shape, Variable v,
        RangeDomain dom)
    { return Constraint_(name,shape,v.AsExpr(),dom); }
    public virtual Constraint Constraint(Set shape, Variable v,
        RangeDomain dom)
    { return Constraint_(null,shape,v.AsExpr(),dom); }
    public virtual Constraint Constraint(String name, Variable v,
        RangeDomain dom)
    { return Constraint_(name,null,v.AsExpr(),dom); }
    public virtual Constraint Constraint(Variable v,
        RangeDomain dom)
    { return Constraint_(null,null,v.AsExpr(),dom); }

    /* Objective functions with name, sense and cost specified */
    public virtual void Objective(String name, ObjectiveSense sense,
        Expression expr)
    { Objective_(name,sense,expr); }
    public virtual void Objective(String name, ObjectiveSense sense,
        Variable v)
    { Objective_(name,sense,v.AsExpr()); }
    public virtual void Objective(String name, ObjectiveSense sense,
        double c)
    {
      Objective_(name,sense,Expr.ConstTerm(c));
    }

    public virtual void Objective(String name,
        double c)
    {
      Objective_(name,ObjectiveSense.Minimize, Expr.ConstTerm(c));
    }
        

    /* Objective functions without name but with sense and cost specified */
    public virtual void Objective(ObjectiveSense sense,
        Expression expr)
    { Objective_(null,sense,expr); }
    public virtual void Objective(ObjectiveSense sense,
        Variable v)
    { Objective_(null,sense,v.AsExpr()); }
    public virtual void Objective(ObjectiveSense sense,
        double c)
    { Objective_(null,sense,Expr.ConstTerm(c)); }
    public virtual void Objective(double c)
    { Objective_(null,ObjectiveSense.Minimize,Expr.ConstTerm(c)); }

    /// <summary>
    /// This builds the objective from a size-1 expression. Linear terms go through
    /// Task_putobjective, and semidefinite terms become barC matrices.
    /// </summary>
    private void Objective_(String name, ObjectiveSense sense,
        Expression expr)
    {
      // The objective name is written before the size and sense checks, so it stays set even when
      // those checks throw.
      Task_putobjectivename(name);

      if (expr.Size() != 1L)
        throw new LengthError("Objective expression must be of size 1.");
      
      if (sense != ObjectiveSense.Minimize &&
          sense != ObjectiveSense.Maximize)
        throw new LengthError("Objective sense required.");

      FlatExpr fe = expr.Eval();

      /* The objective has no domain. 
       * All instructions can be done in one go */

      int[] acclist = null;
      double[] cof = null;
      int nacc = 0;
      int naccsum = 0;
      int[]  bari;
      int[]  barj;
      int[]  barm;

      int nrows = fe.Subj.Length;
      bari = new int[nrows];
      barj = new int[nrows];
      barm = new int[nrows];

      /* Collect problem dimensions */
      for (int i = 0; i < nrows; ++i)
        fe.X.Inst(fe.Subj[i], i, bari, barj, barm);

      naccsum = 0;
      for (int i = 0; i < nrows; ++i)
        if (bari[i] >= 0) ++naccsum;

      nacc = nrows-naccsum;

      /* Extract the linear part */
      if (nacc == 0)
      {
        acclist = bari;
        cof     = fe.Cof;
      }
      else
      {
        int taskpos = 0;
        cof = new double[naccsum];
        acclist = new int[naccsum];
        // Only element 0 is read, which is valid because the size check guarantees a single
        // element.
        for (long l = fe.Ptrb[0]; l < fe.Ptrb[1]; l++)
          if (bari[l] >= 0)
          {
            acclist[taskpos] = bari[l];
            cof[taskpos] = fe.Cof[l];
            ++taskpos;
          }
      }

      // A missing constant term gives an objective constant of 0.
      double constterm = 0.0;
      if (fe.Bfix != null)
        constterm = fe.Bfix[0];

      /* Put linear objective */
      Task_putobjective(sense == ObjectiveSense.Maximize, acclist, cof, constterm);

      if (nacc > 0)
      {
        /* Put SDP objective */

        /* Count number of SDP instructions */
        long nsdpins = 0;
        for (long l = fe.Ptrb[0]; l < fe.Ptrb[1]; l++)
          if (bari[l] < 0) ++nsdpins;

        if (nsdpins > 0)
        {
          /* We need to sort and merge barA */
          long[] order3 = new long[nsdpins];

          int ordpos = 0;
          for (long l = fe.Ptrb[0]; l < fe.Ptrb[1]; l++)
            if (bari[l] < 0)
            {
              order3[ordpos] = l;
              ++ordpos; 
            }
            
          /* Sort by semidefinite variable */
          CommonTools.ArgQsort(order3, bari, (int[])null, 0,nsdpins);

          int i = 0;
          int block_last = 0;
          while (i < nsdpins)
          {
            int s = i; 

            ++i;
            while (i < nsdpins && bari[order3[i]] == bari[order3[i-1]])
              ++i;

            // Within one semidefinite variable, terms are sorted by matrix position so that
            // repeated positions merge into one coefficient.
            CommonTools.ArgQsort(order3, barj, barm, s,i);

            int nnz = 1;
            for (long l = s+1; l < i; l++)
            {
              long src0 = order3[l-1];
              long src1 = order3[l];
              if (barj[src0] != barj[src1] || barm[src0] != barm[src1])
                ++nnz;
            }
              
            int nzthis = 0;
            int[] bi = new int[nnz];
            int[] bj = new int[nnz];
            double[] bc = new double[nnz];
            bi[0] = barj[order3[s]];
            bj[0] = barm[order3[s]];
            // A diagonal entry keeps its coefficient. An off-diagonal one is halved, as the
            // lower-triangular entry stands for both mirrored positions.
            if (bi[0] == bj[0])
              bc[0] = fe.Cof[order3[s]];
            else
              bc[0] = 0.5*fe.Cof[order3[s]];

            for (block_last = s+1; block_last < i; ++block_last)
            {
              long src0 = order3[block_last];
              long src1 = order3[block_last-1];
              if (barj[src0] != barj[src1] || barm[src0] != barm[src1])
              {
                ++nzthis; 
                bi[nzthis]   = barj[src0];
                bj[nzthis]   = barm[src0];
              }
              if (bi[nzthis] == bj[nzthis])
                bc[nzthis] += fe.Cof[src0];
              else
                bc[nzthis] += 0.5*fe.Cof[src0];
            }
            int symj = -(bari[order3[s]]+1);/* bari is negative for semidefinite terms: convert to the variable index */
            int dimbarvarj = Task_barvardim(symj);
            int symc = Task_append_barmatrix(dimbarvarj,bi,bj,bc);
            Task_putbarcj(symj,symc);
          }     
        }
      }
    }

    /// <summary>
    /// This returns the status of a solution, and returns Undefined instead of throwing when the
    /// solution is missing or below the accepted level.
    /// </summary>
    protected internal virtual SolutionStatus GetSolutionStatus(SolutionType which, bool primal)
    {
      try {
        SolutionStruct cache = Get_sol_cache(which,primal);
        if (primal)
          return cache.Pstatus;
        else
          return cache.Dstatus;
      }
      catch (SolutionError) 
      {
        return SolutionStatus.Undefined;
      }
    }

    public virtual void AcceptedSolutionStatus(AccSolutionStatus what) {
      this.Acceptable_sol = what;
    }
    public virtual AccSolutionStatus AcceptedSolutionStatus() {
      return this.Acceptable_sol;
    }

    protected internal virtual double[] GetSolution_xx(SolutionType which)
    {
      return this.Get_sol_cache(which,true).Xx;
    }
    protected internal virtual double[] GetSolution_slx(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Slx;
    }
    protected internal virtual double[] GetSolution_sux(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Sux;
    }
    protected internal virtual double[] GetSolution_slc(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Slc;
    }
    protected internal virtual double[] GetSolution_suc(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Suc;
    }
    protected internal virtual double[] GetSolution_snx(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Snx;
    }
    protected internal virtual double[] GetSolution_xc(SolutionType which)
    {
      return this.Get_sol_cache(which,true).Xc;
    }
    protected internal virtual double[] GetSolution_y(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Y;
    }

    protected internal virtual double[][] GetSolution_barx(SolutionType which)
    {
      return this.Get_sol_cache(which,true).Barx;
    }
    protected internal virtual double[][] GetSolution_bars(SolutionType which)
    {
      return this.Get_sol_cache(which,false).Bars;
    }
    /* Returns the selected solution if its primal (or dual) status is acceptable,
     * otherwise throws a SolutionError describing the status.
     */
    protected internal virtual SolutionStruct Get_sol_cache(SolutionType which, bool primal)
    {
      SolutionStruct cache = null;

      // The Default type prefers the integer solution, then the basic solution, then the interior
      // solution.
      if (which == SolutionType.Default)
      {
        if (Sol_itg != null)
          cache = Sol_itg;
        else if (Sol_bas != null)
          cache = Sol_bas;
        else
          cache = Sol_itr;
      }
      else if (which == SolutionType.Interior)
      {
        cache = Sol_itr;
      }
      else if (which == SolutionType.Basic)
      {
        cache = Sol_bas;
      }
      else if (which == SolutionType.Integer)
      {
        cache = Sol_itg;
      }
      
      if (cache == null)
        throw new SolutionError("Solution not available");
          
      /* Check if appropriate solution status is acceptable */
      if (
          primal && cache.IsPrimalAcceptable(Acceptable_sol)  ||
          !primal && cache.IsDualAcceptable(Acceptable_sol)   
        )
        return cache;

      StringBuffer sb = new StringBuffer();
      SolutionStatus pstatus = cache.Pstatus;
      // The message reports the dual status when the dual side was asked for.
      if (!primal) pstatus = cache.Dstatus;

      sb.A("Solution status is ");
      if (pstatus == SolutionStatus.Undefined)
        sb.A("Undefined");
      else if (pstatus == SolutionStatus.Unknown)
        sb.A("Unknown");
      else if (pstatus == SolutionStatus.Optimal)
        sb.A("Optimal");
      else if (pstatus == SolutionStatus.NearOptimal)
        sb.A("NearOptimal");
      else if (pstatus == SolutionStatus.Feasible)
        sb.A("Feasible");
      else if (pstatus == SolutionStatus.NearFeasible)
        sb.A("NearFeasible");
      else if (pstatus == SolutionStatus.Certificate)
        sb.A("Certificate");
      else if (pstatus == SolutionStatus.NearCertificate)
        sb.A("NearCertificate");
      
      sb.A(" but at least ");
      if (Acceptable_sol == AccSolutionStatus.Anything)
        sb.A("Anything");
      else if (Acceptable_sol == AccSolutionStatus.Optimal)
        sb.A("Optimal");
      else if (Acceptable_sol == AccSolutionStatus.NearOptimal)
        sb.A("NearOptimal");
      else if (Acceptable_sol == AccSolutionStatus.Feasible)
        sb.A("Feasible");
      else if (Acceptable_sol == AccSolutionStatus.Certificate)
        sb.A("Certificate");
      sb.A(" is expected");
    
      throw new SolutionError(sb.ToString());
    }

    /// <summary>
    /// The objective value comes from the default solution and throws SolutionError if that
    /// solution is not acceptable.
    /// </summary>
    public virtual double PrimalObjValue()
    {
      return this.Get_sol_cache(SolutionType.Default, true).Pobj;
    }
    public virtual double DualObjValue()
    {
      return this.Get_sol_cache(SolutionType.Default, false).Dobj;
    }
    /**
     * Returns status of primal solution identified by Solutionptr
     */
    public virtual SolutionStatus GetPrimalSolutionStatus() 
    {
      SolutionStruct cache = null;
      // Here the fallback order matches Get_sol_cache, but an unknown type falls back to the
      // interior solution.
      if (Solutionptr == SolutionType.Default)
      {
        if (Sol_itg != null)
          cache = Sol_itg;
        else if (Sol_bas != null)
          cache = Sol_bas;
        else
          cache = Sol_itr;
      }
      else if (Solutionptr == SolutionType.Interior)
      {
        cache = Sol_itr;
      }
      else if (Solutionptr == SolutionType.Basic)
      {
        cache = Sol_bas;
      }
      else if (Solutionptr == SolutionType.Integer)
      {
        cache = Sol_itg;
      }
      else
      {
        cache = Sol_itr;
      }
      
      // A solution that is missing reports Undefined. A solution present but not in sync reports
      // Unknown.
      if (cache == null)
        return SolutionStatus.Undefined;

      if (!Synched)
        return SolutionStatus.Unknown;
      
      return cache.Pstatus;
    }

    /**
     * Returns status of dual solution identified by Solutionptr
     */
    public virtual SolutionStatus GetDualSolutionStatus()
    {
      SolutionStruct cache = null;
      
      if (Solutionptr == SolutionType.Default)
      {
        if (Sol_itg != null)
          cache = Sol_itg;
        else if (Sol_bas != null)
          cache = Sol_bas;
        else
          cache = Sol_itr;
      }
      else if (Solutionptr == SolutionType.Interior)
      {
        cache = Sol_itr;
      }
      else if (Solutionptr == SolutionType.Basic)
      {
        cache = Sol_bas;
      }
      else if (Solutionptr == SolutionType.Integer)
      {
        cache = Sol_itg;
      }
      
      if (cache == null)
        return SolutionStatus.Undefined;

      if (!Synched) 
        return SolutionStatus.Unknown;

      return cache.Dstatus;
    }

    public virtual void Solve() {
      this.Task_solve();
    }
    public virtual void SetSolverParam(String name, String strval) {
      Parameters.SetParameter(this,name,strval);
    }

    public virtual void SetSolverParam(String name, int intval) {
      Parameters.SetParameter(this,name,intval);
    }

    public virtual void SetSolverParam(String name, double floatval) {
      Parameters.SetParameter(this,name,floatval);
    }

    public virtual void SetLogHandler(TextWriter h) {
      Task_setLogHandler(h);
    }

    public virtual void WriteTask(String filename) {
      Task_write(filename);
    }

    /**
     * Add a mapping to a variable
     * 
     */
    protected internal virtual int Append_rangedvar(ModelVariable v, long linearidx,
                                                 String name, double lb, double ub) {
      // The returned native index is used directly as the slot in the map, so the map must hold
      // one entry per native variable in allocation order.
      int ret = Alloc_rangedvar(name,lb,ub);

      this.Natvarmap_ensure(1);
      this.Natvarmap_idx[ret] = linearidx;
      this.Natvarmap_Var[ret] = v;
      this.Natvarmap_num++;

      return ret;
    }

    protected internal virtual int Append_linearvar(ModelVariable v, long linearidx,
                                                 String name, RelationKey relkey, double bound) {
      int ret = Alloc_linearvar(name,relkey,bound);
      this.Natvarmap_ensure(1);
      this.Natvarmap_idx[ret] = linearidx;
      this.Natvarmap_Var[ret] = v;
      this.Natvarmap_num++;
      return ret;
    }

    protected internal virtual void NativeVarToStr(int nidx, StringBuffer sb)
    {
      // This delegates naming to the owning variable, using the element index recorded when the
      // native column was created.
      this.Natvarmap_Var[nidx].ElementName(this.Natvarmap_idx[nidx],sb);
    }
  }
}
