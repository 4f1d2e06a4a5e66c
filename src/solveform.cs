namespace evnerel {
/// <summary>
/// Integer codes for which formulation, primal or dual, is solved.
/// </summary>
public class solveform {
/// <summary>
/// Lets the optimizer choose which formulation to solve
/// </summary>
  public const int free = 0;
/// <summary>
/// Solves the primal problem
/// </summary>
  public const int primal = 1;
/// <summary>
/// Solves the dual problem
/// </summary>
  public const int dual = 2;
}
}
