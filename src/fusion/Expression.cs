namespace evnerel.fusion
{
  /// <summary>
  /// Base of all expressions: a Shape of elements, each an affine function of the elements of one
  /// variable. Eval gives the sparse rows that the model turns into task data.
  /// </summary>
  public abstract class Expression
  {
    // Model owning the variable of the expression; null for a constant expression.
    protected internal Model Model;
    // Shape of the expression. Subclasses may settle it after construction.
    public Set Shape;

    protected internal Expression(Model model_, Set shape_)
    {
      Model = model_;
      Shape = shape_;
    }

    /// <summary>
    /// Evaluates the expression to sparse rows over the flattened elements of one variable.
    /// </summary>
    public abstract FlatExpr Eval();

    /// <summary>
    /// Number of stored rows of the expression.
    /// </summary>
    public abstract long Size();

    /// <summary>
    /// Number of nonzero coefficients of the expression.
    /// </summary>
    public abstract long NumNonzeros();
  }
}
