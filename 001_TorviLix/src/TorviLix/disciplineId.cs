/*
 * Each nonzero discipline code is a distinct single bit, so codes can be combined as flags.
 */
using System.Runtime.CompilerServices;
namespace TorviLix
{
	public enum disciplineId : int
	{
		dl_cable_route = 64,
		dl_building_automation = 32,
		dl_tele_data = 16,
		dl_electrical = 8,
		dl_sewerage = 4,
		dl_piping = 2,
		dl_ventilation = 1,
		dl_none = 0
	}
}
