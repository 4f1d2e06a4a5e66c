namespace evnerel {
/// <summary>
/// Continuous mixed-integer solution types
/// </summary>
public class miocontsoltype {
/// <summary>
/// No interior-point or basic solution is reported when the mixed-integer optimizer is used.
/// </summary>
  public const int none = 0;
/// <summary>
/// If the mixed-integer optimizer is used, then the final interior-point or basic solution for the root relaxation is reported.
/// </summary>
  public const int root = 1;
/// <summary>
/// If the mixed-integer optimizer is used, then the final interior-point or basic solution for the relaxation corresponding to the reported integer solution is reported.
/// </summary>
  public const int itg = 2;
/// <summary>
/// If the mixed-integer optimizer is used, then the final interior-point or basic solution for the relaxation corresponding to the reported integer solution, is reported. The node solution is reported as a basic solution without any basis information.
/// </summary>
  public const int itg_rel = 3;
}
}
