namespace evnerel {
/// <summary>
/// off is 0 and on is 1, so the codes line up with false and true.
/// </summary>
public class onoffkey {
/// <summary>
/// Switch the option off.
/// </summary>
  public const int off = 0;
/// <summary>
/// Switch the option on.
/// </summary>
  public const int on = 1;
}
}
