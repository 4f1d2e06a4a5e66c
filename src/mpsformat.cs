namespace evnerel {
/// <summary>
/// Integer codes for the MPS reading mode, 0 to 2.
/// </summary>
public class mpsformat {
/// <summary>
/// Strict MPS format
/// </summary>
  public const int strict = 0;
/// <summary>
/// In relaxed mode some formatting rules in the MPS file, e.g. no tabs, no spaces in names, etc., are not checked.
/// </summary>
  public const int relaxed = 1;
/// <summary>
/// Free MPS format.
/// </summary>
  public const int free = 2;
}
}
