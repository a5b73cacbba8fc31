using Newtonsoft.Json;

namespace POS.CLASS
{
    public class HSNEntry
    {
        public string hsn_sc { get; set; }    // HSN Code
        public decimal txval { get; set; }    // Taxable Value
        public decimal iamt { get; set; }     // IGST
        public decimal camt { get; set; }     // CGST
        public decimal samt { get; set; }     // SGST
        public decimal csamt { get; set; }    // Cess

        public string desc { get; set; }      // Description
        public string uqc { get; set; }       // Unit Quantity Code
        public decimal qty { get; set; }      // Quantity
        public decimal rt { get; set; }       // Tax rate
    }
    public class HsnEntryFormatted
    {
        /// <summary>
        /// This is set separately for each entry and has no counterpart in HSNEntry.
        /// </summary>
        public int num { get; set; }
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

        public string desc { get; set; }
        public string uqc { get; set; }

        /// <summary>
        /// Decimals like HSNEntry.qty and rt, so a fractional quantity or rate is kept; whole
        /// values are written without decimal places.
        /// </summary>
        [JsonConverter(typeof(Decimal2Converter))]
        public decimal qty { get; set; }

        [JsonConverter(typeof(Decimal2Converter))]
        public decimal rt { get; set; }
    }

}
