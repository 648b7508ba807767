/*
 * Lists the categories a survey field can have; Ignore is the default value.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    public enum SurveyFieldCategory
    {
        Ignore,
        Name,
        Author,
        Date,
        Comment,
        Toggle,
        SingleSelect,
        MultiSelect,
        Code
    }
}
