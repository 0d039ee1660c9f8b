/*
 * Declares the data shapes for tenants, ledgers, purchase and sale bills, their returns,
 * tax-ledger settings and company settings, as mutable auto-property classes with no logic of
 * their own. Every class named as a request carries a non-nullable TenantID. Responses report the
 * outcome in Message, Success and Code beside a payload. Bill lists nest product rows under a
 * header, while each Basic class flattens the status, the header and one row's fields into a
 * single object. Update requests pick out one record by MRN, DebitNoteNumber, SaleBillID or
 * SaleBillReturnID and attach a TallyLedgerID or a VoucherNumber to it.
 */
using System;
using System.Collections.Generic;

namespace TallyZalroRen
{
    /// <summary>
    /// DataAPIModel has no members of its own and only groups the nested classes. Code outside it
    /// names them as DataAPIModel.X, the same way the properties at Data and ListOfLedgerData do.
    /// </summary>
    public class DataAPIModel
    {
        /// <summary>
        /// Holds a ledger's name, parent and closing balance as three strings. The balance stays
        /// text, so any arithmetic on it first needs a parse.
        /// </summary>
        public class GetLedgerTallyData
        {
            public string LedgerName { get; set; }
            public string ParentName { get; set; }
            public string ClosingBalanceValue { get; set; }
        }

        // Purchase 
        #region Purchase Bill

        public class ResponseTallyLedger
        {
            /// <summary>
            /// Success and Code are non-nullable here, so when they are not set they read as false
            /// and 0 rather than null. The update responses further down use bool? and int?
            /// instead.
            /// </summary>
            public string Message { get; set; }
            public bool Success { get; set; }
            public int Code { get; set; }

            /// <summary>
            /// Data holds a single ledger record and is null until assigned. Nothing in this class
            /// ties it to Success, so check it for null before reading its fields.
            /// </summary>
            public DataAPIModel.TallyLedgerData Data { get; set; }

        }
      
        /// <summary>
        /// Fuller ledger record than LedgerData. It adds IsNewRecord, the reserved name, and a type
        /// string for both the parent and the closing balance.
        /// </summary>
        public class TallyLedgerData
        {
            public bool IsNewRecord { get; set; }
            /// <summary>
            /// TallyLedgerID is a plain int here but int? in LedgerData and in the update requests.
            /// An unset ID therefore reads as 0 in this class and as null in those, and copying the
            /// other way needs an explicit cast.
            /// </summary>
            public int TallyLedgerID { get; set; }
            public string LedgerName { get; set; }
            public string ReservedName { get; set; }
            public string ParentType { get; set; }
            public string ParentName { get; set; }
            /// <summary>
            /// The balance type and value are kept as two separate strings, the same split that the
            /// TYPE and text pair of CLOSINGBALANCE uses below.
            /// </summary>
            public string ClosingBalanceType { get; set; }
            public string ClosingBalanceValue { get; set; }
           
        }
        #endregion Purchase Bill

        #region Get Ledger List

        public class TallyLedgerResponse
        {
            public string Message { get; set; }
            public bool Success { get; set; }
            public int Code { get; set; }
            /// <summary>
            /// The list is null until assigned. An empty list and a missing list are two different
            /// states, and a reader of this response has to handle both.
            /// </summary>
            public List<DataAPIModel.LedgerData> ListOfLedgerData { get; set; }
        }

        public class TallyLedgerRequest
        {
            /// <summary>
            /// Only the tenant is sent. The request has no filter or paging field.
            /// </summary>
            public int TenantID { get; set; }
        }

        /// <summary>
        /// One row of the ledger list. TallyLedgerID is nullable, so a row can carry no ID at all.
        /// </summary>
        public class LedgerData
        {
            public int? TallyLedgerID { get; set; }
            public string LedgerName { get; set; }
            public string ParentName { get; set; }
            public string ClosingBalanceValue { get; set; }
        }

        /// <summary>
        /// Flattens the status fields of TallyLedgerResponse and the fields of one LedgerData into
        /// one object. Every value here is nullable, so a missing Success or Code reads as null
        /// rather than false or 0.
        /// </summary>
        public class BasicLedgerData
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
            public string LedgerName { get; set; }
            public int? TallyLedgerID { get; set; }
            public string ParentName { get; set; }
            public string ClosingBalanceValue { get; set; }
        }
        /// <summary>
        /// Property names are kept in capitals, and each nested value is split into a TYPE and a
        /// text string, which gives one wrapper class per named value. A mapper that matches by
        /// name would stop filling any property that is renamed.
        /// </summary>
        public class LEDGER
        {
            public string NAME { get; set; }
            /// <summary>
            /// TenantID sits among the capitalised fields. It, NAME and RESERVEDNAME are the only
            /// plain values; every other property is a wrapper object that stays null until
            /// assigned.
            /// </summary>
            public int TenantID { get; set; }
            public string RESERVEDNAME { get; set; }
            public PARENT PARENT { get; set; }
            /// <summary>
            /// Reading CLOSINGBALANCE.text, or the text of any other wrapper, throws a
            /// NullReferenceException when the wrapper was never set, so null-check the wrapper
            /// first.
            /// </summary>
            public CLOSINGBALANCE CLOSINGBALANCE { get; set; }
            public ONACCOUNTVALUE ONACCOUNTVALUE { get; set; }
            public TBALOPENING TBALOPENING { get; set; }
            public CLOSINGONACCTVALUE CLOSINGONACCTVALUE { get; set; }
            public CLOSINGDRONACCTVALUE CLOSINGDRONACCTVALUE { get; set; }
            public LEDOPENINGBALANCE LEDOPENINGBALANCE { get; set; }
            public LANGUAGENAMELIST LANGUAGENAMELIST { get; set; }
        }

        /// <summary>
        /// PARENT, CLOSINGBALANCE, ONACCOUNTVALUE, TBALOPENING, CLOSINGONACCTVALUE,
        /// CLOSINGDRONACCTVALUE, LEDOPENINGBALANCE and LANGUAGEID all hold the same two strings,
        /// TYPE and text. They differ only by class name.
        /// </summary>
        public class PARENT
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }

        public class CLOSINGBALANCE
        {
            public string TYPE { get; set; }
            /// <summary>
            /// The balance amount arrives here as a string, unparsed, with its type kept beside it
            /// in TYPE.
            /// </summary>
            public string text { get; set; }
        }

        public class ONACCOUNTVALUE
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }

        public class TBALOPENING
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }

        public class CLOSINGONACCTVALUE
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }

        public class CLOSINGDRONACCTVALUE
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }



        public class LEDOPENINGBALANCE
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }

        /// <summary>
        /// Holds one NAMELIST and one LANGUAGEID object, not a collection. NAMELIST in turn carries
        /// a single NAME string beside its TYPE.
        /// </summary>
        public class LANGUAGENAMELIST
        {
            public NAMELIST NAMELIST { get; set; }
            public LANGUAGEID LANGUAGEID { get; set; }
        }

        public class NAMELIST
        {
            public string TYPE { get; set; }
            public string NAME { get; set; }
        }

        public class LANGUAGEID
        {
            public string TYPE { get; set; }
            public string text { get; set; }
        }


        #endregion  Get Ledger List

        #region Validate Tally User
        /// <summary>
        /// Carries the user name and password as string properties together with the tenant. The
        /// matching response returns only the Code, Message and Success triple, with no further
        /// user data.
        /// </summary>
        public class ValidateTallyUserRequest
        {
            public int TenantID { get; set; }
            public string TallyUtilityUserName { get; set; }
            public string TallyUtilityPassword { get; set; }
        }
        public class ValidateTallyUserResponse
        {
            public int Code { get; set; }
            public string Message { get; set; }
            public bool Success { get; set; }
        }

        #endregion  Validate Tally User

        #region validate Tenant
        /// <summary>
        /// Unlike the other responses, this one is not paired with a tenant-scoped request class.
        /// TenantList is null until assigned.
        /// </summary>
        public class ListOfTenantResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            public List<ListOfTenantData> TenantList { get; set; }
        }

        /// <summary>
        /// The expiry and warning dates are strings, each paired with a message string. Comparing
        /// them as dates needs a parse by whoever reads them.
        /// </summary>
        public class ListOfTenantData
        {
            public int TenantID { get; set; }
            public string TenantCode { get; set; }
            public string TenantName { get; set; }
            public string ExpiryDate { get; set; }
            public string ExpiryMessage { get; set; }
            public string WarningDate { get; set; }
            public string WarningMessage { get; set; }
        }
        /// <summary>
        /// Flattens the response status and one ListOfTenantData entry into one object. Several
        /// tenants therefore take several instances that repeat the same Message, Code and Success.
        /// </summary>
        public class BasicListOfTenantData
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            public int TenantID { get; set; }
            public string TenantCode { get; set; }
            public string TenantName { get; set; }
            public string ExpiryDate { get; set; }
            public string ExpiryMessage { get; set; }
            public string WarningDate { get; set; }
            public string WarningMessage { get; set; }
        }
        #endregion validate Tenant

        #region Get Purchase Bill List
        public class PurchaseBillsForTallyRequest
        {
            /// <summary>
            /// DateFrom and DateTill are non-nullable, so a bound that is left unset is
            /// DateTime.MinValue rather than null. The bill rows that come back hold their dates as
            /// strings.
            /// </summary>
            public DateTime DateFrom { get; set; }
            public DateTime DateTill { get; set; }
            public int TenantID { get; set; }
        }

        public class PurchaseBillFilterResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            /// <summary>
            /// Null until assigned, in the same way as the other list properties in this file.
            /// </summary>
            public List<PurchaseBillsForTallyData> PurchaseBillList { get; set; }
        }

        /// <summary>
        /// One purchase bill header with its product rows in purchaseBillDetailList. The money
        /// totals are decimal?, so a missing tax or round-off stays null rather than 0; add them
        /// with the null-coalescing operator or GetValueOrDefault.
        /// </summary>
        public class PurchaseBillsForTallyData
        {
            
            public string MRN { get; set; }
            public string ReceiptDate { get; set; }
            public string TaxInvoiceNumber { get; set; }
            public string TaxInvoiceDate { get; set; }
            public string VendorName { get; set; }
            public decimal? PurchaseAmount { get; set; }
            /// <summary>
            /// PartyLedgerAmount is text, while PurchaseAmount next to it is a decimal. It cannot
            /// be summed with the decimal fields without a parse.
            /// </summary>
            public string PartyLedgerAmount { get; set; }
            public decimal? Total_SGST { get; set; }
            public decimal? Total_CGST { get; set; }
            public decimal? Total_IGST { get; set; }
            public decimal? RoundOff { get; set; }
            public string PurchaseLedgerName { get; set; }
            public string VendorLedgerName { get; set; }
            /// <summary>
            /// Same int? type as UpdateVendorForTallyRequest.VendorID, so the value can be copied
            /// there directly, including null.
            /// </summary>
            public int? VendorID { get; set; }
            /// <summary>
            /// VoucherNumber is a string here but an int? in
            /// UpdateVoucherNumberInPurchaseBillRequest. Moving a value between the two needs a
            /// parse, and text that is not a number has no int form.
            /// </summary>
            public string VoucherNumber { get; set; }
            public List<PurchaseBillDetailData> purchaseBillDetailList { get; set; }


        }

        /// <summary>
        /// Quantity, Rate and TotalAmount are independent nullable decimals. For example, Quantity
        /// 3 with Rate 2.50 does not make TotalAmount 7.50 on its own; the class stores whatever
        /// value is assigned.
        /// </summary>
        public class PurchaseBillDetailData
        {
            public string ProductName { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? TotalAmount { get; set; }
            public decimal? Rate { get; set; }
        }
        /// <summary>
        /// Puts the status fields, the bill header and one product's ProductName, Quantity and
        /// TotalAmount side by side. A bill with three products therefore takes three instances,
        /// each repeating the same MRN, totals and ledger names.
        /// </summary>
        public class BasicPurchaseBillsForTallyData
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }


            public string MRN { get; set; }
            public string ReceiptDate { get; set; }
            public string TaxInvoiceNumber { get; set; }
            public string TaxInvoiceDate { get; set; }
            public string VendorName { get; set; }
            public decimal? PurchaseAmount { get; set; }
            public string PartyLedgerAmount { get; set; }
            public decimal? Total_SGST { get; set; }
            public decimal? Total_CGST { get; set; }
            public decimal? Total_IGST { get; set; }
            public decimal? RoundOff { get; set; }
            public string PurchaseLedgerName { get; set; }
            public string VendorLedgerName { get; set; }
            public int? VendorID { get; set; }
            public string VoucherNumber { get; set; }
            public string ProductName { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? TotalAmount { get; set; }
        }
        #endregion  Get Purchase Bill List

        #region Purchase Setting Response
        public class PurchaseSettingResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            /// <summary>
            /// Success is a string in this class, unlike the bool in the list responses, so it is
            /// read and compared as text.
            /// </summary>
            public string Success { get; set; }
            public int PurchaseSettingID { get; set; }
            /// <summary>
            /// There is one nullable ledger ID and name for each of IGST, CGST, SGST and round-off.
            /// A ledger that is not assigned reads as a null ID.
            /// </summary>
            public int? IGST_ID { get; set; }
            public string IGST_Name { get; set; }
            public int? CGST_ID { get; set; }
            public string CGST_Name { get; set; }
            public int? SGST_ID { get; set; }
            public string SGST_Name { get; set; }
            public int? RoundOff_ID { get; set; }
            public string RoundOff_Name { get; set; }
            public int TenantID { get; set; }
            /// <summary>
            /// Further ledgers beyond the four named ones, each an ID and a name pair. The list is
            /// null until assigned.
            /// </summary>
            public List<PurchaseSettingDetailList> PurchaseSettingDetailList { get; set; }
        }

        /// <summary>
        /// Flattens one PurchaseSettingDetailList entry into LedgerID and LedgerName beside the
        /// header fields. Settings with two detail ledgers take two instances that repeat the same
        /// tax IDs and names.
        /// </summary>
        public class BasicPurchaseSettingResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public string Success { get; set; }
            public int PurchaseSettingID { get; set; }
            public int? IGST_ID { get; set; }
            public string IGST_Name { get; set; }
            public int? CGST_ID { get; set; }
            public string CGST_Name { get; set; }
            public int? SGST_ID { get; set; }
            public string SGST_Name { get; set; }
            public int? RoundOff_ID { get; set; }
            public string RoundOff_Name { get; set; }
            public int TenantID { get; set; }
            public int? LedgerID { get; set; }
            public string LedgerName { get; set; }
        }

        public class PurchaseSettingDetailList
        {
            public int? LedgerID { get; set; }
            public string LedgerName { get; set; }
        }
        #endregion

        #region Purchase Update
        /// <summary>
        /// Picks out the purchase bill by its MRN string and attaches TallyLedgerID to it. The
        /// ledger ID is nullable, so null stays distinct from 0.
        /// </summary>
        public class UpdatePurchaseBillForTallyRequest
        {
            public string MRN { get; set; }
            public int? TallyLedgerID { get; set; }
            public int TenantID { get; set; }
        }

        /// <summary>
        /// The status fields are nullable, so a response without them leaves Success null. Because
        /// a bool? cannot be used directly as an if condition, test Success == true.
        /// </summary>
        public class UpdatePurchaseBillResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }
        #endregion

        #region Vendor Update
        /// <summary>
        /// Links a vendor, by its nullable VendorID, to a ledger within the tenant. It takes the
        /// values carried by PurchaseBillsForTallyData without any conversion.
        /// </summary>
        public class UpdateVendorForTallyRequest
        {
            public int? VendorID { get; set; }
            public int? TallyLedgerID { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateVendorForTallylResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }
        #endregion


        #region Update Voucher Number In Purchase bill in database
        /// <summary>
        /// Keyed by MRN, like the ledger update above. VoucherNumber is an int? here, while the
        /// bill rows hold it as a string.
        /// </summary>
        public class UpdateVoucherNumberInPurchaseBillRequest
        {
            public int? VoucherNumber { get; set; }
            public string MRN { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateVoucherNumberInPurchaseBillResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }
        #endregion  Update Voucher Number In Purchase bill in database

        #region Company Settings
        public class CompanySettingsRequest
        {
            /// <summary>
            /// The tenant ID is the only input, so the settings returned are per tenant.
            /// </summary>
            public int TenantID { get; set; }
        }

        /// <summary>
        /// Returns the URL and company name strings, the IsEducationalMode flag and two address
        /// lines. The flag is a plain bool, so a value that is not set reads as false.
        /// </summary>
        public class CompanySettingsResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            public string TallyURL { get; set; }
            public string TallyCompanyName { get; set; }
            public bool IsEducationalMode { get; set; }
            public string CompanyAddressLine1 { get; set; }
            public string CompanyAddressLine2 { get; set; }
        }
        #endregion  Company Settings

        // Sale
        #region Get Sale Bill List
        public class SaleBillsForTallyRequest
        {
            /// <summary>
            /// Same shape as PurchaseBillsForTallyRequest. Unset bounds likewise fall back to
            /// DateTime.MinValue.
            /// </summary>
            public DateTime DateFrom { get; set; }
            public DateTime DateTill { get; set; }
            public int TenantID { get; set; }
        }

        public class SaleBillFilterResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            /// <summary>
            /// Null until assigned. An empty list and a missing list remain two different states.
            /// </summary>
            public List<SaleBillsForTallyData> SaleBillList { get; set; }
        }

        /// <summary>
        /// Keyed by the integer SaleBillID, whereas purchase bills are keyed by the MRN string. The
        /// taxable amount and each tax amount are separate decimal? values, and nothing in the
        /// class ties NetPaid to their sum.
        /// </summary>
        public class SaleBillsForTallyData
        {
            /// <summary>
            /// A plain int here but int? in the sale-bill update requests. The implicit int to int?
            /// conversion lets it be copied there without a cast.
            /// </summary>
            public int SaleBillID { get; set; }
            public string TaxInvoiceNumber { get; set; }
            public string SaleDate { get; set; }
            public decimal? NetPaid { get; set; }
            public decimal? TaxableAmount { get; set; }
            public decimal? IGST_Amount { get; set; }
            public decimal? CGST_Amount { get; set; }
            public decimal? SGST_Amount { get; set; }
            /// <summary>
            /// Same int? type as UpdateTallyInCustomerRequest.CustomerID, so null passes through
            /// unchanged when it is copied.
            /// </summary>
            public int? CustomerID { get; set; }
            public string CustomerName { get; set; }
            public string SalesLedgerName { get; set; }
            public string CustomerLedgerName { get; set; }
            public List<SaleBillDetailData> saleBillDetailList { get; set; }


        }

        /// <summary>
        /// Same three independent nullable decimals as the purchase detail row. No relation between
        /// them is enforced.
        /// </summary>
        public class SaleBillDetailData
        {
            public string ProductName { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? TotalAmount { get; set; }
            public decimal? Rate { get; set; }
        }
        /// <summary>
        /// Flattens the status, the sale header and one product row, including Rate, into one
        /// object. A bill with several products repeats its header in each instance.
        /// </summary>
        public class BasicSaleBillsForTallyData
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }


            public int SaleBillID { get; set; }
            public string TaxInvoiceNumber { get; set; }
            public string SaleDate { get; set; }
            public decimal? NetPaid { get; set; }
            public decimal? TaxableAmount { get; set; }
            public decimal? IGST_Amount { get; set; }
            public decimal? CGST_Amount { get; set; }
            public decimal? SGST_Amount { get; set; }
            public int? CustomerID { get; set; }
            public string CustomerName { get; set; }
            public string SalesLedgerName { get; set; }
            public string CustomerLedgerName { get; set; }
            public string ProductName { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? TotalAmount { get; set; }
            public decimal? Rate { get; set; }
        }
        #endregion  Get Sale Bill List

        #region Sale Setting Response
        public class SaleSettingResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            /// <summary>
            /// Success is a string here as well, so it is compared as text.
            /// </summary>
            public string Success { get; set; }
            /// <summary>
            /// Holds SaleName and three tax ledgers. Unlike the purchase settings, it has no
            /// round-off ledger and no detail list.
            /// </summary>
            public int SaleSettingID { get; set; }
            public string SaleName { get; set; }
            public int? IGST_ID { get; set; }
            public string IGST_Name { get; set; }
            public int? CGST_ID { get; set; }
            public string CGST_Name { get; set; }
            public int? SGST_ID { get; set; }
            public string SGST_Name { get; set; }
            public int TenantID { get; set; }
        }
        #endregion

        #region Update Sale  Details In  customers Table
        /// <summary>
        /// Attaches a ledger to a customer by CustomerID, with both IDs nullable and the tenant
        /// required.
        /// </summary>
        public class UpdateTallyInCustomerRequest
        {
            public int? CustomerID { get; set; }
            public int? TallyLedgerID { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateTallyInCustomerResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }      
        #endregion

        #region Update Tally Ledger in Sale Bill
        /// <summary>
        /// Sale-side counterpart of the purchase-bill ledger update. It picks out the bill by its
        /// nullable SaleBillID instead of an MRN string.
        /// </summary>
        public class UpdateTallyLedgerInSaleBillRequest
        {
            public int? SaleBillID { get; set; }
            public int? TallyLedgerID { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateTallyLedgerInSaleBillResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }

        #endregion

        #region Update Voucher Number in Sale Bill
        /// <summary>
        /// VoucherNumber is an int? here, so a value held as text elsewhere needs a parse before it
        /// fits.
        /// </summary>
        public class UpdateVoucherNumberInSaleBillRequest
        {
            public int? SaleBillID { get; set; }
            public int? VoucherNumber { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateVoucherNumberInSaleBillResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }

        #endregion


        // Purchase Return
        #region Get PurchaseReturn List
        public class PurchaseBillsReturnForTallyRequest
        {
            /// <summary>
            /// Same date-range shape as the other bill-list requests, with DateTime.MinValue for
            /// any bound that is left unset.
            /// </summary>
            public DateTime DateFrom { get; set; }
            public DateTime DateTill { get; set; }
            public int TenantID { get; set; }
        }

        public class PurchaseBillReturnFilterResponse
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            /// <summary>
            /// Null until assigned, like the other list payloads.
            /// </summary>
            public List<PurchaseBillsReturnForTallyData> PurchaseBillReturnList { get; set; }
        }

        /// <summary>
        /// Follows PurchaseBillsForTallyData but has no MRN, receipt or invoice fields. ReturnDate
        /// and DebitNoteNumber take their place, and DebitNoteNumber is the key the two return
        /// update requests use.
        /// </summary>
        public class PurchaseBillsReturnForTallyData
        {
            public string ReturnDate { get; set; }
            public string VendorName { get; set; }
            public decimal? PurchaseAmount { get; set; }
            public string PartyLedgerAmount { get; set; }
            public decimal? Total_SGST { get; set; }
            public decimal? Total_CGST { get; set; }
            public decimal? Total_IGST { get; set; }
            public decimal? RoundOff { get; set; }
            public string PurchaseLedgerName { get; set; }
            public string VendorLedgerName { get; set; }
            public int? VendorID { get; set; }
            /// <summary>
            /// A string here but an int? in UpdateVoucherNumberInPurchaseBillReturnRequest.
            /// Converting between them needs a parse.
            /// </summary>
            public string VoucherNumber { get; set; }
            public string DebitNoteNumber { get; set; }

            public List<PurchaseBillReturnDetailData> purchaseBillReturnDetailList { get; set; }
        }

        /// <summary>
        /// Product row of a return, with the same independent nullable decimals as the bill rows.
        /// </summary>
        public class PurchaseBillReturnDetailData
        {
            public string ProductName { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? TotalAmount { get; set; }
            public decimal? Rate { get; set; }
        }
        /// <summary>
        /// Flattens the status, the return header and one product row, including Rate, into one
        /// object. Several products repeat the same DebitNoteNumber across instances.
        /// </summary>
        public class BasicPurchaseBillsReturnForTallyData
        {
            public string Message { get; set; }
            public int Code { get; set; }
            public bool Success { get; set; }
            public string ReturnDate { get; set; }
            public string VendorName { get; set; }
            public decimal? PurchaseAmount { get; set; }
            public string PartyLedgerAmount { get; set; }
            public decimal? Total_SGST { get; set; }
            public decimal? Total_CGST { get; set; }
            public decimal? Total_IGST { get; set; }
            public decimal? RoundOff { get; set; }
            public string PurchaseLedgerName { get; set; }
            public string VendorLedgerName { get; set; }
            public int? VendorID { get; set; }
            public string VoucherNumber { get; set; }
            public string ProductName { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? TotalAmount { get; set; }
            public decimal? Rate { get; set; }
            public string DebitNoteNumber { get; set; }

    }
        #endregion  Get PurchaseReturn List

        #region Purchase Return Update
        /// <summary>
        /// Picks out the return by its DebitNoteNumber string rather than by a numeric ID, and
        /// attaches a nullable ledger ID to it.
        /// </summary>
        public class UpdatePurchaseBillReturnForTallyRequest
        {
            public string DebitNoteNumber { get; set; }
            public int? TallyLedgerID { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdatePurchaseBillReturnResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }
        #endregion

        #region Update Voucher Number In Purchase Return Bill in database
        /// <summary>
        /// The key is DebitNoteNumber and the voucher is an int?, the same pairing as the
        /// purchase-bill voucher update, which uses MRN as its key.
        /// </summary>
        public class UpdateVoucherNumberInPurchaseBillReturnRequest
        {
            public int? VoucherNumber { get; set; }
            public string DebitNoteNumber { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateVoucherNumberInPurchaseBillReturnResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }
        #endregion  Update Voucher Number In Purchase Return bill in database

        
            // Sale Return
            #region Get Sale Return Bill List
            public class SaleBillsReturnForTallyRequest
            {
                /// <summary>
                /// Same date-range shape as the other list requests. Unset bounds become
                /// DateTime.MinValue.
                /// </summary>
                public DateTime DateFrom { get; set; }
                public DateTime DateTill { get; set; }
                public int TenantID { get; set; }
            }

            public class SaleBillReturnFilterResponse
            {
                public string Message { get; set; }
                public int Code { get; set; }
                public bool Success { get; set; }
                public List<SaleBillsReturnForTallyData> SaleBillReturnList { get; set; }
            }

            /// <summary>
            /// Carries both a SaleBillReturnID and a CreditNoteNumber. The return update requests
            /// key on SaleBillReturnID, unlike purchase returns, which are keyed by the
            /// DebitNoteNumber string.
            /// </summary>
            public class SaleBillsReturnForTallyData
            {
                /// <summary>
                /// A plain int here but int? in the two return update requests, so it converts
                /// implicitly when copied there.
                /// </summary>
                public int SaleBillReturnID { get; set; }
                public string CreditNoteNumber { get; set; }
                public string ReturnDate { get; set; }
                public decimal? NetPaid { get; set; }
                public decimal? TaxableAmount { get; set; }
                public decimal? IGST_Amount { get; set; }
                public decimal? CGST_Amount { get; set; }
                public decimal? SGST_Amount { get; set; }
                public int? CustomerID { get; set; }
                public string CustomerName { get; set; }
                public string SalesLedgerName { get; set; }
                public string CustomerLedgerName { get; set; }
                public List<SaleBillReturnDetailData> saleBillReturnDetailList { get; set; }


            }

            /// <summary>
            /// Product row of a sale return. Its nullable decimals are not tied to one another.
            /// </summary>
            public class SaleBillReturnDetailData
            {
                public string ProductName { get; set; }
                public decimal? Quantity { get; set; }
                public decimal? TotalAmount { get; set; }
                public decimal? Rate { get; set; }
            }
            /// <summary>
            /// Flattens the status, the sale return header and one product row into one object.
            /// Each product repeats the same SaleBillReturnID.
            /// </summary>
            public class BasicSaleBillsReturnForTallyData
            {
                public string Message { get; set; }
                public int Code { get; set; }
                public bool Success { get; set; }


                public int SaleBillReturnID { get; set; }
                public string CreditNoteNumber { get; set; }
                public string ReturnDate { get; set; }
                public decimal? NetPaid { get; set; }
                public decimal? TaxableAmount { get; set; }
                public decimal? IGST_Amount { get; set; }
                public decimal? CGST_Amount { get; set; }
                public decimal? SGST_Amount { get; set; }
                public int? CustomerID { get; set; }
                public string CustomerName { get; set; }
                public string SalesLedgerName { get; set; }
                public string CustomerLedgerName { get; set; }
                public string ProductName { get; set; }
                public decimal? Quantity { get; set; }
                public decimal? TotalAmount { get; set; }
                public decimal? Rate { get; set; }
        }
            #endregion  Get Return Sale Bill List

        #region Update Tally Ledger in Sale Bill Return
        /// <summary>
        /// Attaches a ledger to a sale return picked out by SaleBillReturnID. Both IDs are nullable
        /// and the tenant is required.
        /// </summary>
        public class UpdateTallyLedgerInSaleBillReturnRequest
        {
            public int? SaleBillReturnID { get; set; }
            public int? TallyLedgerID { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateTallyLedgerInSaleBillReturnResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }

        #endregion

        #region Update Voucher Number in Sale Bill Return
        /// <summary>
        /// Sets a voucher number on a sale return. Both the return ID and the voucher number are
        /// int?, so null stays distinct from 0.
        /// </summary>
        public class UpdateVoucherNumberInSaleBillReturnRequest
        {
            public int? SaleBillReturnID { get; set; }
            public int? VoucherNumber { get; set; }
            public int TenantID { get; set; }
        }

        public class UpdateVoucherNumberInSaleBillReturnResponse
        {
            public string Message { get; set; }
            public bool? Success { get; set; }
            public int? Code { get; set; }
        }

        #endregion


    }
}
