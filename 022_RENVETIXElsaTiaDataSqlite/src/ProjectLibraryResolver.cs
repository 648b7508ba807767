/*
 * Wraps an open database connection and uses Dapper queries to answer two questions: which Guids
 * exist as entities or locations, and which typed location record each Guid belongs to.
 * FindLocations probes the location tables in a fixed order (text, graphic, PDF text, PDF graphic,
 * multimedia, camera, survey). It removes matched ids from one shared set, stops once the set is
 * empty and hands back what is left as residue. Nested classes supply their table names through a
 * static TableName, which is formatted into the SQL. Dispose disposes the connection, whichever
 * constructor supplied it.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite
{
  public class ProjectLibraryResolver : IDisposable
  {
    public DbConnection Connection { get; private set; }

    /// <summary>
    /// The short names are aliases with the same underlying values, so LocationType.Text equals
    /// LocationType.TextLocation. SurveyLocation has no short alias.
    /// </summary>
    public enum LocationType
    {
      TextLocation=0,
      GraphicLocation=1,
      PDFTextLocation=2,
      PDFGraphicLocation=3,
      MultimediaLocation=4,
      CameraLocation=5,
      SurveyLocation=6,
      Text=TextLocation,
      Graphic=GraphicLocation,
      PdfText=PDFTextLocation,
      PdfGraphic=PDFGraphicLocation,
      Multimedia=MultimediaLocation,
      Camera=CameraLocation
    }

    public class ProjectLibraryObject
    {
      /// <summary>
      /// TableName is static and each subclass hides it with new, so the name comes from the class
      /// named in the query code and is never chosen at run time from an object's type.
      /// </summary>
      public static string TableName { get => null; }
      public Guid Id { get; }
    }

    public class Entity: ProjectLibraryObject
    {
      public static new string TableName => "Entities".NlsNeutral();
      public string Name { get; }
    }

    public class Location : ProjectLibraryObject
    {
      /// <summary>
      /// Set by each concrete subclass constructor. PDFLocation has no constructor of its own, so
      /// on its own it keeps the default 0, TextLocation.
      /// </summary>
      public LocationType LocationType { get; protected set; }
      public static new string TableName => "Locations";
    }

    public class TextLocation: Location
    {
      public TextLocation()
      {
        LocationType = LocationType.TextLocation;
      }

      public static new string TableName => "TextLocations";
      public int StartElementId { get; }
      public int EndElementId { get; }
      public int StartOffset { get; }
      public int EndOffset { get; }
      public int IntervalFirstIndex { get; }
      public int IntervalLastIndex { get; }
    }

    public class GraphicLocation : Location
    {
      public GraphicLocation()
      {
        LocationType = LocationType.GraphicLocation;
      }

      public static new string TableName => "GraphicLocations";
      public int Page { get; }
      public int BoundingRectangleX { get; }
      public int BoundingRectangleY { get; }
      public int BoundingRectangleWidth { get; }
      public int BoundingRectangleHeight { get; }
    }

    public class PDFLocation : Location
    {
      public static new string TableName => "PDFLocations";
      public int FirstPage { get; }
      public int LastPage { get; }
    }

    public class PDFTextLocation : PDFLocation
    {
      public PDFTextLocation()
      {
        LocationType = LocationType.PDFTextLocation;
      }

      public static new string TableName => "PDFTextLocations";
      public int FirstIndex { get; }
      public int LastIndex { get; }
    }

    public class PDFGraphicLocation : PDFLocation
    {
      public PDFGraphicLocation()
      {
        LocationType = LocationType.PDFGraphicLocation;
      }

      public static new string TableName => "PDFGraphicLocations";
      public double X1 { get; }
      public double Y1 { get; }
      public double X2 { get; }
      public double Y2 { get; }
    }
    
    public class MultimediaLocation : Location
    {
      public MultimediaLocation()
      {
        LocationType = LocationType.MultimediaLocation;
      }

      public static new string TableName => "MultimediaLocations";
      public int IntervalFirstIndex { get; }
      public int IntervalLastIndex { get; }
    }

    public class CameraLocation : Location
    {
      public CameraLocation()
      {
        LocationType = LocationType.CameraLocation;
      }

      public static new string TableName => "CameraLocations";
      public float Longitude { get; }
      public float Latitude { get; }
      public float Altitude { get; }
      public float Azimuth { get; }
      public float Tilt { get; }
      public float Range { get; }
      public int AltitudeMode { get; }

    }

    public class SurveyLocation : Location
    {
      public SurveyLocation()
      {
        LocationType = LocationType.SurveyLocation;
      }

      public static new string TableName => "SurveyLocations";
      public int Row { get; }
      public int Column { get; }
      public int FirstIndex { get; }
      public int LastIndex { get; }
    }

    /// <summary>
    /// The connection is created here, opened at once and disposed by Dispose.
    /// </summary>
    public ProjectLibraryResolver(string connectionString)
    {
      Connection=CustomConnectionFactory.CreateConnectionForOpen(connectionString);
      OpenConnection();
    }

    /// <summary>
    /// The supplied connection is opened if closed, and Dispose disposes it too, so the caller
    /// cannot use it after this resolver is disposed.
    /// </summary>
    public ProjectLibraryResolver(DbConnection connection)
    {
      Connection = connection;
      OpenConnection();
    }
    /// <summary>
    /// Opens only from the Closed state, so repeated calls leave an already open connection alone.
    /// </summary>
    private void OpenConnection()
    {
      if (Connection.State == ConnectionState.Closed)
      {
        Connection.Open();
      }
    }

    public IEnumerable<Guid> MatchingEntities(IEnumerable<Guid> entityIds)
    {
      OpenConnection();
      string query=string.Format("SELECT ID FROM {0} WHERE Id IN @Ids".NlsNeutral(),
        Entity.TableName);
      return Connection.Query<Guid>(query, new { Ids = entityIds }).ToArray();
    }

    /// <summary>
    /// Checks against the base Locations table, so it tells whether an id is a location at all, not
    /// which kind.
    /// </summary>
    public IEnumerable<Guid> MatchingLocations(IEnumerable<Guid> ids)
    {
      OpenConnection();
      string query = string.Format("SELECT ID FROM {0} WHERE Id IN @Missing".NlsNeutral(),
        Location.TableName);
      return Connection.Query<Guid>(query, new { Missing = ids }).ToArray();
    }

    /// <summary>
    /// residue is the same HashSet as idSet, not a copy, so each ExceptWith shrinks it. An id in
    /// two tables is reported only for the first in this order. Example: for {a, b, c}, with a a
    /// text location and b a camera location, the text pass leaves {b, c}. The graphic, PDF and
    /// multimedia passes store empty arrays, the camera pass leaves {c}, and residue ends as {c}.
    /// Types after the point where the set emptied get no dictionary entry.
    /// </summary>
    public Dictionary<Type, IEnumerable<Location>> FindLocations(IEnumerable<Guid> entityIds, out IEnumerable<Guid> residue)
    {
      HashSet<Guid> idSet = new HashSet<Guid>(entityIds);
      residue = idSet;
      Dictionary<Type, IEnumerable<Location>> allLocations = new Dictionary<Type, IEnumerable<Location>>();
      OpenConnection();
      var textLocations = FindTextLocations(idSet);
      allLocations[typeof(TextLocation)] = textLocations;
      idSet.ExceptWith(textLocations.Select(l => l.Id));
      if (idSet.Count == 0)
      {
        return allLocations;
      }
      var graphicLocations = FindGraphicLocations(idSet);
      allLocations[typeof(GraphicLocation)] = graphicLocations;
      idSet.ExceptWith(graphicLocations.Select(l => l.Id));
      if (idSet.Count == 0)
      {
        return allLocations;
      }
      var pdfTextLocations = FindPdfTextLocations(idSet);
      allLocations[typeof(PDFTextLocation)] = pdfTextLocations;
      idSet.ExceptWith(pdfTextLocations.Select(l => l.Id));
      if (idSet.Count == 0)
      {
        return allLocations;
      }
      var pdfGraphicLocations = FindPdfGraphicLocations(idSet);
      allLocations[typeof(PDFGraphicLocation)] = pdfGraphicLocations;
      idSet.ExceptWith(pdfGraphicLocations.Select(l => l.Id));
      if (idSet.Count == 0)
      {
        return allLocations;
      }
      var multimediaLocations = FindMultimediaLocations(idSet);
      allLocations[typeof(MultimediaLocation)] = multimediaLocations;
      idSet.ExceptWith(multimediaLocations.Select(l => l.Id));
      if (idSet.Count == 0)
      {
        return allLocations;
      }
      var cameraLocations = FindCameraLocations(idSet);
      allLocations[typeof(CameraLocation)] = cameraLocations;
      idSet.ExceptWith(cameraLocations.Select(l => l.Id));
      if (idSet.Count == 0)
      {
        return allLocations;
      }
      var surveyLocations = FindSurveyLocations(idSet);
      allLocations[typeof(SurveyLocation)] = surveyLocations;
      idSet.ExceptWith(surveyLocations.Select(l => l.Id));
      return allLocations;
    }

    /// <summary>
    /// The Find methods do not call OpenConnection; they rely on the constructor or FindLocations
    /// having opened the connection. Dapper fills properties from the SELECT * columns by name.
    /// </summary>
    public IEnumerable<TextLocation> FindTextLocations(IEnumerable<Guid> ids)
    {
      string query= string.Format("SELECT * FROM {0} WHERE Id IN @Ids".NlsNeutral(),
        TextLocation.TableName);
      return Connection.Query<TextLocation>(query,new { Ids=ids}).ToArray();
    }

    public IEnumerable<GraphicLocation> FindGraphicLocations(IEnumerable<Guid> ids)
    {
      string query = string.Format("SELECT * FROM {0} WHERE Id IN @Ids".NlsNeutral(),
        GraphicLocation.TableName);
      return Connection.Query<GraphicLocation>(query, new { Ids = ids }).ToArray();
    }
    /// <summary>
    /// NATURAL JOIN pairs PDFTextLocations with PDFLocations on every shared column name, letting
    /// base-table columns fill the inherited PDFLocation properties. Only ids that have rows in
    /// both tables are returned.
    /// </summary>
    public IEnumerable<PDFTextLocation> FindPdfTextLocations(IEnumerable<Guid> ids)
    {
      string query = string.Format("SELECT * FROM {0} NATURAL JOIN {1} WHERE Id IN @Ids".NlsNeutral(),
        PDFTextLocation.TableName, PDFLocation.TableName);
      return Connection.Query<PDFTextLocation>(query, new { Ids = ids }).ToArray();
    }
    /// <summary>
    /// Same join as the PDF text case, against PDFGraphicLocations.
    /// </summary>
    public IEnumerable<PDFGraphicLocation> FindPdfGraphicLocations(IEnumerable<Guid> ids)
    {
      string query=string.Format("SELECT * FROM {0} NATURAL JOIN {1} WHERE Id IN @Ids".NlsNeutral(),
        PDFGraphicLocation.TableName, PDFLocation.TableName);
      return Connection.Query<PDFGraphicLocation>(query, new { Ids = ids }).ToArray();
    }
    public IEnumerable<MultimediaLocation> FindMultimediaLocations(IEnumerable<Guid> ids)
    {
      string query = string.Format("SELECT * FROM {0} WHERE Id IN @Ids".NlsNeutral(),
        MultimediaLocation.TableName);
      return Connection.Query<MultimediaLocation>(query, new { Ids = ids }).ToArray();
    }
    public IEnumerable<CameraLocation> FindCameraLocations(IEnumerable<Guid> ids)
    {
      string query = string.Format("SELECT * FROM {0} WHERE Id IN @Ids".NlsNeutral(),
        CameraLocation.TableName);
      return Connection.Query<CameraLocation>(query, new { Ids = ids }).ToArray();
    }
    public IEnumerable<SurveyLocation> FindSurveyLocations(IEnumerable<Guid> ids)
    {
      string query = string.Format("SELECT * FROM {0} WHERE Id IN @Ids".NlsNeutral(),
        SurveyLocation.TableName);
      return Connection.Query<SurveyLocation>(query, new { Ids = ids }).ToArray();
    }

    /// <summary>
    /// Disposes and clears Connection once; disposedValue turns later calls into no-ops. Afterwards
    /// Connection is null, so any query method throws NullReferenceException.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          Connection.Dispose();
          Connection = null;
        }
        disposedValue = true;
      }
    }

    private bool disposedValue;
    public void Dispose()
    {
      Dispose(disposing: true);
    }
  }
}
