namespace Eldelia
{
    /// <summary>
    /// The kind of a lookup key, named case-insensitively in the second column of Lookup.txt.
    /// Search sizes and indexes its per-kind arrays by these values, so they keep the default
    /// numbering 0 to N-1. Nothing marks a word that matches no key.
    /// </summary>
    public enum SearchType
    {
        Nothing,
        Art,
        Century,
        Hundred,
        Gender,
        Artist,
        ArtistLastName,
        Nationality,
        Continentality,
        Regionality,
        Continent,
        Region,
        Country,
        Subdivision,
        SubdivisionCode,
        City,
        Gallery,
        GalleryType,
        ArtMedium,
        Movement,
        Tag
    }
}
