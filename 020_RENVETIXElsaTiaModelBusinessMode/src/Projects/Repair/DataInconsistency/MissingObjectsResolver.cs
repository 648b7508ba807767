/*
 * Repairs quotations whose stored location ids match no object, and gives the project to query
 * references that could not be found. Missing location ids are first looked up through a
 * LibraryRepository built from the application session's base directory path. Each hit is rebuilt
 * as a location object and kept only when a referencing quotation exists and its document medium
 * accepts that location kind. Every id that is not found or not kept gets a placeholder location
 * built from the quotation's medium and plain text, and those quotations are coded with a
 * data-consistency tag. All results go into the context's missing-object lists through
 * RegisterResolvedObject, for the fixup delegates registered with each id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    ///<summary>
    ///This class tries to resolve missing objects like quotation locations and the project referenced by queries.
    ///Resolving means tyring to find the object in the library database. If the object is found,
    ///the object will be stored as part of the resolved missing objects.
    ///</summary>
    internal class MissingObjectsResolver
    {
        /// <summary>
        /// Locations are resolved first, then the query project; the two steps work on different
        /// missing-object lists and do not depend on each other.
        /// </summary>
        public void ResolveObjects(RepairDataContext context)
        {
            ResolveLocations(context);
            ResolveProjectInQueries(context);
        }

        private void ResolveLocations(RepairDataContext context)
        {
            //Combine the list of missing locations and pass it on
            var locationsToResolve = context.MissingLocations.ObjectList.Keys.ToList();

            var libraryRepo = new LibraryRepository(context.Session.ApplicationSession.BaseDirectoryPath);

            var notFound = new List<Guid>();
            // FindLocations returns the found records keyed by id and replaces notFound through
            // its out parameter, so the empty list created above is discarded; ids rejected below
            // are appended to the returned list.
            var resolvedLocations = libraryRepo.FindLocations(locationsToResolve, out notFound);

            //Resolve the locations that we found and optionally create quotations for locations without a quotation
            if (resolvedLocations.Count > 0)
            {
                foreach (var node in resolvedLocations)
                {
                    if (context.MissingLocations.ObjectList.ContainsKey(node.Key))
                    {
                        //Recreate the found location and check that it fits the medium of the referencing quotation
                        var quotation = context.MissingLocations.ObjectList[node.Key].GetReferences().Where(or => or.ReferencingObject is Quotation).FirstOrDefault().ReferencingObject as Quotation;
                        // The first Quotation among the id's references is used; when there is
                        // none, FirstOrDefault yields a default ObjectReference whose
                        // ReferencingObject is null, so quotation is null. CreateLocation returns
                        // null for a record it cannot rebuild.
                        var location = CreateLocation(node.Value);

                        // Either failure moves the id to the not-found list; with a quotation it
                        // can still get a default location below, without one it stays unresolved.
                        if ((location == null) || (quotation == null))
                        {
                            notFound.Add(node.Key);
                        }
                        else
                        {
                            // A location of the wrong kind for the document's medium, e.g. a
                            // GraphicLocation on a PDF document, is dropped and replaced by a
                            // default instead.
                            if (LocationMatchesQuotation(quotation, location))
                            {
                                context.MissingLocations.RegisterResolvedObject(node.Key, location);

                            }
                            else
                            {
                                notFound.Add(node.Key);
                            }
                        }
                    }
                }
            }

            //Create quotations with codings for not found locations, and update the registry of missing locations accordingly
            if (notFound.Count > 0)
            {
                // The tag is fetched or created as soon as any id is unresolved, even if no
                // quotation ends up receiving a default location.
                var dataInconsistencyTag = CreateDefaultTag(context);
                var createdQuotations = new List<Quotation>();
                foreach (var node in notFound)
                {
                    // Same quotation lookup as above; ids with no referencing quotation are
                    // skipped and keep a null resolved object, so their fixup delegates receive
                    // null.
                    var quotation = context.MissingLocations.ObjectList[node].GetReferences().Where(or => or.ReferencingObject is Quotation).FirstOrDefault().ReferencingObject as Quotation;
                    if (quotation != null)
                    {
                        var location = CreateDefaultLocation(quotation, context);

                        // A null location, e.g. an unhandled media type or a document with no text
                        // document, leaves the id unresolved and the quotation uncoded.
                        if (location != null)
                        {
                            //Update the missing segments with the resolved segments
                            context.MissingLocations.RegisterResolvedObject(node, location);
                            createdQuotations.Add(quotation);
                        }
                    }
                }

                if (createdQuotations.Count > 0)
                {
                    //Code the quotations that received a default location
                    var createCodingParameters = new CreateCodingParameters(createdQuotations, TextIteratorPromise.NullIterator);
                    // All quotations that received a default location are coded with the
                    // data-consistency tag in one CreateCodingAction, run in a work unit taken
                    // from the ambient transaction.
                    var createCodingAction = CreateCodingAction.CodingAction(context.Session, createCodingParameters,
                        new List<Tag>() { dataInconsistencyTag });
                    createCodingAction.Execute(WorkUnit.FromAmbientTransaction());
                }
            }
        }

        /// <summary>
        /// Maps a library record to the location class named by its LocationType, copying the id
        /// and coordinates unchanged. A record whose runtime type does not match its LocationType,
        /// or a type without a case, yields null.
        /// </summary>
        private Location CreateLocation(ElsaTia.Data.Sqlite.ProjectLibraryResolver.Location resolvedLocation)
        {
            Location newLocation = null;
            switch (resolvedLocation.LocationType)
            {
                case ElsaTia.Data.Sqlite.ProjectLibraryResolver.LocationType.Text:
                    var resolvedTextLocation = resolvedLocation as ElsaTia.Data.Sqlite.ProjectLibraryResolver.TextLocation;
                    if (resolvedTextLocation != null)
                    {
                        newLocation = Model.QuotationLocation.TextLocation.ReCreate(resolvedTextLocation.Id, resolvedTextLocation.StartElementId,
                            resolvedTextLocation.EndElementId, resolvedTextLocation.StartOffset, resolvedTextLocation.EndOffset,
                            resolvedTextLocation.IntervalFirstIndex, resolvedTextLocation.IntervalLastIndex);
                    }
                    break;
                case ElsaTia.Data.Sqlite.ProjectLibraryResolver.LocationType.Graphic:
                    var resolvedGraphicLocation = resolvedLocation as ElsaTia.Data.Sqlite.ProjectLibraryResolver.GraphicLocation;
                    if (resolvedGraphicLocation != null)
                    {
                        newLocation = Model.QuotationLocation.GraphicLocation.ReCreate(resolvedGraphicLocation.Id, resolvedGraphicLocation.Page,
                           resolvedGraphicLocation.BoundingRectangleX, resolvedGraphicLocation.BoundingRectangleY, resolvedGraphicLocation.BoundingRectangleWidth,
                           resolvedGraphicLocation.BoundingRectangleHeight);
                    }
                    break;
                case ElsaTia.Data.Sqlite.ProjectLibraryResolver.LocationType.PdfText:
                    var resolvedPDFTextLocation = resolvedLocation as ElsaTia.Data.Sqlite.ProjectLibraryResolver.PDFTextLocation;
                    if (resolvedPDFTextLocation != null)
                    {
                        newLocation = Model.QuotationLocation.PDFTextLocation.ReCreate(resolvedPDFTextLocation.Id, resolvedPDFTextLocation.FirstPage,
                            resolvedPDFTextLocation.FirstIndex, resolvedPDFTextLocation.LastPage, resolvedPDFTextLocation.LastIndex);
                    }
                    break;
                case ElsaTia.Data.Sqlite.ProjectLibraryResolver.LocationType.PdfGraphic:
                    var resolvedPDFGraphicLocation = resolvedLocation as ElsaTia.Data.Sqlite.ProjectLibraryResolver.PDFGraphicLocation;
                    if (resolvedPDFGraphicLocation != null)
                    {
                        newLocation = Model.QuotationLocation.PDFGraphicLocation.ReCreate(resolvedPDFGraphicLocation.Id, resolvedPDFGraphicLocation.FirstPage,
                            resolvedPDFGraphicLocation.LastPage, resolvedPDFGraphicLocation.X1, resolvedPDFGraphicLocation.Y1, resolvedPDFGraphicLocation.X2,
                            resolvedPDFGraphicLocation.Y2);
                    }
                    break;
                case ElsaTia.Data.Sqlite.ProjectLibraryResolver.LocationType.Multimedia:
                    var resolvedMultimediaLocation = resolvedLocation as ElsaTia.Data.Sqlite.ProjectLibraryResolver.MultimediaLocation;
                    if (resolvedMultimediaLocation != null)
                    {
                        newLocation = Model.QuotationLocation.MultimediaLocation.ReCreate(resolvedMultimediaLocation.Id, resolvedMultimediaLocation.IntervalFirstIndex,
                            resolvedMultimediaLocation.IntervalLastIndex);
                    }
                    break;
                case ElsaTia.Data.Sqlite.ProjectLibraryResolver.LocationType.Camera:
                    var resolvedCameraLocation = resolvedLocation as ElsaTia.Data.Sqlite.ProjectLibraryResolver.CameraLocation;
                    if (resolvedCameraLocation != null)
                    {
                        newLocation = Model.QuotationLocation.CameraLocation.ReCreate(resolvedCameraLocation.Id, resolvedCameraLocation.Latitude,
                            resolvedCameraLocation.Longitude, resolvedCameraLocation.Altitude, resolvedCameraLocation.Azimuth, resolvedCameraLocation.Tilt,
                            resolvedCameraLocation.Range, resolvedCameraLocation.AltitudeMode);
                    }
                    break;
            }
            return newLocation;
        }

        /// <summary>
        /// True only when the quotation has a document with a medium and the location class fits
        /// it: Email and Text take TextLocation, Graphic GraphicLocation, Audio and Video
        /// MultimediaLocation, Pdf either PDF kind, Camera CameraLocation; every other media type
        /// is rejected.
        /// </summary>
        private bool LocationMatchesQuotation(Quotation quotation, Location location)
        {
            var document = quotation.Document;
            if (document == null) return false;

            var medium = document.Medium;
            if (medium == null) return false;

            bool isValid = false;

            switch (medium.MediaType)
            {
                case MediaContentType.Email:
                case MediaContentType.Text:
                    isValid = location is TextLocation; break;

                case MediaContentType.Graphic:
                    isValid = location is GraphicLocation; break;

                case MediaContentType.Audio:
                    isValid = location is MultimediaLocation; break;

                case MediaContentType.Video:
                    isValid = location is MultimediaLocation; break;

                case MediaContentType.Pdf:
                    isValid = location is PDFTextLocation || location is PDFGraphicLocation; break;

                case MediaContentType.Camera:
                    isValid = location is CameraLocation; break;

                default: isValid = false; break;
            }

            return isValid;
        }

        /// <summary>
        /// Builds a placeholder location for the quotation's medium, or null when the document or
        /// medium is missing or the media type has no case. Graphic gets page 0 with a 10 by 10 box
        /// at the origin.
        /// </summary>
        private Location CreateDefaultLocation(Quotation quotation, RepairDataContext context)
        {
            var document = quotation.Document;
            if (document == null) return null;

            var medium = document.Medium;
            if (medium == null) return null;

            Location location = null;
            switch (medium.MediaType)
            {
                case MediaContentType.Email:
                    location = CreateDefaultLegacyTextLocation(quotation, context); break;

                case MediaContentType.Text:
                    location = CreateDefaultTextLocation(quotation, context); break;

                case MediaContentType.Graphic:
                    location = Model.QuotationLocation.GraphicLocation.ReCreate(Guid.NewGuid(), 0, 0, 0, 10, 10); break;

                case MediaContentType.Audio:
                    location = DetermineMultimediaLocation(quotation); break;

                case MediaContentType.Video:
                    location = DetermineMultimediaLocation(quotation); break;

                case MediaContentType.Pdf:
                    // PDF quotations without plain text get an area on page 1 with corners (0, 0)
                    // and (10, 10); those with text get a text location from index 1 to index 1 on
                    // page 1.
                    if (string.IsNullOrEmpty(quotation.PlainText))
                    {
                        location = Model.QuotationLocation.PDFGraphicLocation.ReCreate(Guid.NewGuid(), 1, 1, 0, 0, 10, 10);
                    }
                    else
                    {
                        location = Model.QuotationLocation.PDFTextLocation.ReCreate(Guid.NewGuid(), 1, 1, 1, 1);
                    }
                    break;

                case MediaContentType.Camera:
                    location = DetermineCameraLocation(quotation); break;

                default: location = null; break;
            }

            return location;
        }

        /// <summary>
        /// Reuses the project's tag with the data-consistency id if present, so repeated repairs
        /// add no second tag; otherwise creates it for the current user, records its creation and
        /// adds it to the project.
        /// </summary>
        private Tag CreateDefaultTag(RepairDataContext context)
        {
            var tag = context.Session.Project.Tags.FirstOrDefault(t => t.Id == BusinessDefaults.DataConsistencyTagId);
            if (tag == null)
            {
                tag = Tag.Recreate(BusinessDefaults.DataConsistencyTagId, BusinessDefaults.DataConsistencyTagName, TagType.Tag, context.Session.CurrentUser);
                tag.RecordCreation(context.Session.CurrentUser);

                context.Session.Project.AddTag(tag);
            }

            return tag;
        }

        /// <summary>
        /// The quotation's layer source must be a Document for which the session returns a text
        /// document; the location covers the natural range Absolute(0, 1), converted to a library
        /// location.
        /// </summary>
        private TextLocation CreateDefaultLegacyTextLocation(Quotation quotation, RepairDataContext context)
        {
            var layer = quotation.Layer;
            if (layer == null) return null;

            var doc = layer?.Source as Document;
            if (doc == null) return null;

            var textDoc = context.Session.GetTextDocument(doc);
            if (textDoc == null) return null;

            var defaultRange = Common.Range.Absolute(0, 1);
            var newQuotationLocation = textDoc.TextLocationForNaturalRange(defaultRange).ToLibraryLocation();
            return newQuotationLocation;
        }

        /// <summary>
        /// Same steps as for Email media above.
        /// </summary>
        private TextLocation CreateDefaultTextLocation(Quotation quotation, RepairDataContext context)
        {
            var layer = quotation.Layer;
            if (layer == null) return null;

            var doc = layer?.Source as Document;
            if (doc == null) return null;

            var textDoc = context.Session.GetTextDocument(doc);
            if (textDoc == null) return null;

            var defaultRange = Common.Range.Absolute(0, 1);
            var newQuotationLocation = textDoc.TextLocationForNaturalRange(defaultRange).ToLibraryLocation();
            return newQuotationLocation;
        }

        private CameraLocation DetermineCameraLocation(Quotation quotation)
        {
            // Default when the text cannot be read: latitude 10, longitude 10, altitude, azimuth
            // and tilt 0, range 1000, altitude mode 0.
            var cameraLocation = CameraLocation.ReCreate(Guid.NewGuid(), 10, 10, 0, 0, 0, 1000, 0);
            if (string.IsNullOrEmpty(quotation.PlainText)) return cameraLocation;

            // Plain text is read as "longitude:latitude" with longitude first, e.g. "13.4:52.5"
            // gives longitude 13.4 and latitude 52.5; any other number of colon-separated parts
            // returns the default.
            var parts = quotation.PlainText.Split(':');
            if (parts.Length != 2) return cameraLocation;

            float latitude = 0, longitude = 0;
            var format = System.Globalization.CultureInfo.InvariantCulture;
            var style = System.Globalization.NumberStyles.AllowDecimalPoint;

            // NumberStyles.AllowDecimalPoint allows no sign or surrounding whitespace, hence the
            // Trim; a value such as "-3.7" fails to parse and the default location is returned.
            if (!float.TryParse(parts[0].Trim(), style, format, out longitude)) return cameraLocation;
            if (!float.TryParse(parts[1].Trim(), style, format, out latitude)) return cameraLocation;

            cameraLocation = CameraLocation.ReCreate(Guid.NewGuid(), latitude, longitude, 0, 0, 0, 1000, 0);

            return cameraLocation;
        }

        /// <summary>
        /// Reads a play-time range such as "1:30 - 2:05" from the plain text and returns its start
        /// and end in milliseconds; anything that does not parse yields the default interval 0 to
        /// 100.
        /// </summary>
        private MultimediaLocation DetermineMultimediaLocation(Quotation quotation)
        {
            var multimediaLocation = MultimediaLocation.ReCreate(Guid.NewGuid(), 0, 100);
            if (string.IsNullOrEmpty(quotation.PlainText)) return multimediaLocation;

            //First assume the old playtime format: mm:ss - mm:ss
            var parts = quotation.PlainText.Split('-');
            // Exactly one '-' is allowed, so text with a second dash returns the default.
            if (parts.Length != 2) return multimediaLocation;

            var partOne = parts[0].Trim();
            var partTwo = parts[1].Trim();

            // One field is read as seconds, two as minutes and seconds, three as hours, minutes
            // and seconds; the prefix fills the missing leading fields, e.g. "1:30" becomes 0 h 1
            // min 30 s, 90 seconds.
            parts = partOne.Split(':');
            if (parts.Length == 0 || parts.Length > 3) return multimediaLocation;

            var playTime = String.Empty;
            if (parts.Length == 1)
            {
                playTime = StringExtensions.NlsNeutral("0:0:") + partOne;
            }
            else if (parts.Length == 2)
            {
                playTime = StringExtensions.NlsNeutral("0:") + partOne;
            }
            else
            {
                playTime = partOne;
            }
            var timeOne = TimeSpan.FromSeconds(0);
            // TimeSpan.TryParse without a culture argument follows the current culture's format
            // rules.
            if (!TimeSpan.TryParse(playTime, out timeOne)) return multimediaLocation;

            // The end time is read the same way as the start.
            parts = partTwo.Split(':');
            if (parts.Length == 0 || parts.Length > 3) return multimediaLocation;

            playTime = String.Empty;
            if (parts.Length == 1)
            {
                playTime = StringExtensions.NlsNeutral("0:0:") + partTwo;
            }
            else if (parts.Length == 2)
            {
                playTime = StringExtensions.NlsNeutral("0:") + partTwo;
            }
            else
            {
                playTime = partTwo;
            }
            var timeTwo = TimeSpan.FromSeconds(0);
            if (!TimeSpan.TryParse(playTime, out timeTwo)) return multimediaLocation;

            // Seconds are rounded to whole seconds before scaling, e.g. 90 s gives 90000 and 2.5 s
            // rounds to even, giving 2000; "1:30 - 2:05" yields 90000 to 125000.
            var valueOne = (int)Math.Round(timeOne.TotalSeconds) * 1000;
            var valueTwo = (int)Math.Round(timeTwo.TotalSeconds) * 1000;

            multimediaLocation = MultimediaLocation.ReCreate(Guid.NewGuid(), valueOne, valueTwo);

            return multimediaLocation;
        }

        /// <summary>
        /// Registers the session's project as the resolved object for the first id in the
        /// missing-term list only; any other ids keep a null resolved object and their fixup
        /// delegates receive null.
        /// </summary>
        private void ResolveProjectInQueries(RepairDataContext context)
        {
            var guid = context.MissingAtomicTermEntities.ObjectList.Keys.FirstOrDefault();
            context.MissingAtomicTermEntities.RegisterResolvedObject(guid, context.Session.Project);
        }
    }
}
