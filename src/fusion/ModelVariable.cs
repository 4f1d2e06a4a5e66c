using evnerel.fusion.Utils;

namespace evnerel.fusion
{
  /// <summary>
  /// Base of the variables that a Model creates and owns. Slices of it are views that map their
  /// elements back onto it, and its elements are named after it.
  /// </summary>
  public abstract class ModelVariable : Variable
  {
    // Name of the variable; null for an unnamed variable
    protected internal string Name;

    /// <param name="varid_">Position of the variable among the model's variables.</param>
    protected internal ModelVariable(Model model_, string name_, Set shape_, long varid_)
      : base(model_, shape_)
    {
      Name = name_;
    }

    public override Variable Slice(int first, int last)
    {
      return new SliceVariable(this, Shape.Slice(first, last), first, new long[] { 1 });
    }

    public override Variable Slice(int[] first, int[] last)
    {
      if (first.Length != last.Length)
        throw new LengthError("Mismatching array lengths");

      Set slice = Shape.Slice(first, last);

      // Row-major strides of the whole variable, so an element of the slice maps to
      // first_shifted + sum key[i]*strides[i] in this variable.
      long[] strides = new long[Shape.Nd];
      strides[Shape.Nd - 1] = 1;
      for (int i = Shape.Nd - 1; i > 0; --i)
        strides[i - 1] = strides[i] * Shape.Dim(i);

      long first_shifted = 0;
      for (int i = 0; i < strides.Length; ++i)
        first_shifted += strides[i] * first[i];

      return new SliceVariable(this, slice, first_shifted, strides);
    }

    /// <summary>
    /// Names element index as the model names its native column: name[i] or name[i,j].
    /// </summary>
    protected internal override void ElementName(long index, StringBuffer sb)
    {
      if (index < 0 || index >= Shape.Size)
        throw new IndexError("Index out of bounds");
      sb.A(Name).A("[").A(Shape.IndexToString(index)).A("]");
    }
  }
}
