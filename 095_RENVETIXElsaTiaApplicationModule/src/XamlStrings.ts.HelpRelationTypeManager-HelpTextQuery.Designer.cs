namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class XamlStrings_ts {

        /// <summary>
        /// Looks up a localized string similar to Sets code info text in the object manager allowing to display it as an object tool tip in various sections in the context of data views..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Code Code.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CodeCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Opens Code Relationship dialog allowing editing of existing code relations..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Create Relation.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_CreateRelation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot delete a relation having assigned code relations. Please remove all assigned relationships between codes first (or redirect them to other relations in the Code Relationship dialog)..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Deletes selected relations. Existing relationships of codes are affected..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Delete Relation.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DeleteRelation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Creates a duplicate copy of the selected relation.
        ///At run time, you can possibly adjust relation attributes by editing the relation after its creation, using &quot;Edit&quot; &gt; &quot;Edit Item&quot; command, or By double-clicking the relation..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Duplicate Relation.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_DuplicateRelation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Links to Hyper Link program module..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to HyperLink.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_HyperLink_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows to set the direction of layout in network view for tree layouts. Nodes are positioned using top-to-bottom or left-to-right layout..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Set Layout Direction.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLayoutDirection_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Takes effect after network view has been refreshed.Network View Refreshed.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Set Line Color.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineColor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows to specify the line style of a relation when displayed in a network view. This formatting can be overriden at the level of the individual relationship instances..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Set Line Style.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineStyle_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows to specify the line type of a relation when displayed in a network view. This formatting can be overriden at the level of the individual relationship instances..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Set Line Type.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineType_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows to specify the line width of a relation when displayed in a network view..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Set Line Width.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_RelationTypeManager_SetLineWidth_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot print because no print template exists. Use the command &quot;Create Print Template&quot; in the &quot;Save Template&quot; dropdown to create a regular print template..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Sends report layout to printer..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_PrintTemplate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to There are no content report modules enabled to save template layouts..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Saves report template..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Reports_SaveTemplate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Quotations, memos, network or documents can contain multiple comments. They all appear in the list of comments..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ShowComments_Comments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowComments_Comments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Comments.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ShowComments_Comments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowComments_Comments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Opens &quot;Group Members&quot; list including the context menu for managing assignments of members..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowGroupList_Groups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Opens window with the preview of the selected object..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Preview.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Displays the codes of selected relationship in a tree..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Code Tree.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Adds a new code to the Manger..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Create Free Code.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot apply code freezing to smart codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Freezes selected codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Freeze Codes.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot delete smart codes on the Codes and Categories Manager. Smart codes are deprecated and are to be replaced with code filters and link filters..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Deletes selected codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Delete Codes.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Makes a copy of the selected object..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Duplicate.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows to import code from a list of text files or a tab delimited text file. In a text file with code list information, the names of codes are capitalized for consistency..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Import Code Book.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Switches to workflow for converting code groups into code hierarchies..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Convert Tables to Category Systems.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot transform a code group into a hierarchy when an item is being edited..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Merges multiple codes into a single code..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Merge Codes.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Allows multiple selected codings with the same coding timestamp on various sections of a code to be merged. &lt;br /&gt;&lt;br /&gt; &lt;b&gt; &lt;span class=&quot;underline-thick&quot;&gt;Entity Manager&lt;/span&gt; &lt;/b&gt; &lt;br /&gt;&lt;br /&gt; &lt;b&gt;Merge Codings&lt;/b&gt; &lt;img  src=&quot;pack://application:,,,/RENVETIX.ElsaTia.ApplicationModules.Common.Generic.I18N;component/I18N/Images/Help_ScreenTips/CreateRelation.png&quot;&gt;. &lt;br/&gt;&lt;br/&gt;&lt;b&gt;Merge Codings Dialog.&lt;/b&gt; Code names are listed separated using the and logical operator. Codes names with enclosing square brackets are mandatory codes. Codes names with enclosing round brackets are excluded codes. &lt;br /&gt;&lt;br /&gt;In the merge codings in dialog in the &lt;span class=&quot;bold&quot;&gt;Merge&lt;/span&gt; section check the codes to be included in the merge. &lt;img  src=&quot;pack://application:,,,/RENVETIX.ElsaTia.ApplicationModules.Common.Generic.I18N;component/I18N/Images/Help_ScreenTips/MergeCodings_MergeDialog_Merge.png&quot;&gt; &lt;br /&gt;&lt;br /&gt; By default, the primary and are secondary quotations for the merging codings must completely overlap (in the same location, not partially). Overriding the default setting checking the &lt;span class=&quot;bold&quot;&gt;Merge Partially Overlapping Codings&lt;/span&gt; condition. &lt;br /&gt;&lt;br /&gt; In the &lt;span class=&quot;bold&quot;&gt;Assign To&lt;/span&gt; section check a code to which codes in the merge section will be assigned. &lt;br /&gt;&lt;br /&gt; &lt;img  src=&quot;pack://application:,,,/RENVETIX.ElsaTia.ApplicationModules.Common.Generic.I18N;component/I18N/Images/Help_ScreenTips/MergeCodings_MergeDialog_AssignTo.png&quot;&gt; &lt;br /&gt;&lt;br /&gt; &lt;b&gt;Additional Information:&lt;/b&gt; Refer to.    .. Refer to .
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Merge Codings.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Creates an network view for selected codes and its quotations. If there is no selection the network is created for all codes and their quotations..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Network View.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot change code line colors collectively on the Code Manager. Code line colors can also be modified in a code&apos;s context menu, in the code box, in the active document&apos;s code section or in &quot;Smart&quot; colour, for single codes only..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Sets code line colour applied permanently or temporarily by means of &quot;Smart&quot; colour..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Set Line Color.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Converts shared codings to independent ones..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Split Codes.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot run Word Cloud on smart and frozen codes on the Codes and Categories Manager. Select &quot;Real Codes&quot; filtering option, or &quot;All&quot;, respectively. Alternatively, select codes in visual manager to be included in Word Cloud. Hold SHIFT key to select multiple codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Displays a word cloud based on selected codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Word Cloud.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to You cannot run Word List on smart and frozen codes on the Codes and Categories Manager. Select &quot;Real Codes&quot; filtering option, or &quot;All&quot;, respectively. Alternatively, select codes in visual manager to be included in Word Cloud. Hold SHIFT key to select multiple codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Sorts quotation words alphabetically..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Word List.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clears global code filter for the activated context..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clear Global Code Filter.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Sets global code filter for the activated context..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up the localized title of the set global code filter screen tip.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Put the name of the code directly into the text box and press Ctrl+Enter. This shortcut is valid also for other commands with the text box used in the History List of the Search Text ribbon..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Code.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Put the code name directly into the text box and press Ctrl+Enter. This shortcut is valid also for other commands with the text box used in the History List of the Search Text ribbon..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Search Code Links.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter searched text directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Comment.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter searched text directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Content.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type the queried string directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Document Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type the queried string directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Documents.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type the text directly into the text box and press Ctrl+Enter. This shortcut is valid also for other commands with the text box used in the History List of the Search Text ribbon..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Search Hyper Links.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter the name of the group directly into the text box and press Ctrl+Enter. This shortcut is valid also for other commands with the text box used in the History List of the Search Text ribbon..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Memo Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter the searched string directly into the text box and press Ctrl+Enter. This shortcut is valid also for other commands with the text box used in the History List of the Search Text ribbon..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Memos.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter searched text directly in the textbox and press Ctrl+Enter..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Search Name.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter searched text directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Network View Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Enter searched text directly in the textbox and press Ctrl+Enter..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Network Views.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type searched text directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Quotations.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type the queried string directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Tag Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Type the queried string directly in the textbox and press Ctrl+Enter. This shortcut is applicable to commands with the text box on the Search Text ribbon History list..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Tags.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Clears the search text history logs for the selected object type..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View All.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retrieves previously searched codes..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View Code Links.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retrieves comments containing searched text queries..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View Comment.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to  Retrieves quotations and memos containing searched text queries..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View content.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retrieves document group names previously queried..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View Document Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retrieves documents previously queried..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View Documents.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to If enabled, skips subsequent instances of the same text string in the displayed text. Useful when searched text occurs multiple times in the content. Enable option from the Search Text ribbon Options section..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to First Hit Only.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retrieves hyperlink strings previously searched..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View HyperLinks.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Retrieves memo group names previously queried..
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to View Memo Groups.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title", resourceCulture);
            }
        }
    }
}
