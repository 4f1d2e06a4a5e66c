namespace evnerel {
/// <summary>
/// Basis identification
/// </summary>
public class basindtype {
/// <summary>
/// Never do basis identification.
/// </summary>
  public const int never = 0;
/// <summary>
/// Basis identification is always performed even if the interior-point or simplex optimizer terminates abnormally.
/// </summary>
  public const int always = 1;
/// <summary>
/// Basis identification is not performed if the interior-point or simplex optimizer terminates abnormally.
/// </summary>
  public const int no_error = 2;
/// <summary>
/// Basis identification is performed if the interior-point optimizer terminates with a feasible solution.
/// </summary>
  public const int if_feasible = 3;
  /// <summary>
  /// Value 4 has no description and follows if_feasible. The codes are positional, so existing
  /// values must not be renumbered.
  /// </summary>
  public const int reservered = 4;
}
}
