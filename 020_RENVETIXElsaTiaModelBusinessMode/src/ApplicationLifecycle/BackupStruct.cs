/*
 * Read-only value pairing a creation time with a file name, both fixed by the constructor.
 */
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle {
  internal struct BackupStruct {
    internal DateTime Created { get; }
    internal string FileName { get; }
    internal BackupStruct(DateTime created, string fileName) {
      Created = created;
      FileName = fileName;
    }
  }
}
