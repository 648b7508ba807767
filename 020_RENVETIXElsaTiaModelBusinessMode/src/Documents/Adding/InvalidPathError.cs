/*
 * A validation error that carries an invalid path, which its default text formats into a localized
 * message.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding {
  public class InvalidPathError : ValidationError {
    public string Path { get; internal set; }

    public InvalidPathError(string path) {
      this.Path = path;
    }

    public override UiString DefaultErrorText => UiStringExtensions.UiString(String.Format(UiStrings.InvalidPathError__The_path_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_valid〳Period〵, this.Path));
  }
}
