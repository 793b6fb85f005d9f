using System.Collections.Generic;



namespace Eldelia
{
    /// <summary>
    /// Curated work ids (Art.txt) for the lock screen, the live tile and the slideshow.
    /// Images0, Images1 and Images2 hold the works of tier 0, 1 and 2 that fill a 16:9 screen
    /// well enough to be shown plain (the near-square test of LiveTile: at least 70% of the
    /// screen covered); Images34 holds tiers 3 and 4. Each "_blur" set holds the works of the
    /// same tier that only look right on a blurred background (portrait or square works), and
    /// is used only when Iso.LockScreenCrop is not 0. Every work is in exactly one of these
    /// eight sets. The remaining sets back the content filters.
    /// </summary>
    class WhiteList
    {
        public HashSet<int> Images0 = new HashSet<int>() { 2, 5, 8, 12, 15, 22 };
        public HashSet<int> Images0_blur = new HashSet<int>() { 1, 4, 9, 10, 25 };
        public HashSet<int> Images1 = new HashSet<int>() { 13, 16, 19, 21, 23 };
        public HashSet<int> Images1_blur = new HashSet<int>() { 3, 6, 7, 26 };
        /// <summary>
        /// The Child's Bath and Kateryna are upright, so they are in the blur set; the Sarcophagus
        /// of the Muses and the Migration Series panel are wide.
        /// </summary>
        public HashSet<int> Images2 = new HashSet<int>() { 18, 24 };
        public HashSet<int> Images2_blur = new HashSet<int>() { 11, 14 };
        /// <summary>
        /// Of the works of tier 3 or 4, Pochaiv Monastery from the South is wide and
        /// Self-Portrait as the Apostle Paul is upright.
        /// </summary>
        public HashSet<int> Images34 = new HashSet<int>() { 20 };
        public HashSet<int> Images34_blur = new HashSet<int>() { 17 };

        /// <summary>
        /// Nudity filter: Liberty Leading the People, Venus de Milo, The Birth of Venus.
        /// </summary>
        public HashSet<int> NudeImages = new HashSet<int>() { 2, 4, 5 };
        /// <summary>
        /// Violence filter: the dead of Liberty Leading the People, Judith Slaying Holofernes.
        /// </summary>
        public HashSet<int> ViolentImages = new HashSet<int>() { 2, 6 };
        /// <summary>
        /// Photo filter: works whose image is a photograph of an object, here the statue and the
        /// sarcophagus.
        /// </summary>
        public HashSet<int> PhotoImages = new HashSet<int>() { 4, 18 };
        /// <summary>
        /// Religion filter: Judith, Madonna della Seggiola, The Last Supper, the Apostle Paul, the
        /// Feast in the House of Simon the Pharisee.
        /// </summary>
        public HashSet<int> ReligiousImages = new HashSet<int>() { 6, 7, 8, 17, 21 };
        /// <summary>
        /// Portrait filter: Mona Lisa, The Night Watch, The Jewish Bride, the Apostle Paul, Homage
        /// to Cézanne, Van Gogh's Self-Portrait.
        /// </summary>
        public HashSet<int> PortraitImages = new HashSet<int>() { 1, 9, 16, 17, 23, 26 };
        /// <summary>
        /// Low resolution filter: no work of the catalogue has a low-quality image.
        /// </summary>
        public HashSet<int> LowQualityImages = new HashSet<int>();
    }
}
