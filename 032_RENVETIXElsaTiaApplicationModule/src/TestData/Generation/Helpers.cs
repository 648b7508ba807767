/*
 * Produces random placeholder text for test data. GenerateName joins a random number of words from
 * a fixed word list, optionally framed by a prefix and a postfix. Sentences and Headings hold
 * fixed Latin-style filler strings. The word list is stored as one comma-joined constant and split
 * into Words once, during type initialization, which completes before GenerateName first reads
 * Words.
 */
using System;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

/// <summary>
/// Static holder for the word list and filler arrays; its fields are assigned once when the type
/// initializes and nothing else in this class writes to them.
/// </summary>
public static class Helpers
{
    #region Names

    /// <summary>
    /// Entries are separated by single commas with no spaces and no trailing comma, so splitting on
    /// ',' yields clean words and no empty entry. A word added with surrounding spaces would carry
    /// them into generated names. Being const, this text exists before any static initializer runs.
    /// </summary>
    private const
        string WordsText = "Abbreviate,Abscised,Acceder,Accommodators,Accountably,Accrued,Acculturational,Acquiescence,Acre,Addresses,Admiralty,Adumbration,Against,Aimful,Albuquerque,Algins,Alimenting,Amputator,Ancienter,Anile,Anorexias,Anti,Anticyclonic,Anviltops,Anywheres,Approver,Aquarius,Archaeology,Artful,Artistry,Aslant,Assegai,Astrophysicist,Ate,Attractiveness,Aurae,Aureate,Authenticator,Avatar,Awardees,Axel,Badmouthing,Balloonlike,Balsamed,Bardic,Basements,Beachheads,Beatnik,Belittler,Belletrist,Belli,Belonged,Bemires,Bereavement,Bet,Biometer,Biparty,Bisons,Blackfoot,Blaze,Blearier,Bloodhounds,Booby,Bookworm,Bossa,Breakable,Brightens,Briony,Brittler,Broomiest,Budgeting,Budgie,Bugged,Bunter,Burst,Bursters,Busybody,Cables,Caddy,Caesarists,Calx,Carbohydrate,Cavilers,Censorship,Centurions,Chaffiest,Chairpersons,Chares,Chinned,Chiselling,Chubby,Circumpolar,Cleanlier,Clicks,Cobble,Coles,Coliseums,Commercialize,Compellingly,Comported,Compulsives,Concealment,Conch,Congruity,Congruously,Conjecturing,Contraction,Conversions,Convicted,Copulate,Cordages,Correctly,Corselet,Countervailing,Crinolines,Crosspiece,Curding,Custody,Czechoslovak,Dastardly,Data,Datura,Decree,Dedicational,Deferments,Deftness,Degraded,Deities,Demagogies,Derived,Dernier,Descended,Destructions,Diagnostic,Digging,Discomforts,Disinterestedness,Distorting,Diuretically,Divisors,Donee,Doser,Drink,Duplex,Dusty,Dyed,Educationally,Effulged,Emerge,Emoted,Emporia,Enabling,Enclosures,Engirt,Enounces,Enriched,Enrolment,Enticement,Enwrap,Epithet,Equipments,Etruria,Evangelizes,Exceptionable,Exclaiming,Excruciating,Exorbitantly,Expulsed,Exuded,Eyepoint,Face,Fearlessly,Fellowships,Figurines,Filling,Filmcards,Flawing,Flaws,Fleecing,Fleeter,Floridan,Fluoridating,Folkmotes,Follicular,Foothold,Foreshadows,Forge,Frenzied,Frescoing,Furbishes,Furrow,Galateas,Garrotted,General,Genoa,Giveaway,Glengarry,Glyoxylic,Golfing,Goner,Goose,Goulash,Grandsirs,Graspingly,Griller,Grungiest,Habituate,Hairdresser,Hallucinogen,Handicaps,Handlists,Harrowers,Hawaii,Hawthorne,Hayrides,Helipads,Helpmates,Hematomas,Hereof,Hermitage,Heros,Hieratically,Hijacked,Histograms,Holidays,Homeopathically,Honest,Honeying,Honoured,Hoodwinking,Huddles,Huffily,Husker,Iceboat,Idiosyncracies,Illegitimation,Immateriality,Impalpable,Impulsiveness,Inappropriate,Inclusive,Increase,Increments,Inequalities,Infarcts,Infinites,Injects,Inked,Instigating,Instr,Intercommunicated,Interfacial,Interrelating,Invigorated,Involuntariness,Ironstones,Itemization,Jailer,Jerseyite,Joylessness,Knacking,Knower,Kola,Lankiness,Laryngitis,Lawnmower,Legalities,Legation,Leprosies,Lessors,Lifeful,Lingam,Liniments,Loggerheads,Loosed,Lopped,Mafia,Magicians,Maims,Majorem,Makers,Makeweight,Mamie,Mantlings,Marihuana,Marks,Maxima,Mayhems,Megabucks,Memorizing,Metalaw,Metalloenzyme,Metamorphosing,Metricates,Microradiographically,Millstreams,Minuses,Mismatching,Mispunctuate,Mitigation,Mussy,Nails,Nanograms,Narc,Nauseously,Nautili,Neonate,Neurotoxin,Nils,Nonabsorbent,Nonevent,Nonflammable,Noninstinctual,Nonusers,Notcher,Nourish,Nubbin,Opinionated,Optimally,Orangey,Oratorios,Ordos,Ostentatiously,Ousel,Outage,Overembellishing,Overexpanding,Overnight,Overproduces,Papering,Paranormality,Parlous,Partridge,Pedicabs,Persiflage,Phases,Phonos,Pinup,Pittances,Pitter,Player,Plumbs,Plummier,Polystyrene,Porringers,Portentousness,Posses,Prate,Preboil,Preferable,Procommunists,Pronators,Propitiatory,Proponents,Proportionately,Prosecutable,Psychodrama,Psychophysically,Punctured,Punt,Quag,Radiotelephone,Rain,Ranted,Rappels,Reaganomics,Reanalyzing,Recidivists,Recreation,Redresses,Reentrant,Reevaluation,Reexperience,Refrigerate,Regainer,Regulate,Regulator,Remonstrate,Repaginated,Replenish,Requites,Resonating,Respective,Respelled,Retainment,Reticence,Retransferring,Reunite,Reverently,Revised,Revisiting,Revoking,Revoltingly,Ribboning,Rishis,Riveter,Sceptics,Schillings,Schizoid,Scullions,Selector,Seminally,Semplice,Senility,Sergeancy,Serow,Seventh,Shearer,Shillings,Shopping,Signorine,Singular,Skewers,Snowbelt,Snuffler,Soma,Sonorant,Sounded,Southeastward,Spelunkers,Spiels,Spinosely,Spleens,Staircases,Steals,Stemware,Stipulated,Stocktaking,Stringed,Subgrades,Subheadings,Subteens,Subverting,Succorer,Suddenness,Superfluous,Swerving,Swifter,Swishiest,Symmetry,Sympathized,Tamarinds,Tangrams,Tapered,Tattooed,Tau,Teabox,Teazled,Testers,Thermally,Thrivers,Thyroidal,Tiffin,Tipping,Titration,Tittle,Toothiest,Tootsy,Trainee,Transmission,Transshipment,Tricksters,Truncation,Turbot,Tutti,Twists,Unawareness,Unbound,Undercooks,Unequipped,Unimpeachable,Uniquer,Unromantic,Unseemlier,Untactfully,Utterer,Variorums,Vetoer,Vims,Violinists,Visitant,Wangled,Ware,Warmup,Weatherglass,Weewees,Welkins,Whet,Whickers,Whittler,Wincher,Windiest,Windjammer,Wizen,Woodenly,Yard,Yardbirds,Yashmac,Yaw,Yesteryear";

    /// <summary>
    /// Builds a name of the form [prefix ]word word ...[ postfix]. For example, prefix "Doc",
    /// postfix "Copy" and a drawn count of 3 give something like "Doc Acre Yaw Tiffin Copy", with
    /// the middle words chosen at random. A null argument omits that part and its space. An empty
    /// string is not null, so it still leaves a lone space at the start or end.
    /// </summary>
    public static string GenerateName(string prefix = null, string postfix = null)
    {
        // A StringBuilder collects the parts so separators can be appended conditionally without
        // building intermediate strings.
        var sb = new StringBuilder();
        // A null prefix skips this block, so the name starts directly with the first random word.
        if (prefix != null)
        {
            sb.Append(prefix);
            // The space is written after the prefix here, so the word loop below never needs to
            // know whether a prefix was written.
            sb.Append(' ');
        }

        // The word count comes from SimpleRNG.UniformInt with bounds 2 and 6; whether 6 itself can
        // be drawn depends on that method's bound convention. With a lower bound of 2, every name
        // carries at least two random words, as long as UniformInt stays within its bounds.
        var count = SimpleRNG.UniformInt(2, 6);
        // The counter only decides where separators go; the chosen words do not depend on i.
        for (var i = 0; i < count; i++)
        {
            // One space goes before every word except the first, so no trailing space is left
            // before the postfix step.
            if (i != 0)
                sb.Append(' ');
            // Each word comes from its own UniformPick call over Words; nothing here stops the
            // same word from appearing twice in one name.
            var word = SimpleRNG.UniformPick(Words);
            sb.Append(word);
        }

        // As with the prefix, a null postfix leaves the name ending on the last random word.
        if (postfix != null)
        {
            // The postfix mirrors the prefix: its space comes first, because the last word was
            // written without a trailing separator.
            sb.Append(' ');
            sb.Append(postfix);
        }

        // The result has no leading or trailing space unless a non-null prefix or postfix is empty
        // or itself contains one.
        return sb.ToString();
    }

    /// <summary>
    /// Built once by splitting WordsText at type initialization and read by GenerateName on every
    /// call. The array is shared by all callers, so changing an element would change every later
    /// name.
    /// </summary>
    public static readonly string[] Words = WordsText.Split(',');

    /// <summary>
    /// Filler paragraphs in lorem-ipsum style, each made of several sentences. Every entry passes
    /// through NlsNeutral when the type initializes, so callers receive that call's result rather
    /// than the bare literal.
    /// </summary>
    public static readonly string[] Sentences =
    [
        "Lorem ipsum dolor sit amet, has elit nihil eu, ei oratio audire mei. Torquatos abhorreant ne his. Cu atqui ubique vituperata per, ipsum verear singulis at duo, his ad dicam minimum aliquando. Minim copiosae has ne.".NlsNeutral(),
        "Mei eleifend efficiantur no, in has quod minim scriptorem. Ius placerat lucilius explicari ea, labore impedit duo no. Ne has animal placerat delicata. Omnis epicuri albucius in qui, ea malorum singulis qui. Usu singulis referrentur ut, cum meis facete postulant id.".NlsNeutral(),
        "Ea legimus scaevola persecuti pro. Patrioque suscipiantur pri ut, appareat gloriatur mel ex. Per adhuc impedit electram te, an vim vidit doctus verterem. Sed autem commune epicurei et, duo vero decore sensibus at. An his diam reque soleat. Graeco delenit ne cum, ex eos maiorum lucilius voluptaria, id viderer molestiae deterruisset usu.".NlsNeutral(),
        "Ex eam mollis eleifend, an erat simul vel. Sea dico apeirian eu, per tamquam legimus principes te. Corpora constituto deterruisset ea cum, ea facilis sententiae disputationi sit. Eu quo lorem interpretaris, an per ferri quodsi explicari, eros homero volumus ut has. Vis fierent omnesque delicatissimi id, cu mei adhuc nihil.".NlsNeutral(),
        "At vim diam brute expetendis, cum erat iusto integre eu. Ei solet admodum copiosae mel, sea aliquid albucius ad. Habeo debitis euripidis eum eu, et vel salutandi abhorreant intellegam, eu pri vocent forensibus. Ex tractatos voluptatum signiferumque est. Rationibus appellantur an pro, nam ex movet docendi definiebas.".NlsNeutral(),
        "In sit solum disputationi, legere consequat ut pro. Sea congue legere viderer te, ius volutpat interesset complectitur te, meis sonet disputationi usu ut. Sea at accommodare intellegebat, eam facilisi assentior ne. Nec ad sumo cotidieque, tollit honestatis et mei, pri ei patrioque sententiae. Ea aeque errem mea. No mei nihil veniam, cum id eius liber.".NlsNeutral(),
        "Magna hendrerit te ius. Menandri voluptatibus id pro. Vix nonumy assueverit eu, ne nec tale eros nemore, saepe persecuti ei nec. An qui accumsan vivendum. Pro id debet lucilius. Cum nisl bonorum at, qui hinc tamquam appareat ne, te atqui admodum apeirian usu. Ut scripserit consectetuer eos, soluta electram pro ei.".NlsNeutral(),
        "Vim ei prima altera, eum te putant deleniti praesent. Viderer discere tacimates ius te, te eos lorem disputationi. Ponderum deserunt ei ius, falli consequat ut mea, ea ipsum euismod fabulas duo. Facilisis qualisque vel ut.".NlsNeutral(),
        "Ad dicta ornatus reprehendunt ius. Pro eros vidit disputationi ut, dicta consul verterem mea ut. Te mea appetere inciderint, eos ex movet ludus causae. Pri amet tantas bonorum an, possim conceptam te vis, falli mundi sit no.".NlsNeutral(),
        "Quando pertinacia cotidieque no mei. Ne vix audire evertitur quaerendum. Vim persius tibique ad, nam ne stet magna conceptam. Nobis inermis est ei, cum ut nostrud legendos. Ridens graeco forensibus ne ius, mazim explicari ut sit. Sit detracto disputando te, ne legendos scribentur his.".NlsNeutral(),
        "Et ludus mnesarchum sententiae quo. Vero definitionem ne duo. Habemus fierent vis cu, id pro quem suavitate splendide. In ignota delenit abhorreant qui, eam at nulla moderatius mediocritatem. Cu duo malis consulatu neglegentur. Has homero labores ea, cu per tation repudiare, bonorum eligendi his ex.".NlsNeutral(),
        "Ea ridens scaevola lobortis has, idque quidam reprimique ut pro, eu errem conclusionemque nam. Vim inani vituperatoribus ne, consul fastidii mea eu, simul volutpat ea mea. Nisl enim invidunt sed te. No vis habemus feugait, oratio verterem ne mel, zril audire principes eum ea.".NlsNeutral(),
        "Sonet aliquid reformidans ne pri, mei dolor munere suscipit ne, his eu malis cotidieque interpretaris. Vim case mundi no. Id elitr necessitatibus has, ex minim principes rationibus eum. Pro at nibh quaeque. Facete dolores ex his, ius natum equidem similique cu, fuisset phaedrum id nam. Quod eripuit accusamus at pri, duo partiendo intellegam dissentiunt no. Delenit dissentiunt ad usu, et solum liberavisse pro, est mentitum consetetur te.".NlsNeutral(),
        "In mei novum dolore, utamur delicatissimi in sit, per nulla splendide in. Ut graecis voluptua vis, at nam elitr docendi signiferumque. In impedit antiopam sit. Dicit iisque his ei. Graeci invidunt tacimates eos ei, ius causae commune te. Mel et nulla insolens, eu quo erant nostrum, mea paulo fuisset voluptatum et.".NlsNeutral(),
        "Usu amet tritani gloriatur te, te vis exerci atomorum interpretaris. Paulo nihil ut cum, eos an prima nominati. Vero admodum rationibus cu mei. Gloriatur reformidans neglegentur pro ei, et sit dolorum fastidii maiestatis. Quo wisi praesent mediocritatem cu, pro te nisl perfecto, at sit quaestio signiferumque.".NlsNeutral(),
        "Ea amet vidit vivendum vix, sea adhuc salutatus ad. Graeci accusam mea eu. At pri omnes apeirian, in dicta animal omittantur pri. Ea etiam exerci qui. Zril tincidunt vis te.".NlsNeutral(),
        "At vix latine vulputate, cu vis elit suscipit. Vim facilis conceptam in, an propriae dignissim per, possim verterem cum et. Ne nam liber aliquip maiorum, sed no summo tation interesset. Ne ius homero minimum euripidis, sed ut ullum vocent, eum nostrum repudiare conceptam te. Cu illum minimum mnesarchum qui.".NlsNeutral(),
        "Aeque munere maiestatis quo ex, alii modo doctus in vim. Affert utinam ea est, ei sed laudem partem feugait. Per nominati mandamus ea, usu eligendi sadipscing ne, aperiam laboramus consequuntur eum ex. Cum at nobis argumentum. Est duis nostrum in, case mundi cu his.".NlsNeutral(),
        "Ei unum labores mel. Est noster efficiantur ad, ea eos veritus invidunt, eam eripuit veritus adipisci no. Nam probo paulo volutpat cu, epicurei prodesset ut ius. Ad qui inani saepe recteque, laudem epicuri in his, ut eum voluptua apeirian eleifend. Vis cibo facer facilisi et.".NlsNeutral(),
        "Eu vis lorem antiopam. Eam illud eripuit at. Pro omnis idque erant id, antiopam electram ad qui. Atqui feugiat et sea.".NlsNeutral()
    ];

    /// <summary>
    /// Shorter one-line filler strings for headings, prepared through NlsNeutral in the same way as
    /// Sentences. The two arrays are independent; nothing here pairs a heading with a sentence by
    /// index.
    /// </summary>
    public static readonly string[] Headings =
    [
        "Lorem ipsum dolor sit amet, commodo quis, et non, egestas semper.".NlsNeutral(),
        "Consectetuer in dui, magna ante.".NlsNeutral(),
        "Fuga tortor.".NlsNeutral(),
        "Nibh faucibus, volutpat tristique vestibulum, et egestas.".NlsNeutral(),
        "Sed non cursus.".NlsNeutral(),
        "Egestas in ipsum, ridiculus posuere in, dui dictumst sodales.".NlsNeutral(),
        "Sapien urna pharetra.".NlsNeutral(),
        "Tellus at, sed vehicula vulputate, blandit eu.".NlsNeutral(),
        "Lacinia sit integer, malesuada nec elit, placerat elementum.".NlsNeutral(),
        "Sem congue, wisi eu.".NlsNeutral(),
        "Id turpis libero cursus, justo aliquet massa faucibus.".NlsNeutral(),
        "Dui eros malesuada magna at, amet ipsum ante at.".NlsNeutral(),
        "Nulla tortor impedit pellentesque, fusce pulvinar ultricies aenean nullam, sed nunc pellentesque nihil.".NlsNeutral(),
        "Hac et feugiat neque dictum, porta tincidunt arcu egestas mus, eu donec id tempus, pellentesque nulla praesent taciti dui.".NlsNeutral(),
        "Proin mi vel semper, ac tristique velit nec erat, sociosqu mi elit ac.".NlsNeutral(),
        "Pede duis dictumst odio, sed egestas magna tincidunt voluptatem, praesent quis nonummy adipiscing, mi non quam quisque etiam.".NlsNeutral(),
        "Integer lacinia ipsum vestibulum, molestie turpis vestibulum vel proin, dui non cursus duis tempor, et viverra nulla phasellus quis.".NlsNeutral(),
        "Lacus etiam diam sit tellus, cras vitae possimus eget.".NlsNeutral(),
        "Id ultricies cras in, vehicula amet donec et nonummy.".NlsNeutral(),
        "Pellentesque at cras consectetuer, porta nulla dolor fringilla, pede lobortis commodo pellentesque, quis porttitor faucibus ut amet.".NlsNeutral()
    ];

    #endregion
}
