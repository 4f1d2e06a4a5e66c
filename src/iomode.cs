namespace evnerel {
/// <summary>
/// Integer codes for the file access mode, 0 to 2.
/// </summary>
public class iomode {
/// <summary>
/// File is read-only
/// </summary>
  public const int read = 0;
/// <summary>
/// File is written
/// </summary>
  public const int write = 1;
/// <summary>
/// File is read and written
/// </summary>
  public const int readwrite = 2;
}
}
