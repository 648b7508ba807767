namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
}
