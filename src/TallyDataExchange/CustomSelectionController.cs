/*
 * Subclasses the Syncfusion SfDataGrid row selection controller with a public HandleKeyOperations
 * method. The method hands a KeyEventArgs to the base controller's key handling unchanged.
 */
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.WinForms.DataGrid.Enums;
using System.Windows.Forms;
using Syncfusion.WinForms.Input.Enums;

namespace TallyDataExchange
{
    public class CustomSelectionController : Syncfusion.WinForms.DataGrid.Interactivity.RowSelectionController
    {
        public CustomSelectionController(Syncfusion.WinForms.DataGrid.SfDataGrid dataGrid)
            : base(dataGrid)
        {
        }

        public void HandleKeyOperations(KeyEventArgs e)
        {
            base.HandleKeyOperations(e);
        }
    }
}
