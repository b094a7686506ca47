/*
 * Defines ReportImage, pairing a string image with an int number, and ReportImages, a plain list
 * of them, both in the empty data contract namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General
{
    [CollectionDataContract(Namespace = "")]
    [Serializable]
        public class ReportImages : List<ReportImage> { }

   [DataContract(Namespace = "")]
    [Serializable]
    public class ReportImage : SyradexBase
    {
        [DataMember]
        public string image { get; set; }

        [DataMember]
        public int number { get; set; }
    }


}
