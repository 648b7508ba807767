using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Surveys;

/// <summary> Offers the survey services with access to the decoded survey content of a medium. The medium carries the
///   survey content as an XML file, which the serializer reads. </summary>
public static class SurveyTableProvider
{
    /// <summary> Returns the decoded survey of the medium, or null when it has no decodable survey content. </summary>
    public static SurveyTable ForMedium(ProjectSession session, Medium medium)
    {
        // All three readers share the same guards, so a non-survey or empty medium gives null
        // instead of an exception.
        return Read(session, medium, SurveyXmlSerializer.ReadSurveyTable);
    }

    /// <summary> Returns the shape of the medium's survey, or null when it has no decodable survey content. </summary>
    public static SurveyShape ShapeForMedium(ProjectSession session, Medium medium)
    {
        return Read(session, medium, SurveyXmlSerializer.ReadShape);
    }

    /// <summary> Returns the per-column question nature of the medium's survey, or null when it has no decodable survey
    ///   content. </summary>
    public static IReadOnlyList<SurveyColumnType> ColumnTypesForMedium(ProjectSession session, Medium medium)
    {
        return Read(session, medium, SurveyXmlSerializer.ReadColumnTypes);
    }

    private static T Read<T>(ProjectSession session, Medium medium, Func<string, T> readFile) where T : class
    {
        Contract.RequiresNotNull(session, nameof(session));

        // Media of other types are not read at all, even when they have a content file.
        if(medium == null || medium.MediaType != MediaContentType.Survey)
            return null;

        if(medium.CurrentContentHandle == null)
            return null;

        T result = null;
        session.GetContentReadAccess(medium).WithExistingReadableFileDo(fileInfo =>
        {
            try
            {
                result = readFile(fileInfo.FullName);
            }
            //If the file can't be read or decoded, the consuming services simply don't apply to it.
            catch(Exception ex) when(ex is InvalidDataException
                || ex is XmlException
                || ex is IOException
                || ex is UnauthorizedAccessException)
            {
                result = null;
            }
        });

        return result;
    }
}
