namespace std
{
    /// <summary>The materials an output image applies to, as native memory: their unique ids.</summary>
    internal unsafe struct TreeContainer
    {
        public uint* Ids;
        public int Count;
    }
}
