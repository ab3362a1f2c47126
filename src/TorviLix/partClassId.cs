namespace TorviLix
{
 /// <summary>
 /// Common class list for MagiQ objects (4-digit).
 /// CodeUnique.Digit1 must be at 750 at least
 /// </summary>
#pragma warning disable 1591
  public enum partClassId
  {
    /// <summary>
    /// Codes are grouped by hundreds: 1xx and 2xx are air, 3xx piping, 35x-36x sewerage, 4xx
    /// cooling and gas, 5xx electrical, 6xx tele and automation, 7xx cable routes.
    /// </summary>
    pcUnknown                 = 0, // Unknown object
    pcRoot                    = 10, // Start of all others.
    /// <summary>
    /// Air devices take 201-212 and air ducts and fittings take 101-124, so declaration order does
    /// not follow numeric order.
    /// </summary>
    pcdAirSupplyDevice        = 201, // Supply air device
    pcdAirExctractDevice      = 202, // Exctract air device
    pcdAirFlowDamper          = 203, // Flow damper
    pcdAirFireDamper          = 204, // Fire damper
    pcdAirSoundDamper         = 205, // Sound damper
    pcdAirOtherComponent      = 206, // Other component
    pcdAirOutdoorSupplyDevice = 207, // Outdoor supply air device
    pcdAirOutdoorExhaustDevice = 208, // Outdoor extract air device
    pcdOtherPart              = 209, // Other part
    pcdFan                    = 210, // Fan
    pcdCleaningCover          = 211, // Cleaning cover
    pcdManifold               = 212, // Manifold
    /// <summary>
    /// Plain fittings take 101-111; angle-specific elbows start again at 120, leaving 112-119 free.
    /// </summary>
    pcdDuct                   = 101, // Duct
    pcdElbow                  = 102, // Elbow
    pcdUnion                  = 103, // Union
    pcdReducer                = 104, // Reducer
    pcdPlug                   = 105, // Plug
    pcdTbranch                = 106, // Tbranch
    pcdXbranch                = 107, // Xbranch
    pcdTap                    = 108, // Tap
    pcdTransition             = 109, // Transition
    pcdYbranch                = 110, // Part Y
    pcdSpart                  = 111, // Part S
    pcdElbow15                = 120, // Elbow 15
    pcdElbow30                = 121, // Elbow 30
    pcdElbow45                = 122, // Elbow 45
    pcdElbow60                = 123, // Elbow 60
    pcdElbow90                = 124, // Elbow 90
    pcpHeatRadiator           = 301, // Heat radiator
    pcpWaterRadiator          = 302, // Water radiator
    pcpRadiatorValve          = 303, // Radiator valve
    pcpZoneValve              = 304, // Zone valve
    pcpStopValve              = 305, // Stop valve
    pcpOtherValve             = 306, // Other valve
    pcpOtherComponent         = 307, // Other component
    pcpOtherDevice            = 308, // Other device
    pcpWaterPoint             = 309, // Water point
    pcpSprinkler              = 310, // Sprinkler
    pcpTank                   = 311, // Tank
    pcpRevitDevice            = 312, // Any Revit family
    pcpRevitComponent         = 313, // Any Revit fastener
    pcpReturnPoint            = 314, // Point to dump water.
    pcpWaterHeater            = 315, // System heater like boiler
    pcpFloorHeating           = 316, // Floor heating
    pcpSubStation             = 317, // Substation
    pcpManifold               = 318, // Manifold
    pcpPump                   = 319, // Pump
    /// <summary>
    /// Piping devices end at 319 and pipes and fittings start at 321, so 320 is unused.
    /// </summary>
    pcpPipe                  =  321, // Pipe
    pcpElbow                 =  322, // Elbow
    pcpUnion                 =  323, // Union
    pcpReducer               =  324, // Reducer
    pcpPlug                  =  325, // Plug
    pcpTbranch               =  326, // Tbranch
    pcpXbranch               =  327, // Xbranch
    pcpTap                   =  328, // Tap
    pcpFlange                =  329, // Flange
    pcsSewerPoint             = 351, // Port
    pcsSewerComponent         = 352, // Component
    pcsOtherDevice            = 353, // Other device
    /// <summary>
    /// Sewerage keeps the piping pattern, points and devices at 351-353 and pipes and fittings from
    /// 361, 40 above the matching pipe codes.
    /// </summary>
    pcsPipe                   = 361, // Pipe
    pcsElbow                  = 362, // Elbow
    pcsUnion                  = 363, // Union
    pcsReducer                = 364, // Reducer
    pcsPlug                   = 365, // Plug
    pcsTbranch                = 366, // T
    pcsXbranch                = 367, // X
    pcsTap                    = 368, // Tap
    pcxCoolingBeam            = 401, // Cooling beam
    pcxFanCoilUnit            = 402, // Fancoil unit
    pcgasDevice               = 421, // Device
    pcgasComponent            = 422, // Component
    pceConnectionBox          = 501, // Connectionbox
    pceSocket                 = 502, // Pistorasia
    pceSwitch                 = 503, // Kytkin
    pceLuminaire              = 504, // Valaisin
    pceHeater                 = 505, // Lämmitinlaite
    pceEquipment              = 506, // Laite
    pceOtherDevice            = 507, // Other device
    pceSwitchboard            = 508, // Sähkökeskus
    pctMainUnits              = 601, // BAS Main unit connection class
    pctSubUnits               = 602, // BAS Subunit connection class
    pctSockets                = 603, // Socket
    pctDevices                = 604, // Electrical device
    pctAudioVideo             = 605, // AV device
    pctSignal                 = 606, // Signal device
    pctFireAlarm              = 607, // Fire alarm device
    pctSecurity               = 608, // Security device
    pctOthers                 = 609, // Other device
    /// <summary>
    /// Building automation codes 650-654 sit between tele-data at 6xx and cable routes at 7xx.
    /// </summary>
    pcbaSubStation            = 650,         // BMS Substation
    pcbaController            = 651,       // BMS Controller
    pcbaProbe                 = 652,           // BMS Probe device
    pcbaActuator              = 653,        // BMS Actuator device
    pcbaOther                 = 654,           // BMS Other device
    pcrTraySegment            = 701, // Segment
    pcrTrayBend               = 702, // Bend
    pcrTrayReducer            = 703, // Reducer
    pcrTrayTBranch            = 704, // T-branch
    pcrTrayXBranch            = 705, // X-branch
    pcrTrayUnion              = 706, // Union
    /// <summary>
    /// Code 750 is where the summary's Digit1 limit falls; every id before this is below it and
    /// every id after is above it.
    /// </summary>
    pcgOthers                 = 750, // Other class
    /// <summary>
    /// 8xx values are not physical parts: 801-803 are symbol and text lookup classes, 851-852 are
    /// design areas and voids.
    /// </summary>
    pcvInstCodes              = 801, // Instrument symbol codes.
    pcvRITextGroups           = 802, // Revit text groups: heating_circuits etc...
    pcvRITextFormats          = 803, // Revit text formats: Heating circuit #1 etc...
    pcSprinklerDesignArea     = 851, // Sprinkler design area
    pcProvisionOfVoid         = 852, // Provision of void
  }
#pragma warning restore 1591
}
