/*
 * Process kinds; ventilation variants 11 and 12 sit under base value 10.
 */
namespace TorviLix
{
  public enum processId
  {
    processNone = 0,
    processVentilation = 10,
    processVentilation_overPressure = 11,
    processVentilation_underPressure = 12,
    processHeating = 20,
    processCooling = 30
  }
}
