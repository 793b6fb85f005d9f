/*
 * Declares part of a partial class that holds public integer sets, grouped by coverage level and
 * screen shape; a HashSet gives fast membership tests on an int.
 */
using System.Collections.Generic;



namespace Eldelia
{
    partial class CoverageBlackList
    {
        /// <summary>
        /// Sixteen sets keyed by coverage level (50, 60, 70, 80) and screen shape; the constructor
        /// (CoverageBlackList.Data.cs) fills each one.
        /// </summary>
        public HashSet<int> Images_50_16x9;
        public HashSet<int> Images_60_16x9;
        public HashSet<int> Images_70_16x9;
        public HashSet<int> Images_80_16x9;
        /// <summary>
        /// Each field keeps the default null until it is assigned, so calling Contains on one
        /// before it is filled throws.
        /// </summary>
        public HashSet<int> Images_50_3x2;
        public HashSet<int> Images_60_3x2;
        public HashSet<int> Images_70_3x2;
        public HashSet<int> Images_80_3x2;
        public HashSet<int> Images_50_4k;
        public HashSet<int> Images_60_4k;
        public HashSet<int> Images_70_4k;
        public HashSet<int> Images_80_4k;
        /// <summary>
        /// The 21x9 group follows the same 50-to-80 order as the other three shapes.
        /// </summary>
        public HashSet<int> Images_50_21x9;
        public HashSet<int> Images_60_21x9;
        public HashSet<int> Images_70_21x9;
        public HashSet<int> Images_80_21x9;




    }
}
