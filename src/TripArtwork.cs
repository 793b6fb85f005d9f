using System.Collections.Generic;



namespace Eldelia
{
    /// <summary>
    /// Trip art: the works to show while the user travels in a country with no gallery nearby.
    /// The key is the country name as the country-lookup call returns it, in lower case (it is
    /// compared with the lower-cased home places). The works held in that country come first,
    /// then the works of its artists held elsewhere; LiveTile takes the first one not yet shown.
    /// </summary>
    class TripArtwork
    {
        public Dictionary<string, int[]> Lookup = new Dictionary<string, int[]>()
        {
            { "france", new int[] { 1, 2, 3, 4, 18, 22, 23, 12 } },
            // The Sarcophagus of the Muses was found by the Via Ostiense in Rome.
            { "italy", new int[] { 5, 6, 7, 8, 15, 19, 1, 18 } },
            { "netherlands", new int[] { 9, 10, 16, 17, 3, 13, 26 } },
            { "united states", new int[] { 11, 12, 13, 24, 25, 26 } },
            { "ukraine", new int[] { 14, 20 } },
            // The Venus de Milo was found on the Greek island of Milos.
            { "greece", new int[] { 4 } },
            { "russia", new int[] { 21 } },
            { "belgium", new int[] { 19, 21 } },
            { "spain", new int[] { 25 } },
            { "japan", new int[] { 22 } }
        };
    }
}
