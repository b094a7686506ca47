using System;
using System.ServiceModel;
using LordeVan.Utilities.General.ClassObjects.Web.Response;

namespace LordeVan.Utilities.General.ClassObjects.Web.Request
{
    /// <summary>
    /// Address as received from a caller, either in split fields or as one free-text
    /// completeAddress.
    /// </summary>
    public class UnvalidatedAddress
    {

        /// <summary>
        /// First line of delivery address
        /// </summary>
        public string streetAddress1 { get; set; }

        /// <summary>
        /// Second line of delivery address
        /// </summary>
        public string streetAddress2 { get; set; }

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
        /// Complete Address that does not sepearte fields lke address1, address2, city, province
        /// </summary>
        public string completeAddress { get; set; }

        /// <summary>
        /// Copies the split fields only; completeAddress is dropped and geocode stays null, so an
        /// address sent only as free text comes back with every field empty.
        /// </summary>
        public ValidatedAddress toValidatedAddress()
        {
            return new ValidatedAddress(streetAddress1, streetAddress2, city, province, postalCode, countryCode);
        }

    }
}
