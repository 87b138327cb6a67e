public static class LayerHelper
{
    /// <summary>
    /// A layer mask holding only the given layer.
    /// </summary>
    public static int CreateInclusiveMask(int layer)
    {
        return 1 << layer;
    }
}
