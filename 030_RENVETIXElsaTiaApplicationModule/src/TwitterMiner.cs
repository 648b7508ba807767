/*
 * Imports tweets into the project. A search dialog yields tweets, which are joined into one text
 * document with one quotation per tweet, and codes are made from each tweet's author, location,
 * hashtags, language, truncation, mentions and retweet status, then grouped and linked.
 * ResetAccountAsync clears the stored token, re-authenticates, keeps the resulting TwitterClient
 * and, on a Yes answer, runs GetAndProcessTweets; ImportFromTwitterAsync, as written, shows a
 * notice and returns before that. GetAndProcessTweets calls GetTweets, which also fills
 * HashTagsInQuery, then ProcessTweets, whose single work unit first loads the color and
 * relation-type fields the per-tweet steps read. If the work unit's outcome stays RolledBack, a
 * warning is shown and no document opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;

using RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Twitter;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;


using Tweetinvi;
using Tweetinvi.Core.Extensions;
using Tweetinvi.Models;
using Tweetinvi.Models.Entities;
using Tweetinvi.Parameters;

using static System.Environment;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter;

// ReSharper disable BuiltInTypeReferenceStyle
using INT = Int32;
using UINT = UInt32;
using CHAR = Char;
// ReSharper restore BuiltInTypeReferenceStyle

internal class TwitterMiner
{
	#region NEW
	/// <summary>
	/// These color and relation-type fields are filled by CreateRelationTypesAndColors at the start
	/// of each ProcessTweets work unit and are null before that, so the coloring and linking steps
	/// must run after it.
	/// </summary>
	private ColorDefinition LocationColor;
	private RelationType LocationsRelationType;

	private ColorDefinition CreatorMentionRoleIdentityColor;
	private RelationType CreatorMentionRoleIdentityRelationType;

	private ColorDefinition MentionColor;
	private RelationType MentionsRelationType;

	private ColorDefinition CreatorColor;

	private ColorDefinition HashtagColor;

	private ColorDefinition RetweetsColor;
	private RelationType RetweetsRelationType;

	private void CreateRelationTypesAndColors(WorkUnit wu)
	{
		// Runs in the same work unit before the lookups below, so whatever it changes in the
		// project defaults is in place when they are read.
		new UpdateTwitterDefaultsAction(Session).Execute(wu);

		// ColorDefinition

		LocationColor = GetColor(TwitterDefaults.LocationColorId);
		MentionColor = GetColor(TwitterDefaults.MentionColorId);
		CreatorColor = GetColor(TwitterDefaults.CreatorColorId);
		HashtagColor = GetColor(TwitterDefaults.HashtagColorId);
		CreatorMentionRoleIdentityColor = GetColor(TwitterDefaults.CreatorMentionRoleIdentityColorId);
		// Retweets share the mention color; no separate color id is looked up for them.
		RetweetsColor = MentionColor;

		// RelationType

		MentionsRelationType = GetRelationType(TwitterDefaults.MentionsRelationId);
		LocationsRelationType = GetRelationType(TwitterDefaults.LocationRelationTypeGuid);
		RetweetsRelationType = GetRelationType(TwitterDefaults.RetweetsRelationId);

		// Relation - Roles

		CreatorMentionRoleIdentityRelationType = GetRelationType(TwitterDefaults.CreatorMentionRoleIdentityRelationId);
	}

	/// <summary>
	/// Both helpers look up by id in the current session's project; the result for an unknown id is
	/// whatever that lookup returns.
	/// </summary>
	private ColorDefinition GetColor(Guid id) => Session.Project.GetColorDefinition(id);
	private RelationType GetRelationType(Guid id) => Session.Project.GetRelationType(id);

	#endregion NEW

	#region Existing

	/// <summary>
	/// Hashtag words of the last query without their '#', set by GetTweets and read by
	/// CreateOrGetCodesFromHashTags when only queried hashtags should become codes.
	/// </summary>
	private IEnumerable<string> HashTagsInQuery;
		
	public TwitterClient TwitterClient { get; private set; }

	/// <summary>
	/// Read from the settings on every access, so a changed setting applies without recreating the
	/// miner.
	/// </summary>
	private bool UseAppOnlyAuthentication => Settings.Default.UseAppOnlyAuthentication;

	/// <summary>
	/// Static, so shared by all instances; it is reset at the start of an import and set once an
	/// authentication failure has been shown, limiting that warning to one per run.
	/// </summary>
	private static bool ErrorReported;

	private ProjectUiSession Session { get; }
	private IUiService UiService { get; }

	private TwitterMessageProvider MessageProvider = new();
		
	public TwitterMiner(ProjectUiSession session)
	{
		Session   = session;
		// The session's main window must implement IUiServiceHost, or this cast throws and the
		// miner cannot be built.
		UiService = ((IUiServiceHost)session.MainWindow).UiService;
		MessageProvider.UiService = UiService;
	}
		
	/// <summary>
	/// Blocks on the async call with .Result on every read, issuing a fresh request each time;
	/// TwitterClient must already be set.
	/// </summary>
	private IUser DefaultUser => TwitterClient.Users.GetAuthenticatedUserAsync().Result;

	#region NEW

	internal async Task<bool> ResetAccountAsync()
	{
		UiString failedTitle = UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Account_Reset_Failed.UiString();
		UiString failedMessage = UiStrings.TwitterMiner_PosTweetQuotCodes__Unable_to_reset_the_authenticated_Twitter_user〳Exclamation〵_Check_your.UiString();

		Authenticator authenticator = new Authenticator();
		// Both the flag and the explicit clearing call run before AuthenticateAsync below, so the
		// clearing is done before sign-in starts.
		authenticator.ClearAccessToken = true;

		authenticator.ClearAccessTokenDoIt();

		try
		{
			bool succeeded = await authenticator.AuthenticateAsync(UiService);

			// Stored even when authentication reports failure, so TwitterClient reflects the
			// latest attempt.
			TwitterClient = authenticator.TwitterClient;

			if (!succeeded)
			{
				UiService.Warn(
					UiStrings.Global__Unable_to_connect_with_Twitter〳Exclamation〵.UiString(), 
					UiStrings.TwitterMiner_PosTweetQuotCodes__Account_Reset_Failed.UiString());

				return false;
			}

			// DefaultUser fetches the newly authenticated user's screen name for the question;
			// only a Yes answer starts an import right away.
			if (MessageProvider.Ask(
					string.Format(
					UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_queries_will_now_be_issued_for_〳QuotOpen〵_〳0〵〳QuotClose〵〳Newline〵Do,
					DefaultUser.ScreenName).UiString(),
					UiStrings.TwitterMiner_PosTweetQuotCodes__Account_Reset_Successful.UiString()) == MessageResult.Yes)
			{
				// GetAndProcessTweets runs synchronously with its own dialogs, so true is returned
				// only after it finishes; an exception thrown inside it is caught below and gives
				// false.
				GetAndProcessTweets();
			}
		}
		catch (Tweetinvi.Exceptions.TwitterException tex)
		{
			// Both handlers show the same message with the exception text in place of {0} and
			// report false; the Twitter-specific handler must come first because the general one
			// would otherwise catch everything.
			MessageProvider.Warn(
				string.Format((string)failedMessage, tex.Message).UiString(), 
				failedTitle);

			return false;
		}

		catch (Exception ex)
		{
			MessageProvider.Warn(
				string.Format((string)failedMessage, ex.Message).UiString(), 
				failedTitle);

			return false;
		}

		return true;
	}

	#endregion NEW

	/// <summary>
	/// Turns any thrown exception into false, so callers see one result for a refused login and an
	/// error; TwitterClient is replaced only when AuthenticateAsync returns without throwing.
	/// </summary>
	private async Task<bool> AuthenticateAsync(IUiService service, Authenticator authenticator)
	{
		var success = false;

		try
		{
			success = await authenticator.AuthenticateAsync(service);
			TwitterClient = authenticator.TwitterClient;
		}
		catch (Tweetinvi.Exceptions.TwitterException)
		{
			success = false;
		}
		catch (Exception)
		{
			success = false;
		}

		return success;
	}
		
	/// <summary>
	/// True when no search requests remain in the current rate-limit window.
	/// </summary>
	private bool RateLimitExceeded() => RemainingRate() <= 0;

	private int RemainingRate()
	{
		// Blocks on the rate-limit request; the null-conditional operators cover a missing result
		// or a missing search limit.
		var rate = TwitterClient.RateLimits.GetRateLimitsAsync().Result?.SearchTweetsLimit;

		// With no known limit this falls back to 180, so a missing value counts as requests left
		// rather than as exceeded; e.g. a null rate gives 180 and RateLimitExceeded returns false.
		return rate?.Remaining ?? 180;
	}

	/// <summary>
	/// Initialize the module, esp. the Tweetinvi TwitterClient
	/// </summary>
	public void Initialize()
	{
		// Only reads the property into a discard; nothing is created here.
		var _ = TwitterClient;
	}


	/// <summary>
	/// Entry point of the Twitter import.
	/// </summary>
	/// <returns></returns>
	public async Task ImportFromTwitterAsync()
	{
		// Reset so that an authentication failure in this run is reported even if an earlier run
		// already reported one.
		TwitterMiner.ErrorReported = false;

		// The constant part is always true, so the notice depends only on UiService being set; it
		// points the user to the comments import feature.
		if (1!=0 && UiService!=null)
		{
			UiString msg1 = UiStrings.Global__Direct_import_from_Twitter_has_been_disabled_due_to.UiString();
			UiString msg2 = UiStrings.Global__Please_use_the_Social_Network_Comments_feature_to_import.UiString();
			// The two localized messages are joined with a blank line between them.
			string           combinedMsg  = msg1+"\r\n\r\n".NlsNeutral()+msg2;
			UiService.Warn((UiString)combinedMsg, UiStrings.Global__Info.UiString(), MessageButtons.OK);
		}
		
		if (1!=0)
			return;
		
		ITelemetry.TrackEvent("Feature.Import.Twitter");

		if (!NetworkInterface.GetIsNetworkAvailable())
		{
			MessageProvider.Warn(
				UiStrings.TwitterMiner_PosTweetQuotCodes__Import_canceled〳Period〵_Please_check_your_internet_connection_and_try.UiString(), 
				UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected.UiString());
			return;
		}


		Authenticator authenticator = new Authenticator();
		var authenticated = await AuthenticateAsync(UiService, authenticator);
		if (!authenticated)
		{
			if (!TwitterMiner.ErrorReported)
			{
				TwitterMiner.ErrorReported = true;
				UiString title = UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Authentication_Failed.UiString();
				UiString msg = UiStrings.Global__Unable_to_connect_with_Twitter〳Exclamation〵_Check_your_connection_and.UiString();
				UiService.Warn(string.Format((string)msg, UiStrings.Global__Please_repeat_the_Twitter_authentication〳Period〵.UiString()).UiString(), title);
			}
			return;
		}


		// Create search query and search for tweets, then process them and link to associated codes
		try
		{
			Initialize();
			if (RateLimitExceeded())
			{
				UiService.Warn(UiStrings.TwitterMiner_PosTweetQuotCodes__You_have_reached_your_rate_limit〳Period〵_Please_wait_up.UiString(),
					UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Rate_Limit_Exceeded.UiString());
				return;
			}
		}
		catch (Exception)
		{
		}

		GetAndProcessTweets();
	}
	#endregion Existing

	#region Process and Import Tweets

	private void GetAndProcessTweets()
	{
		// Checked here as well because ResetAccountAsync enters this method directly.
		if (!NetworkInterface.GetIsNetworkAvailable())
		{
			MessageProvider.Warn(
				UiStrings.TwitterMiner_PosTweetQuotCodes__Please_check_your_Internet_connection_and_try_again〳Period〵.UiString(),
				UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected.UiString());
			return;
		}

		IEnumerable<ITweet> tweets = null;
		// GetTweets returns null for a canceled dialog, an empty query or a failed search; ToList
		// materializes the result once because ProcessTweets iterates it twice.
		tweets = GetTweets(UiService)?.ToList();
		if (tweets is null)
		{
			// A null result while the network is still available is treated as a cancel or silent
			// failure and ends without a message; only a lost connection is reported.
			if (NetworkInterface.GetIsNetworkAvailable())
				return;
			else
			{
				MessageProvider.Warn(
					UiStrings.TwitterMiner_PosTweetQuotCodes__Connection_lost〳Period〵_Please_check_your_internet_connection_and_try.UiString(),
					UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected.UiString());
				return;
			}

		}

		// A search that succeeds with no matches gets an info message instead of producing an
		// empty document.
		if (tweets.IsEmpty())
		{
			MessageProvider.Info(
				UiStrings.TwitterMiner_PosTweetQuotCodes__Sorry〳Comma〵_we_couldn〳SglQuotClose〵t_retrieve_any_tweets〳Exclamation〵_Please_try_another.UiString(),
					UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import.UiString());
			return;
		}

		ProcessTweets(tweets);
	}

	/// <summary>
	/// Per-tweet record kept until the document exists: Position marks the tweet's slice of the
	/// converter text and Codes holds the tags gathered for that tweet.
	/// </summary>
	private class PosTweetQuotCodes
	{
		public ITweet       Tweet      { get; set; }

		public ITextLocationFactory Position   { get; set; }
		public Quotation    Quotation  { get; set; }
		public List<Tag>    Codes      { get; set; }
	}

	private void ProcessTweets(IEnumerable<ITweet> tweets)
	{
		// Both are assigned inside the work lambda and read after ExecuteWork returns; outcome
		// starts as RolledBack, so anything short of reaching the end of the lambda counts as
		// failure.
		Document document = default;
		WorkUnit.WorkOutcome outcome = WorkUnit.WorkOutcome.RolledBack;
		UiService.ExecuteWork(false, UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import.UiString(), workUnit =>
		{
			// Must run first, because the color and relation-type fields it fills are read by the
			// coloring and linking steps below.
			CreateRelationTypesAndColors(workUnit);

			// Keeps a hashtag code's existing color and only fills in a missing one.
			void SetColor_____(Tag h) => h.ColorDefinition = h.ColorDefinition ?? HashtagColor;

			// One converter collects the text of every accepted tweet; each AppendTweet returns
			// the position factory for that tweet's slice.
			ITwitterConverter converter = new ATextTwitterConverter();
			
			HashSet<Tag> allCategories = new();

			// Fetched once per import even when CreateTweetsCode is off.
			Tag tweetCode = CreateOrGetTweetsCode(workUnit);

			// Each group action takes a group-name setting and a refresh setting; with refresh on,
			// the group is emptied before this import adds to it, and a null action means no group
			// was obtained, so that grouping is skipped.
			AddTagsToTagGroupAction addAuthorsGroupAction  = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupAuthors,    Settings.Default.RefreshAuthors,    Session, workUnit);
			AddTagsToTagGroupAction addTwitterSystemCodesAction = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupTwitterSystemCodes, Settings.Default.RefreshTwitterSystemCodes, Session, workUnit);
			AddTagsToTagGroupAction addLocationsGroupAction = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupLocations, Settings.Default.RefreshLocations, Session, workUnit);
			AddTagsToTagGroupAction addHashtagsGroupAction = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupHashtags, Settings.Default.RefreshHashtags, Session, workUnit);
			AddTagsToTagGroupAction addLanguagesGroupAction = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupLanguages, Settings.Default.RefreshLanguages, Session, workUnit);
			AddTagsToTagGroupAction addMentionsGroupAction = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupMentions, Settings.Default.RefreshMentions, Session, workUnit);
			AddTagsToTagGroupAction addImportedTagsGroupAction = GetAddTagsToTwitterImportGroupAction(Settings.Default.TagGroupImportedTags, Settings.Default.RefreshImportedTags, Session, workUnit);

			var previousCodes = new List<Tag>();
			AddTagsToTagGroupAction addMostRecentlyImportedTagsGroupAction = null;
			// Only when a group named exactly "Twitter imported" exists: its entries are saved as
			// previousCodes before the group is emptied (clearItems true), so afterward it holds
			// only codes new to it; without the group nothing is created.
			var found = Session.Project.TagGroups.FirstOrDefault(g => g.Name.Equals("Twitter imported"));
			if (found is not null)
			{
				previousCodes = found.AllEntries.ToList();
				addMostRecentlyImportedTagsGroupAction = 
					GetAddTagsToTwitterImportGroupAction("Twitter imported", true, Session, workUnit);
			}

			var posTweetQuotCodesList = new List<PosTweetQuotCodes>();

			// create a dictionary where a Tag (Creator) could link to another Tag to indiante a mentioning network

			Dictionary<Tag, List<Tag>> mentioningNetwork = new Dictionary<Tag, List<Tag>>();
			// Keys are creator codes; the values gather the mention and location codes linked to
			// each creator during the loop.
			Dictionary<Tag, List<Tag>> creatorLocationNetwork = new Dictionary<Tag, List<Tag>>();

			foreach (var t in tweets)
			{
				// A retweet passes only with ImportRetweets and an original tweet only with
				// ImportOriginalTweets; with both off no tweet is kept and the document is empty.
				if (t.IsRetweet && (!Settings.Default.ImportRetweets))
				{
					// not interested in any retweet if the retweets shouldn't be imported
					continue;
				}

				if (!t.IsRetweet && !Settings.Default.ImportOriginalTweets)
				{
					// not interested in any original tweet if the original tweets shouldn't be imported
					continue;
				}

				// list of all codes related to the quotation
				var codes = new List<Tag>();

				if (Settings.Default.CreateTweetsCode)
				{
					// add code to identify tweet
					codes.Add(tweetCode);
				}

				// convert to plain text
				var tweetPosFactory = converter.AppendTweet(t);

				// create a PosTweetQuotCodes item to keep track of all info
				var q = new PosTweetQuotCodes() { Position = tweetPosFactory, Tweet = t };

				// These stay null when CodesFromAuthors is off; the location and mention link
				// steps check that same setting before using them.
				Tag screenNameCode = null;
				Tag userNameCode = null;
				// create a code for each creator: one for the screen name and one for the user name
				if (Settings.Default.CodesFromAuthors)
				{

					screenNameCode = CreateOrGetCodeFromCreatorName(t, workUnit);
					userNameCode = CreateOrGetCodeFromCreatorUser(t, workUnit);

					// An existing color on a creator code is kept; only uncolored codes get
					// CreatorColor, which is then propagated.
					screenNameCode.ColorDefinition = screenNameCode.ColorDefinition ?? CreatorColor;
					userNameCode.ColorDefinition = userNameCode.ColorDefinition ?? CreatorColor;
					screenNameCode.PropagateColorDefinition();
					userNameCode.PropagateColorDefinition();

					codes.Add(screenNameCode);
					codes.Add(userNameCode);

					// Gives every creator code an entry, even one that never mentions anyone.
					if (!mentioningNetwork.Keys.Contains(screenNameCode))
						mentioningNetwork[screenNameCode] = new List<Tag>();
					if (!mentioningNetwork.Keys.Contains(userNameCode))
						mentioningNetwork[userNameCode] = new List<Tag>();

					if (addAuthorsGroupAction != null)
					{
						// The group actions are reused for every tweet: Items is replaced before
						// each Execute, so each call adds only the current tweet's tags.
						addAuthorsGroupAction.Items = new List<Tag>() { screenNameCode, userNameCode };
						addAuthorsGroupAction.Execute(workUnit);
					}
				}

				// create a code for location
				Tag tweetLocationCode;
				if (Settings.Default.EnabledCreateCodesFromUserLocations)
				{
					tweetLocationCode = CreateCodeForCreatorLocation(t, workUnit);
					codes.Add(tweetLocationCode);

					// Unlike creator codes, the location code is set to LocationColor whatever
					// color it had.
					tweetLocationCode.ColorDefinition = LocationColor;
					tweetLocationCode.PropagateColorDefinition();

					if (addTwitterSystemCodesAction != null)
					{
						addTwitterSystemCodesAction.Items = new List<Tag>() { tweetLocationCode };
						addTwitterSystemCodesAction.Execute(workUnit);
					}

					if (addLocationsGroupAction != null)
					{
						addLocationsGroupAction.Items = new List<Tag>() { tweetLocationCode };
						addLocationsGroupAction.Execute(workUnit);
					}

					// create a link from creator code to location code
					if (Settings.Default.CodesFromAuthors && Settings.Default.EnabledCreateAuthorLocationLinks)
					{
						// A link enters the network only when LinkAction's rules allow it; a
						// refused link is skipped without an error.
						if (CreateCodeCodeLink(screenNameCode, tweetLocationCode, LocationsRelationType, workUnit))
							creatorLocationNetwork.AddToSet(screenNameCode, tweetLocationCode);
						
						if (CreateCodeCodeLink(userNameCode, tweetLocationCode, LocationsRelationType, workUnit))
							creatorLocationNetwork.AddToSet(userNameCode, tweetLocationCode);
						
					}
				}

				// get hashtags
				if (Settings.Default.CodesFromHashtags)
				{
					// A tweet with no hashtags, or none matching the query, yields an empty list
					// and adds nothing.
					List<Tag> hashTagCodes = CreateOrGetCodesFromHashTags(t, workUnit);
					hashTagCodes.ForEach(SetColor_____);
					hashTagCodes.PropagateColorDefinitions();

					if (!hashTagCodes.IsEmpty())
					{
						codes.AddRange(hashTagCodes);

						if (addHashtagsGroupAction != null)
						{
							addHashtagsGroupAction.Items = hashTagCodes;
							addHashtagsGroupAction.Execute(workUnit);
						}
					}
				}

				// create a code for tweetLang
				if (Settings.Default.CodesFromLang)
				{
					Tag tagForLang = CreateCodeForLang(t, workUnit);
					codes.Add(tagForLang);
					if (addTwitterSystemCodesAction != null)
					{
						addTwitterSystemCodesAction.Items = new List<Tag>() { tagForLang };
						addTwitterSystemCodesAction.Execute(workUnit);
					}

					if (addLanguagesGroupAction != null)
					{
						addLanguagesGroupAction.Items = new List<Tag>() { tagForLang };
						addLanguagesGroupAction.Execute(workUnit);
					}
				}

				// code truncated tweet
				if (Settings.Default.CodeTruncated && t.Truncated)
				{
					// One shared code marks every truncated tweet.
					Tag tagTruncated = CreateCodeForTruncatedTweets(workUnit);
					codes.Add(tagTruncated);

					if (addTwitterSystemCodesAction != null)
					{
						addTwitterSystemCodesAction.Items = new List<Tag>() { tagTruncated };
						addTwitterSystemCodesAction.Execute(workUnit);
					}
				}

				// create codes from mentionings
				if (Settings.Default.CodesFromMentions)
				{
					var mentionCodes = CreateOrGetCodesFromMentions(t, workUnit);
					if (!mentionCodes.IsEmpty())
					{
						codes.AddRange(mentionCodes);

						if (addMentionsGroupAction != null)
						{
							addMentionsGroupAction.Items = mentionCodes;
							addMentionsGroupAction.Execute(workUnit);
						}

						if (Settings.Default.CodesFromAuthors && Settings.Default.EnabledCreateAuthorMentionsLinks)
						{
							// Drops mention codes whose local name appears within either creator
							// code's local name, so those get no author link and no mention color;
							// codes already holds the unfiltered list, so they still code the
							// quotation.
							mentionCodes = mentionCodes.Where(m => 
							                                      !screenNameCode.LocalName.Contains(m.LocalName) && 
							                                      !userNameCode.LocalName.Contains(m.LocalName)).ToList();
							
							mentioningNetwork.AddToSet(screenNameCode, mentionCodes);
							mentioningNetwork.AddToSet(userNameCode, mentionCodes);
							mentionCodes.ForEach(m =>
							{
								CreateCodeCodeLink(screenNameCode, m, MentionsRelationType, workUnit);
								CreateCodeCodeLink(userNameCode, m, MentionsRelationType, workUnit);
								// Only mentions that received author links are recolored; the
								// others keep their color.
								m.ColorDefinition = MentionColor;
								m.PropagateColorDefinition();
							});
						}
					}
				}

				// ImportRetweets is already known to be true for any retweet that reaches this
				// point.
				if (t.IsRetweet && Settings.Default.ImportRetweets)
				{
					var retweetCode = CreateOrGetRetweetsCode(workUnit);
					codes.Add(retweetCode);

					if (addTwitterSystemCodesAction != null)
					{
						addTwitterSystemCodesAction.Items = new List<Tag>() { retweetCode };
						addTwitterSystemCodesAction.Execute(workUnit);
					}

				}

				// assign the created codes to the creator and create a temp quotation
				q.Codes = codes;
				posTweetQuotCodesList.Add(q);

				if (addImportedTagsGroupAction != null)
				{
					// Every tag collected for this tweet goes to the imported-tags group, not only
					// new ones.
					addImportedTagsGroupAction.Items = codes;
					addImportedTagsGroupAction.Execute(workUnit);
				}


				// add all new Tags to those that were previously imported
				var recentCodes = new List<Tag>();
				recentCodes.AddRange(codes);
				// Keeps only tags absent from the group's earlier contents; e.g. if previousCodes
				// held the tweets code and one hashtag, a tweet coded with both plus a new mention
				// adds only the mention.
				recentCodes.RemoveAll(c => previousCodes.Contains(c));
				
				if (addMostRecentlyImportedTagsGroupAction != null)
				{
					addMostRecentlyImportedTagsGroupAction.Items = recentCodes;
					addMostRecentlyImportedTagsGroupAction.Execute(workUnit);
				}

				
				// Parents of this tweet's codes that are categories, with nulls removed; the set
				// drops repeats across tweets.
				allCategories.AddRange(codes.Select(c => c.Parent).ExceptNulls().Where(c=>c.EffectiveType == EffectiveType.Category));
			}

			// Create links between the user and whomever mentioned itself

			tweets.ForEach(t =>
			{
				// Runs for every fetched tweet, including those the filter skipped, and once per
				// tweet even for a repeated author; links are made only when a tag named like the
				// author's '@' name already exists.
				CreateLinkBetweenCreatorAndMentionedSelf(t.CreatedBy, workUnit);
			});

			// starting here, create the document: the converter's text becomes its content, and
			// every tweet's range a quotation.
			var medium = ((ATextTwitterConverter)converter).CreateMedium(Session, workUnit);
			// Named after the saved query; the medium holds the text appended for each accepted
			// tweet, in loop order.
			document = new CreateDocumentAction("Twitter: " + Settings.Default.Query, medium, Session).Execute(workUnit);
			var layer = document.ActiveLayer();
			// A document without an active layer gets a new one owned by the current user, because
			// quotations are created on a layer.
			if (layer is null)
			{
				layer = new Layer(null, Session.CurrentUser, Session.CurrentUser);
				document.AddLayer(layer);
			}

			foreach (var q in posTweetQuotCodesList)
			{
				// Positions were recorded during AppendTweet, so each quotation covers its own
				// tweet's text within the combined document.
				var quot = new CreateQuotationAction(Session, layer, q.Position.GetTextLocation()).Execute(workUnit);
				// Only tweets with a language get their codes.
				if (q.Tweet.Language is not null)
				{
					// Distinct prevents duplicate links when a tag was collected twice for one
					// tweet, e.g. the same hashtag used twice yields the same tag twice.
					foreach (var code in q.Codes.Distinct())
					{
						Link.CreateCodeQuotationLink(Session.Project, code, quot, Session.Project.CodeQuotationRelationType, Session.CurrentUser, Session.CurrentUser);
						code.RecordCodingModification();
					}
				}
			}

			// Drops references to the tweets and converter before the work unit ends.
			tweets = null;
			converter = null;

			// Reaching this point is the only way the check after ExecuteWork sees a committed
			// import.
			outcome = WorkUnit.WorkOutcome.Committed;
			return outcome;
		});

		if (outcome == WorkUnit.WorkOutcome.RolledBack)
		{
			MessageProvider.Warn(
				UiStrings.TwitterMiner_PosTweetQuotCodes_or__A_problem_occurred_while_fetching_and_processing_the_tweets〳Period〵.UiString(),
				UiStrings.TwitterMiner_PosTweetQuotCodes_or__Twitter_Import_Canceled_〳EnDash〵_Lost_Connection.UiString());
			return;
		}

		// Opened only after a committed import, since a rollback returns above.
		if (document is not null)
		{
			OpenDocumentService.Parameters parms = new OpenDocumentService.Parameters();
			parms.UiService = UiService;
			parms.Source = document;
			OpenDocumentService.Execute(Session, parms);
		}

	}

	/// <summary>
	/// Links the single source to the target only if the action's rules pass; the result tells
	/// callers whether a link was actually made.
	/// </summary>
	internal bool CreateCodeCodeLink(Entity sourceEntity, Entity targetEntity, RelationType relType, AsyncWorkUnit wu)
	{
		Entity[] array = { sourceEntity};
		var linkAction = new LinkAction(Session, relType, array, targetEntity);
		if (!linkAction.CheckRules())
			return false;

		linkAction.Execute(wu);

		return true;
	}

	/// <summary>
	/// Looks for an existing tag whose local name is the author's '@' name; if one exists, the
	/// author's name and user codes are got or created and each is linked to it with the
	/// role-identity relation.
	/// </summary>
	private void CreateLinkBetweenCreatorAndMentionedSelf(IUser user, AsyncWorkUnit workUnit)
	{
		var mentionedName = MentionedName(user);
		
		if (Session.Project.Tags.Any(t => t.LocalName.Equals(mentionedName)))
		{
			var topicName = "Twitter name: " + user.Name?.Trim();
			var topic = GetOrCreateTagAction.ForHierarchicalCodeName(Session, topicName, null, true, true).Execute(workUnit);
			var target = Session.Project.Tags.First(t => t.LocalName.Equals(mentionedName));
			CreateCodeCodeLink(topic, target, CreatorMentionRoleIdentityRelationType, workUnit);

			topicName = "Twitter user: " + user.ScreenName?.Trim();
			topic = GetOrCreateTagAction.ForHierarchicalCodeName(Session, topicName, null, true, true).Execute(workUnit);
			target = Session.Project.Tags.First(t => t.LocalName.Equals(mentionedName));
			CreateCodeCodeLink(topic, target, CreatorMentionRoleIdentityRelationType, workUnit);
		}
	}

	/// <summary>
	/// Gets or creates the named unique tag group; with clearItems it first removes all its current
	/// entries, so the group then shows only what this import adds. Null is returned when no group
	/// is obtained.
	/// </summary>
	private AddTagsToTagGroupAction GetAddTagsToTwitterImportGroupAction(string name, bool clearItems, ProjectUiSession session, AsyncWorkUnit workUnit)
	{
		TagGroup group = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(name, workUnit, session, true);
		if (group is not null)
		{
			if (clearItems)
			{
				var existingItems = group.AllEntries;
				RemoveTagsFromTagGroupAction removeFromGroupAction = new RemoveTagsFromTagGroupAction(session, group);
				if (existingItems is not null)
				{
					removeFromGroupAction.Items = existingItems.ToList();
					removeFromGroupAction.Execute(workUnit);
				}
			}

			AddTagsToTagGroupAction addTagsAction = new AddTagsToTagGroupAction(Session, group);

			return addTagsAction;
		}

		return null;
	}

	private AddDocumentsToDocumentGroupAction GetAddDocumentsToTwitterImportGroupAction(string name, bool clearItems, ProjectUiSession session, AsyncWorkUnit workUnit)
	{
		DocumentGroup group = CreateNormalDocumentGroupAction.GetNewOrExistingUniqueDocumentGroup(name, workUnit, Session, null, true);
		if (group is not null)
		{
			if (clearItems)
			{
				var existingItems = group.AllEntries;
				RemoveDocumentsFromDocumentGroupAction removeFromGroupAction = new RemoveDocumentsFromDocumentGroupAction(session, group);
				if (existingItems is not null)
				{
					removeFromGroupAction.Items = existingItems.ToList();
					removeFromGroupAction.Execute(workUnit);
				}
			}

			AddDocumentsToDocumentGroupAction addDocumentsAction = new AddDocumentsToDocumentGroupAction(Session, group);

			return addDocumentsAction;
		}

		return null;
	}

	/// <summary>
	/// A null or empty location both fall back to the localized N/A text, so all such authors share
	/// one location code.
	/// </summary>
	private Tag CreateCodeForCreatorLocation(ITweet tweet, AsyncWorkUnit workUnit)
	{
		// create a code for the Tweet Creator Location
		string creatorLocation = tweet.CreatedBy.Location ?? (string)UiStrings.Global__N_A_1.UiString();
		if (creatorLocation.IsEmpty()) creatorLocation = (string)UiStrings.Global__N_A_1.UiString();

		return CreateOrGetSpecialCode("Twitter location: " + creatorLocation?.Trim(), workUnit);
	}

	private Tag CreateCodeForTruncatedTweets(AsyncWorkUnit workUnit)
	{
		return CreateOrGetSpecialCode("Twitter.Lang.Truncated", workUnit);
	}

	private Tag CreateCodeForLang(ITweet tweet, AsyncWorkUnit workUnit)
	{
		return CreateOrGetSpecialCode("Twitter lanuage: " + tweet.Language?.ToString()?.Trim(), workUnit);
	}

	private Tag CreateOrGetTweetsCode(AsyncWorkUnit workUnit)
	{
		return CreateOrGetSpecialCode("Twitter.Tweets", workUnit);
	}

	private Tag CreateOrGetRetweetsCode(AsyncWorkUnit workUnit)
	{
		return CreateOrGetSpecialCode("Twitter.Retweets", workUnit);
	}

	/// <summary>
	/// The special codes use the same hierarchical-name get-or-create call as the other code
	/// helpers, so one name leads to one shared call path.
	/// </summary>
	private Tag CreateOrGetSpecialCode(string codeName, AsyncWorkUnit workUnit)
	{
		return GetOrCreateTagAction.ForHierarchicalCodeName(Session, codeName, null, true, true)
			.Execute(workUnit);
	}

	private List<Tag> CreateOrGetCodesFromHashTags(ITweet tweet, AsyncWorkUnit workUnit)
	{
		// Deferred LINQ: the hashtag texts are read only when the loop below enumerates them.
		var tweetHashtags = tweet.Hashtags.Select(h => h.Text);

		// Intersect compares case-insensitively and yields each match once; e.g. query '#Rain
		// #sun' and tweet hashtags rain, RAIN and wind give just rain.
		if (Settings.Default.CodesFromQueriedHashtagsOnly)
		{
			// Only create codes from hashtags that were used in the query (AND connected).
			tweetHashtags = tweetHashtags.Intersect(HashTagsInQuery, StringComparer.OrdinalIgnoreCase);
		}

		var codes = new List<Tag>();

		tweetHashtags.ForEach(
			hashTag =>
			{
				// A null hashtag text leaves only the prefix and '#' in the name.
				var codeName = "Twitter hashtag: " + "#".NlsNeutral() + hashTag?.Trim();
				Tag code = GetOrCreateTagAction.ForHierarchicalCodeName(Session, codeName, null, true, true).Execute(workUnit);
				codes.Add(code);
			});

		return codes;
	}

	private List<Tag> CreateOrGetCodesFromMentions(ITweet tweet, AsyncWorkUnit workUnit)
	{
		var codes = new List<Tag>();

		tweet.UserMentions.ForEach(
			mention =>
			{
				// Uses the same '@' name form as the self-mention lookup, so both refer to the
				// same tag name.
				var codeName = "Twitter mentions: " + MentionedName(mention);
				var code = GetOrCreateTagAction.ForHierarchicalCodeName(Session, codeName, null, true, true).Execute(workUnit);
				codes.Add(code);
			});

		return codes;
	}

	/// <summary>
	/// Uses the author's display name; CreateOrGetCodeFromCreatorUser uses the screen name for the
	/// second creator code.
	/// </summary>
	private Tag CreateOrGetCodeFromCreatorName(ITweet tweet, AsyncWorkUnit workUnit)
	{
		IUser user = tweet.CreatedBy;
		var codeName = "Twitter name: " + user.Name?.Trim();
		return GetOrCreateTagAction.ForHierarchicalCodeName(Session, codeName, null, true, true).Execute(workUnit);
	}

	private Tag CreateOrGetCodeFromCreatorUser(ITweet tweet, AsyncWorkUnit workUnit)
	{
		IUser user = tweet.CreatedBy;
		var codeName = "Twitter user: " + user.ScreenName?.Trim();
		return GetOrCreateTagAction.ForHierarchicalCodeName(Session, codeName, null, true, true).Execute(workUnit);
	}

	
	
	/// <summary>
	/// The query and search options are read from Settings after the dialog closes, so whatever the
	/// dialog saved there is what gets searched.
	/// </summary>
	private IEnumerable<ITweet> GetTweets(IUiService service)
	{
		var queryDialog = new TwitterQueryDialog(TwitterClient);

		var setup = new ButtonsConfiguration
		{
			IsModal = true, ButtonsType = MessageButtons.OKCancel,
		    OKButtonContent = UiStrings.Global__Import.UiString(), CancelButtonContent = UiStrings.Global__Cancel.UiString()
		};


		var twitterQueryDlgData = new ButtonsViewModel(setup);

	    UiString title = UiStrings.TwitterMiner_PosTweetQuotCodes__Twitter_Import.UiString();
	    var dlg = AtlasDialog.ModalDialog(queryDialog, title, twitterQueryDlgData);
		var dialogResult = service.ShowDialog(dlg);

		// Only a confirmed dialog goes on to search with the saved query.
		if (dialogResult != true)
			return null;
		
		var query = Settings.Default.Query;
		// An empty saved query returns null, which the caller treats like a cancel.
		if (string.IsNullOrEmpty(query))
			return null;
		// The query's hashtags without their "#", as the tweets' hashtag texts have them.
		HashTagsInQuery = query.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
			.Where(word => word[0] == '#').Select(word => word.Substring(1)).ToList();

		// PageSize comes from MaxTweets; IncludeEntities is set because hashtags and mentions are
		// read from the tweets' entities.
		var searchParameter           = new SearchTweetsParameters(query);
		searchParameter.SearchType   = Settings.Default.MiningType;
		searchParameter.IncludeEntities = true;
		searchParameter.PageSize = Settings.Default.MaxTweets;

		try
		{
			// Blocks on the search; any exception is swallowed and becomes null, which
			// GetAndProcessTweets then handles.
			var matchingTweets = TwitterClient.Search.SearchTweetsAsync(searchParameter).Result;

			return matchingTweets;
		}
		catch (Exception)
		{
		}

		return null;
	}


	private string MentionedName(IUser user)
	{
		// The result is '@' followed by the screen name, e.g. screen name 'bob' gives '@bob'.
		return string.Format("@{0}".NlsNeutral(), user.ScreenName, user.Name)?.Trim();
	}

	private string MentionedName(IUserMentionEntity user)
	{
		return string.Format("@{0}".NlsNeutral(), user.ScreenName, user.Name)?.Trim();
	}

	#endregion Process and Import Tweets
}
