/*
 * Data contract for a route stop: its own scalar fields for billing, settlement, timing, location
 * and user data, plus three nested members holding its parcels, address and status entries. Every
 * member is required, so DataContractSerializer throws on input that lacks any of them, but
 * nullable members and strings may be sent as nil. The nested members are backed by fields
 * initialised to empty instances, so code that constructs a RouteStop can add to them without null
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.ServiceModel;

namespace LordeVan.Utilities.General.Simplified
{
    [CollectionDataContract(Namespace = "Simplified")]
    [XmlRoot(ElementName = "RouteStops")]
    public class RouteStops : List<RouteStop>
    {
        public RouteStops()
            : base()
        {

        }
    }

    [DataContract(Namespace = "Simplified")]
    public class RouteStop : SyradexBase
    {
        /// <summary>
        /// With no Order set, members serialize in ordinal name order after any base-type members,
        /// not in declaration order. For example, billingGroup, billingStatus, bol and bookedAmount
        /// are written in that sequence, and incoming XML must match it.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        /// <summary>
        /// The setter accepts null, replacing the initialised list, and any later read of parcels
        /// then returns null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public RouteParcels parcels { get { return _parcels; } set { _parcels = value; } }

        /// <summary>
        /// Like parcels, the setter stores whatever it is given, including null, over the field's
        /// initial instance.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Address address { get { return _address; } set { _address = value; } }

        /// <summary>
        /// The element type is RouteStatusCodes, a CollectionDataContract, so its items are
        /// written as a list.
        /// </summary>
        [DataMember(IsRequired = true)]
        public RouteStatusCodes statusCodes { get { return _statusCodes; } set { _statusCodes = value; } }

        /// <summary>
        /// contractStopId and the other nullable members tell "no value" apart from zero; a null is
        /// written as a nil element rather than omitted.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? contractStopId { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? stampId { get; set; }

        /// <summary>
        /// Non-nullable DateTime members such as postDate cannot be nil; if never set, they are
        /// sent as DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime postDate { get; set; }

        [DataMember(IsRequired = true)]
        public int billingStatus { get; set; }

        [DataMember(IsRequired = true)]
        public int settlementStatus { get; set; }

        [DataMember(IsRequired = true)]
        public string billingGroup { get; set; }

        [DataMember(IsRequired = true)]
        public string routeId { get; set; }

        [DataMember(IsRequired = true)]
        public int? sequence { get; set; }

        /// <summary>
        /// overrideCommission and isActive are plain bools, so an unset value is written as false.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool overrideCommission { get; set; }

        [DataMember(IsRequired = true)]
        public int? pieces { get; set; }

        [DataMember(IsRequired = true)]
        public int? weight { get; set; }

        [DataMember(IsRequired = true)]
        public string reference1 { get; set; }

        [DataMember(IsRequired = true)]
        public string reference2 { get; set; }

        [DataMember(IsRequired = true)]
        public double? rate { get; set; }

        [DataMember(IsRequired = true)]
        public double? settlement { get; set; }

        [DataMember(IsRequired = true)]
        public int? driverId { get; set; }

        [DataMember(IsRequired = true)]
        public int? invoiceBatch { get; set; }

        [DataMember(IsRequired = true)]
        public double? invoiceNumber { get; set; }

        [DataMember(IsRequired = true)]
        public int? stopType{ get; set; }

        [DataMember(IsRequired = true)]
        public int? validated { get; set; }

        [DataMember(IsRequired = true)]
        public double? piecesCharge { get; set; }

        [DataMember(IsRequired = true)]
        public double? weightCharge { get; set; }

        /// <summary>
        /// custID is a plain int, so unlike driverId and contractId it cannot be sent as null; an
        /// unset value is 0.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int custID { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime completedTime { get; set; }

        [DataMember(IsRequired = true)]
        public string pod { get; set; }

        [DataMember(IsRequired = true)]
        public double? miscQty1 { get; set; }

        [DataMember(IsRequired = true)]
        public double? miscQty2 { get; set; }

        [DataMember(IsRequired = true)]
        public int? miscItem1 { get; set; }

        [DataMember(IsRequired = true)]
        public int? miscItem2 { get; set; }

        [DataMember(IsRequired = true)]
        public double? miscCharge1 { get; set; }

        [DataMember(IsRequired = true)]
        public double? miscCharge2 { get; set; }

        [DataMember(IsRequired = true)]
        public int? contractId { get; set; }

        [DataMember(IsRequired = true)]
        public string stopNotes { get; set; }

        [DataMember(IsRequired = true)]
        public int? stopClass { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public int? overrideDetail { get; set; }

        [DataMember(IsRequired = true)]
        public string currentLongRemarks { get; set; }

        [DataMember(IsRequired = true)]
        public string currentShorRemarks { get; set; }

        [DataMember(IsRequired = true)]
        public int? routeSurchargeItem { get; set; }

        [DataMember(IsRequired = true)]
        public double? routeSurchargePrice { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime stoptimePreferredOverride { get; set; }

        /// <summary>
        /// lat and lon are separate nullables, so one may hold a value while the other is nil, and
        /// nothing here checks their ranges.
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? lat { get; set; }

        [DataMember(IsRequired = true)]
        public double? lon { get; set; }

        [DataMember(IsRequired = true)]
        public int? completionType { get; set; }

        [DataMember(IsRequired = true)]
        public bool isActive { get; set; }

        [DataMember(IsRequired = true)]
        public int? importPkid { get; set; }

        [DataMember(IsRequired = true)]
        public string userfield1 { get; set; }

        [DataMember(IsRequired = true)]
        public string userfield2 { get; set; }

        [DataMember(IsRequired = true)]
        public string userfield3 { get; set; }

        [DataMember(IsRequired = true)]
        public string userfield4 { get; set; }

        [DataMember(IsRequired = true)]
        public string userfield5 { get; set; }

        [DataMember(IsRequired = true)]
        public string userfield6 { get; set; }

        /// <summary>
        /// stopTimeMin and stopTimeMax are set separately and are not checked against each other.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime stopTimeMin { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime stopTimeMax { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime eta { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime arrivalTime { get; set; }

        /// <summary>
        /// Because it begins with "x", xMobileSecondaryLookup sorts last in ordinal order, after
        /// weightCharge.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string xMobileSecondaryLookup { get; set; }

        [DataMember(IsRequired = true)]
        public string customerRouteId { get; set; }

        [DataMember(IsRequired = true)]
        public string customerStopId { get; set; }

        [DataMember(IsRequired = true)]
        public string customerAccountID { get; set; }

        [DataMember(IsRequired = true)]
        public int? parentStop { get; set; }

        [DataMember(IsRequired = true)]
        public int? overrideGlAccountId { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime originalPostDate { get; set; }

        [DataMember(IsRequired = true)]
        public double? bookedAmount { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime timestamp { get; set; }

        [DataMember(IsRequired = true)]
        public string ratechartOverrideLookup { get; set; }

        [DataMember(IsRequired = true)]
        public string bol { get; set; }

        [DataMember(IsRequired = true)]
        public string advancedFallbackLookup1 { get; set; }

        [DataMember(IsRequired = true)]
        public string advancedFallbackLookup2 { get; set; }

        [DataMember(IsRequired = true)]
        public int? remoteOpkid { get; set; }

        [DataMember(IsRequired = true)]
        public bool? immediateScanEvent { get; set; }

        [DataMember(IsRequired = true)]
        public string rateChartSecondaryLookup { get; set; }

        /// <summary>
        /// Field initialisers run only through the constructor. DataContractSerializer creates
        /// instances without running them, so after deserialization these fields hold exactly what
        /// the XML supplied, which is null if the element was nil.
        /// </summary>
        private RouteParcels _parcels = new RouteParcels();
        private Address _address = new Address();
        /// <summary>
        /// Each RouteStatusCode in this list is read with its own required-member rules, so a stop
        /// fails to deserialize if any status entry lacks one of its six elements.
        /// </summary>
        private RouteStatusCodes _statusCodes = new RouteStatusCodes();
    }
}
