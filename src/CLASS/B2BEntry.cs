/*
 * Models a nested GST return in JSON form through Newtonsoft.Json. A B2BEntry holds gstin, fp and
 * a list of CTINGroup. Each CTINGroup gathers one ctin's Invoice list, and each Invoice lists Item
 * entries. ItemDetails holds an item's decimal taxable value, rate and tax amounts. Property names
 * are lowercase and carry no JsonProperty attributes, so each name is written as its JSON key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace POS.CLASS
{
    public class B2BEntry
    {
        public string gstin { get; set; }
        public string fp { get; set; }   // format: MMYYYY

        public List<CTINGroup> b2b { get; set; }
    }

    public class CTINGroup
    {
        public string ctin { get; set; }
        public List<Invoice> inv { get; set; }
    }

    public class Invoice
    {
        public string inum { get; set; }
        public string idt { get; set; }
        /// <summary>
        /// val and the ItemDetails amounts have no converter, so Newtonsoft writes them with its
        /// default decimal formatting; only rt goes through Decimal2Converter.
        /// </summary>
        public decimal val { get; set; }
        public string pos { get; set; }
        public string rchrg { get; set; }
        public string inv_typ { get; set; }
        public List<Item> itms { get; set; }
    }

    public class Item
    {
        public int num { get; set; }
        public ItemDetails itm_det { get; set; }
    }

    public class ItemDetails
    {
        public decimal txval { get; set; }
        /// <summary>
        /// A decimal like the rate in FlatInvoiceRow, so fractional rates such as 0.25 are kept;
        /// whole rates are written without decimal places.
        /// </summary>
        [JsonConverter(typeof(Decimal2Converter))]
        public decimal rt { get; set; }
        public decimal iamt { get; set; }
        public decimal camt { get; set; }
        public decimal samt { get; set; }
        public decimal csamt { get; set; }
    }
}
