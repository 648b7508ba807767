/*
 * Builds one sample Services reply picked by the first command-line argument, serializes it to
 * protobuf binary and prints it as one Base64 line on standard output. Main starts from an empty
 * Services and lets a single switch case assign exactly one of its oneof reply properties, whose
 * setter also records which case is set. After the switch the message is turned into bytes, then
 * text. Only args[0] is read, and a missing or unknown flag throws before anything is printed. The
 * get-time case embeds the current local time, so its output differs between runs.
 */
using System;
using System.IO;
using Google.Protobuf;
using Cydavio.Api.Schema.Actions.Replies;

/// <summary>
/// Holds only Main; there is no shared state between calls.
/// </summary>
public static class Program
{
    /// <summary>
    /// Succeeds only when args[0] matches one of the case labels below; any extra arguments are
    /// ignored.
    /// </summary>
    public static void Main(string[] args)
    {
        // A fresh Services has ServiceCase None and would serialize to zero bytes, so each
        // non-throwing path below must assign one reply property before serialization.
        var replyObject = new Services();

        // Check if there are enough arguments
        if (args.Length == 0)
        {
            // This guard must come before the switch, because reading args[0] on an empty array
            // would otherwise fail with an IndexOutOfRangeException instead of this clearer
            // message.
            throw new ArgumentException("No arguments provided.");
        }

        // A string switch compares with ordinal, case-sensitive equality, so callers must pass
        // each flag exactly as written, including spellings such as "scaler".
        switch (args[0])
        {
            // Monitor1
            case "--input-monitor1-health-check":
                // Setting MonitorReply stores the object and sets the outer case to MonitorReply,
                // and HealthCheck does the same for the inner reply case. When written, the outer
                // field is tagged 10: (field 1 << 3) | wire type 2 = 10.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    HealthCheck = new Services.Types.MonitorReply.Types.HealthCheck
                    {
                        ExpectedResponse = "Example expected healthcheck response"

                    }
                };
                break;
            // The flag name is matched literally, so renaming a flag breaks any caller that still
            // sends the old one.
            case "--input-monitor1-simple-echo":
                // Options is a repeated field, which cannot be assigned, only added to, so the
                // collection initializer appends both strings in the order listed.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    SimpleEcho = new Services.Types.MonitorReply.Types.SimpleEcho
                    {
                        Sentence = "Hoi this is a prompt to the ActionDispatcher/ActionManager for simple echo, stay calm",
                        Question = new Services.Types.MonitorReply.Types.SimpleEcho.Types.Question
                        {
                            Input = "Please confirm",
                            Confirmresult = new Services.Types.MonitorReply.Types.SimpleEcho.Types.Question.Types.ConfirmResult
                            {
                                Title = "The confirm box",
                                Message = "Are you sure you want to do it?"
                            },
                            Optionsresult = new Services.Types.MonitorReply.Types.SimpleEcho.Types.Question.Types.OptionsResult
                            {
                                Title = "Reminder~~",
                                Options =
                                {
                                    "Click confirm button to do it",
                                    "Click cancel button to undo it"
                                }
                            }
                        }
                    }
                };
                break;
            case "--input-monitor1-circle-echo":
                // Percentage is a float, so 0.465f is stored as the nearest single-precision
                // value, not exactly 0.465.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    CircleEcho = new Services.Types.MonitorReply.Types.CircleEcho
                    {
                        HeartBreak = "I can give you all of hearts",
                        Message = "paf pa4g8fd sg f4fgs gg6 5fg sdfg sfg sfg ",
                        Percentage = 0.465f
                    }
                };
                break;
            case "--input-monitor1-progress":
                // Total is an integer and Success a bool; the two URLs are plain strings, and
                // nothing here checks that they resolve.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    Progress = new Services.Types.MonitorReply.Types.Progress
                    {
                        Total = 100,
                        Success = true,
                        Task = "Example task",
                        ClientFileUrl = "https://example.com/client.txt",
                        ServerFileUrl = "https://example.com/server.txt"
                    }
                };
                break;
            case "--input-monitor1-complex-echo":
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    ComplexEcho = new Services.Types.MonitorReply.Types.ComplexEcho
                    {
                        Message = "Example complex echo message"
                    }
                };
                break;
            // The flag says check-url, but the payload goes into the CheckFileUrl reply, which is
            // field 6 of MonitorReply, with tag (6 << 3) | 2 = 50.
            case "--input-monitor1-check-url":
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    CheckFileUrl = new Services.Types.MonitorReply.Types.CheckFileUrl
                    {
                        Url = "https://example.com/file.txt",
                        IsExist = true,
                        Size = 1024
                    }
                };
                break;
            // The flag keeps the "scaler" spelling; fixing it only here would reject callers that
            // send the current form.
            case "--input-monitor1-scaler-types":
                // Each scalar field gets one fixed value, so the same bytes come out on every run.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    EchoScalarTypes = new Services.Types.MonitorReply.Types.EchoScalarTypes
                    {
                        DoubleType = 123.456,
                        FloatType = 78.9f,
                        StringType = "Example scalar types string value",
                        BoolType = true
                    }
                };
                break;
            case "--input-monitor1-array-types":
                // Every repeated field here is filled independently. BoolType gets three entries
                // and the others get two, so the lists need not share a length.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    EchoArrayTypes = new Services.Types.MonitorReply.Types.EchoArrayTypes
                    {
                        DoubleType = { 123.456, 789.012 },
                        FloatType = { 78.9f, 123.4f },
                        StringType = { "Example 1", "Example 2" },
                        BoolType = { true, false, true }
                    }
                };
                break;
            case "--input-monitor1-dicts-with-string-key-types":
                // These are map fields filled with Add through the initializer, so a repeated key
                // within one map would throw instead of overwriting. The same keys may appear in
                // different maps.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    EchoDictsWithStringKeyTypes = new Services.Types.MonitorReply.Types.EchoDictsWithStringKeyTypes
                    {
                        DoubleType =
                        {
                            { "key1", 123.456},
                            { "key2", 966.432}
                        },
                        FloatType =
                        {
                            { "key1", 78.9f},
                            { "key2", 966.432f}
                        },
                        StringType =
                        {
                            { "key1", "Example 1"},
                            { "key2", "Example 2"}
                        },
                        BoolType =
                        {
                            { "key1", true},
                            { "key2", false}
                        }
                    }
                };
                break;
            case "--input-monitor1-get-access-level":
                // GetAccessLevel carries a single bool, Status, set to true.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    GetAccessLevel = new Services.Types.MonitorReply.Types.GetAccessLevel
                    {
                        Status = true
                    }
                };
                break;
            case "--input-monitor1-background-echo":
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    BackgroundEcho = new Services.Types.MonitorReply.Types.BackgroundEcho
                    {
                        Sentence = "Example background echo sentence",
                        Data = "Example background echo data"
                    }
                };
                break;
            case "--input-monitor1-get-time":
                // DateTime.Now is formatted with the current culture, so both the time and its
                // text layout depend on when and where this runs.
                replyObject.MonitorReply = new Services.Types.MonitorReply
                {
                    GetTime = new Services.Types.MonitorReply.Types.GetTime
                    {
                        Time = $"call time: {DateTime.Now}"
                    }
                };
                break;
            // Token
            case "--input-token-send-list-files":
                // TokenReply is field 2 of Services, written with tag (2 << 3) | 2 = 18. Only the
                // ListFiles entries below fill it.
                replyObject.TokenReply = new Services.Types.TokenReply
                {
                    SendListFiles = new Services.Types.TokenReply.Types.SendListFiles
                    {
                        ListFiles =
                        {
                            new Services.Types.TokenReply.Types.SendListFiles.Types.FileInfo
                            {
                                // Both FileInfo entries share the same Salt and ClientFileUrl
                                // values. Only Name, FilePath and ServerFileUrl differ.
                                Name = "file1.txt",
                                Salt = "salt1",
                                Type = "txt",
                                FilePath = "/path/to/file1.txt",
                                ClientFileUrl = "https://example.com/client1.txt",
                                ServerFileUrl = "https://example.com/server1.txt",
                            },
                            new Services.Types.TokenReply.Types.SendListFiles.Types.FileInfo
                            {
                                Name = "file2.txt",
                                Salt = "salt1",
                                Type = "txt",
                                FilePath = "/path/to/file2.txt",
                                ClientFileUrl = "https://example.com/client1.txt",
                                ServerFileUrl = "https://example.com/server2.txt",
                            }
                        }
                    }
                };
                break;
            // Token End
            // Statistics
            case "--input-statistics-get-success":
            {
                // The braces around this case only open a block scope; nothing is declared inside
                // it. The five SuccessData items keep their order, with Success values 100 to 500.
                replyObject.StatisticsReply = new Services.Types.StatisticsReply
                {
                    GetSuccess = new Services.Types.StatisticsReply.Types.GetSuccess
                    {
                        Data =
                        {
                            new Services.Types.StatisticsReply.Types.GetSuccess.Types.SuccessData { Success = 100 },
                            new Services.Types.StatisticsReply.Types.GetSuccess.Types.SuccessData { Success = 200 },
                            new Services.Types.StatisticsReply.Types.GetSuccess.Types.SuccessData { Success = 300 },
                            new Services.Types.StatisticsReply.Types.GetSuccess.Types.SuccessData { Success = 400 },
                            new Services.Types.StatisticsReply.Types.GetSuccess.Types.SuccessData { Success = 500 }
                        }
                    }
                };
                break;
            }
            // Statistics End
            // RateLimiter
            case "--input-rate-limiter-with-type":
                // The List initializer adds nothing, so WithType is set but holds an empty list.
                replyObject.RateLimiterReply = new Services.Types.RateLimiterReply
                {
                    WithType = new Services.Types.RateLimiterReply.Types.WithType
                    {
                        List =
                        {
                        }
                    }
                };
                break;
            case "--input-rate-limiter-have-requirements":
                // The long fields take L-suffixed literals, while RequestGenerateCount and
                // TaskCount take plain int literals.
                replyObject.RateLimiterReply = new Services.Types.RateLimiterReply
                {
                    HaveRequirements = new Services.Types.RateLimiterReply.Types.HaveRequirements
                    {
                        TotalStorageSpace = 1000000L,
                        DailyTotalSice = 20000L,
                        RequestGenerateCount = 2,
                        TaskCount = 1,
                        FileSize = 100L
                    }
                };
                break;
            // RateLimiter End
            // AI

            // AI End
            // Configuration
            case "--input-configuration-get-type-info":
                // Produces one ConfigurationData entry with one property, nested two repeated
                // levels deep.
                replyObject.ConfigurationReply = new Services.Types.ConfigurationReply
                {
                    GetTypeInfo = new Services.Types.ConfigurationReply.Types.GetTypeInfo
                    {
                        Data =
                        {
                            new Services.Types.ConfigurationReply.Types.GetTypeInfo.Types.ConfigurationData
                            {
                                // Namespace is only sample text here; nothing resolves it to a
                                // type.
                                Namespace = "Full.Type.Name.For.Configuration",
                                Properties =
                                {
                                    new Services.Types.ConfigurationReply.Types.GetTypeInfo.Types.ConfigurationData.Types.ConfigurationProperty
                                    {
                                        // Key, Name and Type are all plain strings.
                                        Key = "DefaultValueForConfigOption",
                                        Name = "key-name",
                                        Type = "string"
                                    }
                                }
                            }
                        }
                    }
                };
                break;
            case "--input-configuration-get-action-config-types":
                // The payload has the same layout as get-type-info but uses the ActionConfigTypes
                // reply, so receivers tell the two apart by the oneof case, not by the content.
                replyObject.ConfigurationReply = new Services.Types.ConfigurationReply
                {
                    ActionConfigTypes = new Services.Types.ConfigurationReply.Types.AllPropertiesOfTheConfigurationType
                    {
                        Data =
                        {
                            new Services.Types.ConfigurationReply.Types.AllPropertiesOfTheConfigurationType.Types.OnePropertiesOfTheConfigurationType
                            {
                                Namespace = "Full.Type.Name.For.Configuration",
                                Properties =
                                {
                                    new Services.Types.ConfigurationReply.Types.AllPropertiesOfTheConfigurationType.Types.OnePropertiesOfTheConfigurationType.Types.OneConfigurationProperty
                                    {
                                        Key = "DefaultValueForConfigOption",
                                        Name = "key-name",
                                        Type = "string"
                                    }
                                }
                            }
                        }
                    }
                };
                break;
            case "--input-configuration-get-plugin-config-types":
                // Value_ has a trailing underscore because the protobuf C# generator renames a
                // field whose name clashes with the type that contains it, here Value.
                replyObject.ConfigurationReply = new Services.Types.ConfigurationReply
                {
                    GetPluginConfigOrActionConfigType = new Services.Types.ConfigurationReply.Types.Values
                    {
                        Data =
                        {
                            new Services.Types.ConfigurationReply.Types.Values.Types.Value
                            {
                                Type = "TypeName1",
                                Value_ = "object with GetType().FullName"
                            }
                        }
                    }
                };
                break;
            case "--input-configuration-save-app-settings-response":
                // The save and load replies each carry only a Success flag set to true.
                replyObject.ConfigurationReply = new Services.Types.ConfigurationReply
                {
                    SaveAppSettingsResponse = new Services.Types.ConfigurationReply.Types.SaveAppSettingsResponse
                    {
                        Success = true
                    }
                };
                break;
            case "--input-configuration-load-app-settings-response":
                replyObject.ConfigurationReply = new Services.Types.ConfigurationReply
                {
                    LoadAppSettingsResponse = new Services.Types.ConfigurationReply.Types.LoadAppSettingsResponse
                    {
                        Success = true
                    }
                };
                break;
            // Configuration End
            // CloudDrive
            case "--input-cloud-drive-get-download-url":
                // The URL is only stored as text; nothing here checks its form.
                replyObject.CloudDriveReply = new Services.Types.CloudDriveReply
                {
                    GetDownloadUrl = new Services.Types.CloudDriveReply.Types.GetDownloadUrl
                    {
                        Url = "http://example.com"
                    }
                };
                break;
            case "--input-cloud-drive-upload-file":
                replyObject.CloudDriveReply = new Services.Types.CloudDriveReply
                {
                    UploadFile = new Services.Types.CloudDriveReply.Types.UploadFile
                    {
                        Success = true
                    }
                };
                break;
            // CloudDrive End
            // Paper Search
            case "--input-paper-search-search-papers":
                // All three paper-search cases set their reply with an empty repeated list, so
                // only the chosen case is encoded, with no items.
                replyObject.PaperSearchReply = new Services.Types.PaperSearchReply
                {
                    SearchPapers = new Services.Types.PaperSearchReply.Types.SearchPapersReply
                    {
                        Papers =
                        {
                        }
                    }
                };
                break;
            case "--input-paper-search-search-keyword-list":
                replyObject.PaperSearchReply = new Services.Types.PaperSearchReply
                {
                    SearchKeywords = new Services.Types.PaperSearchReply.Types.SearchKeywordsReply
                    {
                        Keywords =
                        {
                        }
                    }
                };
                break;
            case "--input-paper-search-search-publication-date-list":
                    replyObject.PaperSearchReply = new Services.Types.PaperSearchReply
                    {
                        SearchPublicationDates = new Services.Types.PaperSearchReply.Types.SearchPublicationDatesReply
                        {
                            PublicationDates =
                            {
                            }
                        }
                    };
                    break;
            // Paper Search End
            default:
                // Any flag not listed ends up here, including the AI section, which has no cases.
                // The exception propagates out of Main, so nothing is written to standard output.
                throw new NotSupportedException($"Unsupported type: {args[0]}");
        }

        // Serialization writes only the field whose case is set, followed by any unknown fields.
        // For the health-check flag the first byte is therefore 10.
        byte[] bytes = replyObject.ToByteArray();
        // Base64 turns each 3 bytes into 4 characters and pads the end, so, for example, 10 bytes
        // become 16 characters ending in "==".
        string base64String = Convert.ToBase64String(bytes);
        // WriteLine adds a newline after the Base64 text, so readers should trim it before
        // decoding.
        Console.WriteLine(base64String);
    }
}
