/*
 * Groups two integer constants for selecting a scaling method.
 */
namespace evnerel {
public class scalingmethod {
  public const int pow2 = 0;
  public const int free = 1;
}
}
