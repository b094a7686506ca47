/*
 * Declares the data contracts exchanged for drivers: account records, sign-in requests, per-driver
 * configuration, GPS position reports, open-entity details, and on-demand driver and item rows.
 * Each record class derives from SyradexBase, so its ToString, Equals and GetHashCode all go
 * through its JSON form, and any property change changes equality. The list classes only give
 * collections a data contract and an XmlSerializer root name. GPS reports nest as
 * DriverGPSLocation, then Location, then Coords and Battery; those four and OpenItemDetail are
 * also exposed to COM under fixed GUIDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using LordeVan.Utilities.General.ClassObjects;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Resources;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace LordeVan.Utilities.General
{
    #region DataContracts

    [DataContract(Namespace = "")]
    public class Driver : SyradexBase 
    {
        [DataMember]
        public int driverId { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public string comments { get; set; }

        [DataMember]
        public string hashedPassword { get; set; }

        [DataMember]
        public bool WebAccessAllowed { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a false value is left out of the serialized data and only
        /// true is written; a reader that finds no element leaves the property false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool AllowRemoteCheckin { get; set; } //These 2 need to be IsRequired=false Or they will break existing app couldn't replace everywhere.

        [DataMember(EmitDefaultValue = false)]
        public bool AllowRemoteCheckOut { get; set; }

        [DataMember]
        public string firstName { get; set; }

        [DataMember]
        public string lastName { get; set; }
    }

    [DataContract(Namespace = "")]
    public class DriverAuthenticationRequest : SyradexBase
    {

        /// <summary>
        /// Starts with driverId -1 and empty strings rather than the defaults 0 and null.
        /// </summary>
        public DriverAuthenticationRequest()
        {
            driverId = -1;
            password = String.Empty;
            deviceType = String.Empty;
            appVersion = String.Empty;   
            pushToken =String.Empty;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so a driverid that does not parse
        /// leaves driverId at 0, not -1. For example, "42" gives 42, while "abc" or null gives 0.
        /// The other strings are stored as given, nulls included.
        /// </summary>
        public DriverAuthenticationRequest(string driverid, string pass, string devicetype, string appversion , string pushtoken  )
        {
            int tmp;

            if(int.TryParse(driverid,out tmp))
                driverId = tmp;

            password = pass;
            deviceType = devicetype;
            appVersion = appversion;          
            pushToken = pushtoken;
        }

        [DataMember]
        public int driverId { get; set; }

        [DataMember]
        public string password { get; set; }

        [DataMember]
        public string deviceType { get; set; }

        [DataMember]
        public string appVersion { get; set; }

        [DataMember]
        public string pushToken { get; set; }
    }

    [DataContract(Namespace = "")]
    public class DriverConfigSettings : SyradexBase
    {
        /// <summary>
        /// DataContractSerializer throws SerializationException when this element is missing, while
        /// the other settings fall back to their defaults.
        /// </summary>
        [DataMember(IsRequired=true)]
        public int driverID { get; set; }

        [DataMember]
        public int fontSize { get; set; }

        [DataMember]
        public bool gesturesEnabled { get; set; } 

        /// <summary>
        /// Nullable, so an omitted value stays null instead of reading as 0.
        /// </summary>
        [DataMember]
        public int? minSyncFrequency { get; set; }

        [DataMember]
        public bool enableHIDScanning { get; set; }

        [DataMember]
        public string scanningPrefix { get; set; }

        [DataMember]
        public string scanningSuffix { get; set; }

        [DataMember]
        public string createdBy { get; set; }

        [DataMember]
        public string updatedBy { get; set; }

        [DataMember]
        public DateTime? createdWhen { get; set; }
        
        [DataMember]
        public DateTime? updatedWhen { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes this list under the root DriverPositionHistory.
    /// </summary>
    [XmlRoot(ElementName="DriverPositionHistory")]
    [CollectionDataContract(Namespace = "")]
    public class DriverPositionHistory : List<DriverGPSLocation>
    {
    }




    /// <summary>
    /// Class to contain a single GPS Position report from a driver returned via Driver GPS Tracking
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), DataContract(Namespace = ""), System.Runtime.InteropServices.Guid("4CAD365F-EE18-4085-A7E4-E93DBB7CF3ED"), System.Runtime.InteropServices.ComVisible(true)]
    public class DriverGPSLocation : SyradexBase
    {
        /// <summary>
        /// Builds an empty Location with Coords so location.coords can be filled straight away,
        /// while battery stays null. DataContractSerializer does not run this constructor when
        /// reading, so a deserialized report gets its Location only from the data.
        /// </summary>
        public DriverGPSLocation()
        {
            location = new Location();
            location.coords = new Coords();
        }


        [DataMember(IsRequired = true)]
        public int driverId { get; set; }

        [DataMember(IsRequired = false)]
        public int pkid { get; set; } // This will be carried from original ReceiveDriverGPSTracking request so that it can be logged back if needed.

        [DataMember(IsRequired = true)]
        public Location location { get; set; }
    }

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), DataContract(Namespace = ""), System.Runtime.InteropServices.Guid("7D522C99-CD33-4478-B361-005FFAA96C5C"), System.Runtime.InteropServices.ComVisible(true)]
    public class Location : SyradexBase
    {
        [DataMember(IsRequired = false)]
        public Battery battery { get; set; }

        /// <summary>
        /// Required, so a report without coords fails to deserialize, while battery, uuid and
        /// is_moving may be missing.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Coords coords { get; set; }

        [DataMember(IsRequired = false)]
        public bool is_moving { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime timestamp { get; set; }

        [DataMember(IsRequired = false)]
        public string uuid { get; set; }
    }
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), DataContract(Namespace = ""), System.Runtime.InteropServices.Guid("063E70EB-578C-4646-B879-E69A4F0123BA"), System.Runtime.InteropServices.ComVisible(true)]
    public class Coords : SyradexBase
    {
        /// <summary>
        /// Sets only the position; accuracy, altitude, heading and speed stay 0.
        /// </summary>
        public Coords(double lat, double lon)
        {
            latitude = lat;
            longitude = lon;
        }
        public Coords()
        {
            
        }
        [DataMember(IsRequired = false)]
        public int accuracy { get; set; }

        [DataMember(IsRequired = false)]
        public int altitude { get; set; }

        [DataMember(IsRequired = false)]
        public int altitudeAccuracy { get; set; }

        [DataMember(IsRequired = false)]
        public float heading { get; set; }

        /// <summary>
        /// Not required while longitude and speed are, so data missing latitude reads as 0, but
        /// data missing longitude or speed is rejected.
        /// </summary>
        [DataMember(IsRequired = false)]
        public double latitude { get; set; }

        [DataMember(IsRequired = true)]
        public double longitude { get; set; }

        [DataMember(IsRequired = true)]
        public float speed { get; set; }
    }

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual), DataContract(Namespace = ""), System.Runtime.InteropServices.Guid("7A253D6E-2244-41A4-8F23-4BCDD5F1CB9E"), System.Runtime.InteropServices.ComVisible(true)]
    public class Battery : SyradexBase
    {
        /// <summary>
        /// Held as an int, so the data must carry a number here rather than true or false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int is_charging { get; set; }

        [DataMember(IsRequired = false)]
        public int level { get; set; }    
    }



    [ClassInterface(ClassInterfaceType.AutoDual), DataContract(Namespace = ""), Guid("B35C0DA7-6CEE-4B4C-BC76-0B2D4EFF1DE5"), ComVisible(true)]
    public class OpenItemDetail : SyradexBase
    {
        [DataMember]
        public string userName { get; set; }
        [DataMember]
        public string machineName { get; set; }
        [DataMember]
        public string processId { get; set; }
        [DataMember]
        public DateTime timestamp { get; set; }
        [DataMember]
        public OpenItemEntityType entityType { get; set; }
        [DataMember]
        public double entityId { get; set; }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declaration order; the JSON behind
        /// ToString and Equals writes these numbers, so reordering members changes both.
        /// </summary>
        public enum OpenItemEntityType
        {
            Order,
            RouteStop,
            Customer
        }
    }
    

    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "OnDemandDrivers")]
    public class OnDemandDrivers : List<OnDemandDriver>
    { }

    /// <summary>
    /// Through IExtensibleDataObject, elements this contract does not know are kept in
    /// ExtensionData when reading and written back out on serialization, so they survive a read and
    /// re-write.
    /// </summary>
    [DataContract(Namespace = "")]
    public class OnDemandDriver : SyradexBase, IExtensibleDataObject 
    {
        [DataMember(IsRequired = true)]
        public int pkid { get; set; }

        [DataMember(IsRequired = true)]
        public decimal orderID { get; set; }

        /// <summary>
        /// IsRequired on a nullable member means the element must be present, though it may be nil
        /// to give null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? driverId { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? driverPercent { get; set; }

        [DataMember(IsRequired = true)]
        public string createdBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? createdWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? updatedWhen { get; set; }

        [DataMember(IsRequired = true)]
        public int? settlementNumber { get; set; }

        //// pay calculation stuff...

        [DataMember]
        public decimal payAmount { get; set; }

        /// <summary>
        /// Not a DataMember; the serializer fills and reads it through IExtensibleDataObject.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "OnDemandItems")]
    public class OnDemandItems : List<OnDemandItem>
    { }

    /// <summary>
    /// Follows the same required-element rules and extension-data round trip as OnDemandDriver.
    /// </summary>
    [DataContract(Namespace = "")]
    public class OnDemandItem : SyradexBase, IExtensibleDataObject
    {
        [DataMember(IsRequired = true)]
        public int orderItemId { get; set; }

        [DataMember(IsRequired = true)]
        public decimal orderId { get; set; }

        [DataMember(IsRequired = true)]
        public int? itemId { get; set; }

        [DataMember(IsRequired = true)]
        public int? quantity { get; set; }

        [DataMember(IsRequired = true)]
        public decimal? price { get; set; }

        [DataMember(IsRequired = true)]
        public string comment { get; set; }

        [DataMember(IsRequired = true)]
        public string createdBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? createdWhen { get; set; }

        [DataMember(IsRequired = true)]
        public string updatedBy { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime? updatedWhen { get; set; }

        //// pay calculation stuff...

        [DataMember]
        public int? overrideDriverId { get; set; }

        [DataMember]
        public decimal? rateAdjustment { get; set; }

        [DataMember]
        public string rateExplanation { get; set; }

        /// <summary>
        /// Nullable, so the data can leave the flag unset as null, separate from false.
        /// </summary>
        [DataMember]
        public bool? rateAdjustmentIsPercent { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes this list under the root OnDemandOrders.
    /// </summary>
    [CollectionDataContract(Namespace = "")]
    [XmlRoot(ElementName = "OnDemandOrders")]
    public class OnDemandOrders : List<OnDemandOrder>
    { }
    #endregion
}
