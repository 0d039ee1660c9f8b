/*
 * Builds the request bodies for four voucher kinds: purchase, debit note, sales and credit note.
 * Each is returned as one JSON string whose header sets TALLYREQUEST to Import Data. Every builder
 * first collects ledger fragments for the tax lines (and, on the purchase side, a round-off line),
 * then item fragments from its list. It then splices these into a fixed envelope that carries the
 * company, date, party ledger, reference and narration. The purchase-side builders write the
 * envelope with single quotes and swap them for double quotes at the end, while the sale-side
 * builders write doubled double quotes directly. All methods are static and share no state.
 */
using static TallyZalroRen.DataAPIModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TallyZalroRen
{
    /// <summary>
    /// Builds import request bodies for vouchers as JSON strings by text interpolation; each name
    /// inserted between quotes goes through Text, so quotes in it cannot break the document.
    /// A debit is deemed positive with a negative amount, a credit not deemed positive with a
    /// positive amount.
    /// </summary>
    class JsonStructure
    {
        /// <summary>
        /// A value escaped for a JSON string. An apostrophe becomes \u0027, so the builders that
        /// turn their single quotes into double quotes leave it as it is.
        /// </summary>
        static string Text(string value) => HttpUtility.JavaScriptStringEncode(value);

        /// <summary>
        /// Purchase voucher: the vendor is credited with the party amount, while the purchase
        /// ledger, tax and item lines are debited with negated amounts.
        /// </summary>
        public static string PurchaseVoucherWithInventoryJson(
         double IGSTAmount, double SGSTAmount, double CGSTAmount, double RndOff, string PurchaseLedgerName,
         string VendorLedgerName, string MRN, string SVCURRENTCOMPANY, string TaxInvoiceDate, double PurchaseAmount,
         double PartyLedgerAmount, List<PurchaseBillDetailData> itemList)
        {
            // The purchase amount is negated here, so callers pass it as a positive total.
            PurchaseAmount = -PurchaseAmount;
            // taxJson must not begin with a comma, because the envelope already puts one after the
            // purchase ledger line before inserting it.
            string taxJson = string.Empty;
            // Stays empty when RndOff is exactly zero, so no round-off entry is written in that
            // case.
            string rndOffJson = string.Empty;
            // === Round Off Section ===

            if (RndOff != 0)
            {
                // A positive round-off adds to the debits and a negative one is a credit, so the
                // amount is written negated, as the purchase line's is.
                string rndOffDeemedPositive = "Yes";
                // For RndOff 0.40 the line is deemed positive with amount -0.4; for -0.30 it is
                // not deemed positive and has amount 0.3.
                if (RndOff < 0)
                {
                    rndOffDeemedPositive = "No";
                }
                rndOffJson = $@",
                             {{
                                'LEDGERNAME': 'Round Off',
                                'ISDEEMEDPOSITIVE': '{rndOffDeemedPositive}',
                                'AMOUNT': {-RndOff}
                             }}";

            }

            // === Tax Section ===

            if (IGSTAmount > 0)
            {
                // When IGST is positive, only the IGST line is written and the SGST and CGST
                // arguments are ignored.
                taxJson = $@"
                         {{
                            'LEDGERNAME': 'Input IGST',
                            'ISDEEMEDPOSITIVE': 'Yes',
                            'AMOUNT': {-IGSTAmount}
                          }}";
            }
            else
            {
                // Without IGST, both the SGST and CGST lines are written unconditionally, even
                // when either amount is zero. The other three builders instead test each amount
                // for greater than zero.
                taxJson = $@"
                           {{
                                'LEDGERNAME': 'Input SGST',
                                'ISDEEMEDPOSITIVE': 'Yes',
                                'AMOUNT': {-SGSTAmount}
                           }},
                            {{
                                'LEDGERNAME': 'Input CGST',
                                'ISDEEMEDPOSITIVE': 'Yes',
                                'AMOUNT': {-CGSTAmount}
                            }}";
            }
            // The round-off fragment carries its own leading comma, so it follows the last tax
            // entry and forms the tail of LEDGERENTRIES.LIST.
            taxJson += rndOffJson;

            // === Item Inventory Section ===
            string inventoryJson = string.Empty;
            // Each item fragment starts with a comma, so the list is built by plain concatenation
            // and the first comma is trimmed afterwards.
            foreach (PurchaseBillDetailData item in itemList)
            {
                // An item missing any of quantity, rate or total is left out entirely rather than
                // written with zeros.
                if (item.Quantity != null && item.Rate != null && item.TotalAmount != null)
                {
                    // Rate and quantity use their default string form, so a rate of 12.5 and a
                    // quantity of 4 come out as "12.5 per nos" and "4 nos". The amount is negated
                    // to a debit.
                    inventoryJson += $@",
                           {{
                            'STOCKITEMNAME': '{Text(item.ProductName)}',
                            'ISDEEMEDPOSITIVE': 'Yes',
                            'RATE': '{item.Rate} per nos',
                            'AMOUNT': {-item.TotalAmount},
                            'ACTUALQTY': '{item.Quantity} nos',
                            'BILLEDQTY': '{item.Quantity} nos'
                           }}";
                }
            }
            // Dropping the first comma makes the array open with the first item. With no usable
            // items the array stays empty.
            if (inventoryJson.StartsWith(","))
                inventoryJson = inventoryJson.Substring(1);

            // === Final JSON ===
            string json = $@"
                           {{
                            'HEADER': {{
                            'TALLYREQUEST': 'Import Data'
                            }},
                            'BODY': {{
                            'IMPORTDATA': {{
                            'REQUESTDESC': {{
                            'REPORTNAME': 'Vouchers',
                            'STATICVARIABLES': {{
                            'SVCURRENTCOMPANY': '{Text(SVCURRENTCOMPANY)}'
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
                            'PARTYLEDGERNAME': '{Text(VendorLedgerName)}',
                            'VOUCHERTYPENAME': 'Purchase',
                            'REFERENCE': '{Text(MRN)}',
                            'NARRATION': 'Purchase of raw materials',
                            'LEDGERENTRIES.LIST': [
                           {{
                            'LEDGERNAME': '{Text(VendorLedgerName)}',
                            'ISDEEMEDPOSITIVE': 'No',
                            'AMOUNT': {PartyLedgerAmount}
                           }},
                            {{
                             'LEDGERNAME': '{Text(PurchaseLedgerName)}',
                             'ISDEEMEDPOSITIVE': 'Yes',
                             'AMOUNT': {PurchaseAmount}
                             }},
                                {taxJson}
                            ],
                             'INVENTORYENTRIES.LIST': [
                                {inventoryJson}
                            ]
                        }}
                    }}
                }}
            }}
        }}
    }}";
            // The template's single quotes are turned into double quotes.
            json = json.Replace("'", "\"");
            // PartyLedgerAmount goes into the envelope as passed, so the caller supplies the
            // vendor credit as a positive figure.
            return json;
        }

        /// <summary>
        /// Debit note for a purchase return: the reverse of the purchase voucher, with the vendor
        /// line debited and the purchase, tax and item lines credited.
        /// </summary>
        public static string PurchaseReturnVoucherWithInventoryJson(
         double IGSTAmount, double SGSTAmount, double CGSTAmount, double RndOff, string PurchaseLedgerName,
         string VendorLedgerName, string DebitNoteNumber, string SVCURRENTCOMPANY, string ReturnDate, double PurchaseAmount,
         double PartyLedgerAmount, List<PurchaseBillReturnDetailData> itemList)
        {
            // Here each tax fragment starts with a comma, because the envelope inserts taxJson
            // right after the purchase ledger line with no comma of its own; this is the opposite
            // of the purchase builder. The vendor line is written as -PartyLedgerAmount and
            // PurchaseAmount as passed, so callers give both as positive totals.
            string taxJson = string.Empty;

            // A positive IGST alone stands for the tax. Otherwise CGST and SGST are each added
            // only when positive, so all-zero tax gives no tax lines at all.
            if (IGSTAmount > 0)
            {
                taxJson += $@",
                                 {{
                            'LEDGERNAME': 'Input IGST',
                            'ISDEEMEDPOSITIVE': 'No',
                            'AMOUNT': {IGSTAmount}
                                }}";
            }
            else
            {
                if (CGSTAmount > 0)
                {
                    taxJson += $@",
                                 {{
                                    'LEDGERNAME': 'Input CGST',
                                    'ISDEEMEDPOSITIVE': 'No',
                                    'AMOUNT': {CGSTAmount}
                                    }}";
                }
                if (SGSTAmount > 0)
                {
                    taxJson += $@",
                              {{
                                'LEDGERNAME': 'Input SGST',
                                'ISDEEMEDPOSITIVE': 'No',
                                'AMOUNT': {SGSTAmount}
                            }}";
                }
            }

            // === Round Off ===

            if (RndOff != 0)
            {
                // A positive round-off adds to the credits and a negative one is a debit; the
                // amount keeps its sign, for example -0.40 is deemed positive with -0.40.
                string rndOffDeemedPositive = RndOff > 0 ? "No" : "Yes";
                // Appended after the tax lines with its leading comma, so it closes
                // LEDGERENTRIES.LIST.
                taxJson += $@",
                             {{
                                'LEDGERNAME': 'Round Off',
                                'ISDEEMEDPOSITIVE': '{rndOffDeemedPositive}',
                                'AMOUNT': {RndOff}
                            }}";
            }



            // === Inventory Items ===
            string inventoryJson = string.Empty;
            // Items follow the same rule as in the purchase builder: any null quantity, rate or
            // total skips the item.
            foreach (PurchaseBillReturnDetailData item in itemList)
            {
                if (item.Quantity != null && item.Rate != null && item.TotalAmount != null)
                {
                    // Amounts stay positive here, as credits that reverse the purchase debits.
                    inventoryJson += $@",
                            {{
                                'STOCKITEMNAME': '{Text(item.ProductName)}',
                                'ISDEEMEDPOSITIVE': 'No',
                                'RATE': '{item.Rate} per nos',
                                'AMOUNT': {item.TotalAmount},
                                'ACTUALQTY': '{item.Quantity} nos',
                                'BILLEDQTY': '{item.Quantity} nos'
                            }}";
                }
            }
            // The leading comma is trimmed so the array starts with an item or stays empty. The
            // envelope then sets both voucher type fields to Debit Note and writes ReturnDate
            // exactly as given.
            if (inventoryJson.StartsWith(","))
                inventoryJson = inventoryJson.Substring(1);

            // === Final JSON ===
            string json = $@"
                            {{
                              'HEADER': {{
                              'TALLYREQUEST': 'Import Data'
                             }},
                                 'BODY': {{
                                 'IMPORTDATA': {{
                                 'REQUESTDESC': {{
                                 'REPORTNAME': 'Vouchers',
                                 'STATICVARIABLES': {{
                                 'SVCURRENTCOMPANY': '{Text(SVCURRENTCOMPANY)}'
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
                                'PARTYLEDGERNAME': '{Text(VendorLedgerName)}',
                                'VOUCHERTYPENAME': 'Debit Note',
                                'REFERENCE': '{Text(DebitNoteNumber)}',
                                'NARRATION': 'Return of purchased goods',
                                'LEDGERENTRIES.LIST': [
                              {{
                                'LEDGERNAME': '{Text(VendorLedgerName)}',
                                'ISDEEMEDPOSITIVE': 'Yes',
                                'AMOUNT': {-PartyLedgerAmount}
                               }},
                              {{
                                'LEDGERNAME': '{Text(PurchaseLedgerName)}',
                                'ISDEEMEDPOSITIVE': 'No',
                                'AMOUNT': {PurchaseAmount}
                            }}{taxJson}
                        ],
                        'INVENTORYENTRIES.LIST': [
                            {inventoryJson}
                        ]
                    }}
                }}
            }}
        }}
    }}
}}";


            // The template's single quotes become double quotes here.
            return json.Replace("'", "\"");
        }


        /// <summary>
        /// Sales voucher: the customer is debited with -NetAmount and flagged as the party ledger,
        /// while the sales ledger, output tax and item lines are credited with positive amounts.
        /// The template is written with doubled double quotes, so no quote replacement follows.
        /// </summary>
        public static string SaleGenerateVoucherJson(
         int saleBillID, string invoiceNo, DateTime invoiceDate,   double IGST_Amount, double  CGST_Amount, double  SGST_Amount, double NetAmount, double TaxableAmount, int CustomerID, string SalesLedgerName, string CustomerLedgerName, string TaxInvoiceDate,
         string SVCURRENTCOMPANY, List<SaleBillDetailData> itemList)
        {
            // === Tax Section ===
            List<string> taxLedgers = new List<string>();
            // A positive IGST replaces CGST and SGST. Otherwise CGST and SGST are each added only
            // when greater than zero, so zero taxes produce no entries.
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


            // Joining puts commas only between entries: CGST 9 and SGST 9 give two entries with
            // one comma between them. No entries give an empty string, which the envelope checks
            // before adding its own comma after the sales line.
            string taxSection = string.Join(",", taxLedgers);

            // === Item Section ===
            List<string> itemEntries = new List<string>();
            // A null or empty list yields an empty INVENTORYENTRIES.LIST.
            if (itemList != null && itemList.Count > 0)
            {
                foreach (var item in itemList)
                {
                    // A missing quantity, rate or total becomes 0, so every item is written; the
                    // purchase builders skip such items instead.
                    decimal qty = item.Quantity ?? 0;
                    decimal rate = item.Rate ?? 0;
                    decimal amount = item.TotalAmount ?? 0;
                    // Rate is formatted with two decimals and quantity with three, so 12.5 and 2
                    // become "12.50 per nos" and "2.000 nos". The amount keeps its default form.
                    itemEntries.Add($@"
                                 {{
                                    ""STOCKITEMNAME"": ""{Text(item.ProductName)}"",
                                    ""ISDEEMEDPOSITIVE"": ""No"",
                                    ""RATE"": ""{rate:0.00} per nos"",
                                    ""AMOUNT"": {amount},
                                    ""ACTUALQTY"": ""{qty:0.000} nos"",
                                    ""BILLEDQTY"": ""{qty:0.000} nos""
                                  }}");
                }
            }
            // Joined like the tax entries. The envelope uses TaxInvoiceDate when it is not blank
            // and otherwise formats invoiceDate as yyyyMMdd.
            string itemSection = string.Join(",", itemEntries);

            // === Final JSON ===
            string json = $@"
                            {{
                                  ""HEADER"": {{
                                  ""TALLYREQUEST"": ""Import Data""
                            }},
                                  ""BODY"": {{
                                  ""IMPORTDATA"": {{
                                  ""REQUESTDESC"": {{
                                  ""REPORTNAME"": ""Vouchers"",
                                  ""STATICVARIABLES"": {{
                                  ""SVCURRENTCOMPANY"": ""{Text(SVCURRENTCOMPANY)}""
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
                                ""PARTYLEDGERNAME"": ""{Text(CustomerLedgerName)}"",
                                ""VOUCHERTYPENAME"": ""Sales"",
                                ""REFERENCE"": ""{Text(invoiceNo)}"",
                                ""NARRATION"": ""Sale of goods"",
                                ""LEDGERENTRIES.LIST"": [
                                  {{
                                ""LEDGERNAME"": ""{Text(CustomerLedgerName)}"",
                                ""ISDEEMEDPOSITIVE"": ""Yes"",
                                ""AMOUNT"": {-NetAmount},
                                ""ISPARTYLEDGER"": ""Yes""
                                 }},
                              {{
                                ""LEDGERNAME"": ""{Text(SalesLedgerName)}"",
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

            return json;
        }
        /// <summary>
        /// Credit note for a sales return: the reverse of the sale, with the customer credited and
        /// the sales, tax and item lines debited. SaleBillReturnID and CustomerID go unused.
        /// </summary>
        public static string SaleReturnGenerateVoucherJson(
       int SaleBillReturnID, string CreditNoteNumber, DateTime ReturnDate, double IGST_Amount, double CGST_Amount, double SGST_Amount, double NetAmount, double TaxableAmount, int CustomerID, string SalesLedgerName, string CustomerLedgerName, string TaxInvoiceDate,   string SVCURRENTCOMPANY, List<SaleBillReturnDetailData> itemList)
        {
            // === Tax Section ===
            List<string> taxLedgers = new List<string>();
            // Reverses the sale's tax lines with the same choice of IGST, or else CGST and SGST.
            // Here they are deemed positive with negated amounts, so IGST 18 is written as -18.
            if (IGST_Amount > 0)
            {
                taxLedgers.Add($@"
                                {{
                                    ""LEDGERNAME"": ""Output IGST"",
                                    ""ISDEEMEDPOSITIVE"": ""Yes"",
                                    ""AMOUNT"": {-IGST_Amount}
                                 }}");
            }
            else
            {
                if (CGST_Amount > 0)
                {
                    taxLedgers.Add($@"
                            {{
                                ""LEDGERNAME"": ""Output CGST"",
                                ""ISDEEMEDPOSITIVE"": ""Yes"",
                                ""AMOUNT"": {-CGST_Amount}
                             }}");
                }
                if (SGST_Amount > 0)
                {
                    taxLedgers.Add($@"
                           {{
                                ""LEDGERNAME"": ""Output SGST"",
                                ""ISDEEMEDPOSITIVE"": ""Yes"",
                                ""AMOUNT"": {-SGST_Amount}
                           }}");
                }
            }


            // Commas go only between entries; an empty result leaves the ledger list ending at the
            // sales line.
            string taxSection = string.Join(",", taxLedgers);

            // === Item Section ===
            List<string> itemEntries = new List<string>();

            // itemList is enumerated with no null check, so it must be an actual list; an empty
            // one gives an empty array. Every item is written, with nulls taken as 0.
            foreach (var item in itemList)
            {
                decimal qty = item.Quantity ?? 0;
                decimal rate = item.Rate ?? 0;
                decimal amount = item.TotalAmount ?? 0;
                // Uses the same two- and three-decimal formatting as the sale, with the amount
                // negated to a debit.
                itemEntries.Add($@"
                             {{
                            ""STOCKITEMNAME"": ""{Text(item.ProductName)}"",
                            ""ISDEEMEDPOSITIVE"": ""Yes"",
                            ""RATE"": ""{rate:0.00} per nos"",
                            ""AMOUNT"": {-amount},
                            ""ACTUALQTY"": ""{qty:0.000} nos"",
                            ""BILLEDQTY"": ""{qty:0.000} nos""
                             }}");
            }

            // In the envelope, the date falls back to ReturnDate as yyyyMMdd when TaxInvoiceDate
            // is blank. The customer is credited with NetAmount as the party ledger, and the sales
            // ledger is debited with -TaxableAmount.
            string itemSection = string.Join(",", itemEntries);

            // === Final JSON ===
            string json = $@"
                                {{
                                    ""HEADER"": {{
                                    ""TALLYREQUEST"": ""Import Data""
                                     }},
                                    ""BODY"": {{
                                    ""IMPORTDATA"": {{
                                    ""REQUESTDESC"": {{
                                    ""REPORTNAME"": ""Vouchers"",
                                    ""STATICVARIABLES"": {{
                                    ""SVCURRENTCOMPANY"": ""{Text(SVCURRENTCOMPANY)}""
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
                                    ""PARTYLEDGERNAME"": ""{Text(CustomerLedgerName)}"",
                                    ""VOUCHERTYPENAME"": ""Credit Note"",
                                    ""REFERENCE"": ""{Text(CreditNoteNumber)}"",
                                    ""NARRATION"": ""Sales Return"",
                                    ""LEDGERENTRIES.LIST"": [
                                {{
                                    ""LEDGERNAME"": ""{Text(CustomerLedgerName)}"",
                                    ""ISDEEMEDPOSITIVE"": ""No"",
                                    ""AMOUNT"": {NetAmount},
                                    ""ISPARTYLEDGER"": ""Yes""
                                }},
                                {{
                                    ""LEDGERNAME"": ""{Text(SalesLedgerName)}"",
                                    ""ISDEEMEDPOSITIVE"": ""Yes"",
                                    ""AMOUNT"": {-TaxableAmount}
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

            return json;
        }
    }
}
