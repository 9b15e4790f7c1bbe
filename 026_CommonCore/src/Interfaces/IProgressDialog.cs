/*
 * Contract for a dialog that takes ProgressItem updates, called by ProgressDialogWrapperCore.
 */
using Common.Core.Items;

namespace Common.Core.Interfaces
{
    public interface IProgressDialog
    {
        void SetProgress(ProgressItem value);
    }
}
