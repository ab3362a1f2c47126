/*
 * Geometry formats; gmfDxf is the only member, so its implicit value is 0.
 */
namespace TorviLix
{
  public enum geometryFormatId
  {
    gmfDxf
  };
}
