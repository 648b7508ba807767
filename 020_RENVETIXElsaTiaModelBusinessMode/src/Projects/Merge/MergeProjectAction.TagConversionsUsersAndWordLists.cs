/*
 * Merges the users and word lists of an import project into the master project. It also handles
 * two tag cases in which the master tag, and for categories its children, are reparented and set
 * to the Code effective type. Each merge records MergeResultDetail entries in a MergeResult that
 * is registered in MergeSummary under its entity type. Users are matched by Id; those without a
 * match are revived from a cached object or recreated, and users whose owner is not yet in the
 * master are deferred to a later pass. Matched user pairs are collected in AddedOrMergedUsers and
 * UserMap, which UpdateColorDefinitions and UpdateComments read, so those must run after
 * MergeUsers. Word lists are matched by Id, then by cached object, then by name plus list type,
 * and their words by Id and then by text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
    {

        #region Consts

        public static Size MacDefaultSize = new Size(150, 46);

        #endregion Consts

        #region Private Methods

        /// <summary>
        /// Handles an import tag meeting a master tag when the master is to become a code. The
        /// master's children and the master itself are switched to EffectiveType.Code, and the tag
        /// content is then merged through MergeTag.
        /// </summary>
        private void MergeCodeToCategory(Tag import, Tag master, MergeResult result)
        {
            if (Resolve == ResolveType.PlaceWithoutMaster)
            {
                // With PlaceWithoutMaster, an import tag that has neither incoming nor outgoing
                // links is neither added nor merged here; it is simply dropped.
                if (import.IncomingLinks.Any() || import.OutgoingLinks.Any())
                {
                    AddTag(import, result, false);
                }
            }
            else
            {
                MergeResultDetail mergeResultDetail = null;

                // The master's children are reparented with a null target. The TagParent detail is
                // recorded before Execute runs, and only if IsValid accepts the action.
                var reparentTagsAction = new ReparentTagsAction(MasterSession, master.Children, null);
                if (reparentTagsAction.IsValid(WorkUnit))
                {
                    mergeResultDetail = new MergeResultDetail(master, master.Name);
                    mergeResultDetail.Resolved = ResolvedType.Unified;
                    mergeResultDetail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagParent, master, import, Resolve));
                    result.AddDetail(mergeResultDetail);

                    reparentTagsAction.Execute(WorkUnit);
                }

                // This loop reads master.Children after the reparent step, so it sees whatever
                // that step left in the collection. Each tag gets its own TagType detail before
                // its type is changed.
                foreach (Tag tag in master.Children)
                {
                    mergeResultDetail = new MergeResultDetail(tag, tag.Name);
                    mergeResultDetail.Resolved = ResolvedType.Unified;
                    mergeResultDetail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagType, master, import, Resolve));
                    result.AddDetail(mergeResultDetail);

                    tag.ChangeEffectiveType(EffectiveType.Code);
                }

                mergeResultDetail = new MergeResultDetail(master, master.Name);
                mergeResultDetail.Resolved = ResolvedType.Unified;
                mergeResultDetail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagType, master, import, Resolve));
                result.AddDetail(mergeResultDetail);

                master.ChangeEffectiveType(EffectiveType.Code);

                // MergeTag runs last, after master already carries the Code type.
                MergeTag(import, master, result);
            }
        }

        /// <summary>
        /// Unlike MergeCodeToCategory, PlaceWithoutMaster merges straight into master here.
        /// Otherwise the master tag itself, not its children, is reparented with a null target and
        /// typed Code before MergeTag.
        /// </summary>
        private void MergeCodeToSubCode(Tag import, Tag master, MergeResult result)
        {
            if (Resolve == ResolveType.PlaceWithoutMaster)
            {
                MergeTag(import, master, result);
            }
            else
            {
                // The TagType detail is recorded unconditionally. The TagParent detail, built with
                // a null import, appears only when the reparent action is valid.
                MergeResultDetail mergeResultDetail = new MergeResultDetail(master, master.Name);
                mergeResultDetail.Resolved = ResolvedType.Unified;
                mergeResultDetail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagType, master, import, Resolve));
                result.AddDetail(mergeResultDetail);

                var reparentTagsAction = new ReparentTagsAction(MasterSession, new List<Tag>() { master }, null);
                if (reparentTagsAction.IsValid(WorkUnit))
                {
                    mergeResultDetail = new MergeResultDetail(master, master.Name);
                    mergeResultDetail.Resolved = ResolvedType.Unified;
                    mergeResultDetail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagParent, master, null, Resolve));
                    result.AddDetail(mergeResultDetail);

                    reparentTagsAction.Execute(WorkUnit);
                }

                master.ChangeEffectiveType(EffectiveType.Code);
                MergeTag(import, master, result);
            }
        }

        #region Users

        /// <summary>
        /// When true, the partition in MergeUsers(users, result) treats every user as ownerless, so
        /// all of them are processed in that pass.
        /// </summary>
        private bool ignoreUserOwners;

        /// <summary>
        /// Resets AddedOrMergedUsers and UserMap, then merges the import users in passes until none
        /// are deferred. The first pass takes users sorted by name.
        /// </summary>
        private void MergeUsers()
        {
            MergeResult result = new MergeResult(MergeEntityType.User, ImportProject.Users.Count, MasterProject.Users.Count);
            MergeSummary[MergeEntityType.User] = result;
            AddedOrMergedUsers = new Dictionary<User, User>();
            UserMap = new Dictionary<User, User>();

            List<User> remain = MergeUsers(ImportProject.Users.OrderBy(u => u.Name), result);
            // Example: import user A is owned by import user B, B has no owner, and neither is in
            // the master. Pass one adds B and defers A. Pass two finds B's Id in the master,
            // because AddUser keeps the import Id, and places A.
            while (remain.Count != 0)
            {
                int count = remain.Count;
                remain = MergeUsers(remain, result);
                // If a pass places nobody, for example because of an owner cycle, one pass with
                // owners ignored places every remaining user. Its result is empty, which ends the
                // loop.
                if (remain.Count == count)
                {
                    ignoreUserOwners = true;
                    remain = MergeUsers(remain, result);
                    ignoreUserOwners = false;
                }
            }

            result.Summary.AfterMerge = MasterProject.Users.Count;
        }

        private List<User> MergeUsers(IEnumerable<User> users, MergeResult result)
        {
            var newUsers = new List<User>();
            var deletedUsers = new List<User>();
            var mergableUsers = new List<User>();
            var mergedUsers = new Dictionary<User, User>();
            foreach (User user in users)
            {
                // Users whose owner is null or already present by Id in MasterProject.Users are
                // placed now in deletedUsers; the rest are returned for a later pass. Users added
                // in this call do not count, because the partition finishes before any addition.
                if (user.Owner == null || ignoreUserOwners)
                {
                    deletedUsers.Add(user);
                }
                else if (MasterProject.Users.Any(u => u.Id == user.Owner.Id))
                {
                    deletedUsers.Add(user);
                } else
                {
                    newUsers.Add(user);
                }
            }

            foreach (User user in deletedUsers)
            {
                // A master user with the same Id is merged in place; users without one are added
                // or revived below.
                User master = MasterProject.Users.FirstOrDefault(u => u.Id == user.Id);
                if (master == null)
                {
                    mergableUsers.Add(user);
                }
                else
                {
                    
                    mergedUsers[user] = master;
                }
            }

            foreach (KeyValuePair<User, User> pair in mergedUsers)
            {
                MergeUser(pair.Key, pair.Value, result);
            }

            foreach (User import in mergableUsers)
            {
                // A cached object that is a User is put back into the master. A cached object of
                // any other type is ignored and the user is recreated.
                ProjectLibraryObject cachedObject = GetCachedObject(import);
                if (cachedObject == null)
                {
                    AddUser(import);
                    result.AddDetail(new MergeResultDetail(import, ResolvedType.Added, import.Name));
                }
                else if (cachedObject is not User cachedMaster)
                {
                    AddUser(import);
                    result.AddDetail(new MergeResultDetail(import, ResolvedType.Added, import.Name));
                }
                else
                {
                    MergeWithDeletedUser(import, cachedMaster, result);
                }
            }

            return newUsers;
        }

        /// <summary>
        /// Non-built-in users get a name made unique against MasterProject.Users. Built-in users
        /// take the default name for their Id, falling back to the import name. The new user keeps
        /// the import Id.
        /// </summary>
        private void AddUser(User import)
        {
            string name = !import.IsBuiltInUser() ? CheckDuplicateName(import, () => { return MasterProject.Users; }, null)
                                                 : BusinessDefaults.GetBuiltInUserNameForId(import.Id) ?? import.Name;

            User user = User.Recreate(import.Id, name, MasterSession.CurrentUser);
            CopyChangeLog(import, user);

            MasterProject.AddUser(user);

            // Uses Add rather than the indexer, so each import user may be added only once per
            // MergeUsers run, or Dictionary throws.
            AddedOrMergedUsers.Add(import, user);
            UserMap[import] = user;
        }

        /// <summary>
        /// Revives a cached user: the new name is computed before the cached master is re-added to
        /// MasterProject.Users. Both merge calls force override, whatever IsOverride says.
        /// </summary>
        private void MergeWithDeletedUser(User import, User master, MergeResult result)
        {
            string newName = !import.IsBuiltInUser() ? CheckDuplicateName(import, () => { return MasterProject.Users; }, null)
                                                     : BusinessDefaults.GetBuiltInUserNameForId(import.Id) ?? import.Name;

            MasterProject.AddUser(master);

            MergeResultDetail mergeUserDetail = null;
            if (!newName.Equals(master.Name))
            {
                mergeUserDetail = new MergeResultDetail(master, newName);
                MergeUser(import, master, mergeUserDetail, true, newName);
            }
            else
            {
                mergeUserDetail = new MergeResultDetail(master, master.Name);
                MergeUser(import, master, mergeUserDetail, true);
            }

            // nach kopieren werden die Daten aktualisiert
            mergeUserDetail = new MergeResultDetail(master, master.Name);
            // The first detail is discarded and only this one reaches result. Passing master.Name,
            // already renamed above, as newName keeps the name while collecting color and comment
            // conflicts on this fresh detail before FlushConflicts.
            MergeUser(import, master, mergeUserDetail, true, master.Name);
            mergeUserDetail.Resolved = ResolvedType.Added;
            mergeUserDetail.FlushConflicts();

            result.AddDetail(mergeUserDetail);
        }

        /// <summary>
        /// Marks the detail AutoMergedWithConflicts if anything was flagged or renamed, and Skipped
        /// otherwise.
        /// </summary>
        private void MergeUser(User import, User master, MergeResult result)
        {
            MergeResultDetail mergeUserDetail = new MergeResultDetail(master, master.Name);
            bool merged = MergeUser(import, master, mergeUserDetail, IsOverride);
            mergeUserDetail.Resolved = merged ? ResolvedType.AutoMergedWithConflicts : ResolvedType.Skipped;
            result.AddDetail(mergeUserDetail);
        }

        /// <summary>
        /// Returns true if a name, color or comment difference was found or a rename applied. The
        /// color and comment themselves are not copied here.
        /// </summary>
        private bool MergeUser(User import, User master, MergeResultDetail detail, bool useOverride, string newName = null)
        {
            bool result = false;
            if (useOverride)
            {
                if (!master.IsBuiltInUser())
                {
                    // A supplied newName replaces the name without recording a Name conflict.
                    // Built-in master users are never renamed.
                    if (!string.IsNullOrEmpty(newName))
                    {
                        master.Name = newName;
                        result = true;
                    }
                    else if (master.Name != import.Name)
                    {
                        detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Name, master, import, Resolve));
                        master.Name = import.Name;
                        result = true;
                    }
                }


                // Farbe kann auch gelöscht werden
                if (CompareHelper.IsColorDefinitionDifferent(import, master))
                {
                    // Only the conflict is recorded; the color itself is copied later by
                    // UpdateColorDefinitions.
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Color, master, import, Resolve));
                    result = true;
                }

                // Registration happens only in the override branch and before the comment check. A
                // pair that differs only in comment is therefore not added to AddedOrMergedUsers
                // by this call.
                if (result)
                {
                    AddedOrMergedUsers[import] = master;
                }
            }
            else if (!string.IsNullOrEmpty(newName) && !master.IsBuiltInUser())
            {
                // Without override a supplied name is still applied, but result stays false and no
                // conflict is recorded.
                master.Name = newName;
            }

            // CompareHelper receives useOverride. The conflict is flagged here, while the text is
            // copied later by UpdateComments.
            if (CompareHelper.IsCommentDifferent(import, master, useOverride))
            {
                detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Comment,
                   master, import, Resolve));
                result = true;
            }

            // UserMap maps every processed import user to its master counterpart, whether or not
            // anything changed.
            UserMap[import] = master;
            return result;
        }

        /// <summary>
        /// Only pairs collected in AddedOrMergedUsers are updated. A master with no ColorDefinition
        /// never gains one here.
        /// </summary>
        private void UpdateColorDefinitions()
        {
            foreach (KeyValuePair<User, User> pair in AddedOrMergedUsers)
            {
                if (pair.Value.ColorDefinition != null)
                {
                    if (CompareHelper.IsColorDefinitionDifferent(pair.Key, pair.Value))
                    {
                        // GetColorDefinition resolves the import's definition to its master
                        // counterpart. If it returns null, the master keeps its current color.
                        ColorDefinition colorDefinition = GetColorDefinition(pair.Key.ColorDefinition);
                        if (colorDefinition != null)
                        {
                            pair.Value.ColorDefinition = colorDefinition;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies comments for merged users and color definitions where CompareHelper reports a
        /// difference under the given override mode.
        /// </summary>
        private void UpdateComments(bool useOverride)
        {
            foreach (KeyValuePair<User, User> pair in AddedOrMergedUsers)
            {
                if (CompareHelper.IsCommentDifferent(pair.Key, pair.Value, useOverride))
                {
                    CopyComment(pair.Key, pair.Value);
                }
            }

            foreach (KeyValuePair<ColorDefinition, ColorDefinition> pair in AddedOrMergedColorDefinitions)
            {
                if (CompareHelper.IsCommentDifferent(pair.Key, pair.Value, useOverride))
                {
                    CopyComment(pair.Key, pair.Value);
                }
            }
        }

        #endregion Users

        #region WordLists

        /// <summary>
        /// Processes the import word lists sorted by name. The after-merge count is taken once all
        /// of them have been added or merged.
        /// </summary>
        private void MergeWordLists()
        {
            MergeResult result = new MergeResult(MergeEntityType.WordList, ImportProject.WordLists.Count, MasterProject.WordLists.Count);
            MergeSummary[MergeEntityType.WordList] = result;

            foreach (WordList import in ImportProject.WordLists.OrderBy(w => w.Name))
            {
                WordList master = MasterProject.WordLists.FirstOrDefault(w => w.Id == import.Id);
                if (master == null)
                {
                    ProjectLibraryObject cachedObject = GetCachedObject(import);
                    if (cachedObject == null)
                    {
                        // Without an Id match or a cached object, a master list with the same name
                        // and the same ListType is merged into instead of adding a new list. For
                        // example, import list "Stop" with Id 7 merges into master list "Stop"
                        // with Id 9 when both types match.
                        master = MasterProject.WordLists.FirstOrDefault(w => w.Name == import.Name && w.ListType == import.ListType);

                        if (master == null)
                        {
                            AddWordList(import, result);
                            result.AddDetail(new MergeResultDetail(import, ResolvedType.Added, import.Name));
                        }
                        else
                        {
                            MergeWordList(import, master, result);
                        }
                    }
                    else
                    {
                        // A cached object that is not a WordList is ignored and the list is added
                        // as new.
                        master = cachedObject as WordList;
                        if (master == null)
                        {
                            AddWordList(import, result);
                            result.AddDetail(new MergeResultDetail(import, ResolvedType.Added, import.Name));
                        }
                        else
                        {
                            MergeWithDeletedAddWordList(import, master, result);
                        }
                    }
                }
                else
                {
                    MergeWordList(import, master, result);
                }
            }

            result.Summary.AfterMerge = MasterProject.WordLists.Count;
        }

        /// <summary>
        /// The new list keeps the import Id and ListType but takes a unique name. Its words are
        /// filled through MergeWords.
        /// </summary>
        private void AddWordList(WordList import, MergeResult result)
        {
            string newName = CheckDuplicateName(import, () => { return MasterProject.WordLists; });

            WordList wordList = WordList.Recreate(import.Id, import.ListType, newName, import.Comment);

            MasterProject.AddWordList(wordList);

            MergeWords(wordList, import, IsOverride);
        }

        /// <summary>
        /// The flag reflects only name, type and comment changes; word changes made in MergeWords
        /// do not affect Resolved.
        /// </summary>
        private void MergeWordList(WordList import, WordList master, MergeResult result, string newName = null)
        {
            MergeResultDetail mergeWordListDetail = new MergeResultDetail(master, master.Name);
            bool merged = MergeWordList(import, master, mergeWordListDetail, result, IsOverride, newName);
            mergeWordListDetail.Resolved = merged ? ResolvedType.AutoMergedWithConflicts : ResolvedType.Skipped;
            result.AddDetail(mergeWordListDetail);
        }

        /// <summary>
        /// Revives a cached word list under override. Its words are merged inside MergeWordList
        /// with override forced on, then once more here with IsOverride.
        /// </summary>
        private void MergeWithDeletedAddWordList(WordList import, WordList master, MergeResult result)
        {
            // The unique name is computed before the cached list is put back into
            // MasterProject.WordLists.
            string newName = CheckDuplicateName(import, () => { return MasterProject.WordLists; });

            MasterProject.AddWordList(master);
            MergeResultDetail mergeWordListDetail = new MergeResultDetail(master, master.Name);
            if (newName.Equals(master.Name))
            {
                MergeWordList(import, master, mergeWordListDetail, result, true);
            }
            else
            {
                MergeWordList(import, master, mergeWordListDetail, result, true, newName);
            }
            mergeWordListDetail.Resolved = ResolvedType.Added;
            mergeWordListDetail.FlushConflicts();
            result.AddDetail(mergeWordListDetail);

            MergeWords(master, import, IsOverride);
        }

        /// <summary>
        /// Unlike users, word lists record a Name conflict even for a supplied newName. Comments
        /// and list types are copied here directly.
        /// </summary>
        private bool MergeWordList(WordList import, WordList master, MergeResultDetail detail, MergeResult result, bool useOverride, string newName = null)
        {
            bool wordListMerged = false;
            if (useOverride)
            {
                if (!string.IsNullOrEmpty(newName))
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Name, master, import,
                        Resolve));
                    master.Name = newName;
                    wordListMerged = true;
                }
                else if (master.Name != import.Name)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Name, master, import,
                        Resolve));
                    master.Name = import.Name;
                    wordListMerged = true;
                }

                if (master.ListType != import.ListType)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.ListType,
                        master, import, Resolve));
                    master.ListType = import.ListType;
                    wordListMerged = true;
                }

                if (master.Comment != import.Comment)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Comment, master, import, Resolve));
                    master.Comment = import.Comment;
                    wordListMerged = true;
                }
            }
            else if (!string.IsNullOrEmpty(newName))
            {
                // Without override only a supplied name is applied. Type and comment stay as they
                // are in the master.
                detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Name,
                    master, import, Resolve));
                master.Name = newName;
                wordListMerged = true;
            }

            // Words are merged in every case, but their outcome does not change the returned flag.
            MergeWords(master, import, useOverride);

            return wordListMerged;
        }

        /// <summary>
        /// Master words missing from the import are kept; nothing is removed.
        /// </summary>
        private void MergeWords(WordList master, WordList import, bool useOverride)
        {
            foreach (Word word in import.Contents)
            {
                Word masterWord = master.Contents.FirstOrDefault(w => w.Id == word.Id);
                if (masterWord == null)
                {
                    masterWord = master.Contents.FirstOrDefault(w => w.Text == word.Text);

                    if (masterWord == null)
                    {
                        // The new word is added to master.Contents at once. A later import word
                        // with the same text then matches it by Text and is merged into it instead
                        // of being added twice.
                        Word newWord = Word.Recreate(word.Id, word.Text, word.IsEnabled, word.IsRegularExpression, word.Comment);
                        master.Contents.Add(newWord);
                    }
                    else
                    {
                        MergeWord(masterWord, word, useOverride);
                    }
                }
                else
                {
                    MergeWord(masterWord, word, useOverride);
                }
            }
        }

        /// <summary>
        /// Only with override are Text, IsRegularExpression and IsEnabled copied. Comment and Id
        /// are never changed, so a word matched by text keeps the master Id.
        /// </summary>
        private void MergeWord(Word master, Word import, bool useOverride)
        {
            if (useOverride)
            {
                if (master.Text != import.Text)
                {
                    master.Text = import.Text;
                }

                if (master.IsRegularExpression != import.IsRegularExpression)
                {
                    master.IsRegularExpression = import.IsRegularExpression;
                }

                if (master.IsEnabled != import.IsEnabled)
                {
                    master.IsEnabled = import.IsEnabled;
                }
            }
        }

        #endregion WordLists

        #endregion Private Methods
    }
}
