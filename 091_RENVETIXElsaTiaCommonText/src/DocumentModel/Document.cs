using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;
using RENVETIX.ElsaTia.Common.Text.Internal;
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
}
