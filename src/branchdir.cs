namespace evnerel {
/// <summary>
/// Integer codes for the branching direction, 0 to 2.
/// </summary>
public class branchdir {
/// <summary>
/// Let the solver choose the preferred branch direction when doing branching on a variable.
/// </summary>
  public const int free = 0;
/// <summary>
/// Always branch up.
/// </summary>
  public const int up = 1;
/// <summary>
/// Always branch down.
/// </summary>
  public const int down = 2;
}
}
