using System.Drawing;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Aspose.Words.Markup;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Shared;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using Color = System.Drawing.Color;
using ParagraphAlignment = Aspose.Words.ParagraphAlignment;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText
{
}
