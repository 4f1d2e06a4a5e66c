namespace evnerel {
/// <summary>
/// Simplex selection strategy
/// </summary>
public class simseltype {
/// <summary>
/// The optimizer chooses the pricing strategy
/// </summary>
  public const int free = 0;
/// <summary>
/// The optimizer uses full pricing
/// </summary>
  public const int full = 1;
/// <summary>
/// The optimizer uses approximate steepest edge pricing
/// </summary>
  public const int ase = 2;
/// <summary>
/// The optimizer uses devex steepest edge pricing
/// </summary>
  public const int devex = 3;
/// <summary>
/// The optimizer uses steepest edge selection
/// </summary>
  public const int se = 4;
/// <summary>
/// The optimizer uses a partial selection approach
/// </summary>
  public const int @partial = 5;
}
}
