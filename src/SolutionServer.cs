#pragma warning disable 1591

using System;
using evnerel.fusion.Utils;

namespace evnerel
{
  namespace fusion
  {
    /// <summary>
    /// Represents a linear variable or vector of variables defined in a model.
    /// </summary>    
    public class IntegerLinearVariable : LinearVariable
    {
      protected internal IntegerLinearVariable(Model model_, string name_, Domain dom_, Set shape_, int[] nativeidxs_, long varid_)
      : base(model_, name_, dom_, shape_, nativeidxs_, varid_)
      {
        // Registers every native column of this variable as integer with the solver. A null index
        // list registers nothing.
        if (nativeidxs_ != null)
          model_.Task_var_putintlist(nativeidxs_);
      }



      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      {
        // Integer problems have no dual solution, so every dual request fails.
        throw new SolutionError("No dual solution available for integer variables");
      }

      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        throw new SolutionError("No dual solution available for integer variables");
      }

      /// Inheritdoc
      protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
      {
        base.Inst(index,offset,nindex,nsubi,nsubj);
        // A single instantiated element is also registered as integer, one native index at a time.
        Model.Task_var_putintlist(new int[]{nindex[offset]});
      }
    }

   // ---------------------------------------------------------------------------------------------
    
   /// <summary>
    /// Represents a linear constraint or vector of constraints defined in a model.
    /// </summary>
    public class LinearConstraint : ModelConstraint
    {
      IntMap Idxmap;
      Domain Dom;

      protected internal LinearConstraint
          (Model model_, 
           string name_,
           Domain dom_,
           Set shape_, 
           int[] nidxs_, 
           long[] ptrb,
           int[] subj,double[] cof,
           double[] bfix,
           int[] barsubi, int[] barsubj, int[][] barmatidx)
      : base(model_,name_,shape_,nidxs_,ptrb,subj,cof,bfix,barsubi,barsubj,barmatidx)
      {
        Dom = dom_;
        Idxmap = null;
      }


      protected internal override void DomainToString(long i, StringBuffer sb)
      {
        Dom.DomainToString(i,sb,Shape);
      }


      protected internal override void Level_values(long[] idxs, int offset, double[] target)
      {
        // The constant part of each row is kept in Cache_bfix rather than in the solver row, so it
        // is added back to the solver's row activity.
        double[] xc = Model.GetSolution_xc(SolutionType.Default);

        // With native indexes every element has a solver row. Otherwise only elements present in
        // Idxmap have one, and the rest report the domain's right-hand side.
        if (Nativeindexes != null)
          for (int t = 0; t < idxs.Length; ++t)
            target[offset+t]=xc[Nativeindexes[idxs[t]]] + Cache_bfix[idxs[t]];
        else
          for (int t = 0; t < idxs.Length; ++t)
            if (Idxmap.HasItem(idxs[t])) target[offset+t]=xc[Idxmap.GetItem(idxs[t])] + Cache_bfix[idxs[t]];
            else target[offset+t]=Dom.Get_rhs_item(idxs[t]);
      }


      protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        // The element count is the product of nsize over all dimensions.
        long count = 1;
        int nd = strides.Length;
        IndexCounter cnt = new IndexCounter(start,nsize,strides);
        double[] xc = Model.GetSolution_xc(SolutionType.Default);

        for (int i = 0; i < nd; ++i)
          count *= nsize[i];

        if (Nativeindexes != null)
        {
          for (long t = 0; t < count; ++t) 
          {
            target[t+offset]=xc[Nativeindexes[cnt.Get()]] + Cache_bfix[cnt.Get()];
            cnt.Inc();
          }
        }
        else
        {
          for (long t = 0; t < count; ++t)
          {
            if (Idxmap.HasItem(cnt.Get())) target[t+offset]=xc[Idxmap.GetItem(cnt.Get())] + Cache_bfix[cnt.Get()];
            else target[t+offset]=Dom.Get_rhs_item(cnt.Get());
            cnt.Inc();
          }
        }
      }

      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      {
        // Duals come straight from the solver's y vector. The constant term plays no part in them.
        double[] y = Model.GetSolution_y(SolutionType.Default);
       

        if (Nativeindexes != null)
          for (int t = 0; t < idxs.Length; ++t)
            target[offset+t]=y[Nativeindexes[idxs[t]]];
        else
          for (int t = 0; t < idxs.Length; ++t)
            if (Idxmap.HasItem(idxs[t])) target[offset+t]=y[Idxmap.GetItem(idxs[t])];
            else target[offset+t]=Dom.Get_rhs_item(idxs[t]);
      }


      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        long count = 1;
        int nd = strides.Length;
        IndexCounter cnt = new IndexCounter(start,nsize,strides);
        double[] y = Model.GetSolution_y(SolutionType.Default);

        for (int i = 0; i < nd; ++i)
          count *= nsize[i];

        if (Nativeindexes != null)
        {
          for (long t = 0; t < count; ++t) 
          {
            target[t+offset]=y[Nativeindexes[cnt.Get()]];
            cnt.Inc();
          }
        }
        else
        {
          for (long t = 0; t < count; ++t)
          {
            if (Idxmap.HasItem(cnt.Get())) target[t+offset]=y[Idxmap.GetItem(cnt.Get())];
            else target[t+offset]=Dom.Get_rhs_item(cnt.Get());
            cnt.Inc();
          }
        }
      }

      protected internal override void Add_fx(long[] subi, double[] bfix, long subibase, int srcoffset, int num)
      {
        double[] vals;
        int[]    ii;

        // A free domain has no bound to register, so nothing is sent to the solver.
        if (Dom.Key == RelationKey.IsFree) return;

        ii = new int[num];
        vals = new double[num]; 

        // Positions in subi are relative to subibase. The same relative index selects the native
        // row, the right-hand side and the constant.
        for (int t = 0; t < num; ++t)
          ii[t]=Nativeindexes[subi[srcoffset+t]-subibase];

        // The constant part of the expression moves to the bound side. For example, rhs 5 and
        // constant 2 give a bound of 3.
        for (int t = 0; t < vals.Length; ++t)
          vals[t] = Dom.Get_rhs_item(subi[srcoffset+t]-subibase) - bfix[subi[srcoffset+t]-subibase];

        if (Dom.Key == RelationKey.EqualsTo)
          Model.Task_con_putboundlist_fx(ii,vals);
        else if (Dom.Key == RelationKey.LessThan)
          Model.Task_con_putboundlist_up(ii,vals);
        else if (Dom.Key == RelationKey.GreaterThan)
          Model.Task_con_putboundlist_lo(ii,vals);
      }

    }


    // ---------------------------------------------------------------------------------------------
    /// <summary>
    /// Defines a domain for a variable or a constraint.
    /// </summary>
    public class Domain
    {
      protected internal Set Shape;
      IntMap Idxmap;
      double[] Bnd;
      protected internal RelationKey Key;

      private Domain(RelationKey key_, int size_)
      {
        Key = key_;
        // A size of 0 leaves Shape null, so Match_shape accepts any shape.
        if (size_ == 0) Shape = null;
        else Shape = new IntSet(size_);
        Idxmap = null;
        Bnd    = null;
      }

      private Domain(RelationKey key_, int m, int n)
      {
        Key = key_;
        Shape = new NDSet(m,n);
        Idxmap = null;
        Bnd    = null;
      }

      private Domain(RelationKey key_, double[] bnd_, bool scalable)
      {
        Idxmap = null;
        Key = key_;
        if (bnd_ != null)
        {
          // A single value also leaves Shape null. Get_rhs_item then returns Bnd[0] for every
          // index, which lets a scalar bound apply to any shape.
          if (bnd_.Length > 1) Shape = new IntSet(bnd_.Length);
          else Shape = null;
        }
        else
          Shape = null;
        Bnd = bnd_;
      }

      private Domain(RelationKey key_, Matrix bnd_)
      {
        Key          = key_;
        Shape        = new NDSet(bnd_.Dimi,bnd_.Dimj);
        Idxmap   = null;

        if (bnd_ is DenseMatrix)
        {
          DenseMatrix m = (DenseMatrix)bnd_;
          Bnd = m.Data;
        }
        else if (bnd_ is SparseMatrix)
        {
          SparseMatrix m = (SparseMatrix)bnd_;
          Bnd = m.Val;
          // Sparse bounds keep only nonzeros. Idxmap maps the linear (row, column) index to its
          // position in Val, and Get_rhs_item returns 0.0 for unmapped entries.
          Idxmap = new IntMap();
          for (int i = 0; i < Bnd.Length; ++i)
            Idxmap.SetItem(Shape.Linearidx(m.Subi[i],m.Subj[i]),i);
        }
        else throw new UnimplementedError("Unknown matrix type.");
      }

      protected internal virtual double Get_rhs_item(int index)
      {
        return Get_rhs_item((long)index);        
      }

      protected internal virtual double Get_rhs_item(long index)
      {
        // Lookup order: sparse map first, then a scalar broadcast, then a dense array. With no
        // bound data the result is 0.0.
        if (Idxmap != null)
        {
          if (Idxmap.HasItem(index)) return Bnd[Idxmap.GetItem(index)];
          else return 0.0;
        }
        else if (Shape == null && Bnd != null) return Bnd[0];
        else if (Bnd != null) return Bnd[index];
        else return 0.0;
      }
      
      protected internal virtual bool Match_shape(Set shp)
      {
        // A domain without a shape fits any shape.
        if (Shape == null) return true;
        else return Shape.Compare(shp);
      }
      
      /// <summary>
      /// Creates a free domain.
      /// </summary>
      /// <returns>A free domain.</returns>
      public static Domain Unbounded()
      {
        return new Domain(RelationKey.IsFree,null,true);
      }


      /// <summary>
      /// Represents a domain fixed at a constant.
      /// </summary>
      /// <param name="b">Value to which the domain is fixed.</param>
      /// <returns>An fixed domain.</returns>
      public static Domain EqualsTo(double b)
      {
        return new Domain(RelationKey.EqualsTo, new double[]{b},true);
      }
      /// <summary>
      /// Represents a domain fixed at a constant vector.
      /// </summary>
      /// <param name="bnd">Value to which the domain is fixed.</param>
      /// <returns>An fixed domain.</returns>
      public static Domain EqualsTo(double[] bnd)
      {
        return new Domain(RelationKey.EqualsTo, bnd, false);
      }
      /// <summary>
      /// Represents a domain fixed at a constant matrix.
      /// </summary>
      /// <param name="bnd">Value to which the domain is fixed.</param>
      /// <returns>An fixed domain.</returns>
      public static Domain EqualsTo(Matrix bnd)
      {
        return new Domain(RelationKey.EqualsTo, bnd);
      }

      /// <summary>
      /// Represents a scalable domain bounded from above by a constant.
      /// </summary>
      /// <param name="b">Upper bound.</param>
      /// <returns>An upper bounded domain.</returns>
      public static Domain LessThan(double b)
      {
        return new Domain(RelationKey.LessThan, new double[]{b},true);
      }
      /// <summary>
      /// Represents a domain bounded from above by a constant vector.
      /// </summary>
      /// <param name="bnd">Value to which the domain is fixed.</param>
      /// <returns>An upper bounded domain.</returns>
      public static Domain LessThan(double[] bnd)
      {
        return new Domain(RelationKey.LessThan, bnd, false);
      }
      /// <summary>
      /// Represents a domain bounded from above by a constant vector.
      /// </summary>
      /// <param name="bnd">Value to which the domain is fixed.</param>
      /// <returns>An upper bounded domain.</returns>
      public static Domain LessThan(Matrix bnd)
      {
        return new Domain(RelationKey.LessThan, bnd);
      }


      /// <summary>
      /// Represents a scalable domain bounded from below by a constant.
      /// </summary>
      /// <param name="b">Lower bound.</param>
      /// <returns>A lower bounded domain.</returns>
      public static Domain GreaterThan(double b)
      {
        return new Domain(RelationKey.GreaterThan, new double[]{b},true);
      }
      /// <summary>
      /// Represents a domain bounded from below by a constant vector.
      /// </summary>
      /// <param name="bnd">Value to which the domain is fixed.</param>
      /// <returns>An lower bounded domain.</returns>
      public static Domain GreaterThan(double[] bnd)
      {
        return new Domain(RelationKey.GreaterThan, bnd, false);
      }
      /// <summary>
      /// Represents a domain bounded from below by a constant vector.
      /// </summary>
      /// <param name="bnd">Value to which the domain is fixed.</param>
      /// <returns>An lower upper bounded domain.</returns>
      public static Domain GreaterThan(Matrix bnd)
      {
        return new Domain(RelationKey.GreaterThan, bnd);
      }

      /// <summary>
      /// Represents a domain contained in the cone of semidefinite matrices.
      /// </summary>
      /// <returns>A domain contained in the semidefinite cone.</returns>
      public static PSDDomain InPSDCone()
      {
        return new PSDDomain(PSDKey.IsSymPSD,null);
      }
      /// <summary>
      /// Represents a domain contained in the cone of n×n semidefinite matrices.
      /// </summary>
      /// <param name="n">Number of rows and columns.</param>
      /// <returns>A domain contained in the semidefinite cone.</returns>
      public static PSDDomain InPSDCone(int n)
      {
        return new PSDDomain(PSDKey.IsSymPSD,new NDSet(n,n,1));
      }
      /// <summary>
      /// Represents a domain contained in the cone of n×n semidefinite matrices.
      /// </summary>
      /// <param name="n">Number of rows and columns.</param>
      /// <param name="m">Number of matrices.</param>
      /// <returns>A domain contained in the semidefinite cone.</returns>
      public static PSDDomain InPSDCone(int n, int m)
      {
        return new PSDDomain(PSDKey.IsSymPSD,new NDSet(n,n,m));
      }

      /// <summary>
      /// Represents a domain containing elements from lower triangular part 
      /// of a symmetric matrix.
      /// 
      /// The lower triangualr part must be contained in he semidefinite cone.
      /// </summary>
      /// <returns>
      /// A domain containing elements from lower triangular part 
      /// of a symmetric matrix.
      /// </returns>
      public static PSDDomain IsTrilPSD()
      {
        return new PSDDomain(PSDKey.IsTrilPSD,null);
      }
      /// <summary>
      /// Represents a domain containing elements from lower triangular part 
      /// of a symmetric matrix.
      /// 
      /// The lower triangualr part must be contained in he semidefinite cone.
      /// </summary>
      /// <param name="n">Number of rows/columns of the matrix.</param>
      /// <returns>
      /// A domain containing elements from lower triangular part 
      /// of a symmetric matrix.
      /// </returns>
      public static PSDDomain IsTrilPSD(int n)
      {
        return new PSDDomain(PSDKey.IsTrilPSD,new NDSet(n,n,1));
      }
      /// <summary>
      /// Represents a domain containing elements from lower triangular part 
      /// of a symmetric matrix.
      /// 
      /// The lower triangualr part must be contained in he semidefinite cone.
      /// </summary>
      /// <param name="n">Number of rows/columns of the matrix.</param>
      /// <param name="m">Number of matrices.</param>
      /// <returns>
      /// A domain containing elements from lower triangular part 
      /// of a symmetric matrix.
      /// </returns>
      public static PSDDomain IsTrilPSD(int n, int m)
      {
        return new PSDDomain(PSDKey.IsTrilPSD,new NDSet(n,n,m));
      }

      /// <summary>
      /// Represents a domain containing the elements from 
      /// the upper triangular part of a symmetric matrix.
      /// 
      /// The upper triangualr part must be contained in 
      /// the semidefinite cone.
      /// </summary>      
      /// <returns>
      /// A domain containing the elements of the upper 
      /// triangular part of a symmetric matrix.
      /// </returns>
      public static PSDDomain IsLinPSD()
      {
        return new PSDDomain(PSDKey.IsTrilPSD,null);
      }
      /// <summary>
      /// Represents a domain containing the elements from 
      /// the upper triangular part of a symmetric matrix.
      /// 
      /// The upper triangualr part must be contained in 
      /// the semidefinite cone.
      /// </summary>
      /// <param name="n">Number of rows/columns of the matrix.</param>
      /// <returns>
      /// A domain containing the elements of the upper 
      /// triangular part of a symmetric matrix.
      /// </returns>
      public static PSDDomain IsLinPSD(int n)
      {
        // For n×n, n*(n+1)/2 entries are held. For example, n=3 gives 6.
        return new PSDDomain(PSDKey.IsTrilPSD,new IntSet(n*(n+1)/2));
      }
      /// <summary>
      /// Represents a domain containing the elements from 
      /// the upper triangular part of a symmetric matrix.
      /// 
      /// The upper triangualr part must be contained in 
      /// the semidefinite cone.
      /// </summary>
      /// <param name="n">Number of rows/columns of the matrix.</param>
      /// <param name="m">The number of matrices.</param>
      /// <returns>
      /// A domain containing the elements of the upper 
      /// triangular part of a symmetric matrix.
      /// </returns>
      public static PSDDomain IsLinPSD(int n, int m)
      {
        return new PSDDomain(PSDKey.IsTrilPSD,new NDSet(n*(n+1)/2,m));
      }


      /// <summary>
      /// Represents a domain contained in the cone of quadratics.
      /// </summary>
      /// <returns>A domain contained in the quadratic cone.</returns>
      public static Domain InQCone()
      {
        return new Domain(RelationKey.InQCone,0);
      }
      /// <summary>
      /// Represents a domain contained in finite number of cones of quadratics.
      /// </summary>
      /// <param name="size">Size of the cones</param>
      /// <returns>A domain contained in the quadratic cone.</returns>
      public static Domain InQCone(int size)
      {
        return new Domain(RelationKey.InQCone,size);
      }
      /// <summary>
      /// Represents a domain contained in finite number of cones of quadratics.
      /// </summary>
      /// <param name="m">Number of rows in each cone.</param>
      /// <param name="n">Number of columns in each cone.</param>
      /// <returns>A domain contained in the quadratic cone.</returns>
      public static Domain InQCone(int m, int n)
      {
        return new Domain(RelationKey.InQCone,m,n);
      }

      /// <summary>
      /// Represents a domain contained in the cone of rotated quadratics.
      /// </summary>
      /// <returns>A domain contained in the rotated quadratic cone.</returns>
      public static Domain InRotatedQCone()
      {
        return new Domain(RelationKey.InRotatedQCone,0);
      }

      /// <summary>
      /// Represents a domain contained in finite number of cones of rotated quadratics.
      /// </summary>
      /// <param name="size">Size of the cone.</param>
      /// <returns>A domain contained in the rotated quadratic cone.</returns>
      public static Domain InRotatedQCone(int size)
      {
        return new Domain(RelationKey.InRotatedQCone,size);
      }
      /// <summary>
      /// Represents a domain contained in finite number of cones of rotated quadratics.
      /// </summary>
      /// <param name="m">Number of rows in each cone.</param>
      /// <param name="n">Number of columns in each cone.</param>
      /// <returns>A domain contained in the rotated quadratic cone.</returns>
      public static Domain InRotatedQCone(int m, int n)
      {
        return new Domain(RelationKey.InRotatedQCone,m,n);
      }
      
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(double lb, double ub)
      {
        if (lb  > ub) throw new DomainError("Invalid range specified");
        // The scalar form uses length-1 vectors and is marked scalable.
        return new RangeDomain(Tools.Makevector(lb,1),Tools.Makevector(ub,1),true);
      }
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(double lb, double[] ub)
      {
        for (int i=0; i < ub.Length; ++i)
          if (lb  > ub[i]) throw new DomainError("Invalid range specified");

        // The scalar lower bound is repeated to ub's length. ub is copied, so later changes to the
        // caller's array do not reach the domain.
        return new RangeDomain(Tools.Makevector(lb,ub.Length),Tools.Arraycopy(ub),false);
      }
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(double[] lb, double ub)
      {
        for (int i=0; i < lb.Length; ++i)
          if (lb[i]  > ub) throw new DomainError("Invalid range specified");

        return new RangeDomain(Tools.Arraycopy(lb),Tools.Makevector(ub,lb.Length),false);
      }
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(double[] lb, double[] ub)
      {
        // Vector bounds must have equal lengths and satisfy lb[i] ≤ ub[i] elementwise.
        if (lb.Length != ub.Length) throw new LengthError("Mismatching lengths of upper and lower bounds.");
        for (int i=0; i < ub.Length; ++i)
          if (lb[i]  > ub[i]) throw new DomainError("Invalid range specified");

        return new RangeDomain(Tools.Arraycopy(lb),Tools.Arraycopy(ub),false);
      }
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(double lb, Matrix ub)
      {
        // Only the nonzero entries of the matrix are compared with lb.
        int[] subi = new int[ub.NumNonzeros()];
        int[] subj = new int[ub.NumNonzeros()];
        double[] val = new double[ub.NumNonzeros()];
        ub.GetDataAsTriplets(subi,subj,val);

        for (int i=0; i < val.Length; ++i)
          if (lb  > val[i]) throw new DomainError("Invalid range specified");

        return new RangeDomain(lb, null, 0.0, ub);
      }
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(Matrix lb, double ub)
      {
        int[] subi = new int[lb.NumNonzeros()];
        int[] subj = new int[lb.NumNonzeros()];
        double[] val = new double[lb.NumNonzeros()];
        lb.GetDataAsTriplets(subi,subj,val);

        for (int i=0; i < val.Length; ++i)
          if (val[i] > ub) throw new DomainError("Invalid range specified");

        return new RangeDomain(0.0, lb, ub, null);
      }
      /// <summary>
      /// Represents a domain bounded from above and below.
      /// </summary>
      /// <param name="lb">The lower bound.</param>
      /// <param name="ub">The upper bound.</param>
      /// <returns>A domain bounded from above and below.</returns>
      public static RangeDomain InRange(Matrix lb, Matrix ub)
      {
        // Only the dimensions are checked here, not the ordering of lb and ub.
        if (lb.Dimi != ub.Dimi || lb.Dimj != ub.Dimj) 
          throw new LengthError("Mismatching dimensions of upper and lower bounds.");

        return new RangeDomain(0.0,lb, 0.0, ub);
      }


      /// <summary>
      /// Represents an integer domain.
      /// </summary>
      /// <returns>An integer domain.</returns>
      public static IntegerDomain IsInteger()
      {
        return new IntegerDomain();
      }


      protected internal virtual String DomainToString(long i, StringBuffer sb, Set shape)
      {
        if (Key == RelationKey.EqualsTo)
          sb.A(" = ").A(Get_rhs_item(i));
        else if (Key == RelationKey.LessThan)
          sb.A(" < ").A(Get_rhs_item(i));
        else if (Key == RelationKey.GreaterThan)
          sb.A(" > ").A(Get_rhs_item(i));
        else if (Key == RelationKey.IsFree)
          sb.A(" : unbounded").A(Get_rhs_item(i));
        else if (Key == RelationKey.InQCone)
        {
          // The shape is the constraint's, as a cone domain made without a size has none.
          // Converts the flat index into a multi-index, so the message names the element's
          // position and the cone dimensions.
          int[] ii = shape.Idxtokey(i);
          sb.A(" : element (").A(ii[0]);
          for (int k = 1; k < ii.Length; ++k) sb.A(",").A(ii[k]);
          sb.A(") in a quadratic cone of size (").A(shape.Dim(0));
          for (int k = 1; k < ii.Length; ++k) sb.A(",").A(shape.Dim(k));
          sb.A(")");
        }
        else if (Key == RelationKey.InRotatedQCone)
        {
          int[] ii = shape.Idxtokey(i);
          sb.A(" : element (").A(ii[0]);
          for (int k = 1; k < ii.Length; ++k) sb.A(",").A(ii[k]);
          sb.A(") in a rotated quadratic cone of size (").A(shape.Dim(0));
          for (int k = 1; k < ii.Length; ++k) sb.A(",").A(shape.Dim(k));
          sb.A(")");
        }
        return sb.ToString();
      }
    }

    /// <summary>
    /// Index is out of bounds, or mismatching sizes.
    /// </summary>
    public class IndexError : FusionRuntimeException
    {
      /// <summary>Constructs a new exception</summary>
      public IndexError(string msg) : base(msg) {}
    }

    /// <summary>
    /// Represents an integer domain.
    /// </summary>
    public class IntegerDomain
    {
      protected internal IntegerDomain() {}
    }

    // ---------------------------------------------------------------------------
    // PSD Variable
    // ---------------------------------------------------------------------------

    /// <summary>
    /// Represents a vector of symmetric positive semidefinite matrices
    /// defined in a model.
    /// </summary>
    public class PSDVariable : ModelVariable
    {
      int Conesize;
      int Coneidx;
      int Numcones;
      protected internal PSDVariable(Model model_, string name_, int conesize_, int coneidx_, int num_, long varid_)
      : base(model_,name_,num_ == 1 ? new NDSet(conesize_,conesize_) : new NDSet(conesize_,conesize_,num_),varid_)
      {
        Conesize = conesize_;
        Coneidx  = coneidx_;
        Numcones = num_;
      }

      /// Inheritdoc
      protected internal override void Level_values(long[] idxs, int offset, double[] target)
      {
        // Reads the primal semidefinite solution. Each entry of barx holds one cone's matrix as a
        // packed lower triangle, so a full n×n index must be mapped into that packed array.
        double[][] barx = Model.GetSolution_barx(SolutionType.Default);
        int s = Conesize*Conesize;

        for (int i = 0; i < idxs.Length; ++i)
        {
          // Splits a flat index into cone k, row j and column l, with s = n*n entries per cone.
          // For example, n=3 and index 14 give k=1, x=5, j=1, l=2.
          long k = idxs[i]/s;
          long x = idxs[i] - k*s;
          long j = x/Conesize;
          long l = x - j*Conesize;

          // The matrix is symmetric, so (j,l) and (l,j) read the same packed entry. The packed
          // offset of column c, row r≥c is c*n + r - c(c+1)/2. For n=3 the order is (0,0)=0,
          // (1,0)=1, (2,0)=2, (1,1)=3, (2,1)=4, (2,2)=5, so (1,2) reads offset 3+2-1=4.
          if (l > j)
            target[offset+i] = barx[Coneidx+k][j*Conesize+l-j*(j+1)/2];
          else
            target[offset+i] = barx[Coneidx+k][l*Conesize+j-l*(l+1)/2];
        }
      }

      /// Inheritdoc
      protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        long count = 1;
        int nd = strides.Length;
        IndexCounter cnt = new IndexCounter(start,nsize,strides);
        double[][] barx = Model.GetSolution_barx(SolutionType.Default);
        int s = Conesize*Conesize;

        // The element count is the product of the slice sizes. For example, nsize {2,3} gives 6
        // values, visited in the order IndexCounter yields them.
        for (int i = 0; i < nd; ++i)
          count *= nsize[i];

        for (long i = 0; i < count; ++i)
        {
          // Uses the same cone, row and column split and the same packed lower-triangle lookup as
          // the index-list overload.
          long k = cnt.Get()/s;
          long x = cnt.Get() - k*s;
          long j = x/Conesize;
          long l = x - j*Conesize;

          if (l > j)
            target[offset+i] = barx[Coneidx+k][j*Conesize+l-j*(j+1)/2];
          else
            target[offset+i] = barx[Coneidx+k][l*Conesize+j-l*(l+1)/2];
          cnt.Inc();
        }
      }


      /// Inheritdoc
      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      {
        // The dual matrices come from bars and use the same packed lower-triangle layout as barx.
        double[][] bary = Model.GetSolution_bars(SolutionType.Default);
        int s = Conesize*Conesize;

        for (int i = 0; i < idxs.Length; ++i)
        {
          long k = idxs[i]/s;
          long x = idxs[i] - k*s; 
          long j = x/Conesize;
          long l = x - j*Conesize;

          // Upper and lower entries map to the same packed offset, as in Level_values.
          if (l > j) 
            target[offset+i] = bary[Coneidx+k][j*Conesize+l-j*(j+1)/2];
          else
            target[offset+i] = bary[Coneidx+k][l*Conesize+j-l*(l+1)/2];
        }
      }

      /// Inheritdoc
      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        long count = 1;
        int nd = strides.Length;
        IndexCounter cnt = new IndexCounter(start,nsize,strides);
        double[][] bary = Model.GetSolution_bars(SolutionType.Default);
        int s = Conesize*Conesize;

        for (int i = 0; i < nd; ++i)
          count *= nsize[i];

        for (long i = 0; i < count; ++i)
        {
          long k = cnt.Get()/s;
          long x = cnt.Get() - k*s;
          long j = x/Conesize;
          long l = x - j*Conesize;

          if (l > j)
            target[offset+i] = bary[Coneidx+k][j*Conesize+l-j*(j+1)/2];
          else
            target[offset+i] = bary[Coneidx+k][l*Conesize+j-l*(l+1)/2];
          cnt.Inc();
        }
      }

      /// Inheritdoc
      protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
      {
        // Both bounds are checked before the cone arithmetic, so a negative or too large index
        // never yields a cone number.
        if (index < 0) throw new IndexError("Index out of bounds");
        if (index >= Shape.Size) throw new IndexError("Index out of bounds");

        {
          // For example, n=3 and index 14 give cone 1 with remainder 5, which is row 1, column 2.
          int coneidx = (int)(index/(Conesize*Conesize));
          long x = index - Conesize*Conesize*coneidx;

          // A negative native index marks an entry of semidefinite cone Coneidx+coneidx. The added
          // 1 keeps cone 0 at -1, so it never collides with index 0.
          nindex[offset] = -(1+Coneidx+coneidx);

          int j = (int)x/Shape.Dim(1);
          int k = (int)x - j*Shape.Dim(1);

          // The row and column are stored with row ≥ column, so both triangles of the symmetric
          // matrix refer to the same lower-triangle element.
          if (j >= k)
          {
            nsubi[offset] = j;
            nsubj[offset] = k;
          }
          else
          {
            nsubi[offset] = k;
            nsubj[offset] = j;
          }
        }
      }
    }

    // ---------------------------------------------------------------------------
    // Conic Constraint
    // ---------------------------------------------------------------------------

    /// <summary>
    /// Represents a conic constraint defined in the model.    
    /// </summary>
    public class ConicConstraint : ModelConstraint
    {
      int Coneidx;
      int First_slack;
      int Last_slack;
      int First;
      int Last;
      Domain Dom;
      int Conesize;

      protected internal ConicConstraint
      (Model model_, 
       string name_, 
       Domain dom_, 
       Set shape_, 
       int[] nativeidxs_, 
       int first_slack_, int last_slack_, int conesize_, int firstcone_, int numcone_, 
       long[] ptrb, 
       int[] subj, double[] cof, double[] bfix,
       int[] barsubi, int[] barsubj, int[][] barmatidx)
      : base(model_,name_,shape_,nativeidxs_,ptrb,subj,cof,bfix,barsubi,barsubj,barmatidx)
      {
        First_slack = first_slack_;
        Last_slack  = last_slack_;
        
        First = firstcone_;
        // Cones occupy the half-open range [First, Last).
        Last  = firstcone_ + numcone_;

        Dom = dom_;
        Conesize = conesize_;
        Coneidx = firstcone_;



      }

      protected internal override void DomainToString(long i, StringBuffer sb)
      {
        Dom.DomainToString(i,sb,Shape);
      }

      protected internal virtual void Dual_values(int[] first__, int[] last__, int offset, double[] tgt)
      {
        if (first__.Length != 1 || last__.Length != 1)
          throw new SliceError("Invalid slice dimensions");

        int first_ = first__[0];
        int last_  = last__[0];

        // The slice is half-open, so it writes last_-first_ values, which must fit after offset.
        if (last_-first_ > tgt.Length-offset)
            throw new SliceError("Wrong target array length");

        // Slice positions are relative to First_slack and must not pass Last_slack-First_slack.
        if (last_ < first_ || last_ > Last_slack-First_slack)
          throw new SliceError("Slice indexes out of bounds");

        double[] snx = Model.GetSolution_snx(SolutionType.Default);

        for (int i = 0; i < last_-first_; ++i)
          tgt[i+offset] = snx[first_+i+First_slack];
      }

      protected internal virtual void Dual(int[] idxs, int first_, int last_, 
                                           int offset, double[] tgt)
      {
        if (last_-first_ > tgt.Length-offset)
          throw new SliceError("Wrong target array length");

        // The slice [first_, last_) of idxs is read. Each idxs entry is an offset from
        // First_slack.
        if (last_ < first_ || last_ > idxs.Length)
          throw new SliceError("Slice indexes out of bounds");

        double[] snx = Model.GetSolution_snx(SolutionType.Default);

        for (int i = 0; i < last_-first_; ++i)
          tgt[i+offset] = snx[First_slack+idxs[first_+i]];
      }

      protected internal override void Add_fx(long[] subi, double[] bfix, 
                                              long subibase, int srcoffset, int num)
      {
        double[] vals;
        int[]    ii;

        ii = new int[num];
        vals = new double[num]; 

        for (int t = 0; t < num; ++t)
          ii[t]=Nativeindexes[subi[srcoffset+t]-subibase];

        // Each conic row is fixed at the negated constant. For example, a constant of 2 gives a
        // fixed bound of -2.
        for (int t = 0; t < vals.Length; ++t)
          vals[t] = -bfix[subi[srcoffset+t]-subibase];

        Model.Task_con_putboundlist_fx(ii,vals);
      }

      /// Inheritdoc
      protected internal override void Level_values(long[] idxs, int offset, double[] target)
      {
        // Cone members are slack columns starting at First_slack, so levels are read from xx at
        // that offset.
        double[] xx = Model.GetSolution_xx(SolutionType.Default);

        for (int t = 0; t < idxs.Length; ++t)
          target[offset+t]=xx[First_slack + idxs[t]];
      }

      /// Inheritdoc
      protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        long count = 1;
        int nd = strides.Length;
        IndexCounter cnt = new IndexCounter(start,nsize,strides);
        double[] xx = Model.GetSolution_xx(SolutionType.Default);

        for (int i = 0; i < nd; ++i)
          count *= nsize[i];

        for (long t = 0; t < count; ++t) 
        {
          target[t+offset]=xx[First_slack+cnt.Get()];
          cnt.Inc();
        }
      }


      /// Inheritdoc
      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      {
        // Cone duals are read from snx at the same slack offsets.
        double[] snx = Model.GetSolution_snx(SolutionType.Default);

        for (int t = 0; t < idxs.Length; ++t)
          target[offset+t]=snx[First_slack+idxs[t]];
      }

      /// Inheritdoc
      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        long count = 1;
        int nd = strides.Length;
        IndexCounter cnt = new IndexCounter(start,nsize,strides);
        double[] snx = Model.GetSolution_snx(SolutionType.Default);

        for (int i = 0; i < nd; ++i)
          count *= nsize[i];

        for (long t = 0; t < count; ++t) 
        {
          target[t+offset]=snx[First_slack+cnt.Get()];
          cnt.Inc();
        }
      }
    }


    // ---------------------------------------------------------------------------
    // Symmetric Variable
    // ---------------------------------------------------------------------------

    /// <summary>
    /// Represents a view of an existing variable, which 
    /// automatically preserves symmetry.
    /// </summary>
    public class SymmetricVariable : Variable
    {
      Variable X;
      
      protected internal SymmetricVariable(Variable v) : base(v.Model,v.Shape)
      {
        // A symmetric view requires a two-dimensional square shape.
        if (v.Shape.Nd == 2 && v.Shape.Dim(0) == v.Shape.Dim(1))
          X = v;
        else
          throw new DimensionError("Expected a square matrix");
        
      }

      private bool Check_symmetrix(Variable v)
      {
        if (v is PSDVariable) 
        {
          PSDVariable pv = (PSDVariable)v;
          return true;
        }
        else if (v is SymmetricVariable)
        {
          SymmetricVariable pv = (SymmetricVariable)v;
          return true;
        }
        else return false;
      }

      /// Inheritdoc
      protected internal override void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj)
      {
        // Splits the flat index into row j and column k using the row length Dim(1).
        int j = (int)(index/Shape.Dim(1));
        int k = (int)(index -(Shape.Dim(1)*j));


        // Entries above the diagonal are redirected to their mirror below it. For example, with
        // Dim(1)=3, index 5 (row 1, column 2) becomes 2*3+1=7.
        if (k <= j)
          X.Inst(index,offset,nindex,nsubi,nsubj);
        else
          X.Inst(k*Shape.Dim(1)+j,offset,nindex,nsubi,nsubj);

      }

      /// Inheritdoc
      protected internal override void ElementName(long index, StringBuffer sb)
      {
        int j = (int)(index/Shape.Dim(1));
        int k = (int)(index -(Shape.Dim(1)*j));
        if (k <= j)
          X.ElementName(index,sb);
        else
          X.ElementName(k*Shape.Dim(1)+j,sb);
      }

      /// Inheritdoc
      public override Variable Slice(int first, int last)
      {
        throw new IndexError("Two dimensional index expected");  
      }
        
      /// Inheritdoc
      public override Variable Slice(int[] first, int[] last)
      {
        if (first.Length != 2 || last.Length != 2) throw new IndexError("Two dimensional index expected");
        int n=Shape.Dim(0);

        // A symmetric view is kept only for a square block with equal start row and column whose
        // start equals n minus its end. For example, n=4, first {1,1} and last {3,3} qualify. Any
        // other block becomes a plain slice.
        if (first[0] == first[1] && last[0] == last[1] && first[0] == n-last[0])
          return new SymmetricVariable(X.Slice(first,last));

        // A general slice is laid out row-major over this view, so row stride Dim(1), column
        // stride 1 and the offset of the first corner are used.
        return new SliceVariable(
                                 this,
                                 new NDSet(last[0]-first[0],last[1]-first[1]),
                                 first[0]*Shape.Dim(1)+first[1],
                                 new long[]{Shape.Dim(1),1});
      }


      /// Inheritdoc
      protected internal override void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        int cnt = 0;
        int size = nsize[0]*nsize[1];
        long[] t = new long[size];
        // Above the diagonal (i<j) the two strides are swapped, so the mirrored lower entry of X
        // is read. The whole block is gathered into one index list and fetched in a single call.
        for (int i = 0; i < nsize[0]; ++i)
          for (int j = 0; j < nsize[1]; ++j)
            if (i >= j)
              t[cnt++] = start+strides[0]*i+strides[1]*j;
            else
              t[cnt++] = start+strides[1]*i+strides[0]*j;

        X.Level_values(t,offset,target);
      }

      /// Inheritdoc
      protected internal override void Level_values(long[] idxs, int offset, double[] target)
      {
        long[] ix = new long[idxs.Length];
        for (int i = 0; i < idxs.Length; ++i)
        {
          // As in Inst, an upper-triangle index is replaced by its lower-triangle mirror
          // k*Dim(1)+j before X is asked.
          int j = (int)(idxs[i]/Shape.Dim(1));
          int k = (int)(idxs[i] - Shape.Dim(1)*j);
          if (j >= k)
            ix[i]=idxs[i];
          else
            ix[i]=k*Shape.Dim(1)+j;
        }

        X.Level_values(ix,offset,target);
      }

      /// Inheritdoc
      protected internal override void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target)
      {
        int cnt = 0;
        int size = nsize[0]*nsize[1];
        long[] t = new long[size];
        // Builds the same mirrored index list as Level_values, but reads duals.
        for (int i = 0; i < nsize[0]; ++i)
          for (int j = 0; j < nsize[1]; ++j)
            if (i >= j)
              t[cnt++] = start+strides[0]*i+strides[1]*j;
            else
              t[cnt++] = start+strides[1]*i+strides[0]*j;

        X.Dual_values(t,offset,target);
      }

      /// Inheritdoc
      protected internal override void Dual_values(long[] idxs, int offset, double[] target)
      {
        long[] ix = new long[idxs.Length];
        for (int i = 0; i < idxs.Length; ++i)
        {
          // The upper-triangle index is mirrored to the lower triangle before the dual is read.
          int j = (int)(idxs[i]/Shape.Dim(1));
          int k = (int)(idxs[i] - Shape.Dim(1)*j);
          if (j >= k)
            ix[i]=idxs[i];
          else
            ix[i]=k*Shape.Dim(1)+j;
        }

        X.Dual_values(ix,offset,target);
      }
    }
  }
}
