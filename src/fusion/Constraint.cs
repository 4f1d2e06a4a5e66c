using System.Collections.Generic;
using evnerel.fusion;

namespace evnerel.fusion {
  public abstract class Constraint {
    // Reference to the model owning the constraint
    protected internal Model Model;
    // External shape of the constraint
    public Set Shape;
    // Internal shape of the constraint
    protected internal Set Shape_p;

    public abstract Constraint Slice(int first, int last);
    public abstract Constraint Slice(int [] first, int [] last);

    protected internal abstract void Level_values(long start, int [] nsize, long [] strides, int offset, double [] target);
    protected internal abstract void Level_values(long [] idxs, int offset, double [] target);
    protected internal abstract void Dual_values(long start, int [] nsize, long [] strides, int offset, double [] target);
    protected internal abstract void Dual_values(long [] idxs, int offset, double [] target);
    protected internal abstract void ToStringArray(long [] subi, long dstidx, string [] result);

    /**
     * Create a new constraint. The internal shape is the same as
     * the external one.
     * 
     * @param model_  Model owning the constraint.
     * @param shape_  External shape of the constraint.
     */
    public Constraint(Model model_, Set shape_) {
      Model = model_;
      Shape = shape_;
      Shape_p = shape_;
    }

    /**
     * Remove the internal dimensions of size 1. In other words, if the array
     * view has shape [d1 1 1] then the dimensionality is reduced to 1 and
     * then shape [d1].
     * @return a reference to
     * this object.
     */
    protected internal virtual Constraint ReduceDims() {
      if (Shape.Nd>1) {
        int nnd = Shape.Realnd();
        int [] ndims = new int[nnd];
        int p = 0;
        for (int i = 0; i < Shape.Nd; ++i)
          if (Shape.Dim(i)>1)
            ndims[p++] = Shape.Dim(i);
        if (p == 0)
          ndims[0] = 1;
        Shape = new NDSet(ndims);
        Shape_p = Shape;
      }
      return this;
    }

    /**
     * This function indexes this constraint with a simple integer index. If the
     * constraint is a vector, an element a is returned. If <code>this</code>
     * constraint is a
     * n dimensional region of constraints, this function returns an n-1
     * dimensional section of the constraints using entry <code>idx</code>
     * in dimension 0.
     * 
     * <p>
     * For instance, if <code>W</code> is a (3,3) constraint then
     * W.Index(2) is an internal vector representing W[2,0:3].
     * 
     * @param idx Index to get.
     * @returns Constraint consisting of the specified index.
     */
    public virtual Constraint Index(int idx) {
      if (Shape.Nd == 1)
        return Slice(idx, idx+1);

      int [] first = new int[Shape.Nd];
      int [] last  = new int[Shape.Nd];
      for (int i = 0; i < Shape.Nd; ++i)
        last[i] = Shape.Dim(i);
      first[0] = idx;
      last[0]  = idx+1;
      return Slice(first, last).ReduceDims();
    }

    /**
     * Index a region of constraints with an int[] representing the index.
     * @param idx Index to get.
     * @return Constraint consisting of the specified region.
     */
    public virtual Constraint Index(int [] idx) {
      int [] end = evnerel.fusion.Utils.Tools.Arraycopy(idx);
      for (int i = 0; i < idx.Length; ++i)
        end[i]++;
      return Slice(idx, end).ReduceDims();
    }

    /**
     * Stack two or more aligned constraints into a new constraint.
     * @param v1 First constraint.
     * @param v2 Second constraint.
     * @return Return a view of the stacked constraints.
     */
    public static Constraint Stack(Constraint v1, Constraint v2)
    { return new CompoundConstraint(new Constraint[]{v1,v2}); }

    /**
     * Stack three constraints into a new constraint.
     * @param v1 First constraint.
     * @param v2 Second constraint.
     * @param v3 Third constraint.
     * @return Return a view of the stacked constraints.
     */
    public static Constraint Stack(Constraint v1, Constraint v2, Constraint v3)
    { return new CompoundConstraint(new Constraint[]{v1,v2,v3}); }

    /**
     * Stack two or more constraint into a new constraint.
     * @return Return a view of the stacked constraints.
     */
    public static Constraint Stack(Constraint [] clist)
    { return new CompoundConstraint(clist); }

    /**
     * Gets the total number of constraint in the view.
     * @return Number of constraints in the view.
     */
    public virtual long Size()
    {
      return Shape_p.Size;
    }

    /**
     * Gets the dimensionality of the constraint array.
     * @return Dimension count.
     */
    public virtual int Get_nd()
    {
      return Shape_p.Nd_p;
    }

    /**
     * Gets the model owning this constraint
     */
    public virtual Model Get_model()
    { return Model; }

    /**
     * Gets the levels of the whole constraint from the latest
     * solution computed for the model.
     *
     * @param offset Offset in the result array to put the result.
     * @param target The result is placed in the vector target.
     */
    protected internal virtual void Level_values(int offset, double [] target)
    {
      long [] strides = new long[Shape.Nd];
      int [] dims = new int[Shape.Nd];
      for (int j = 0; j < Shape.Nd; ++j)
        strides[j] = Shape.Stride(j);
      for (int j = 0; j < Shape.Nd; ++j)
        dims[j] = Shape.Dim(j);

      Level_values(0,dims,strides,offset,target);
    }

    /**
     * Gets the levels of a one-dimensional constraint inside an
     * interval, i.e. the elements <code>i</code> for
     * <code>firstidx<=i<lastidx</code>.
     *
     * @param firstidx Start index of the interval.
     * @param lastidx  One after the end of the interval.
     * 
     * @return A vector representing the levels of the constraints
     *                  firstidx,...,lastidx-1
     */
    public virtual double [] Level(int firstidx, int lastidx) {
      if (Shape.Nd!=1 || firstidx<0 || firstidx>lastidx || lastidx> Shape.Dim(0))
        throw new SliceError("Invalid slice specification");

      int size = lastidx-firstidx;
      double [] res = new double[size];

      Level_values(firstidx,
                     new int[]{lastidx-firstidx},new long[]{1}, 0,
                     res);
      return res;
    }

    /**
     * Gets the levels of a multi-dimensional slice of the constraint.
     *
     * @param firstidx Start of the slice
     * @param lastidx  One after the end of the slice
     * @return The levels of the slice.
     */
    public virtual double [] Level(int[] firstidx,int [] lastidx) {

      if (Shape.Nd!=firstidx.Length || Shape.Nd!=lastidx.Length)
        throw new SliceError("Invalid slice specification");

      int size = 1;
      for (int i = 0; i < Shape.Nd; ++i) {
        if (firstidx[i]>lastidx[i] || firstidx[i]<0 || lastidx[i]>Shape.Dim(i))
          throw new SliceError("Slice index out of bound");
        size *= lastidx[i]-firstidx[i];
      }

      double [] res  = new double [size];

      if (size>0) {
        int [] dims = new int[Shape.Nd];
        long [] strides = new long[Shape.Nd];

        for (int i = 0; i < Shape.Nd; ++i)
          strides[i] = Shape.Stride(i);

        for(int i = 0; i < Shape.Nd; ++i)
          dims[i] = lastidx[i]-firstidx[i];

        long start = 0;

        for (int i = 0; i < Shape.Nd; ++i)
          start += firstidx[i]*strides[i];

        Level_values(start, dims, strides, 0, res);
      }
      return res;
    }


    /**
     * Gets the value of a constraint. Fusion follows the convention that boldface
     * identifiers such as <code>x</code> (or rather <code>x[i]</code>) represent
     * constraints while normal text such as <code>x</code> represents the evaluation
     * of a constraint.
     *
     * @param index Index into the constraint.
     * @return Return the constraint level at an index.
     */
    public virtual double Level(int index) {
      if (Shape.Nd!=1 || index<0 || index>=Shape.Dim(0))
        throw new SliceError("Invalid index.");
      else {
        double [] res = new double[1];
        Level_values(new long[]{index},0,res);
        return res[0];
      }
    }

    /**
     * Gets the levels of all the constraints in the view.
     */
    public virtual double [] Level() {
      double[] res = new double[Shape.Size];
      if (Shape.Size>0)
        Level_values(0,res);
      return res;
    }

    /**
     * Gets the dual values of the whole constraint.
     *
     * @param offset Offset in the result array to put the result.
     * @param target The result is placed in the vector target.
     */
    protected internal virtual void Dual_values(int offset, double [] target) {
      int [] dims   = new int[Shape.Nd];
      long [] strides = new long[Shape.Nd];
      for (int j = 0; j < Shape.Nd; ++j)
      {
        dims[j]    = Shape.Dim(j);
        strides[j] = Shape.Stride(j);
      }

      Dual_values(0L,
                  dims,
                  strides,
                  offset, target);
    }

    /**
     * Gets dual-values of the constraint.
     *
     * @return The dual values.
     */
    public virtual double [] Dual() {
      double [] res = new double[Shape.Size];
      Dual_values(0,res);
      return res;
    }

    /**
     * Gets a vector of dual values from a constraint based on an index range.
     *
     * @param firstidx Start index.
     * @param lastidx  One after last index.
     * @return The dual values.
     */
    public virtual double [] Dual(int firstidx, int lastidx) {
      if (Shape.Nd!=1 || firstidx>lastidx || firstidx<0 || lastidx>Shape.Dim(0))
        throw new SliceError("Invalid slice specification");

      int size = lastidx-firstidx;
      double [] res = new double[size];
      Dual_values(firstidx,new int[]{size},new long[]{1},0,res);
      return res;
    }

    /**
     * Gets a multi-dimensional slice of dual values.
     *
     * @param firstidx Start of the slice
     * @param lastidx  One after the end of the slice
     * @return Dual values
     */
    public virtual double [] Dual(int[] firstidx,int [] lastidx) {

      if (Shape.Nd!=firstidx.Length || Shape.Nd!=lastidx.Length)
        throw new SliceError("Invalid slice specification");

      int size = 1;
      for (int i = 0; i < Shape.Nd; ++i) {
        if (firstidx[i]>lastidx[i] || firstidx[i]<0 || lastidx[i]>Shape.Dim(i))
          throw new SliceError("Slice index out of bound");
        size *= lastidx[i]-firstidx[i];
      }

      double [] res  = new double [size];
      int [] dims = new int[Shape.Nd];
      long [] strides = new long[Shape.Nd];
      long start = 0;

      for (int i = 0; i < Shape.Nd; ++i)
      {
        dims[i] = lastidx[i]-firstidx[i];
        strides[i] = Shape.Stride(i);
        start += strides[i]*firstidx[i];
      }

      Dual_values(start, dims, strides, 0, res);

      return res;
    }

    /**
     * Internal method. Adds a ragged array of linear expression to the constraint.
     * @param subi     
     * Affected constraint elements. Eg. the constraint (i,j) will be subi = { i*n+j }.
     * @param ptrb     Pointers to subj.
     * @param subj     Variable indexes.
     * @param subk     Variable indexes (Secondary index).
     * @param subl     Variable indexes (Secondary index).
     * @param cof      Values corresponding to subj.
     * @param bfix     Fixed terms.
     * @param subibase Base subtracted from the entries of subi.
     * @param srcoffset Index in ptrb,bfxi to start at.
     * @param num      Number of constraint elements.
     */
    protected internal virtual void Add_l(long [] subi, long [] ptrb, int [] subj, int [] subk, int [] subl,
                                          double [] cof, double [] bfix, long subibase,
                                          int srcoffset, int num)
    {
      throw new UnimplementedError("add_l not implemented");
    }

    /**
     * Add <code>Expression</code> to constraint.
     * @param expr Expression to add.
     * @return Returns this object reference
     * */
    public virtual Constraint Add(Expression expr) {
      if (!expr.Shape.Compare(Shape))
        throw new DimensionError("The added expression does not have the same shape as the constraint");

      FlatExpr  flat = expr.Eval();
      int num = flat.Ptrb.Length - 1;
      int [] subj = new int[flat.Nnz];
      int [] subk = new int[flat.Nnz];
      int [] subl = new int[flat.Nnz];

      for (long i = 0; i < flat.Nnz; ++i)
        flat.X.Inst(flat.Subj[i],
                    i,
                    subj,
                    subk,
                    subl);


      Add_l(flat.Inst == null
            /* If no instance is given, add an own array */
            ? evnerel.fusion.Utils.Tools.Range(0L, num)
            /* Else use the one supplied */
            : flat.Inst,
        flat.Ptrb, subj, subk, subl,
        flat.Cof, flat.Bfix, 0, 0, num);

      return this;
    }


    /**
     * Add a variable to this constraint.
     *
     * @param v Variable to add.
     * @return Return this object reference
     */
    public virtual Constraint Add(Variable v) {
      if (!v.Shape.Compare(Shape))
        throw new DimensionError("The added variable does not have the same shape as the constraint");

      long size = v.Shape.Size;
      int [] subj = new int[size];
      int [] subk = new int[size];
      int [] subl = new int[size];
      long [] ptrb = evnerel.fusion.Utils.Tools.Range(0L, size+1);
      double [] cof = new double[size];

      for (long i = 0; i < size; ++i)
      {
        v.Inst(i,i,subj,subk,subl);
        cof[i] = 1.0;
      }

      long [] subi = evnerel.fusion.Utils.Tools.Range(0L, size);

      Add_l(subi, ptrb, subj, subk, subl, cof, null, 0, 0, (int)size);
      return this;
    }

    public override string ToString() {
      long sz = Shape.Size;
      string[] arr = new string[sz];

      ToStringArray(evnerel.fusion.Utils.Tools.Range(sz),0,arr);

      evnerel.fusion.Utils.StringBuffer buf = new evnerel.fusion.Utils.StringBuffer();
      if (arr.Length > 0) buf.A(arr[0]);

      for (int i = 1; i < arr.Length; ++i) {
        buf.A(",")
           .A(arr[i]);
      }

      return buf.ToString();
    }
  }
}
