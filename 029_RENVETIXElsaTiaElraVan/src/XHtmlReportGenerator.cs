using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ElraVan
{
    public class XHtmlReportGenerator : IDisposable
    {
        private AsposeReportStatistics ReportStatistics;
        private const string H1StyleName = "h1";
        private const string H2StyleName = "h2";
        private const string H3StyleName = "h3";
        private const int H1FontSize = 16;
        private const int H2FontSize = 14;
        private const int H3FontSize = 12;
        private const int ContentFontSize = 12;
        private const int DefaultFontSize = 12;
        private const bool UseCommentBar = true;
        private const bool UseContentBar = false;
        private List<string> AvailableIconFileBaseNames = new List<string>();
        private bool Finished;
        private Stream HtmlStream;
        public readonly FileInfo TargetFile;
        private XmlWriter Writer;
        private bool Disposed;

        public XHtmlReportGenerator(AsposeReportStatistics reportStatistics, DirectoryInfo directory = null, string filename = null)
        {
            ReportStatistics = reportStatistics;
            directory = directory ?? new DirectoryInfo(Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), Guid.NewGuid().ToString("N")));
            if (!directory.Exists)
                directory.Create();
            filename = filename ?? Guid.NewGuid().ToString("N") + ".html";
            TargetFile = new FileInfo(Path.Combine(directory.FullName, filename));
            Initialize();
        }

        private void Initialize()
        {
            if (TargetFile.Directory == null)
                return;
            Action<FileInfo, string> addIcon = (file, level) =>
            {
                level = string.IsNullOrEmpty(level) ? null : $"_L{level}";
                var baseName = Path.GetFileNameWithoutExtension(file.Name);
                var targetName = string.IsNullOrEmpty(level) ? file.Name : $"{baseName}{level}.png";
                file.CopyTo(Path.Combine(TargetFile.Directory.FullName, targetName));
                AvailableIconFileBaseNames.Add(Path.GetFileNameWithoutExtension(targetName));
            };
            Action<string, Action<FileInfo>> addIcons = (directoryPath, addAction) =>
            {
                var directory = new DirectoryInfo(directoryPath);
                if (directory.Exists)
                {
                    foreach (var file in directory.EnumerateFiles("*.png"))
                        addAction(file);
                }
            };
            addIcons(@"Images\ExtraLarge\Entities", file => { addIcon(file, "1"); });
            addIcons(@"Images\Size_24x24\Entities", file => { addIcon(file, "1"); });
            addIcons(@"Images\Large\Entities", file => { addIcon(file, null); });
            addIcons(@"Images\Size_20x20\Entities", file => { addIcon(file, "2"); });
            addIcons(@"Images\Small\Entities", file => { addIcon(file, "3"); });
            HtmlStream = TargetFile.OpenWrite();
            Writer = XmlWriter.Create(HtmlStream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) });
            Writer.WriteStartElement("html");
            {
                Writer.WriteStartElement("head");
                {
                    WriteStartElement("meta", null);
                    Writer.WriteAttributeString("http-equiv", "content-type");
                    Writer.WriteAttributeString("content", "text/html; charset=utf-8");
                    WriteEndElement();

                    Writer.WriteStartElement("style");
                    {
                        foreach (var style in new[]
                                 {
                                     $"body {{ font-family: Helvetica, Arial, sans-serif; font-size: {DefaultFontSize}pt; }}",
                                     $"{H1StyleName} {{ font-size: {H1FontSize}pt; }}",
                                     $"{H2StyleName} {{ font-size: {H2FontSize}pt; }}",
                                     $"{H3StyleName} {{ font-size: {H3FontSize}pt; }}",
                                     $"{H1StyleName}, {H2StyleName}, {H3StyleName} {{ margin-top: 1em; margin-bottom: 0.5em; }}",
                                     "p, ul { margin-top: 0.5em; margin-bottom: 1em; }",
                                     "img.icon { height: 1em; width: 1em; vertical-align: -0.15em; margin: 0 0.2em 0 -1.5em; }",
                                     "img.iconLevel1 { height: 24px; width: 24px; vertical-align: bottom; }",
                                     "img.iconLevel2 { height: 20px; width: 20px; vertical-align: bottom; }",
                                     "img.iconLevel3 { height: 16px; width: 16px; vertical-align: bottom; }",
                                     "img.embedded { height: 1.2em; width: 1.2em; vertical-align: -0.15em; }",
                                     ".label { font-weight: bold; }",
                                     ".relation { padding: 3pt; color: #888; }",
                                     ".colorIndicator { font-size: 150%; }",
                                     ".header { margin-bottom: 2em; }",
                                     $".header {H2StyleName} {{ font-size: {H2FontSize}pt; margin-left: 10pt; }}",
                                     ".header { font-size: 9pt; }",
                                     ".attribute { font-size: 12pt; }",
                                     $".filter {H2StyleName} {{ font-size: {H2FontSize}pt; margin-left: 10pt; }}",
                                     ".filter div {  margin-left: 20pt; margin-top: 0.5ex; }",
                                     "div.filter p { font-size: 14pt; margin-top: 0ex; margin-bottom: 0ex; }",
                                     $".grouping.entity {H2StyleName} {{ font-size: {H2FontSize}pt; }}",
                                     $".grouping.entity {H3StyleName} {{ font-size: {H3FontSize}pt; }}",
                                     $".normal.entity {H2StyleName} {{ font-size: {H2FontSize}pt; margin-top: 2em; }}",
                                     $".normal.entity {H3StyleName} {{ font-size: {H3FontSize}pt; margin-top: 1em; }}",
                                     ".associated.entity { margin-left: 30pt; }",
                                     $".associated.entity {H2StyleName} {{ font-size: {DefaultFontSize}pt; }}",
                                     $".associated.entity {H3StyleName} {{ font-size: 11pt; }}",
                                     ".attribute { margin-left: 10pt; }",
                                     ".commentAttribute {font-weight: normal; font-size: 75%;}",
                                     $"div.referencedComment p {{font-family: Times, 'Times New Roman', serif; font-style:italic; {(UseCommentBar ? "border-left: 1pt solid #0000FF;" : string.Empty)} padding-left: 10pt; margin-top: 0pt; margin-bottom: 0pt; }}",
                                     $"div.referencedContent p {{font-family: Times, 'Times New Roman', serif;  font-size: {ContentFontSize}pt; {(UseContentBar ? "border-left: 1pt solid #FF0000;" : string.Empty)} padding-left: 10pt; margin-top: 0pt; margin-bottom: 8pt; }}",
                                     ".codes { padding-left: 10pt; font-size: 75%;}",
                                     ".subCaption { font-weight: bold; font-size: 14pt; margin-top: 1em; }",
                                 })
                        {
                            Writer.WriteRaw($@"
      {style}");
                        }
                        Writer.WriteRaw(@"
    ");
                    }
                    WriteEndElement();
                }
                WriteEndElement();
                Writer.WriteStartElement("body");
            }

            Finished = false;
        }

        private void Finish()
        {
            if (Finished)
                return;

            try
            {
                WriteEndElement();
                WriteEndElement();
            }
            catch (InvalidOperationException)
            {
            }

            Finished = true;
        }

        ~XHtmlReportGenerator()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (Disposed) return;
            Finish();
            if (Writer != null)
            {
                Writer.Dispose();
                Writer = null;
            }
            if (HtmlStream != null)
            {
                HtmlStream.Dispose();
                HtmlStream = null;
            }
            Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void WriteStartElement(string elemntName, string className = null, string styleValue = null)
        {
            Writer.WriteStartElement(elemntName);
            if (!string.IsNullOrEmpty(styleValue))
                Writer.WriteAttributeString("style", styleValue);
            if (!string.IsNullOrEmpty(className))
                Writer.WriteAttributeString("class", className);
        }

        private void WriteEndElement()
        {
            Writer.WriteEndElement();
        }

        private void WriteElement(string elemntName, string content, string className = null, string styleValue = null)
        {
            var element = new XElement(elemntName);
            if (!string.IsNullOrEmpty(styleValue))
                element.Add(new XAttribute("style", styleValue));
            if (!string.IsNullOrEmpty(className))
                element.Add(new XAttribute("class", className));
            if (!string.IsNullOrEmpty(content))
                element.SetValue(content);
            element.WriteTo(Writer);
        }

        private void WriteParagraph(string className, string content)
        {
            ReportStatistics.WrittenParagraphElements++;
            WriteElement("p", content, className);
        }

        

        public void StartHeader()
        {
            WriteStartElement("div", "header");
        }

        public void EndHeader()
        {
            WriteEndElement();
        }

        internal void AddTitle(string text)
        {
            WriteElement(H1StyleName, text);
        }

        internal void AddSubTitle(string text)
        {
            WriteElement(H2StyleName, text);
        }

        internal void WithSubtitleDo(string subTitle, Action action)
        {
            WithDivDo(() =>
            {
                WriteParagraph("subCaption", subTitle);
                action();
            }, null, "margin-left: 10pt;margin-bottom: 2em;");
        }

        internal void WriteRelationAndEntityTitle(string relationName, LinkDirection direction, int level, EntityItemDescription entityDescription)
        {
            AddItemHeader(level, entityDescription, () =>
            {
                WriteStartElement("span", "relation");
                if (direction == LinkDirection.Incomming || direction == LinkDirection.Both)
                {
                    WriteElement("span", "◀", "smaller");
                    relationName = " " + relationName;
                }
                if (direction == LinkDirection.Outgoing || direction == LinkDirection.Both)
                {
                    relationName += " ";
                }
                Writer.WriteString(relationName);
                if (direction == LinkDirection.Outgoing || direction == LinkDirection.Both)
                {
                    WriteElement("span", "▶", "smaller");
                }
                WriteEndElement();
                AddImageAction(level, entityDescription, true)();
            });
        }

        

        internal void AddAttribute(string attributeText)
        {
            WriteParagraph("attribute", attributeText);
        }

        internal void AddFilterDescriptions(IReadOnlyCollection<FilterDescription> filterDescriptions, string filterLabel = null)
        {
            if (filterDescriptions == null || filterDescriptions.Count == 0)
                return;
            WriteStartElement("div", "filter");
            {
                AddSubTitle(filterLabel ?? UiStrings.Global__Filter.UiString());
                WriteFilterDescriptions(filterDescriptions);
            }
            WriteEndElement();
        }

        private void WriteFilterDescriptions(IReadOnlyCollection<FilterDescription> filterDescriptions)
        {
            if (filterDescriptions == null || filterDescriptions.Count == 0)
                return;
            WriteStartElement("div");
            {
                foreach (var filterDescription in filterDescriptions)
                {
                    WriteParagraph(null, filterDescription.Text);
                    WriteFilterDescriptions(filterDescription.SubDescriptions);
                }
            }
            WriteEndElement();
        }


        internal void WithDivDo(Action action, string classId, string styleValue = null)
        {
            WriteStartElement("div", classId, styleValue);
            action();
            WriteEndElement();
        }

        private Action AddImageAction(int level, ItemDescription itemDescription, bool embedded = false)
        {
            return () =>
            {
                var fileBaseName = GetIconName(itemDescription, level);
                if (fileBaseName == null)
                    return;
                var iconClass = embedded ? "embedded" : GetIconClass(level);
                ReportStatistics.EntitiyIcons++;
                WriteStartElement("img", iconClass);
                Writer.WriteAttributeString("src", fileBaseName);
                WriteEndElement();
            };
        }

        internal void AddItemHeader(int level, ItemDescription itemDescription, bool addLine = true)
        {
            AddItemHeader(level, itemDescription, AddImageAction(level, itemDescription), addLine);
        }

        private void AddItemHeader(int level, ItemDescription itemDescription, Action preIdAction, bool addLine = true)
        {
            string style = string.Empty;
            if (addLine)
            {
                style = level == 1 ? "border-top: 2pt solid #000; padding-top: 1em;" : null;
            }
            else
            {
                style = level == 1 ? "padding-top: 1em;" : null;
            }
            var entityHeadingClass = GetEntityHeadingClass(level);

            WriteStartElement(entityHeadingClass, null, style);
            preIdAction();
            WriteColorIndicator(itemDescription);
            Writer.WriteString(" " + itemDescription.DisplayName);
            WriteEndElement();
        }

        public void AddAttributesWithLabels(KeyValuePair<string, string>[] attColl, bool separatedByComma = true)
        {
            WriteStartElement("p", "attribute");
            for (var a = 0; a < attColl.Length; a++)
            {
                var attributePair = attColl[a];
                var last = a == attColl.Length - 1;
                WriteElement("span", attributePair.Key, "label");
                var text = " " + attributePair.Value;
                if (separatedByComma && !last)
                    text += ", ";
                Writer.WriteString(text);
            }
            WriteEndElement();
        }


        private static int MaxImageLevel = 3;

        public void AddEntityListWithLabel(string label, int entityLevel, EntityItemDescription[] entityDescriptions)
        {
            int amountOfEntities = entityDescriptions.Length;
            AddCollectionHeaderFor(label, entityLevel, amountOfEntities, () =>
            {
                for (var i = 0; i < amountOfEntities; i++)
                {
                    var last = i == amountOfEntities - 1;
                    EntityItemDescription item = entityDescriptions[i];
                    string text = item.DisplayName;
                    WriteStartElement("span");
                    {
                        if (item.ShowColor)
                        {
                            WriteColorIndicator(item);
                            text = " " + text;
                        }
                        if (!last)
                            text += " ";
                        Writer.WriteString(text);
                    }
                    WriteEndElement();

                    if (!last)
                    {
                        WriteElement("span", "/", null, "color:#D0D0D0;");
                        Writer.WriteString(" ");
                    }
                }
            });
        }


        public void AddCollectionHeaderFor(string title, int entityLevel, int amountOfEntities, Action action)
        {
            WithDivDo(() =>
            {
                var className = GetEntityGroupHeadingClass(entityLevel);
                // ReSharper disable once StringLiteralTypo
                title = $"{amountOfEntities} {title}";
                if (amountOfEntities > 0)
                    title += ":";
                WriteElement(className, title);
                if (amountOfEntities > 0)
                    WithDivDo(action, "codes");
            }, "attribute");
        }

        public void AddCommentAttribute(string[] lines, string logInfo = null)
        {
            // ReSharper disable once StringLiteralTypo
            var commentText = string.Format(UiStrings.Global__Comment〳Colon〵_〳0〵, logInfo);
            WriteStartElement("div", "attribute comment");
            {
                WriteElement("span", commentText, "commentAttribute");
                WriteStartElement("div", "referencedComment");
                foreach (var line in lines)
                    WriteParagraph(null, line);
                WriteEndElement();
            }
            WriteEndElement();
        }

        public void AddContentAttribute(IReadOnlyCollection<string> lines)
        {
            WriteStartElement("div", "attribute content");
            WriteStartElement("div", "referencedContent");
            foreach (var line in lines)
                WriteParagraph(null, line);
            WriteEndElement();
            WriteEndElement();
        }

        public void AddContentAttribute(BitmapSource bitmap)
        {
            AddContentAttribute(new[] { bitmap });
        }

        public void AddContentAttribute(BitmapSource[] bitmaps, int? desiredWidth = null)
        {
            WriteStartElement("div", "attribute content");
            WriteElement(H3StyleName, UiStrings.Global__Content.UiString());
            WriteStartElement("div", "referencedContent");
            foreach (var bitmap in bitmaps)
            {
                var localFilename = RenderToFile(bitmap, desiredWidth);
                ReportStatistics.Images++;
                WriteStartElement("img");
                Writer.WriteAttributeString("src", localFilename);
                WriteEndElement();
            }
            WriteEndElement();
            WriteEndElement();
        }

        private string RenderToFile(BitmapSource bitmap, int? desiredWidth = null)
        {
            BitmapSource resizedBitmap;
            if (desiredWidth != null)
            {
                var width = desiredWidth.Value;
                var height = bitmap.PixelHeight * width / bitmap.PixelWidth;
                var margin = 3;
                var rect = new Rect(margin, margin, width - (margin * 2), height - (margin * 2));
                var dg = new DrawingGroup();                
                RenderOptions.SetBitmapScalingMode(dg, BitmapScalingMode.HighQuality);                
                dg.Children.Add(new ImageDrawing(bitmap, rect));
                var dv = new DrawingVisual();
                using (DrawingContext ctx = dv.RenderOpen())
                {
                    ctx.DrawDrawing(dg);
                }
                RenderTargetBitmap resizedImage = new RenderTargetBitmap(width,  height, 96, 96, PixelFormats.Default);
                resizedImage.Render(dv);
                resizedBitmap = resizedImage;
            }
            else
                resizedBitmap = bitmap;

            var outputFrame = new PngBitmapEncoder();
            outputFrame.Frames.Add(BitmapFrame.Create(resizedBitmap));
            var localFilename = Guid.NewGuid().ToString("N") + ".png";

            using (Stream fs = new FileInfo(Path.Combine(TargetFile.Directory.FullName, localFilename)).OpenWrite())
            {
                outputFrame.Save(fs);
            }
            return localFilename;
        }

        private string GetIconClass(int level)
        {
            return $"iconLevel{Math.Max(1, Math.Min(level, MaxImageLevel))}";
        }

        private string GetIconName(ItemDescription itemDescription, int level = 1)
        {
            List<string[]> componentGroups = new List<string[]>();
            int mainComponentIndex = 0;
            Action<string[]> addComponents = (compNames) =>
            {
                if (componentGroups.Any())
                    compNames = compNames.Select(c => "_" + c).ToArray();
                componentGroups.Add(compNames);
            };
            Action<string> addComponent = (compName) =>
            {
                addComponents(new[] { compName });
            };
            Action<string> addMainComponent = (mainCompName) =>
            {
                mainComponentIndex = componentGroups.Count;
                addComponent(mainCompName);
            };
            var smartComponentName = itemDescription.HasQuery ? "Smart" : null;
            var mediaTypeComponentNames = GetItemMediaTypeNameComponent(itemDescription);
            var itemTypeComponentName = GetItemTypeNameComponent(itemDescription);
            var commentedComponentName = itemDescription.HasComments ? "Commented" : null;
            if (itemTypeComponentName != null)
                addMainComponent(itemTypeComponentName);
            if (mediaTypeComponentNames != null)
                addComponents(mediaTypeComponentNames);
            if (smartComponentName != null)
                addComponent(smartComponentName);
            if (commentedComponentName != null)
                addComponent(commentedComponentName);
            level = Math.Min(level, MaxImageLevel);
            var levelNames = new string[level];
            for (var i = 0; i < level; i++)
                levelNames[i] = $"L{i + 1}";
            addComponents(levelNames);
            return GetIconName(componentGroups, mainComponentIndex);
        }

        private string GetIconName(List<string[]> componentGroups, int mainComponentIndex)
        {
            if (!componentGroups.Any())
                return null;
            var componentNameOptions = new List<string>();
            for (var i = 0; i < componentGroups.Count; i++)
            {
                var componentGroup = componentGroups[i];
                var componentNameOptionsCopy = componentNameOptions.ToArray();
                if (i == mainComponentIndex)
                    componentNameOptions = new List<string>();
                foreach (var compName in componentGroup)
                {
                    if (i <= mainComponentIndex)
                        componentNameOptions.Add(compName);
                    foreach (var component in componentNameOptionsCopy)
                        componentNameOptions.Add(component + compName);
                }
            }

            componentNameOptions.Reverse();
            // ReSharper disable once InvertIf
            foreach (var componentName in componentNameOptions)
            {
                if (!string.IsNullOrEmpty(componentName) && AvailableIconFileBaseNames.Contains(componentName))
                    return componentName + ".png";
            }

            return null;
        }

        private static string[] GetItemMediaTypeNameComponent(ItemDescription itemDescription)
        {
            switch (itemDescription.MediaContentType)
            {
                case MediaContentType.Pdf:
                    return new[] { "PDF" };
                case MediaContentType.Audio:
                    return new[] { "Audio" };
                case MediaContentType.Video:
                    return new[] { "Video" };
                case MediaContentType.Image:
                    return new[] { "Graphic" };
                case MediaContentType.GeoLocation:
                    return new[] { "Geo" };
                case MediaContentType.PlainText:
                    return new[] { "Text" };
                default:
                    return null;
            }
        }

        private static string GetItemTypeNameComponent(ItemDescription itemDescription)
        {
            switch (itemDescription.ItemType)
            {
                case ItemType.Document:
                    return "Document";
                case ItemType.Quotation:
                    return "Quotation";
                case ItemType.Code:
                    return (itemDescription as EntityItemDescription)?.Entity is Tag tag && tag.EffectiveType == EffectiveType.Category ? "CodeCategory" : "Code";
                case ItemType.Memo:
                    return "Memo";
                case ItemType.DocumentGroup:
                    return "DocumentGroup";
                case ItemType.CodeGroup:
                    return "CodeGroup";
                case ItemType.MemoGroup:
                    return "MemoGroup";
                case ItemType.User:
                    return "User";
                default:
                    return null;
            }
        }

        private void WriteColorIndicator(ItemDescription itemDescription)
        {
            if (!itemDescription.ShowColor)
                return;
            var cd = itemDescription.ColorDefinition;
            if (cd == null)
            {
                Writer.WriteRaw(" <span class=\"colorIndicator\">&#9675;</span>");
                return;
            }

            Writer.WriteRaw($" <span class=\"colorIndicator\" style=\"color:#{(cd.ForegroundRgb& 0x00FFFFFF).ToString("X6")};\">&#9679;</span>");
        }

        private static string GetEntityHeadingClass(int entityLevel)
        {
            if (entityLevel == 1)
                return H2StyleName;
            return H3StyleName;
        }

        private static string GetEntityGroupHeadingClass(int entityLevel)
        {
            return GetEntityHeadingClass(entityLevel + 1);
        }
    }
}
