/*
 * Display modes: rendered or wireframe, each optionally with dimension values or labels.
 */
namespace Qdraw
{
  public enum viewMode{
    vmRendered = 0,
    vmWireframe = 1,
    vmWireframeDimValues = 2,
    wmWireframeDimLabels = 3,
    wmRenderedDimValues = 4,
    wmRenderedDimLabels = 5
  }
}
