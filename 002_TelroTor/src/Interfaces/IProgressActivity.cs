/*
 * Implementers supply a paired show and hide call for a progress dialog.
 */
namespace TelroTor.Interfaces
{
    public interface IProgressActivity
    {
        void ShowProgressDialog();
        void HideProgressDialog();
    }
}
