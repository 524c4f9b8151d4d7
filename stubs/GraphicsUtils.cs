// Stand-in for GraphicsUtils of Unity's post-processing package: only Destroy, which
// MaterialFactory.Dispose calls for each cached material.
namespace UnityEngine.PostProcessing
{
    public static class GraphicsUtils
    {
        public static void Destroy(Object obj) => Object.Destroy(obj);
    }
}
