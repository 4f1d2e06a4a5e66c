namespace evnerel {
/// <summary>
/// Compression types
/// </summary>
public class compresstype {
/// <summary>
/// No compression is used.
/// </summary>
  public const int none = 0;
/// <summary>
/// Automatic detection of a compression type.
/// </summary>
  public const int free = 1;
/// <summary>
/// The GZip format.
/// </summary>
  public const int gzip = 2;
}
}
