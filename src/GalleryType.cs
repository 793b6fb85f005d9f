namespace Eldelia
{
    /// <summary>
    /// The sixth column of Galleries.txt, matched exactly; a row without it is a Museum.
    /// The names are also the gallery-type keys of Lookup.txt.
    /// </summary>
    public enum GalleryType
    {
        Museum,
        Church,
        Palace
    }
}
