namespace Eldelia
{
    /// <summary>
    /// Keys of the roaming settings; each name is the stored key.
    /// </summary>
    public enum RoamKey
    {
        OpenPCCount,
        FreshFavsForPhone,
        FreshFavsForPC
    }
}
