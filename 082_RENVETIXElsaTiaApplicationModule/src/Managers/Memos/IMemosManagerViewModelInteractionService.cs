/*
 * Memo-manager UI operations added to the common set: adding the given memos as documents, editing
 * a memo's text medium, creating a memo through a dialog client, and setting memo type.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos
{
    public interface IMemosManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        void AddDocuments(IReadOnlyCollection<Memo> memosToBeAdded);

        void EditTextMedium(Memo memo);

        Memo CreateMemo(CreateMemoDialogClient client);

        void SetMemoType(IReadOnlyCollection<Memo> memos);
    }
}
