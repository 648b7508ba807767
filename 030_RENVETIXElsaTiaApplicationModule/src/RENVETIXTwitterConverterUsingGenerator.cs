/*
 * Builds one HTML document of imported tweets and turns it into a stored medium. A
 * MarkingHtmlGenerator is set up once with a stylesheet, then AppendTitle and AppendTweet add
 * content to its body. For each tweet a header paragraph is written, and the tweet's text is split
 * into lines and into entity and plain-text spans. Entities are rendered through double dispatch:
 * each entity calls back into the ITwitterConverter methods. CurrentTweet is set only while
 * AppendTweet runs, so the entity callbacks that read it work only during that call. CreateMedium
 * then saves the HTML together with its text lookup table.
 */
using Tweetinvi.Models;
using Tweetinvi.Models.Entities;
using RENVETIX.ElsaTia.Model;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Html;
using RENVETIX.ElsaTia.Common;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Net;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.I18N;
using CssStyle = RENVETIX.ElsaTia.Common.Text.Ahtml.Generation.CssStyle;
using Marker = RENVETIX.ElsaTia.Common.Text.Ahtml.Generation.Marker;
using Size = RENVETIX.ElsaTia.Model.Geometry.Size;
using Debug = System.Diagnostics.Debug;
using ApplicationSettings = RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties.Settings;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
    /// <summary>
    /// Accumulates tweets into a single generator, so one instance yields one medium through
    /// CreateMedium.
    /// </summary>
    internal class RENVETIXTwitterConverterUsingGenerator : ITwitterConverter, System.IDisposable
    {
        /// <summary>
        /// Reset to false at the start of every AppendTweet. Set by the first photo rendered in
        /// that tweet, so the line break before the images appears only once per tweet.
        /// </summary>
        public bool HandledFirstPhotoEntity
        {
            get;
            private set;
        }

        /// <summary>
        /// Owns the whole document. Every Append call adds to its body, and CreateMedium saves its
        /// accumulated content.
        /// </summary>
        readonly MarkingHtmlGenerator Generator;

        public RENVETIXTwitterConverterUsingGenerator()
        {
            CurrentTweet = null;
            // The style block must be finished (disposed) before any body content is added. The
            // selectors below define the class names that AppendTweet and the entity methods later
            // pass to AddSpan, AddParagraph and SetClass.
            Generator = new MarkingHtmlGenerator("TwitterImport".NlsNeutral());

            using (var style = Generator.Head.AddStyle())
            {
                // Sets the body to pre-wrap so whitespace inside a tweet line is kept as typed.
                style.AddSelector("body".NlsNeutral(), new CssStyle("font-family".NlsNeutral(), "sans-serif".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "12pt".NlsNeutral()),
                    new CssStyle("id".NlsNeutral(), "0".NlsNeutral()),
                    new CssStyle("white-space".NlsNeutral(), "pre-wrap".NlsNeutral()));

                style.AddSelector("p".NlsNeutral(),
                    new CssStyle("margin-top".NlsNeutral(), "0".NlsNeutral()),
                    new CssStyle("margin-bottom".NlsNeutral(), "0".NlsNeutral()));

                // Selectors with a null first argument define the styles for named classes such as
                // name, title and the grey metadata spans.
                style.AddSelector(null, "name".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "black".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "10px".NlsNeutral()),
                    new CssStyle("font-weight".NlsNeutral(), "bold".NlsNeutral()));
                style.AddSelector(null, "title".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "black".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "16px".NlsNeutral()),
                    new CssStyle("font-weight".NlsNeutral(), "bold".NlsNeutral()));
                style.AddSelector(null, "retweeterName".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "#777777".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "10px".NlsNeutral()));

                style.AddSelector(null, "screenName".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "#777777".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "10px".NlsNeutral()));

                style.AddSelector(null, "dateTime".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "#777777".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "8px".NlsNeutral()));

                style.AddSelector(null, "retweetCount".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "#777777".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "8px".NlsNeutral()));
                style.AddSelector(null, "favoritesCount".NlsNeutral(),
                    new CssStyle("color".NlsNeutral(), "#777777".NlsNeutral()),
                    new CssStyle("font-size".NlsNeutral(), "8px".NlsNeutral()));

                style.AddSelector(null, "tweetDiv".NlsNeutral(),
                    new CssStyle("border-bottom".NlsNeutral(), "1px solid #ccc".NlsNeutral()),
                    new CssStyle("margin-top".NlsNeutral(), "3mm".NlsNeutral()),
                    new CssStyle("padding-bottom".NlsNeutral(), "3mm".NlsNeutral()));

                style.AddSelector(null, "tweetBackLink".NlsNeutral(),
                    new CssStyle("font-size".NlsNeutral(), "8px".NlsNeutral()),
                    new CssStyle("font-weight".NlsNeutral(), "bold".NlsNeutral()));

                // Declares hashtag and userMention with no properties, so their spans carry a
                // class but get no extra styling here.
                style.AddSelector(null, "hashtag".NlsNeutral());
                style.AddSelector(null, "userMention".NlsNeutral());
            }
        }

        #region ITwitterConverter Members
        /// <summary>
        /// Non-null only inside AppendTweet. For a retweet it is switched to the retweeted tweet,
        /// so later reads use the original tweet's text, URL and counts.
        /// </summary>
        ITweet CurrentTweet;

        public void Dispose()
        {
            //Nothing to do
        }

        /// <summary>
        /// Adds the title as a paragraph in the title class. It lands wherever the body currently
        /// ends, so calling order decides its position among the tweets.
        /// </summary>
        public void AppendTitle(string title)
        {
            Generator.Body.AddParagraph("title".NlsNeutral(), title);
        }

        /// <summary>
        /// Writes a div with a header paragraph and then the tweet's text, which is bracketed by
        /// two markers. The returned factory later resolves to the text location between those
        /// markers.
        /// </summary>
        public ITextLocationFactory AppendTweet(ITweet tweet)
        {
            // Reset so a photo in this tweet gets its own leading line break, even if an earlier
            // tweet already had one.
            HandledFirstPhotoEntity = false;

            CurrentTweet = tweet;
            var isRetweet = CurrentTweet.IsRetweet;

            using (var tweetDiv = Generator.Body.AddDiv())
            {
                tweetDiv.SetClass("tweetDiv".NlsNeutral());

                #region Paragraph with tweet info
                using (var para = tweetDiv.AddParagraph())
                {
                    // For a retweet, the retweeting user's name is shown first. Everything after
                    // that (creator, date, counts, backlink and text) comes from the retweeted
                    // tweet.
                    if (isRetweet)
                    {
                        var retweeter = CurrentTweet.CreatedBy;
                        para.AddSpan("retweeterName".NlsNeutral(), string.Format(UiStrings.RENVETIXTwitterConverterUsingGenerator__AppendTweet, retweeter.Name).UiString());
                        CurrentTweet = CurrentTweet.RetweetedTweet;
                    }

                    var creator = CurrentTweet.CreatedBy;
                    if (creator != null)
                    {
                        // Puts the original author on a new line below the retweeter line.
                        if (isRetweet) para.AddLineBreak();

                        para.AddSpan("name".NlsNeutral(), creator.Name);
                        para.AddSpan(UiString.Space);
                        para.AddSpan("screenName".NlsNeutral(), string.Format("@{0}".NlsNeutral(), creator.ScreenName));
                        para.AddSpan(" - ".NlsNeutral());
                        para.AddSpan("dateTime".NlsNeutral(), string.Format("{0} {1}".NlsNeutral(), CurrentTweet.CreatedAt.ToShortDateString(), CurrentTweet.CreatedAt.ToShortTimeString()));

                        AddRetweetFavoritInfo(para, CurrentTweet);
                    }

                    // Added even when the creator is null, so every header ends with a link to the
                    // tweet.
                    AddTweetBacklink(para);
                }
                #endregion // Paragraph with tweet info

                // The markers bracket only the text paragraphs, not the header.
                var startMarker = tweetDiv.AddMarker();
                AppendTweetText(CurrentTweet, tweetDiv);
                var endMarker = tweetDiv.AddMarker();

                // Cleared before returning, so entity callbacks that read CurrentTweet after this
                // point get a null text.
                CurrentTweet = null;
                return new TweetLocation(startMarker, endMarker);
            }
        }

        /// <summary>
        /// Adds two spaces and a "&gt;" link to CurrentTweet.Url. CurrentTweet must still be set
        /// when this runs.
        /// </summary>
        void AddTweetBacklink(Paragraph paragraph)
        {
            paragraph.AddSpan("  ".NlsNeutral());
            paragraph.AddLink(CurrentTweet.Url, "tweetBackLink".NlsNeutral(), ">".NlsNeutral());
        }
        /// <summary>
        /// Appends " - retweets - favourites" using localized format strings, each in its own grey
        /// 8px class.
        /// </summary>
        void AddRetweetFavoritInfo(Paragraph para, ITweet tweet)
        {
            para.AddSpan(" - ".NlsNeutral());
            para.AddSpan("retweetCount".NlsNeutral(), string.Format(UiStrings.RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo2, tweet.RetweetCount));
            para.AddSpan(" - ".NlsNeutral());
            para.AddSpan("favoritesCount".NlsNeutral(), string.Format(UiStrings.RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo4, tweet.FavoriteCount));
        }

        /// <summary>
        /// HTML must be saved first, because saving yields both the medium and the text lookup
        /// table. The table is then stored for that medium within the same work unit.
        /// </summary>
        public RENVETIX.ElsaTia.Model.CoreModel.Medium CreateMedium(RENVETIX.ElsaTia.Model.Core.ProjectSession session, RENVETIX.ElsaTia.Model.Core.WorkUnit workUnit)
        {
            // The true argument and the out table are passed on as SaveHtml defines them.
            var medium = Generator.SaveHtml(session, workUnit, true, out ITextLookupTable tlt);
            Debug.Assert(medium != null, "Expected the HTML Generator to have created a new medium.".NlsNeutral());
            Debug.Assert(tlt != null, "Expected the HTML Generator to have created a new text-lookup-table.".NlsNeutral());

            SaveTextLookupTableAction stlt = new SaveTextLookupTableAction(session, medium, tlt);
            stlt.Execute(workUnit);

            return medium;
        }
        #endregion //ITwitterConverter Members

        #region Append Tweet Text

        /// <summary>
        /// Collects all URL, media, hashtag and mention entities and puts them in order. It then
        /// renders the full text line by line. The entity list is shared across the lines and
        /// shrinks as entities are consumed.
        /// </summary>
        void AppendTweetText(ITweet tweet, Div tweetDiv)
        {
            var entities = new List<RENVETIXTwitterEntity>();

            // Null results from RENVETIXTwitterEntity.For are dropped, so unsupported entities are
            // not included and their text is treated as plain text.
            entities.AddRange(tweet.Urls.Select(url => RENVETIXTwitterEntity.For(url)).Where(e => e != null));
            entities.AddRange(tweet.Media.Select(medium => RENVETIXTwitterEntity.For(medium)).Where(e => e != null));
            entities.AddRange(tweet.Hashtags.Select(hashtag => RENVETIXTwitterEntity.For(hashtag)).Where(e => e != null));
            entities.AddRange(tweet.UserMentions.Select(userMention => RENVETIXTwitterEntity.For(userMention)).Where(e => e != null));

            // Sorting by start index matters: AppendTweetLine takes the first contained entity
            // from the list as the next one in reading order.
            PrepareEntities(tweet, ref entities);

            var tweetText = tweet.FullText;
            // The line ranges index into tweetText, the same string used for the entity
            // conversion.
            var tweetLinesRanges = HtmlGenerator.BreakLines(tweetText);
            foreach (var tweetLineRange in tweetLinesRanges)
            {
                // Ranges of length -1 produce no output. Length 0 is handled in AppendTweetLine as
                // an empty paragraph.
                if (tweetLineRange.Length == -1)
                    continue;
                AppendTweetLine(tweetDiv, tweetLineRange, tweetText, entities);
            }
        }

        void PrepareEntities(ITweet tweet, ref List<RENVETIXTwitterEntity> entities)
        {
            // Sorted by the original start indices, before they are converted against the full
            // text.
            entities.Sort((e1, e2) => e1.StartIndex.CompareTo(e2.StartIndex));
            RENVETIXTwitterUnitConverter.ConvertTwitterIndices(ref entities, tweet.FullText);
        }

        /// <summary>
        /// Fills one paragraph by alternating plain text and entities within the line range.
        /// Consumed entities are removed from the shared list.
        /// </summary>
        void AppendTweetLine(Div tweetDiv, Range lineRange, string tweetText, List<RENVETIXTwitterEntity> entities)
        {
            // Keeps a blank line as an empty paragraph instead of skipping it.
            if (lineRange.Length == 0)
            {
                tweetDiv.AddEmptyParagraph();
                return;
            }

            using (var paragraph = tweetDiv.AddParagraph())
            {
                var remainingLineRange = lineRange;
                while (true)
                {
                    // Because the list is sorted, this finds the leftmost entity still in the
                    // unprocessed part of the line.
                    var firstLineEntity = entities.FirstOrDefault(entity => entity.IsContainedIn(remainingLineRange));
                    if (firstLineEntity == null)
                        break;
                    // Text between the current position and the entity becomes a plain span.
                    // GetRangeBefore also updates remainingLineRange through ref.
                    if (!firstLineEntity.StartsAtStartOf(remainingLineRange))
                    {
                        var range = firstLineEntity.GetRangeBefore(ref remainingLineRange);
                        AddSpan(paragraph, tweetText, range);
                    }
                    AppendTweetEntity(paragraph, tweetText, firstLineEntity);
                    // Removal keeps the entity from being found again, both for this line and for
                    // later lines.
                    entities.Remove(firstLineEntity);
                    // If another entity starts at the same index, the position is not advanced, so
                    // that entity is found and rendered on the next pass. Otherwise the range
                    // moves past this entity.
                    if (!entities.Any(entity => entity.HasSameStartAs(firstLineEntity)))
                    {
                        remainingLineRange = firstLineEntity.GetRangeAfter(remainingLineRange);
                    }
                }
                // Any text after the last entity on the line becomes a trailing plain span.
                if (remainingLineRange.Length > 0)
                {
                    AddSpan(paragraph, tweetText, remainingLineRange);
                }
            }
        }

        void AddSpan(Paragraph para, string tweetText, Range range, string styleClassName = null)
        {
            AddSpan(para, tweetText, range.Start, range.Length, styleClassName);
        }
        /// <summary>
        /// Cuts the range from tweetText, HTML-decodes it and adds it, with the class if one is
        /// given. A null tweetText (CurrentTweet already cleared) cannot be cut.
        /// </summary>
        void AddSpan(Paragraph para, string tweetText, int start, int length, string styleClassName = null)
        {
            var text = tweetText.Substring(start, length);
            // A leading low surrogate is the second half of a character split by the range
            // boundary, so it is dropped instead of emitting a broken character.
            if (!string.IsNullOrEmpty(text) && char.IsLowSurrogate(text[0]))
                text = text.Substring(1);

            // The tweet text may still contain HTML-encoded characters,
            // so we decode explicitly
            text = WebUtility.HtmlDecode(text);
            if (styleClassName != null)
                para.AddSpan(styleClassName, text);
            else
                para.AddSpan(text);
        }

        /// <summary>
        /// Double dispatch: Accept calls the matching ITwitterConverter method for the entity's
        /// type.
        /// </summary>
        void AppendTweetEntity(Paragraph paragraph, string tweetText, RENVETIXTwitterEntity entity)
        {
            // A false result, such as a photo while image import is off, falls back to the
            // entity's raw text as a plain span.
            if (!entity.Accept(this, paragraph))
                ((ITwitterConverter)this).AppendUnspecificTwitterEntity(paragraph, entity);
        }

        #region ITwitterConverter implementation
        bool ITwitterConverter.AppendTweetMediaEntity(Paragraph paragraph, RENVETIXTwitterMediaEntity mediaEntity)
        {
            paragraph.AddLink(mediaEntity.AccessUrl, mediaEntity.DisplayedUrl);
            return true;
        }
        /// <summary>
        /// Shows the film-frames symbol followed by the displayed URL. If there is none, the access
        /// URL is used, and if both are null the symbol stands alone.
        /// </summary>
        bool ITwitterConverter.AppendTweetVideoEntity(Paragraph paragraph, RENVETIXTwitterVideoEntity videoEntity)
        {
            var link1 = "🎞".NlsNeutral();
            paragraph.AddLink(videoEntity.AccessUrl, link1 + (videoEntity.DisplayedUrl ?? videoEntity.AccessUrl ?? string.Empty));
            return true;
        }
        /// <summary>
        /// Animated GIFs are rendered exactly like generic media: a link with the displayed URL.
        /// </summary>
        bool ITwitterConverter.AppendTweetAnimatedGifEntity(Paragraph paragraph, RENVETIXTwitterAnimatedGifEntity animatedGifEntity)
        {
            return ((ITwitterConverter)this).AppendTweetMediaEntity(paragraph, animatedGifEntity);
        }

        /// <summary>
        /// Embeds the photo as a linked image, scaled to fit within 300×300 when its size is known.
        /// Returns false when images are not imported, so the caller writes the entity text
        /// instead.
        /// </summary>
        bool ITwitterConverter.AppendTweetPhotoEntity(Paragraph paragraph, RENVETIXTwitterPhotoEntity photoEntity)
        {
            if (!ApplicationSettings.Default.ImportImages) return false;

            Size size = null;

            // The first photo of the tweet starts on a new line. Later photos follow directly on
            // that line.
            if (!HandledFirstPhotoEntity)
            {
                paragraph.AddLineBreak();
                paragraph.AddSpan();
                HandledFirstPhotoEntity = true;
            }
            // Prefers the size named "small". If it is absent, the first entry in the dictionary
            // is used. Without width and height, the image is added unsized.
            if (photoEntity.Sizes.Any())
            {
                photoEntity.Sizes.TryGetValue("small".NlsNeutral(), out var mediaSize);
                if (mediaSize == null)
                {
                    mediaSize = photoEntity.Sizes.Values.First();
                }
                if (mediaSize.Width.HasValue && mediaSize.Height.HasValue)
                {
                    var x = mediaSize.Width.Value;
                    var y = mediaSize.Height.Value;
                    var x1 = x;
                    var y1 = y;
                    // Images that already fit within 300 in both dimensions keep their size.
                    if (x > 300 || y > 300)
                    {
                        // Tries width 300 first, with integer division. For example 600×400 gives
                        // y1 = 400*300/600 = 200, so the result is 300×200.
                        y1 = y * 300 / x;
                        if (y1 <= 300)
                        {
                            x1 = 300;
                        }
                        else
                        {
                            // When the width-first height exceeds 300, it fits by height instead.
                            // For example 400×800 gives a first y1 of 600, so x1 = 400*300/800 =
                            // 150 and the result is 150×300.
                            x1 = x * 300 / y;
                            y1 = 300;
                        }
                    }
                    size = new Size(x1, y1);
                }
            }
            // The image is wrapped in a link to the same media URL, so clicking it opens the full
            // image.
            using (var link = paragraph.AddLink(photoEntity.MediaUrl))
            {
                if (size == null)
                    link.AddImage(photoEntity.MediaUrl);
                else
                    link.AddImage(photoEntity.MediaUrl, null, size.Width, size.Height);
            }
            return true;
        }

        /// <summary>
        /// The trailing space keeps the link text apart from whatever follows on the line.
        /// </summary>
        bool ITwitterConverter.AppendTweetUrlEntity(Paragraph paragraph, RENVETIXTwitterUrlEntity urlEntity)
        {
            paragraph.AddLink(urlEntity.AccessUrl, urlEntity.DisplayedUrl + " ".NlsNeutral());
            return true;
        }

        /// <summary>
        /// Renders the hashtag's text from the current tweet's full text in the hashtag class. Its
        /// range must already be in the converted indices.
        /// </summary>
        bool ITwitterConverter.AppendTweetHashtagEntity(Paragraph paragraph, RENVETIXTwitterHashtagEntity hashtagEntity)
        {
            AddSpan(paragraph, CurrentTweet?.FullText, hashtagEntity.GetRange(), styleClassName: "hashtag".NlsNeutral());
            return true;
        }

        bool ITwitterConverter.AppendTweetUserMentionEntity(Paragraph paragraph, RENVETIXTwitterUserMentionEntity userMentionEntity)
        {
            AddSpan(paragraph, CurrentTweet?.FullText, userMentionEntity.GetRange(), styleClassName: "userMention".NlsNeutral());
            return true;
        }

        /// <summary>
        /// Plain-text entities use the same unstyled span as the fallback.
        /// </summary>
        bool ITwitterConverter.AppendNormalTextTwitterEntity(Paragraph paragraph, RENVETIXNormalTextTwitterEntity entity)
        {
            return ((ITwitterConverter)this).AppendUnspecificTwitterEntity(paragraph, entity);
        }

        /// <summary>
        /// Writes the entity's range of the current tweet's text as an unstyled span. It is also
        /// the fallback for every handler that returns false.
        /// </summary>
        bool ITwitterConverter.AppendUnspecificTwitterEntity(Paragraph paragraph, RENVETIXTwitterEntity entity)
        {
            AddSpan(paragraph, CurrentTweet?.FullText, entity.GetRange());
            return true;
        }
        #endregion
        #endregion // Append Tweet Text

        /// <summary>
        /// Defers turning the two markers into a TextLocation until it is asked for. Both markers
        /// are required to be non-null.
        /// </summary>
        class TweetLocation : ITextLocationFactory
        {
            readonly Marker StartMarker;
            readonly Marker EndMarker;
            public TweetLocation(Marker startMarker, Marker endMarker)
            {
                Contract.RequiresNotNull(startMarker, nameof(startMarker));
                Contract.RequiresNotNull(endMarker, nameof(endMarker));

                StartMarker = startMarker;
                EndMarker = endMarker;
            }

            /// <summary>
            /// Returns the location spanning from the start marker to the end marker, which covers
            /// the tweet's text paragraphs.
            /// </summary>
            TextLocation ITextLocationFactory.GetTextLocation()
            {
                return StartMarker.TextLocationTo(EndMarker);
            }
        }
    }
}
