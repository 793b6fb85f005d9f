using System.Collections.Generic;



namespace Eldelia
{
    /// <summary>
    /// Trip art: the works to show while the user travels in a country with no gallery nearby.
    /// The key is the country name as the country-lookup call returns it, in lower case (it is
    /// compared with the lower-cased home places). The works held in that country come first,
    /// then the works of its artists held elsewhere; LiveTile takes the first one not yet shown.
    /// </summary>
    class WalrusArtwork
    {
        public Dictionary<string, int[]> Lookup = new Dictionary<string, int[]>()
        {
            { "france", new int[] { 1, 2, 3, 4, 12 } },
            { "italy", new int[] { 5, 6, 7, 8, 15, 1 } },
            { "netherlands", new int[] { 9, 10, 16, 17, 3, 13 } },
            { "united states", new int[] { 11, 12, 13 } },
            { "ukraine", new int[] { 14 } },
            // The Venus de Milo was found on the Greek island of Milos.
            { "greece", new int[] { 4 } }
        };
    }
}
