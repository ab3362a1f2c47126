/*
 * System type codes grouped by tens: fluids 10 to 12, the 20s, sprinkler 31, sewer 40 and air 50
 * to 54.
 */
namespace TorviLix
{
  public enum systemTypeId
  {
    stUnknown = 0,
    stAnyFluid = 10,
    stSupplyFluid = 11,
    stReturnFluid = 12,
    stColdWater = 21,
    stHotWater = 22,
    stFireHydrant= 23,
    stHotSupplyFluid = 24,

    stSprinkler = 31,
    stSewer = 40,
    
    stAnyAir = 50,
    stSupplyAir = 51,
    stExtractAir = 52,
    stOutdoorSupply = 53,
    stOutdoorExhaust = 54
  }
}
