/*
 * Named pen numbers: plain line pens 1 to 15, plus pens for dimension, hidden and center lines
 * with larger fixed numbers.
 */
namespace Qdraw
{
  // typical numbers for pens
  public enum penNmb{
    line1 = 1,
    line2 = 2,
    line3 = 3,
    line4 = 4,
    line5 = 5,
    line6 = 6,
    line7 = 7,
    line8 = 8,
    line9 = 9,
    line10 = 10,
    line11 = 11,
    line12 = 12,
    line13 = 13,
    line14 = 14,
    line15 = 15,
    dimensionSideLine = 40, // 10*4
    dimensionMainLine = 1001,  // 200*5 + 1
    hiddenLine = 1002, // 200*5 + 2
    centerLine = 1004}; // 200*5 + 4
}
