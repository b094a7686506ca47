/*
 * Appends non-empty data to a builder, with the separator placed before it only once the builder
 * is longer than minLength.
 */
using System;
using System.Linq;
using System.Text;

namespace LordeVan.Utilities.General
{
	public static class StringBuilderUtility
	{
		#region Public Methods

		public static void appendData(StringBuilder sb, String data, int minLength, String separator)
		{
			if (!String.IsNullOrEmpty(data))
			{
				// Example: with minLength 0 and separator ",", appending "a" and then "b" gives
				// "a,b".
				if (!String.IsNullOrEmpty(separator) && sb.Length > minLength)
				{ sb.Append(separator); }

				sb.Append(data);
			}
		}
		#endregion
	}
}
