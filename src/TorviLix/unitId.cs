namespace TorviLix 
{
  /// <summary>
  /// Each quantity has its own decade, with the first unit at x1, so a group is found from the id
  /// divided by ten; 11 to 14 is length, 41 to 49 pressure.
  /// </summary>
  public enum unitId   // don't change order or distance between groups
  {
    unit_none       = 0,
    unit_default    = 1,

    unit_percent    = 5,

    // Length
    unit_dim_mm     =11,
    /// <summary>
    /// Length runs 11-14: millimetre, metre, inch, foot.
    /// </summary>
    unit_dim_m      =12,
    unit_dim_in     =13,
    unit_dim_ft     =14,

    // Volume
    unit_qv_ls      =21,
    unit_qv_m3s     =22,
    unit_qv_m3h     =23,
    unit_qv_cfm     =24,
    unit_qv_cfs     =25,
 
    // Velocity
    unit_v_ms       =31,
    unit_v_fpm      =32,
    unit_v_fps      =33,

    // Pressure
    unit_dp_pa       =41,
    unit_dp_kpa      =42,
    unit_dp_bar      =43,
    unit_dp_mbar     =44,
    unit_dp_psi      =45,
    unit_dp_inH2O    =46,
    unit_dp_inHg     =47,
    unit_dp_revit    =48,
    unit_dp_Mpa      =49,

    // Power
    unit_power_W     =51,
    unit_power_kW    =52,
    unit_power_btuh  =53,
    unit_power_revit =54,
    
    // Sound power (Watt is a-weighted, has attenuations)
    unit_lw_db       =61,
    /// <summary>
    /// Sound power takes 61 and A-weighted sound pressure takes 62.
    /// </summary>
    unit_lp_dbA_10sab=62,
    
    // Area
    unit_area_mm2=71,
    unit_area_m2 =72,
    unit_area_in2=73,
    unit_area_ft2=74,

    // Volume
    unit_vol_mm3=81,
    unit_vol_m3 =82,
    unit_vol_in3=83,
    unit_vol_ft3=84,
    unit_vol_dm3=85,
    
 
    // Temperature & temperature difference
    unit_dT_C    =91,
    unit_dT_K    =92,
    unit_dT_F    =93,

    /// <summary>
    /// Temperature difference uses 91-93 and absolute temperature 101-103, so the same scale has
    /// two ids.
    /// </summary>
    unit_T_C     =101,
    unit_T_K     =102,
    unit_T_F     =103,
    
    // Energy/work/heat/eKgy
    unit_enthalpy_J_kg  =111,
    unit_enthalpy_kJ_kg =112,
    unit_enthalpy_btu_lbm=113,
    
    // Mass
    unit_mass_g  =121,
    unit_mass_kg =122,
    unit_mass_lb =123,

    /// <summary>
    /// Mass flow has its own decade at 13x, apart from mass at 12x.
    /// </summary>
    unit_massflow_kg_s  =131,
    unit_massflow_kg_h  =132,
    unit_massflow_lb_h  =133,
    
    unit_voltage_V      =141,
    unit_voltage_kV     =142,
    unit_voltage_mV     =143,

    unit_current_mA     =151,
    unit_current_A      =152,
    unit_current_kA     =153,

    // Heat transfer coefficients
    unit_heat_trans_coeff_W_m2K=161,

    // Temperature-time: air conditioning: cooling/heating degree days
    unit_temp_time_C_h=181, // Degree C * hours

    // Humidity
    unit_humidity_ratio_g_kg=171,
    /// <summary>
    /// Degree-hours at 181 is declared ahead of humidity at 171, so declaration order is not
    /// numeric order.
    /// </summary>
    unit_humidity_ratio_kg_kg=172,

    // Density
    unit_density_kg_m3=191,
    // Dynamic viscosity
    unit_viscosity_kg_ms_e6=211,

    // supply_side_static_pressure/length
    unit_dpPerL_pa_m  = 221,    // Pa and meter in direct proportion
    /// <summary>
    /// Pressure per length uses 221-222; 301 starts a group for units that fit no other.
    /// </summary>
    unit_dpPerL_kpa_m = 222,    // kPa and meter in direct proportion

    // Others
    unit_others_m2K_kW=301,           // square meter*Kelvin/kiloWatt
    
   }

}
