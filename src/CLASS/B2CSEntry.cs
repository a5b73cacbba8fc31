using System.Collections.Generic;
using Newtonsoft.Json;

namespace POS.CLASS
{
    /// <summary>
    /// The property names are written as the JSON keys, so they must keep their exact spelling and
    /// case.
    /// </summary>
    public class B2CSEntry
    {
        public string gstin { get; set; }
        public string fp { get; set; }   // Format: "MMYYYY"

        public List<B2CSItemDetails> b2cs { get; set; }
    }

    public class B2CSItemDetails
    {
        public string typ { get; set; }      // "OE" or "E"
        public string sply_ty { get; set; }  // "intra" or "inter"
        /// <summary>
        /// A decimal, so fractional rates such as 0.25 or 1.5 fit; whole rates are written without
        /// decimal places.
        /// </summary>
        [JsonConverter(typeof(Decimal2Converter))]
        public decimal rt { get; set; }      // 0, 0.25, 5, 12, 18, 28
        public string pos { get; set; }      // 2-digit state code
        public decimal txval { get; set; }   // Taxable value
        public decimal camt { get; set; }    // CGST
        public decimal samt { get; set; }    // SGST
        public decimal csamt { get; set; }   // Cess
    }
}
