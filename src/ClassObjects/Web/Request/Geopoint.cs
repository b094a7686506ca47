/*
 * Holds a latitude and longitude pair as decimals. It parses a point from a "lat,lon" string,
 * formats it back to one, and compares points by value.
 */
using System;
using System.ServiceModel;
using LordeVan.Utilities.General.ClassObjects.Base;

namespace LordeVan.Utilities.General.ClassObjects.Web.Request
{
    public class Geopoint
    {

        public decimal latitude { get; set; }
        public decimal longitude { get; set; }

        /// <summary>
        /// Uses the first two comma-separated parts and ignores any extra ones; a null string,
        /// fewer than two parts or a part that is not a number throws.
        /// </summary>
        public static Geopoint getGeopointFromPoints(string commaSeparatedPoints)
        {
            Geopoint p = new Geopoint();
            String[] s = commaSeparatedPoints.Split(',');

            // Example: "43.65,-79.38" gives latitude 43.65 and longitude -79.38; Convert.ToDecimal
            // parses with the current culture.
            p.latitude = Convert.ToDecimal(s[0]);
            p.longitude = Convert.ToDecimal(s[1]);

            return p;
        }

        public override string ToString()
        {
            return String.Format("{0},{1}", latitude, longitude);
        }

        /// <summary>
        /// Equal points also hash alike, through GetHashCode below.
        /// </summary>
        public override bool Equals(Object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }

            Geopoint p = (Geopoint)obj;
            return (latitude == p.latitude) && (longitude == p.longitude);
        }

        public override int GetHashCode()
        {
            // XOR of the two hashes, so equal points hash alike as Equals requires; a point with
            // its coordinates swapped gets the same hash.
            return latitude.GetHashCode() ^ longitude.GetHashCode();
        }

    }
}
