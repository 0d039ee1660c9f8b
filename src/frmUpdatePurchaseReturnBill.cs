using System.Collections.Generic;
using static TallyZalroRen.DataAPIModel;

namespace TallyZalroRen
{
    /// <summary>
    /// Form to select a purchase ledger of the purchase setting and update it in the chosen
    /// purchase returns, by debit note number.
    /// </summary>
    public partial class frmUpdatePurchaseReturnBill : frmUpdatePurchaseBill
    {
        protected override string APIName => "/Api/UpdateTallyLedgerInPurchaseBillReturn";

        public frmUpdatePurchaseReturnBill(List<string> debitNoteNumbers) : base(debitNoteNumbers)
        {
            this.Text = lblTitle.Text = "Update Purchase Return Ledger";
        }

        protected override object CreateUpdateRequest(string debitNoteNumber, int TallyLedgerID)
        {
            return new UpdatePurchaseBillReturnForTallyRequest()
            {
                DebitNoteNumber = debitNoteNumber,
                TallyLedgerID = TallyLedgerID,
                TenantID = GlobalConnection.gLoggedTenantID
            };
        }
    }
}
