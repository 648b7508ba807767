/*
 * Exposes localized help strings as static read-only properties, one for each resource key, each
 * fetched on demand through the class's ResourceManager with the culture held in resourceCulture.
 * No property caches its value or keeps state of its own. Every read repeats the lookup, so a
 * change to resourceCulture between reads changes what later reads return. The key literal inside
 * each getter matches its property name character for character. Each key ends in __Title, __Text
 * or __DisableReason, which marks the role of that string within one command's entry. A caller
 * reading a property gets its name checked at compile time, but the literal key inside is checked
 * only when the lookup runs.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_ts {
        
        /// <summary>
        /// This is the only entry in this file outside the NetworkViewEditor group. Only its
        /// __Title key is read here, so it has no matching __Text or __DisableReason property
        /// beside it.
        /// </summary>
        public static string Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Title {
            get {
                // Each read calls GetString again instead of storing the result. With a standard
                // ResourceManager, a key that resourceCulture lacks falls back through the parent
                // cultures to the neutral resources. Null comes back only if none of those
                // cultures has the key.
                return ResourceManager.GetString("Help__ScreenTip_AppModule_MultiMedia_Viewer_TimelineOrientation__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key splits at its double underscores into three parts. For this property they are
        /// Help, then ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes,
        /// then Text, the role of the string.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__Text {
            get {
                // The literal must match the stored resource name exactly, spelling included.
                // Renaming the property leaves this literal, and therefore the lookup, unchanged,
                // so a rename of the resource entry must be made here by hand.
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with the __Text property above. Both share the command segment and differ only in
        /// the role suffix after the last double underscore.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the first three-part group in this file: DisableReason, Text and Title for a
        /// single command, listed in that order.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__DisableReason {
            get {
                // Like every getter here, this can return null when the key is absent from every
                // culture searched. Code that formats or displays the result must allow for that.
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Text entry for CreateLink. It is looked up independently of the DisableReason key,
        /// so one can be present in a culture while the other falls back.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Completes the CreateLink trio. Together with the two properties above, it is the full
        /// set of keys read for this command.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateSpinOff has only Text and Title keys in this file, and no DisableReason property
        /// exists for it here.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture is passed explicitly as resourceCulture rather than taken from the thread.
        /// When that field is null, a standard ResourceManager uses the current UI culture instead.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cut comes before CutLink here. A command's own keys are grouped ahead of those of a
        /// longer name that begins with it, and the same holds for Flip, Link and Save.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Text {
            get {
                // Key matching is case-sensitive unless IgnoreCase is set on the ResourceManager.
                // A resource entry that differs only in letter case is therefore not found by
                // default.
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CutLink reads its own key pair, separate from Cut. Editing the text of one leaves the
        /// other unchanged, since each getter names a distinct key.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The command segment here has two parts, the template name DeleteEntityTemplate and the
        /// action DeleteEntities. Both are in the key, so both must appear in the resource entry.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__DisableReason {
            get {
                // This is the second DisableReason key in this file, after CreateLink. Seven
                // commands here carry one: CreateLink, DeleteEntities, EditEntityComment, Flip,
                // FlipLink, Link and Save.
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Closes the DeleteEntities trio. As with the other trios, Title sorts after Text and
        /// DisableReason.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DuplicateTags is a plain Text and Title pair with a single-part command segment.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditEntityComment is the third command here with a DisableReason key.
        /// EditNetworkComment, listed next, has none.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the descriptive text for EditEntityComment. A missing translation yields the
        /// neutral-culture string, not the Title, because each role has its own key.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditNetworkComment has only Text and Title, so anything reading a disable reason for it
        /// has no property here to use.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The command segment EntityChangeColor_Color adds a sub-part after the command name, and
        /// the resource entry must carry that sub-part too.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The export commands keep separate keys for Bitmap and for XPS, so each format has its
        /// own Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The XPS entry mirrors the Bitmap one above, differing only in the format named in the
        /// command segment.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// FitToWindow is another plain Text and Title pair with no extra segments in its key.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Flip and FlipLink each have a full DisableReason, Text and Title trio, so six lookups
        /// cover the two commands.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Flip__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Flip__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Text entry of the Flip trio.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The fifth DisableReason key, belonging to FlipLink. It stays apart from Flip's
        /// DisableReason even though the command names share a prefix.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// HyperlinkRelation and LinkRelation are separate keys. Strings for one do not serve the
        /// other.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCooccurringCodesTemplate ends its command segment at the template name, with no
        /// action part. ImportNeighborsTemplate, which follows, adds one.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportNeighbors group nests. The general ImportNeighbors pair comes first, then one
        /// pair each for ImportCodes, ImportGroups, ImportMemos and ImportQuotations, ten
        /// properties in all.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adds ImportCodes after ImportNeighborsTemplate_ImportNeighbors, making a three-part
        /// command segment before the role suffix.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportCodes__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportCodes__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the text for the ImportGroups variant. Its key differs from the ImportCodes one
        /// only in the last command part.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportGroups__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportGroups__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportGroups__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportGroups__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportMemos variant follows the same three-part command segment layout.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportMemos__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportMemos__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportMemos__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportMemos__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportQuotations variant is the last of the four nested import pairs.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportQuotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportQuotations__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportQuotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportQuotations__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// InvertSelection is a plain Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Link has the sixth DisableReason key. LinkRelation, listed next, has only Text and
        /// Title.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Link__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Link__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Link__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Link__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Link__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Link__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text for LinkRelation is distinct from the Link trio above because the command
        /// segment differs.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template name MoveToBackTemplate and the action SendSelectedNodesToBackground differ
        /// here, and the key needs both as written.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBackground__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBackground__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBackground__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBackground__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the move-to-back key, this command segment repeats MoveToFront as both template
        /// and action parts.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewCode is a plain Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// NodeStyle is a plain Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenNetworkView is a plain Text and Title pair, looked up like every other entry in this
        /// file.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Overview is used here only as a command segment in a resource key. It has no effect on
        /// how the lookup works.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// PrintNetworkView is a plain Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The command segment RelationLablePolicy is spelled the same in the property and the key.
        /// Changing one spelling without the other breaks the match between the name callers use
        /// and the entry found.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template RemoveNodeTemplate comes with the action RemoveNodes, and both parts form
        /// the command segment.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// RenameEntityTemplate_RenameSelectedEntities is a two-part command segment like the other
        /// template entries.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntities__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntities__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntities__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntities__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reroute is a plain Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Save holds the seventh and last DisableReason key in this file, followed by its Text and
        /// Title.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Save__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Save__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Save__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Save__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Save__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Save__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveAs has its own Text and Title keys, separate from Save, and no DisableReason here.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SelectAll is a plain Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SelectLayout keys run to the end of the file as thirteen Text and Title pairs. They
        /// cover Circular with SingleCycle, Hierarchical with four directions, Layout, Organic,
        /// Orthogonal with Tree, Radial and Random.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SingleCycle nests under Circular, so its key is the Circular key with _SingleCycle
        /// inserted before the double underscore.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The general Hierarchical pair comes before its direction variants.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The direction variants follow in the order Bottom, Left, Right, Top, each as its own
        /// Text and Title pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Left variant. Its key differs from the Bottom one only in the direction part.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Right variant of the hierarchical layout keys.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Top variant. Example: its Title key splits into Help,
        /// ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top and Title.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Layout pair sits between the Hierarchical and Organic entries, in the same order as
        /// the other SelectLayout keys.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Organic is a single-level SelectLayout pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The general Orthogonal pair comes before its Tree variant.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tree nests under Orthogonal in the same way SingleCycle nests under Circular.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Radial is a single-level SelectLayout pair.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Random is the last command in this file.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// If no resources exist even for the neutral culture, a standard ResourceManager throws
        /// MissingManifestResourceException from this call instead of returning null.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Title", resourceCulture);
            }
        }
    }
}
