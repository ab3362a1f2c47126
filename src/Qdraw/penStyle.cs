namespace Qdraw
{
  // typical styles for pens
  public enum penStyle{
    /// <summary>
    /// Styles run 0-4, from solid through the dash and dot patterns.
    /// </summary>
    solid = 0,
    dash = 1,
    dot = 2,
    dashDot = 3,
    dashDotDot = 4 };
}
