/*
 * Each test builds one voucher's JSON with a JsonStructure method, turns it into the ENVELOPE XML
 * the way the voucher forms do, and checks the VOUCHER element that results: its type, date and
 * reference, and its ledger and inventory lines. Entries also asserts, on every voucher it reads,
 * that the ledger amounts sum to zero and that each line's flag agrees with its sign, so each test
 * checks balance as well as what it names. No service or Tally is needed; only the builders'
 * output is read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen.Tests
{
    public class JsonStructureTests
    {
        // The forms turn the builder's JSON into the ENVELOPE XML that they post to Tally this way.
        static XElement Voucher(string json) =>
            JsonConvert.DeserializeXNode(JObject.Parse(json).ToString(), "ENVELOPE").Root
                .Element("BODY").Element("IMPORTDATA").Element("REQUESTDATA").Element("TALLYMESSAGE").Element("VOUCHER");

        /// <summary>The ledger lines, after checking that they balance and that each debit (deemed positive) is negative.</summary>
        static List<(string Name, string Positive, string Amount)> Entries(XElement voucher)
        {
            // A missing LEDGERNAME, ISDEEMEDPOSITIVE or AMOUNT casts to null, and double.Parse
            // then throws on a null amount, so a line without AMOUNT fails the test rather than
            // being skipped.
            List<(string Name, string Positive, string Amount)> entries = voucher.Elements("LEDGERENTRIES.LIST")
                .Select(e => ((string)e.Element("LEDGERNAME"), (string)e.Element("ISDEEMEDPOSITIVE"), (string)e.Element("AMOUNT"))).ToList();
            // The precision argument compares after rounding to six decimals, so a sum such as
            // 1179.6 - 1000 - 180 + 0.4 passes even when floating point leaves a tiny remainder.
            Assert.Equal(0, entries.Sum(e => double.Parse(e.Amount)), 6);
            // A zero amount passes either way, which lets the zero Input SGST and Input CGST lines
            // of the second test through; the ledger name is the failure message.
            Assert.All(entries, e => Assert.True(e.Positive == "Yes" ? double.Parse(e.Amount) <= 0 : double.Parse(e.Amount) >= 0, e.Name));
            return entries;
        }

        [Fact]
        public void PurchaseWithIgstCreditsTheVendorAndDebitsPurchaseIgstAndItems()
        {
            var items = new List<PurchaseBillDetailData>
            {
                new PurchaseBillDetailData { ProductName = "Steel Rod", Quantity = 10, Rate = 100, TotalAmount = 1000 },
                new PurchaseBillDetailData { ProductName = "No Rate", Quantity = 1, Rate = null, TotalAmount = 5 },
            };
            // With a nonzero first tax amount (180) only Input IGST is written, so the two 90s
            // after it never appear; the round off of -0.4 comes out as a credit of 0.4, and the
            // vendor's 1179.6 is 1000 + 180 - 0.4.
            string json = JsonStructure.PurchaseVoucherWithInventoryJson(180, 90, 90, -0.4, "Purchase GST 18%", "Sharma Suppliers",
                "MRN-1", "ZalroRen Demo Company", "20261201", 1000, 1179.6, items);
            XElement voucher = Voucher(json);

            Assert.Equal("Purchase", (string)voucher.Attribute("VCHTYPE"));
            Assert.Equal("20261201", (string)voucher.Element("DATE"));
            Assert.Equal("MRN-1", (string)voucher.Element("REFERENCE"));
            // Sequence equality is ordered, so this also fixes the line order: party, purchase
            // ledger, tax, then Round Off.
            Assert.Equal(new[]
            {
                ("Sharma Suppliers", "No", "1179.6"),
                ("Purchase GST 18%", "Yes", "-1000"),
                ("Input IGST", "Yes", "-180"),
                ("Round Off", "No", "0.4"),
            }, Entries(voucher));
            // The item without a rate is left out.
            Assert.Equal(new[] { "Steel Rod|Yes|-1000" }, voucher.Elements("INVENTORYENTRIES.LIST")
                .Select(e => e.Element("STOCKITEMNAME").Value + "|" + e.Element("ISDEEMEDPOSITIVE").Value + "|" + e.Element("AMOUNT").Value));
        }

        [Fact]
        public void PurchaseWithoutIgstWritesSgstAndCgstEvenAtZeroAndNoRoundOff()
        {
            // With every tax and the round off at zero, the builder still writes Input SGST and
            // Input CGST at zero but no Round Off line.
            string json = JsonStructure.PurchaseVoucherWithInventoryJson(0, 0, 0, 0, "Purchase GST 12%", "Gupta Traders",
                "MRN-2", "ZalroRen Demo Company", "20261101", 500, 500, new List<PurchaseBillDetailData>());
            XElement voucher = Voucher(json);

            Assert.Equal(new[] { "Gupta Traders", "Purchase GST 12%", "Input SGST", "Input CGST" }, Entries(voucher).Select(e => e.Name));
            Assert.Empty(voucher.Elements("INVENTORYENTRIES.LIST"));
        }

        [Fact]
        public void DebitNoteReversesThePurchaseWritesOnlyPositiveTaxesAndASignedRoundOff()
        {
            var items = new List<PurchaseBillReturnDetailData>
            {
                new PurchaseBillReturnDetailData { ProductName = "Steel Rod", Quantity = 2, Rate = 100, TotalAmount = 200 },
                new PurchaseBillReturnDetailData { ProductName = "No Quantity", Quantity = null, Rate = 1, TotalAmount = 1 },
            };
            // Only the third tax amount, 18, is nonzero and only Input CGST is written; here the
            // round off keeps its sign (-0.4 on a deemed positive line), unlike the purchase, and
            // the party's 217.6 is 200 + 18 - 0.4.
            string json = JsonStructure.PurchaseReturnVoucherWithInventoryJson(0, 0, 18, -0.4, "Purchase GST 18%", "Sharma Suppliers",
                "DN-1", "ZalroRen Demo Company", "20261201", 200, 217.6, items);
            XElement voucher = Voucher(json);

            Assert.Equal("Debit Note", (string)voucher.Attribute("VCHTYPE"));
            Assert.Equal(new[]
            {
                ("Sharma Suppliers", "Yes", "-217.6"),
                ("Purchase GST 18%", "No", "200"),
                ("Input CGST", "No", "18"),
                ("Round Off", "Yes", "-0.4"),
            }, Entries(voucher));
            // Single throws unless there is exactly one inventory line, so this also proves that
            // the item with a null quantity is left out; the kept line is not deemed positive, the
            // reverse of the purchase.
            Assert.Equal("No", (string)voucher.Elements("INVENTORYENTRIES.LIST").Single().Element("ISDEEMEDPOSITIVE"));
        }

        [Fact]
        public void SaleMarksThePartyZeroFillsMissingItemValuesAndUsesTheInvoiceDateWithoutTaxInvoiceDate()
        {
            var items = new List<SaleBillDetailData>
            {
                new SaleBillDetailData { ProductName = "Chair", Quantity = 2, Rate = 1500, TotalAmount = 3000 },
                new SaleBillDetailData { ProductName = "Gift", Quantity = null, Rate = null, TotalAmount = null },
            };
            // The empty string, where the credit note test passes "20261206", makes the builder
            // take DATE from the DateTime (5 December 2026 gives "20261205"); with IGST at 0, the
            // two 270s become Output CGST and Output SGST, and 3000 + 270 + 270 = 3540.
            string json = JsonStructure.SaleGenerateVoucherJson(7, "INV-7", new System.DateTime(2026, 12, 5), 0, 270, 270, 3540, 3000, 201,
                "Sales GST 18%", "Mehta Retail", "", "ZalroRen Demo Company", items);
            XElement voucher = Voucher(json);

            Assert.Equal("Sales", (string)voucher.Attribute("VCHTYPE"));
            Assert.Equal("20261205", (string)voucher.Element("DATE"));
            Assert.Equal("Yes", (string)voucher.Element("LEDGERENTRIES.LIST").Element("ISPARTYLEDGER"));
            Assert.Equal(new[]
            {
                ("Mehta Retail", "Yes", "-3540"),
                ("Sales GST 18%", "No", "3000"),
                ("Output CGST", "No", "270"),
                ("Output SGST", "No", "270"),
            }, Entries(voucher));
            // Unlike the purchase builders, this builder keeps an item whose quantity, rate and
            // total are all null, and writes zeros with three decimals and "nos" for the quantity
            // and with two decimals and "per nos" for the rate.
            XElement gift = voucher.Elements("INVENTORYENTRIES.LIST").Last();
            Assert.Equal("0.000 nos", (string)gift.Element("BILLEDQTY"));
            Assert.Equal("0.00 per nos", (string)gift.Element("RATE"));
        }

        [Fact]
        public void CreditNoteReversesTheSaleAndWithIgstLeavesOutCgstAndSgst()
        {
            var items = new List<SaleBillReturnDetailData> { new SaleBillReturnDetailData { ProductName = "Chair", Quantity = 1, Rate = 1500, TotalAmount = 1500 } };
            // An IGST of 270 makes the builder leave out the two 135s; 1500 + 270 = 1770 for the
            // party.
            string json = JsonStructure.SaleReturnGenerateVoucherJson(3, "CN-3", new System.DateTime(2026, 12, 6), 270, 135, 135, 1770, 1500, 201,
                "Sales GST 18%", "Mehta Retail", "20261206", "ZalroRen Demo Company", items);
            XElement voucher = Voucher(json);

            Assert.Equal("Credit Note", (string)voucher.Attribute("VCHTYPE"));
            Assert.Equal(new[]
            {
                ("Mehta Retail", "No", "1770"),
                ("Sales GST 18%", "Yes", "-1500"),
                ("Output IGST", "Yes", "-270"),
            }, Entries(voucher));
            Assert.Equal("1.000 nos", (string)voucher.Element("INVENTORYENTRIES.LIST").Element("ACTUALQTY"));
            // The inventory amount carries the same sign as the deemed positive sales ledger line,
            // -1500.
            Assert.Equal("-1500", (string)voucher.Element("INVENTORYENTRIES.LIST").Element("AMOUNT"));
        }

        [Fact]
        public void QuotesHashesAndBackslashesInNamesReachTallyAsTheyAre()
        {
            // The name mixes an apostrophe, double quotes, a hash and a backslash, which the
            // builders must escape for JObject.Parse to accept the JSON and for each value to come
            // back unchanged; it fills every string argument, company included.
            const string name = "Raj's \"Best\" #1 \\ Co";
            var day = new System.DateTime(2026, 12, 5);
            string[] vouchers =
            {
                JsonStructure.PurchaseVoucherWithInventoryJson(0, 9, 9, 0, name, name, name, name, "20261201", 100, 118,
                    new List<PurchaseBillDetailData> { new PurchaseBillDetailData { ProductName = name, Quantity = 1, Rate = 100, TotalAmount = 100 } }),
                JsonStructure.PurchaseReturnVoucherWithInventoryJson(0, 9, 9, 0, name, name, name, name, "20261201", 100, 118,
                    new List<PurchaseBillReturnDetailData> { new PurchaseBillReturnDetailData { ProductName = name, Quantity = 1, Rate = 100, TotalAmount = 100 } }),
                JsonStructure.SaleGenerateVoucherJson(1, name, day, 0, 9, 9, 118, 100, 1, name, name, "", name,
                    new List<SaleBillDetailData> { new SaleBillDetailData { ProductName = name, Quantity = 1, Rate = 100, TotalAmount = 100 } }),
                JsonStructure.SaleReturnGenerateVoucherJson(1, name, day, 0, 9, 9, 118, 100, 1, name, name, "", name,
                    new List<SaleBillReturnDetailData> { new SaleBillReturnDetailData { ProductName = name, Quantity = 1, Rate = 100, TotalAmount = 100 } }),
            };
            foreach (XElement voucher in vouchers.Select(Voucher))
            {
                Assert.Equal(name, (string)voucher.Element("PARTYLEDGERNAME"));
                Assert.Equal(name, (string)voucher.Element("REFERENCE"));
                Assert.Equal(new[] { name, name }, Entries(voucher).Take(2).Select(e => e.Name));
                Assert.Equal(name, (string)voucher.Element("INVENTORYENTRIES.LIST").Element("STOCKITEMNAME"));
            }
        }
    }
}
