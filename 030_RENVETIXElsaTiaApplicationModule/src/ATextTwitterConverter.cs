/*
 * Turns a sequence of titles, subtitles and tweets into a styled text document. The
 * ITwitterConverter calls only record deferred commands. CreateMedium later replays them, in
 * recording order, against a DocumentGenerator bound to the document builder, then saves the
 * result as a Medium. The generator walks each tweet's text line by line and splits it around URL,
 * media, hashtag and mention entities, which it dispatches to itself as an ITweetVisitor. Each
 * AppendTweet hands back a TweetLocation that gets its text range while the commands run and its
 * Document only after saving, so it can resolve a location only after CreateMedium.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using Tweetinvi.Models;
using Tweetinvi.Models.Entities;
using Range = RENVETIX.ElsaTia.Common.Range;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
	internal sealed class ATextTwitterConverter : ITwitterConverter, IDisposable
	{
		/// <summary>
		/// Holds a tweet body's start and end positions plus the saved document. GetTextLocation
		/// throws InvalidOperationException until SetDocument has been called, which CreateMedium
		/// does after saving.
		/// </summary>
		private class TweetLocation : ITextLocationFactory
		{
			private TextPosition Start;

			private TextPosition End;

			private Document Document;

			/// <summary>
			/// Built anew from Start and End on each access, so it reflects later SetStart and
			/// SetEnd calls.
			/// </summary>
			private TextRange TextRange => new TextRange(Start, End);

			public void SetStart(TextPosition start)
			{
				Start = start;
			}

			public void SetEnd(TextPosition end)
			{
				End = end;
			}

			public void SetDocument(Document document)
			{
				Document = document;
			}

			TextLocation ITextLocationFactory.GetTextLocation()
			{
				if (Document == null)
				{
					throw new InvalidOperationException();
				}
				return Document.TextLocationForTextRange(TextRange);
			}

			public override string ToString()
			{
				return typeof(TweetLocation).Name + UiString.Space + TextRange;
			}
		}

		/// <summary>
		/// Emits content through the builder and tracks, in CurrentTextRange, the span from the
		/// first run emitted since the last clear up to the latest run. That span is how
		/// AppendTweetLine and AppendTweetText report where a tweet's body sits. CurrentTweet is
		/// set only during AppendTweet, so entity handlers that read its FullText depend on being
		/// called from there.
		/// </summary>
		private class DocumentGenerator : ITweetVisitor
		{
			private RENVETIX.ElsaTia.Common.Text.DocumentBuilder DocumentBuilder { get; }

			private ITweet CurrentTweet { get; set; }

			/// <summary>
			/// Reset for each tweet so that only the first photo of a tweet gets a preceding line
			/// separator.
			/// </summary>
			private bool HandledFirstPhotoEntity { get; set; }

			private TextRange? CurrentTextRange { get; set; }

			public DocumentGenerator(RENVETIX.ElsaTia.Common.Text.DocumentBuilder documentBuilder)
			{
				DocumentBuilder = documentBuilder;
			}

			private void ClearCurrentTextRange()
			{
				CurrentTextRange = null;
			}

			/// <summary>
			/// Image runs have no character length, so the range ends at the run's End marker. The
			/// start is kept if a range is already open; otherwise it becomes this run's start.
			/// </summary>
			private void RunEmitted(int runId)
			{
				TextPosition start = CurrentTextRange?.Start ?? new TextPosition(runId, RelativePosition.Start);
				CurrentTextRange = new TextRange(start, new TextPosition(runId, RelativePosition.End));
			}

			/// <summary>
			/// Extends the open range to character offset textLength in this run; for example, a
			/// 5-character run ends at (runId, 5). If no range is open, a new one starts at offset
			/// 0 of this run.
			/// </summary>
			private void RunEmitted(int runId, int textLength)
			{
				TextPosition start = CurrentTextRange?.Start ?? new TextPosition(runId, 0);
				CurrentTextRange = new TextRange(start, new TextPosition(runId, textLength));
			}

			private void StartParagraph(RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle style)
			{
				DocumentBuilder.StartParagraph(style);
			}

			private void EmitTextRun(RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle characterStyle, string text, Direction? direction = null)
			{
				// Empty text emits no run and leaves CurrentTextRange unchanged, so empty names or
				// substrings add nothing to the document.
				if (text.Length != 0)
				{
					int runId = DocumentBuilder.EmitTextRun(characterStyle, text, direction);
					RunEmitted(runId, text.Length);
				}
			}

			private void EmitTextRun(string tweetText, Range range, RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle style = null)
			{
				EmitTextRun(tweetText, range.Start, range.Length, style);
			}

			private void EmitTextRun(string tweetText, int start, int length, RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle style = null)
			{
				// The cut is made on the raw text, where the entity indices point, and HTML
				// character references are decoded only afterwards.
				string text = tweetText.SafeSubstring(start, length);
				text = WebUtility.HtmlDecode(text);
				if (style != null)
				{
					EmitTextRun(style, text);
				}
				else
				{
					EmitTextRun(DefaultCharacterStyle, text);
				}
			}

			private void EmitImage(Twip width, Twip height, ImageType imageType, Func<Stream> imageDataFactory)
			{
				int runId = DocumentBuilder.EmitImage(width, height, imageType, imageDataFactory);
				RunEmitted(runId);
			}

			private void StartHyperlink(string href)
			{
				DocumentBuilder.StartHyperlink(href);
			}

			private void EndHyperlink()
			{
				DocumentBuilder.EndHyperlink();
			}

			public void AppendTitle(string title)
			{
				StartParagraph(TitleParagraphStyle);
				EmitTextRun(TitleCharacterStyle, title);
			}

			public void AppendSubTitle(string subtitle)
			{
				StartParagraph(SubtitleParagraphStyle);
				EmitTextRun(SubtitleCharacterStyle, subtitle);
			}

			public void AppendTweet(ITweet tweet, TweetLocation tweetLocation)
			{
				HandledFirstPhotoEntity = false;
				CurrentTweet = tweet;
				// Captured before CurrentTweet is switched to the retweeted tweet, because later
				// steps still need to know that this was a retweet.
				bool isRetweet = CurrentTweet.IsRetweet;
				StartParagraph(TweetHeaderParagraphStyle);
				if (isRetweet)
				{
					IUser retweeter = CurrentTweet.CreatedBy;
					string text = string.Format(UiStrings.ATextTwitterConverter_TweetLocation_DocumentGenerator__〳0〵_retweeted, retweeter.Name).UiString();
					EmitTextRun(RetweeterNameCharacterStyle, text);
					// From here on, the author, text, counts, date and URL come from the original
					// tweet rather than the retweet.
					CurrentTweet = CurrentTweet.RetweetedTweet;
				}
				IUser author = CurrentTweet.CreatedBy;
				if (author != null)
				{
					if (isRetweet)
					{
						// U+2028 is a line separator: it breaks the line inside the header
						// paragraph between the retweeter notice and the author.
						EmitTextRun(DefaultCharacterStyle, "\u2028");
					}
					EmitTextRun(NameCharacterStyle, author.Name);
					EmitTextRun(DefaultCharacterStyle, UiString.Space);
					EmitTextRun(ScreenNameCharacterStyle, string.Format("@{0}".NlsNeutral(), author.ScreenName));
				}
				TextRange textRange = AppendTweetText(CurrentTweet);
				StartParagraph(TweetSublineParagraphStyle);
				// The subline shows the retweet and like counts, the creation date and its short
				// time ("t" format), followed by a hyperlink to the tweet.
				EmitTextRun(TweetSublineCharacterStyle, string.Format(UiStrings.ATextTwitterConverter_TweetLocation_DocumentGenerator__Retweets〳Colon〵_〳0〵_Likes〳Colon〵_〳1〵_〳2〵〳Comma〵_〳3〵, CurrentTweet.RetweetCount.ToString(), CurrentTweet.FavoriteCount.ToString(), CurrentTweet.CreatedAt.Date.ToShortDateString(), CurrentTweet.CreatedAt.ToString("t")));
				StartHyperlink(CurrentTweet.Url);
				EmitTextRun(TweetHyperlinkCharacterStyle, UiStrings.Global__Link.UiString());
				EndHyperlink();
				// The location covers only the body text returned by AppendTweetText, not the
				// header or the subline.
				tweetLocation.SetStart(textRange.Start);
				tweetLocation.SetEnd(textRange.End);
				CurrentTweet = null;
			}

			private TextRange AppendTweetText(ITweet tweet)
			{
				// All four entity kinds are gathered. Entities for which For returns null are
				// dropped.
				List<RENVETIXTwitterEntity> entities = new List<RENVETIXTwitterEntity>();
				entities.AddRange(from url in tweet.Urls
					select RENVETIXTwitterEntity.For(url) into e
					where e != null
					select e);
				entities.AddRange(from medium in tweet.Media
					select RENVETIXTwitterEntity.For(medium) into e
					where e != null
					select e);
				entities.AddRange(from hashtag in tweet.Hashtags
					select RENVETIXTwitterEntity.For(hashtag) into e
					where e != null
					select e);
				entities.AddRange(from userMention in tweet.UserMentions
					select RENVETIXTwitterEntity.For(userMention) into e
					where e != null
					select e);
				PrepareEntities(tweet, entities);
				// Remembered so that a tweet whose text emits no run still gets an end position.
				TextPosition? previousEnd = CurrentTextRange?.End;
				TextPosition? firstLineStart = null;
				string fullText = tweet.FullText;
				foreach (Range item in HtmlGenerator.BreakLines(fullText))
				{
					// Ranges of length -1 from BreakLines are skipped. Zero-length ones are kept
					// and become empty paragraphs.
					if (item.Length != -1)
					{
						TextPosition lineStart = AppendTweetLine(item, fullText, entities);
						if (!firstLineStart.HasValue)
						{
							firstLineStart = lineStart;
						}
					}
				}
				// The end falls back to the previous range's end, then to the start of run 0. With
				// no line at all, the returned range is empty at that end.
				TextPosition end = CurrentTextRange?.End ?? previousEnd ?? new TextPosition(0, RelativePosition.Start);
				return new TextRange(firstLineStart.GetValueOrDefault(end), end);
			}

			/// <summary>
			/// Sorting by StartIndex lets FirstOrDefault in AppendTweetLine find the earliest
			/// entity of a line. The indices are then converted against FullText by
			/// RENVETIXTwitterUnitConverter.
			/// </summary>
			private static void PrepareEntities(ITweet tweet, List<RENVETIXTwitterEntity> entities)
			{
				entities.Sort((RENVETIXTwitterEntity e1, RENVETIXTwitterEntity e2) => e1.StartIndex.CompareTo(e2.StartIndex));
				RENVETIXTwitterUnitConverter.ConvertTwitterIndices(entities, tweet.FullText);
			}

			private TextPosition AppendTweetLine(Range lineRange, string tweetText, List<RENVETIXTwitterEntity> entities)
			{
				// Each line starts a fresh range, so the returned start is the first run of this
				// paragraph.
				ClearCurrentTextRange();
				if (lineRange.Length == 0)
				{
					StartParagraph(TweetBodyParagraphStyle);
					// An empty line still emits the paragraph-ending run, which gives a position
					// to return.
					RunEmitted(DocumentBuilder.EmitNextParagraphRun());
					return CurrentTextRange.Value.Start;
				}
				StartParagraph(TweetBodyParagraphStyle);
				Range range = lineRange;
				RENVETIXTwitterEntity firstLineEntity;
				// Entities are removed as they are handled, so the loop ends once no remaining
				// entity lies inside the shrinking range.
				while ((firstLineEntity = entities.FirstOrDefault((RENVETIXTwitterEntity entity) => entity.IsContainedIn(range))) != null)
				{
					if (!firstLineEntity.StartsAtStartOf(range))
					{
						// GetRangeBefore yields the text up to the entity and updates range by
						// reference; that text is emitted in the default style.
						Range rangeBefore = firstLineEntity.GetRangeBefore(ref range);
						EmitTextRun(tweetText, rangeBefore);
					}
					// A handler that returns false, as the photo handler does when image import is
					// off, leaves the entity to be emitted as its plain text.
					if (!firstLineEntity.Accept(this))
					{
						((ITweetVisitor)this).AppendUnspecificTwitterEntity(firstLineEntity);
					}
					entities.Remove(firstLineEntity);
					// If another entity starts at the same index, range is not advanced, so that
					// entity is found and handled next. Only the last of them moves range past the
					// shared text.
					if (!entities.Any((RENVETIXTwitterEntity entity) => entity.HasSameStartAs(firstLineEntity)))
					{
						range = firstLineEntity.GetRangeAfter(range);
					}
				}
				if (range.Length > 0)
				{
					EmitTextRun(tweetText, range);
				}
				// The paragraph-ending run joins the range, so the range spans the whole line.
				RunEmitted(DocumentBuilder.EmitNextParagraphRun());
				return CurrentTextRange.Value.Start;
			}

			bool ITweetVisitor.AppendTweetMediaEntity(RENVETIXTwitterMediaEntity mediaEntity)
			{
				StartHyperlink(mediaEntity.AccessUrl);
				EmitTextRun(HyperlinkCharacterStyle, mediaEntity.DisplayedUrl);
				EndHyperlink();
				return true;
			}

			bool ITweetVisitor.AppendTweetVideoEntity(RENVETIXTwitterVideoEntity videoEntity)
			{
				string value = "🎞".NlsNeutral();
				StartHyperlink(videoEntity.AccessUrl);
				// The film emoji prefixes the displayed URL, falling back to the access URL and
				// then to empty text.
				EmitTextRun(HyperlinkCharacterStyle, value + (videoEntity.DisplayedUrl ?? videoEntity.AccessUrl ?? string.Empty));
				EndHyperlink();
				return true;
			}

			bool ITweetVisitor.AppendTweetAnimatedGifEntity(RENVETIXTwitterAnimatedGifEntity animatedGifEntity)
			{
				return ((ITweetVisitor)this).AppendTweetMediaEntity(animatedGifEntity);
			}

			bool ITweetVisitor.AppendTweetPhotoEntity(RENVETIXTwitterPhotoEntity photoEntity)
			{
				// Returning false here makes AppendTweetLine emit the photo entity's text instead
				// of an image.
				if (!Settings.Default.ImportImages)
				{
					return false;
				}
				Size size = null;
				if (!HandledFirstPhotoEntity)
				{
					EmitTextRun(DefaultCharacterStyle, "\u2028");
					HandledFirstPhotoEntity = true;
				}
				// Prefers the "small" size, otherwise the first one listed. Without both a width
				// and a height, size stays null and the image's own pixel size is used.
				if (photoEntity.Sizes.Any())
				{
					photoEntity.Sizes.TryGetValue("small".NlsNeutral(), out var value);
					value = value ?? photoEntity.Sizes.Values.First();
					int? width = value.Width;
					if (width.HasValue)
					{
						int? height = value.Height;
						if (height.HasValue)
						{
							int originalWidth = width.Value;
							int originalHeight = height.Value;
							int scaledWidth = originalWidth;
							int scaledHeight = originalHeight;
							// Images over 300 px on either side are scaled to fit a 300 px box
							// while keeping their aspect ratio. For 1200x800, the height is
							// 800*300/1200 = 200, giving 300x200. For 600x1200, the height would
							// be 600, which exceeds 300, so the width becomes 600*300/1200 = 150,
							// giving 150x300.
							if (originalWidth > 300 || originalHeight > 300)
							{
								scaledHeight = originalHeight * 300 / originalWidth;
								if (scaledHeight <= 300)
								{
									scaledWidth = 300;
								}
								else
								{
									scaledWidth = originalWidth * 300 / originalHeight;
									scaledHeight = 300;
								}
							}
							size = new Size(scaledWidth, scaledHeight);
						}
					}
				}
				byte[] imageData = null;
				try
				{
					// The download blocks on Result with a 20-second limit. A failed request
					// surfaces as an AggregateException, and either caught exception just leaves
					// imageData null.
					HttpClient httpClient = new HttpClient();
					httpClient.Timeout = TimeSpan.FromSeconds(20.0);
					imageData = httpClient.GetByteArrayAsync(photoEntity.MediaUrl).Result;
				}
				catch (WebException)
				{
					imageData = null;
				}
				catch (AggregateException)
				{
					imageData = null;
				}
				// With no data, or data that ImageInformation cannot read, nothing is emitted, yet
				// true is still returned, so the entity's text is not written either.
				if (imageData != null)
				{
					ImageInformation imageInformation = ImageInformation.FromStream(new MemoryStream(imageData));
					if (imageInformation != null)
					{
						StartHyperlink(photoEntity.MediaUrl);
						if (size == null)
						{
							// The stream factory creates a new MemoryStream over the same bytes on
							// each call.
							EmitImage(Twip.FromPixels(imageInformation.Width), Twip.FromPixels(imageInformation.Height), imageInformation.ImageType, () => new MemoryStream(imageData));
						}
						else
						{
							EmitImage(Twip.FromPixels(size.Width), Twip.FromPixels(size.Height), imageInformation.ImageType, () => new MemoryStream(imageData));
						}
						EndHyperlink();
					}
				}
				return true;
			}

			bool ITweetVisitor.AppendTweetUrlEntity(RENVETIXTwitterUrlEntity urlEntity)
			{
				StartHyperlink(urlEntity.AccessUrl);
				// A space follows the displayed URL inside the link.
				EmitTextRun(HyperlinkCharacterStyle, urlEntity.DisplayedUrl + " ".NlsNeutral());
				EndHyperlink();
				return true;
			}

			bool ITweetVisitor.AppendTweetHashtagEntity(RENVETIXTwitterHashtagEntity hashtagEntity)
			{
				// Hashtags and mentions are cut from the current tweet's full text by the entity's
				// range and given their own style; for a retweet, that is the retweeted tweet's
				// text.
				EmitTextRun(CurrentTweet?.FullText, hashtagEntity.GetRange(), HashTagCharacterStyle);
				return true;
			}

			bool ITweetVisitor.AppendTweetUserMentionEntity(RENVETIXTwitterUserMentionEntity userMentionEntity)
			{
				EmitTextRun(CurrentTweet?.FullText, userMentionEntity.GetRange(), UserMentionCharacterStyle);
				return true;
			}

			bool ITweetVisitor.AppendNormalTextTwitterEntity(RENVETIXNormalTextTwitterEntity entity)
			{
				return ((ITweetVisitor)this).AppendUnspecificTwitterEntity(entity);
			}

			bool ITweetVisitor.AppendUnspecificTwitterEntity(RENVETIXTwitterEntity entity)
			{
				// Fallback for entities whose handler declined or that have no special handling:
				// the entity's own text in the default style.
				EmitTextRun(CurrentTweet?.FullText, entity.GetRange());
				return true;
			}
		}

		/// <summary>
		/// The base for the paragraph styles below, with both spacing values set to zero.
		/// </summary>
		private static readonly ParagraphStyle DefaultParagraphStyle = ParagraphStyle.Default.DeriveWithSpacing(Twip.Zero, Twip.Zero);

		private static readonly ParagraphStyle TitleParagraphStyle = DefaultParagraphStyle;

		private static readonly ParagraphStyle SubtitleParagraphStyle = ATextTwitterConverter.TitleParagraphStyle.DeriveWithSpacing(Twip.Zero, Twip.FromMillimeters(10.0));

		private static readonly ParagraphStyle TweetHeaderParagraphStyle = DefaultParagraphStyle.DeriveWithSpacing(Twip.FromMillimeters(3.0), Twip.Zero);

		private static readonly ParagraphStyle TweetBodyParagraphStyle = DefaultParagraphStyle.DeriveWithSpacing(Twip.Zero, Twip.Zero);

		private static readonly ParagraphStyle TweetSublineParagraphStyle = DefaultParagraphStyle.DeriveWithSpacing(Twip.FromMillimeters(1.0), Twip.FromMillimeters(7.0));

		private static readonly CharacterStyle DefaultCharacterStyle = CharacterStyle.Default;

		private static readonly CharacterStyle TitleCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(16.0)).Derive(FontStyle.Bold);

		private static readonly CharacterStyle SubtitleCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(14.0)).Derive(Color.FromRgb(119, 119, 119), Color.Default);

		private static readonly CharacterStyle TweetSublineCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(14.0)).Derive(Color.FromRgb(160, 160, 160), Color.Default);

		private static readonly CharacterStyle HyperlinkCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(Underline.Single).Derive(Color.FromRgb(6, 69, 183), Color.Default);

		private static readonly CharacterStyle TweetHyperlinkCharacterStyle = ATextTwitterConverter.SubtitleCharacterStyle.Derive(Underline.Single).Derive(Color.FromRgb(160, 160, 160), Color.Default);

		private static readonly CharacterStyle HashTagCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(Color.FromRgb(6, 69, 183), Color.Default);

		private static readonly CharacterStyle UserMentionCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle;

		private static readonly CharacterStyle RetweeterNameCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(10.0)).Derive(Color.FromRgb(87, 87, 87), Color.Default);

		private static readonly CharacterStyle RetweeterCountCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(8.0)).Derive(Color.FromRgb(160, 160, 160), Color.Default);

		private static readonly CharacterStyle NameCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(14.0)).Derive(FontStyle.Bold);

		private static readonly CharacterStyle ScreenNameCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(14.0)).Derive(Color.FromRgb(87, 87, 87), Color.Default);

		private static readonly CharacterStyle DateTimeCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(8.0)).Derive(Color.FromRgb(160, 160, 160), Color.Default);

		private static readonly CharacterStyle FavoritesCountCharacterStyle = ATextTwitterConverter.DefaultCharacterStyle.Derive(FontSize.FromPixels(8.0)).Derive(Color.FromRgb(160, 160, 160), Color.Default);

		private static readonly CharacterStyle TweetBackLinkCharacterStyle = ATextTwitterConverter.HyperlinkCharacterStyle.Derive(FontSize.FromPixels(8.0)).Derive(FontStyle.Bold);

		/// <summary>
		/// Deferred calls recorded by the ITwitterConverter methods and replayed in order by
		/// CreateMedium. Nothing reaches a document before then.
		/// </summary>
		private readonly List<Action<DocumentGenerator>> Commands = new List<Action<DocumentGenerator>>();

		/// <summary>
		/// Every location handed out by AppendTweet, kept so that CreateMedium can attach the saved
		/// document to each one.
		/// </summary>
		private readonly List<TweetLocation> TweetLocations = new List<TweetLocation>();

		public void Dispose()
		{
		}

		void ITwitterConverter.AppendTitle(string title)
		{
			Commands.Add(delegate(DocumentGenerator generator)
			{
				generator.AppendTitle(title);
			});
		}

		void ITwitterConverter.AppendSubTitle(string subtitle)
		{
			Commands.Add(delegate(DocumentGenerator generator)
			{
				generator.AppendSubTitle(subtitle);
			});
		}

		ITextLocationFactory ITwitterConverter.AppendTweet(ITweet tweet)
		{
			// The location is returned at once, but its range is set only when the recorded
			// command runs, and its document only after CreateMedium.
			TweetLocation tweetLocation = new TweetLocation();
			TweetLocations.Add(tweetLocation);
			Commands.Add(delegate(DocumentGenerator generator)
			{
				generator.AppendTweet(tweet, tweetLocation);
			});
			return tweetLocation;
		}

		public Medium CreateMedium(ProjectSession session, WorkUnit workUnit)
		{
			// The builder callback replays every command between StartDocument and EndDocument
			// with a new generator, so generator state starts fresh each time the callback runs.
			Medium result = SourceBasedTextContents.FromThreadSafeSource(new GenericSource(delegate(RENVETIX.ElsaTia.Common.Text.DocumentBuilder builder)
			{
				builder.StartDocument(Guid.NewGuid());
				DocumentGenerator generator = new DocumentGenerator(builder);
				foreach (Action<DocumentGenerator> command in Commands)
				{
					command(generator);
				}
				builder.EndDocument();
			})).Save(session, workUnit, out var newDocument, MigrateTextContentsParameters.ForDocumentUsage());
			// The locations can resolve text locations only once Save has produced newDocument.
			foreach (TweetLocation tweetLocation in TweetLocations)
			{
				tweetLocation.SetDocument(newDocument);
			}
			return result;
		}
	}
}
