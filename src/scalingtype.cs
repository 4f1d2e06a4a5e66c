namespace evnerel {
/// <summary>
/// Scaling type
/// </summary>
public class scalingtype {
/// <summary>
/// The optimizer chooses the scaling heuristic.
/// </summary>
  public const int free = 0;
/// <summary>
/// No scaling is performed.
/// </summary>
  public const int none = 1;
/// <summary>
/// A conservative scaling is performed.
/// </summary>
  public const int moderate = 2;
/// <summary>
/// A very aggressive scaling is performed.
/// </summary>
  public const int aggressive = 3;
}
}
