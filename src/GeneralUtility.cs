using System;
using System.Collections.Generic;

namespace LordeVan.Utilities.General
{
    /// <summary>
    /// Class that performs general object manipulation.
    /// </summary>
    public class GeneralUtility
    {        
        /// <summary>
        /// Creates a deep copy of an object.
        /// </summary>
        /// <typeparam name="T"> Type of object to copy. </typeparam>
        /// <param name="objectToCopy">Object to copy.</param>
        /// <returns></returns>
        public static T DeepCopy<T>(T objectToCopy)
        {
            // The copy is only as deep as the XML round trip. Members that SerializationUtility
            // does not write are not carried over.
            string strObject = SerializationUtility.SerializeToXml<T>(objectToCopy);
            return SerializationUtility.DeserializeFromXml<T>(strObject);            
        }

        #region Parsers

        /// <summary>
        /// Parses a string into a boolean value.
        /// </summary>
        /// <param name="value">String value to parse.</param>
        /// <returns>true or false.</returns>
        public static bool ParseStringToBool(string value)
        {
            // This overload never throws for bad input and returns false when the text is not
            // recognised.
            return ParseStringToBool(value, false, false);
        }

        /// <summary>
        /// Parses a string into a boolean value.
        /// </summary>
        /// <param name="value">String value to parse.</param>
        /// <param name="blnThrowErrors">True if to allow exceptions to be thrown.</param>
        /// <returns>true or false.</returns>
        public static bool ParseStringToBool(string value, bool blnThrowErrors)
        {
            return ParseStringToBool(value, blnThrowErrors, false);
        }
        
        /// <summary>
        /// Parses a string into a boolean value.
        /// </summary>
        /// <param name="value">String value to parse.</param>
        /// <param name="blnThrowErrors">True if to allow exceptions to be thrown.</param>
        /// <param name="bDefaultValue">Value to return if value is not valid.</param>
        /// <returns>True or false.</returns>
        public static bool ParseStringToBool(string value, bool blnThrowErrors, bool bDefaultValue)
        {
            /*Return value, assume error and return defaultvalue, override otherwise later*/
            bool returnValue = bDefaultValue;
            try
            {
                // Null or empty input throws inside the try block. The catch turns that into the
                // default value unless blnThrowErrors is set.
                if (string.IsNullOrEmpty(value))
                    throw new Exception("ParseStringToBool, Input parameter 'value' was null or empty.");
                value = value.Trim().ToLower();

                // Matching is exact after trimming and lower-casing. For example, " YES " gives
                // true and "2" matches neither list.
                List<string> listTrue = new List<string>() { "true", "t", "1", "yes", "y", "on" };
                List<string> listFalse = new List<string>() { "false", "f", "0", "no", "n", "off" };
                // Text that matches neither list returns bDefaultValue without throwing, even when
                // blnThrowErrors is set.
                if (listTrue.Exists(element => element == value) || listFalse.Exists(element => element == value))                
                {

                    // Reached only for a known word, so the result is true for a word in listTrue
                    // and false for a word in listFalse.
                    returnValue = listTrue.Exists(element => element == value) || !listFalse.Exists(element => element == value);
                }
            }
            catch
            {
                if (blnThrowErrors)
                    throw;
            }
            return returnValue;
        }

        #endregion


        #region Number Utilities

        /// <summary>
        /// Indicates whether a string is an int.
        /// </summary>
        /// <param name="stringToTest"></param>
        /// <returns> Returns true if a number, otherwise false. </returns>
        public static bool IsNumeric(String stringToTest)
        {
            int result;
            // This accepts only values in the Int32 range. For example, "3.5" and "99999999999"
            // return false, while " -12 " returns true.
            return int.TryParse(stringToTest, out result);
        }             
        #endregion

        #region SQL Specific Methods
        
        /// <summary>
        /// Sanitizes a passed in string value <paramref name="value"/> for use by
        /// SQL such as sql SELECT statements.
        /// </summary>
        /// <param name="value">Value which needs to be formatted for SQL.</param>
        /// <returns>A formatted string.</returns>
        /// <remarks>
        /// The default data protection is very simple.  For greater 
        /// security at the expense of performance consider additionally using
        /// a parameterized query.        
        /// </remarks>
        public static string SanitizeForSQL(string value)
        {
            string strSanitized = string.Empty;
            
            try
            {
                // Null or empty input returns string.Empty, never null.
                if (!string.IsNullOrEmpty(value))
                {

                    Dictionary<string, string> dictReplaceSet = new Dictionary<string, string>();
                    dictReplaceSet.Add("'", "''");

                    foreach (KeyValuePair<string, string> keyValue in dictReplaceSet)
                    {
                        // Each single quote is doubled. For example, O'Brien becomes O''Brien. No
                        // other character is changed.
                        value = value.Replace(keyValue.Key, keyValue.Value);
                    }
                    strSanitized = value;
                }
            }
            catch (Exception)
            {                
                throw;
            }

            return strSanitized;
        }        


        #endregion
    }
}
