namespace Qdraw
{
  // resolutions in ascending order
  public enum calculationResolution{
    /// <summary>
    /// Raising the level lowers the size, 20 then 15 then 10 mm, so a higher value means finer
    /// calculation.
    /// </summary>
    crLow = 0,  // duct and pipe size 20mm 
    crMedium = 1,  // duct and pipe size 15mm
    crHi = 2}; // duct and pipe size 10mm
}
