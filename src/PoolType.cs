namespace Eldelia
{
    /// <summary>
    /// Where the slideshow takes its next image: the whole collection at random, or the given
    /// list shuffled or in order.
    /// </summary>
    public enum PoolType
    {
        RandomFull,
        RandomList,
        SequentialList
    }
}
