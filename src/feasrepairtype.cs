namespace evnerel {
/// <summary>
/// Types of feasibility repair
/// </summary>
public class feasrepairtype {
  /// <summary>
  /// Codes 0 and 1 carry no description. Only optimize_combined is documented.
  /// </summary>
  public const int optimize_none = 0;
  public const int optimize_penalty = 1;
/// <summary>
/// Minimize the original objective subject to minimal violation of the constraints.
/// </summary>
  public const int optimize_combined = 2;
}
}
