using System.Collections.Generic;



namespace Eldelia
{
    /// <summary>
    /// The data of the coverage lists. A work's coverage on a screen is the share of the screen
    /// it fills when shown whole: the smaller of its width/height ratio (1 / AspectRatio of
    /// Art.txt) and the screen's ratio, divided by the larger. The screens are 16:9, 3:2,
    /// 4k (4096x2160, the 1.9:1 choice) and 21:9 (64:27). Each work sits in the one list of the
    /// lowest step it fails: Images_50 below 50%, Images_60 from 50% to below 60%, Images_70
    /// from 60% to below 70%, Images_80 from 70% to below 80%; LiveTile adds the lower steps
    /// to a higher filter. Works covering 80% or more are in no list.
    /// </summary>
    partial class CoverageBlackList
    {
        public CoverageBlackList()
        {
            Images_50_16x9 = new HashSet<int>() { 1, 3, 4, 6, 11, 14, 17, 26 };
            Images_60_16x9 = new HashSet<int>() { 7, 10 };
            Images_70_16x9 = new HashSet<int>() { 9, 25 };
            Images_80_16x9 = new HashSet<int>() { 2, 13, 16, 18, 20, 23 };

            Images_50_3x2 = new HashSet<int>() { 1, 4, 11 };
            Images_60_3x2 = new HashSet<int>() { 3, 6, 14, 17, 26 };
            Images_70_3x2 = new HashSet<int>() { 7, 10, 18 };
            Images_80_3x2 = new HashSet<int>() { 8, 9, 25 };

            Images_50_4k = new HashSet<int>() { 1, 3, 4, 6, 10, 11, 14, 17, 26 };
            Images_60_4k = new HashSet<int>() { 7, 25 };
            Images_70_4k = new HashSet<int>() { 2, 9, 13, 20 };
            Images_80_4k = new HashSet<int>() { 12, 16, 21, 22, 23, 24 };

            Images_50_21x9 = new HashSet<int>() { 1, 3, 4, 6, 7, 10, 11, 14, 17, 25, 26 };
            Images_60_21x9 = new HashSet<int>() { 2, 9, 13, 16, 20, 23 };
            Images_70_21x9 = new HashSet<int>() { 5, 12, 15, 19, 21, 22, 24 };
            // No work covers between 70% and 80% of an ultra-wide screen.
            Images_80_21x9 = new HashSet<int>();
        }
    }
}
