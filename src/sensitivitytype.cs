namespace evnerel {
/// <summary>
/// Sensitivity types
/// </summary>
public class sensitivitytype {
/// <summary>
/// Basis sensitivity analysis
/// </summary>
  public const int basis = 0;
/// <summary>
/// Optimal partition sensitivity analysis
/// </summary>
  public const int optimal_partition = 1;
}
}
