namespace evnerel {
/// <summary>
/// Types of convexity checks
/// </summary>
public class checkconvexitytype {
/// <summary>
/// No convexity check.
/// </summary>
  public const int none = 0;
/// <summary>
/// Perform simple and fast check.
/// </summary>
  public const int simple = 1;
/// <summary>
/// Perform a full convexity check.
/// </summary>
  public const int full = 2;
}
}
