/*
 * Memo manager interaction that adds memo creation, editing, typing and content export on top of
 * the base service.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;

public interface IMemosManagerViewModelInteractionService : IManagerViewModelInteractionService
{
    void AddDocuments(IReadOnlyCollection<Memo> memosToBeAdded);

    void EditTextMedium(Memo memo);

    void OpenMemoEditor(Memo memo);

    Memo CreateMemo(CreateMemoDialogClient client);

    void SetMemoType(IReadOnlyCollection<Memo> memos);

    /// <summary>
    /// A single memo asks for a file name, while several memos ask only for a target folder. Both
    /// return false on cancel.
    /// </summary>
    bool AskForExportMemoContentSavePath(Memo memo, out string fileName);

    bool AskForExportMemosContentSavePath(out string folder);

    /// <summary>
    /// Gets the exported count and the list of failure messages.
    /// </summary>
    void ReportMemoExportFailures(int numberOfMemosExported, List<string> exportFailures);

    void RefreshList();

    string ActiveSortPropertyName { get; }
}
