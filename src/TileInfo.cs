/*
 * Parses one artwork's JSON record into public display fields and composes a third display line,
 * Line3, that shows the artwork's place. The constructor reads the fields, rewrites some city and
 * country values, then calls AdjustLines. AdjustLines picks a layout from the gallery value and
 * uses GetDistanceFromUser, GetCityAndStateName and GalleryContainsCountry to build the text. The
 * distance depends on the shared Iso.UserLocation and Iso.IsMiles values as they stand at
 * construction. Line3 is not recomputed afterwards, so later changes to those values do not reach
 * an existing instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Eldelia
{
    public sealed class TileInfo
    {
        public int ID;
        private string City;
        private string Country;
        private string StateCode;
        private string StateName;
        private double Latitude;
        private double Longitude;
        public string Title;
        public string Signature;
        public string Gallery;
        public string Line3;

        public TileInfo(string myString, int ID)
        {
            this.ID = ID;
            // JObject.Parse throws on malformed JSON. The JObject indexer returns null for a
            // missing key, so "title", "sig", "gal" and "city" are required: their ToString calls
            // throw if they are absent. The remaining keys fall back to empty or zero.
            JObject mJSON = JObject.Parse(myString);
            this.Title = mJSON["title"].ToString();
            this.Signature = mJSON["sig"].ToString();
            this.Gallery = mJSON["gal"].ToString();
            // Replace works on substrings, so any city value containing "Singapore City" is
            // shortened. Likewise, any "Singapore" inside the country value becomes "Asia".
            this.City = mJSON["city"].ToString().Replace("Singapore City", "Singapore");
            this.Country = (mJSON["country"] != null ? mJSON["country"].ToString() : string.Empty).Replace("Singapore", "Asia");
            this.StateName = (mJSON["state"] != null ? mJSON["state"].ToString() : string.Empty);
            this.StateCode = (mJSON["statecode"] != null ? mJSON["statecode"].ToString() : string.Empty);
            // A missing "lat" or "long" becomes 0, which ArtLocation treats as having no location
            // once both are zero.
            this.Latitude = (mJSON["lat"] != null ? Convert.ToDouble(mJSON["lat"].ToString()) : 0);
            this.Longitude = (mJSON["long"] != null ? Convert.ToDouble(mJSON["long"].ToString()) : 0);
            this.Line3 = string.Empty;

            // These country overrides run before AdjustLines because Line3 copies Country. The
            // check compares the exact culture name, so "ru" or "ru-UA" counts as not "ru-RU".
            // Feodosia and Gaspra are relabelled outside "ru-RU". Luhansk and Donetsk are
            // relabelled only under "ru-RU". Jerusalem is relabelled in every culture.
            if (this.City == "Feodosia" || this.City == "Gaspra")
            {
                string mCulture = System.Globalization.CultureInfo.CurrentUICulture.Name;
                if (mCulture != "ru-RU") { this.Country = "Ukraine/Russia"; }
            }
            else if (this.City == "Luhansk")
            {
                string mCulture = System.Globalization.CultureInfo.CurrentUICulture.Name;
                if (mCulture == "ru-RU") { this.Country = "LPR"; }
            }
            else if (this.City == "Donetsk")
            {
                string mCulture = System.Globalization.CultureInfo.CurrentUICulture.Name;
                if (mCulture == "ru-RU") { this.Country = "DPR"; }
            }
            else if (this.City == "Jerusalem")
            {
                this.Country = "Israel/Palestine";
            }

            AdjustLines();
        }

        /// <summary>
        /// Returns a new GeoC on each read. It returns null only when both coordinates are exactly
        /// 0, so a single zero coordinate still counts as a location.
        /// </summary>
        public GeoC ArtLocation
        {
            get
            {
                if (this.Latitude != 0 || this.Longitude != 0) { return new GeoC(this.Latitude, this.Longitude); }
                else { return null; }
            }
        }

        /// <summary>
        /// For example, "Austin" with "Texas" gives "Austin, Texas", and "New York City" with "New
        /// York" collapses to "New York City". An empty state gives the city alone.
        /// </summary>
        private string GetCityAndStateName
        {
            get
            {
                if (this.StateName == string.Empty) { return this.City; }
                else { return (this.City + ", " + this.StateName).Replace("New York City, New York", "New York City"); }
            }
        }

        /// <summary>
        /// The four fixed statuses and "Stolen" return before any distance work. Every other
        /// gallery value falls to the default case, which always sets Line3 before returning.
        /// </summary>
        private void AdjustLines()
        {
            switch (this.Gallery)
            {
                case "Private Collection":
                case "Multiple Print Copies":
                case "Digital Artwork":
                case "Destroyed":
                    this.Line3 = this.Gallery;
                    return;
                case "Stolen":
                    this.Line3 = "Stolen · Whereabouts Unknown";
                    return;
                default:
                    string mDistanceInfo = GetDistanceFromUser();
                    // When the title equals the gallery, the gallery name is left out. City and
                    // state come first, followed by either the distance or a non-US country. For
                    // example, "Lyon" in "France" with no state and no distance gives "Lyon,
                    // France".
                    if (this.Title == this.Gallery)
                    {
                        this.Line3 = this.GetCityAndStateName;
                        if (mDistanceInfo != string.Empty) { this.Line3 += mDistanceInfo; }
                        else { if (this.Country != "United States") { this.Line3 += (", " + this.Country); } }
                        return;
                    }
                    else
                    {
                        // A distance, when available, replaces all city, state and country text
                        // after the gallery name.
                        if (mDistanceInfo != string.Empty) { this.Line3 = this.Gallery + mDistanceInfo; }
                        else
                        {
                            if (this.Country == "United States")
                            {
                                this.Line3 = this.Gallery;
                                // Contains is case-sensitive, and an empty City or StateName
                                // counts as contained, so nothing is appended for it. For example,
                                // "Museum of Fine Arts" in "Boston", "Massachusetts" gives "Museum
                                // of Fine Arts, Boston, Massachusetts".
                                if (!this.Gallery.Contains(this.City)) { this.Line3 += (", " + this.City); } 
                                // New York City and Washington DC never get a state appended.
                                if (this.City != "New York City" && this.City != "Washington DC" && !this.Gallery.Contains(this.StateName))
                                {
                                    this.Line3 += ", " + this.StateName;
                                }
                            }
                            else
                            {
                                // Outside the US, a gallery already naming the city gets the
                                // country appended, and one naming the country gets the city. For
                                // example, "Scottish National Gallery" in "Edinburgh", "Scotland"
                                // matches through the adjective and gives "Scottish National
                                // Gallery, Edinburgh".
                                if (this.Gallery.Contains(this.City)) { this.Line3 = this.Gallery + ", " + this.Country; }
                                else if (this.GalleryContainsCountry(this.Gallery, this.Country)) { this.Line3 = this.Gallery + ", " + this.City; }
                                else { this.Line3 = this.Gallery + ", " + this.City + ", " + this.Country; }
                            }
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// The country or its adjective must appear as a space-bounded word run, at the start, in
        /// the middle or at the end of the gallery name. So "France" does not match inside
        /// "Franceville". The name is tried first, then the adjective.
        /// </summary>
        private bool GalleryContainsCountry(string myGallery, string myCountry)
        {
            if (myGallery.StartsWith(myCountry + " ")) { return true; }
            else if (myGallery.Contains(" " + myCountry + " ")) { return true; }
            else if (myGallery.EndsWith(" " + myCountry)) { return true; }
            else
            {
                // Rebuilt on every call. It maps a country name to its adjective and is reached
                // only when the plain name test fails.
                Dictionary<string, string> mDict = new Dictionary<string, string>();
                mDict.Add("Albania", "Albanian");
                mDict.Add("Argentina", "Argentine");
                mDict.Add("Armenia", "Armenian");
                mDict.Add("Australia", "Australian");
                mDict.Add("Austria", "Austrian");
                mDict.Add("Azerbaijan", "Azerbaijani");
                mDict.Add("Bangladesh", "Bangladeshi");
                mDict.Add("Belarus", "Belarusian");
                mDict.Add("Belgium", "Belgian");
                mDict.Add("Brazil", "Brazilian");
                mDict.Add("Bulgaria", "Bulgarian");
                mDict.Add("Canada", "Canadian");
                mDict.Add("Chile", "Chilean");
                mDict.Add("China", "Chinese");
                mDict.Add("Colombia", "Colombian");
                mDict.Add("Croatia", "Croatian");
                mDict.Add("Cuba", "Cuban");
                mDict.Add("Cyprus", "Cypriot");
                mDict.Add("Czech Republic", "Czech");
                mDict.Add("Denmark", "Danish");
                mDict.Add("Egypt", "Egyptian");
                mDict.Add("England", "English");
                mDict.Add("Estonia", "Estonian");
                mDict.Add("Ethiopia", "Ethiopian");
                mDict.Add("Faroe Islands", "Faroese");
                mDict.Add("Finland", "Finnish");
                mDict.Add("France", "French");
                mDict.Add("Georgia", "Georgian");
                mDict.Add("Germany", "German");
                mDict.Add("Ghana", "Ghanaian");
                mDict.Add("Greece", "Greek");
                mDict.Add("Greenland", "Greenlandic");
                mDict.Add("Hungary", "Hungarian");
                mDict.Add("Iceland", "Icelandic");
                mDict.Add("India", "Indian");
                mDict.Add("Indonesia", "Indonesian");
                mDict.Add("Iran", "Iranian");
                mDict.Add("Iraq", "Iraqi");
                mDict.Add("Ireland", "Irish");
                mDict.Add("Israel", "Israeli");
                mDict.Add("Italy", "Italian");
                mDict.Add("Japan", "Japanese");
                mDict.Add("Jordan", "Jordanian");
                mDict.Add("Kazakhstan", "Kazakhstani");
                mDict.Add("Kuwait", "Kuwaiti");
                mDict.Add("Laos", "Laotian");
                mDict.Add("Latvia", "Latvian");
                mDict.Add("Libya", "Libyan");
                mDict.Add("Liechtenstein", "Liechtensteinian");
                mDict.Add("Lithuania", "Lithuanian");
                mDict.Add("Malaysia", "Malaysian");
                mDict.Add("Malta", "Maltese");
                mDict.Add("Mexico", "Mexican");
                mDict.Add("Monaco", "Monacan");
                mDict.Add("Netherlands", "Dutch");
                mDict.Add("New Zealand", "Kiwi");
                mDict.Add("North Korea", "North Korean");
                mDict.Add("North Macedonia", "North Macedonian");
                mDict.Add("Northern Ireland", "Northern Irish");
                mDict.Add("Norway", "Norwegian");
                mDict.Add("Oman", "Omani");
                mDict.Add("Pakistan", "Pakistani");
                mDict.Add("Peru", "Peruvian");
                mDict.Add("Philippines", "Filipino");
                mDict.Add("Poland", "Polish");
                mDict.Add("Portugal", "Portuguese");
                mDict.Add("Puerto Rico", "Puerto Rican");
                mDict.Add("Qatar", "Qatarian");
                mDict.Add("Romania", "Romanian");
                mDict.Add("Russia", "Russian");
                mDict.Add("Scotland", "Scottish");
                mDict.Add("Senegal", "Senegalese");
                mDict.Add("Serbia", "Serbian");
                mDict.Add("Singapore", "Singaporean");
                mDict.Add("Slovakia", "Slovakian");
                mDict.Add("Slovenia", "Slovenian");
                mDict.Add("South Africa", "South African");
                mDict.Add("South Korea", "South Korean");
                mDict.Add("Spain", "Spanish");
                mDict.Add("Sri Lanka", "Sri Lankan");
                mDict.Add("Sweden", "Swedish");
                mDict.Add("Switzerland", "Swiss");
                mDict.Add("Taiwan", "Taiwanese");
                mDict.Add("Thailand", "Thai");
                mDict.Add("Tunisia", "Tunisian");
                mDict.Add("Turkey", "Turkish");
                mDict.Add("Uganda", "Ugandan");
                mDict.Add("Ukraine", "Ukrainian");
                mDict.Add("United Arab Emirates", "Emirati");
                mDict.Add("Uzbekistan", "Uzbek");
                mDict.Add("Venezuela", "Venezuelan");
                mDict.Add("Vietnam", "Vietnamese");
                mDict.Add("Wales", "Welsh");

                // A country without an entry, such as "United States" or "Asia", can match only by
                // name.
                if (!mDict.ContainsKey(myCountry)) { return false; }

                string mCountryAdjective = mDict[myCountry];
                if (myGallery.StartsWith(mCountryAdjective + " ")) { return true; }
                else if (myGallery.Contains(" " + mCountryAdjective + " ")) { return true; }
                else if (myGallery.EndsWith(" " + mCountryAdjective)) { return true; }
                return false;
            }
        }

        private string GetDistanceFromUser()
        {
            // An empty result makes AdjustLines fall back to place names.
            if (this.ArtLocation == null || Iso.UserLocation == null) { return string.Empty; }
            else
            {
                // The user location is read as index 0 then index 1 and passed in the same order
                // as ArtLocation's latitude and longitude. The 160000 cutoff and the divisors
                // below treat the result as metres, so anything farther than 160 km (about 99.4
                // miles) shows no distance.
                double mDistance = this.ArtLocation.GetDistanceTo(new GeoC(Iso.UserLocation[0], Iso.UserLocation[1]));
                if (mDistance > 160000) { return string.Empty; }
                else
                {
                    // Converts with 1609.34 metres per mile or 1000 metres per km.
                    mDistance = mDistance / (Iso.IsMiles ? 1609.34 : 1000);

                    // Rounding to one decimal happens before the under-10 test. So 9.96 becomes
                    // 10.0 and shows as "10", not "10.0". For example, 23456 m in miles is 14.57,
                    // which rounds to 14.6 and then to 15, giving " (15 miles)". 5432 m in km
                    // gives " (5.4 km)".
                    mDistance = Math.Round(mDistance, 1);
                    string mRetVal;
                    if (mDistance < 10) { mRetVal = Math.Round(mDistance, 1).ToString("0.0"); }
                    else { mRetVal = Math.Round(mDistance).ToString(); }
                    return " (" + mRetVal + (Iso.IsMiles ? " miles" : " km") + ")";
                }
            }
        }
    }
}
