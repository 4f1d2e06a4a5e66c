namespace evnerel {
/// <summary>
/// Data format types
/// </summary>
public class dataformat {
/// <summary>
/// Automatic file type recognition
/// </summary>
  public const int @extension = 0;
/// <summary>
/// The data file is MPS formatted
/// </summary>
  public const int mps = 1;
/// <summary>
/// The data file is LP formatted
/// </summary>
  public const int lp = 2;
/// <summary>
/// The data file is an optimization problem formatted file
/// </summary>
  public const int op = 3;
/// <summary>
/// The data file is an XML formatted file
/// </summary>
  public const int xml = 4;
/// <summary>
/// The data is free MPS formatted
/// </summary>
  public const int free_mps = 5;
/// <summary>
/// The data file is a Evnerel task file
/// </summary>
  public const int task = 6;
}
}
