/*
 * Groups four integer constants for selecting a start point type.
 */
namespace evnerel {
public class startpointtype {
  public const int free = 0;
  public const int guess = 1;
  public const int constant = 2;
  public const int satisfy_bounds = 3;
}
}
