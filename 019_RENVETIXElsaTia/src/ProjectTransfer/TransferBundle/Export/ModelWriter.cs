/*
 * Serializes a project session's model into the XML model stream of a transfer bundle archive. Go
 * writes the whole model to a temporary file through WriteModelToStream, writes it a second time
 * with names made conforming if System.Xml rejects the first pass, then normalizes and
 * schema-validates the result and copies it into the archive stream. WriteModelToStream emits a
 * fixed sequence of sections inside one root element. Most sections are built as an XElement tree
 * and then flushed to the shared XmlWriter. The ModelMapper is shared state for all sections:
 * entities are registered before later sections refer to them by reference id, and query terms
 * collected while writing tags and groups are written last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

using NLog;

using RENVETIX.ElsaTia.BusinessFramework.ImportExport;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Product;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.TransferBundle;

using TextRange = RENVETIX.ElsaTia.Common.Text.TextRange;
using TextPosition = RENVETIX.ElsaTia.Common.Text.TextPosition;
using RelativePosition = RENVETIX.ElsaTia.Common.Text.RelativePosition;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export {
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
    /// <summary>
    /// Stateful, single-session writer: the Writer and ValidateNames fields change during Go, so
    /// one instance should run one export at a time.
    /// </summary>
    internal class ModelWriter {
        /// <summary>
        /// Target archive; supplies the model stream, archive locations of content entries and the
        /// bundle version and feature flags (such as tag-variable support) that shape the output.
        /// </summary>
        private readonly TransferBundleProject TransferBundleArchive;
        private readonly ProjectSession ProjectSession;
        /// <summary>
        /// Registry shared by every section: AddEntity assigns ids, GetReferenceIdTo resolves
        /// references, and the content, media and query-term entries it holds are enumerated by
        /// WriteContents, WriteMedia and WriteQueryTerms.
        /// </summary>
        private readonly ModelMapper ModelMapper;
        /// <summary>
        /// Set anew by each WriteModelToStream call and disposed at the end of its using block, so
        /// it is only valid while a write pass is running.
        /// </summary>
        private XmlWriter Writer;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Every failure message logged by LogFailure carries this neutral prefix, so export
        /// failures share one searchable marker in the log.
        /// </summary>
        private static readonly string FailurePrefixForLog = StringExtensions.NlsNeutral("project bundle export failed: ");

        private static void LogFailure(string message) {
            Log.Error(FailurePrefixForLog + message);
        }

        private Project Project => ProjectSession.Project;

        public ProgressClient ProgressClient { get; }

        /// <summary>
        /// The archive, mapper and session are checked for null here; the progress client is stored
        /// as given and is used by the writing methods for progress, status text and cancellation.
        /// </summary>
        public ModelWriter(TransferBundleProject projectArchive, ModelMapper modelMapper, ProjectSession projectSession, ProgressClient progressClient) {
            Contract.RequiresNotNull(projectArchive, "projectArchive");
            Contract.RequiresNotNull(modelMapper, "modelMapper");
            Contract.RequiresNotNull(projectSession, "projectSession");

            this.TransferBundleArchive = projectArchive;
            this.ModelMapper = modelMapper;
            this.ProjectSession = projectSession;
            ProgressClient = progressClient;
        }

        /// <summary>
        /// False for the first write pass. Go sets it to true before the second pass, and from then
        /// on AddNameUsersDatesAndGuid passes every name through ValidateName.
        /// </summary>
        private bool ValidateNames;

        /// <summary>
        /// Returns false when the archive yields no model stream or the written model fails schema
        /// validation; returns true after the normalized model has been copied into the archive
        /// stream. Exceptions other than the handled System.Xml ArgumentException propagate to the
        /// caller after the temporary file is deleted.
        /// </summary>
        public bool Go() {
            // The null-conditional access means a null archive is reported as the same failure as
            // a missing model stream.
            var modelStream = TransferBundleArchive?.GetModelStream();

            if(modelStream == null) {
                LogFailure(StringExtensions.NlsNeutral("Failed to get model stream from zip archive."));
                return false;
            }

            // The archive stream is disposed when this block ends, after the normalized model has
            // been copied into it.
            using(modelStream)  {
                // The model is first written to a temporary file rather than straight into the
                // archive, so that a failed or rejected pass never leaves partial XML in the
                // bundle.
                var tempFile = new FileInfo(FolderManager.Current.GetTempFileName(".tmp"));

                try {
                    var encounteredNonLatinCharacters = false;
                    
                    using(Stream tempStream = tempFile.OpenWrite()) {
                        try {
                            // try to write the model, possibly preserving special characters
                            WriteModelToStream(tempStream);
                        }
                        catch(ArgumentException argEx) {
                            // Only ArgumentExceptions raised from System.Xml, for instance when
                            // the writer meets a character it cannot write, trigger the retry; any
                            // other ArgumentException is rethrown unchanged.
                            if(argEx.Source.Equals(StringExtensions.NlsNeutral("System.Xml"))) {
                                encounteredNonLatinCharacters = true;
                            }
                            else {
                                throw;
                            }
                        }
                    }

                    if(encounteredNonLatinCharacters) {
                        // try to write out the model again, this time stripping special characters
                        ValidateNames = true;
                        // FileInfo.OpenWrite opens without truncating, so deleting first keeps
                        // bytes from the longer first attempt from trailing after the second
                        // output.
                        tempFile.Delete();

                        using(Stream tempStream = tempFile.OpenWrite()) {
                            // A System.Xml ArgumentException in this second pass is not caught and
                            // leaves Go through the finally block.
                            WriteModelToStream(tempStream);
                        }
                    }
                    
                    // Refreshes the cached file information after the writes so that later reads
                    // through this FileInfo see the file as it now is.
                    tempFile.Refresh();

                    // validate the project model against the embedded model schema
                    Stream normalizedStream;
                    // On failure the error is already logged by ValidateModelAgainstSchema and
                    // nothing is copied, so the archive's model stream stays untouched.
                    if(!ValidateModelAgainstSchema(tempFile, out normalizedStream)) {
                        return false;
                    }
                    else {
                        // copy the model over to the zip archive
                        normalizedStream.CopyTo(modelStream);
                    }
                }
                finally {
                    // Runs on every exit path, including the early return after failed validation
                    // and any exception, so the temporary file never outlives the call.
                    tempFile.Delete();
                }
            }
            
            return true;
        }

        /// <summary>
        /// Reads the temporary file, normalizes it into a new in-memory stream and validates that
        /// stream. The out stream is always assigned, even when validation fails, and is left at
        /// position 0 so the caller can copy it from the start.
        /// </summary>
        private bool ValidateModelAgainstSchema(FileInfo tempFile, out Stream normalizedStream) {
            var result = false;

            normalizedStream = new MemoryStream();

            using(var stream = tempFile.OpenRead()) {
                ProjectBundleModelNormalizer.NormalizeXml(stream, normalizedStream);
                var validationResult = ProjectBundleModelValidation.ValidateProjectBundleModel(normalizedStream);
                result = validationResult.IsValid;
                // Rewinding is needed because normalization and validation move the position of
                // the memory stream; without it CopyTo in Go would copy from wherever the position
                // was left.
                normalizedStream.Position = 0;

                if(!result) {
                    LogFailure(validationResult.ValidationErrorMessage);
                }
            }

            return result;
        }

        private void WriteModelToStream(Stream modelStream) {
            // Indented UTF-8 output without a byte order mark; the UTF8Encoding(false) argument is
            // what suppresses the BOM.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);

            // The using block disposes the writer once the root element has been closed, which
            // flushes the remaining output into the temporary stream.
            using(Writer = XmlWriter.Create(modelStream, settings)) {
                // The order of these sections matters. Users are written and registered first
                // because every change-log attribute refers to a user id. Contents are written
                // before media and documents, tags before the sections that refer to tags, groups
                // are registered before network views and links, and query terms come last because
                // tags and groups add their query-term entries while they are being written.
                WriteModelHeader(() => {
                    WriteUsers();
                    EstablishForwardReferenceIds();
                    WriteProjectNode();
                    WriteCoAuthors();
                    WriteColors();
                    WriteContents();
                    WriteMedia();
                    WriteDocuments();

                    // On cancellation the remaining sections are skipped, but WriteModelHeader
                    // still closes the root element, so the output stays well-formed XML.
                    if(ProgressClient.IsCanceled) {
                        return;
                    }

                    WriteTags();
                    WriteMemos();

                    PrefetchGroups();
                    WriteNetworkViews();
                    WriteRelationsAndLinks();
                    WriteGroups();
                    WriteQueryTerms();
                });
            }
        }

        /// <summary>
        /// Registers the project's comment entry and every subfolder of the four root folders with
        /// the mapper before any folder or entity node is written. The root folders themselves are
        /// not registered here, only the folders nested below them.
        /// </summary>
        private void EstablishForwardReferenceIds() {
            ModelMapper.AddCommentEntryFor(Project);

            RegisterFoldersRecursively(Project.DocumentFolder);
            RegisterFoldersRecursively(Project.TagFolder);
            RegisterFoldersRecursively(Project.MemoFolder);
            RegisterFoldersRecursively(Project.NetworkFolder);
        }

        /// <summary>
        /// Depth-first: each subfolder is registered before its own subfolders, and folders nested
        /// at any depth are reached.
        /// </summary>
        private void RegisterFoldersRecursively(RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            foreach(RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder subfolder in folder.Entries.OfType<RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder>()) {
                ModelMapper.AddEntity(subfolder);
                RegisterFoldersRecursively(subfolder);
            }
        }

        /// <summary>
        /// Used for elements written directly through the XmlWriter, such as the root element, so
        /// they share the same namespace as elements built with CreateElement.
        /// </summary>
        private void WriteStartElement(string elementName) {
            Writer.WriteStartElement(elementName, ModelNamespace.ToString());
        }

        private XElement CreateElement(string elementName) {
            return new XElement(ModelNamespace + elementName);
        }

        private XElement CreateElement(string elementName, params object[] content) {
            return new XElement(ModelNamespace + elementName, content);
        }

        /// <summary>
        /// Every element created by CreateElement and WriteStartElement is placed in this single
        /// namespace.
        /// </summary>
        static XNamespace ModelNamespace = XNamespace.Get(StringExtensions.NlsNeutral("http://schemas.example/hu/desktop/ns2015"));

        /// <summary>
        /// Opens the root element, writes its attributes, runs innerAction to write all sections as
        /// children, then closes the root. The attributes must be written before innerAction
        /// because the XmlWriter cannot add attributes once child content has started.
        /// </summary>
        private void WriteModelHeader(Action innerAction){
            WriteStartElement(StringExtensions.NlsNeutral("storedHU"));
            // Declares the xsi prefix on the root element as an xmlns attribute, so it is in scope
            // for the whole document.
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("xmlns"), StringExtensions.NlsNeutral("xsi"), null, StringExtensions.NlsNeutral("http://www.w3.org/2001/XMLSchema-instance"));

            // The save time is taken at the moment of writing and is converted to UTC by
            // DateTimeValue.
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("saved"), DateTimeValue(DateTime.Now));

            var productInfo = ProjectSession.ApplicationSession.ProductInfo;
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("creator"), productInfo.TextualCreatorId());
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("creatorVersion"), productInfo.Version.ToString());
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("method"), StringExtensions.NlsNeutral("AML (ATLAS Markup Language)"));
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("version"), TransferBundleArchive.Info.Version.ToString());

            // True when at least one document's medium has a current content handle whose location
            // type is Linked; documents without a medium or without a content handle count as not
            // linked.
            var hasLinkedMedia = Project.Documents.Any(doc => ((Source)doc).Medium != null && ((Source)doc).Medium.CurrentContentHandle != null && ((Source)doc).Medium.CurrentContentHandle.LocationType == MediaContentLocationType.Linked);
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("hasLinkedMedia"), hasLinkedMedia ? StringExtensions.NlsNeutral("true") : StringExtensions.NlsNeutral("false"));

            // Always written as false; nothing in this writer computes this value.
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("hasAHtml1Content"), StringExtensions.NlsNeutral("false"));

            var allowDuplicateCodings = Project.ProjectFlags.HasFlag( RENVETIX.ElsaTia.Model.CoreModel.Project.ProjectFlagsEnum.AllowDuplicateCodings);
            Writer.WriteAttributeString(StringExtensions.NlsNeutral("allowDuplicateCodings"), allowDuplicateCodings ? StringExtensions.NlsNeutral("true") : StringExtensions.NlsNeutral("false"));

            innerAction();

            Writer.WriteEndElement();
        }

        private void WriteProjectNode() {
            // The project is written as a single element with no children except its optional
            // comment.
            var projectNode = CreateElement(StringExtensions.NlsNeutral("hermUnit"));
            var entity = Project;

            // Names, change-log users and dates and the GUID come from the project entity.
            AddNameUsersDatesAndGuid(entity, projectNode, substitudeRootUser: true);

            AddProjectSaveId(projectNode, Project.SaveId);
            AddComment(entity, projectNode);

            // Project attributes are loaded from the library on every export; a null or empty
            // password raises InvalidDataException, which ends the export with an exception rather
            // than a false result.
            var attrib = LoadProjectAttributesAction.FromLibrary(Project.Library);

            if(attrib.Password == null || attrib.Password.Length == 0) {
                throw new InvalidDataException();
            }

            // The password bytes are written as a hex string produced by PartialMD5.BytesToHex.
            var passwordString = PartialMD5.BytesToHex(attrib.Password);
            projectNode.Add(new XAttribute(StringExtensions.NlsNeutral("pass"), passwordString));

            // An empty defMemoType attribute is written when the project has no default memo type.
            var defaultMemoType = Project.DefaultMemoType?.Name ?? string.Empty;
            projectNode.Add(new XAttribute(StringExtensions.NlsNeutral("defMemoType"), defaultMemoType));

            projectNode.WriteTo(Writer);
        }

        private void AddProjectSaveId(XElement node, string saveIdString) {
            // Guid.Parse throws a FormatException when the stored save id is not a valid GUID
            // string, which aborts the export.
            var saveId = Guid.Parse(saveIdString);
            AddProjectSaveId(node, saveId);
        }

        private void AddProjectSaveId(XElement node, Guid saveId) {
            // Format "D" gives the hyphenated 36-character form, which is then uppercased, so for
            // example an id written as lowercase hex digits comes out with uppercase letters A to
            // F.
            node.Add(new XAttribute(StringExtensions.NlsNeutral("saveId"), saveId.ToString(StringExtensions.NlsNeutral("D")).ToUpper()));
        }

        /// <summary>
        /// Every user is registered in a first loop before any user node is built, because building
        /// a user node can already ask the mapper for user reference ids through the change-log
        /// attributes of the user's comment.
        /// </summary>
        private void WriteUsers() { 
            var collectionNode = CreateElement(StringExtensions.NlsNeutral("users"));

            foreach(var user in Project.Users) {
                ModelMapper.AddEntity(user);
            }

            foreach(var user in Project.Users) {
                var userNode = CreateElement(StringExtensions.NlsNeutral("user"));
                AddExplicitIdAttribute(user, userNode);
                userNode.Add(new XAttribute(StringExtensions.NlsNeutral("name"), user.Name), GuidAttribute(user));
                AddComment(user, userNode);
                collectionNode.Add(userNode);
            }

            collectionNode.WriteTo(Writer);
        }

        /// <summary>
        /// Each color is registered, then written with its foreground and background as six-digit
        /// hex strings, its GUID, its name and creation and modification data taken only from the
        /// creation entry.
        /// </summary>
        private void WriteColors() { 
            var collectionNode = CreateElement(StringExtensions.NlsNeutral("colors"));

            foreach(var color in Project.ColorDefinitions) {
                ModelMapper.AddEntity(color);

                var colorNode = CreateElement(StringExtensions.NlsNeutral("color"));
                var entity = color;

                AddExplicitIdAttribute(color, colorNode);

                // Masks off everything above the low 24 bits and prints uppercase hex, for example
                // 0xFF336699 & 0xFFFFFF = 0x336699, written as "336699"; 0x0000FF becomes "0000FF"
                // because X6 pads to six digits.
                Func<int, string> colorIntToString = colInt => (colInt & 0xFFFFFF).ToString(StringExtensions.NlsNeutral("X6"));

                colorNode.Add(new XAttribute(StringExtensions.NlsNeutral("rgb"), colorIntToString(color.ForegroundRgb)));
                colorNode.Add(new XAttribute(StringExtensions.NlsNeutral("rgbBG"), colorIntToString(color.BackgroundRgb)));
                
                colorNode.Add(GuidAttribute(entity));

                var creationEntry = entity.ChangeLog.CreationEntry;
                var name = entity.Name;

                if(string.IsNullOrEmpty(entity.Name)) {
                    name = string.Empty;
                }

                colorNode.Add(new XAttribute(StringExtensions.NlsNeutral("name"), name));
                // Passing null for the modification entry makes AddChangeLog reuse the creation
                // entry, so mDate and mUser equal cDate and cUser for colors.
                AddChangeLog(creationEntry, null, colorNode, entryIsRequired: true);

                collectionNode.Add(colorNode);
            }

            collectionNode.WriteTo(Writer);
        }

        /// <summary>
        /// Always writes an empty coAuthors element; no co-author data is gathered here.
        /// </summary>
        private void WriteCoAuthors() { 
            var collectionNode = CreateElement(StringExtensions.NlsNeutral("coAuthors"));
            collectionNode.WriteTo(Writer);
        }

        private void WriteDocuments() {
            var collectionNode = CreateElement("documents");

            // The progress range is the project's total document count, and AddDocument advances
            // it once per document written.
            ProgressClient.SetProgress(0, Project.Documents.Count(), UiStrings.ModelWriter__Writing_Documents.UiString());
            WriteDocumentFolderContents(collectionNode, Project.DocumentFolder);

            collectionNode.WriteTo(Writer);
        }

        private void WriteDocumentFolderContents(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            // Documents in a folder are written in ascending Number order, before any of the
            // folder's subfolders.
            var documents = folder.Entries.OfType<Document>().OrderBy(d => d.Number).ToList();
            var subfolders = folder.Entries.OfType<RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder>(); 

            foreach(var document in documents) {
                AddDocument(parentElement, document);
            }

            foreach(var subfolder in subfolders) {
                AddDocumentFolder(parentElement, subfolder);
            }
        }

        /// <summary>
        /// Folder elements carry name, change log, GUID and comment but no explicit id attribute,
        /// and nest their own documents and subfolders recursively.
        /// </summary>
        private void AddDocumentFolder(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) { 
            var folderNode = CreateElement("documentFolder");

            AddNameUsersDatesAndGuid(folder, folderNode);
            AddComment(folder, folderNode);
            WriteDocumentFolderContents(folderNode, folder);

            parentElement.Add(folderNode);
        }

        /// <summary>
        /// Registers the document, then writes it as a geoDocument or document element with id,
        /// number, name, change log, GUID, content reference, comment, layers and transcript
        /// extension. The medium is read without a null check, so every exported document is
        /// expected to have one.
        /// </summary>
        private void AddDocument(XElement parentElement, Document document) {
            ModelMapper.AddEntity(document);

            var medium = ((Source)document).Medium;
            var node = CreateElement(medium.MediaType == MediaContentType.Geo ? StringExtensions.NlsNeutral("geoDocument") : "document");
            AddExplicitIdAttribute(document, node);
            node.Add(new XAttribute("number", document.Number));
            AddNameUsersDatesAndGuid(document, node);

            if(medium.MediaType != MediaContentType.Geo) {
                 // geo documents do NOT get a contents reference
                var contentEntry = ModelMapper.GetContentRelatedEntry(document);
                AddContentsReference(node, contentEntry);
            }

            AddComment(document, node);

            // A document reached after cancellation is never added to its parent, so it and its
            // quotations are left out of the output.
            if(ProgressClient.IsCanceled) {
                return;
            }
            
            // The status text is extended with the document number, for example "D 12" for
            // document 12.
            ProgressClient.ExtendStatusText(() => $"D {document.Number}");
            ProgressClient.IncrementProgress();

            AddLayers(document, node);
            AddTranscriptExtension(document, node);

            parentElement.Add(node);
        }

        /// <summary>
        /// We write locers in a way that is compatible with all pdf and text editors
        /// Because of this:
        /// * we need to load all pdf first 
        /// * and translate all the graphic locations 
        ///  
        /// This is the reason for the somewhat weird implementation of AddLayers
        /// What it does:
        /// * Load all pdf documents and translate pdf-graphic-locations
        /// * Translate all the locations
        /// * Write locations
        /// * Close the pdfs
        /// 
        /// </summary>
        /// <param name="source"></param>
        /// <param name="sourceElement"></param>
        private void AddLayers(Source source, XElement sourceElement) {
            IPdfNativeDocument pdf = null;
            // Identity by default, so quotations of non-PDF sources, and PDF sources without
            // graphic quotations or without a PDF factory, keep their locations unchanged.
            Func<Location, Location> locationTranslator = loc => loc;

            if(source.Medium.MediaType == MediaContentType.PDF) {
                // Lazy query; Any below only checks whether at least one quotation of this source
                // has a PDF graphic location, which decides whether the PDF file has to be opened
                // at all.
                var pdfLocations = from layer in source.Layers                             // first Layer
                                   from quotation in layer.Quotations                      // then Quotation
                                   where quotation.Location is PDFGraphicLocation          // then Location
                                   select quotation;

                if(pdfLocations.Any()) {
                    var accessor = new MediaAccessor(ProjectSession, source.Medium);
                    var contentRead = ProjectSession.GetContentReadAccess(source.Medium.CurrentContentHandle);
                    var factory = PdfFactory.Current;

                    if(factory != null) {
                        // The PDF is loaded from a readable file supplied by the content access;
                        // the loaded document stays open for the translator and is disposed after
                        // all layers are written.
                        contentRead.WithReadableFileDo(fi => {
                            pdf = factory.LoadDocument(fi.FullName);
                        });

                        // Text locations pass through unchanged; anything else is treated as a PDF
                        // graphic location and converted from logical coordinates to page
                        // coordinates of its first page.
                        locationTranslator = loc => {
                            if(loc is PDFTextLocation) {
                                return loc;
                            }

                            // here I can assume I have a graphic location
                            var oldPdfLocation = loc as PDFGraphicLocation;

                            var nativePage = pdf.GetPage(oldPdfLocation.FirstPage);
                            // Loads the page before LogicalToPage is called; each translated
                            // location loads its page again.
                            nativePage.Load();

                            var x1 = oldPdfLocation.X1;
                            var y1 = oldPdfLocation.Y1;
                            var x2 = oldPdfLocation.X2;
                            var y2 = oldPdfLocation.Y2;

                            // Ensures y1 is not greater than y2 before conversion; for example Y1
                            // = 700 and Y2 = 100 are swapped to y1 = 100 and y2 = 700, so the
                            // first corner always carries the smaller logical y.
                            if(y1 > y2) {
                                var swap = y1;
                                y1 = y2;
                                y2 = swap;
                            }

                            var pdfpoint = new System.Windows.Point(x1, y1);
                            // Despite its name this is the second corner point (x2, y2), not a
                            // width and height.
                            var pdfsize = new System.Windows.Point(x2, y2);

                            var pageP1 = PointConverter.Convert(nativePage.LogicalToPage(PointConverter.Convert(pdfpoint)));
                            var pageP2 = PointConverter.Convert(nativePage.LogicalToPage(PointConverter.Convert(pdfsize)));

                            // The translated location keeps the original page and replaces all
                            // four coordinates with the converted corner points.
                            return new PDFGraphicLocation(oldPdfLocation.FirstPage, pageP1.X, pageP1.Y, pageP2.X, pageP2.Y);
                        };
                    }
                }
            }

            foreach(var layer in source.Layers) {
                var layerNode = CreateElement("layer");
                // Null layer names are written as an empty name attribute.
                var name = string.IsNullOrEmpty(layer.Name) ? string.Empty : layer.Name;
                layerNode.Add(new XAttribute("name", name));
                AddUsersDatesAndGuid(layer, layerNode);

                // A sorted copy is iterated, so quotations are written in ascending Number order
                // and the layer's own collection is left unchanged.
                var quotations = new List<Quotation>(layer.Quotations);
                quotations.Sort((q1, q2) => q1.Number.CompareTo(q2.Number));

                foreach(var quotation in quotations) { // use a copy to prevent InvalidOperationException
                    // Each quotation is registered before its node is built, so links written
                    // later can refer to it.
                    ModelMapper.AddEntity(quotation);

                    var quotationNode = CreateElement("quotation");
                    AddExplicitIdAttribute(quotation, quotationNode);
                    quotationNode.Add(new XAttribute("number", quotation.Number));
                    AddNameUsersDatesGuidAndComment(quotation, quotationNode);

                    // PDF graphic locations are converted here with the translator set up above;
                    // AddLocation then writes whatever location it receives.
                    var location = locationTranslator(quotation.Location);
                    AddLocation(location, quotationNode);

                    layerNode.Add(quotationNode);
                }

                sourceElement.Add(layerNode);
            }

            // Disposes the PDF only if one was loaded; if an exception is thrown while writing the
            // layers, this line is not reached.
            pdf?.Dispose();
        }

        /// <summary>
        /// Documents without a transcript extension get no element; otherwise the element refers to
        /// its multimedia medium and lists valid synchro points.
        /// </summary>
        private void AddTranscriptExtension(Document document, XElement documentElement) {
            if(document.TranscriptExtension == null) {
                return;
            }

            var transcriptExtension = document.TranscriptExtension;
            var transcriptExtensionElement = CreateElement("transcriptExtension");

            var contentEntry = ModelMapper.GetContentRelatedEntry(transcriptExtension);
            // The explicit attribute name multimediaMedium is used only when a map entry is found;
            // with a null entry AddContentsReference falls back to inferring the name and throws.
            AddContentsReference(transcriptExtensionElement, contentEntry, "multimediaMedium");

            if(transcriptExtension.SynchroPoints.Any()) {
                foreach(var synchroPoint in transcriptExtension.SynchroPoints) {
                    // Synchro points that report themselves invalid are logged as a warning and
                    // left out instead of stopping the export.
                    if(!synchroPoint.IsValid) {
                        Log.Warn(() => "SynchroPoint without text or multimedia location");
                        continue;
                    }

                    var synchroPointElement = CreateElement("synchroPoint");

                    var textLocation = synchroPoint.TextLocation;
                    var mediaLocation = synchroPoint.MultimediaLocation;

                    // Each synchro point pairs the first index of its media interval with the
                    // start position of its text range.
                    synchroPointElement.Add(new XAttribute("multimediaStart", mediaLocation.Interval.FirstIndex));
                    AddTextPositionAttributes(synchroPointElement, "textSegment", "textSegmentOffset", textLocation.TextRange.Start);
                    transcriptExtensionElement.Add(synchroPointElement);
                }
            }

            documentElement.Add(transcriptExtensionElement);
        }

        /// <summary>
        /// Writes a run id attribute and an offset attribute. For atomic runs the offset encodes
        /// the side of the run: -2 for Start, -1 for End and 0 for any other relative position. For
        /// other runs it is the character offset in the run, for example 5.
        /// </summary>
        private static void AddTextPositionAttributes(XElement locationElement, string idName, string offsetName, TextPosition textPosition) {
            locationElement.Add(new XAttribute(idName, textPosition.RunId));

                  int offset;
            if(textPosition.IsAtomicRun) {
                  switch (textPosition.RelativePosition) {
                  case RelativePosition.Start:
                        offset = -2;
                        break;
                  case RelativePosition.End:
                        offset = -1;
                        break;
                  default:
                        offset = 0;
                        break;
                  }

            } else {
                  offset = textPosition.TextOffset;
            }

            locationElement.Add(new XAttribute(offsetName, offset));
        }

        /// <summary>
        /// Wraps one inner element, chosen by the runtime type of the location, in a location
        /// element. The first matching branch wins, so the order of the is-tests decides the form
        /// for a location that matches several. A location of none of these types leaves the inner
        /// element null, which XElement.Add ignores, producing an empty location element.
        /// </summary>
        private void AddLocation(Location genericLocation, XElement quotationElement) {
            var locationElement = CreateElement("location");
            XElement innerLocationElement = null;

            if(genericLocation is TextLocation) {
                var textLocation = genericLocation as TextLocation;
                innerLocationElement = CreateElement("segmentedTextLoc");
                var range = textLocation.TextRange;
                AddTextPositionAttributes(innerLocationElement, "sSegment", "sOffset", range.Start);
                // A text location stores both ends of its range, each as a segment id and an
                // offset from AddTextPositionAttributes.
                AddTextPositionAttributes(innerLocationElement, "eSegment", "eOffset", range.End);

            } else if(genericLocation is PDFTextLocation) {
                var pdfTextLocation = genericLocation as PDFTextLocation;

                innerLocationElement = CreateElement("pdfIndexLoc");
                innerLocationElement.Add(new XAttribute("sPage", pdfTextLocation.FirstPage));
                innerLocationElement.Add(new XAttribute("sIndex", pdfTextLocation.FirstIndex));
                innerLocationElement.Add(new XAttribute("ePage", pdfTextLocation.LastPage));
                innerLocationElement.Add(new XAttribute("eIndex", pdfTextLocation.LastIndex));

            } else if(genericLocation is PDFGraphicLocation) {
                var pdfGraphicLocation = genericLocation as PDFGraphicLocation;

                innerLocationElement = CreateElement("pdfGraphicLoc");
                innerLocationElement.Add(new XAttribute("page", pdfGraphicLocation.FirstPage));
                // Writes the coordinates as given; for PDF sources AddLayers has already converted
                // them to page coordinates.
                innerLocationElement.Add(new XAttribute("left", pdfGraphicLocation.X1));
                innerLocationElement.Add(new XAttribute("top", pdfGraphicLocation.Y1));
                innerLocationElement.Add(new XAttribute("right", pdfGraphicLocation.X2));
                innerLocationElement.Add(new XAttribute("bottom", pdfGraphicLocation.Y2));

            } else if(genericLocation is GraphicLocation) {
                var graphicLocation = genericLocation as GraphicLocation;

                innerLocationElement = CreateElement("graphicLoc");
                innerLocationElement.Add(new XAttribute("left", graphicLocation.BoundingRectangle.Left));
                innerLocationElement.Add(new XAttribute("top", graphicLocation.BoundingRectangle.Top));
                innerLocationElement.Add(new XAttribute("right", graphicLocation.BoundingRectangle.Right));
                innerLocationElement.Add(new XAttribute("bottom", graphicLocation.BoundingRectangle.Bottom));

            } else if(genericLocation is MultimediaLocation) {
                var multimediaLocation = genericLocation as MultimediaLocation;

                innerLocationElement = CreateElement("multimediaLoc");
                innerLocationElement.Add(new XAttribute("start", multimediaLocation.Interval.FirstIndex));
                innerLocationElement.Add(new XAttribute("end", multimediaLocation.Interval.LastIndex));

            } else if(genericLocation is CameraLocation) {
                var cameraLocation = genericLocation as CameraLocation;

                innerLocationElement = CreateElement("geoLoc");
                // Geo coordinates use NumberAttribute, which always writes six decimal places with
                // the invariant culture, for example 12.5 as "12.500000".
                innerLocationElement.Add(NumberAttribute("longitude", cameraLocation.Longitude));
                innerLocationElement.Add(NumberAttribute("latitude", cameraLocation.Latitude));
                innerLocationElement.Add(NumberAttribute("range", cameraLocation.Range));

            } else if(genericLocation is SurveyLocation) {
                var surveyLocation = genericLocation as SurveyLocation;

                innerLocationElement = CreateElement("surveyLoc");
                innerLocationElement.Add(new XAttribute("row", surveyLocation.Row));
                innerLocationElement.Add(new XAttribute("column", surveyLocation.Column));
                innerLocationElement.Add(new XAttribute("firstIndex", surveyLocation.FirstIndex));
                innerLocationElement.Add(new XAttribute("lastIndex", surveyLocation.LastIndex));
            }

            locationElement.Add(innerLocationElement);
            quotationElement.Add(locationElement);
        }

        /// <summary>
        /// Registers every tag, memo, document and network view group before network views and
        /// links are written, since those sections may refer to groups through GetReferenceIdTo.
        /// </summary>
        private void PrefetchGroups() {
            PrefetchGroups(Project.TagGroups);
            PrefetchGroups(Project.MemoGroups);
            PrefetchGroups(Project.DocumentGroups);
            PrefetchGroups(Project.NetworkViewGroups);
        }

        private void PrefetchGroups(IEnumerable<Group> groupsBaseCollection) {
            foreach(var group in groupsBaseCollection) {
                ModelMapper.AddEntity(group);
            }
        }

        /// <summary>
        /// Writes the four group kinds into one groups element, each kind in its own container such
        /// as tagGroups holding tagGroup elements.
        /// </summary>
        private void WriteGroups() {
            var groupsNode = CreateElement(StringExtensions.NlsNeutral("groups"));

            AddGroups(Project.TagGroups, StringExtensions.NlsNeutral("tag"), groupsNode);
            AddGroups(Project.MemoGroups, StringExtensions.NlsNeutral("memo"), groupsNode);
            AddGroups(Project.DocumentGroups, StringExtensions.NlsNeutral("document"), groupsNode);
            AddGroups(Project.NetworkViewGroups, StringExtensions.NlsNeutral("network"), groupsNode);

            groupsNode.WriteTo(Writer);
        }

        private void AddGroups(IEnumerable<Group> groupsBaseCollection, string groupTypeName, XElement parentNode) {
            // Element names are built from the type name, for example "memo" gives a memoGroups
            // container holding memoGroup elements.
            var groupTypeNodeName = groupTypeName + StringExtensions.NlsNeutral("Groups");

            var node = CreateElement(groupTypeNodeName);
            var groupNodeName = groupTypeName + StringExtensions.NlsNeutral("Group");

            foreach(var group in groupsBaseCollection) {
                // Groups are registered again here; they were already added during PrefetchGroups.
                ModelMapper.AddEntity(group);
                AddGroup(group, groupNodeName, node);
            }

            parentNode.Add(node);
        }

        private void AddGroup(Group group, string nodeName, XElement parentNode) {
            var groupNode = CreateElement(nodeName);

            AddExplicitIdAttribute(group, groupNode);
            AddNameUsersDatesGuidAndComment(group, groupNode, null, substitudeRootUser: true);

            // A group is written either with a queryTerm attribute or with item children for its
            // explicit entries, never both. AddQueryTermFor records the group so that
            // WriteQueryTerms, which runs last, writes its term definition.
            if(group.HasQuery()) {
                var refId = ModelMapper.AddQueryTermFor(group);
                groupNode.Add(new XAttribute(StringExtensions.NlsNeutral("queryTerm"), refId.GetReferenceIdAttributeValue()));
            }
            else {
                var explicitEntries = group.GetExplicitEntries();

                foreach(var entity in explicitEntries) {
                    // Each explicit entry is written only as a reference id to an entity that has
                    // to be known to the mapper.
                    var item = CreateElement(StringExtensions.NlsNeutral("item"), new XAttribute(StringExtensions.NlsNeutral("target_guid"), ModelMapper.GetReferenceIdTo(entity)));
                    groupNode.Add(item);
                }
            }

            parentNode.Add(groupNode);
        }

        /// <summary>
        /// Walks the predecessor chain of a medium, adding each link unless a link with the same
        /// source and target is already in the list. For a chain A to B to C, starting at C adds
        /// the link from B to C and then, recursing on B, the link from A to B; the walk stops at a
        /// medium with no predecessor link.
        /// </summary>
        private static void AddMediaLink(List<MediaLink> mediaLinks, Medium medium) {
            var link = medium.PredecessorLink;

            if(link == null) {
                return;
            }

            var linkExists = mediaLinks.Exists(ml => (ml.Source == link.Source) && (ml.Target == link.Target));

            if(!linkExists) {
                mediaLinks.Add(link);
            }

            AddMediaLink(mediaLinks, link.Source);
        }

        /// <summary>
        /// Writes one content element per content entry the mapper holds when this runs, including
        /// size and MD5 identifier, exclusion flag and any child contents of its archive entry.
        /// </summary>
        private void WriteContents() {
            var collectionNode = CreateElement(StringExtensions.NlsNeutral("contents"));

            ModelMapper.WithContentEntriesDo(contentEntry => {
                var node = CreateElement(StringExtensions.NlsNeutral("content"));
                AddExplicitIdAttribute(contentEntry, node);

                // Excluded content has no archive location, so its loc attribute is empty; the
                // excluded flag records why.
                var location = contentEntry.ArchiveEntry.ContentIsExcluded ? string.Empty : TransferBundleArchive.LocationFor(contentEntry.ArchiveEntry);
                node.Add(new XAttribute(StringExtensions.NlsNeutral("loc"), location));

                node.Add(new XAttribute(StringExtensions.NlsNeutral("type"), MediaType(contentEntry.MediaType)));
                AddContentIdentifier(node, contentEntry.ContentIdentifier);
                node.Add(BoolAttribute(StringExtensions.NlsNeutral("excluded"), contentEntry.ArchiveEntry.ContentIsExcluded));

                // Child archive entries are written as subContent elements with their own location
                // and identifier.
                foreach(var attachment in contentEntry.ArchiveEntry.Childs) {
                    var subNode = CreateElement(StringExtensions.NlsNeutral("subContent"));
                    subNode.Add(new XAttribute(StringExtensions.NlsNeutral("loc"), TransferBundleArchive.LocationFor(attachment)));
                    AddContentIdentifier(subNode, attachment.Handle.GetContentIdentifier());
                    node.Add(subNode);

                }

                collectionNode.Add(node);
            });

            collectionNode.WriteTo(Writer);
        }

        private void AddContentIdentifier(XElement node, ContentIdentifier contentIdentifier) {
            node.Add(new XAttribute(StringExtensions.NlsNeutral("size"), contentIdentifier.Size));
            // The MD5 hash string is uppercased so hex letters are always written in capitals.
            node.Add(new XAttribute(StringExtensions.NlsNeutral("md5"), contentIdentifier.GetHashString().ToUpper()));
        }

        /// <summary>
        /// Only PDF content may carry attachments here; for any other media type this throws
        /// InvalidDataException. PDF attachments are always typed as pdfLookup.
        /// </summary>
        private void AddAttachmentType(XElement node, ModelMapper.ContentEntry contentEntry, TransferBundleProject.SemanticArchiveContentEntry attachment) {
            Contract.RequiresNotNull(contentEntry, "contentEntry");

            if(contentEntry.MediaType != MediaContentType.PDF) {
                throw new InvalidDataException(StringExtensions.NlsNeutral("Unexpected attachment for export"));
            }

            node.Add(new XAttribute(StringExtensions.NlsNeutral("type"), StringExtensions.NlsNeutral("pdfLookup")));
        }

        /// <summary>
        /// Writes media in ascending id order as the mapper provides them, collecting predecessor
        /// links along the way; the mediaLinks section is written right after the media section.
        /// </summary>
        private void WriteMedia() { 
            var collectionNode = CreateElement(StringExtensions.NlsNeutral("media"));
            var mediaLinks = new List<MediaLink>();

            ModelMapper.WithMediaEntriesSortedByIdDo(mediaEntry => {
                var medium = mediaEntry.Medium;
                var mediaNode = CreateElement(StringExtensions.NlsNeutral("medium"));
                AddExplicitIdAttribute(medium, mediaNode);

                // Every medium is expected to already have a content entry in the mapper; the
                // medium refers to it by id.
                var contentEntry = ModelMapper.GetExistingContentEntry(medium);
                mediaNode.Add(new XAttribute(StringExtensions.NlsNeutral("content"), contentEntry.Id));

                var name = string.IsNullOrEmpty(medium.Name) ? string.Empty : medium.Name;

                mediaNode.Add(new XAttribute(StringExtensions.NlsNeutral("name"), name));
                mediaNode.Add(new XAttribute(StringExtensions.NlsNeutral("ext"), MediaFileExtension(medium)));
                mediaNode.Add(GuidAttribute(medium));
                var linked = medium.CurrentContentHandle != null && medium.CurrentContentHandle.LocationType == MediaContentLocationType.Linked;
                // Written as a boolean attribute; it is true only when the current content handle
                // exists and is linked.
                mediaNode.Add(new XAttribute(StringExtensions.NlsNeutral("linked"), linked));

                foreach(var attachment in TransferBundleProject.GetExportableAttachments(medium)) {
                    AddAttachmentSubelementTo(mediaNode, contentEntry, attachment);
                }

                collectionNode.Add(mediaNode);

                if(medium.PredecessorLink != null) {
                    AddMediaLink(mediaLinks, medium);
                }
            });

            collectionNode.WriteTo(Writer);

            WriteMediaLinks(mediaLinks);
        }

        private void AddAttachmentSubelementTo(XElement baseElement, ModelMapper.ContentEntry contentEntry, MediaContentAttachment mediaContentAttachment) {
            // When the archive does not support attachments for the content's media type, the
            // attachment is silently left out.
            if(!TransferBundleArchive.SupportsMediaAttachmentsOfType(contentEntry.MediaType)) {
                return;
            }

            var attachmentNode = CreateElement(StringExtensions.NlsNeutral("attachment"));
            var attachmentName = TransferBundleArchive.GetAttachmentEntryName(mediaContentAttachment);
            // The archive attachment is matched by its entry name, ignoring case; a missing match
            // aborts the export with an exception.
            var attachment = contentEntry.ArchiveEntry.Attachments.FirstOrDefault(ce => ce.Name.Equals(attachmentName, StringComparison.OrdinalIgnoreCase));

            if(attachment == null) {
                throw new Exception(StringExtensions.NlsNeutral("attachment is missing"));
            }

            attachmentNode.Add(new XAttribute(StringExtensions.NlsNeutral("loc"), TransferBundleArchive.LocationFor(attachment)));
            AddContentIdentifier(attachmentNode, attachment.Handle.GetContentIdentifier());
            AddAttachmentType(attachmentNode, contentEntry, attachment);
            baseElement.Add(attachmentNode);
        }

        /// <summary>
        /// Image, audio and video media use their own file extension when they have one; every type
        /// otherwise gets a fixed default. For example a video with an empty extension gets "m4v"
        /// and an image with ".png" gets "png". Unknown media types throw.
        /// </summary>
        private string MediaFileExtension(Medium medium) {
            string normalizedFileExtension = null;

            switch(medium.MediaType) {
                case MediaContentType.Image:
                case MediaContentType.Audio:
                case MediaContentType.Video:
                    normalizedFileExtension = medium.FileExtension;
                    break;
            }

            if(!string.IsNullOrEmpty(normalizedFileExtension)) {
                return FileExtensionNormalizedForExport(normalizedFileExtension);
            }

            switch(medium.MediaType) {
                case MediaContentType.AHtml2:
                    normalizedFileExtension = StringExtensions.NlsNeutral("html");
                    break;
                
                case MediaContentType.AText3:
                    normalizedFileExtension = StringExtensions.NlsNeutral("atext3");
                    break;
                
                case MediaContentType.PDF:
                    normalizedFileExtension = StringExtensions.NlsNeutral("pdf");
                    break;
                
                case MediaContentType.Image:
                    normalizedFileExtension = StringExtensions.NlsNeutral("jpg");
                    break;
                
                case MediaContentType.Audio:
                    normalizedFileExtension = StringExtensions.NlsNeutral("m4a");
                    break;
                
                case MediaContentType.Video:
                    normalizedFileExtension = StringExtensions.NlsNeutral("m4v");
                    break;
                
                case MediaContentType.Survey:
                    normalizedFileExtension = StringExtensions.NlsNeutral("xml");
                    break;
                
                default:
                    throw new Exception(StringExtensions.NlsNeutral("unexpected media type for export"));
            }

            return FileExtensionNormalizedForExport(normalizedFileExtension);
        }

        /// <summary>
        /// Strips one leading dot, for example ".m4a" becomes "m4a"; null or empty input is
        /// returned unchanged.
        /// </summary>
        private static string FileExtensionNormalizedForExport(string fileExtension) {
            if(string.IsNullOrEmpty(fileExtension)) {
                return fileExtension;
            }

            return fileExtension[0] == '.' ? fileExtension.Substring(1) : fileExtension;
        }

        private string MediaType(Medium medium) {
            return MediaType(medium.MediaType);
        }

        /// <summary>
        /// Maps media types to the type names used by the bundle model; any type not listed throws,
        /// which aborts the export.
        /// </summary>
        private string MediaType(MediaContentType mediaType) {
            switch(mediaType) {
                case MediaContentType.AText3:
                    return StringExtensions.NlsNeutral("atext3");

                case MediaContentType.PDF:
                    return StringExtensions.NlsNeutral("pdf");

                case MediaContentType.Image:
                    return StringExtensions.NlsNeutral("graphic");

                case MediaContentType.Audio:
                    return StringExtensions.NlsNeutral("audio");

                case MediaContentType.Video:
                    return StringExtensions.NlsNeutral("video");

                case MediaContentType.AHtml2:
                    return StringExtensions.NlsNeutral("ahtml2");

                case MediaContentType.Survey:
                    return StringExtensions.NlsNeutral("survey");

                default:
                    throw new Exception(StringExtensions.NlsNeutral("unexpected media type for export"));
            }
        }

        /// <summary>
        /// Each link is written only as source and target reference ids, so both media must be
        /// registered with the mapper.
        /// </summary>
        private void WriteMediaLinks(IReadOnlyCollection<MediaLink> mediaLinks) {
            var mediaLinksRootNode = CreateElement(StringExtensions.NlsNeutral("mediaLinks"));

            foreach(var mediaLink in mediaLinks) {
                var mediaLinkNode = CreateElement(StringExtensions.NlsNeutral("mediaLink"));

                mediaLinkNode.Add(new XAttribute(StringExtensions.NlsNeutral("source_guid"), ModelMapper.GetReferenceIdTo(mediaLink.Source)));
                mediaLinkNode.Add(new XAttribute(StringExtensions.NlsNeutral("target_guid"), ModelMapper.GetReferenceIdTo(mediaLink.Target)));

                mediaLinksRootNode.Add(mediaLinkNode);
            }

            mediaLinksRootNode.WriteTo(Writer);
        }

        /// <summary>
        /// Writes the memo folder tree: each folder's memos first, then its subfolders, nested
        /// recursively.
        /// </summary>
        private void WriteMemos() { 
            var collectionNode = CreateElement(StringExtensions.NlsNeutral("memos"));

            WriteMemoFolderContents(collectionNode, Project.MemoFolder);

            collectionNode.WriteTo(Writer);
        }

        private void WriteMemoFolderContents(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            foreach(var memo in folder.Entries.OfType<Memo>()) {
                AddMemo(parentElement, memo);
            }

            foreach(var subfolder in folder.Entries.OfType<RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder>()) {
                AddMemoFolder(parentElement, subfolder);
            }
        }

        private void AddMemoFolder(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            var folderNode = CreateElement(StringExtensions.NlsNeutral("memoFolder"));
            AddNameUsersDatesAndGuid(folder, folderNode);
            AddComment(folder, folderNode);
            WriteMemoFolderContents(folderNode, folder);

            parentElement.Add(folderNode);
        }

        /// <summary>
        /// Each memo is registered, then written with its transfer type name, name, change log,
        /// GUID, comment, layers and content reference.
        /// </summary>
        private void AddMemo(XElement parentElement, Memo memo) {
            var node = CreateElement(StringExtensions.NlsNeutral("memo"));
            ModelMapper.AddEntity(memo);
            AddExplicitIdAttribute(memo, node);
            node.Add(new XAttribute(StringExtensions.NlsNeutral("type"), memo.MemoType.GetNameForTransfer()));
            AddNameUsersDatesGuidAndComment(memo, node);
            // Memos reuse AddLayers, so quotations in memos are written and registered like those
            // in documents.
            AddLayers(memo, node);

            var contentEntry = ModelMapper.GetContentRelatedEntry(memo);
            AddContentsReference(node, contentEntry);

            parentElement.Add(node);
        }

        /// <summary>
        /// All network views are registered before any is written, then the network folder tree is
        /// written with each folder's views before its subfolders.
        /// </summary>
        private void WriteNetworkViews() {
            foreach(var networkView in Project.NetworkViews) {
                ModelMapper.AddEntity(networkView);
            }

            var collectionNode = CreateElement("networkViews");

            WriteNetworkViewFolderContents(collectionNode, Project.NetworkFolder);

            collectionNode.WriteTo(Writer);
        }

        private void WriteNetworkViewFolderContents(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            foreach(var networkView in folder.Entries.OfType<NetworkView>()) {
                AddNetworkView(parentElement, networkView);
            }

            foreach(var subfolder in folder.Entries.OfType<RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder>()) {
                AddNetworkViewFolder(parentElement, subfolder);
            }
        }

        private void AddNetworkViewFolder(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            var networkViewFolderNode = CreateElement("networkViewFolder");

            AddNameUsersDatesAndGuid(folder, networkViewFolderNode);
            AddComment(folder, networkViewFolderNode);
            WriteNetworkViewFolderContents(networkViewFolderNode, folder);

            parentElement.Add(networkViewFolderNode);
        }

        private void AddNetworkView(XElement parentElement, NetworkView networkView) {
            var networkViewNode = CreateElement("networkView");

            AddExplicitIdAttribute(networkView, networkViewNode);
            AddNameUsersDatesGuidAndComment(networkView, networkViewNode);

            var routingString = ValueMappingHelper.RoutingTypeForExport(networkView.Routing);
            networkViewNode.Add(new XAttribute("routing", routingString));

            var layoutString = ValueMappingHelper.LayoutTypeForExport(networkView.LastUsedLayout);
            networkViewNode.Add(new XAttribute("lastUsedLayout", layoutString));

            // The nodes element is written only when the view has at least one node.
            if(networkView.Nodes.Any()) {
                var nodesNode = CreateElement("nodes");

                // Nodes are written in ascending Order, and the same Order value is written as
                // zOrder.
                foreach(var viewNode in networkView.Nodes.OrderBy(node => node.Order)) {
                    var nodeNode = CreateElement("node");

                    nodeNode.Add(new XAttribute("target_guid", ModelMapper.GetReferenceIdTo(viewNode.Entity)));
                    nodeNode.Add(new XAttribute("x", viewNode.Position.X));
                    nodeNode.Add(new XAttribute("y", viewNode.Position.Y));
                    // Nodes without an extent get a width and height of 0.
                    nodeNode.Add(new XAttribute("w", viewNode.HasExtent() ? viewNode.Extent.Width : 0));
                    nodeNode.Add(new XAttribute("h", viewNode.HasExtent() ? viewNode.Extent.Height : 0));
                    // Node modification dates always use the fallback date rather than a stored
                    // timestamp.
                    nodeNode.Add(new XAttribute("mDate", DateTimeValue(ProjectImportHelper.FallbackDateTime)));
                    nodeNode.Add(new XAttribute("showComment", viewNode.ShowComment));
                    nodeNode.Add(new XAttribute("showPreview", viewNode.ShowPreview));
                    nodeNode.Add(new XAttribute("showGroundedness", viewNode.ShowGroundedness));
                    nodeNode.Add(new XAttribute("showDensity", viewNode.ShowDensity));
                    nodeNode.Add(new XAttribute("zOrder", viewNode.Order));

                    nodesNode.Add(nodeNode);
                }

                networkViewNode.Add(nodesNode);
            }
        
            parentElement.Add(networkViewNode);
        }

        /// <summary>
        /// Writes one queryTerm element with the given id and the term tree as its child.
        /// </summary>
        private void AddQueryTerm<T>(TermComponent<T> term, XElement childElement, string id) where T : Entity {
            var queryTermNode = CreateElement(StringExtensions.NlsNeutral("queryTerm"));
            queryTermNode.Add(new XAttribute(StringExtensions.NlsNeutral("id"), id));

            AddQueryTermComponent(term, queryTermNode);
            childElement.Add(queryTermNode);
        }

        /// <summary>
        /// Recursive translation of a term tree. A leaf is either an atomic term, written as a
        /// reference to its first argument, or an empty term; any other leaf throws. An inner node
        /// maps its operator to a tag name such as qtOr or qtAnd and writes its children beneath
        /// it. An operator not listed here adds nothing.
        /// </summary>
        private void AddQueryTermComponent<T>(TermComponent<T> termComponent, XElement parentNode) where T : Entity {
            if(!termComponent.HasChildren()) {
                var atomicTerm = termComponent as AtomicTerm<T>;

                if(atomicTerm != null) {
                    // The double cast through object turns the generic argument into an Entity for
                    // the mapper lookup; only the first argument of an atomic term is written.
                    parentNode.Add(CreateElement(StringExtensions.NlsNeutral("qtAtomic"), new XAttribute(StringExtensions.NlsNeutral("target_guid"), ModelMapper.GetReferenceIdTo((Entity)(object)atomicTerm.Arguments.First()))));
                    return;
                }

                if(termComponent is EmptyTerm<T>) {
                    parentNode.Add(CreateElement(StringExtensions.NlsNeutral("qtEmpty")));
                    return;
                }

                throw new Exception(StringExtensions.NlsNeutral("unexpected non atomic query term"));
            }

            Term<T> term = termComponent as Term<T>;

            if(term == null) {
                throw new Exception(StringExtensions.NlsNeutral("unexpected query term component type"));
            }

            if(term.Operator is UnionOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtOr"), term, parentNode);
            }
            else if(term.Operator is IntersectionOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtAnd"), term, parentNode);
            }
            else if(term.Operator is SymmetricDifferenceOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtXOr"), term, parentNode);
            }
            else if(term.Operator is ComplementOperator<T>) {
                AddComplementChildTerm(term, parentNode);
            }
            else if(term.Operator is WithinOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtWithin"), term, parentNode);
            }
            else if(term.Operator is EnclosesOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtEnclose"), term, parentNode);
            }
            else if(term.Operator is OverlapsOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtOverlaps"), term, parentNode);
            }
            else if(term.Operator is OverlappedByOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtOverlapped"), term, parentNode);
            }
            else if(term.Operator is FollowsOperator<T>) {
                AddFollowsChildTerm(term, parentNode);
            }
            else if(term.Operator is PrecedesOperator<T>) {
                AddPrecedesChildTerm(term, parentNode);
            }
            else if(term.Operator is CooccurOperator<T>) {
                AddMultiChildTerm(StringExtensions.NlsNeutral("qtCooccur"), term, parentNode);
            }
        }

        /// <summary>
        /// Writes an element with an optional extra attribute and recursively appends every child
        /// component beneath it.
        /// </summary>
        private void AddSingleChildTerm<T>(string tagName, Term<T> term, XElement parentNode, XAttribute extraAttribute = null) where T : Entity {
            var qtNode = CreateElement(tagName);

            if(extraAttribute != null) {
                qtNode.Add(extraAttribute);
            }

            foreach(var termComponent in term.GetChildren()) {
                AddQueryTermComponent(termComponent, qtNode);
            }

            parentNode.Add(qtNode);
        }

        /// <summary>
        /// Produces the same output as AddSingleChildTerm; the multi-child and single-child forms
        /// differ only in name.
        /// </summary>
        private void AddMultiChildTerm<T>(string tagName, Term<T> term, XElement parentNode, XAttribute extraAttribute = null) where T : Entity {
            AddSingleChildTerm(tagName, term, parentNode, extraAttribute);
        }

        private void AddComplementChildTerm<T>(Term<T> term, XElement parentNode) where T : Entity {
            var qtNode = CreateElement(StringExtensions.NlsNeutral("qtNot"));
            // A complement is written with only the last child of the term beneath qtNot.
            var child = term.GetChildren().LastOrDefault();
            AddQueryTermComponent(child, qtNode);
            parentNode.Add(qtNode);
        }

        /// <summary>
        /// Follows and precedes terms carry their operator's Distance as a maxDistance attribute on
        /// the element.
        /// </summary>
        private void AddFollowsChildTerm<T>(Term<T> term, XElement parentNode) where T : Entity {
            var distance = (term.Operator as FollowsOperator<T>).Distance;
            AddMultiChildTerm(StringExtensions.NlsNeutral("qtFollows"), term, parentNode, new XAttribute(StringExtensions.NlsNeutral("maxDistance"), distance));
        }

        private void AddPrecedesChildTerm<T>(Term<T> term, XElement parentNode) where T : Entity {
            var distance = (term.Operator as PrecedesOperator<T>).Distance;
            AddMultiChildTerm(StringExtensions.NlsNeutral("qtPrecedes"), term, parentNode, new XAttribute(StringExtensions.NlsNeutral("maxDistance"), distance));
        }

        /// <summary>
        /// Runs after every section that can call AddQueryTermFor, so all collected terms are
        /// present. Entries are written in ascending id order; each entity type is tested
        /// separately, and an entry whose entity matches none of these types writes nothing.
        /// </summary>
        private void WriteQueryTerms() {
            var queryTermsNode = CreateElement(StringExtensions.NlsNeutral("queryTerms"));

            ModelMapper.WithQueryTermEntriesSortedByIdDo(queryTermEntry => {
                if(queryTermEntry.Entity is Tag) {
                    AddQueryTerm(((Tag)queryTermEntry.Entity).GetTerm(), queryTermsNode, queryTermEntry.Id);
                }

                if(queryTermEntry.Entity is TagGroup) {
                    AddQueryTerm(((TagGroup)queryTermEntry.Entity).GetTerm(), queryTermsNode, queryTermEntry.Id);
                }

                if(queryTermEntry.Entity is MemoGroup) {
                    AddQueryTerm(((MemoGroup)queryTermEntry.Entity).GetTerm(), queryTermsNode, queryTermEntry.Id);
                }

                if(queryTermEntry.Entity is DocumentGroup) {
                    AddQueryTerm(((DocumentGroup)queryTermEntry.Entity).GetTerm(), queryTermsNode, queryTermEntry.Id);
                }

                if(queryTermEntry.Entity is NetworkViewGroup) {
                    AddQueryTerm(((NetworkViewGroup)queryTermEntry.Entity).GetTerm(), queryTermsNode, queryTermEntry.Id);
                }
            });

            queryTermsNode.WriteTo(Writer);
        }

        /// <summary>
        /// This function allows us to include/exclude tag-variable-values from the transfer bundle model.
        /// For the moment, we do NOT write out tag-variable-values. In a future version of the transfer bundle spec, we will do so.
        /// </summary>
        /// <param name="linkComponent"></param>
        /// <returns></returns>
        private bool IsTagVariableValue(Entity linkComponent) {
            var tag = linkComponent as Tag;
            return tag != null && tag.EffectiveType == EffectiveType.TagVariableValue;
        }

        /// <summary>
        /// Writes relation types first, then sorts valid links by relation category into separate
        /// lists and writes each category as its own element kind. Code-code and
        /// quotation-quotation links are strong links with a relation reference and comment; the
        /// other categories are weak links.
        /// </summary>
        private void WriteRelationsAndLinks() {
            var relationsNode = CreateElement("relations");

            // Only code-code and quotation-quotation relation types are written as relation
            // elements.
            foreach(var relationType in Project.RelationTypes.Where(rt => rt.Category == RelationCategory.CodeCodeRelation)) {
                AddRelationTypeNode(StringExtensions.NlsNeutral("tagTagRel"), relationType, relationsNode);
            }

            foreach(var relationType in Project.RelationTypes.Where(rt => rt.Category == RelationCategory.QuotationQuotationRelation)) {
                AddRelationTypeNode(StringExtensions.NlsNeutral("quotQuotRel"), relationType, relationsNode);
            }

            relationsNode.WriteTo(Writer);

            var linkLists = new Dictionary<RelationCategory, List<Link>>();
            linkLists[RelationCategory.CodeCodeRelation] = new List<Link>();
            linkLists[RelationCategory.QuotationQuotationRelation] = new List<Link>();
            linkLists[RelationCategory.CodeQuotationRelation] = new List<Link>();
            linkLists[RelationCategory.MemoQuotationRelation] = new List<Link>();
            linkLists[RelationCategory.MemoDocumentRelation] = new List<Link>();
            linkLists[RelationCategory.MemoGroupRelation] = new List<Link>();
            linkLists[RelationCategory.MemoNetworkRelation] = new List<Link>();
            linkLists[RelationCategory.MemoCodeRelation] = new List<Link>();
            linkLists[RelationCategory.MemoMemoRelation] = new List<Link>();

            // Links missing a source or a target are dropped before counting or writing.
            var links = Project.Links.Where(l => l.Source != null && l.Target != null);

            if(!TransferBundleArchive.Info.SupportsTagVariables) {
                // When the bundle version does not support tag variables, links touching a tag
                // variable value on either end are dropped.
                links = links.Where(link => !IsTagVariableValue(link.Source) && !IsTagVariableValue(link.Target));
            }

            // Count runs the filtered query once for the progress range; the loop below runs it
            // again.
            ProgressClient.SetProgress(0, links.Count(), UiStrings.ModelWriter__Writing_Links.UiString());

            foreach(var link in links) {
                ProgressClient.IncrementProgress();

                // NOTE we skip links that reference invalid entries, for example tags that have been negated
                if(IsLinkValid(link)) {
                    // Each link is placed into the list of its relation type's category.
                    linkLists[link.RelationType.Category].Add(link);
                }
            }

            var linksRoot = CreateElement("links");

            AddStrongLinks("tagTagLink", linkLists[RelationCategory.CodeCodeRelation], linksRoot);
            AddStrongLinks("quotQuotLink", linkLists[RelationCategory.QuotationQuotationRelation], linksRoot);
            AddWeakLinks("tagQuotLink", linkLists[RelationCategory.CodeQuotationRelation], linksRoot);
            AddWeakLinks("memoQuotLink", linkLists[RelationCategory.MemoQuotationRelation], linksRoot);
            AddWeakLinks("memoDocumentLink", linkLists[RelationCategory.MemoDocumentRelation], linksRoot);
            AddWeakLinks("memoGroupLink", linkLists[RelationCategory.MemoGroupRelation], linksRoot);
            AddWeakLinks("memoNetworkLink", linkLists[RelationCategory.MemoNetworkRelation], linksRoot);
            AddWeakLinks("memoTagLink", linkLists[RelationCategory.MemoCodeRelation], linksRoot);
            AddWeakLinks("memoMemoLink", linkLists[RelationCategory.MemoMemoRelation], linksRoot);

            linksRoot.WriteTo(Writer);
        }

        private void AddStrongLinks(string nodeName, IReadOnlyCollection<Link> links, XElement linksNode) {
            foreach(var strongLink in links) {
                AddStrongLink(nodeName, strongLink, linksNode);
            }
        }

        private void AddWeakLinks(string nodeName, IReadOnlyCollection<Link> links, XElement linksNode) { 
            foreach(var weakLink in links) {
                AddWeakLink(nodeName, weakLink, linksNode);
            }
        }

        private void AddRelationTypeNode(string nodeName, RelationType relationType, XElement parentNode) { 
            var relationTypeNode = CreateElement(nodeName);
            ModelMapper.AddEntity(relationType);
            AddExplicitIdAttribute(relationType, relationTypeNode);
            AddNameUsersDatesGuidAndComment(relationType, relationTypeNode);
            relationTypeNode.Add(new XAttribute("symmetric", relationType.IsSymmetric));

            relationTypeNode.Add(new XAttribute("dashType", relationType.LineStyle == RelationTypeDashStyle.DashStyle ? "dash" : "solid"));

            if(relationType.ColorDefinition != null) {
                relationTypeNode.Add(new XAttribute("color", ModelMapper.GetReferenceIdTo(relationType.ColorDefinition)));
            }

            parentNode.Add(relationTypeNode);
        }

        /// <summary>
        /// Strong links add a rel attribute referring to their relation type, which
        /// AddRelationTypeNode has registered.
        /// </summary>
        private void AddStrongLink(string nodeName, Link link, XElement parentNode) {
            var linkNode = CreateElement(nodeName);
            linkNode.Add(new XAttribute("rel", ModelMapper.GetReferenceIdTo(link.RelationType)));
            AddCommonLinkAttributes(link, linkNode, allowComments: true);
            parentNode.Add(linkNode);
        }

        private void AddWeakLink(string nodeName, Link link, XElement parentNode) {
            var linkNode = CreateElement(nodeName);
            AddCommonLinkAttributes(link, linkNode, allowComments: false);
            parentNode.Add(linkNode);
        }

        /// <summary>
        /// The name attribute is always written empty; source and target are written as mapper
        /// reference ids, followed by change log, GUID and, for strong links only, the comment.
        /// </summary>
        private void AddCommonLinkAttributes(Link link, XElement linkNode, bool allowComments = true) { 
            linkNode.Add(new XAttribute("name", string.Empty));

            var sourceId = ModelMapper.GetReferenceIdTo(link.Source);
            var targetId = ModelMapper.GetReferenceIdTo(link.Target);

            linkNode.Add(new XAttribute("source_guid", sourceId));
            linkNode.Add(new XAttribute("target_guid", targetId));

            AddUsersDatesAndGuid(link, linkNode);

            if(allowComments) {
                AddComment(link, linkNode);
            }
        }

        /// <summary>
        /// Code-quotation links are kept only when their source tag's effective type is Default,
        /// TagValue or TagVariableValue; links of every other category, and code-quotation links
        /// whose source is not a tag, are kept.
        /// </summary>
        private bool IsLinkValid(Link link) {
            if(link.RelationType.Category == RelationCategory.CodeQuotationRelation) {
                var tag = link.Source as Tag;

                if(tag != null) {
                    return tag.EffectiveType == EffectiveType.Default || tag.EffectiveType == EffectiveType.TagValue || tag.EffectiveType == EffectiveType.TagVariableValue;
                }
            }

            return true;
        }

        #region helpers

        private string GetReferenceIdTo(User user) {
            return ModelMapper.GetReferenceIdTo(user);
        }

        public static XAttribute GuidAttribute(Guid guid, string name = null) {
            // Uses "guid" as the attribute name unless one is given; the value is the hyphenated
            // GUID in uppercase.
            return new XAttribute(name ?? "guid", guid.ToString("D").ToUpper());
        }

        private XAttribute GuidAttribute(Entity entity) {
            return GuidAttribute(entity.Id);
        }

        public static string DateTimeValue(DateTime dateTime) {
            // Converts to UTC and formats with the invariant culture as date, T, hours, minutes,
            // seconds and a literal Z, so output does not depend on the machine's culture or time
            // zone.
            return dateTime.ToUniversalTime().ToString(StringExtensions.NlsNeutral("yyyy-MM-ddTHH:mm:ssZ"), CultureInfo.InvariantCulture);
        }

        private string DateValue(DateTime dateTime) {
            // Keeps the UTC date and writes a literal midnight time of day.
            return dateTime.ToUniversalTime().ToString(StringExtensions.NlsNeutral("yyyy-MM-ddT00:00:00Z"), CultureInfo.InvariantCulture);
        }

        private string TimeValue(DateTime dateTime) {
            // Keeps the UTC time of day and writes a literal fixed date in place of the real one.
            return dateTime.ToUniversalTime().ToString(StringExtensions.NlsNeutral("0001-01-01THH:mm:ssZ"), CultureInfo.InvariantCulture);
        }

        private string DateTimeValue(ChangeLogEntry changeLogEntry) {
            return DateTimeValue(changeLogEntry.Timestamp);
        }

        private XAttribute NumberAttribute(string name, double value) {
            // Always six decimal places with the invariant culture, so 3 becomes "3.000000" and
            // the decimal separator is always a dot.
            return new XAttribute(name, value.ToString(StringExtensions.NlsNeutral("0.000000"), CultureInfo.InvariantCulture));
        }

        public static string BoolValue(bool value) {
            return value ? StringExtensions.NlsNeutral("true") : StringExtensions.NlsNeutral("false");
        }

        public static XAttribute BoolAttribute(string name, bool value) {
            return new XAttribute(name, BoolValue(value));
        }

        /// <summary>
        /// No id attribute is written when the map entry has no explicit id value.
        /// </summary>
        private void AddExplicitIdAttribute(ModelMapper.MapEntry mapEntry, XElement entityElement) {
            var idString = mapEntry.GetExplicitIdAttributeValue();

            if(string.IsNullOrEmpty(idString)) {
                return;
            }

            entityElement.Add(new XAttribute("id", idString));
        }

        private void AddExplicitIdAttribute(Entity entity, XElement entityElement) {
            // The entity is looked up through GetModelEntry, so it should already be registered
            // with the mapper when this is called.
            var modelEntry = ModelMapper.GetModelEntry(entity);
            AddExplicitIdAttribute(modelEntry, entityElement);
        }

        /// <summary>
        /// Creation and modification data are written before the GUID attribute.
        /// </summary>
        private void AddUsersDatesAndGuid(Entity entity, XElement entityElement, bool substitudeRootUser = false) {
            AddChangeLog(entity.ChangeLog.CreationEntry, entity.ChangeLog.LastModificationEntry, entityElement, entryIsRequired: true);
            entityElement.Add(GuidAttribute(entity));
        }

        private void AddNameUsersDatesGuidAndComment(Entity entity, XElement entityElement, string preferredName = null, bool substitudeRootUser = false) {
            AddNameUsersDatesAndGuid(entity, entityElement, substitudeRootUser, preferredName);
            AddComment(entity, entityElement);
        }

        private void AddNameUsersDatesAndGuid(Entity entity, XElement entityElement, bool substitudeRootUser = false, string preferredName = null) {
            // A non-empty preferred name replaces the entity name; a null name is written as an
            // empty string.
            var name = string.IsNullOrEmpty(preferredName) ? entity.Name : preferredName;

            if(string.IsNullOrEmpty(name)) {
                name = string.Empty;
            }

            // Names are changed only in the second write pass started by Go after System.Xml
            // rejected the first one.
            var entityName = ValidateNames ? ValidateName(name) : name;

            entityElement.Add(new XAttribute("name", entityName));
            AddUsersDatesAndGuid(entity, entityElement, substitudeRootUser);
        }

        /// <summary>
        /// Returns the conforming form of the name computed by EntityNamingRule.
        /// </summary>
        private static string ValidateName(string name) {
            var activeEntityRule = new EntityNamingRule();
            activeEntityRule.Name = name;

            return activeEntityRule.ConformingName;
        }

        private void AddComment(Entity entity, XElement entityElement) {
            // For each comment the entity hands to the callback, a comment element with a content
            // reference, change log and GUID is appended.
            entity.WithRelevantCommentDo(comment => {
                var commentEntry = ModelMapper.GetContentRelatedEntry(comment);
                var commentElement = CreateElement("comment");

                AddContentsReference(commentElement, commentEntry);
                AddUsersDatesAndGuid(comment, commentElement);

                entityElement.Add(commentElement);
            });
        }

        /// <summary>
        /// Always writes both cDate/cUser and mDate/mUser. A missing modification entry falls back
        /// to the creation entry, so both pairs then carry the same values.
        /// </summary>
        private void AddChangeLog(ChangeLogEntry creationEntry, ChangeLogEntry lastModificationEntry, XElement entityElement, bool entryIsRequired) {
            AddChangeLog(entityElement, creationEntry?.Author, creationEntry?.Timestamp, true);
            AddChangeLog(entityElement, (lastModificationEntry ?? creationEntry)?.Author, (lastModificationEntry ?? creationEntry)?.Timestamp, false);
        }

        private void AddChangeLog(XElement entityElement, User user, DateTime? timestamp, bool creation) {
            // A missing author is replaced by the project's root user, looked up by the root user
            // id.
            if(user == null) {
                user = Project.Users.FirstOrDefault(u => u.Id == BusinessDefaults.RootUserId);
            }

            // Missing timestamps and timestamps recognized as fake are both written as the
            // fallback date.
            if(!timestamp.HasValue || ProjectImportHelper.IsFakeTimestamp(timestamp.Value)) {
                timestamp = ProjectImportHelper.FallbackDateTime;
            }

            entityElement.Add(new XAttribute(creation ? "cDate" : "mDate", DateTimeValue(timestamp.Value)));
            entityElement.Add(new XAttribute(creation ? "cUser" : "mUser", GetReferenceIdTo(user)));
        }

        private void AddContentsReference(XElement node, ModelMapper.MapEntry mapEntry, string attributeName = null) {
            // An explicit attribute name is used only when a map entry is present. Otherwise the
            // name is inferred, medium for media entries and content for content entries, and any
            // other entry, including null, throws InvalidDataException.
            if(attributeName == null || mapEntry == null) {
                if(mapEntry is ModelMapper.MediaEntry) {
                    attributeName = "medium";
                } else if(mapEntry is ModelMapper.ContentEntry) {
                    attributeName = "content";
                } else {
                    throw new InvalidDataException("Unexpected content instance");
                }
            }

            node.Add(new XAttribute(attributeName, mapEntry.Id));
        }

        /// <summary>
        /// All tags and tag groups are registered before any tag is written, so colors, query terms
        /// and links can resolve them.
        /// </summary>
        private void WriteTags() {
            ProgressClient.SetStatusText(UiStrings.ModelWriter__Writing_Codes.UiString());

            foreach(var tag in Project.Tags) {
                ModelMapper.AddEntity(tag);
            }

            foreach(var tagGroup in Project.TagGroups) {
                ModelMapper.AddEntity(tagGroup);
            }

            var collectionNode = CreateElement(StringExtensions.NlsNeutral("tags"));
            WriteTagFolderContents(collectionNode, Project.TagFolder);

            collectionNode.WriteTo(Writer);
        }

        private void WriteTagFolderContents(XElement parentElement, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            var tags = folder.Entries.OfType<Tag>();
            var subfolders = folder.Entries.OfType<RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder>(); 

            // Within a folder, default tags are written first, then tag categories, then
            // subfolders; tags of other effective types are not written at folder level.
            foreach(var tag in tags.Where(t => t.EffectiveType == EffectiveType.Default)) {
                AddIndependentTag(parentElement, tag);
            }

            foreach(var tag in tags.Where(t => t.EffectiveType == EffectiveType.TagType)) {
                AddTagCategory(parentElement, tag);
            }

            foreach(var subfolder in subfolders) {
                AddTagFolder(parentElement, subfolder);
            }
        }

        private void AddTagFolder(XElement collectionNode, RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder folder) {
            var folderNode = CreateElement(StringExtensions.NlsNeutral("tagFolder"));

            AddNameUsersDatesAndGuid(folder, folderNode);
            AddComment(folder, folderNode);
            WriteTagFolderContents(folderNode, folder);

            collectionNode.Add(folderNode);
        }

        private void AddTagCategory(XElement collectionNode, Tag tag) {
            var node = AddTagCollectionElementNamed(StringExtensions.NlsNeutral("tagCategory"), collectionNode, tag, addUsageModifier: true);

            // Only children with effective type TagValue are written beneath the category, each as
            // a tag element.
            foreach(Tag tagValue in tag.Children.Where(t => t.EffectiveType == EffectiveType.TagValue)) {
                AddTagCategoryValue(node, tagValue);
            }
        }

        private XElement AddIndependentTag(XElement collectionNode, Tag tag) {
            return AddIndependentTagNamed(StringExtensions.NlsNeutral("tag"), collectionNode, tag);
        }

        private XElement AddTagCategoryValue(XElement collectionNode, Tag tag) { 
            return AddIndependentTagNamed(StringExtensions.NlsNeutral("tag"), collectionNode, tag);
        }

        /// <summary>
        /// Returns null and writes nothing when the bundle version does not support tag variables;
        /// otherwise appends a tagVariable element without an id attribute.
        /// </summary>
        private XElement AddTagVariable(XElement collectionNode, Tag tag) {
            if(!TransferBundleArchive.Info.SupportsTagVariables) {
                return null;
            }

            var tagNode = CreateElement(StringExtensions.NlsNeutral("tagVariable"));
            AddCommonTagAttributes(tagNode, tag, includeId: false);

            var variableType = GetVariableType(tag.VariableType);
            tagNode.Add(new XAttribute(StringExtensions.NlsNeutral("variableType"), variableType));

            collectionNode.Add(tagNode);

            return tagNode;
        }

        private string GetVariableType(VariableType variableType) {
            // Text and any unlisted variable type map to Text; DateAndTime is written as DateTime.
            switch(variableType) {
                case VariableType.Text:
                default:
                    return StringExtensions.NlsNeutral("Text");

                case VariableType.Number:
                    return StringExtensions.NlsNeutral("Number");

                case VariableType.Boolean:
                    return StringExtensions.NlsNeutral("Boolean");

                case VariableType.Date:
                    return StringExtensions.NlsNeutral("Date");

                case VariableType.Time:
                    return StringExtensions.NlsNeutral("Time");

                case VariableType.DateAndTime:
                    return StringExtensions.NlsNeutral("DateTime");
            }
        }

        /// <summary>
        /// Returns null and writes nothing when tag variables are unsupported or the tag has no
        /// parent, because the parent's variable type decides how the value is written.
        /// </summary>
        private XElement AddTagVariableValue(XElement collectionNode, Tag tag) {
            if(!TransferBundleArchive.Info.SupportsTagVariables) {
                return null;
            }

            var parentTag = tag.Parent;

            if(parentTag == null) {
                return null;
            }

            var tagNode = CreateElement(StringExtensions.NlsNeutral("tagVariableValue"));
            AddCommonTagAttributes(tagNode, tag);

            var value = GetVariableValueAttribute(parentTag, tag);
            if(value != null) {
                tagNode.Add(value);
            }

            collectionNode.Add(tagNode);

            return tagNode;
        }

        /// <summary>
        /// Picks the value form from the variable tag's type: text as is, numbers with six
        /// decimals, booleans as true or false, and dates, times and date-times through the
        /// matching formatters. An unlisted type yields null, so no value attribute is added.
        /// </summary>
        private XAttribute GetVariableValueAttribute(Tag variableTag, Tag valueTag) {
            var variableValue = StringExtensions.NlsNeutral("variableValue");

            switch(variableTag.VariableType) {
                case VariableType.Text:
                    return new XAttribute(variableValue, valueTag.TextValue);

                case VariableType.Number:
                    return NumberAttribute(variableValue, valueTag.NumberValue);

                case VariableType.Boolean:
                    return new XAttribute(variableValue, BoolValue(valueTag.BooleanValue));

                case VariableType.Date:
                    return new XAttribute(variableValue, DateValue(valueTag.DateTimeValue));

                case VariableType.Time:
                    return new XAttribute(variableValue, TimeValue(valueTag.DateTimeValue));

                case VariableType.DateAndTime:
                    return new XAttribute(variableValue, DateTimeValue(valueTag.DateTimeValue));

                default:
                    return null;
            }
        }

        private void AddCommonTagAttributes(XElement tagElement, Tag tag, bool includeId = true) {
            if(includeId) {
                AddExplicitIdAttribute(tag, tagElement);
            }

            // The tag's local name is preferred over its full name when it is not empty.
            AddNameUsersDatesGuidAndComment(tag, tagElement, tag.LocalName, substitudeRootUser: true);
            AddTagTypeAttributeIfNotDefault(tagElement, tag);

            if(tag.ColorDefinition != null) {
                // Colors are referenced by their mapper id, which WriteColors registered earlier.
                tagElement.Add(new XAttribute(StringExtensions.NlsNeutral("color"), ModelMapper.GetReferenceIdTo(tag.ColorDefinition)));
            }
        }

        private XElement AddIndependentTagNamed(string elementName, XElement collectionNode, Tag tag) {
            var tagElement = CreateElement(elementName);
            AddCommonTagAttributes(tagElement, tag);

            // Tags with a query get a queryTerm attribute, and their term is written later by
            // WriteQueryTerms.
            if(tag.HasQuery()) {
                var refId = ModelMapper.AddQueryTermFor(tag);
                tagElement.Add(new XAttribute(StringExtensions.NlsNeutral("queryTerm"), refId.GetReferenceIdAttributeValue()));
            }

            collectionNode.Add(tagElement);

            return tagElement;
        }

        private XElement AddTagCollectionElementNamed(string elementName, XElement collectionNode, Tag tag, bool addUsageModifier) {
            var tagElement = CreateElement(elementName);
            // Only tag types and default tags get an explicit id attribute here.
            bool includeId = new[] { EffectiveType.TagType, EffectiveType.Default }.Contains(tag.EffectiveType);
            AddCommonTagAttributes(tagElement, tag, includeId);

            if(addUsageModifier) {
                // Usage modifiers are written as booleans for whether ad hoc values are allowed
                // and whether the values are mutually exclusive.
                tagElement.Add(new XAttribute(StringExtensions.NlsNeutral("allowAdHocValues"), tag.AllowAdHocValues));
                tagElement.Add(new XAttribute(StringExtensions.NlsNeutral("mutuallyExclusive"), tag.MutuallyExclusiveValues));
            }

            collectionNode.Add(tagElement);
            return tagElement;
        }

        private void AddTagTypeAttributeIfNotDefault(XElement tagElement, Tag tag) {
            _ = tag.TagType;
        }
        #endregion
    }
}
