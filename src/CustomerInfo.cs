using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;
using System.Runtime.Serialization;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Only XmlRoot is set, so this list keeps the default data contract name and namespace.
    /// </summary>
    [XmlRoot(ElementName = "Customers")]
    public class Customers : List<Customer>
    {   
    };

    /// <summary>
    /// Arrays and dictionaries are not set in the constructor and stay null until assigned or read
    /// in.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Customer : SyradexBase
    {
        [DataMember]
        public string CustomerName { get; set; }
        [DataMember]
        public int CustomerID { get; set; }
        [DataMember]
        public FieldSpecification[] FieldSpecifications { get; set; }
        [DataMember]
        public StoredFieldReference[] ValidReferences { get; set; }
        [DataMember]
        public bool ValidateReferences { get; set; }
        [DataMember]
        public StoredFieldReference[] BillingGroups { get; set; }
        [DataMember]
        public bool ValidateBillingGroup { get; set; }
        [DataMember]
        public string[] DisallowedParcelTypes { get; set; }
        /// <summary>
        /// Holds caption text by key, with one value per key.
        /// </summary>
        [DataMember]
        public IDictionary<string, string> captions { get; set; }
        /// <summary>
        /// Holds a true or false per key for whether that field must be filled in.
        /// </summary>
        [DataMember]
        public IDictionary<string, bool> fieldRequiredSettings { get; set; }

        /// <summary>
        /// Both validation switches start off, so the reference and billing group lists are not
        /// checked unless a caller enables them.
        /// </summary>
        public Customer()
        {
            CustomerName = string.Empty;
            CustomerID = 0;
            ValidateBillingGroup = false;
            ValidateReferences = false;
        }
    }

    /// <summary>
    /// Marked Serializable as well as CollectionDataContract, so it can be used by binary
    /// serialization too.
    /// </summary>
    [Serializable]
    [CollectionDataContract(Namespace = "")]
    [XmlRoot("CustomShippingLabels")]
    public class CustomShippingLabels : List<ShippingLabelRow>
    {
    };

    [DataContract(Namespace = "")]
    public class ShippingLabelRow : SyradexBase
    {
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public int ProcedureID { get; set; }
        [DataMember]
        public bool IsLocal { get; set; }
        [DataMember]
        public int ReportID { get; set; }
    }

    [DataContract(Namespace = "")]
    public class FieldSpecification : SyradexBase
    {
        /// <summary>
        /// Field name of the corresponding field as found in Order_Data
        /// </summary>
        /// <value>The name.</value>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Does the field require data for successful order entry?
        /// Additional validation will be required at run time.
        /// </summary>
        /// <value><c>true</c> if required; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool required { get; set; }
        /// <summary>
        /// What is the minimum length of the field data?
        /// </summary>
        /// <value>The min.</value>
        [DataMember]
        public int min { get; set; }
        /// <summary>
        /// What is the max length of the field data?
        /// -1: no maximum specified
        /// </summary>
        /// <value>The max.</value>
        [DataMember]
        public int max { get; set; }
        /// <summary>
        /// Default value that should get put into the field each time the page loads.
        /// </summary>
        /// <value>The default entry.</value>
        [DataMember]
        public string defaultEntry { get; set; }
        /// <summary>
        /// Overrides the Label defined globally.
        /// </summary>
        /// <value>The override label.</value>
        [DataMember]
        public string overrideLabel { get; set; }

        /// <summary>
        /// The parameterless form starts with a minimum length of 1, while the other constructor
        /// defaults to 0; both use -1 for no maximum.
        /// </summary>
        public FieldSpecification()
        {
            Name = "";
            required = false;
            // With min 1 and max -1, a field needs at least one character and has no upper limit.
            min = 1;
            max = -1;
            defaultEntry = "";
            overrideLabel = "";
        }

        /// <summary>
        /// The parameter names match the properties, so this. is needed to assign them; required is
        /// not a parameter and stays false.
        /// </summary>
        public FieldSpecification(string Name, int min = 0, int max = -1, string defaultEntry = "", string overrideLabel = "")
        {
            this.Name = Name;
            this.min = min;
            this.max = max;
            this.defaultEntry = defaultEntry;
            this.overrideLabel = overrideLabel;
        }
    }
}
