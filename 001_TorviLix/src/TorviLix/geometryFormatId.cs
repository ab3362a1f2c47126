/*
 * Geometry format identifiers; the only member, gmfDxf, takes the default value zero.
 */
using System.Runtime.CompilerServices;
namespace TorviLix
{
	public enum geometryFormatId : int
	{
		gmfDxf
	}
}
