namespace Eldelia
{
    /// <summary>
    /// One row per gallery of Galleries.txt with a known location: latitude, longitude, then the
    /// ids of the works of Art.txt it holds. Each work is in one row only. The rows are built
    /// for each instance, because LiveTile.GetNearbyArtworks overwrites column 0 with a distance.
    /// </summary>
    class Galleries
    {
        public double[][] MyArray = new double[][]
        {
            new double[] { 48.8606, 2.3376, 1, 2, 3, 4, 18 },    // Louvre, Paris
            new double[] { 43.7678, 11.2553, 5, 6, 15 },         // Uffizi Gallery, Florence
            new double[] { 43.7652, 11.2500, 7, 19 },            // Palazzo Pitti, Florence
            new double[] { 45.4659, 9.1709, 8 },                 // Santa Maria delle Grazie, Milan
            new double[] { 52.3600, 4.8852, 9, 10, 16, 17 },     // Rijksmuseum, Amsterdam
            new double[] { 41.8796, -87.6237, 11, 12, 13, 26 },  // Art Institute of Chicago
            new double[] { 50.4437, 30.5136, 14, 20 },           // Taras Shevchenko National Museum, Kyiv
            new double[] { 59.9398, 30.3146, 21 },               // State Hermitage Museum, Saint Petersburg
            new double[] { 40.7614, -73.9776, 24, 25 },          // Museum of Modern Art, New York City
            new double[] { 48.8600, 2.3266, 23 },                // Musée d'Orsay, Paris
            new double[] { 48.8651, 2.2935, 22 }                 // Musée Guimet, Paris
        };
    }
}
