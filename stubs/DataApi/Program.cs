// Stand-in for the company's online data service (the billing service TallyZalroRen reads bills
// from and writes ledger links and voucher numbers back to). The real service can't be had here;
// this one is written from the program's callers in src/ and the shapes in src/DataAPIModel.cs.
// It answers POST /Api/<Name> on http://127.0.0.1:5080/ only, computing every reply from its seed
// data (data.json, read at start) and from what it was told since it started (kept in memory,
// never written back). It writes one line to standard output for each request it served.
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DataApi;

/// <summary>
/// Runs an HTTP listener that handles one request at a time and sends each POST to a handler chosen
/// from Calls by the name after /Api/, ignoring case and a trailing slash; other methods get 405,
/// and unknown names get 404. Every body is read into the single Request shape. Each handler finds
/// the tenant by TenantID, then the bill, vendor, customer or ledger by its key, and either changes
/// it in the loaded Store or builds a reply from it. Bill amounts are not stored; Document.Totals
/// works them out from each item's quantity and rate, the GST rate and the inter-state flag. An
/// ApiError becomes a reply with its own status, and any other exception becomes a 500, both with
/// Success false; some handlers instead return Success false with status 200.
/// </summary>
public static class Program
{
    const string Prefix = "http://127.0.0.1:5080/";

    static readonly JsonSerializerOptions ReadOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        NumberHandling = JsonNumberHandling.AllowReadingFromString,
    };

    static readonly JsonSerializerOptions WriteOptions = new()
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    static readonly Dictionary<string, Func<Request, object>> Calls = new(StringComparer.OrdinalIgnoreCase)
    {
        ["ValidateTallyUser"] = ValidateTallyUser,
        ["GetCompanySettingForTally"] = GetCompanySettingForTally,
        ["InsertOrUpdateLedger"] = InsertOrUpdateLedger,
        ["ListOfTallyLedger"] = ListOfTallyLedger,
        ["GetPurchaseSetting"] = GetPurchaseSetting,
        ["GetSaleSetting"] = GetSaleSetting,
        ["PurchaseBillsForTally"] = PurchaseBillsForTally,
        ["UpdateTallyLedgerInPurchaseBill"] = UpdateTallyLedgerInPurchaseBill,
        ["UpdateTallyLedgerInVendor"] = UpdateTallyLedgerInVendor,
        ["UpdateVoucherNumberInPurchaseBill"] = UpdateVoucherNumberInPurchaseBill,
        ["SaleBillsForTally"] = SaleBillsForTally,
        ["UpdateTallyLedgerInCustomer"] = UpdateTallyLedgerInCustomer,
        ["UpdateVoucherNumberInSaleBill"] = UpdateVoucherNumberInSaleBill,
        ["ReturnedPurchaseBillsForTally"] = ReturnedPurchaseBillsForTally,
        ["UpdateTallyLedgerInPurchaseBillReturn"] = UpdateTallyLedgerInPurchaseBillReturn,
        ["UpdateVoucherNumberInPurchaseBillReturn"] = UpdateVoucherNumberInPurchaseBillReturn,
        ["ReturnedSaleBillsForTally"] = ReturnedSaleBillsForTally,
        ["UpdateVoucherNumberInSaleBillReturn"] = UpdateVoucherNumberInSaleBillReturn,
    };

    static Store data = new();

    /// <summary>Optional argument: the data file; by default data.json beside the program.</summary>
    public static void Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json");
        data = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), ReadOptions)
            ?? throw new InvalidDataException(path + " holds no data");

        using var listener = new HttpListener();
        listener.Prefixes.Add(Prefix);
        listener.Start();
        Console.Error.WriteLine($"Data service stand-in on {Prefix}, seed data {path}");
        // One request at a time, so the state needs no locking.
        while (true)
            Serve(listener.GetContext());
    }

    static void Serve(HttpListenerContext context)
    {
        string path = context.Request.Url!.AbsolutePath;
        int status = 200;
        object reply;
        try
        {
            reply = Answer(context.Request, path);
        }
        catch (ApiError e)
        {
            status = e.Status;
            reply = new { Success = false, Code = e.Status, Message = e.Message };
        }
        catch (Exception e)
        {
            status = 500;
            reply = new { Success = false, Code = 500, Message = e.Message };
        }

        // The line is written before the reply goes out, so a client that has its reply finds it.
        Console.WriteLine($"{context.Request.HttpMethod} {path} {status}");
        byte[] body = JsonSerializer.SerializeToUtf8Bytes(reply, WriteOptions);
        HttpListenerResponse response = context.Response;
        try
        {
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body);
            response.Close();
        }
        catch (Exception e) when (e is HttpListenerException or IOException)
        {
            Console.Error.WriteLine($"Reply to {path} not delivered: {e.Message}");
        }
    }

    static object Answer(HttpListenerRequest http, string path)
    {
        if (http.HttpMethod != "POST")
            throw new ApiError(405, "Only POST is answered");
        string name = path.TrimEnd('/');
        if (!name.StartsWith("/Api/", StringComparison.OrdinalIgnoreCase) || !Calls.TryGetValue(name[5..], out var call))
            throw new ApiError(404, $"Unknown call {path}");

        string text = new StreamReader(http.InputStream, Encoding.UTF8).ReadToEnd();
        Request request;
        try
        {
            request = JsonSerializer.Deserialize<Request>(text, ReadOptions) ?? throw new ApiError(400, "The body is null");
        }
        catch (JsonException e)
        {
            throw new ApiError(400, "The body is not the JSON this call takes: " + e.Message);
        }
        return call(request);
    }

    // ---- users, company and ledgers ----

    static object ValidateTallyUser(Request r)
    {
        Tenant? tenant = data.Tenants.FirstOrDefault(t => t.TenantID == r.TenantID);
        if (tenant == null)
            return new { Success = false, Code = 401, Message = $"Unknown tenant {r.TenantID}" };
        bool valid = tenant.Users.Any(u => u.UserName == r.TallyUtilityUserName && u.Password == r.TallyUtilityPassword);
        return valid
            ? new { Success = true, Code = 200, Message = $"User {r.TallyUtilityUserName} of tenant {tenant.TenantID} is valid" }
            : new { Success = false, Code = 401, Message = "Invalid user name or password" };
    }

    static object GetCompanySettingForTally(Request r)
    {
        Tenant tenant = data.Tenants.FirstOrDefault(t => t.TenantID == r.TenantID)
            ?? throw new ApiError(404, $"Unknown tenant {r.TenantID}");
        Company c = tenant.Company;
        return new
        {
            Success = true,
            Code = 200,
            Message = "Company setting found",
            c.TallyURL,
            c.TallyCompanyName,
            c.IsEducationalMode,
            c.CompanyAddressLine1,
            c.CompanyAddressLine2,
        };
    }

    static object InsertOrUpdateLedger(Request r)
    {
        Tenant tenant = TenantOf(r);
        if (string.IsNullOrWhiteSpace(r.NAME))
            throw new ApiError(400, "NAME is missing");
        Ledger? ledger = tenant.Ledgers.FirstOrDefault(l => string.Equals(l.LedgerName, r.NAME, StringComparison.OrdinalIgnoreCase));
        bool isNew = ledger == null;
        if (ledger == null)
        {
            int next = data.Tenants.SelectMany(t => t.Ledgers).Select(l => l.TallyLedgerID).DefaultIfEmpty(0).Max() + 1;
            ledger = new Ledger { TallyLedgerID = next, LedgerName = r.NAME };
            tenant.Ledgers.Add(ledger);
        }
        ledger.ParentName = r.PARENT?.Text ?? "";
        ledger.ClosingBalanceValue = r.CLOSINGBALANCE?.Text ?? "";
        return new
        {
            Success = true,
            Code = 200,
            Message = $"Ledger {ledger.TallyLedgerID} {ledger.LedgerName} {(isNew ? "inserted" : "updated")}",
            ListOfLedgerData = new[] { ledger },
        };
    }

    static object ListOfTallyLedger(Request r)
    {
        Tenant tenant = TenantOf(r);
        return new
        {
            Success = true,
            Code = 200,
            Message = $"{tenant.Ledgers.Count} ledger(s)",
            ListOfLedgerData = tenant.Ledgers.OrderBy(l => l.TallyLedgerID).ToList(),
        };
    }

    // ---- settings: ledger names are looked up from the ids at reply time ----

    static object GetPurchaseSetting(Request r)
    {
        Tenant tenant = TenantOf(r);
        PurchaseSetting? s = tenant.PurchaseSetting;
        if (s == null)
            return new { Success = "false", Code = 404, Message = $"Tenant {tenant.TenantID} has no purchase setting" };
        return new
        {
            Success = "true",
            Code = 200,
            Message = "Purchase setting found",
            s.PurchaseSettingID,
            s.IGST_ID,
            IGST_Name = NameOf(tenant, s.IGST_ID),
            s.CGST_ID,
            CGST_Name = NameOf(tenant, s.CGST_ID),
            s.SGST_ID,
            SGST_Name = NameOf(tenant, s.SGST_ID),
            s.RoundOff_ID,
            RoundOff_Name = NameOf(tenant, s.RoundOff_ID),
            tenant.TenantID,
            PurchaseSettingDetailList = s.LedgerIDs.Select(id => new { LedgerID = id, LedgerName = NameOf(tenant, id) }).ToList(),
        };
    }

    static object GetSaleSetting(Request r)
    {
        Tenant tenant = TenantOf(r);
        SaleSetting? s = tenant.SaleSetting;
        if (s == null)
            return new { Success = "false", Code = 404, Message = $"Tenant {tenant.TenantID} has no sale setting" };
        return new
        {
            Success = "true",
            Code = 200,
            Message = "Sale setting found",
            s.SaleSettingID,
            SaleName = NameOf(tenant, s.SaleLedgerID),
            s.IGST_ID,
            IGST_Name = NameOf(tenant, s.IGST_ID),
            s.CGST_ID,
            CGST_Name = NameOf(tenant, s.CGST_ID),
            s.SGST_ID,
            SGST_Name = NameOf(tenant, s.SGST_ID),
            tenant.TenantID,
        };
    }

    // ---- purchase bills ----

    static object PurchaseBillsForTally(Request r)
    {
        Tenant tenant = TenantOf(r);
        var (from, till) = RangeOf(r);
        var list = tenant.PurchaseBills
            .Where(b => b.ReceiptDate.Date >= from && b.ReceiptDate.Date <= till)
            .OrderBy(b => b.ReceiptDate).ThenBy(b => b.MRN)
            .Select(b =>
            {
                Totals x = b.Totals();
                Party? vendor = tenant.Vendors.FirstOrDefault(v => v.ID == b.VendorID);
                return new
                {
                    b.MRN,
                    ReceiptDate = b.ReceiptDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                    b.TaxInvoiceNumber,
                    TaxInvoiceDate = b.TaxInvoiceDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                    VendorName = vendor?.Name ?? "",
                    PurchaseAmount = x.Taxable,
                    PartyLedgerAmount = x.Party.ToString(CultureInfo.InvariantCulture),
                    Total_SGST = x.Sgst,
                    Total_CGST = x.Cgst,
                    Total_IGST = x.Igst,
                    RoundOff = x.RoundOff,
                    PurchaseLedgerName = NameOf(tenant, b.PurchaseLedgerID),
                    VendorLedgerName = NameOf(tenant, vendor?.TallyLedgerID),
                    b.VendorID,
                    b.VoucherNumber,
                    purchaseBillDetailList = b.Lines(),
                };
            })
            .ToList();
        return new { Success = true, Code = 200, Message = $"{list.Count} purchase bill(s)", PurchaseBillList = list };
    }

    static object UpdateTallyLedgerInPurchaseBill(Request r)
    {
        Tenant tenant = TenantOf(r);
        PurchaseBill bill = PurchaseBillOf(tenant, r.MRN);
        bill.PurchaseLedgerID = PurchaseLedgerOf(tenant, r.TallyLedgerID).TallyLedgerID;
        return Done($"Purchase ledger of MRN {bill.MRN} is now {NameOf(tenant, bill.PurchaseLedgerID)}");
    }

    static object UpdateTallyLedgerInVendor(Request r)
    {
        Tenant tenant = TenantOf(r);
        Party vendor = tenant.Vendors.FirstOrDefault(v => v.ID == r.VendorID)
            ?? throw new ApiError(400, $"Unknown vendor {r.VendorID} for tenant {tenant.TenantID}");
        vendor.TallyLedgerID = LedgerOf(tenant, r.TallyLedgerID).TallyLedgerID;
        return Done($"Vendor {vendor.ID} {vendor.Name} is now linked to {NameOf(tenant, vendor.TallyLedgerID)}");
    }

    static object UpdateVoucherNumberInPurchaseBill(Request r)
    {
        Tenant tenant = TenantOf(r);
        PurchaseBill bill = PurchaseBillOf(tenant, r.MRN);
        bill.VoucherNumber = VoucherNumberOf(r);
        return Done($"Voucher number of MRN {bill.MRN} is now {bill.VoucherNumber}");
    }

    // ---- sale bills ----

    static object SaleBillsForTally(Request r)
    {
        Tenant tenant = TenantOf(r);
        var (from, till) = RangeOf(r);
        var list = tenant.SaleBills
            .Where(b => b.SaleDate.Date >= from && b.SaleDate.Date <= till)
            .OrderBy(b => b.SaleDate).ThenBy(b => b.SaleBillID)
            .Select(b =>
            {
                Totals x = b.Totals();
                Party? customer = tenant.Customers.FirstOrDefault(c => c.ID == b.CustomerID);
                return new
                {
                    b.SaleBillID,
                    b.TaxInvoiceNumber,
                    SaleDate = b.SaleDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    NetPaid = x.Net,
                    TaxableAmount = x.Taxable,
                    IGST_Amount = x.Igst,
                    CGST_Amount = x.Cgst,
                    SGST_Amount = x.Sgst,
                    b.CustomerID,
                    CustomerName = customer?.Name ?? "",
                    SalesLedgerName = NameOf(tenant, tenant.SaleSetting?.SaleLedgerID),
                    CustomerLedgerName = NameOf(tenant, customer?.TallyLedgerID),
                    b.VoucherNumber, // not in SaleBillsForTallyData; the client ignores it
                    saleBillDetailList = b.Lines(),
                };
            })
            .ToList();
        return new { Success = true, Code = 200, Message = $"{list.Count} sale bill(s)", SaleBillList = list };
    }

    static object UpdateTallyLedgerInCustomer(Request r)
    {
        Tenant tenant = TenantOf(r);
        Party customer = tenant.Customers.FirstOrDefault(c => c.ID == r.CustomerID)
            ?? throw new ApiError(400, $"Unknown customer {r.CustomerID} for tenant {tenant.TenantID}");
        customer.TallyLedgerID = LedgerOf(tenant, r.TallyLedgerID).TallyLedgerID;
        return Done($"Customer {customer.ID} {customer.Name} is now linked to {NameOf(tenant, customer.TallyLedgerID)}");
    }

    static object UpdateVoucherNumberInSaleBill(Request r)
    {
        Tenant tenant = TenantOf(r);
        SaleBill bill = tenant.SaleBills.FirstOrDefault(b => b.SaleBillID == r.SaleBillID)
            ?? throw new ApiError(400, $"Unknown sale bill {r.SaleBillID} for tenant {tenant.TenantID}");
        bill.VoucherNumber = VoucherNumberOf(r);
        return Done($"Voucher number of sale bill {bill.SaleBillID} is now {bill.VoucherNumber}");
    }

    // ---- purchase returns ----

    static object ReturnedPurchaseBillsForTally(Request r)
    {
        Tenant tenant = TenantOf(r);
        var (from, till) = RangeOf(r);
        var list = tenant.PurchaseReturns
            .Where(b => b.ReturnDate.Date >= from && b.ReturnDate.Date <= till)
            .OrderBy(b => b.ReturnDate).ThenBy(b => b.DebitNoteNumber)
            .Select(b =>
            {
                Totals x = b.Totals();
                Party? vendor = tenant.Vendors.FirstOrDefault(v => v.ID == b.VendorID);
                return new
                {
                    ReturnDate = b.ReturnDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                    VendorName = vendor?.Name ?? "",
                    PurchaseAmount = x.Taxable,
                    PartyLedgerAmount = x.Party.ToString(CultureInfo.InvariantCulture),
                    Total_SGST = x.Sgst,
                    Total_CGST = x.Cgst,
                    Total_IGST = x.Igst,
                    RoundOff = x.RoundOff,
                    PurchaseLedgerName = NameOf(tenant, b.PurchaseLedgerID),
                    VendorLedgerName = NameOf(tenant, vendor?.TallyLedgerID),
                    b.VendorID,
                    b.VoucherNumber,
                    b.DebitNoteNumber,
                    purchaseBillReturnDetailList = b.Lines(),
                };
            })
            .ToList();
        return new { Success = true, Code = 200, Message = $"{list.Count} purchase return(s)", PurchaseBillReturnList = list };
    }

    static object UpdateTallyLedgerInPurchaseBillReturn(Request r)
    {
        Tenant tenant = TenantOf(r);
        PurchaseReturn bill = PurchaseReturnOf(tenant, r.DebitNoteNumber);
        bill.PurchaseLedgerID = PurchaseLedgerOf(tenant, r.TallyLedgerID).TallyLedgerID;
        return Done($"Purchase ledger of debit note {bill.DebitNoteNumber} is now {NameOf(tenant, bill.PurchaseLedgerID)}");
    }

    static object UpdateVoucherNumberInPurchaseBillReturn(Request r)
    {
        Tenant tenant = TenantOf(r);
        PurchaseReturn bill = PurchaseReturnOf(tenant, r.DebitNoteNumber);
        bill.VoucherNumber = VoucherNumberOf(r);
        return Done($"Voucher number of debit note {bill.DebitNoteNumber} is now {bill.VoucherNumber}");
    }

    // ---- sale returns ----

    static object ReturnedSaleBillsForTally(Request r)
    {
        Tenant tenant = TenantOf(r);
        var (from, till) = RangeOf(r);
        var list = tenant.SaleReturns
            .Where(b => b.ReturnDate.Date >= from && b.ReturnDate.Date <= till)
            .OrderBy(b => b.ReturnDate).ThenBy(b => b.SaleBillReturnID)
            .Select(b =>
            {
                Totals x = b.Totals();
                Party? customer = tenant.Customers.FirstOrDefault(c => c.ID == b.CustomerID);
                return new
                {
                    b.SaleBillReturnID,
                    b.CreditNoteNumber,
                    ReturnDate = b.ReturnDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    NetPaid = x.Net,
                    TaxableAmount = x.Taxable,
                    IGST_Amount = x.Igst,
                    CGST_Amount = x.Cgst,
                    SGST_Amount = x.Sgst,
                    b.CustomerID,
                    CustomerName = customer?.Name ?? "",
                    SalesLedgerName = NameOf(tenant, tenant.SaleSetting?.SaleLedgerID),
                    CustomerLedgerName = NameOf(tenant, customer?.TallyLedgerID),
                    b.VoucherNumber, // not in SaleBillsReturnForTallyData; the client ignores it
                    saleBillReturnDetailList = b.Lines(),
                };
            })
            .ToList();
        return new { Success = true, Code = 200, Message = $"{list.Count} sale return(s)", SaleBillReturnList = list };
    }

    static object UpdateVoucherNumberInSaleBillReturn(Request r)
    {
        Tenant tenant = TenantOf(r);
        SaleReturn bill = tenant.SaleReturns.FirstOrDefault(b => b.SaleBillReturnID == r.SaleBillReturnID)
            ?? throw new ApiError(400, $"Unknown sale return {r.SaleBillReturnID} for tenant {tenant.TenantID}");
        bill.VoucherNumber = VoucherNumberOf(r);
        return Done($"Voucher number of sale return {bill.SaleBillReturnID} is now {bill.VoucherNumber}");
    }

    // ---- lookups ----

    static object Done(string message) => new { Success = true, Code = 200, Message = message };

    static Tenant TenantOf(Request r) =>
        data.Tenants.FirstOrDefault(t => t.TenantID == r.TenantID) ?? throw new ApiError(400, $"Unknown tenant {r.TenantID}");

    static Ledger LedgerOf(Tenant tenant, int? id)
    {
        if (id == null)
            throw new ApiError(400, "TallyLedgerID is missing");
        return tenant.Ledgers.FirstOrDefault(l => l.TallyLedgerID == id)
            ?? throw new ApiError(400, $"Unknown ledger {id} for tenant {tenant.TenantID}");
    }

    /// <summary>A ledger the tenant's purchase setting lists as a purchase ledger.</summary>
    static Ledger PurchaseLedgerOf(Tenant tenant, int? id)
    {
        Ledger ledger = LedgerOf(tenant, id);
        if (tenant.PurchaseSetting == null || !tenant.PurchaseSetting.LedgerIDs.Contains(ledger.TallyLedgerID))
            throw new ApiError(400, $"Ledger {ledger.TallyLedgerID} {ledger.LedgerName} is not a purchase ledger of tenant {tenant.TenantID}'s purchase setting");
        return ledger;
    }

    /// <summary>The ledger's name, or empty when nothing is linked.</summary>
    static string NameOf(Tenant tenant, int? id) =>
        tenant.Ledgers.FirstOrDefault(l => l.TallyLedgerID == id)?.LedgerName ?? "";

    static PurchaseBill PurchaseBillOf(Tenant tenant, string? mrn) =>
        tenant.PurchaseBills.FirstOrDefault(b => string.Equals(b.MRN, mrn, StringComparison.OrdinalIgnoreCase))
        ?? throw new ApiError(400, $"Unknown MRN '{mrn}' for tenant {tenant.TenantID}");

    static PurchaseReturn PurchaseReturnOf(Tenant tenant, string? number) =>
        tenant.PurchaseReturns.FirstOrDefault(b => string.Equals(b.DebitNoteNumber, number, StringComparison.OrdinalIgnoreCase))
        ?? throw new ApiError(400, $"Unknown debit note '{number}' for tenant {tenant.TenantID}");

    static string VoucherNumberOf(Request r) =>
        r.VoucherNumber?.ToString(CultureInfo.InvariantCulture) ?? throw new ApiError(400, "VoucherNumber is missing");

    /// <summary>
    /// DateFrom and DateTill come as the client's ToShortDateString() text, read here in the
    /// current culture (ISO text reads too).
    /// </summary>
    static (DateTime From, DateTime Till) RangeOf(Request r) =>
        (DateOf(r.DateFrom, "DateFrom"), DateOf(r.DateTill, "DateTill"));

    static DateTime DateOf(string? text, string field) =>
        text == null ? throw new ApiError(400, field + " is missing")
        : DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date) ? date.Date
        : throw new ApiError(400, $"{field} '{text}' is not a date");
}

sealed class ApiError(int status, string message) : Exception(message)
{
    public int Status { get; } = status;
}

/// <summary>Every field any call sends; each call reads the ones it needs.</summary>
sealed class Request
{
    public int TenantID { get; set; }
    public string? TallyUtilityUserName { get; set; }
    public string? TallyUtilityPassword { get; set; }
    public string? NAME { get; set; }
    public TypedText? PARENT { get; set; }
    public TypedText? CLOSINGBALANCE { get; set; }
    public string? DateFrom { get; set; }
    public string? DateTill { get; set; }
    public string? MRN { get; set; }
    public string? DebitNoteNumber { get; set; }
    public int? VendorID { get; set; }
    public int? CustomerID { get; set; }
    public int? SaleBillID { get; set; }
    public int? SaleBillReturnID { get; set; }
    public int? TallyLedgerID { get; set; }
    public int? VoucherNumber { get; set; }
}

sealed class TypedText
{
    public string? TYPE { get; set; }
    public string? Text { get; set; }
}

// ---- the data file ----

sealed class Store
{
    public List<Tenant> Tenants { get; set; } = [];
}

sealed class Tenant
{
    public int TenantID { get; set; }
    public List<User> Users { get; set; } = [];
    public Company Company { get; set; } = new();
    public List<Ledger> Ledgers { get; set; } = [];
    public PurchaseSetting? PurchaseSetting { get; set; }
    public SaleSetting? SaleSetting { get; set; }
    public List<Party> Vendors { get; set; } = [];
    public List<Party> Customers { get; set; } = [];
    public List<PurchaseBill> PurchaseBills { get; set; } = [];
    public List<SaleBill> SaleBills { get; set; } = [];
    public List<PurchaseReturn> PurchaseReturns { get; set; } = [];
    public List<SaleReturn> SaleReturns { get; set; } = [];
}

sealed class User
{
    public string UserName { get; set; } = "";
    public string Password { get; set; } = "";
}

sealed class Company
{
    public string TallyURL { get; set; } = "";
    public string TallyCompanyName { get; set; } = "";
    public bool IsEducationalMode { get; set; }
    public string CompanyAddressLine1 { get; set; } = "";
    public string CompanyAddressLine2 { get; set; } = "";
}

/// <summary>Serialized as it stands into ListOfLedgerData.</summary>
sealed class Ledger
{
    public int TallyLedgerID { get; set; }
    public string LedgerName { get; set; } = "";
    public string ParentName { get; set; } = "";
    public string ClosingBalanceValue { get; set; } = "";
}

sealed class PurchaseSetting
{
    public int PurchaseSettingID { get; set; }
    public int? IGST_ID { get; set; }
    public int? CGST_ID { get; set; }
    public int? SGST_ID { get; set; }
    public int? RoundOff_ID { get; set; }
    public List<int> LedgerIDs { get; set; } = [];
}

sealed class SaleSetting
{
    public int SaleSettingID { get; set; }
    public int? SaleLedgerID { get; set; }
    public int? IGST_ID { get; set; }
    public int? CGST_ID { get; set; }
    public int? SGST_ID { get; set; }
}

/// <summary>A vendor or a customer, and the ledger it is linked to, if any.</summary>
sealed class Party
{
    public int ID { get; set; }
    public string Name { get; set; } = "";
    public int? TallyLedgerID { get; set; }
}

sealed class Item
{
    public string ProductName { get; set; } = "";
    public decimal Quantity { get; set; }
    public decimal Rate { get; set; }
}

record Totals(decimal Taxable, decimal Igst, decimal Cgst, decimal Sgst, decimal RoundOff)
{
    /// <summary>Net paid of a sale: taxable amount plus taxes.</summary>
    public decimal Net => Taxable + Igst + Cgst + Sgst;

    /// <summary>Party ledger amount of a purchase: purchase amount plus taxes plus round-off.</summary>
    public decimal Party => Net + RoundOff;
}

/// <summary>What the four kinds of bill share: item lines, a GST rate and the recorded voucher.</summary>
abstract class Document
{
    public decimal GstRate { get; set; }
    public bool InterState { get; set; }
    public string VoucherNumber { get; set; } = "";
    public List<Item> Items { get; set; } = [];

    public object Lines() => Items
        .Select(i => new { i.ProductName, i.Quantity, TotalAmount = Money(i.Quantity * i.Rate), i.Rate })
        .ToList();

    /// <summary>
    /// Worked out from the item lines: IGST at the full rate on an inter-state bill, else CGST and
    /// SGST at half the rate each; the round-off brings the total to whole rupees.
    /// </summary>
    public Totals Totals()
    {
        decimal taxable = Money(Items.Sum(i => Money(i.Quantity * i.Rate)));
        decimal igst = InterState ? Money(taxable * GstRate / 100) : Money(0);
        decimal half = InterState ? Money(0) : Money(taxable * GstRate / 200);
        decimal total = taxable + igst + half + half;
        return new Totals(taxable, igst, half, half, Money(Math.Round(total, MidpointRounding.AwayFromZero) - total));
    }

    /// <summary>Rounded to paise and always written with two decimals.</summary>
    static decimal Money(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero) + 0.00m;
}

sealed class PurchaseBill : Document
{
    public string MRN { get; set; } = "";
    public DateTime ReceiptDate { get; set; }
    public string TaxInvoiceNumber { get; set; } = "";
    public DateTime TaxInvoiceDate { get; set; }
    public int VendorID { get; set; }
    public int? PurchaseLedgerID { get; set; }
}

sealed class PurchaseReturn : Document
{
    public string DebitNoteNumber { get; set; } = "";
    public DateTime ReturnDate { get; set; }
    public int VendorID { get; set; }
    public int? PurchaseLedgerID { get; set; }
}

sealed class SaleBill : Document
{
    public int SaleBillID { get; set; }
    public string TaxInvoiceNumber { get; set; } = "";
    public DateTime SaleDate { get; set; }
    public int CustomerID { get; set; }
}

sealed class SaleReturn : Document
{
    public int SaleBillReturnID { get; set; }
    public string CreditNoteNumber { get; set; } = "";
    public DateTime ReturnDate { get; set; }
    public int CustomerID { get; set; }
}
