/*
 * Converts meters to miles by dividing by the number of meters in one mile.
 */
namespace LordeVan.Utilities.General
{
    public static class ConversionUtility
    {
        /// <summary>
        /// 1 METER = 0.000621371192237 MILES
        /// </summary>
        public static decimal converMetersToMiles(decimal meters)
        {
            // Example: 1609.344 / 1609.344 = 1 mile.
            return meters / METERS_TO_MILES_CONVERSION_FACTOR;
        }

        /// <summary>
        /// Meters per mile, used as a divisor: 3218.688 meters gives 2 miles.
        /// </summary>
        public const decimal METERS_TO_MILES_CONVERSION_FACTOR = 1609.344M;
    }
}
