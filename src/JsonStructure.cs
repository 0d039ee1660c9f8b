using static TallyZalroRen.DataAPIModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.VisualStyles;

namespace TallyZalroRen
{
    /// <summary>
    /// Builds import request bodies for vouchers as JSON strings by text interpolation; values are
    /// inserted without escaping, so a name containing a quote or backslash breaks the document.
    /// </summary>
    class JsonStructure
    {
        /// <summary>
        /// Purchase voucher: the vendor line carries the negated party amount, while the purchase
        /// ledger, tax and round-off lines carry positive amounts.
        /// </summary>
        public static string PurchaseVoucherWithInventoryXml(
         double IGSTAmount, double SGSTAmount, double CGSTAmount, double RndOff, string PARTYLEDGERNAME,
         string VendorLedgerName, string MRN, string SVCURRENTCOMPANY, string TaxInvoiceDate, double PurchaseAmount,
         double PartyLedgerAmount, List<PurchaseBillDetailData> itemList)
        {
            // The party amount is negated here, so callers pass it as a positive total.
            PartyLedgerAmount = -PartyLedgerAmount;
            string taxXml = string.Empty;
            string rndOffXml = string.Empty;
            // === Round Off Section ===

            if (RndOff != 0)
            {
                // The deemed-positive flag follows the sign of the round-off, and the amount is
                // written with its sign unchanged.
                string rndOffDeemedPositive = "Yes";
                if (RndOff < 0)
                {
                    rndOffDeemedPositive = "No";
                }
                rndOffXml = $@",
                             {{
                                'LEDGERNAME': 'Round Off',
                                'ISDEEMEDPOSITIVE': '{rndOffDeemedPositive}',
                                'AMOUNT': {RndOff}
                             }}";

            }

            // === Tax Section ===

            if (IGSTAmount > 0)
            {
                // When IGST is positive, only IGST is posted and any SGST or CGST values are
                // ignored; otherwise both SGST and CGST lines are written, even when zero.
                taxXml = $@"
                         {{
                            'LEDGERNAME': 'Input IGST',
                            'ISDEEMEDPOSITIVE': 'No',
                            'AMOUNT': {IGSTAmount}
                          }}";
            }
            else
            {
                taxXml = $@"
                           {{
                                'LEDGERNAME': 'Input SGST',
                                'ISDEEMEDPOSITIVE': 'No',
                                'AMOUNT': {SGSTAmount}
                           }},
                            {{
                                'LEDGERNAME': 'Input CGST',
                                'ISDEEMEDPOSITIVE': 'No',
                                'AMOUNT': {CGSTAmount}
                            }}";
            }
            // Round-off goes after the tax lines; its leading comma joins it to the last tax
            // entry.
            taxXml += rndOffXml;

            // === Item Inventory Section ===
            string inventoryXml = string.Empty;
            // Items missing quantity, rate or total are skipped rather than posted with zero.
            foreach (PurchaseBillDetailData item in itemList)
            {
                if (item.Quantity != null && item.Rate != null && item.TotalAmount != null)
                {
                    inventoryXml += $@",
                           {{
                            'STOCKITEMNAME': '{item.ProductName}',
                            'ISDEEMEDPOSITIVE': 'No',
                            'RATE': '{item.Rate} per nos',
                            'AMOUNT': {item.TotalAmount},
                            'ACTUALQTY': '{item.Quantity} nos',
                            'BILLEDQTY': '{item.Quantity} nos'
                           }}";
                }
            }
            // Each entry is built with a leading comma; dropping the first one gives a valid
            // array, and an empty list leaves an empty array.
            if (inventoryXml.StartsWith(","))
                inventoryXml = inventoryXml.Substring(1);

            // === Final JSON ===
            string xml = $@"
                           {{
                            'HEADER': {{
                            'TALLYREQUEST': 'Import Data'
                            }},
                            'BODY': {{
                            'IMPORTDATA': {{
                            'REQUESTDESC': {{
                            'REPORTNAME': 'Vouchers',
                            'STATICVARIABLES': {{
                            'SVCURRENTCOMPANY': '{SVCURRENTCOMPANY}'
                             }}
                             }},
                            'REQUESTDATA': {{
                            'TALLYMESSAGE': {{
                            '@xmlns:UDF': 'TallyUDF',
                            'VOUCHER': {{
                            '@VCHTYPE': 'Purchase',
                            '@ACTION': 'Create',
                            '@OBJVIEW': 'Accounting Voucher View',
                            'DATE': '{TaxInvoiceDate}',
                            'PARTYLEDGERNAME': '{VendorLedgerName}',
                            'VOUCHERTYPENAME': 'Purchase',
                            'REFERENCE': '{MRN}',
                            'NARRATION': 'Purchase of raw materials',
                            'LEDGERENTRIES.LIST': [
                           {{
                            'LEDGERNAME': '{VendorLedgerName}',
                            'ISDEEMEDPOSITIVE': 'Yes',
                            'AMOUNT': {PartyLedgerAmount}
                           }},
                            {{
                             'LEDGERNAME': '{PARTYLEDGERNAME}',
                             'ISDEEMEDPOSITIVE': 'No',
                             'AMOUNT': {PurchaseAmount}
                             }},
                                {taxXml}
                            ],
                             'INVENTORYENTRIES.LIST': [
                                {inventoryXml}
                            ]
                        }}
                    }}
                }}
            }}
        }}
    }}";
            // Single quotes are turned into double quotes through a '#' step, so any '#' in the
            // input also becomes a double quote.
            xml = xml.Replace("'", "#").Replace('#', '\"');
            return xml;
        }

        /// <summary>
        /// Debit note for a purchase return: the flags are the reverse of the purchase voucher,
        /// with the vendor line not deemed positive and the purchase, tax and round-off lines
        /// deemed positive.
        /// </summary>
        public static string PurchaseReturnVoucherWithInventoryXml(
         double IGSTAmount, double SGSTAmount, double CGSTAmount, double RndOff, string PARTYLEDGERNAME,
         string VendorLedgerName, string DebitNoteNumber, string SVCURRENTCOMPANY, string ReturnDate, double PurchaseAmount,
         double PartyLedgerAmount, List<PurchaseBillReturnDetailData> itemList)
        {
            // Every tax and round-off entry starts with a comma because it follows the purchase
            // ledger entry directly in the template.
            string taxXml = string.Empty;

            if (IGSTAmount > 0)
            {
                taxXml += $@",
                                 {{
                            'LEDGERNAME': 'Input IGST',
                            'ISDEEMEDPOSITIVE': 'Yes',
                            'AMOUNT': {IGSTAmount}
                                }}";
            }
            else
            {
                // Under intra-state tax, CGST and SGST are each written only when positive, unlike
                // the purchase voucher, which always writes both.
                if (CGSTAmount > 0)
                {
                    taxXml += $@",
                                 {{
                                    'LEDGERNAME': 'Input CGST',
                                    'ISDEEMEDPOSITIVE': 'Yes',
                                    'AMOUNT': {CGSTAmount}
                                    }}";
                }
                if (SGSTAmount > 0)
                {
                    taxXml += $@",
                              {{
                                'LEDGERNAME': 'Input SGST',
                                'ISDEEMEDPOSITIVE': 'Yes',
                                'AMOUNT': {SGSTAmount}
                            }}";
                }
            }

            // === Round Off ===

            if (RndOff != 0)
            {
                // Round-off is written as its absolute value, with the sign carried only by the
                // flag; for example -0.40 becomes "No" with 0.40.
                string rndOffDeemedPositive = RndOff > 0 ? "Yes" : "No";
                taxXml += $@",
                             {{
                                'LEDGERNAME': 'Round Off',
                                'ISDEEMEDPOSITIVE': '{rndOffDeemedPositive}',
                                'AMOUNT': {Math.Abs(RndOff)}
                            }}";
            }



            // === Inventory Items ===
            string inventoryXml = string.Empty;
            // As in the purchase voucher, only items with quantity, rate and total all present are
            // included.
            foreach (PurchaseBillReturnDetailData item in itemList)
            {
                if (item.Quantity != null && item.Rate != null && item.TotalAmount != null)
                {
                    inventoryXml += $@",
                            {{
                                'STOCKITEMNAME': '{item.ProductName}',
                                'ISDEEMEDPOSITIVE': 'Yes',
                                'RATE': '{item.Rate} per nos',
                                'AMOUNT': {item.TotalAmount},
                                'ACTUALQTY': '{item.Quantity} nos',
                                'BILLEDQTY': '{item.Quantity} nos'
                            }}";
                }
            }
            // Strips the leading comma left by the first item entry.
            if (inventoryXml.StartsWith(","))
                inventoryXml = inventoryXml.Substring(1);

            // === Final JSON ===
            string xml = $@"
                            {{
                              'HEADER': {{
                              'TALLYREQUEST': 'Import Data'
                             }},
                                 'BODY': {{
                                 'IMPORTDATA': {{
                                 'REQUESTDESC': {{
                                 'REPORTNAME': 'Vouchers',
                                 'STATICVARIABLES': {{
                                 'SVCURRENTCOMPANY': '{SVCURRENTCOMPANY}'
                             }}
                            }},
                                'REQUESTDATA': {{
                                'TALLYMESSAGE': {{
                                '@xmlns:UDF': 'TallyUDF',
                                'VOUCHER': {{
                                '@VCHTYPE': 'Debit Note',
                                '@ACTION': 'Create',
                                '@OBJVIEW': 'Accounting Voucher View',
                                'DATE': '{ReturnDate}',
                                'PARTYLEDGERNAME': '{VendorLedgerName}',
                                'VOUCHERTYPENAME': 'Debit Note',
                                'REFERENCE': '{DebitNoteNumber}',
                                'NARRATION': 'Return of purchased goods',
                                'LEDGERENTRIES.LIST': [
                              {{
                                'LEDGERNAME': '{VendorLedgerName}',
                                'ISDEEMEDPOSITIVE': 'No',
                                'AMOUNT': {-PartyLedgerAmount}
                               }},
                              {{
                                'LEDGERNAME': '{PARTYLEDGERNAME}',
                                'ISDEEMEDPOSITIVE': 'Yes',
                                'AMOUNT': {PurchaseAmount}
                            }}{taxXml}
                        ],
                        'INVENTORYENTRIES.LIST': [
                            {inventoryXml}
                        ]
                    }}
                }}
            }}
        }}
    }}
}}";


            // Single quotes in any inserted value also become double quotes here.
            return xml.Replace("'", "\"");
        }


        /// <summary>
        /// Sales voucher: the customer line gets the negated net amount and is marked as the party
        /// ledger. saleBillID and CustomerID do not appear in the output.
        /// </summary>
        public static string SaleGenerateVoucherXml(
         int saleBillID, string invoiceNo, DateTime invoiceDate,   double IGST_Amount, double  CGST_Amount, double  SGST_Amount, double NetAmount, double TaxableAmount, int CustomerID, string SalesLedgerName, string CustomerLedgerName, string TaxInvoiceDate,
         string SVCURRENTCOMPANY, List<SaleBillDetailData> itemList)
        {
            // === Tax Section ===
            List<string> taxLedgers = new List<string>();
            // IGST excludes CGST/SGST; each intra-state line is added only when positive, and the
            // lines are joined with commas so none need a leading separator.
            if (IGST_Amount > 0)
            {
                taxLedgers.Add($@"
                              {{
                                ""LEDGERNAME"": ""Output IGST"",
                                ""ISDEEMEDPOSITIVE"": ""No"",
                                ""AMOUNT"": {IGST_Amount}
                              }}");
            }

            else
            {
                if (CGST_Amount > 0)
                {
                    taxLedgers.Add($@"
                              {{
                                ""LEDGERNAME"": ""Output CGST"",
                                ""ISDEEMEDPOSITIVE"": ""No"",
                                ""AMOUNT"": {CGST_Amount}
                              }}");
                }
                if (SGST_Amount > 0)
                {
                    taxLedgers.Add($@"
                                 {{
                                    ""LEDGERNAME"": ""Output SGST"",
                                    ""ISDEEMEDPOSITIVE"": ""No"",
                                    ""AMOUNT"": {SGST_Amount}
                                 }}");
                }
            }


            string taxSection = string.Join(",", taxLedgers);

            // === Item Section ===
            List<string> itemList_ = new List<string>();
            // A null or empty item list gives an empty inventory array instead of an exception.
            if (itemList != null && itemList.Count > 0)
            {
                foreach (var item in itemList)
                {
                    // Missing values fall back to zero, so the item is still posted; rate prints
                    // with two decimals and quantity with three, e.g. 2 becomes "2.000 nos".
                    decimal qty = item.Quantity ?? 0;
                    decimal rate = item.Rate ?? 0;
                    decimal amount = item.TotalAmount ?? 0;
                    itemList_.Add($@"
                                 {{
                                    ""STOCKITEMNAME"": ""{item.ProductName}"",
                                    ""ISDEEMEDPOSITIVE"": ""No"",
                                    ""RATE"": ""{rate:0.00} per nos"",
                                    ""AMOUNT"": {amount},
                                    ""ACTUALQTY"": ""{qty:0.000} nos"",
                                    ""BILLEDQTY"": ""{qty:0.000} nos""
                                  }}");
                }
            }
            string itemSection = string.Join(",", itemList_);

            // === Final JSON ===
            string xml = $@"
                            {{
                                  ""HEADER"": {{
                                  ""TALLYREQUEST"": ""Import Data""
                            }},
                                  ""BODY"": {{
                                  ""IMPORTDATA"": {{
                                  ""REQUESTDESC"": {{
                                  ""REPORTNAME"": ""Vouchers"",
                                  ""STATICVARIABLES"": {{
                                  ""SVCURRENTCOMPANY"": ""{SVCURRENTCOMPANY}""
                               }}
                                  }},
                                ""REQUESTDATA"": {{
                                ""TALLYMESSAGE"": {{
                                ""@xmlns:UDF"": ""TallyUDF"",
                                ""VOUCHER"": {{
                                ""@VCHTYPE"": ""Sales"",
                                ""@ACTION"": ""Create"",
                                ""@OBJVIEW"": ""Accounting Voucher View"",
                                ""DATE"": ""{(string.IsNullOrWhiteSpace(TaxInvoiceDate)?invoiceDate.ToString("yyyyMMdd") : TaxInvoiceDate)}"",
                                ""PARTYLEDGERNAME"": ""{CustomerLedgerName}"",
                                ""VOUCHERTYPENAME"": ""Sales"",
                                ""REFERENCE"": ""{invoiceNo}"",
                                ""NARRATION"": ""Sale of goods"",
                                ""LEDGERENTRIES.LIST"": [
                                  {{
                                ""LEDGERNAME"": ""{CustomerLedgerName}"",
                                ""ISDEEMEDPOSITIVE"": ""Yes"",
                                ""AMOUNT"": {-NetAmount},
                                ""ISPARTYLEDGER"": ""Yes""
                                 }},
                              {{
                                ""LEDGERNAME"": ""{SalesLedgerName}"",
                                ""ISDEEMEDPOSITIVE"": ""No"",
                                ""AMOUNT"": {TaxableAmount}
                              }}{(string.IsNullOrWhiteSpace(taxSection)?"": "," + taxSection)}
                                 ],
                               ""INVENTORYENTRIES.LIST"": [
                             {itemSection}
                    ]
                  }}
                }}
              }}
            }}
          }}
        }}";

            // Quote replacement as in the purchase voucher: a quote or '#' in a ledger or item
            // name becomes a double quote.
            xml = xml.Replace("'", "#").Replace('#', '\"');
            return xml;
        }
        /// <summary>
        /// Credit note for a sales return. It uses the same ledger signs and flags as the sale, and
        /// SaleBillReturnID and CustomerID go unused.
        /// </summary>
        public static string SaleReturnGenerateVoucherXml(
       int SaleBillReturnID, string CreditNoteNumber, DateTime ReturnDate, double IGST_Amount, double CGST_Amount, double SGST_Amount, double NetAmount, double TaxableAmount, int CustomerID, string SalesLedgerName, string CustomerLedgerName, string TaxInvoiceDate,   string SVCURRENTCOMPANY, List<SaleBillReturnDetailData> itemList)
        {
            // === Tax Section ===
            List<string> taxLedgers = new List<string>();
            if (IGST_Amount > 0)
            {
                taxLedgers.Add($@"
                                {{
                                    ""LEDGERNAME"": ""Output IGST"",
                                    ""ISDEEMEDPOSITIVE"": ""No"",
                                    ""AMOUNT"": {IGST_Amount}
                                 }}");
            }
            else
            {
                if (CGST_Amount > 0)
                {
                    taxLedgers.Add($@"
                            {{
                                ""LEDGERNAME"": ""Output CGST"",
                                ""ISDEEMEDPOSITIVE"": ""No"",
                                ""AMOUNT"": {CGST_Amount}
                             }}");
                }
                if (SGST_Amount > 0)
                {
                    taxLedgers.Add($@"
                           {{
                                ""LEDGERNAME"": ""Output SGST"",
                                ""ISDEEMEDPOSITIVE"": ""No"",
                                ""AMOUNT"": {SGST_Amount}
                           }}");
                }
            }


            // Joined without a leading comma; the template adds one only when at least one tax
            // line exists.
            string taxSection = string.Join(",", taxLedgers);

            // === Item Section ===
            List<string> itemList_ = new List<string>();

            // Unlike the sale builder, this loop does not check for null, so a null itemList
            // throws here.
            foreach (var item in itemList)
            {
                // Missing quantity, rate or total becomes zero, and the item is still posted.
                decimal qty = (decimal)(item.Quantity ?? 0);
                decimal rate = (decimal)(item.Rate ?? 0);
                decimal amount = (decimal)(item.TotalAmount ?? 0);
                itemList_.Add($@"
                             {{
                            ""STOCKITEMNAME"": ""{item.ProductName}"",
                            ""ISDEEMEDPOSITIVE"": ""No"",
                            ""RATE"": ""{rate:0.00} per nos"",
                            ""AMOUNT"": {amount},
                            ""ACTUALQTY"": ""{qty:0.000} nos"",
                            ""BILLEDQTY"": ""{qty:0.000} nos""
                             }}");
            }

            string itemSection = string.Join(",", itemList_);

            // === Final JSON ===
            string xml = $@"
                                {{
                                    ""HEADER"": {{
                                    ""TALLYREQUEST"": ""Import Data""
                                     }},
                                    ""BODY"": {{
                                    ""IMPORTDATA"": {{
                                    ""REQUESTDESC"": {{
                                    ""REPORTNAME"": ""Vouchers"",
                                    ""STATICVARIABLES"": {{
                                    ""SVCURRENTCOMPANY"": ""{SVCURRENTCOMPANY}""
                                     }}
                                  }},
                                    ""REQUESTDATA"": {{
                                    ""TALLYMESSAGE"": {{
                                    ""@xmlns:UDF"": ""TallyUDF"",
                                    ""VOUCHER"": {{
                                    ""@VCHTYPE"": ""Credit Note"",
                                    ""@ACTION"": ""Create"",
                                    ""@OBJVIEW"": ""Accounting Voucher View"",
                                    ""DATE"": ""{(string.IsNullOrWhiteSpace(TaxInvoiceDate) ? ReturnDate.ToString("yyyyMMdd") : TaxInvoiceDate)}"",
                                    ""PARTYLEDGERNAME"": ""{CustomerLedgerName}"",
                                    ""VOUCHERTYPENAME"": ""Credit Note"",
                                    ""REFERENCE"": ""{CreditNoteNumber}"",
                                    ""NARRATION"": ""Sales Return"",
                                    ""LEDGERENTRIES.LIST"": [
                                {{
                                    ""LEDGERNAME"": ""{CustomerLedgerName}"",
                                    ""ISDEEMEDPOSITIVE"": ""Yes"",
                                    ""AMOUNT"": {-NetAmount},
                                    ""ISPARTYLEDGER"": ""Yes""
                                }},
                                {{
                                    ""LEDGERNAME"": ""{SalesLedgerName}"",
                                    ""ISDEEMEDPOSITIVE"": ""No"",
                                    ""AMOUNT"": {TaxableAmount}
                                }}{(string.IsNullOrWhiteSpace(taxSection) ? "" : "," + taxSection)}
                            ],
                            ""INVENTORYENTRIES.LIST"": [
                                {itemSection}
                            ]
                        }}
                    }}
                }}
            }}
        }}
    }}";


            // Single quotes in inserted names or numbers are converted to double quotes in the
            // final text.
            return xml.Replace("'", "\"");
        }
    }
}
