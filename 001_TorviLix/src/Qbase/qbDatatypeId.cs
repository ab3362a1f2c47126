/*
 * Integer codes for field data types: ty_unknown is zero and the others lie between 200 and 220.
 */
using System.Runtime.CompilerServices;
namespace Qbase
{
	public enum qbDatatypeId : int
	{
		ty_binary = 220,
		ty_point = 217,
		ty_double = 216,
		ty_float = 215,
		ty_date = 214,
		ty_long = 212,
		ty_short = 211,
		ty_byte = 210,
		ty_string = 200,
		ty_unknown = 0
	}
}
