namespace Eldelia
{
    /// <summary>
    /// Artwork lookup record whose property names match the incoming data.
    /// </summary>
    public class ArtLookup
    {
        public string id { get; set; }
        public int XID { get; set; }
        /// <summary>
        /// Held as an int, not a bool.
        /// </summary>
        public int IS_GOOD_FOR_LOCKSCREEN { get; set; }

        public ArtLookup() 
        { }  // end constructor
    } // end class  
} // end namespace Eldelia
