// Plain stand-in for the Tally accounting package, written from this program's callers (src/MainPage.cs
// CreateOrUpdateTallyLedger and the CreateVoucher methods of the four voucher forms). It is not Tally.
// It holds one company and its ledgers, loaded from data.xml at start, keeps imported vouchers in memory,
// listens on http://127.0.0.1:9000/ only and writes one line to standard output for each request served.
// Build: dotnet build stubs/Tally; run the apphost stubs/Tally/bin/Debug/net10.0/Tally [path/to/data.xml]
// so that Process.GetProcessesByName("Tally") finds it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace TallyStandIn
{
    record Ledger(string Name, string Parent, string ClosingBalance);
    record Entry(string LedgerName, string IsDeemedPositive, string Amount);
    record Voucher(int Id, string Type, string Date, string Reference, string Party, List<Entry> Entries, int Items);

    static class Program
    {
        const string Prefix = "http://127.0.0.1:9000/";
        static string companyName;
        static readonly List<Ledger> ledgers = new List<Ledger>();
        static readonly List<Voucher> vouchers = new List<Voucher>();
        static int lastVoucherId;
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        static int Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.xml");
            try
            {
                XElement company = XDocument.Load(dataFile).Root.Element("COMPANY");
                companyName = (string)company.Attribute("NAME");
                foreach (XElement l in company.Elements("LEDGER"))
                    ledgers.Add(new Ledger((string)l.Attribute("NAME"), (string)l.Attribute("PARENT"), (string)l.Attribute("CLOSINGBALANCE") ?? "0"));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Tally stand-in: cannot read {dataFile}: {ex.Message}");
                return 1;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add(Prefix);
            try { listener.Start(); }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Tally stand-in: cannot listen on {Prefix}: {ex.Message}");
                return 1;
            }
            Console.WriteLine($"Tally stand-in listening on {Prefix} company '{companyName}' with {ledgers.Count} ledgers from {dataFile}");

            // One request at a time, so the in-memory state needs no locking.
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Serve(ctx); }
                catch (ObjectDisposedException)
                {
                    // HttpListener itself already answered (e.g. 411 for a body without a length).
                    Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url.AbsolutePath} -> answered by HttpListener itself");
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url.AbsolutePath} -> 500 {ex.GetType().Name}: {ex.Message}");
                    try { Reply(ctx, 500, ErrorXml("Internal error: " + ex.Message)); } catch { }
                }
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string what = $"{req.HttpMethod} {req.Url.AbsolutePath}";

            if (req.HttpMethod == "GET")
            {
                Reply(ctx, 200, new XElement("RESPONSE", $"Tally stand-in is running: {companyName}"));
                Console.WriteLine($"{what} -> 200 status");
                return;
            }
            if (req.HttpMethod != "POST")
            {
                Reply(ctx, 400, ErrorXml($"Unsupported method {req.HttpMethod}"));
                Console.WriteLine($"{what} -> 400 unsupported method");
                return;
            }

            string body;
            using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            XElement envelope;
            try { envelope = XDocument.Parse(body).Root; }
            catch (Exception ex)
            {
                Reply(ctx, 400, ErrorXml("Request is not well-formed XML: " + ex.Message));
                Console.WriteLine($"{what} -> 400 body is not XML");
                return;
            }

            XElement header = envelope.Name == "ENVELOPE" ? envelope.Element("HEADER") : null;
            string tallyRequest = Text(header?.Element("TALLYREQUEST"));
            string type = Text(header?.Element("TYPE"));
            string id = Text(header?.Element("ID"));

            if (Is(tallyRequest, "Export") && Is(type, "Collection") && Is(id, "Ledger"))
            {
                ExportLedgers(ctx, envelope, what);
                return;
            }
            XElement requestDesc = envelope.Element("BODY")?.Element("IMPORTDATA")?.Element("REQUESTDESC");
            if (Is(tallyRequest, "Import Data") && Is(Text(requestDesc?.Element("REPORTNAME")), "Vouchers"))
            {
                ImportVouchers(ctx, envelope, requestDesc, what);
                return;
            }

            string asked = $"TALLYREQUEST '{tallyRequest}' TYPE '{type}' ID '{id}' REPORTNAME '{Text(requestDesc?.Element("REPORTNAME"))}'";
            Reply(ctx, 400, ErrorXml("Unknown request: " + asked));
            Console.WriteLine($"{what} -> 400 unknown request ({asked})");
        }

        // ENVELOPE/BODY/DATA/COLLECTION/LEDGER, each with NAME and RESERVEDNAME attributes and PARENT and
        // CLOSINGBALANCE children that carry a TYPE attribute, so that JsonConvert.SerializeXmlNode turns
        // them into objects with "@TYPE" and "#text" (MainPage.CreateOrUpdateTallyLedger reads those).
        static void ExportLedgers(HttpListenerContext ctx, XElement envelope, string what)
        {
            string askedCompany = Text(envelope.Element("BODY")?.Element("DESC")?.Element("STATICVARIABLES")?.Element("SVCURRENTCOMPANY"));
            if (askedCompany != "" && askedCompany != companyName)
            {
                Reply(ctx, 400, ErrorXml($"Company '{askedCompany}' is not loaded"));
                Console.WriteLine($"{what} -> 400 ledger export for unknown company '{askedCompany}'");
                return;
            }
            // Closing balances come straight from data.xml and each LEDGER carries these fields
            // whatever the request asks for; imported vouchers never change them, unlike Tally,
            // where posting a voucher moves the closing balances of its ledgers.
            var collection = new XElement("COLLECTION",
                ledgers.Select(l => new XElement("LEDGER",
                    new XAttribute("NAME", l.Name),
                    new XAttribute("RESERVEDNAME", ""),
                    new XElement("PARENT", new XAttribute("TYPE", "String"), l.Parent),
                    new XElement("CLOSINGBALANCE", new XAttribute("TYPE", "Amount"), l.ClosingBalance))));
            var reply = new XElement("ENVELOPE",
                new XElement("HEADER", new XElement("VERSION", "1"), new XElement("STATUS", "1")),
                new XElement("BODY", new XElement("DESC"), new XElement("DATA", collection)));
            Reply(ctx, 200, reply);
            Console.WriteLine($"{what} -> 200 ledger export: {ledgers.Count} ledgers of '{companyName}'");
        }

        // ENVELOPE/BODY/IMPORTDATA/REQUESTDATA/TALLYMESSAGE/VOUCHER, as the voucher forms build it with
        // JsonConvert.DeserializeXNode(..., "ENVELOPE"). All vouchers are kept or none is.
        static void ImportVouchers(HttpListenerContext ctx, XElement envelope, XElement requestDesc, string what)
        {
            var errors = new List<string>();
            string askedCompany = Text(requestDesc.Element("STATICVARIABLES")?.Element("SVCURRENTCOMPANY"));
            List<XElement> found = envelope.Element("BODY").Element("IMPORTDATA").Elements("REQUESTDATA")
                .Elements("TALLYMESSAGE").Elements("VOUCHER").ToList();

            if (askedCompany != companyName)
                errors.Add($"Company '{askedCompany}' is not loaded (SVCURRENTCOMPANY); the open company is '{companyName}'");
            else if (found.Count == 0)
                errors.Add("No VOUCHER found in REQUESTDATA/TALLYMESSAGE");

            var pending = new List<Voucher>();
            if (errors.Count == 0)
            {
                int nextId = lastVoucherId;
                foreach (XElement v in found)
                {
                    string reference = Text(v.Element("REFERENCE"));
                    if (reference == "") reference = Text(v.Element("VOUCHERNUMBER"));
                    string vchType = Text(v.Element("VOUCHERTYPENAME"));
                    if (vchType == "") vchType = (string)v.Attribute("VCHTYPE") ?? "";
                    string party = Text(v.Element("PARTYLEDGERNAME"));
                    var entries = v.Elements().Where(e => e.Name == "LEDGERENTRIES.LIST" || e.Name == "ALLLEDGERENTRIES.LIST")
                        .Select(e => new Entry(Text(e.Element("LEDGERNAME")), Text(e.Element("ISDEEMEDPOSITIVE")), Text(e.Element("AMOUNT"))))
                        .ToList();

                    // Only the existence of the party and entry ledgers is checked; stock items
                    // are just counted, and amounts that do not sum to zero are still kept,
                    // whereas Tally refuses a voucher whose debit and credit totals differ or that
                    // names an unknown stock item.
                    var unknown = new[] { party }.Concat(entries.Select(e => e.LedgerName))
                        .Where(n => !HasLedger(n)).Distinct().Select(n => $"Ledger '{n}' does not exist").ToList();
                    if (entries.Count == 0) unknown.Add("no LEDGERENTRIES.LIST");
                    if (unknown.Count > 0)
                    {
                        errors.Add($"Voucher {vchType} '{reference}': " + string.Join("; ", unknown));
                        continue;
                    }
                    pending.Add(new Voucher(++nextId, vchType, Text(v.Element("DATE")), reference, party, entries,
                        v.Elements("INVENTORYENTRIES.LIST").Count() + v.Elements("ALLINVENTORYENTRIES.LIST").Count()));
                }
            }

            if (errors.Count > 0)
            {
                Reply(ctx, 200, ImportResponse(0, 0, errors));
                Console.WriteLine($"{what} -> 200 voucher import refused, nothing kept: {string.Join(" | ", errors)}");
                return;
            }

            // Kept vouchers live only in this list and are lost when the process ends, unlike
            // Tally, which saves them in the company's data.
            vouchers.AddRange(pending);
            lastVoucherId = pending[^1].Id;
            Reply(ctx, 200, ImportResponse(pending.Count, lastVoucherId, errors));
            Console.WriteLine($"{what} -> 200 voucher import: " + string.Join(" | ", pending.Select(Describe)));
        }

        static string Describe(Voucher v)
        {
            decimal total = 0;
            var parts = v.Entries.Select(e =>
            {
                bool ok = decimal.TryParse(e.Amount, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal a);
                if (ok) total += a;
                return $"{e.LedgerName} {e.Amount} ({(e.IsDeemedPositive == "" ? "-" : e.IsDeemedPositive)})";
            }).ToList();
            return $"kept VCHID {v.Id} type '{v.Type}' date {v.Date} ref '{v.Reference}' party '{v.Party}' entries [{string.Join("; ", parts)}] sum {total.ToString("0.############", CultureInfo.InvariantCulture)} items {v.Items}";
        }

        static XElement ImportResponse(int created, int lastVchId, List<string> errors)
        {
            var r = new XElement("RESPONSE",
                new XElement("CREATED", created),
                new XElement("ALTERED", 0),
                new XElement("DELETED", 0),
                new XElement("LASTVCHID", lastVchId),
                new XElement("LASTMID", 0),
                new XElement("COMBINED", 0),
                new XElement("IGNORED", 0),
                new XElement("ERRORS", errors.Count),
                new XElement("CANCELLED", 0),
                new XElement("EXCEPTIONS", 0));
            foreach (string e in errors) r.Add(new XElement("LINEERROR", e));
            return r;
        }

        static XElement ErrorXml(string message) =>
            new XElement("RESPONSE", new XElement("ERRORS", 1), new XElement("LINEERROR", message));

        static bool HasLedger(string name) => name != "" && ledgers.Any(l => l.Name == name);

        static string Text(XElement e) => e?.Value.Trim() ?? "";

        static bool Is(string value, string expected) => string.Equals(value, expected, StringComparison.OrdinalIgnoreCase);

        static void Reply(HttpListenerContext ctx, int status, XElement xml)
        {
            byte[] bytes = Utf8.GetBytes(xml.ToString());
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
