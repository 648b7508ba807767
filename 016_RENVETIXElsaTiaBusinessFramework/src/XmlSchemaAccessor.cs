using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Schema;
using RENVETIX.ElsaTia.Common;
using XmlSchemaValidator = RENVETIX.ElsaTia.Common.XmlSchemaValidator;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange;

/// <summary>
/// Provides access to XML schemas for QDPX entities in version-aware operations.
/// </summary>
public static class XmlSchemaAccessor
{
    /// <summary>
    /// Keys must match exactly: Version(1,0) is not equal to Version(1,0,0), because an unset build
    /// number differs from 0.
    /// </summary>
    private static readonly Dictionary<Version, string> SchemaResourceNames = new Dictionary<Version, string>
        {
           {new Version(0, 12), "QDE_Schema_0.12.xsd".NlsNeutral()},
           {new Version(0, 13), "QDE_Schema_0.13.xsd".NlsNeutral()},
           {new Version(1,0), "QDE_Schema_1.0.xsd".NlsNeutral()}
        };

    private static readonly Dictionary<Version, XmlSchema> SchemaCache = new Dictionary<Version, XmlSchema>();

    /// <summary>
    /// Returns an <see cref="XmlSchema"/> instance for a given version.
    /// Returns null if version is null or unknown.
    /// </summary>
    public static XmlSchema GetXmlSchema(Version version)
    {
        XmlSchema schema = null;

        // Only schemas that loaded are cached, so an unknown version is looked up again on every
        // call. A null version returns null without touching the cache.
        if (version != null && !SchemaCache.TryGetValue(version, out schema))
        {
            // Lazy load
            schema = LoadXmlSchema(version);

            // Cache the schema!
            if (schema != null)
            {
                SchemaCache[version] = schema;
            }
        }

        return schema;
    }

    private static XmlSchema LoadXmlSchema(Version version)
    {
        string resourceName = null;

        if (version == null || !SchemaResourceNames.TryGetValue(version, out resourceName))
        {
            return null;
        }

        // Resource name is the namespace prefix plus the file name, e.g.
        // "RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.QDE_Schema_1.0.xsd".
        string fullResourceName = "RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.".NlsNeutral() + resourceName;
        Stream schemaStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fullResourceName);

        // Null when the file is not embedded under that exact name.
        if (schemaStream == null)
        {
            return null;
        }

        return XmlSchemaValidator.ReadSchema(schemaStream);
    }
}
