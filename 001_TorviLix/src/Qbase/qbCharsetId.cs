/*
 * Charset codes from -1 to 9; the native text field readers and writers take one.
 */
using System.Runtime.CompilerServices;
namespace Qbase
{
	public enum qbCharsetId : int
	{
		cs_current = 9,
		cs_russian = 8,
		cs_easteu = 7,
		cs_baltic = 6,
		cs_arabic = 5,
		cs_hebrew = 4,
		cs_turkish = 3,
		cs_greek = 2,
		cs_utf8 = 1,
		cs_ansi = 0,
		cs_byddq = -1
	}
}
