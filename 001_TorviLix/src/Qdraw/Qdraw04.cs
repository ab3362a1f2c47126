/*
 * Drawing enums for pen numbers, pen line styles and view modes, each stored as an int.
 */
using System.Runtime.CompilerServices;
namespace Qdraw
{
	/// <summary>
	/// Plain lines use 1 to 15; dimension side, dimension main, hidden and center lines use 40,
	/// 1001, 1002 and 1004.
	/// </summary>
	public enum penNmb : int
	{
		centerLine = 1004,
		hiddenLine = 1002,
		dimensionMainLine = 1001,
		dimensionSideLine = 40,
		line15 = 15,
		line14 = 14,
		line13 = 13,
		line12 = 12,
		line11 = 11,
		line10 = 10,
		line9 = 9,
		line8 = 8,
		line7 = 7,
		line6 = 6,
		line5 = 5,
		line4 = 4,
		line3 = 3,
		line2 = 2,
		line1 = 1
	}
	public enum penStyle : int
	{
		dashDotDot = 4,
		dashDot = 3,
		dot = 2,
		dash = 1,
		solid = 0
	}
	/// <summary>
	/// Values 2 to 5 pair wireframe or rendered display with dimension values or labels.
	/// </summary>
	public enum viewMode : int
	{
		wmRenderedDimLabels = 5,
		wmRenderedDimValues = 4,
		wmWireframeDimLabels = 3,
		vmWireframeDimValues = 2,
		vmWireframe = 1,
		vmRendered = 0
	}
}
