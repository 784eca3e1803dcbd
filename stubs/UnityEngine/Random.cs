// Stand-in for the Unity engine, which the library's users get from Unity itself. It holds only
// the one engine member the library calls, so that the library builds and runs outside Unity.
namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// An int from minInclusive up to, but not including, maxExclusive.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }
}
