using Microsoft.WindowsAzure.Storage.Table;

namespace Eldelia
{
    /// <summary>
    /// A row of the "wiki" table: partition "artist" or "art", the numeric ID as row key, and the
    /// name, snippet and link the Wiki panel shows.
    /// </summary>
    public class WikiEntity : TableEntity
    {
        public string Name { get; set; }
        public string Snippet { get; set; }
        public string URL { get; set; }
    }
}
