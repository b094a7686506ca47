using System;
using System.ServiceModel;

namespace LordeVan.Utilities.General.ClassObjects.Web.Response
{
    /// <summary>
    /// Address in split form with an optional geocode; it is the result type of
    /// UnvalidatedAddress.toValidatedAddress.
    /// </summary>
    public class ValidatedAddress
    {

        /// <summary>
        /// First line of delivery address
        /// </summary>
        public String streetAddress1 { get; set; }

        /// <summary>
        /// Second line of delivery address
        /// </summary>
        public String streetAddress2 { get; set; }

        /// <summary>
        /// City of delivery address
        /// </summary>
        public String city { get; set; }

        /// <summary>
        /// State/Province code of delivery address
        /// </summary>
        public String province { get; set; }

        /// <summary>
        /// Postal Code of delivery address
        /// </summary>
        public String postalCode { get; set; }

        /// <summary>
        /// Country code of delivery address, Note: ISO 3166-2 naming convention should be used
        /// </summary>
        public String countryCode { get; set; }

        /// <summary>
        /// Geocode of address
        /// </summary>
        public Geocode geocode { get; set; }

        /// <summary>
        /// Nested coordinate record. It uses double, unlike Geopoint, which uses decimal.
        /// </summary>
        public class Geocode
        {
            /// <summary>
            /// Latitude
            /// </summary>
            public double latitude { get; set; }

            /// <summary>
            /// Longitude
            /// </summary>
            public double longitude { get; set; }

            /// <summary>
            /// Status of geocode. Possible values include NOT_GEOCODED, SYSTEM_GEOCODED and USER_GEOCODED
            /// </summary>
            public Geocode.GeocodeStatus status { get; set; }

            /// <summary>
            /// The order fixes the numeric values: NOT_GEOCODED is 0 and is also the default of a
            /// new Geocode.
            /// </summary>
            public enum GeocodeStatus { NOT_GEOCODED, SYSTEM_GEOCODED, USER_GEOCODED };
        }

        public ValidatedAddress()
        {
        }

        /// <summary>
        /// Leaves geocode null. Callers must null-check it before reading coordinates.
        /// </summary>
        public ValidatedAddress(String addr1, String addr2, String city, String province, String postalCode, String countryCode)
            : this(addr1, addr2, city, province, postalCode, countryCode, null)
        {
        }

        /// <summary>
        /// Assigns every field as given with no validation, so null and empty values pass through
        /// unchanged.
        /// </summary>
        public ValidatedAddress(String addr1, String addr2, String city, String province, String postalCode, String countryCode,
            ValidatedAddress.Geocode geocode)
        {
            this.streetAddress1 = addr1;
            this.streetAddress2 = addr2;
            this.city = city;
            this.province = province;
            this.postalCode = postalCode;
            this.countryCode = countryCode;
            this.geocode = geocode;
        }
    }
}
