namespace evnerel {
/// <summary>
/// Codes 0 to 11 are positional, and only some of them are documented.
/// </summary>
public class optimizertype {
  public const int free = 0;
  public const int intpnt = 1;
  public const int conic = 2;
  public const int primal_simplex = 3;
  public const int dual_simplex = 4;
  public const int primal_dual_simplex = 5;
/// <summary>
/// The optimizer chooses which simplex optimizer to use.
/// </summary>
  public const int free_simplex = 6;
  public const int network_primal_simplex = 7;
  public const int mixed_int_conic = 8;
  public const int mixed_int = 9;
/// <summary>
/// The problem is solved with both the interior-point and simplex optimizers.
/// </summary>
  public const int concurrent = 10;
  public const int nonconvex = 11;
}
}
