/*
 * Runs an ExcireWrapper tagger over an image file and exposes what it finds as German-labelled
 * annotations ranked by confidence. A constructor initializes the tagger and records the licensed
 * edition, and Register can later activate a different one. Setting ImageFileName runs Analyze,
 * then reads each of the tagger's results by index into Annotation objects. It drops duplicates
 * and sorts the rest into the shared _annotations list, which Annotations, CountTags and
 * ConfidenceRange all read. Annotation.Tag translates through the static TagTranslation table each
 * time it is read. Apart from the parameterless constructor, which throws, failures set
 * LastErrorMessage and return false or empty results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace Engine
{
    /// <summary>
    /// Owns a single ExcireWrapper for its whole lifetime. Every member that reaches _tagger throws
    /// NullReferenceException after Dispose, because Dispose sets the field to null.
    /// </summary>
    public class TaggingEngine : IDisposable
    {
        /// <summary>
        /// Strict constructor: initialization must succeed, otherwise the object is never created.
        /// </summary>
        public TaggingEngine()
        {
            // Assigned here rather than in a field initializer, so a new engine returns every tag
            // until ShowAllTags is set to false.
            ShowAllTags = true;

            _tagger = new ExcireWrapper();
            uint err = _tagger.Initialize();
            // A non-zero result from Initialize means failure. The message is kept in _lastError
            // for the exception text, but that value is lost with the object.
            if (err != 0)
            {
                _lastError = string.Format("Problem initializing tagger: ErrorCode={0} Message={1}", _tagger.LastStatusCode, _tagger.LastErrorDescription);
                throw new Exception(_lastError);
            }
            // Maps the tagger's numeric edition onto the enum. Any value outside 0 to 3 leaves
            // _currentEdition at its default, Demoversion.
            switch (_tagger.Edition)
            {
                case 0: _currentEdition = Edition.Demoversion; break;
                case 1: _currentEdition = Edition.PersonalEdition; break;
                case 2: _currentEdition = Edition.WebEdition; break;
                case 3: _currentEdition = Edition.PremiumEdition; break;
            }

        }

        /// <summary>
        /// Licensed constructor: unlike the parameterless one, it never throws on a licensing
        /// failure and falls back to an unlicensed initialization instead.
        /// </summary>
        public TaggingEngine(int edition, string customerPreName, string customerLastName, string customerNumber, string licenseKey)
        {
            ShowAllTags = true;

            _tagger = new ExcireWrapper();
            // The edition is passed straight through as an int, so callers must use the same 0 to
            // 3 numbering that the switch below maps back to the enum.
            uint err = _tagger.Initialize(edition, customerPreName, customerLastName, customerNumber, licenseKey);
            if (err != 0)
            {
                // The message stays in LastErrorMessage after construction, so a caller can detect
                // the fallback by checking it for a non-null value.
                _lastError = string.Format("Problem initializing tagger: ErrorCode={0} Message={1}", _tagger.LastStatusCode, _tagger.LastErrorDescription);
                // NB: Let's proceed without license
                _tagger.Initialize(0, "", "", "", "");
            }
            else
            {
                // Reached only when the licensed initialization succeeds. On the fallback path
                // _currentEdition keeps its default, Demoversion.
                switch (_tagger.Edition)
                {
                    case 0: _currentEdition = Edition.Demoversion; break;
                    case 1: _currentEdition = Edition.PersonalEdition; break;
                    case 2: _currentEdition = Edition.WebEdition; break;
                    case 3: _currentEdition = Edition.PremiumEdition; break;
                }
            }
        }

        /// <summary>
        /// Activates a license on the already initialized tagger. Returns true on success; on
        /// failure it returns false and explains why in LastErrorMessage.
        /// </summary>
        public bool Register(Edition edition, string customerPreName, string customerName, string customerNumber, string licenseKey)
        {
            int ed = 0;
            // Cleared first so that a successful call leaves no stale message from an earlier
            // failure.
            _lastError = "";

            // Assigned before the switch and before the tagger call, so ActivatedEdition reports
            // the requested edition even when this method returns false.
            _currentEdition = edition;
            // Converts the enum to the tagger's numbering: Demoversion 0, PersonalEdition 1,
            // WebEdition 2, PremiumEdition 3. The enum's own ordinals are not relied on here.
            switch (edition)
            {
                case Edition.Demoversion: break;
                case Edition.PersonalEdition: ed = 1; break;
                case Edition.WebEdition: ed = 2; break;
                case Edition.PremiumEdition: ed = 3; break;
                // Catches values cast into the enum that match no member, for example (Edition)7.
                // Such a call returns false without reaching the tagger and leaves _lastError
                // empty.
                default: return false;
            }
            // As with Initialize, zero means success and any other value is an error code.
            uint err = _tagger.Register(ed, customerPreName, customerName, customerNumber, licenseKey);
            if (err != 0)
            {
                _lastError = string.Format("Problem Activating License: Edition={0} ErrorCode={1} Message={2}", edition.ToString(), _tagger.LastStatusCode, _tagger.LastErrorDescription);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Write-only trigger. Assigning a path replaces the current annotations with the results
        /// for that file.
        /// </summary>
        public string ImageFileName
        {
            set
            {
                // Cleared before analysis, so a failed analysis leaves no annotations rather than
                // those from the previous image.
                _annotations.Clear();

                _imageFileName = value;
                // Analyze returns false for an empty path, a missing file or a tagger error, and
                // has already written the reason to _lastError.
                if (Analyze(_imageFileName))
                {
                    // Results are read by index from 0 to CountAnnotations minus 1, pairing each
                    // raw tag with its confidence at the same index.
                    for (int i = 0; i < _tagger.CountAnnotations; ++i)
                    {
                        Annotation anno = new Annotation(_tagger.get_Confidence(i), _tagger.get_Annotation(i));
                        // Duplicates are detected by the translated Tag, not the raw one. Raw tags
                        // that share a German label keep only the first in the tagger's order,
                        // whatever its confidence. All tags whose translation is the blank
                        // sentinel collapse into one entry with an empty Tag. This search is
                        // linear, so building the list is quadratic in the number of results.
                        if (_annotations.Find(r => (r.Tag == anno.Tag)) == null)
                        {
                            _annotations.Add(anno);
                        }
                    }
                    // Negating CompareTo gives descending order: confidences 42, 87 and 60 become
                    // 87, 60, 42. List.Sort is not stable, so the order of equal confidences is
                    // not guaranteed.
                    _annotations.Sort((x, y) => { return -1 * x.PercentConfidence.CompareTo(y.PercentConfidence); });
                }
            }
        }

        public string Version
        {
            // Joins the two version parts with a dot, so major 3 and minor 2 give "3.2".
            get { return _tagger.VersionNumberMajor + "." + _tagger.VersionNumberMinor; }
        }

        public string VersionExtended
        {
            // Same as Version, followed by a space and the ActivatedModules text.
            get { return _tagger.VersionNumberMajor + "." + _tagger.VersionNumberMinor + " " + ActivatedModules; }
        }

        public string ActivatedModules
        {
            get { return _tagger.ActivatedModules; }
        }

        public Edition ActivatedEdition
        {
            get { return _currentEdition; }
        }

        /// <summary>
        /// Lazy iterator. The ShowAllTags check and the list walk happen only when enumeration
        /// starts, not when the property is read. Setting ImageFileName during enumeration modifies
        /// the list and makes the List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerable<Annotation> Annotations
        {
            get
            {
                // With ShowAllTags true, MinimumConfidence is ignored and every stored annotation
                // is returned in descending confidence order.
                if (_showAllTags)
                {
                    foreach (Annotation r in _annotations)
                    {
                        yield return r;
                    }
                }
                else
                {
                    foreach (Annotation r in _annotations)
                    {
                        // Inclusive threshold: with MinimumConfidence 50, an annotation at 50 is
                        // returned and one at 49 is not. MinimumConfidence starts at 0, which lets
                        // every annotation through.
                        if (r.PercentConfidence >= MinimumConfidence)
                        {
                            yield return r;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the German labels from the translation table, sorted and without the blank
        /// sentinel. Labels used by more than one key appear more than once.
        /// </summary>
        public IEnumerable<string> AllMiveniaItems
        {
            get
            {
                foreach (string key in TagTranslation.AllValues)
                {
                    yield return key;
                }
            }
        }

        /// <summary>
        /// Returns the raw tagger tag names, sorted, including those that translate to nothing.
        /// </summary>
        public IEnumerable<string> AllExcireItems
        {
            get
            {
                foreach (string key in TagTranslation.AllKeys)
                {
                    yield return key;
                }
            }
        }

        /// <summary>
        /// Returns one "key -&gt; value" string per table entry, sorted. Here the sentinel text is
        /// shown as it is stored.
        /// </summary>
        public IEnumerable<string> AllItems
        {
            get
            {
                foreach (string key in TagTranslation.AllItems)
                {
                    yield return key;
                }
            }
        }

        /// <summary>
        /// Counts every table entry, including those mapped to the sentinel, so it matches
        /// AllExcireItems but can exceed the non-blank count from AllMiveniaItems.
        /// </summary>
        public int CountItems
        {
            get { return TagTranslation.Count; }
        }

        /// <summary>
        /// Used only by Annotations, and only while ShowAllTags is false. There is no range check,
        /// so a value above 100 hides every annotation.
        /// </summary>
        public int MinimumConfidence
        {
            get { return _minimumConfidence; }
            set { _minimumConfidence = value; }
        }

        public bool ShowAllTags
        {
            get { return _showAllTags; }
            set { _showAllTags = value; }
        }

        public bool ShowPercentage
        {
            get { return _showPercentage; }
            set { _showPercentage = value; }
        }

        /// <summary>
        /// Counts every stored annotation, ignoring the MinimumConfidence filter that Annotations
        /// applies.
        /// </summary>
        public int CountTags
        {
            get { return _annotations.Count; }
        }

        /// <summary>
        /// Holds the message from the most recent failure. Only Register clears it, so after a
        /// later success it can still describe an older failure.
        /// </summary>
        public string LastErrorMessage
        {
            get { return _lastError; }
        }

        /// <summary>
        /// Reports the lowest and highest confidence across all stored annotations, unfiltered.
        /// With confidences 87, 60 and 42 the text reads "zwischen 42 und 87%". Returns an empty
        /// string when there are no annotations.
        /// </summary>
        public string ConfidenceRange
        {
            get
            {
                if (CountTags > 0)
                {
                    // Starting min at 100 and max at 0 assumes confidences lie in 0 to 100. Any
                    // single annotation replaces both starting values.
                    int minP = 100;
                    int maxP = 0;
                    foreach (Annotation anno in _annotations)
                    {
                        if (anno.PercentConfidence > maxP)
                        {
                            maxP = anno.PercentConfidence;
                        }
                        if (anno.PercentConfidence < minP)
                        {
                            minP = anno.PercentConfidence;
                        }
                    }
                    return "Es gibt Schlagworte mit Wahrscheinlickkeit zwischen " + minP + " und " + maxP + "%";
                }
                return "";
            }
        }

        /// <summary>
        /// Validates the path before handing it to the tagger. Each failure returns false and
        /// stores its own message, which the ImageFileName setter relies on.
        /// </summary>
        private bool Analyze(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                _lastError = "Problem Analyzing file: no file path given.";
                return false;
            }
            // File.Exists also returns false when the path is invalid or cannot be accessed, so
            // these cases are reported as "does not exist".
            if (!File.Exists(fileName))
            {
                _lastError = string.Format("Problem Analyzing file: {0} does not exist.", fileName);
                return false;
            }
            uint err = _tagger.AnalyzeFile(fileName);
            if (err != 0)
            {
                _lastError = string.Format("Problem Analyzing file:{0} ErrorCode={1} Message={2}", fileName, _tagger.LastStatusCode, _tagger.LastErrorDescription);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Static lookup from tagger tag names to German labels, shared by every engine and every
        /// Annotation.
        /// </summary>
        private class TagTranslation
        {
            /// <summary>
            /// Sentinel value for tags that should produce no label. Translate turns it into an
            /// empty string, and AllValues leaves it out.
            /// </summary>
            const string _noTranslation = "xxx";
            static Hashtable _translator;
            /// <summary>
            /// Runs once, before the first use of the type. Each collection-initializer entry calls
            /// Hashtable.Add, which throws on a repeated key, so keys must stay unique. Otherwise
            /// the type fails to initialize and every later use throws TypeInitializationException.
            /// </summary>
            static TagTranslation()
            {
                _translator = new Hashtable()
            {
                {"animal","Tier"},
                {"bird","Vogel"},
                {"mammal","Säugetier"},
                {"dish","Gericht"},
                {"flower","Blume"},
                {"sport","Sport"},
                {"technology","Technologie"},
                {"texture","Muster"},
                {"people","Person"},

                {"face","Gesicht"},
                {"no_face","kein Gesicht"},

                {"portrait_solo","Einzelperson"},

                {"frog","Frosch"},
                {"dolphin","Delfin"},
                {"jellyfish","Qualle"},
                {"orca","Schwertwal"},
                {"starfish","Seestern"},
                {"fish","Fisch"},
                {"shark","Hai"},
                {"crab","Krebs"},
                {"spider","Spinne"},
                {"blackbird","Amsel"},
                {"budgerigar","Wellensittich"},
                {"chicken","Huhn"},
                {"crow","Krähe"},
                {"dove","Taube"},
                {"duck","Ente"},
                {"eagle","Adler"},
                {"eagle_owl","Uhu"},
                {"flamingo","Flamingo"},
                {"goose","Gans"},
                {"hawk","Falke"},
                {"hummingbird","Kolibri"},
                {"kingfisher","Eisvogel"},
                {"ostrich","Strauß"},
                {"owl","Eule"},
                {"parrot","Papagei"},
                {"peafowl","Pfau"},
                {"pelican","Pelikan"},
                {"penguin","Pinguin"},
                {"seagull","Möwe"},
                {"swan","Schwan"},
                {"tit","Meise"},
                {"toucan","Tukan"},
                {"turkey","Truthahn"},
                {"vulture","Geier"},
                {"bee","Biene"},
                {"beetle","Käfer"},
                {"bumblebee","Hummel"},
                {"butterfly","Schmetterling"},
                {"caterpillar","Raupe"},
                {"dragonfly","Libelle"},
                {"fly","Fliege"},
                {"mosquito","Mücke"},
                {"praying_mantis","Gottesanbeterin"},
                {"wasp","Wespe"},
                {"antelope","Antilope"},
                {"armadillo","Gürteltier"},
                {"badger","Dachs"},
                {"bat","Fledermaus"},
                {"bear","Bär"},
                {"bison","Wisent"},
                {"boar","Eber"},
                {"camel","Kamel"},
                {"cat","Katze"},
                {"cheetah","Gepard"},
                {"cow","Kuh"},
                {"deer","Hirsch"},
                {"dog","Hund"},
                {"donkey","Esel"},
                {"elephant","Elefant"},
                {"fox","Fuchs"},
                {"giraffe","Giraffe"},
                {"gnu","Gnu"},
                {"goat","Ziege"},
                {"hamster","Hamster"},
                {"hedgehog","Igel"},
                {"hippo","Nilpferd"},
                {"horse","Pferd"},
                {"hyaena","Hyäne"},
                {"kangaroo","Känguruh"},
                {"koala","Koalabär"},
                {"leopard","Leopard"},
                {"lion","Löwe"},
                {"llama","Lama"},
                {"lynx","Luchs"},
                {"meerkat","Meerkatze"},
                {"mouse","Maus"},
                {"otter","Otter"},
                {"panda","Pandabär"},
                {"panther","Panther"},
                {"pig","Schwein"},
                {"polar_bear","Eisbär"},
                {"prairie_dog","Präriehund"},
                {"rabbit","Hase"},
                {"raccoon","Waschbär"},
                {"rat","Ratte"},
                {"rhino","Rhinozeros"},
                {"roe","Reh"},
                {"sea_lion","Seelöwe"},
                {"seal","Seehund"},
                {"sheep","Schaf"},
                {"skunk","Stinktier"},
                {"squirrel","Eichhörnchen"},
                {"tiger","Tiger"},
                {"walrus","Walross"},
                {"water_buffalo","Wasserbüffel"},
                {"wolf","Wolf"},
                {"zebra","Zebra"},
                {"ape","Menschenaffe"},
                {"gorilla","Gorilla"},
                {"monkey","Affe"},
                {"slug","Nacktschnecke"},
                {"snail","Schnecke"},
                {"chameleon","Kamäleon"},
                {"crocodile","Krokodil"},
                {"komodo_dragon","Drache"},
                {"lizard","Eidechse"},
                {"snake","Schlange"},
                {"turtle","Schildkröte"},

                {"big_cat","Großkatze"},
                {"predator","Raubtier"},
                {"herbivore","Pflanzenfresser"},
                {"farm_animal","Nutztier"},
                {"pet","Haustier"},
                {"rodent","Nagetier"},

                {"barn","Scheune"},
                {"cabin","Hütte"},
                {"castle","Schloss"},
                {"church_outdoor","Kirche außen"},
                {"colloseum","Kollosseum"},
                {"house","Haus"},
                {"lighthouse","Leuchtturm"},
                {"mosque","Moschee"},
                {"skyscraper","Wolkenkratzer"},
                {"temple","Tempel"},
                {"tower","Turm"},
                {"windmill","Windmühle"},

                {"cristo_redentor","Cristo Redentor"},
                {"eiffel_tower","Eiffelturm"},
                {"golden_gate_bridge","Golden Gate Brücke"},
                {"hollywood_sign","Hollywoodzeichen"},
                {"leaning_tower_of_pisa","Schiefer Turm von Pisa"},
                {"petronas_towers","Petronas Twin Towers"},
                {"pyramid","Pyramide"},
                {"sphinx","Sphinx"},
                {"statue_of_liberty","Freiheitsstatue"},
                {"sydney_opera","Sydney Oper"},
                {"taj_mahal","Taj Mahal"},
                {"tower_bridge","Tower Bridge"},

                {"bridge","Brücke"},
                {"chinese_architecture","Chinesische Architektur"},
                {"city","Stadt"},
                {"city_gate","Stadttor"},
                {"dome","Dom"},
                {"door","Tür"},
                {"ferris_wheel","Riesenrad"},
                {"fountain","Brunnen"},
                {"gate","Tor"},
                {"grave","Grab"},
                {"manhole","Gulli"},
                {"pavilion","Pavilion"},
                {"pier","Damm"},
                {"ruin","Ruine"},
                {"staircase","Treppenhaus"},
                {"stairs","Treppe"},
                {"statue","Statue"},
                {"tent","Zelt"},
                {"tunnel","Tunnel"},
                {"wall","Wand"},
                {"window","Fenster"},
                {"santa_claus","Nikolaus"},
                {"bridal_couple","Brautpaar"},
                {"bride","Braut"},

                {"award_ceremony","Preisverleihung"},
                {"concert","Konzert"},
                {"fashion_show","Modeschow"},
                {"fireworks","Feuerwerk"},
                {"speech","Rede"},

                {"bread","Brot"},
                {"cake","Kuchen"},
                {"cookie","Cookie"},
                {"muffin","Muffin"},
                {"burger","Burger"},
                {"pizza","Pizza"},
                {"salad","Salat"},
                {"sandwich","Sandwich"},
                {"sushi","Sushi"},
                {"beer","Bier"},
                {"cocktail","Cocktail"},
                {"coffee","Kaffee"},
                {"juice","Saft"},
                {"wine","Wein"},

                {"barrel","Fass"},
                {"bottle","Flasche"},
                {"cup","Tasse"},
                {"glass","Glas"},
                {"wine_glass","Weinglas"},

                {"apple","Apfel"},
                {"banana","Banane"},
                {"cherry","Kirsche"},
                {"grape","Traube"},
                {"kiwi","Kiwi"},
                {"lemon","Zitrone"},
                {"orange","Orange"},
                {"peach","Pfirsich"},
                {"pineapple","Ananas"},
                {"raspberry","Himbeere"},
                {"strawberry","Erdbeere"},
                {"watermelon","Wassermelone"},

                {"bell_pepper","Paprika"},
                {"broccoli","Brokoli"},
                {"cabbage","Kraut"},
                {"corn","Mais"},
                {"cucumber","Gurke"},
                {"potato","Kartoffel"},
                {"pumpkin","Kürbis"},
                {"romanesco","Salat"},
                {"tomato","Tomate"},
                {"zucchini","Zucchini"},

                {"cheese","Käse"},
                {"chocolate","Schokolade"},
                {"egg","Ei"},
                {"meat","Fleisch"},
                {"place_cover","Gedeck"},
                {"rice","Reis"},

                {"drums","Schlagzeug"},
                {"guitar","Gitarre"},
                {"harp","Harfe"},
                {"keyboard_electronic","Keyboard"},
                {"organ","Orgel"},
                {"piano","Klavier"},
                {"violin","Geige"},

                {"cactus","Kaktus"},
                {"leaf","Blatt"},
                {"palm_tree","Palme"},
                {"pine_cone","Kiefernzapfen"},
                {"pine_needle","Tannennadeln"},
                {"tree","Baum"},

                {"bouquet_of_flowers","Blumenstrauß"},
                {"daffodil","Narzisse"},
                {"daisy","Gänseblümchen"},
                {"dandelion","Pusteblume"},
                {"lily","Lilie"},
                {"orchid","Orchidee"},
                {"rose","Rose"},
                {"sunflower","Sonnenblume"},
                {"tulip","Tulpe"},

                {"astronomy","Astronomie"},
                {"body_of_water","Gewässer"},
                {"canola","Raps"},
                {"canyon","Schlucht"},
                {"cliff","Klippe"},
                {"clouds","Wolke"},
                {"desert","Wüste"},
                {"field","Feld"},
                {"fire","Feuer"},
                {"fog","Nebel"},


                {"forest","Wald"},
                {"highland","Bergland"},
                {"island","Insel"},
                {"lake","See"},
                {"lavender","Lavendel"},
                {"lightning","Blitz"},
                {"lowland","Flachland"},
                {"meadow","Wiese"},
                {"moon","Mond"},
                {"mountain","Berg"},
                {"mushroom","Pilz"},
                {"natural_phenomenon","Naturphänomen"},
                {"night_sky","Nachthimmel"},
                {"ocean","Ozean"},
                {"polar_lights","Polarlicht"},
                {"rain","Regen"},
                {"rainbow","Regenbogen"},
                {"reef","Fels"},
                {"river","Fluss"},
                {"sky","Himmel"},
                {"snow","Schnee"},
                {"sun","Sonne"},
                {"tornado","Wirbelsturm"},
                {"volcano","Vulkan"},
                {"waterfall","Wasserfall"},
                {"wave","Welle"},

                {"adventure","Abenteuer"},
                {"agriculture","Landwirtschaft"},
                {"art","Kunst"},
                {"candle","Kerze"},
                {"christian_cross","Kreuz"},
                {"flag","Flagge"},
                {"music","Musik"},
                {"romantic","romantisch"},
                {"religion","Religion"},
                {"sand","Sand"},
                {"skull","Schädel"},
                {"travel","Reise"},
                {"water","Wasser"},
                {"winter","Winter"},
                {"wood","Wald"},
                {"smile","Lächeln"},
                {"no_smile","kein Lächeln"},
                {"solo","Einzelperson"},
                {"duo","zwei Personen"},
                {"trio","drei Personen"},
                {"crowd","Menschenmenge"},
                {"baby","Baby"},
                {"child","Kind"},
                {"teenager","Teenager"},
                {"adult","Erwachsener"},
                {"elderly","Senior"},
                {"male","männlich"},
                {"female","weiblich"},
                {"black_hair","schwarze Haare"},
                {"blond_hair","blonde Haare"},
                {"brown_hair","braune Haare"},
                {"red_hair","rote Haare"},
                {"kneeling","knieend"},
                {"lying","liegend"},
                {"sitting","sitzend"},
                {"back","im Hintergrund"},
                {"front","im Vordergrund"},
                {"portrait","Portrait"},
                {"group","Personengruppe"},
                {"portrait_bearded","Bart"},
                {"portrait_headgear","Kopfbedeckung"},
                {"portrait_sunglasses","Sonnenbrille"},
                {"closeup","Nahaufnahme"},
                {"bikini_model","Bikini"},
                {"kissing_person","Kuss"},
                {"singer","Sänger"},
                {"act","Akt"},

                {"aerial_photography","Luftaufnahme"},
                {"dof","Schärfentiefe"},
                {"framing","Rahmen"},
                {"graffiti","Graffiti"},
                {"hdr","HDR"},
                {"illustration","Illustration"},
                {"leading_lines","Fluchtlinien"},
                {"light_painting","Lichtmalerei"},
                {"line_drawing","Line Drawing"},
                {"map","Karte"},
                {"mosaic","Mosaik"},
                {"painting","Gemälde"},
                {"sign","Zeichen"},
                {"silhouette","Silhouette"},
                {"symmetry","Symmetrie"},
                {"text","Text"},

                {"art_gallery","Kunstgalerie"},
                {"bedroom","Schlafzimmer"},
                {"church","Kirche innen"},
                {"cinema","Kino"},
                {"classroom","Klassenzimmer"},
                {"concert_hall","Konzerthalle"},
                {"hallway","Gang"},
                {"hospital","Krankenhaus"},
                {"kitchen","Küche"},
                {"library","Bibliothek"},
                {"living_room","Wohnzimmer"},
                {"office","Büro"},
                {"restaurant","Restaurant"},
                {"sauna","Sauna"},
                {"supermarket","Supermarkt"},
                {"amusement_park","Freizeitpark"},
                {"beach","Strand"},
                {"christmas_market","Weihnachtsmarkt"},
                {"country_road","Landstraße"},
                {"dirt_road","Waldweg"},
                {"dirt_trail","Spur"},
                {"garden","Garten"},
                {"harbor","Hafen"},
                {"oil_platform","Ölplatform"},
                {"petrol_station","Tankstelle"},
                {"playground","Spielplatz"},
                {"railroad","Eisenbahn"},
                {"railway_station","Bahnhof"},
                {"restaurant_outdoor","Restaurant außen"},
                {"stadium","Stadion"},
                {"telephone_booth","Telefonzelle"},

                {"city_aerial","Luftaufnahme"},
                {"city_lights","Lichter"},
                {"city_street","Straße"},

                {"abandoned","freistehend"},
                {"airport","Flugplatz"},
                {"marketplace","Marktplatz"},
                {"swimming_pool","Swimmingpool"},

                {"high_jump","Hochsprung"},
                {"running","Rennen"},
                {"american_football","American Football"},
                {"badminton","Badminton"},
                {"baseball","Baseball"},
                {"basketball","Basketball"},
                {"beach_volleyball","Beach Volleyball"},
                {"golfing","Golf"},
                {"handball","Handball"},
                {"hockey","Hockey"},
                {"rugby","Rugby"},
                {"soccer","Fußball"},
                {"table_tennis","Tischtennis"},
                {"tennis","Tennis"},
                {"volleyball","Volleyball"},
                {"cycling_street","Rennrad"},
                {"cycling_track","Bahnrad"},
                {"dressage","Dressur"},
                {"equestrian_jumping","Springreiten"},
                {"horse_race","Pferderennen"},
                {"bmx","BMX"},
                {"cliff_diving","Klippenspringen"},
                {"climbing","Klettern"},
                {"diving","Tauchen"},
                {"kitesurfing","Kitesurfing"},
                {"mountain_bike","Mountainbike"},
                {"skateboarding","Skateboard"},
                {"skydiving","Fallschirmspringen"},
                {"stand_up_paddling","Stand Up Paddling"},
                {"surfing","Surfen"},
                {"windsurfing","Windsurfen"},
                {"balance_beam","Schwebebalken"},
                {"floor_excercises","Bodenturnen"},
                {"boxing","Boxen"},
                {"fencing","Fechten"},
                {"judo","Judo"},
                {"karate","Karate"},
                {"mixed_martial_arts","Sonstige Kampfsportart"},
                {"sumo_wrestling","Sumo"},
                {"taekwondo","Taekwondo"},
                {"wrestling","Wrestling"},
                {"formula_one","Formel 1"},
                {"motocross","Motocross"},
                {"motorcycle_race","Motorradrennen"},
                {"nascar","Nascar"},
                {"rallye","Rally"},
                {"speedboat","Schnellboot"},
                {"weight_lifting","Gewichtheben"},

                {"archery","Bogenschießen"},
                {"bowling","Bowling"},
                {"yoga","Yoga"},
                {"canoe_slalom","Kanu slalom"},
                {"canoeing","Kanufahren"},
                {"rowing","Rudern"},
                {"sailing","Segeln"},
                {"swimming","Schwimmen"},
                {"synchronized_swimming","Synchronschwimmen"},
                {"water_polo","Wasserpolo"},
                {"waterskiing","Wasserski"},
                {"figure_skating","Eiskunstlauf"},
                {"ice_hockey","Eishockey"},
                {"rink_skating","Paarlauf"},
                {"skiing","Ski"},
                {"snowboarding","Snowboard"},
                {"speed_skating","Eisschnelllauf"},
                {"team_sport","Mannschaftssport"},

                {"camera","Kamera"},
                {"chips","Mikrochip"},
                {"keyboard","Tastatur"},
                {"office_computer","Bürocomputer"},
                {"power_line","Hochspannungsleitung"},
                {"power_station","Kraftwerk"},
                {"radio_telescope","Radioteleskop"},
                {"solar_panel","Solarpanel"},
                {"wind_wheel","Windrad"},

                {"brick_texture","Mauertextur"},
                {"fabric_texture","Stofftextur"},
                {"floor_texture","Bodentextur"},
                {"glass_texture","Glastextur"},
                {"grass_texture","Grastextur"},
                {"ground_texture","Erdetextur"},
                {"ice_texture","Eistextur"},
                {"leaf_texture","Blättertextur"},
                {"metals_texture","Metalltextur"},
                {"paint_texture","Gemäldetextur"},
                {"paper_texture","Papiertextur"},
                {"plastic_texture","Plastiktextur"},
                {"rock_texture","Felstextur"},
                {"sand_texture","Sandtextur"},
                {"stone_texture","Steintextur"},
                {"wood_texture","Holztextur"},

                {"airplane","Flugzeug"},
                {"ambulance","Krankenwagen"},
                {"bicycle","Fahrrad"},
                {"boat","Boot"},
                {"bus","Bus"},
                {"cable_car","Straßenbahn"},
                {"canoe","Kanu"},
                {"car","Auto"},
                {"carriage","Eisenbahnwagen"},
                {"construction_vehicle","Baumaschine"},
                {"crane","Kran"},
                {"fire_truck","Feuerwehr"},
                {"helicopter","Hubschrauber"},
                {"hotair_balloon","Heißluftballon"},
                {"motorcycle","Motorrad"},
                {"police_car","Polizeiauto"},
                {"quad_bike","Quad"},
                {"ship","Schiff"},
                {"steam_train","Dampflok"},
                {"tank","Panzer"},
                {"tractor","Traktor"},
                {"train","Zug"},
                {"tram","Straßenbahn"},
                {"wheelchair","Rollstuhl"},
                {"zeppelin","Zeppelin"},

                {"architecture","Architektur"},
                {"event",_noTranslation},
                {"food","Speise"},
                {"musical_instrument","Musikinstrument"},
                {"nature","Natur"},
                {"other",_noTranslation},
                {"photography","Fotografie"},
                {"place","Platz"},
                {"vehicle","Fahrzeug"},
                {"amphibian","Amphibie"},
                {"aquatic_animal","Wassertier"},
                {"arthropod","Gliedertier"},
                {"insect","Insekt"},
                {"mollusk","Weichtier"},
                {"reptile","Reptil"},
                {"building","Gebäude"},
                {"sight","Sehenswürdigkeit"},
                {"christmas","Weihnachten"},
                {"wedding","Hochzeit"},
                {"bakery_product","Backwaren"},
                {"drink","Getränk"},
                {"drinking_accessoire","Getränkezubehör"},
                {"fruit","Frucht"},
                {"vegetable","Gemüse"},
                {"plant","Pflanze"},
                {"indoor","innen"},
                {"outdoor","außen"},
                {"athletics","Leichtathletik"},
                {"ball_game","Ballsport"},
                {"cycling","Radfahren"},
                {"funsport","Funsport"},
                {"gymnastics","Gymnastik"},
                {"martial_art","Kampfsport"},
                {"racing","Rennen"},
                {"strength_sport","Kraftsport"},
                {"various",_noTranslation},
                {"water_sport","Wassersport"},
                {"winter_sport","Wintersport"},
                {"primate",_noTranslation},
            };
            }

            /// <summary>
            /// Resolves one raw tag in three ways. A known tag returns its label; a sentinel tag
            /// returns an empty string; an unknown tag returns "* " plus the raw name, so "unicorn"
            /// becomes "* unicorn". Lookups are case-sensitive.
            /// </summary>
            public static string Translate(string word)
            {
                string res = string.Empty;
                try
                {
                    // For a missing key the Hashtable indexer returns null and ToString throws
                    // NullReferenceException. A null word makes the indexer throw
                    // ArgumentNullException. The catch below handles both.
                    res = _translator[word].ToString();
                }
                catch (Exception)
                {
                    res = "* " + word;
                }
                // Only the sentinel is blanked; every other result, including the "* " fallback,
                // is returned as it is.
                if (res != _noTranslation)
                {
                    return res;
                }
                return string.Empty;
            }

            /// <summary>
            /// Copies the values into a list so they can be sorted with the default string
            /// comparer, skipping the sentinel. The copy is taken when enumeration starts.
            /// </summary>
            public static IEnumerable<string> AllValues
            {
                get
                {
                    List<string> _list = new List<string>();
                    foreach (string key in _translator.Values)
                    {
                        if (key != _noTranslation)
                        {
                            _list.Add(key);
                        }
                    }
                    _list.Sort();
                    foreach (string key in _list)
                    {
                        yield return key;
                    }
                }
            }

            /// <summary>
            /// Copies the keys and sorts them before yielding, because Hashtable enumeration order
            /// is not defined.
            /// </summary>
            public static IEnumerable<string> AllKeys
            {
                get
                {
                    List<string> _list = new List<string>();
                    foreach (string key in _translator.Keys)
                    {
                        _list.Add(key);
                    }
                    _list.Sort();
                    foreach (string key in _list)
                    {
                        yield return key;
                    }
                }
            }

            /// <summary>
            /// Each item pairs a key with its stored value, not its translated form, so sentinel
            /// entries read as "event -&gt; xxx". The strings are sorted as whole strings, which in
            /// effect orders them by key.
            /// </summary>
            public static IEnumerable<string> AllItems
            {
                get
                {
                    List<string> _list = new List<string>();
                    foreach (string key in _translator.Keys)
                    {
                        string item = key + " -> " + _translator[key];
                        _list.Add(item);
                    }
                    _list.Sort();
                    foreach (string key in _list)
                    {
                        yield return key;
                    }
                }
            }

            public static int Count
            {
                get
                {
                    return _translator.Count;
                }
            }

        }

        /// <summary>
        /// One detected tag with an integer percentage. The raw tag is stored, and translation
        /// happens each time Tag is read.
        /// </summary>
        public class Annotation
        {
            public Annotation(float val, string tag)
            {
                Tag = tag;
                // Converts a fraction to a whole percentage by truncating toward zero: 0.5 gives
                // 50 and 0.876 gives 87, never rounding up to 88.
                PercentConfidence = (int)Math.Truncate(val * 100);
            }
            public int PercentConfidence
            {
                get { return _percentConfidence; }
                set { _percentConfidence = value; }
            }
            public string Tag
            {
                // Reading Tag always returns the translated form, so equality checks, such as the
                // duplicate check in the ImageFileName setter, compare German labels or "* "
                // fallbacks. The raw tag cannot be read back.
                get { return TagTranslation.Translate(_tag); }
                set { _tag = value; }
            }
            private int _percentConfidence;
            private string _tag;
        }

        /// <summary>
        /// Demoversion is listed first, so it is the default value. An engine whose edition was
        /// never mapped therefore reports Demoversion.
        /// </summary>
        public enum Edition
        {
            Demoversion,
            PersonalEdition,
            WebEdition,
            PremiumEdition,
        }

        private ExcireWrapper _tagger;
        private string _lastError;
        private int _minimumConfidence;
        private bool _showAllTags;
        private bool _showPercentage;
        /// <summary>
        /// Shared result list. Only the ImageFileName setter fills it, it is kept sorted by
        /// descending confidence, and every reading member uses it.
        /// </summary>
        private List<Annotation> _annotations = new List<Annotation>();
        /// <summary>
        /// Set by the constructors from the tagger's edition and by Register from the requested
        /// edition. It is not read back from the tagger after Register.
        /// </summary>
        private Edition _currentEdition;
        private string _imageFileName;


        #region IDisposable Support
        /// <summary>
        /// Guard flag that turns a second Dispose call into a no-op instead of disposing the tagger
        /// again through a null reference.
        /// </summary>
        private bool disposedValue = false; // Zum Erkennen redundanter Aufrufe

        /// <summary>
        /// Releases the tagger in both the disposing and non-disposing cases.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _tagger.Dispose();
                // Nulling the field after disposal means later use of the engine fails with
                // NullReferenceException rather than calling a disposed tagger.
                _tagger = null;

                // Set only after the tagger is released. If _tagger.Dispose throws, the flag stays
                // false and a later call tries again.
                disposedValue = true;
            }
        }

        // Dieser Code wird hinzugefügt, um das Dispose-Muster richtig zu implementieren.
        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in Dispose(bool disposing:) ein.
            Dispose(true);
        }
        #endregion
    }
}
