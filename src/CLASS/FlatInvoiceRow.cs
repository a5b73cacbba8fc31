/*
 * Holds one row per invoice item, with the header, invoice and item fields of B2BEntry, CTINGroup,
 * Invoice and ItemDetails side by side. Item.num appears as item_num, and rt here carries no
 * converter.
 */
namespace POS.CLASS
{
    public class FlatInvoiceRow
    {
        // Header
        public string gstin { get; set; }
        public string fp { get; set; }

        // Invoice
        public string ctin { get; set; }
        public string inum { get; set; }
        public string idt { get; set; }
        public decimal val { get; set; }
        public string pos { get; set; }
        public string rchrg { get; set; }
        public string inv_typ { get; set; }

        // Item
        public int item_num { get; set; }
        public decimal txval { get; set; }
        public decimal rt { get; set; }
        public decimal iamt { get; set; }
        public decimal camt { get; set; }
        public decimal samt { get; set; }
        public decimal csamt { get; set; }
    }
}
