/*
 * Defines the shapes used to write a GSTR-1 HSN summary as JSON with Newtonsoft.Json and to read
 * HSN rows from CSV with CsvHelper. HSNTypeEntry carries both sets of attributes: CsvHelper reads
 * qty and rt through IntTruncateConverter, and Newtonsoft writes every amount through
 * Decimal2Converter. GSTR1HSNReport holds these rows in separate b2b and b2c lists. Gstr1Hsn and
 * HsnData carry a single numbered list of HsnEntryWithNum instead.
 */
using System;
using System.Collections.Generic;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;
using CsvHelper.Expressions;
using CsvHelper.TypeConversion;
using Newtonsoft.Json;

namespace POS.CLASS
{  
    /// <summary>
    /// Writes a decimal as a bare JSON number that is cut, not rounded, to two places, with no
    /// trailing zeros.
    /// </summary>
    public class Decimal2Converter : JsonConverter<decimal>
    {
        public override void WriteJson(JsonWriter writer, decimal value, JsonSerializer serializer)
        {
            // Scaling by 100 before Truncate drops digits past the second place toward zero:
            // 12.345 gives 1234.5, then 1234, then 12.34, and -12.345 gives -12.34.
            var truncated = Math.Truncate(value * 100) / 100; // truncate to 2 decimal places

            // A whole value such as 15.00 is written through an int cast as 15, with no decimal
            // point.
            if (truncated == Math.Floor(truncated))
            {
                // Ends with .00
                writer.WriteRawValue(((int)truncated).ToString()); // no decimal points
            }
            else
            {
                // The "0.##" format drops trailing zeros, so 12.30 is written as 12.3.
                // WriteRawValue emits the text unquoted, so it stays a JSON number.
                writer.WriteRawValue(truncated.ToString("0.##"));
            }

        }

        /// <summary>
        /// Reading takes the token's value as it is, and a null token gives 0 through
        /// Convert.ToDecimal.
        /// </summary>
        public override decimal ReadJson(JsonReader reader, Type objectType, decimal existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // For reading, just convert to decimal
            return Convert.ToDecimal(reader.Value);
        }

        public override bool CanRead => true;
    }

    public class HsnData
    {
        public List<HsnEntryWithNum> data { get; set; }
    }

    // GST HSN Entry with Sr No
    public class HsnEntryWithNum : HSNEntry
    {
        public int num { get; set; }  // Running serial number
    }
    public class Gstr1Hsn
    {
        public string gstin { get; set; }
        public string fp { get; set; }
        public HsnData hsn { get; set; }
    }

    public  class HSNTypeEntry
    {
        public int num { get; set; }
        /// <summary>
        /// Newtonsoft leaves this property out of the JSON, so it can sit on the object without
        /// being sent.
        /// </summary>
        [JsonIgnore]
        public string hsn_type { get; set; }
        public string hsn_sc { get; set; }

        [JsonConverter(typeof(Decimal2Converter))]
        public decimal txval { get; set; }

        [JsonConverter(typeof(Decimal2Converter))]
        public decimal iamt { get; set; }

        [JsonConverter(typeof(Decimal2Converter))]
        public decimal camt { get; set; }

        [JsonConverter(typeof(Decimal2Converter))]
        public decimal samt { get; set; }

        [JsonConverter(typeof(Decimal2Converter))]
        public decimal csamt { get; set; }

        public string desc { get; set; }   // HSN description
        public string user_desc { get; set; } // Optional
        public string uqc { get; set; }
        // CSV → INT (truncate decimals)
        [TypeConverter(typeof(IntTruncateConverter))]
        public int qty { get; set; }

        [TypeConverter(typeof(IntTruncateConverter))]
        public int rt { get; set; }


    }
    public class IntTruncateConverter : DefaultTypeConverter
    {
        /// <summary>
        /// Parses the CSV cell as a decimal and casts it to int, which drops the fraction toward
        /// zero: "7.9" gives 7 and "-2.5" gives -2. Empty or non-numeric text gives 0 instead of a
        /// read error.
        /// </summary>
        public override object ConvertFromString(
            string text,
            IReaderRow row,
            MemberMapData memberMapData)
        {
            // Empty or unparsable → 0
            if (decimal.TryParse(text, out decimal val))
            {
                return (int)val;   // truncate
            }
            return 0;
        }
    }
    public class Hsnsum
    {
        /// <summary>
        /// Both lists start empty, so a report with no rows of a kind serializes an empty list
        /// rather than null.
        /// </summary>
        public List<HSNTypeEntry> hsn_b2b { get; set; } = new List<HSNTypeEntry>();
        public List<HSNTypeEntry> hsn_b2c { get; set; } = new List<HSNTypeEntry>();
    }
    public class GSTR1HSNReport
    {
        public string gstin { get; set; }
        public string fp { get; set; }

        public Hsnsum hsn { get; set; } = new Hsnsum();
    }

}
