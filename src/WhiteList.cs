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
        public HashSet<int> Images0 = new HashSet<int>() { 2, 5, 8, 12, 15 };
        public HashSet<int> Images0_blur = new HashSet<int>() { 1, 4, 9, 10 };
        public HashSet<int> Images1 = new HashSet<int>() { 13, 16 };
        public HashSet<int> Images1_blur = new HashSet<int>() { 3, 6, 7 };
        /// <summary>
        /// Both tier 2 works (The Child's Bath, Kateryna) are upright, so only the blur set
        /// has members.
        /// </summary>
        public HashSet<int> Images2 = new HashSet<int>();
        public HashSet<int> Images2_blur = new HashSet<int>() { 11, 14 };
        /// <summary>
        /// The only work of tier 3 or 4 (Self-Portrait as the Apostle Paul) is upright.
        /// </summary>
        public HashSet<int> Images34 = new HashSet<int>();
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
        /// Photo filter: works whose image is a photograph of an object, here the statue.
        /// </summary>
        public HashSet<int> PhotoImages = new HashSet<int>() { 4 };
        /// <summary>
        /// Religion filter: Judith, Madonna della Seggiola, The Last Supper, the Apostle Paul.
        /// </summary>
        public HashSet<int> ReligiousImages = new HashSet<int>() { 6, 7, 8, 17 };
        /// <summary>
        /// Portrait filter: Mona Lisa, The Night Watch, The Jewish Bride, the Apostle Paul.
        /// </summary>
        public HashSet<int> PortraitImages = new HashSet<int>() { 1, 9, 16, 17 };
        /// <summary>
        /// Low resolution filter: no work of the catalogue has a low-quality image.
        /// </summary>
        public HashSet<int> LowQualityImages = new HashSet<int>();
    }
}
