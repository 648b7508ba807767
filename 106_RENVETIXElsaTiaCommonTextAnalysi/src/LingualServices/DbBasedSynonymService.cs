/*
 * Looks up synonyms in a per-language SQLite database that is built on first use from an SQL dump
 * embedded in the assembly. For each requested culture it supports, InternalExecute finds the file
 * through SynonymDatabasePath and rebuilds it if missing, first deleting other .db files. It then
 * runs one parameterised query and groups the rows into one result per synset with PrepareResults.
 * A culture whose database can't be built or whose query returns no rows is skipped, and the
 * results of all cultures are joined into one list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NLog;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    internal class DbBasedSynonymService : SynonymService
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Compared with CultureInfo.TwoLetterISOLanguageName, so entries must be lowercase
        /// two-letter codes; both InternalQueryMerit and InternalExecute filter on it.
        /// </summary>
        public List<string> SupportedLanguages { get; } = new List<string> { "en" };

        /// <summary>
        /// Returns Priority as soon as any requested culture is supported, even if others are not;
        /// returns Uncapable when none is or the list is empty.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            foreach (var culture in parameters.CultureInfos)
            {
                if (SupportedLanguages.Contains(culture.TwoLetterISOLanguageName))
                {
                    return ServiceMerit.Priority;
                }
            }

            return ServiceMerit.Uncapable;
        }

        protected override IReadOnlyCollection<SynonymServiceResult> InternalExecute(Parameters parameters)
        {
            var res = new List<SynonymServiceResult>();
            // Finds every synset containing @Word and returns the other words of those synsets,
            // excluding the word itself, with synset id and description. Rows are sorted by id so
            // PrepareResults can group neighbouring rows.
            var query =
                @"Select word, id, description from (select t.word, t.synset_id from term t where synset_id in (select distinct s.id from term t2 join synset s where t2.synset_id = s.id and t2.word = @Word) and t.word != @Word) t3 join synset s3 where t3.synset_id = s3.id  order by s3.id";

            foreach (var culture in parameters.CultureInfos)
            {
                if (SupportedLanguages.Contains(culture.TwoLetterISOLanguageName))
                {
                    var connectionStringBuilder = new SQLiteConnectionStringBuilder();
                    var dbpath = SynonymDatabasePath(culture);
                    connectionStringBuilder.DataSource = dbpath;
                    connectionStringBuilder.ReadOnly = false;
                    connectionStringBuilder.Version = 3;
                    if (!File.Exists(dbpath))
                    {
                        RemoveObsoleteDatabases(dbpath);
                        // A failed build skips only this culture; the remaining supported cultures
                        // are still queried.
                        if (!Try2CreateDataBaseViaSqlDumpFile(culture, connectionStringBuilder)) continue;
                    }

                    var output = ExecuteQuery(query, connectionStringBuilder.ConnectionString, parameters.Word);
                    if (output.Count <= 0) continue;
                    try
                    {
                        res.AddRange(PrepareResults(output, culture));
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Each row is added as its own NameValueCollection, which appends values under the column
        /// names. Afterwards GetValues("word") returns all words in row order, and the word, id and
        /// description arrays stay aligned by index.
        /// </summary>
        private NameValueCollection ExecuteQuery(string query, string connectionString, string word)
        {
            var res = new NameValueCollection();
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (var cmd = new SQLiteCommand(connection))
                {
                    cmd.CommandText = query;
                    cmd.Parameters.AddWithValue("@Word", word);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read()) res.Add(reader.GetValues());
                    }
                }

                connection.Close();
            }

            return res;
        }

        private List<SynonymServiceResult> PrepareResults(NameValueCollection queryResults, CultureInfo cultureInfo)
        {
            var res = new List<SynonymServiceResult>();

            var words = new List<string>(queryResults.GetValues("word"));
            var ids = new List<string>(queryResults.GetValues("id"));
            var descriptions = new List<string>(queryResults.GetValues("description"));

            if (words.Count == 0) return res;
            var idx = 0;
            var id = ids[0];
            var description = descriptions[0];
            var sresult = new SynonymServiceResult(description, cultureInfo);
            // Rows arrive sorted by id, so a change of id closes the current synset. Example: ids
            // [5, 5, 9] with words [a, b, c] put a and b into synset 5. The change at index 2
            // stores that result and starts synset 9 with c, which is added after the loop.
            foreach (var word in words)
            {
                if (id != ids[idx])
                {
                    res.Add(sresult);
                    id = ids[idx];
                    description = descriptions[idx];
                    sresult = new SynonymServiceResult(description, cultureInfo);
                }

                sresult.Synonyms.Add(words[idx]);
                idx++;
            }

            if (sresult.Synonyms.Count > 0) res.Add(sresult);
            return res;
        }

        private bool Try2CreateDataBaseViaSqlDumpFile(CultureInfo culture, SQLiteConnectionStringBuilder connectionStringBuilder)
        {
            string languages = culture.TwoLetterISOLanguageName.ToUpper();
            var dumpFileName = "synonyms" + languages + "_Dump.sql";
            // Built under a temporary name and moved into place when complete; the leftover of a
            // failed or interrupted build ends in .db, so RemoveObsoleteDatabases clears it before the next build.
            var partialPath = Path.ChangeExtension(connectionStringBuilder.DataSource, ".part.db");
            try
            {
                var assembly = GetType().Assembly;
                // Single throws unless exactly one embedded resource ends with the dump name (for
                // "en": synonymsEN_Dump.sql); the catch below turns that into a failed build.
                var resourceName = assembly.GetManifestResourceNames().Single(str => str.EndsWith(dumpFileName));

                using (var stream = assembly.GetManifestResourceStream(resourceName))
                using (var reader = new StreamReader(stream))
                {
                    var script = reader.ReadToEnd();
                    // Statements are split on a semicolon followed by CRLF, and each piece runs as
                    // its own non-query in file order; a dump with LF-only endings would reach
                    // SQLite as one command text.
                    var delimiter = @";\r\n";
                    string[] scriptParts = System.Text.RegularExpressions.Regex.Split(script, delimiter);
                    using (var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder(connectionStringBuilder.ToString()) { DataSource = partialPath }.ToString()))
                    {
                        connection.Open();
                        foreach (var scriptPart in scriptParts)
                        {
                            using DbCommand cmd = connection.CreateCommand();
                            cmd.CommandText = scriptPart;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // Runs only after every statement succeeded, so a half-built database never
                // appears under the final name.
                File.Move(partialPath, connectionStringBuilder.DataSource);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses TextAnalysisEnvironment.UserBaseDirectory, or local application data when that is
        /// null, plus a subfolder named after this class's namespace and SynonymDatabases. The
        /// folder is created when absent. For "en" the file is SynonymsV2_EN_sqlite.db.
        /// </summary>
        internal static string SynonymDatabasePath(CultureInfo culture)
        {
            var folder = Path.Combine(
                TextAnalysisEnvironment.UserBaseDirectory ??
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                MethodBase.GetCurrentMethod().DeclaringType.Namespace, @"SynonymDatabases");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            string languages = culture.TwoLetterISOLanguageName.ToUpper();
            var dbpath = Path.Combine(folder, "SynonymsV2_" + languages + "_sqlite.db");
            return dbpath;
        }

        /// <summary>
        /// Deletes every .db file in the database folder, including other languages' databases and
        /// a leftover .part.db. Attributes are reset to Normal so read-only files can go, and files
        /// that still fail are skipped silently. Returns false only for a null or empty path.
        /// </summary>
        internal static bool RemoveObsoleteDatabases(string dbpath)
        {
            if (string.IsNullOrEmpty(dbpath)) return false;
            var di = new DirectoryInfo(Path.GetDirectoryName(dbpath));
            foreach (var fi in di.GetFiles(@"*.db"))
                try
                {
                    fi.Attributes = FileAttributes.Normal;
                    File.Delete(fi.FullName);
                }
                catch
                {
                }

            return true;
        }
    }
}
