namespace Qbase
{
  public enum qbCharsetId
  {
    /// <summary>
    /// A negative value keeps this id out of the 0-9 range of real charsets.
    /// </summary>
    cs_byddq = -1,
    cs_ansi = 0,
    cs_utf8 = 1,
    cs_greek = 2,
    cs_turkish = 3,
    cs_hebrew = 4,
    cs_arabic = 5,
    cs_baltic = 6,
    cs_easteu = 7,
    cs_russian = 8,
    
    //WARNING linux specific can be dangerous
    cs_current = 9

  }
}
