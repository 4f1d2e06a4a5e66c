namespace evnerel {
public class orderingtype {
/// <summary>
/// The optimizer chooses the ordering heuristic.
/// </summary>
  public const int free = 0;
/// <summary>
/// Use an approximate minimum local fill-in ordering algorithm.
/// </summary>
  public const int appminloc = 1;
/// <summary>
/// This option should not be used.
/// </summary>
  public const int experimental = 2;
  /// <summary>
  /// try_graphpar has no description of its own. force_graphpar is documented relative to it, so
  /// both codes must keep their values.
  /// </summary>
  public const int try_graphpar = 3;
/// <summary>
/// Forces the optimizer to use the nested graph partitioning ordering heuristic. This option is like <a href="#evnerel.orderingtype.constant.try_graphpar"><tt>evnerel.orderingtype.try_graphpar</tt></a>, but forces the optimizer to use graph partitioning also on small or sparse problems.
/// </summary>
  public const int force_graphpar = 4;
/// <summary>
/// Disables the reordering.
/// </summary>
  public const int none = 5;
}
}
