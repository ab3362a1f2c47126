namespace TorviLix
{
  /// <summary>
  /// Engineering disciplines (don't change the existing id's!)
  /// </summary>
  public enum disciplineId
  {
    /// <summary>
    /// Each discipline is a distinct power of two, so a value can be tested or combined as a bit
    /// flag; a new discipline needs the next free bit, 128.
    /// </summary>
    dl_ventilation       =   1,
    dl_piping            =   2,
    dl_sewerage          =   4,
    dl_electrical        =   8,
    dl_tele_data         =  16,
    dl_building_automation=32,
    dl_cable_route      =64,
    dl_none              =   0, // for root-objects for example.
  }
}
