namespace evnerel {
/// <summary>
/// Integer codes for how mixed-integer constraints are treated, 0 to 2.
/// </summary>
public class miomode {
/// <summary>
/// Mixed-integer constraints are ignored.
/// </summary>
  public const int ignored = 0;
/// <summary>
/// Mixed-integer constraints are satisfied.
/// </summary>
  public const int satisfied = 1;
/// <summary>
/// Mixed-integer constraints are not used in the first optimize call, but used in the subsequent optimize calls.
/// </summary>
  public const int lazy = 2;
}
}
