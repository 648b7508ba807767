/*
 * Counts words over a chosen set of entities and presents the counts as filtered lists and a
 * frequency table. Execute stores a WordCountAction, runs it to get word locations per entity, and
 * then builds one combined word list for the entities in Entities and one list for each entity the
 * action returned. Visible words are never cached: each read filters those lists by minimum
 * weight, the exclusion options and the current stop or go list, then sorts them by text.
 * SetEntities should come before Execute, because only locations of entities in Entities reach the
 * combined list. The progress client set by Execute lets cancellation stop both list building and
 * table building.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Cloud;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using Word = RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class WordCrunchingProcessor
	{

		/// <summary>
		/// Assigned only by Execute(action, wu); until then Reload returns false and the two
		/// property setters do nothing.
		/// </summary>
		public RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount.WordCountAction Action;
		public WordCruncherSettings WordCruncherSettings { get; set; }

		public List<Entity> Entities { get; private set; }

		public Dictionary<Entity, List<WordLocation>> AllWordLocations { get; private set; }

		public WordCountActionEntityType WordCountEntityType
		{
			get
			{
				return Action.EntityType; 
			}
		}

		public string EntityTypeName { get; private set; } = Global__Documents.UiString();
		/// <summary>
		/// Combined words of the entities in Entities. RemoveWords can turn this into a deferred
		/// filter over the previous sequence.
		/// </summary>
		IEnumerable<Word> AllWords = new List<Word>();
		/// <summary>
		/// One list for every non-null entity key returned by the action, which can include
		/// entities outside Entities.
		/// </summary>
		Dictionary<Entity, List<Word>> WordsPerEntity = new Dictionary<Entity, List<Word>>();
		/// <summary>
		/// Texts hidden by RemoveWords. CreateWordList checks them, so hidden words stay out after
		/// a rebuild. Nothing in this class clears the set.
		/// </summary>
		protected HashSet<string> WordsRemovedFromUI = new HashSet<string>();

		public WordCrunchingProcessor(ApplicationSession session)
		{
			WordCruncherSettings = new WordCruncherSettings(session);
			Entities = new List<Entity>();
			AllWordLocations = new Dictionary<Entity, List<WordLocation>>();
			AllWords = new List<Word>();
			WordsPerEntity = new Dictionary<Entity, List<Word>>();
		}

		/// <summary>
		/// Also reorders the entities. CreateEntityList explains the sort.
		/// </summary>
		public void SetEntities(IEnumerable<Entity> entities)
		{
			CreateEntityList(entities.ToList());
		}

		/// <summary>
		/// Execute calls this right after it stores the action. Settings changed later reach the
		/// action only through another explicit call, because Reload does not call it.
		/// </summary>
		public void SetNLPProperties()
		{
			if (Action != null)
			{
				Action.UseLemma = WordCruncherSettings.UseLemma;
				Action.SelectedPartsOfSpeech = WordCruncherSettings.SelectedPartsOfSpeech;
			}
		}

		public void SetWordCountActionProperties(bool dropSpecialCharacters, bool trimWords, string specialCharacters)
		{
			if (Action != null)
			{
				Action.StripSpecialCharacters(dropSpecialCharacters);
				Action.TrimWords(trimWords);
				Action.SpecialCharacters(specialCharacters);
			}
		}

		public IEnumerable<Word> VisibleWords
		{
			get
			{
				// Every read runs the whole filter pipeline and sort over AllWords again.
				return ComputeVisibleWords(false);

			}

		}

		/// <summary>
		/// With true, the lists are rebuilt from the stored locations using the current IgnoreCase,
		/// UseLemma and removed-word settings, without running the action again.
		/// </summary>
		public IEnumerable<Word> ComputeVisibleWords(bool recreateWordLists)
		{
			IEnumerable<Word> result = new List<Word>();

			if (recreateWordLists)
			{
				CreateWordLists();
			}

			result = ProcessFilter(AllWords);

			return result;

		}

		public Dictionary<Entity, Dictionary<string, Word>> VisibleWordsPerEntity
		{
			get
			{
				return ComputeVisibleWordsPerEntity();
			}
		}

		/// <summary>
		/// Works in two passes: it filters each entity's list, then indexes the survivors by Text.
		/// If two visible words share a Text, the later one replaces the earlier one.
		/// </summary>
		private Dictionary<Entity, Dictionary<string, Word>> ComputeVisibleWordsPerEntity()
		{
			var visibleWordsPerEntity = new Dictionary<Entity, List<Word>>();
			var result = new Dictionary<Entity, Dictionary<string, Word>>();

			foreach (var element in WordsPerEntity)
			{
				var visibleWords = ProcessFilter(element.Value).ToList();
				visibleWordsPerEntity[element.Key] = visibleWords;
			}
			foreach (var entityWordMapping in visibleWordsPerEntity)
			{
				var wordMapping = new Dictionary<string, Word>();
				foreach (var word in entityWordMapping.Value)
				{
					wordMapping[word.Text] = word;
				}
				result[entityWordMapping.Key] = wordMapping;

			}
			return result;
		}

		public DataTable WordTable
		{
			get 
			{
			    return CreateDataTable();
			}
		}

		/// <summary>
		/// Sum of Weight over the visible words. CreateDataTable divides by it for the overall
		/// percent column.
		/// </summary>
		internal int TotalWordCount
		{
			get
			{
				int result = 0;
				foreach (var word in this.VisibleWords)
				{
					result += word.Weight;
				}
				return result;
			}
		}

		/// <summary>
		/// Turns the selection into the entities to search. Groups expand to the union of their
		/// members, and tags and tag groups expand to their quotations. Contains keeps first-seen
		/// order without duplicates. Entity types not handled here yield an empty list.
		/// </summary>
		public IEnumerable<Entity> GetSearchEntities()
		{
			IEnumerable<Tag> tags = new List<Tag>();
			var result = new List<Entity>();

			switch (WordCountEntityType)
			{
				case WordCountActionEntityType.Document:
					result = Entities.ToList();
					break;
				case WordCountActionEntityType.DocumentGroup:
					foreach (var documentGroup in Entities.OfType<DocumentGroup>())
					{
						foreach (var entity in documentGroup.AllEntities)
						{
							if(!result.Contains(entity))
							{
                                result.Add(entity);
							}
                        }
					}
					break;
				case WordCountActionEntityType.Tag:
					tags = Entities.OfType<Tag>();
					result = GetQuotations(tags);
					break;
				case WordCountActionEntityType.TagGroup:
					var tagsRelatedToGroup = new List<Tag>();
					foreach (var tagGroup in Entities.OfType<TagGroup>())
					{
						tags = tagGroup.AllEntities.OfType<Tag>();
						foreach(var tag in tags)
						{
							if(!tagsRelatedToGroup.Contains(tag))
							{
								tagsRelatedToGroup.Add(tag);
							}
						}
					}
					result = GetQuotations(tagsRelatedToGroup);
					break;
				case WordCountActionEntityType.Quotation:
					// A quotation action carries its own quotation list, which takes precedence
					// over the selection.
					var qwcAction = Action as QuotationWordCountAction;
					if (qwcAction == null)
					{
						result = Entities.ToList();
					}
					else
					{
						result = new List<Entity>(qwcAction.Quotations);
					}
					break;
				case WordCountActionEntityType.Memo:
					result = Entities.ToList();
					break;
				case WordCountActionEntityType.MemoGroup:
					foreach (var memoGroup in Entities.OfType<MemoGroup>())
					{
						foreach (var entity in memoGroup.AllEntries)
						{
                            if (!result.Contains(entity))
                            {
                                result.Add(entity);
                            }
                        }
					}
					break;
				default:
					break;
			}
			return result;
		}

		/// <summary>
		/// Union of the query elements of all tags, kept in the order each element is first seen.
		/// </summary>
		private List<Entity> GetQuotations(IEnumerable<Tag> tags)
		{
			var result = new List<Entity>();
			foreach (var tag in tags)
			{
				foreach (var quotation in tag.AllQueryElements.ToList())
				{
					if (!result.Contains(quotation))
					{
						result.Add(quotation);
					}
                }
            }
			return result;
		}

		/// <summary>
		/// Uses the first entity's type only. A null or empty Entities reports Document, so
		/// CreateEntityList then sorts by document number.
		/// </summary>
		public EntityType EntityType
		{
			get
			{
				if (Entities == null)
				{
					return EntityType.Document;
				}
				var entity = Entities.FirstOrDefault();
				if (entity == null)
				{
					return EntityType.Document;
				}
				return entity.EntityType;
			}
		}

		/// <summary>
		/// Author of the first entity, or an empty string when there are no entities.
		/// </summary>
		public string AuthorName
		{
			get
			{
				if (Entities == null || Entities.Count == 0)
				{
					return string.Empty;
				}
				var entity = Entities.FirstOrDefault();
				if (entity == null)
				{
					return string.Empty;
				}
				return entity.Author.Name;
			}
		}

		/// <summary>
		/// Runs the stored action again after Reset. It keeps the action's NLP settings from the
		/// last Execute.
		/// </summary>
		public bool Reload(AsyncWorkUnit wu)
		{
			if (Action == null)
			{
				return false;
			}
			Action.Reset();
			return Execute(wu);
		}

		/// <summary>
		/// Order: store the action, push the NLP settings, take its entity type name, reset, run.
		/// </summary>
		public bool Execute(WordCountAction action, AsyncWorkUnit wu)
		{
			Action = action;
			SetNLPProperties();
			EntityTypeName = action.EntityTypeName;
			Action.Reset();
			return Execute(wu);
		}
		private bool Execute(AsyncWorkUnit wu)
		{
			// The action gets the same client, so a cancel stops both the action and the list
			// building that follows.
			this.ProgressClient = wu.AsyncClient;
			ProgressClient.IsCancelEnabled = true;
			Action.ProgressClient = ProgressClient;

			AllWordLocations = Action.Execute(wu);

			// A null result from the action ends the run before any lists are rebuilt, so the
			// previous words stay in place.
			if (AllWordLocations == null)
			{
				return false;
			}
			if (ProgressCanceled)
			{
				return false;
			}
			// A run canceled during list building returns false, as the null and cancel exits above.
			CreateWordLists();
			return !ProgressCanceled;
		}

		/// <summary>
		/// The combined list gathers only entities present in Entities. The per-entity lists cover
		/// every key in AllWordLocations whose key and value are non-null.
		/// </summary>
		private void CreateWordLists()
		{
			Contract.RequiresNotNull<Dictionary<Entity, List<WordLocation>>>(this.AllWordLocations, StringExtensions.NlsNeutral("AllWordLocations"));
			Contract.RequiresNotNull<List<Entity>>(this.Entities, StringExtensions.NlsNeutral("Entities"));

			var wordLocationList = new List<WordLocation>();
			foreach (var mapping in AllWordLocations)
			{
				if (Entities.Contains(mapping.Key))
				{
					wordLocationList.AddRange(mapping.Value);
				}

			}

			AllWords = this.CreateWordList(wordLocationList);
			this.WordsPerEntity = new Dictionary<Entity, List<Word>>();
			foreach (var element in AllWordLocations)
			{
				if (element.Key != null && element.Value != null)
				{
					this.WordsPerEntity[element.Key] = CreateWordList(element.Value);
				}
			}
		}

		private List<Word> CreateWordList(List<WordLocation> allLocations)
		{

			var locations = allLocations;
			if (WordCruncherSettings.IgnoreCase)
			{
				// With IgnoreCase, lowercased copies of the locations are grouped, so "Cat" and
				// "cat" form one word.
				locations = allLocations.Select(wl => wl.ToLower()).ToList();
			}
			// Keeps one location per distinct Key. For example, three "cat" locations with keys
			// k1, k1 and k2 leave two entries, and the non-lemma branch yields Word("cat", 2).
			var wordLocations = locations.GroupBy(w => w.Key).ToDictionary(k => k.Key, w => w.FirstOrDefault());
			var result = new List<Word>();

			if (WordCruncherSettings.UseLemma)
			{
				// Lemma mode groups the kept locations by Lemma. Locations whose surface Text was
				// removed are dropped, and a lemma with nothing left produces no word.
				foreach (var word in wordLocations.Values.GroupBy(w => w.Lemma).ToDictionary(k => k.Key, w => w.ToArray()))
				{
					var dummy = word.Value.First();
					var nonFilteredLocations = new List<WordLocation>();
					foreach (var wordLocation in word.Value)
					{
						if (!WordsRemovedFromUI.Contains(wordLocation.Text))
						{
							nonFilteredLocations.Add(wordLocation);
						}
					}
					
					if (nonFilteredLocations.Count > 0)
					{
						// The weight is the number of remaining locations. The lemma itself gives
						// the word its text.
						var lw = new LemmaWord(dummy.Lemma, nonFilteredLocations.Count());
						foreach (var location in nonFilteredLocations)
						{
							lw.AddLocation(location, WordCruncherSettings.IgnoreCase);
						}
						result.Add(lw);

                    }
				}
			}
			else
			{
				// Plain mode groups by Text. A removed text drops the whole group.
				foreach (var word in wordLocations.Values.GroupBy(w => w.Text).ToDictionary(k => k.Key, w => w.ToArray()))
				{
					if (!WordsRemovedFromUI.Contains(word.Key))
					{
						result.Add(new Word(word.Key, word.Value.Length));
					}
				}

			}
			return result;
		}

		/// <summary>
		/// Pipeline order: minimum weight, exclusion options, word list, then sort by Text. A
		/// MinWordWeight of 0 or 1 skips the weight step. The sort is deferred, so it runs again on
		/// each enumeration.
		/// </summary>
		private IEnumerable<Word> ProcessFilter(IEnumerable<Word> words)
		{
			Contract.RequiresNotNull<IEnumerable<Word>>(words, "words");
			IEnumerable<Word> result = new List<Word>();

			if (WordCruncherSettings.MinWordWeight > 1)
			{
				result = words.Where(w => w.Weight >= WordCruncherSettings.MinWordWeight).ToList();
			}
			else
			{
				result = words;
			}
			result = FilterExcludeParameters(result);
			if (WordCruncherSettings.CurrentWordList != null)
			{
				result = FilterAgainstWordList(result).ToList();
			}
		
			return result.OrderBy(w => w.Text);

		}

		/// <summary>
		/// Null input gives an empty list. The hyphen and underscore options drop only words made
		/// wholly of that character, such as "--"; "well-known" stays. An empty Text is dropped by
		/// either option, because All is true on an empty string.
		/// </summary>
		private List<Word> FilterExcludeParameters(IEnumerable<Word> words)
		{
			IEnumerable<Word> result = new List<Word>();
			if (words == null)
			{
				return result.ToList();
			}
			if (WordCruncherSettings.ExcludeSingleCharacterWords)
			{
				result = words.Where(w => w.Text.Length > 1).ToList();
			}
			else
			{
				result = words;
			}
			if (WordCruncherSettings.ExcludeNumbers)
			{
				result = result.Where(w => !IsNumber(w.Text)).ToList();
			}
			if (WordCruncherSettings.ExcludeHyphens)
			{
				result = result.Where(w => !w.Text.All(c => c == '-')).ToList();
			}
			if (WordCruncherSettings.ExcludeUnderscores)
			{
				result = result.Where(w => !w.Text.All(c => c == '_')).ToList();
			}
			
			return result.ToList();
		}

		private bool IsNumber(string word)
		{
			// Accepts forms such as "3,5", "-1e10" and ".5", but not "1.2.3". Every digit part is
			// optional, so a lone "-" or "." also counts as a number. The regex is built again on
			// every call.
			var regex = new Regex(StringExtensions.NlsNeutral(@"^[-+]?[0-9]*[.,]?[0-9]*([eE][-+]?[0-9]+)?$"));
			var match = regex.Match(word);
			return (match.Success && match.Index == 0 && match.Length == word.Length);
		}

		/// <summary>
		/// Only a Stop list uses the stop filter. Any other list type is applied as a go list.
		/// </summary>
		private IEnumerable<Word> FilterAgainstWordList(IEnumerable<Word> words)
		{
			if (WordCruncherSettings.CurrentWordList.ListType == WordListType.Stop)
			{
				return FilterAgainstStopList(words);
			}
			else
			{
				return FilterAgainstGoList(words);
			}
		}

		private IEnumerable<Word> FilterAgainstStopList(IEnumerable<Word> words)
		{
			// Only enabled entries are used. Regex entries that fail WordNamingRule.WordTextValid
			// are skipped silently.
			var regularExpressionWords = WordCruncherSettings.CurrentWordList.Contents.Where(w => w.IsEnabled && w.IsRegularExpression).Select(w =>w.Text);

			//grep processing
			var currentGreps = new List<Regex>();
			foreach (var grep in regularExpressionWords)
			{
				if (WordNamingRule.WordTextValid(true, grep))
				{
					currentGreps.Add(new Regex(grep));
				}
			}

			//non-regex processing
			var currentWords = new HashSet<string>(WordCruncherSettings.CurrentWordList.Contents.Where(w => w.IsEnabled && !w.IsRegularExpression).Select(w => w.Text));
			var result = new List<Word>();
			foreach (var word in words)
			{
				// Literal entries are checked first, and a hit drops the word without testing the
				// regexes.
				if (word.IsInStopOrGoList(currentWords))
				{
					continue;
				}
				if (currentGreps.Count() > 0)
				{
					if (MatchesGrep(word, currentGreps))
					{
						continue;
					}
				}
				result.Add(word);
			}

			return result;
		}

		/// <summary>
		/// Keeps only words found among the enabled literal entries. Regex entries in a go list
		/// have no effect.
		/// </summary>
		private IEnumerable<Word> FilterAgainstGoList(IEnumerable<Word> words)
		{
			var result = new List<Word>();
			var currentWords = new HashSet<string>(WordCruncherSettings.CurrentWordList.Contents.Where(w => w.IsEnabled && !w.IsRegularExpression).Select(w => w.Text));

			foreach (var word in words)
			{
				if (word.IsInStopOrGoList(currentWords))
				{
					result.Add(word);
					continue;
				}
			}
			return result;
		}

		/// <summary>
		/// A word counts as matched only when a pattern's first match covers its whole text. For
		/// example, "cat" does not remove "cats" (match length 3 of 4), and "a|ab" does not remove
		/// "ab", because its first match is "a".
		/// </summary>
		private bool MatchesGrep(Word word, IEnumerable<Regex> greps)
		{
			foreach (var grep in greps)
			{
				var text = word.Text;
				var m = grep.Match(text);
				if (m.Success && m.Index == 0 && m.Length == text.Length)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Columns are word, length, count and percent, then one e{n}/p{n} pair per entity in
		/// Entities order, numbered from 1. Any exception yields an empty table.
		/// </summary>
		public DataTable CreateDataTable()
		{
            DataTable wordFrequencyTable = new DataTable();
			if (Entities == null || Entities.Count == 0)
			{
				return wordFrequencyTable;
			}
			try
			{
				// Totals and per-entity maps are computed once before the loops. Each one runs the
				// filters again.
				int wordCount = TotalWordCount;
                Dictionary<Entity, int> entityWordCounts = ComputeWordCountPerEntity();
				Dictionary<Entity, Dictionary<string, Word>> visibleWordsPerEntity = ComputeVisibleWordsPerEntity();

                DataColumn myColumn = new DataColumn(StringExtensions.NlsNeutral("word"), typeof(string));
				myColumn.Caption = Global__Word.UiString();
                wordFrequencyTable.Columns.Add(myColumn);
				myColumn = new DataColumn(StringExtensions.NlsNeutral("length"), typeof(int));
				myColumn.Caption = Global__Length.UiString();
				wordFrequencyTable.Columns.Add(myColumn);
				myColumn = new DataColumn(StringExtensions.NlsNeutral("count"), typeof(int));
				myColumn.Caption = Global__Count.UiString();
				wordFrequencyTable.Columns.Add(myColumn);
				myColumn = new DataColumn(StringExtensions.NlsNeutral("percent"), typeof(decimal));
				myColumn.Caption = StringExtensions.NlsNeutral("%");
				wordFrequencyTable.Columns.Add(myColumn);

				int entityCounter = 1;
				foreach (var entity in Entities)
				{
					if (ProgressCanceled)
					{
						// A cancel returns null from inside the try, which bypasses the
						// empty-table fallback and the sort, so callers get null.
						return null;
					}
					myColumn = new DataColumn(string.Format(StringExtensions.NlsNeutral("e{0}"), entityCounter), typeof(int));
					myColumn.Caption = GetEntityTerm(entity);
					wordFrequencyTable.Columns.Add(myColumn);
					myColumn = new DataColumn(string.Format(StringExtensions.NlsNeutral("p{0}"), entityCounter), typeof(decimal));
					myColumn.Caption = StringExtensions.NlsNeutral("%");
					wordFrequencyTable.Columns.Add(myColumn);
					entityCounter++;
				}

				foreach (var word in VisibleWords)
				{
					if (ProgressCanceled)
					{
						return null;
					}
					var newRow = wordFrequencyTable.NewRow();
					newRow[StringExtensions.NlsNeutral("word")] = word.Text;
					newRow[StringExtensions.NlsNeutral("length")] = word.Text.Length;
					newRow[StringExtensions.NlsNeutral("count")] = word.Weight;
					// Share of all visible words. For example, weight 5 out of a total of 200
					// gives 2.5.
					newRow[StringExtensions.NlsNeutral("percent")] = ((double)word.Weight / (double)wordCount) * 100;

					entityCounter = 1;
					foreach (var entity in Entities)
					{
						if (ProgressCanceled)
						{
							return null;
						}
						int entityWordCount = 0;
						int wordCountInEntity = 0;
						double fraction = 0;
						
						// An entity missing from either map gets 0 in both its columns.
						if (entityWordCounts.ContainsKey(entity))
						{
							entityWordCount = entityWordCounts[entity];
						}
                        if (visibleWordsPerEntity.ContainsKey(entity))
						{
							var wordsPerEntityWithKey = visibleWordsPerEntity[entity];
							Word targetWord = null;
							if (wordsPerEntityWithKey.ContainsKey(word.Text))
							{
								targetWord = wordsPerEntityWithKey[word.Text];
							}
							if (targetWord != null)
							{
								wordCountInEntity = targetWord.Weight;
								// The entity percent is set only when the entity total is at least
								// the word's count; otherwise it stays 0. For example, 4 of 40
								// gives 10.
								if (entityWordCount >= wordCountInEntity)
								{
									fraction = (wordCountInEntity * 100d) / entityWordCount;
								}
							}
						}
						var entityKey = string.Format(StringExtensions.NlsNeutral("e{0}"), entityCounter);
						newRow[entityKey] = wordCountInEntity;
						entityKey = string.Format(StringExtensions.NlsNeutral("p{0}"), entityCounter);
						newRow[entityKey] = fraction;

						entityCounter++;
					}
					wordFrequencyTable.Rows.Add(newRow);
				}

			}
			catch (Exception)
			{
				wordFrequencyTable = null;
			}
			if (wordFrequencyTable == null)
			{
				return new DataTable();
			}
			DataView dv = wordFrequencyTable.DefaultView;
			// Rows are added in text order; this view reorders them by count, highest first.
			dv.Sort = StringExtensions.NlsNeutral("count desc");
			return dv.ToTable();
		}

		/// <summary>
		/// Per-entity sums of visible weights, which are the denominators of the p{n} columns. They
		/// use the same filters as the table rows.
		/// </summary>
		internal Dictionary<Entity, int> ComputeWordCountPerEntity()
		{
			var result = new Dictionary<Entity, int>();
			foreach (var element in VisibleWordsPerEntity)
			{
				int totalWordCount = 0;
				foreach (var wordElement in element.Value)
				{
					totalWordCount += wordElement.Value.Weight;
				}
				result[element.Key] = totalWordCount;
			}
			return result;
		}

		/// <summary>
		/// Takes effect at once on the current lists and is recorded for later rebuilds. Matching
		/// is on exact Text. Each call wraps AllWords in one more deferred filter.
		/// </summary>
		public void RemoveWords(string[] selectedWords)
		{
			WordsRemovedFromUI.AddRange(selectedWords);
			AllWords = AllWords.Where(w => !selectedWords.Contains(w.Text));
			var newWordsPerEntity = new Dictionary<Entity, List<Word>>();
			foreach (var element in WordsPerEntity)
			{
				newWordsPerEntity[element.Key] = element.Value.Where(w => !selectedWords.Contains(w.Text)).ToList();
			}
			WordsPerEntity = newWordsPerEntity;
		}

		/// <summary>
		/// Column caption for an entity: a quotation's display number, otherwise the entity's name.
		/// </summary>
		private string GetEntityTerm(Entity entity)
		{
			var quotation = entity as Quotation;
			if (quotation != null)
			{
				return quotation.DisplayNumber;
			}
			return entity.Name;
		}

		/// <summary>
		/// False while there is no progress client, that is, before the first Execute.
		/// </summary>
		bool ProgressCanceled
		{
			get { return ProgressClient == null ? false : ProgressClient.IsCanceled; }
		}
		private IWorkClient ProgressClient;

		/// <summary>
		/// A null argument gives an empty list. The sort is chosen by the first entity's type:
		/// documents by Number, quotations in place with CompareQuotationID, and anything else by
		/// Name.
		/// </summary>
		private void CreateEntityList(List<Entity> entityList = null)
		{
            var result = new List<Entity>();
            if (entityList != null)
            {
                result = entityList;
            }
			Entities = result;
			switch (EntityType)
			{
				case EntityType.Document:
					this.Entities = this.Entities.OrderBy(e => (e as Document).Number).ToList();
					break;
				case EntityType.Quotation:
					Entities.Sort(QuotationList.CompareQuotationID);
					break;
				default:
					this.Entities = this.Entities.OrderBy(e => e.Name).ToList();
					break;
			}
		}
	}
}
