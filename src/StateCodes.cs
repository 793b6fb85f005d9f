/*
 * Builds a lookup from two-letter postal codes to full names, covering the US states, DC and the
 * Canadian provinces and territories, 64 entries in all. Each new instance fills its own
 * dictionary in the constructor and exposes it through a public field. Lookups use the default
 * case-sensitive string comparer, so only upper-case codes such as "NY" find a name.
 */
using System.Collections.Generic;

namespace Eldelia
{
    class StateCodes
    {
        /// <summary>
        /// Set once, at the end of the constructor. Being a public field, callers can still replace
        /// it or add and remove entries.
        /// </summary>
        public Dictionary<string, string> MyDict;

        public StateCodes()
        {
            // Filled in a local and assigned to the field only at the end, so the field is never
            // seen half-filled. Dictionary.Add throws on a repeated key, so any new entry needs a
            // code not already listed.
            Dictionary<string, string> mDict = new Dictionary<string, string>();
            mDict.Add("AL", "Alabama");
            mDict.Add("AK", "Alaska");
            mDict.Add("AZ", "Arizona");
            mDict.Add("AR", "Arkansas");
            mDict.Add("CA", "California");
            mDict.Add("CO", "Colorado");
            mDict.Add("CT", "Connecticut");
            mDict.Add("DE", "Delaware");
            // DC has its own code, and its name, "Washington DC", differs from "Washington" under
            // WA.
            mDict.Add("DC", "Washington DC");
            mDict.Add("FL", "Florida");
            mDict.Add("GA", "Georgia");
            mDict.Add("HI", "Hawaii");
            mDict.Add("ID", "Idaho");
            mDict.Add("IL", "Illinois");
            mDict.Add("IN", "Indiana");
            mDict.Add("IA", "Iowa");
            mDict.Add("KS", "Kansas");
            mDict.Add("KY", "Kentucky");
            mDict.Add("LA", "Louisiana");
            mDict.Add("ME", "Maine");
            mDict.Add("MD", "Maryland");
            mDict.Add("MA", "Massachusetts");
            mDict.Add("MI", "Michigan");
            mDict.Add("MN", "Minnesota");
            mDict.Add("MS", "Mississippi");
            mDict.Add("MO", "Missouri");
            mDict.Add("MT", "Montana");
            mDict.Add("NE", "Nebraska");
            mDict.Add("NV", "Nevada");
            mDict.Add("NH", "New Hampshire");
            mDict.Add("NJ", "New Jersey");
            mDict.Add("NM", "New Mexico");
            mDict.Add("NY", "New York");
            mDict.Add("NC", "North Carolina");
            mDict.Add("ND", "North Dakota");
            mDict.Add("OH", "Ohio");
            mDict.Add("OK", "Oklahoma");
            mDict.Add("OR", "Oregon");
            mDict.Add("PA", "Pennsylvania");
            mDict.Add("RI", "Rhode Island");
            mDict.Add("SC", "South Carolina");
            mDict.Add("SD", "South Dakota");
            mDict.Add("TN", "Tennessee");
            mDict.Add("TX", "Texas");
            mDict.Add("UT", "Utah");
            mDict.Add("VT", "Vermont");
            mDict.Add("VA", "Virginia");
            mDict.Add("WA", "Washington");
            mDict.Add("WV", "West Virginia");
            mDict.Add("WI", "Wisconsin");
            mDict.Add("WY", "Wyoming");
            // The Canadian codes follow the US ones in the same dictionary. None repeats a US
            // code, which Add requires.
            mDict.Add("AB", "Alberta");
            mDict.Add("BC", "British Columbia");
            mDict.Add("MB", "Manitoba");
            mDict.Add("NB", "New Brunswick");
            mDict.Add("NL", "Newfoundland and Labrador");
            mDict.Add("NS", "Nova Scotia");
            mDict.Add("NT", "Northwest Territories");
            mDict.Add("NU", "Nunavut");
            mDict.Add("ON", "Ontario");
            mDict.Add("PE", "Prince Edward Island");
            mDict.Add("QC", "Quebec");
            mDict.Add("SK", "Saskatchewan");
            mDict.Add("YT", "Yukon");
            this.MyDict = mDict;
        }
    }
}
