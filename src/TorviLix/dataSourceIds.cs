/*
 * Data source codes; setDataSource casts them into the native search's source type.
 */
using System.Runtime.CompilerServices;
namespace TorviLix
{
	public enum dataSourceIds : int
	{
		srcUserDb = 2,
		srcWebFolder = 1,
		srcContentFolder = 0
	}
}
