namespace evnerel {
/// <summary>
/// Only off is documented. on and free are 1 and 2.
/// </summary>
public class presolvemode {
/// <summary>
/// The problem is not presolved before it is optimized.
/// </summary>
  public const int off = 0;
  public const int on = 1;
  public const int free = 2;
}
}
