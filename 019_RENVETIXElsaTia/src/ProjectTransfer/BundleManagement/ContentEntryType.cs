/*
 * Flag set classifying bundle content entries; DocumentChild (66) is Document (64) combined with
 * Child (2).
 */
using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

[Flags]
public enum ContentEntryType
{
    Unspecified = 0,
    Main = 1,
    Child = 2,
    Attachment = 4,
    DocumentChild = 66,
    DocumentAttachment = 68,
    Model = 129,
    Document = 64,
}
