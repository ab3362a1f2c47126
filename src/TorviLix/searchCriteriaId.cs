/*
 * Search criteria codes numbered consecutively from 0 to 18; scUnknown is 0, the default value of
 * an uninitialized field.
 */
namespace TorviLix
{
  public enum searchCriteriaId
  {
    scUnknown            = 0,
    scProductCode       = 1,
    scDescription       = 2,
    scCodeOrDesc        = 3, // Either code or description starts with given word
    scAirQv              = 4,
    scAirDp              = 5,
    scAirLpA             = 6,
    scInstallationPlace  = 7,
    scConnectionSize     = 8,
    scIsDpAdjustable = 9,
    scSoundAttenuation   = 10,
    scIPclass            = 11,
    scLength             = 12,
    scWidth              = 13,
    scHeight             = 14,
    scLiqQv              = 15,
    scLiqDp              = 16,
    scManufacturer       = 17,
    /// <summary>
    /// C# allows the trailing comma after the last member; it adds no member.
    /// </summary>
    scFamilyHasAttribute = 18,

  }
}
