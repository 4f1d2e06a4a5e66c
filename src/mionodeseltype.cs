namespace evnerel {
/// <summary>
/// Mixed-integer node selection types
/// </summary>
public class mionodeseltype {
/// <summary>
/// The optimizer chooses the node selection type
/// </summary>
  public const int free = 0;
/// <summary>
/// The optimizer always selects the first node
/// </summary>
  public const int first = 1;
/// <summary>
/// The optimizer always selects the node with the best objective bound
/// </summary>
  public const int best = 2;
/// <summary>
/// The optimizer always selects the node with the worst objective bound
/// </summary>
  public const int worst = 3;
/// <summary>
/// The optimizer can choose both the node with the best and worst bound
/// </summary>
  public const int hybrid = 4;
/// <summary>
/// The optimizer uses a pseudo cost based choice
/// </summary>
  public const int pseudo = 5;
}
}
