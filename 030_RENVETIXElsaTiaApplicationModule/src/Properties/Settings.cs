using System.Configuration;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.Properties;

/// <summary>
/// The Twitter import's user settings: the sign-in tokens, the query, and which codes, groups and
/// links an import makes.
/// </summary>
internal sealed class Settings : ApplicationSettingsBase {
    private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

    public static Settings Default => defaultInstance;

    /// <summary>
    /// Saves the settings; a failure to write them is ignored.
    /// </summary>
    public void SilentSave() {
        try {
            Save();
        }
        catch (ConfigurationErrorsException) {
        }
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string AccessToken {
        get => ((string)(this["AccessToken"]));
        set => this["AccessToken"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string AccessTokenSecret {
        get => ((string)(this["AccessTokenSecret"]));
        set => this["AccessTokenSecret"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string AppOnlyBearerToken {
        get => ((string)(this["AppOnlyBearerToken"]));
        set => this["AppOnlyBearerToken"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("Pinless")]
    public global::RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.AuthenticationMode AuthenticationMode {
        get => ((global::RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.AuthenticationMode)(this["AuthenticationMode"]));
        set => this["AuthenticationMode"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool CodeTruncated {
        get => ((bool)(this["CodeTruncated"]));
        set => this["CodeTruncated"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CodesFromAuthors {
        get => ((bool)(this["CodesFromAuthors"]));
        set => this["CodesFromAuthors"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CodesFromHashtags {
        get => ((bool)(this["CodesFromHashtags"]));
        set => this["CodesFromHashtags"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CodesFromLang {
        get => ((bool)(this["CodesFromLang"]));
        set => this["CodesFromLang"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CodesFromMentions {
        get => ((bool)(this["CodesFromMentions"]));
        set => this["CodesFromMentions"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool CodesFromQueriedHashtagsOnly {
        get => ((bool)(this["CodesFromQueriedHashtagsOnly"]));
        set => this["CodesFromQueriedHashtagsOnly"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CreateTweetsCode {
        get => ((bool)(this["CreateTweetsCode"]));
        set => this["CreateTweetsCode"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool EnabledCreateAuthorLocationLinks {
        get => ((bool)(this["EnabledCreateAuthorLocationLinks"]));
        set => this["EnabledCreateAuthorLocationLinks"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool EnabledCreateAuthorMentionsLinks {
        get => ((bool)(this["EnabledCreateAuthorMentionsLinks"]));
        set => this["EnabledCreateAuthorMentionsLinks"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool EnabledCreateCodesFromUserLocations {
        get => ((bool)(this["EnabledCreateCodesFromUserLocations"]));
        set => this["EnabledCreateCodesFromUserLocations"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool ImportImages {
        get => ((bool)(this["ImportImages"]));
        set => this["ImportImages"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool ImportOriginalTweets {
        get => ((bool)(this["ImportOriginalTweets"]));
        set => this["ImportOriginalTweets"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool ImportRetweets {
        get => ((bool)(this["ImportRetweets"]));
        set => this["ImportRetweets"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("100")]
    public int MaxTweets {
        get => ((int)(this["MaxTweets"]));
        set => this["MaxTweets"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("Recent")]
    public global::Tweetinvi.Models.SearchResultType MiningType {
        get => ((global::Tweetinvi.Models.SearchResultType)(this["MiningType"]));
        set => this["MiningType"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string Query {
        get => ((string)(this["Query"]));
        set => this["Query"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshAuthors {
        get => ((bool)(this["RefreshAuthors"]));
        set => this["RefreshAuthors"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshHashtags {
        get => ((bool)(this["RefreshHashtags"]));
        set => this["RefreshHashtags"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshImportedTags {
        get => ((bool)(this["RefreshImportedTags"]));
        set => this["RefreshImportedTags"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshLanguages {
        get => ((bool)(this["RefreshLanguages"]));
        set => this["RefreshLanguages"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshLocations {
        get => ((bool)(this["RefreshLocations"]));
        set => this["RefreshLocations"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshMentions {
        get => ((bool)(this["RefreshMentions"]));
        set => this["RefreshMentions"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool RefreshTwitterSystemCodes {
        get => ((bool)(this["RefreshTwitterSystemCodes"]));
        set => this["RefreshTwitterSystemCodes"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupAuthors {
        get => ((string)(this["TagGroupAuthors"]));
        set => this["TagGroupAuthors"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupHashtags {
        get => ((string)(this["TagGroupHashtags"]));
        set => this["TagGroupHashtags"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupImportedTags {
        get => ((string)(this["TagGroupImportedTags"]));
        set => this["TagGroupImportedTags"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupLanguages {
        get => ((string)(this["TagGroupLanguages"]));
        set => this["TagGroupLanguages"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupLocations {
        get => ((string)(this["TagGroupLocations"]));
        set => this["TagGroupLocations"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupMentions {
        get => ((string)(this["TagGroupMentions"]));
        set => this["TagGroupMentions"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string TagGroupTwitterSystemCodes {
        get => ((string)(this["TagGroupTwitterSystemCodes"]));
        set => this["TagGroupTwitterSystemCodes"] = value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool UseAppOnlyAuthentication {
        get => ((bool)(this["UseAppOnlyAuthentication"]));
        set => this["UseAppOnlyAuthentication"] = value;
    }
}
