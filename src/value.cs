/*
 * Holds two integer constants that give fixed buffer and string lengths.
 */
namespace evnerel {
public class value {
  public const int license_buffer_length = 20;
  public const int max_str_len = 1024;
}
}
