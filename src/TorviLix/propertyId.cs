/*
 * Numeric codes for product properties, grouped into value ranges by topic; the explicit value,
 * not the declaration order, identifies each property, so members can appear out of numeric order,
 * such as reseller 21 before manufacturer 20.
 */
namespace TorviLix
{
#pragma warning disable 1591 //Allow missing enum documentations
 /// <summary>
 /// Property codes. (Product, both generic and attribute properties)
 /// </summary>
  public enum propertyId
  {
    none                             = 0,
    productCode                      = 10,
    productCodeAndMarketArea         = 11,
    productDescription               = 12,
    productDescriptionAndLng         = 13,
    marketArea                       = 15,
    resellerName                     = 21,
    manufacturerName                 = 20,
    /// <summary>
    /// The text form at 100 is followed by separate numeric properties 101 to 103; width is 102
    /// although it is declared after height 103.
    /// </summary>
    dimensionsAsText                 = 100,
    length_mm                        = 101,
    height_mm                        = 103,
    width_mm                         = 102,
    bendAnglesAsText                 = 110,
    bendAngle_deg                    = 111,
    countOfBranchConnections         = 120,
    installationPlacementsAsText     = 150,
    installationPlacement            = 151,
    dpAdjustmentTypeId               =155,
    liqQvNom_ls                      = 300,
    liqQvMin_ls                      = 301,
    liqQvMax_ls                      = 302,
    liqDpNom_pa                      = 310,
    soundAttenuationAsText           = 230,
    /// <summary>
    /// Eight attenuation minimums take consecutive values 231 to 238, one per band in the name,
    /// after the text form at 230.
    /// </summary>
    soundAttenuationMin_63           = 231,
    soundAttenuationMin_125          = 232,
    soundAttenuationMin_250          = 233,
    soundAttenuationMin_500          = 234,
    soundAttenuationMin_1k           = 235,
    soundAttenuationMin_2k           = 236,
    soundAttenuationMin_4k           = 237,
    soundAttenuationMin_8k           = 238,
    ductConnectionSizesAsText        = 220,
    ductConnectionShapeId            = 221,
    ductConnectionNominalWidth_mm    = 222,
    ductConnectionNominalHeight_mm   = 223,
    ductConnectionTypesAsText        = 215,
    ductConnectionTypeId             = 216,
    /// <summary>
    /// Air flow limits 201 and 202 lie below the duct connection range that starts at 215.
    /// </summary>
    airQvMin_ls                      = 201,
    airQvMax_ls                      = 202,
    pipeConnectionSizesAsText        = 320,
    pipeConnectionNominalDiameter_mm = 321,
    sprinklerResponseClass           = 401,
    sprinklerReleaseTemperature_C    = 402,
    sprinklerKfactor                 = 403,
    lightSourceName                  = 601,
    IPclassesAsText                  = 602,
    IPclass                          = 603,
    electricActivePower_W            = 610,
    electricVoltage_V                = 611,
    electricCurrent_A                = 612,
    /// <summary>
    /// Classes 170 to 172 come last in the list but numerically follow dpAdjustmentTypeId at 155.
    /// </summary>
    lengthClass                      = 170,
    alignmentClass                   = 171,
    shapeClass                       = 172
  }
#pragma warning restore 1591
}
