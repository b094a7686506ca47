/*
 * Defines a serializable address record and a list type for it, to be written by
 * DataContractSerializer or XmlSerializer and exposed to COM. A new Address never holds null text:
 * the constructor fills every string member with an empty string and sets modifiable to true. It
 * leaves country at zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Serialized as a bare collection of Address entries in the empty namespace; XmlSerializer
    /// names the root element Addresses.
    /// </summary>
    [CollectionDataContract(Namespace = "")]
	[XmlRoot(ElementName = "Addresses")]
	public class Addresses : List<Address>
	{
		public Addresses() { }
	}

	/// <summary>
	/// AutoDual generates a COM class interface from the public members in their order, and the
	/// fixed Guid keeps the COM class identity the same from build to build; adding, removing or
	/// reordering public members changes what COM clients bind to.
	/// </summary>
	[DataContract(Namespace="")]
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true), Guid("D4885CDF-0821-41BD-8CE0-B60B33500744")]
	public class Address : SyradexBase
    {
        # region public data members

		[DataMember]
		public int pointID { get; set; }
		[DataMember]
		public string name { get; set; }
		[DataMember]
		public string address1 { get; set; }
        [DataMember]
        public string address2 { get; set; }
        [DataMember]
        public string city { get; set; }
        [DataMember]
        public string state { get; set; }
        [DataMember]
        public string zip { get; set; }
        [DataMember]
        public string plus4 { get; set; }
        [DataMember]
        public int validated { get; set; }
        /// <summary>
        /// userID and nonUsAddress are IsRequired, so DataContractSerializer throws when reading
        /// XML that lacks either element.
        /// </summary>
        [DataMember(IsRequired=true)]
        public string userID { get; set; }
        [DataMember]
        public string originComments { get; set; }
        [DataMember]
        public string destComments { get; set; }
        [DataMember]
        public decimal lat { get; set; }
        [DataMember]
        public decimal lon { get; set; }
        [DataMember]
        public string phone { get; set; }
        [DataMember]
        public string addressBookGroup { get; set; }
        [DataMember(IsRequired=true)]
        public int nonUsAddress { get; set; }
        [DataMember]
        public bool modifiable { get; set; }
        [DataMember]
        public string barcode { get; set; }
        [DataMember]
        public byte country { get; set; }

        #endregion

        #region ctor

        /// <summary>
        /// DataContractSerializer does not run this constructor when reading, so members missing
        /// from the input stay null, 0 or false (modifiable included) instead of taking these
        /// defaults; XmlSerializer does run it.
        /// </summary>
        public Address()
        {
            pointID = 0;
            name = String.Empty;
            address1 = String.Empty;
            address2 = String.Empty;
            city = String.Empty;
            state = String.Empty;
            zip = String.Empty;
            plus4 = String.Empty;
            validated = 0;
            userID = String.Empty;
            originComments = String.Empty;
            destComments = String.Empty;
            lat = 0.00M;
            lon = 0.00M;
            phone = String.Empty;
            addressBookGroup = String.Empty;
            nonUsAddress = 0;
            modifiable = true;
            barcode = String.Empty;
        }
        #endregion
    }
}
