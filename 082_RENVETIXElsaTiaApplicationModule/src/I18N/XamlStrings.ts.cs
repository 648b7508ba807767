/*
 * Exposes localized interface text for the text query history, user manager, word cloud, hit list
 * and code import screens as read-only static properties. Each property asks the class's
 * ResourceManager for one named string in resourceCulture. No property caches its result, so every
 * read does a fresh lookup and reflects whatever culture resourceCulture holds at that moment. The
 * properties share only those two members and can be read in any order. A key that is absent from
 * the resources found comes back as null rather than raising an error.
 */
using System.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
	internal partial class XamlStrings_ts { 
		/// <summary>
		/// Every getter here follows one pattern: the literal passed to GetString is the resource
		/// key, and it must match the entry's name character for character. ResourceManager
		/// compares keys case-sensitively unless its IgnoreCase flag is set. Renaming the property
		/// leaves the lookup intact, but editing only the literal makes the getter return null.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title{
			// The getter has no backing field and runs on each access, so a culture change between
			// two reads gives two different strings for the same property.
			get{
				// When resourceCulture is null, GetString uses the current thread's
				// CurrentUICulture. For a culture such as de-AT it tries de-AT, then de, then the
				// neutral resources, and returns the first match. A key that exists only in the
				// neutral set therefore still resolves in every language.
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title", resourceCulture);
			}
		}

		/// <summary>
		/// Screen-tip keys in this block come in Text and Title pairs. The two are separate
		/// entries, so a translated resource set that lacks one of them falls back to the parent or
		/// neutral text for that half only.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text", resourceCulture);
			}
		}

		/// <summary>
		/// GetString throws InvalidOperationException when the value stored under the key is not a
		/// string, so this entry must be a plain string resource and not an image or another
		/// object.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title", resourceCulture);
			}
		}

		/// <summary>
		/// The word cloud sort keys form a fixed grid with three kinds: alphabetic, character count
		/// and word count. Each kind has group-level DisableReason, Text and Title keys, plus the
		/// same three for Ascending and the same three for Descending. That makes nine keys per
		/// kind and twenty-seven in all.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason", resourceCulture);
			}
		}

		/// <summary>
		/// The Text and Title for the same button are fetched by separate calls, and each call
		/// walks the culture fallback chain on its own. In a partly translated set, one can resolve
		/// in the specific culture while the other comes from the neutral resources.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title", resourceCulture);
			}
		}

		/// <summary>
		/// The Descending keys mirror the Ascending ones with only the direction word changed. A
		/// bulk rename between the two must keep every other segment of the key identical.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title", resourceCulture);
			}
		}

		/// <summary>
		/// The group-level keys have no direction segment and are looked up independently of the
		/// Ascending and Descending keys. No getter here combines them or falls back from one to
		/// another.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title", resourceCulture);
			}
		}

		/// <summary>
		/// These getters cache nothing themselves, but ResourceManager keeps the resource sets it
		/// has already loaded. Repeated reads of the same property therefore cost a key lookup, not
		/// a reload of the resources.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title", resourceCulture);
			}
		}

		/// <summary>
		/// Each DisableReason key is an ordinary string entry like the Text and Title keys. Whether
		/// and when it is shown is decided by the caller, not by this getter.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title", resourceCulture);
			}
		}

		/// <summary>
		/// A missing key gives null here, not an empty string. A caller that concatenates or
		/// measures this text sees the difference, for example null.Length throws while "".Length
		/// is 0.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title", resourceCulture);
			}
		}

		/// <summary>
		/// RecalculateWords, Save, SpiralLayout and TypewriterLayout have only Text and Title keys
		/// and no DisableReason entries, so there is no disabled-state text to fetch for them.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title", resourceCulture);
			}
		}

		/// <summary>
		/// The Save pair is looked up the same way as the layout pairs below it. Its Text and Title
		/// are independent entries, and translators can change one without the other.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title", resourceCulture);
			}
		}

		/// <summary>
		/// SpiralLayout and TypewriterLayout are parallel keys with the same suffixes. A new layout
		/// option would need its own Text and Title entries in each resource set that should carry
		/// translated text.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title", resourceCulture);
			}
		}

		/// <summary>
		/// The three sort kinds share the same suffixes, so a key's meaning depends on its full
		/// path. For example, WordCountSort_Ascending_Title and CharacterCountSort_Ascending_Title
		/// are distinct entries that may hold different text.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title", resourceCulture);
			}
		}

		/// <summary>
		/// The word count group ends the word cloud block. Every one of its nine keys follows the
		/// exact ordering used by the alphabetic and character count groups above: direction first,
		/// then DisableReason, Text or Title.
		/// </summary>
		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title", resourceCulture);
			}
		}

		/// <summary>
		/// This pair uses the prefix AppModules, while the keys above use AppModule. The getter
		/// passes the literal exactly as written, so the resource entries must be spelled the same
		/// way or the lookup returns null.
		/// </summary>
		internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text", resourceCulture);
			}
		}

		internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title{
			get{
				return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title", resourceCulture);
			}
		}

		/// <summary>
		/// From here on the keys follow a different scheme, made of element names joined by single
		/// or double underscores. The underscores are ordinary characters of the key, so a
		/// double-underscore form and a single-underscore form of a similar path are different
		/// entries.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl", resourceCulture);
			}
		}

		/// <summary>
		/// NewSearch and RefineSearch are two unrelated lookups. Nothing in these getters ties them
		/// together, and any exclusive choice between the two radio buttons is kept outside this
		/// class's code.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton", resourceCulture);
			}
		}

		/// <summary>
		/// The Search keys each name one item kind and end in either CheckBox or
		/// CheckBox__StackPanel__TextBlock. That ending is part of the key, so moving the caption
		/// between the check box and an inner text block means renaming the key in every resource
		/// set.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		/// <summary>
		/// SearchName, SearchComment and SearchContent end at CheckBox with no StackPanel segment,
		/// unlike most of their neighbours. Their keys are one segment group shorter and must be
		/// matched as such.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		/// <summary>
		/// The SearchText keys live under a Grid segment and are told apart by their last segment:
		/// AuthorSelection, CheckBox, CheckBox2, Label and Label2.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox", resourceCulture);
			}
		}

		/// <summary>
		/// The trailing 2 is part of the key. CheckBox and CheckBox2 are independent entries, and
		/// no getter derives one from the other or falls back between them.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2", resourceCulture);
			}
		}

		/// <summary>
		/// ViewAll and ViewNone each return only a caption. These getters hold no selection state,
		/// and reading them changes nothing.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button", resourceCulture);
			}
		}

		/// <summary>
		/// Most Search item kinds have a View counterpart, but Content and Text have none.
		/// FirtsHitOnly, All and None appear only on the View side, so the two lists cannot be
		/// generated from one another.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		/// <summary>
		/// The key is spelled ViewFirtsHitOnly in both the property name and the literal. The
		/// resource entry must carry the identical spelling for the lookup to succeed.
		/// </summary>
		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock{
			get{
				return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock", resourceCulture);
			}
		}

		/// <summary>
		/// There are seven column keys: the first has no number and the rest are suffixed 2 to 7.
		/// GetString matches the full literal, so each suffix selects its own entry and a gap in
		/// the numbering would simply be a key that does not exist.
		/// </summary>
		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7", resourceCulture);
			}
		}

		/// <summary>
		/// RibbonTab and RibbonTab2 are the two tab keys. RibbonGroup through RibbonGroup7 all sit
		/// under the first tab's path, and no group key here carries the RibbonTab2 segment.
		/// </summary>
		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
			}
		}

		/// <summary>
		/// The unnumbered RibbonGroup is the first of seven group keys. A new group would take the
		/// next free suffix, and that exact key would have to be added to each resource set.
		/// </summary>
		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2", resourceCulture);
			}
		}

		/// <summary>
		/// The status bar keys are StatusBarItem, its StackPanel child and StatusBarItem2. If any
		/// of these texts is a format pattern, filling in values happens at the caller, because the
		/// getter returns the raw resource text unchanged.
		/// </summary>
		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
			}
		}

		internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2{
			get{
				return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
			}
		}

		/// <summary>
		/// The import dialog keys mix double-underscore names, used for Description and
		/// ImportButton, with single-underscore names, used for the nested grid's check boxes and
		/// text blocks. Each form must be kept exactly as written.
		/// </summary>
		internal static string ImportCodesDialog__EmbeddedDialog__Grid__Description{
			get{
				return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__Description", resourceCulture);
			}
		}

		internal static string ImportCodesDialog__EmbeddedDialog__Grid__ImportButton{
			get{
				return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__ImportButton", resourceCulture);
			}
		}

		internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox{
			get{
				return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox", resourceCulture);
			}
		}

		/// <summary>
		/// TextBlock2 here and TextBlock3 below carry their numbers inside the key text. Dropping
		/// or changing a number points the getter at a different entry.
		/// </summary>
		internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2{
			get{
				return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2", resourceCulture);
			}
		}

		internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2{
			get{
				return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2", resourceCulture);
			}
		}

		/// <summary>
		/// Like every getter above, this one returns null rather than throwing when the key is
		/// absent from the resources it searches. A caller that needs non-null text has to supply
		/// its own fallback.
		/// </summary>
		internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3{
			get{
				return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3", resourceCulture);
			}
		}}
}
