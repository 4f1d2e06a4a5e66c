using System;
using evnerel.fusion.Utils;

namespace evnerel.fusion
{
  /// <summary>
  /// Base of all variables: a Shape of elements, each resolving through Inst to a column or to a
  /// semidefinite matrix entry of the model's task. Views (slices, stacks, reshapes) map their
  /// elements onto the variables they are taken from.
  /// </summary>
  public abstract class Variable
  {
    // Model owning the variable
    protected internal Model Model;
    // Shape of the variable
    public Set Shape;

    protected internal Variable(Model model_, Set shape_)
    {
      Model = model_;
      Shape = shape_;
    }

    public abstract Variable Slice(int first, int last);
    public abstract Variable Slice(int[] first, int[] last);

    protected internal abstract void Level_values(long start, int[] nsize, long[] strides, int offset, double[] target);
    protected internal abstract void Level_values(long[] idxs, int offset, double[] target);
    protected internal abstract void Dual_values(long start, int[] nsize, long[] strides, int offset, double[] target);
    protected internal abstract void Dual_values(long[] idxs, int offset, double[] target);

    /// <summary>
    /// Writes the native column of element index to nindex[offset]. An element of a semidefinite
    /// variable writes a negative cone code instead, with its row and column in nsubi and nsubj.
    /// </summary>
    protected internal abstract void Inst(long index, long offset, int[] nindex, int[] nsubi, int[] nsubj);

    /// <summary>
    /// Appends the name of element index, such as "x[3]", to sb.
    /// </summary>
    protected internal abstract void ElementName(long index, StringBuffer sb);

    /// <summary>
    /// Instantiates the elements index[p - index_offset] for first_idx &lt;= p &lt; last_idx, writing
    /// each to dst_offset + (p - first_idx) of the destination arrays.
    /// </summary>
    protected internal virtual void Inst(long[] index, int first_idx, int last_idx, long index_offset, long dst_offset, int[] dst_nindex, int[] dst_nsubi, int[] dst_nsubj)
    {
      for (int p = first_idx; p < last_idx; ++p)
        Inst(index[p - index_offset], dst_offset + (p - first_idx), dst_nindex, dst_nsubi, dst_nsubj);
    }

    /// <summary>
    /// Gets the total number of elements of the variable.
    /// </summary>
    public virtual long Size()
    {
      return Shape.Size;
    }

    /// <summary>
    /// The expression x itself: row i holds element i with coefficient 1.
    /// </summary>
    public virtual Expression AsExpr()
    {
      return new Expr(Tools.Range(0L, Shape.Size + 1), this, Tools.Range(0L, Shape.Size),
                      Tools.Ones((int)Shape.Size), null, Shape, null, 1);
    }

    /// <summary>
    /// A one-dimensional view of all the elements in row-major order. A one-dimensional variable
    /// is its own flat view.
    /// </summary>
    public virtual Variable Flatten()
    {
      if (Shape.Nd == 1)
        return this;
      return new SliceVariable(this, new IntSet((int)Shape.Size), 0, new long[] { 1 });
    }

    public static Variable Flatten(Variable v)
    {
      return v.Flatten();
    }

    /// <summary>
    /// A one-dimensional view of size elements; size must be the number of elements of v.
    /// </summary>
    public static Variable Reshape(Variable v, int size)
    {
      if (v.Shape.Size != size)
        throw new DimensionError("New shape has wrong number of elements");
      return v.Flatten();
    }

    public static Variable Vstack(Variable v1, Variable v2)
    {
      return Vstack(new Variable[] { v1, v2 });
    }

    /// <summary>
    /// Stacks the variables along dimension 0, so element i of the result runs through the
    /// flattened parts in order. Expressions use this to join the variables of their operands:
    /// null parts (constant operands) are skipped, and parts whose shapes do not stack along
    /// dimension 0 are flattened first. No part gives null; a single part is returned as it is.
    /// </summary>
    public static Variable Vstack(Variable[] v)
    {
      int num = 0;
      foreach (Variable x in v)
        if (x != null) ++num;
      if (num == 0)
        return null;

      Variable[] parts = new Variable[num];
      num = 0;
      foreach (Variable x in v)
        if (x != null) parts[num++] = x;
      if (num == 1)
        return parts[0];

      bool aligned = true;
      for (int i = 1; i < num && aligned; ++i)
      {
        aligned = parts[i].Shape.Nd == parts[0].Shape.Nd;
        for (int d = 1; d < parts[0].Shape.Nd && aligned; ++d)
          aligned = parts[i].Shape.Dim(d) == parts[0].Shape.Dim(d);
      }
      if (!aligned)
        for (int i = 0; i < num; ++i)
          parts[i] = parts[i].Flatten();

      return new CompoundVariable(parts, 0);
    }

    /// <summary>
    /// Checks the slice [firstidx, lastidx) of the variable and gives the start, dims and strides
    /// that Level_values and Dual_values take for it; returns its number of elements.
    /// </summary>
    private int Slice_values(int[] firstidx, int[] lastidx, out long start, out int[] dims, out long[] strides)
    {
      if (Shape.Nd != firstidx.Length || Shape.Nd != lastidx.Length)
        throw new SliceError("Invalid slice specification");

      int size = 1;
      start = 0;
      dims = new int[Shape.Nd];
      strides = new long[Shape.Nd];
      for (int i = 0; i < Shape.Nd; ++i)
      {
        if (firstidx[i] > lastidx[i] || firstidx[i] < 0 || lastidx[i] > Shape.Dim(i))
          throw new SliceError("Slice index out of bound");
        dims[i] = lastidx[i] - firstidx[i];
        strides[i] = Shape.Stride(i);
        start += firstidx[i] * strides[i];
        size *= dims[i];
      }
      return size;
    }

    /// <summary>
    /// The size of each dimension of the variable: the end of the slice that is all of it.
    /// </summary>
    private int[] Dims()
    {
      int[] dims = new int[Shape.Nd];
      for (int i = 0; i < Shape.Nd; ++i)
        dims[i] = Shape.Dim(i);
      return dims;
    }

    /// <summary>
    /// Gets the levels of the elements firstidx,...,lastidx-1 of a one-dimensional variable.
    /// </summary>
    public virtual double[] Level(int firstidx, int lastidx)
    {
      if (Shape.Nd != 1 || firstidx < 0 || firstidx > lastidx || lastidx > Shape.Dim(0))
        throw new SliceError("Invalid slice specification");

      double[] res = new double[lastidx - firstidx];
      Level_values(firstidx, new int[] { lastidx - firstidx }, new long[] { 1 }, 0, res);
      return res;
    }

    /// <summary>
    /// Gets the levels of a multi-dimensional slice of the variable.
    /// </summary>
    /// <param name="firstidx">Start of the slice</param>
    /// <param name="lastidx">One after the end of the slice</param>
    public virtual double[] Level(int[] firstidx, int[] lastidx)
    {
      long start;
      int[] dims;
      long[] strides;
      double[] res = new double[Slice_values(firstidx, lastidx, out start, out dims, out strides)];
      if (res.Length > 0)
        Level_values(start, dims, strides, 0, res);
      return res;
    }

    /// <summary>
    /// Gets the level of one element of a one-dimensional variable.
    /// </summary>
    public virtual double Level(int index)
    {
      if (Shape.Nd != 1 || index < 0 || index >= Shape.Dim(0))
        throw new SliceError("Invalid index.");
      double[] res = new double[1];
      Level_values(new long[] { index }, 0, res);
      return res[0];
    }

    /// <summary>
    /// Gets the levels of all the elements of the variable from the latest solution computed for
    /// the model.
    /// </summary>
    public virtual double[] Level()
    {
      return Level(new int[Shape.Nd], Dims());
    }

    /// <summary>
    /// Gets the dual values of all the elements of the variable.
    /// </summary>
    public virtual double[] Dual()
    {
      return Shape.Size > 0 ? Dual(new int[Shape.Nd], Dims()) : new double[0];
    }

    /// <summary>
    /// Gets the dual values of the elements firstidx,...,lastidx-1 of a one-dimensional variable.
    /// </summary>
    public virtual double[] Dual(int firstidx, int lastidx)
    {
      if (Shape.Nd != 1 || firstidx < 0 || firstidx > lastidx || lastidx > Shape.Dim(0))
        throw new SliceError("Invalid slice specification");

      double[] res = new double[lastidx - firstidx];
      Dual_values(firstidx, new int[] { lastidx - firstidx }, new long[] { 1 }, 0, res);
      return res;
    }

    /// <summary>
    /// Gets the dual values of a multi-dimensional slice of the variable.
    /// </summary>
    /// <param name="firstidx">Start of the slice</param>
    /// <param name="lastidx">One after the end of the slice</param>
    public virtual double[] Dual(int[] firstidx, int[] lastidx)
    {
      long start;
      int[] dims;
      long[] strides;
      double[] res = new double[Slice_values(firstidx, lastidx, out start, out dims, out strides)];
      Dual_values(start, dims, strides, 0, res);
      return res;
    }

    /// <summary>
    /// The names of the elements, separated by commas.
    /// </summary>
    public override string ToString()
    {
      StringBuffer sb = new StringBuffer();
      for (long i = 0; i < Shape.Size; ++i)
      {
        if (i > 0) sb.A(",");
        ElementName(i, sb);
      }
      return sb.ToString();
    }
  }
}
