namespace Qbase
{
/// <summary>Qbase datatypes (double, point etc.)</summary>
  public enum qbDatatypeId
  {
    /// <summary>
    /// Ids start at 200 and integer types step up by size, 210 byte to 212 long; 213 is unused.
    /// </summary>
    ty_unknown = 0,
    ty_string = 200,
    ty_byte = 210,
    ty_short = 211,
    ty_long = 212,         // There is no int: it would be platform-dependent if the type were ever used for communication (say, in DLL function).
    ty_date = 214,
    ty_float = 215,      // 4-byte float
    ty_double = 216,     // 8-byte float
    ty_point = 217,
    ty_binary = 220
  }
}
