#pragma warning disable 1591

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <summary>
    /// TypeName gives the XML schema type the name ISO639-2Type, which a C# identifier cannot spell
    /// because of the hyphen. Namespace puts that type in the given XML namespace. Schema export
    /// and type matching use these strings, not the C# name, so changing either breaks the contract
    /// with documents and schemas already written against it. Serializable lets formatters that
    /// honor it store values, and those formatters store the underlying int rather than the code
    /// text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ISO639-2Type", Namespace = "http://tormetro.com/fc")]
    [System.SerializableAttribute()]
    public enum ISO6392LanguageCode
    {

        /// <summary>
        /// Abk is declared first, so it has the value 0 and is the default. A field of this type
        /// that is never assigned, or default(ISO6392LanguageCode), reads as Abk, and XmlSerializer
        /// writes it as abk unless the containing type's own attributes say otherwise. No member is
        /// reserved for zero, so telling "no language" apart from this code has to happen outside
        /// the enum, for example with a nullable type.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("abk")]
        Abk,

        /// <summary>
        /// No member has an explicit value, so each one takes the previous value plus 1: Abk is 0,
        /// Ace 1, Ach 2, Ada 3 and Aar 4. Inserting a code between Ace and Ach would turn Ach into
        /// 3 and shift every later member by one. That changes what stored integers,
        /// binary-serialized values and casts from numbers mean, while the XML text stays the same.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ace")]
        Ace,

        [System.Xml.Serialization.XmlEnumAttribute("ach")]
        Ach,

        /// <summary>
        /// The type has no Flags attribute, so combining members with | does not hold several
        /// languages. Ace | Ach is 1 | 2 = 3, which is Ada. Any such combination is either another
        /// member by accident or an undefined number, so keep several languages in a collection of
        /// values instead.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ada")]
        Ada,

        /// <summary>
        /// The XML text is compared exactly, so reading aar gives Aar, while AAR or Aar fails and
        /// Deserialize throws InvalidOperationException. Values are matched against the XmlEnum
        /// string, not the C# name. That is why Aar is rejected even though it spells the member
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("aar")]
        Aar,

        [System.Xml.Serialization.XmlEnumAttribute("afh")]
        Afh,

        [System.Xml.Serialization.XmlEnumAttribute("afr")]
        Afr,

        [System.Xml.Serialization.XmlEnumAttribute("afa")]
        Afa,

        [System.Xml.Serialization.XmlEnumAttribute("aka")]
        Aka,

        [System.Xml.Serialization.XmlEnumAttribute("akk")]
        Akk,

        /// <summary>
        /// ISO 639-2 gives some languages two codes, and this enum keeps both as separate members.
        /// Alb here pairs with sqi near the end, and likewise arm and hye, baq and eus, bur and
        /// mya, chi and zho, cze and ces, dut and nld, fre and fra, geo and kat, ger and deu, gre
        /// and ell, ice and isl, mac and mkd, mao and mri, may and msa, per and fas, rum and ron,
        /// slo and slk, tib and bod, and wel and cym. Each pair has two int values that compare
        /// unequal.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("alb")]
        Alb,

        [System.Xml.Serialization.XmlEnumAttribute("ale")]
        Ale,

        [System.Xml.Serialization.XmlEnumAttribute("alg")]
        Alg,

        /// <summary>
        /// Members are not in alphabetical order of code: tut sits between alg and amh, spa between
        /// car and cat, and nob between bis and bos. Enum.GetValues and any sort by enum value
        /// return this declaration order. A range test such as value &gt;= Alg &amp;&amp; value
        /// &lt;= Amh also includes Tut. Sort by the XML text or the name when alphabetical order is
        /// wanted.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("tut")]
        Tut,

        [System.Xml.Serialization.XmlEnumAttribute("amh")]
        Amh,

        [System.Xml.Serialization.XmlEnumAttribute("apa")]
        Apa,

        [System.Xml.Serialization.XmlEnumAttribute("ara")]
        Ara,

        [System.Xml.Serialization.XmlEnumAttribute("arc")]
        Arc,

        [System.Xml.Serialization.XmlEnumAttribute("arp")]
        Arp,

        [System.Xml.Serialization.XmlEnumAttribute("arn")]
        Arn,

        [System.Xml.Serialization.XmlEnumAttribute("arw")]
        Arw,

        [System.Xml.Serialization.XmlEnumAttribute("arm")]
        Arm,

        [System.Xml.Serialization.XmlEnumAttribute("art")]
        Art,

        [System.Xml.Serialization.XmlEnumAttribute("asm")]
        Asm,

        [System.Xml.Serialization.XmlEnumAttribute("ast")]
        Ast,

        [System.Xml.Serialization.XmlEnumAttribute("ath")]
        Ath,

        [System.Xml.Serialization.XmlEnumAttribute("aus")]
        Aus,

        [System.Xml.Serialization.XmlEnumAttribute("map")]
        Map,

        [System.Xml.Serialization.XmlEnumAttribute("ava")]
        Ava,

        [System.Xml.Serialization.XmlEnumAttribute("ave")]
        Ave,

        [System.Xml.Serialization.XmlEnumAttribute("awa")]
        Awa,

        [System.Xml.Serialization.XmlEnumAttribute("aym")]
        Aym,

        [System.Xml.Serialization.XmlEnumAttribute("aze")]
        Aze,

        /// <summary>
        /// Because the type is marked Serializable, formatters such as BinaryFormatter record a
        /// member by its int value; Ban, for example, is stored as 33. Any reordering or insertion
        /// above it changes which code a stored number turns back into, even though the XML form,
        /// ban, is unaffected.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ban")]
        Ban,

        [System.Xml.Serialization.XmlEnumAttribute("bat")]
        Bat,

        [System.Xml.Serialization.XmlEnumAttribute("bal")]
        Bal,

        [System.Xml.Serialization.XmlEnumAttribute("bam")]
        Bam,

        [System.Xml.Serialization.XmlEnumAttribute("bai")]
        Bai,

        [System.Xml.Serialization.XmlEnumAttribute("bad")]
        Bad,

        [System.Xml.Serialization.XmlEnumAttribute("bnt")]
        Bnt,

        [System.Xml.Serialization.XmlEnumAttribute("bas")]
        Bas,

        [System.Xml.Serialization.XmlEnumAttribute("bak")]
        Bak,

        /// <summary>
        /// Enum.ToString and string interpolation give the C# name Baq, not the XML text baq. The
        /// two differ only in the case of the first letter, which is the pattern across the
        /// members. Code that builds the XML code by hand must either lower-case the name or read
        /// the XmlEnumAttribute through reflection. A future member whose name departs from that
        /// pattern would break the lower-casing route.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("baq")]
        Baq,

        [System.Xml.Serialization.XmlEnumAttribute("btk")]
        Btk,

        [System.Xml.Serialization.XmlEnumAttribute("bej")]
        Bej,

        [System.Xml.Serialization.XmlEnumAttribute("bel")]
        Bel,

        [System.Xml.Serialization.XmlEnumAttribute("bem")]
        Bem,

        [System.Xml.Serialization.XmlEnumAttribute("ben")]
        Ben,

        [System.Xml.Serialization.XmlEnumAttribute("ber")]
        Ber,

        [System.Xml.Serialization.XmlEnumAttribute("bho")]
        Bho,

        [System.Xml.Serialization.XmlEnumAttribute("bih")]
        Bih,

        [System.Xml.Serialization.XmlEnumAttribute("bik")]
        Bik,

        [System.Xml.Serialization.XmlEnumAttribute("bin")]
        Bin,

        [System.Xml.Serialization.XmlEnumAttribute("bis")]
        Bis,

        /// <summary>
        /// Enum.Parse and Enum.TryParse match the C# names, case-sensitively unless ignoreCase is
        /// true. TryParse("nob") fails, while TryParse("nob", true, out v) yields Nob. Both methods
        /// also accept numeric strings: "54" parses to Nob, and a number beyond the last member
        /// parses to an undefined value rather than failing.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("nob")]
        Nob,

        [System.Xml.Serialization.XmlEnumAttribute("bos")]
        Bos,

        [System.Xml.Serialization.XmlEnumAttribute("bra")]
        Bra,

        [System.Xml.Serialization.XmlEnumAttribute("bre")]
        Bre,

        [System.Xml.Serialization.XmlEnumAttribute("bug")]
        Bug,

        [System.Xml.Serialization.XmlEnumAttribute("bul")]
        Bul,

        [System.Xml.Serialization.XmlEnumAttribute("bua")]
        Bua,

        [System.Xml.Serialization.XmlEnumAttribute("bur")]
        Bur,

        [System.Xml.Serialization.XmlEnumAttribute("cad")]
        Cad,

        [System.Xml.Serialization.XmlEnumAttribute("car")]
        Car,

        [System.Xml.Serialization.XmlEnumAttribute("spa")]
        Spa,

        [System.Xml.Serialization.XmlEnumAttribute("cat")]
        Cat,

        [System.Xml.Serialization.XmlEnumAttribute("cau")]
        Cau,

        [System.Xml.Serialization.XmlEnumAttribute("ceb")]
        Ceb,

        [System.Xml.Serialization.XmlEnumAttribute("cel")]
        Cel,

        [System.Xml.Serialization.XmlEnumAttribute("cai")]
        Cai,

        [System.Xml.Serialization.XmlEnumAttribute("chg")]
        Chg,

        [System.Xml.Serialization.XmlEnumAttribute("cmc")]
        Cmc,

        [System.Xml.Serialization.XmlEnumAttribute("cha")]
        Cha,

        [System.Xml.Serialization.XmlEnumAttribute("che")]
        Che,

        [System.Xml.Serialization.XmlEnumAttribute("chr")]
        Chr,

        [System.Xml.Serialization.XmlEnumAttribute("nya")]
        Nya,

        [System.Xml.Serialization.XmlEnumAttribute("chy")]
        Chy,

        [System.Xml.Serialization.XmlEnumAttribute("chb")]
        Chb,

        /// <summary>
        /// Chi and Zho are separate members, and nothing here maps one spelling to the other. A
        /// document written with chi is read back and rewritten as chi, and comparing Chi with Zho
        /// gives false.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("chi")]
        Chi,

        [System.Xml.Serialization.XmlEnumAttribute("chn")]
        Chn,

        [System.Xml.Serialization.XmlEnumAttribute("chp")]
        Chp,

        [System.Xml.Serialization.XmlEnumAttribute("cho")]
        Cho,

        [System.Xml.Serialization.XmlEnumAttribute("zha")]
        Zha,

        [System.Xml.Serialization.XmlEnumAttribute("chu")]
        Chu,

        [System.Xml.Serialization.XmlEnumAttribute("chk")]
        Chk,

        [System.Xml.Serialization.XmlEnumAttribute("chv")]
        Chv,

        [System.Xml.Serialization.XmlEnumAttribute("cop")]
        Cop,

        [System.Xml.Serialization.XmlEnumAttribute("cor")]
        Cor,

        [System.Xml.Serialization.XmlEnumAttribute("cos")]
        Cos,

        [System.Xml.Serialization.XmlEnumAttribute("cre")]
        Cre,

        [System.Xml.Serialization.XmlEnumAttribute("mus")]
        Mus,

        [System.Xml.Serialization.XmlEnumAttribute("crp")]
        Crp,

        [System.Xml.Serialization.XmlEnumAttribute("cpe")]
        Cpe,

        [System.Xml.Serialization.XmlEnumAttribute("cpf")]
        Cpf,

        [System.Xml.Serialization.XmlEnumAttribute("cpp")]
        Cpp,

        [System.Xml.Serialization.XmlEnumAttribute("scr")]
        Scr,

        [System.Xml.Serialization.XmlEnumAttribute("cus")]
        Cus,

        /// <summary>
        /// The XmlEnumAttribute is what binds the lowercase text. If a member lost it,
        /// XmlSerializer would fall back to the member name and write and expect Cze, so documents
        /// containing cze would no longer read.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("cze")]
        Cze,

        [System.Xml.Serialization.XmlEnumAttribute("dak")]
        Dak,

        [System.Xml.Serialization.XmlEnumAttribute("dan")]
        Dan,

        [System.Xml.Serialization.XmlEnumAttribute("day")]
        Day,

        [System.Xml.Serialization.XmlEnumAttribute("del")]
        Del,

        [System.Xml.Serialization.XmlEnumAttribute("din")]
        Din,

        [System.Xml.Serialization.XmlEnumAttribute("div")]
        Div,

        [System.Xml.Serialization.XmlEnumAttribute("doi")]
        Doi,

        [System.Xml.Serialization.XmlEnumAttribute("dgr")]
        Dgr,

        [System.Xml.Serialization.XmlEnumAttribute("dra")]
        Dra,

        [System.Xml.Serialization.XmlEnumAttribute("dua")]
        Dua,

        [System.Xml.Serialization.XmlEnumAttribute("dut")]
        Dut,

        [System.Xml.Serialization.XmlEnumAttribute("dum")]
        Dum,

        [System.Xml.Serialization.XmlEnumAttribute("dyu")]
        Dyu,

        [System.Xml.Serialization.XmlEnumAttribute("dzo")]
        Dzo,

        [System.Xml.Serialization.XmlEnumAttribute("efi")]
        Efi,

        [System.Xml.Serialization.XmlEnumAttribute("egy")]
        Egy,

        [System.Xml.Serialization.XmlEnumAttribute("eka")]
        Eka,

        [System.Xml.Serialization.XmlEnumAttribute("elx")]
        Elx,

        /// <summary>
        /// Only three-letter codes are members, so a two-letter tag such as en, or a regional form
        /// such as en-US, does not deserialize into this type. Callers holding such tags must
        /// convert them to a member such as Eng before assigning, since the serializer will not do
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("eng")]
        Eng,

        [System.Xml.Serialization.XmlEnumAttribute("enm")]
        Enm,

        [System.Xml.Serialization.XmlEnumAttribute("ang")]
        Ang,

        [System.Xml.Serialization.XmlEnumAttribute("epo")]
        Epo,

        [System.Xml.Serialization.XmlEnumAttribute("est")]
        Est,

        [System.Xml.Serialization.XmlEnumAttribute("ewe")]
        Ewe,

        [System.Xml.Serialization.XmlEnumAttribute("ewo")]
        Ewo,

        [System.Xml.Serialization.XmlEnumAttribute("fan")]
        Fan,

        [System.Xml.Serialization.XmlEnumAttribute("fat")]
        Fat,

        [System.Xml.Serialization.XmlEnumAttribute("fao")]
        Fao,

        [System.Xml.Serialization.XmlEnumAttribute("fij")]
        Fij,

        [System.Xml.Serialization.XmlEnumAttribute("fin")]
        Fin,

        [System.Xml.Serialization.XmlEnumAttribute("fiu")]
        Fiu,

        [System.Xml.Serialization.XmlEnumAttribute("fon")]
        Fon,

        /// <summary>
        /// Fre and Fra differ in both value and text. A lookup table or dictionary keyed by this
        /// enum that should treat them alike needs an entry for each, or an earlier step that maps
        /// one onto the other.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("fre")]
        Fre,

        [System.Xml.Serialization.XmlEnumAttribute("frm")]
        Frm,

        [System.Xml.Serialization.XmlEnumAttribute("fro")]
        Fro,

        [System.Xml.Serialization.XmlEnumAttribute("fry")]
        Fry,

        [System.Xml.Serialization.XmlEnumAttribute("fur")]
        Fur,

        [System.Xml.Serialization.XmlEnumAttribute("ful")]
        Ful,

        [System.Xml.Serialization.XmlEnumAttribute("gaa")]
        Gaa,

        [System.Xml.Serialization.XmlEnumAttribute("gla")]
        Gla,

        [System.Xml.Serialization.XmlEnumAttribute("glg")]
        Glg,

        [System.Xml.Serialization.XmlEnumAttribute("lug")]
        Lug,

        [System.Xml.Serialization.XmlEnumAttribute("gay")]
        Gay,

        [System.Xml.Serialization.XmlEnumAttribute("gba")]
        Gba,

        [System.Xml.Serialization.XmlEnumAttribute("gez")]
        Gez,

        [System.Xml.Serialization.XmlEnumAttribute("geo")]
        Geo,

        /// <summary>
        /// The compiler does not check a switch on this enum for completeness. Its default branch
        /// catches any of the 508 members left out, as well as numbers cast in from outside the
        /// declared range. A switch that handles Ger but not Deu, for instance, sends deu documents
        /// to that default branch.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ger")]
        Ger,

        [System.Xml.Serialization.XmlEnumAttribute("nds")]
        Nds,

        [System.Xml.Serialization.XmlEnumAttribute("gmh")]
        Gmh,

        [System.Xml.Serialization.XmlEnumAttribute("goh")]
        Goh,

        [System.Xml.Serialization.XmlEnumAttribute("gem")]
        Gem,

        [System.Xml.Serialization.XmlEnumAttribute("kik")]
        Kik,

        [System.Xml.Serialization.XmlEnumAttribute("gil")]
        Gil,

        [System.Xml.Serialization.XmlEnumAttribute("gon")]
        Gon,

        [System.Xml.Serialization.XmlEnumAttribute("gor")]
        Gor,

        [System.Xml.Serialization.XmlEnumAttribute("got")]
        Got,

        [System.Xml.Serialization.XmlEnumAttribute("grb")]
        Grb,

        [System.Xml.Serialization.XmlEnumAttribute("grc")]
        Grc,

        [System.Xml.Serialization.XmlEnumAttribute("gre")]
        Gre,

        [System.Xml.Serialization.XmlEnumAttribute("grn")]
        Grn,

        [System.Xml.Serialization.XmlEnumAttribute("guj")]
        Guj,

        [System.Xml.Serialization.XmlEnumAttribute("gwi")]
        Gwi,

        [System.Xml.Serialization.XmlEnumAttribute("hai")]
        Hai,

        [System.Xml.Serialization.XmlEnumAttribute("hau")]
        Hau,

        [System.Xml.Serialization.XmlEnumAttribute("haw")]
        Haw,

        [System.Xml.Serialization.XmlEnumAttribute("heb")]
        Heb,

        [System.Xml.Serialization.XmlEnumAttribute("her")]
        Her,

        [System.Xml.Serialization.XmlEnumAttribute("hil")]
        Hil,

        [System.Xml.Serialization.XmlEnumAttribute("him")]
        Him,

        [System.Xml.Serialization.XmlEnumAttribute("hin")]
        Hin,

        [System.Xml.Serialization.XmlEnumAttribute("hmo")]
        Hmo,

        [System.Xml.Serialization.XmlEnumAttribute("hit")]
        Hit,

        [System.Xml.Serialization.XmlEnumAttribute("hmn")]
        Hmn,

        [System.Xml.Serialization.XmlEnumAttribute("hun")]
        Hun,

        [System.Xml.Serialization.XmlEnumAttribute("hup")]
        Hup,

        [System.Xml.Serialization.XmlEnumAttribute("iba")]
        Iba,

        [System.Xml.Serialization.XmlEnumAttribute("ice")]
        Ice,

        [System.Xml.Serialization.XmlEnumAttribute("ido")]
        Ido,

        [System.Xml.Serialization.XmlEnumAttribute("ibo")]
        Ibo,

        [System.Xml.Serialization.XmlEnumAttribute("ijo")]
        Ijo,

        [System.Xml.Serialization.XmlEnumAttribute("ilo")]
        Ilo,

        [System.Xml.Serialization.XmlEnumAttribute("smn")]
        Smn,

        [System.Xml.Serialization.XmlEnumAttribute("inc")]
        Inc,

        [System.Xml.Serialization.XmlEnumAttribute("ine")]
        Ine,

        [System.Xml.Serialization.XmlEnumAttribute("ind")]
        Ind,

        [System.Xml.Serialization.XmlEnumAttribute("ina")]
        Ina,

        [System.Xml.Serialization.XmlEnumAttribute("ile")]
        Ile,

        [System.Xml.Serialization.XmlEnumAttribute("iku")]
        Iku,

        [System.Xml.Serialization.XmlEnumAttribute("ipk")]
        Ipk,

        [System.Xml.Serialization.XmlEnumAttribute("ira")]
        Ira,

        [System.Xml.Serialization.XmlEnumAttribute("gle")]
        Gle,

        [System.Xml.Serialization.XmlEnumAttribute("mga")]
        Mga,

        [System.Xml.Serialization.XmlEnumAttribute("sga")]
        Sga,

        [System.Xml.Serialization.XmlEnumAttribute("iro")]
        Iro,

        [System.Xml.Serialization.XmlEnumAttribute("ita")]
        Ita,

        /// <summary>
        /// The XmlEnum text applies only to XmlSerializer. DataContractSerializer writes the member
        /// name Jpn, and System.Text.Json writes the number by default, or Jpn with its string enum
        /// converter. The lowercase code jpn therefore appears only on the XmlSerializer path.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("jpn")]
        Jpn,

        [System.Xml.Serialization.XmlEnumAttribute("jav")]
        Jav,

        [System.Xml.Serialization.XmlEnumAttribute("jrb")]
        Jrb,

        [System.Xml.Serialization.XmlEnumAttribute("jpr")]
        Jpr,

        [System.Xml.Serialization.XmlEnumAttribute("kab")]
        Kab,

        [System.Xml.Serialization.XmlEnumAttribute("kac")]
        Kac,

        [System.Xml.Serialization.XmlEnumAttribute("kal")]
        Kal,

        [System.Xml.Serialization.XmlEnumAttribute("kam")]
        Kam,

        [System.Xml.Serialization.XmlEnumAttribute("kan")]
        Kan,

        [System.Xml.Serialization.XmlEnumAttribute("kau")]
        Kau,

        [System.Xml.Serialization.XmlEnumAttribute("kaa")]
        Kaa,

        [System.Xml.Serialization.XmlEnumAttribute("kar")]
        Kar,

        [System.Xml.Serialization.XmlEnumAttribute("kas")]
        Kas,

        [System.Xml.Serialization.XmlEnumAttribute("kaw")]
        Kaw,

        [System.Xml.Serialization.XmlEnumAttribute("kaz")]
        Kaz,

        [System.Xml.Serialization.XmlEnumAttribute("kha")]
        Kha,

        [System.Xml.Serialization.XmlEnumAttribute("khm")]
        Khm,

        [System.Xml.Serialization.XmlEnumAttribute("khi")]
        Khi,

        [System.Xml.Serialization.XmlEnumAttribute("kho")]
        Kho,

        [System.Xml.Serialization.XmlEnumAttribute("kmb")]
        Kmb,

        [System.Xml.Serialization.XmlEnumAttribute("kin")]
        Kin,

        [System.Xml.Serialization.XmlEnumAttribute("kir")]
        Kir,

        [System.Xml.Serialization.XmlEnumAttribute("kom")]
        Kom,

        [System.Xml.Serialization.XmlEnumAttribute("kon")]
        Kon,

        [System.Xml.Serialization.XmlEnumAttribute("kok")]
        Kok,

        [System.Xml.Serialization.XmlEnumAttribute("kor")]
        Kor,

        [System.Xml.Serialization.XmlEnumAttribute("kos")]
        Kos,

        [System.Xml.Serialization.XmlEnumAttribute("kpe")]
        Kpe,

        [System.Xml.Serialization.XmlEnumAttribute("kro")]
        Kro,

        [System.Xml.Serialization.XmlEnumAttribute("kua")]
        Kua,

        [System.Xml.Serialization.XmlEnumAttribute("kum")]
        Kum,

        [System.Xml.Serialization.XmlEnumAttribute("kur")]
        Kur,

        [System.Xml.Serialization.XmlEnumAttribute("kru")]
        Kru,

        [System.Xml.Serialization.XmlEnumAttribute("kut")]
        Kut,

        [System.Xml.Serialization.XmlEnumAttribute("lad")]
        Lad,

        [System.Xml.Serialization.XmlEnumAttribute("lah")]
        Lah,

        [System.Xml.Serialization.XmlEnumAttribute("lam")]
        Lam,

        [System.Xml.Serialization.XmlEnumAttribute("lao")]
        Lao,

        [System.Xml.Serialization.XmlEnumAttribute("lat")]
        Lat,

        [System.Xml.Serialization.XmlEnumAttribute("lav")]
        Lav,

        [System.Xml.Serialization.XmlEnumAttribute("ltz")]
        Ltz,

        [System.Xml.Serialization.XmlEnumAttribute("lez")]
        Lez,

        [System.Xml.Serialization.XmlEnumAttribute("lin")]
        Lin,

        [System.Xml.Serialization.XmlEnumAttribute("lit")]
        Lit,

        [System.Xml.Serialization.XmlEnumAttribute("loz")]
        Loz,

        [System.Xml.Serialization.XmlEnumAttribute("lub")]
        Lub,

        [System.Xml.Serialization.XmlEnumAttribute("lua")]
        Lua,

        [System.Xml.Serialization.XmlEnumAttribute("lui")]
        Lui,

        [System.Xml.Serialization.XmlEnumAttribute("smj")]
        Smj,

        [System.Xml.Serialization.XmlEnumAttribute("lun")]
        Lun,

        [System.Xml.Serialization.XmlEnumAttribute("luo")]
        Luo,

        [System.Xml.Serialization.XmlEnumAttribute("lus")]
        Lus,

        [System.Xml.Serialization.XmlEnumAttribute("mac")]
        Mac,

        [System.Xml.Serialization.XmlEnumAttribute("mad")]
        Mad,

        [System.Xml.Serialization.XmlEnumAttribute("mag")]
        Mag,

        [System.Xml.Serialization.XmlEnumAttribute("mai")]
        Mai,

        [System.Xml.Serialization.XmlEnumAttribute("mak")]
        Mak,

        [System.Xml.Serialization.XmlEnumAttribute("mlg")]
        Mlg,

        [System.Xml.Serialization.XmlEnumAttribute("may")]
        May,

        [System.Xml.Serialization.XmlEnumAttribute("mal")]
        Mal,

        [System.Xml.Serialization.XmlEnumAttribute("mlt")]
        Mlt,

        [System.Xml.Serialization.XmlEnumAttribute("mnc")]
        Mnc,

        [System.Xml.Serialization.XmlEnumAttribute("mdr")]
        Mdr,

        [System.Xml.Serialization.XmlEnumAttribute("man")]
        Man,

        [System.Xml.Serialization.XmlEnumAttribute("mni")]
        Mni,

        [System.Xml.Serialization.XmlEnumAttribute("mno")]
        Mno,

        [System.Xml.Serialization.XmlEnumAttribute("glv")]
        Glv,

        [System.Xml.Serialization.XmlEnumAttribute("mao")]
        Mao,

        [System.Xml.Serialization.XmlEnumAttribute("mar")]
        Mar,

        [System.Xml.Serialization.XmlEnumAttribute("chm")]
        Chm,

        [System.Xml.Serialization.XmlEnumAttribute("mah")]
        Mah,

        [System.Xml.Serialization.XmlEnumAttribute("mwr")]
        Mwr,

        [System.Xml.Serialization.XmlEnumAttribute("mas")]
        Mas,

        [System.Xml.Serialization.XmlEnumAttribute("myn")]
        Myn,

        [System.Xml.Serialization.XmlEnumAttribute("men")]
        Men,

        [System.Xml.Serialization.XmlEnumAttribute("mic")]
        Mic,

        [System.Xml.Serialization.XmlEnumAttribute("min")]
        Min,

        [System.Xml.Serialization.XmlEnumAttribute("mis")]
        Mis,

        [System.Xml.Serialization.XmlEnumAttribute("moh")]
        Moh,

        [System.Xml.Serialization.XmlEnumAttribute("mol")]
        Mol,

        [System.Xml.Serialization.XmlEnumAttribute("mkh")]
        Mkh,

        [System.Xml.Serialization.XmlEnumAttribute("lol")]
        Lol,

        [System.Xml.Serialization.XmlEnumAttribute("mon")]
        Mon,

        [System.Xml.Serialization.XmlEnumAttribute("mos")]
        Mos,

        /// <summary>
        /// Removing a member such as Mul, or changing its XmlEnum text, makes any stored document
        /// containing mul fail to deserialize. Removal also shifts the int values of every later
        /// member, just as insertion does.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("mul")]
        Mul,

        [System.Xml.Serialization.XmlEnumAttribute("mun")]
        Mun,

        [System.Xml.Serialization.XmlEnumAttribute("nah")]
        Nah,

        [System.Xml.Serialization.XmlEnumAttribute("nau")]
        Nau,

        [System.Xml.Serialization.XmlEnumAttribute("nav")]
        Nav,

        [System.Xml.Serialization.XmlEnumAttribute("nde")]
        Nde,

        [System.Xml.Serialization.XmlEnumAttribute("nbl")]
        Nbl,

        [System.Xml.Serialization.XmlEnumAttribute("ndo")]
        Ndo,

        [System.Xml.Serialization.XmlEnumAttribute("nep")]
        Nep,

        /// <summary>
        /// The member is named New. C# keywords are lower-case, so the capitalized name compiles
        /// without an @ prefix, and the XML text new is just a string to the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("new")]
        New,

        [System.Xml.Serialization.XmlEnumAttribute("nia")]
        Nia,

        [System.Xml.Serialization.XmlEnumAttribute("nic")]
        Nic,

        [System.Xml.Serialization.XmlEnumAttribute("ssa")]
        Ssa,

        [System.Xml.Serialization.XmlEnumAttribute("niu")]
        Niu,

        [System.Xml.Serialization.XmlEnumAttribute("non")]
        Non,

        [System.Xml.Serialization.XmlEnumAttribute("nai")]
        Nai,

        [System.Xml.Serialization.XmlEnumAttribute("sme")]
        Sme,

        [System.Xml.Serialization.XmlEnumAttribute("nor")]
        Nor,

        [System.Xml.Serialization.XmlEnumAttribute("nno")]
        Nno,

        [System.Xml.Serialization.XmlEnumAttribute("nub")]
        Nub,

        [System.Xml.Serialization.XmlEnumAttribute("nym")]
        Nym,

        [System.Xml.Serialization.XmlEnumAttribute("nyn")]
        Nyn,

        [System.Xml.Serialization.XmlEnumAttribute("nyo")]
        Nyo,

        [System.Xml.Serialization.XmlEnumAttribute("nzi")]
        Nzi,

        [System.Xml.Serialization.XmlEnumAttribute("oci")]
        Oci,

        [System.Xml.Serialization.XmlEnumAttribute("oji")]
        Oji,

        [System.Xml.Serialization.XmlEnumAttribute("ori")]
        Ori,

        [System.Xml.Serialization.XmlEnumAttribute("orm")]
        Orm,

        [System.Xml.Serialization.XmlEnumAttribute("osa")]
        Osa,

        [System.Xml.Serialization.XmlEnumAttribute("oss")]
        Oss,

        [System.Xml.Serialization.XmlEnumAttribute("oto")]
        Oto,

        [System.Xml.Serialization.XmlEnumAttribute("pal")]
        Pal,

        [System.Xml.Serialization.XmlEnumAttribute("pau")]
        Pau,

        [System.Xml.Serialization.XmlEnumAttribute("pli")]
        Pli,

        [System.Xml.Serialization.XmlEnumAttribute("pam")]
        Pam,

        [System.Xml.Serialization.XmlEnumAttribute("pag")]
        Pag,

        [System.Xml.Serialization.XmlEnumAttribute("pan")]
        Pan,

        [System.Xml.Serialization.XmlEnumAttribute("pap")]
        Pap,

        [System.Xml.Serialization.XmlEnumAttribute("paa")]
        Paa,

        [System.Xml.Serialization.XmlEnumAttribute("per")]
        Per,

        [System.Xml.Serialization.XmlEnumAttribute("peo")]
        Peo,

        [System.Xml.Serialization.XmlEnumAttribute("phi")]
        Phi,

        [System.Xml.Serialization.XmlEnumAttribute("phn")]
        Phn,

        [System.Xml.Serialization.XmlEnumAttribute("pon")]
        Pon,

        /// <summary>
        /// Equals and GetHashCode act on the int value, so members work as dictionary or HashSet
        /// keys without a custom comparer. Two values are equal only when they are the same member;
        /// Pol and Por, adjacent here, are 321 and 322.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("pol")]
        Pol,

        [System.Xml.Serialization.XmlEnumAttribute("por")]
        Por,

        [System.Xml.Serialization.XmlEnumAttribute("pra")]
        Pra,

        [System.Xml.Serialization.XmlEnumAttribute("pro")]
        Pro,

        [System.Xml.Serialization.XmlEnumAttribute("pus")]
        Pus,

        [System.Xml.Serialization.XmlEnumAttribute("que")]
        Que,

        [System.Xml.Serialization.XmlEnumAttribute("roh")]
        Roh,

        [System.Xml.Serialization.XmlEnumAttribute("raj")]
        Raj,

        [System.Xml.Serialization.XmlEnumAttribute("rap")]
        Rap,

        [System.Xml.Serialization.XmlEnumAttribute("rar")]
        Rar,

        [System.Xml.Serialization.XmlEnumAttribute("roa")]
        Roa,

        [System.Xml.Serialization.XmlEnumAttribute("rum")]
        Rum,

        [System.Xml.Serialization.XmlEnumAttribute("rom")]
        Rom,

        [System.Xml.Serialization.XmlEnumAttribute("run")]
        Run,

        /// <summary>
        /// XmlSerializer writes and reads the same text, rus, for this member whether the
        /// containing member maps to an XML element or an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("rus")]
        Rus,

        [System.Xml.Serialization.XmlEnumAttribute("sal")]
        Sal,

        [System.Xml.Serialization.XmlEnumAttribute("sam")]
        Sam,

        [System.Xml.Serialization.XmlEnumAttribute("smi")]
        Smi,

        [System.Xml.Serialization.XmlEnumAttribute("smo")]
        Smo,

        [System.Xml.Serialization.XmlEnumAttribute("sad")]
        Sad,

        [System.Xml.Serialization.XmlEnumAttribute("sag")]
        Sag,

        [System.Xml.Serialization.XmlEnumAttribute("san")]
        San,

        [System.Xml.Serialization.XmlEnumAttribute("sat")]
        Sat,

        [System.Xml.Serialization.XmlEnumAttribute("srd")]
        Srd,

        [System.Xml.Serialization.XmlEnumAttribute("sas")]
        Sas,

        [System.Xml.Serialization.XmlEnumAttribute("sco")]
        Sco,

        [System.Xml.Serialization.XmlEnumAttribute("sel")]
        Sel,

        [System.Xml.Serialization.XmlEnumAttribute("sem")]
        Sem,

        [System.Xml.Serialization.XmlEnumAttribute("scc")]
        Scc,

        [System.Xml.Serialization.XmlEnumAttribute("srr")]
        Srr,

        [System.Xml.Serialization.XmlEnumAttribute("shn")]
        Shn,

        [System.Xml.Serialization.XmlEnumAttribute("sna")]
        Sna,

        [System.Xml.Serialization.XmlEnumAttribute("sid")]
        Sid,

        [System.Xml.Serialization.XmlEnumAttribute("sgn")]
        Sgn,

        [System.Xml.Serialization.XmlEnumAttribute("bla")]
        Bla,

        [System.Xml.Serialization.XmlEnumAttribute("snd")]
        Snd,

        [System.Xml.Serialization.XmlEnumAttribute("sin")]
        Sin,

        [System.Xml.Serialization.XmlEnumAttribute("sit")]
        Sit,

        [System.Xml.Serialization.XmlEnumAttribute("sio")]
        Sio,

        [System.Xml.Serialization.XmlEnumAttribute("sms")]
        Sms,

        [System.Xml.Serialization.XmlEnumAttribute("den")]
        Den,

        [System.Xml.Serialization.XmlEnumAttribute("sla")]
        Sla,

        [System.Xml.Serialization.XmlEnumAttribute("slo")]
        Slo,

        [System.Xml.Serialization.XmlEnumAttribute("slv")]
        Slv,

        [System.Xml.Serialization.XmlEnumAttribute("sog")]
        Sog,

        [System.Xml.Serialization.XmlEnumAttribute("som")]
        Som,

        [System.Xml.Serialization.XmlEnumAttribute("son")]
        Son,

        [System.Xml.Serialization.XmlEnumAttribute("snk")]
        Snk,

        [System.Xml.Serialization.XmlEnumAttribute("wen")]
        Wen,

        [System.Xml.Serialization.XmlEnumAttribute("nso")]
        Nso,

        [System.Xml.Serialization.XmlEnumAttribute("sot")]
        Sot,

        [System.Xml.Serialization.XmlEnumAttribute("sai")]
        Sai,

        [System.Xml.Serialization.XmlEnumAttribute("sma")]
        Sma,

        [System.Xml.Serialization.XmlEnumAttribute("suk")]
        Suk,

        [System.Xml.Serialization.XmlEnumAttribute("sux")]
        Sux,

        [System.Xml.Serialization.XmlEnumAttribute("sun")]
        Sun,

        [System.Xml.Serialization.XmlEnumAttribute("sus")]
        Sus,

        [System.Xml.Serialization.XmlEnumAttribute("swa")]
        Swa,

        [System.Xml.Serialization.XmlEnumAttribute("ssw")]
        Ssw,

        [System.Xml.Serialization.XmlEnumAttribute("swe")]
        Swe,

        [System.Xml.Serialization.XmlEnumAttribute("syr")]
        Syr,

        [System.Xml.Serialization.XmlEnumAttribute("tgl")]
        Tgl,

        [System.Xml.Serialization.XmlEnumAttribute("tah")]
        Tah,

        [System.Xml.Serialization.XmlEnumAttribute("tai")]
        Tai,

        [System.Xml.Serialization.XmlEnumAttribute("tgk")]
        Tgk,

        [System.Xml.Serialization.XmlEnumAttribute("tmh")]
        Tmh,

        [System.Xml.Serialization.XmlEnumAttribute("tam")]
        Tam,

        [System.Xml.Serialization.XmlEnumAttribute("tat")]
        Tat,

        [System.Xml.Serialization.XmlEnumAttribute("tel")]
        Tel,

        [System.Xml.Serialization.XmlEnumAttribute("ter")]
        Ter,

        [System.Xml.Serialization.XmlEnumAttribute("tet")]
        Tet,

        [System.Xml.Serialization.XmlEnumAttribute("tha")]
        Tha,

        [System.Xml.Serialization.XmlEnumAttribute("tib")]
        Tib,

        [System.Xml.Serialization.XmlEnumAttribute("tig")]
        Tig,

        [System.Xml.Serialization.XmlEnumAttribute("tir")]
        Tir,

        [System.Xml.Serialization.XmlEnumAttribute("tem")]
        Tem,

        [System.Xml.Serialization.XmlEnumAttribute("tiv")]
        Tiv,

        [System.Xml.Serialization.XmlEnumAttribute("tli")]
        Tli,

        [System.Xml.Serialization.XmlEnumAttribute("tpi")]
        Tpi,

        [System.Xml.Serialization.XmlEnumAttribute("tkl")]
        Tkl,

        [System.Xml.Serialization.XmlEnumAttribute("tog")]
        Tog,

        [System.Xml.Serialization.XmlEnumAttribute("ton")]
        Ton,

        [System.Xml.Serialization.XmlEnumAttribute("tsi")]
        Tsi,

        [System.Xml.Serialization.XmlEnumAttribute("tso")]
        Tso,

        [System.Xml.Serialization.XmlEnumAttribute("tsn")]
        Tsn,

        [System.Xml.Serialization.XmlEnumAttribute("tum")]
        Tum,

        [System.Xml.Serialization.XmlEnumAttribute("tup")]
        Tup,

        [System.Xml.Serialization.XmlEnumAttribute("tur")]
        Tur,

        [System.Xml.Serialization.XmlEnumAttribute("ota")]
        Ota,

        [System.Xml.Serialization.XmlEnumAttribute("tuk")]
        Tuk,

        [System.Xml.Serialization.XmlEnumAttribute("tvl")]
        Tvl,

        [System.Xml.Serialization.XmlEnumAttribute("tyv")]
        Tyv,

        [System.Xml.Serialization.XmlEnumAttribute("twi")]
        Twi,

        [System.Xml.Serialization.XmlEnumAttribute("uga")]
        Uga,

        [System.Xml.Serialization.XmlEnumAttribute("uig")]
        Uig,

        [System.Xml.Serialization.XmlEnumAttribute("ukr")]
        Ukr,

        [System.Xml.Serialization.XmlEnumAttribute("umb")]
        Umb,

        /// <summary>
        /// Members such as und, mis, mul and zxx are ordinary members to the serializer. Nothing in
        /// this enum marks them as different from other codes, so any special handling of them
        /// lives in the code that consumes the value.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("und")]
        Und,

        [System.Xml.Serialization.XmlEnumAttribute("urd")]
        Urd,

        [System.Xml.Serialization.XmlEnumAttribute("uzb")]
        Uzb,

        [System.Xml.Serialization.XmlEnumAttribute("vai")]
        Vai,

        [System.Xml.Serialization.XmlEnumAttribute("ven")]
        Ven,

        [System.Xml.Serialization.XmlEnumAttribute("vie")]
        Vie,

        [System.Xml.Serialization.XmlEnumAttribute("vol")]
        Vol,

        [System.Xml.Serialization.XmlEnumAttribute("vot")]
        Vot,

        [System.Xml.Serialization.XmlEnumAttribute("wak")]
        Wak,

        [System.Xml.Serialization.XmlEnumAttribute("wal")]
        Wal,

        [System.Xml.Serialization.XmlEnumAttribute("wln")]
        Wln,

        [System.Xml.Serialization.XmlEnumAttribute("war")]
        War,

        [System.Xml.Serialization.XmlEnumAttribute("was")]
        Was,

        [System.Xml.Serialization.XmlEnumAttribute("wel")]
        Wel,

        [System.Xml.Serialization.XmlEnumAttribute("wol")]
        Wol,

        [System.Xml.Serialization.XmlEnumAttribute("xho")]
        Xho,

        [System.Xml.Serialization.XmlEnumAttribute("sah")]
        Sah,

        [System.Xml.Serialization.XmlEnumAttribute("yao")]
        Yao,

        [System.Xml.Serialization.XmlEnumAttribute("yap")]
        Yap,

        [System.Xml.Serialization.XmlEnumAttribute("yid")]
        Yid,

        [System.Xml.Serialization.XmlEnumAttribute("yor")]
        Yor,

        [System.Xml.Serialization.XmlEnumAttribute("ypk")]
        Ypk,

        [System.Xml.Serialization.XmlEnumAttribute("znd")]
        Znd,

        [System.Xml.Serialization.XmlEnumAttribute("zap")]
        Zap,

        [System.Xml.Serialization.XmlEnumAttribute("zen")]
        Zen,

        [System.Xml.Serialization.XmlEnumAttribute("zul")]
        Zul,

        /// <summary>
        /// Zun holds 444. The members after it do not continue the code order of those before it,
        /// so the first run goes from Abk at 0 to Zun at 444, and the next run starts at Sqi with
        /// 445.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("zun")]
        Zun,

        /// <summary>sqi is albanian </summary>
        [System.Xml.Serialization.XmlEnumAttribute("sqi")]
        Sqi,

        /// <summary>
        /// Hye is 446, and the run from Sqi through Cym mostly holds the second code of the pairs
        /// listed at Alb. Codes with no earlier partner, such as nqo, srp and syc, are mixed in
        /// among them.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("hye")]
        Hye,

        [System.Xml.Serialization.XmlEnumAttribute("eus")]
        Eus,

        [System.Xml.Serialization.XmlEnumAttribute("mya")]
        Mya,

        [System.Xml.Serialization.XmlEnumAttribute("zho")]
        Zho,

        [System.Xml.Serialization.XmlEnumAttribute("hrv")]
        Hrv,

        [System.Xml.Serialization.XmlEnumAttribute("ces")]
        Ces,

        [System.Xml.Serialization.XmlEnumAttribute("nld")]
        Nld,

        [System.Xml.Serialization.XmlEnumAttribute("fra")]
        Fra,

        [System.Xml.Serialization.XmlEnumAttribute("kat")]
        Kat,

        [System.Xml.Serialization.XmlEnumAttribute("deu")]
        Deu,

        [System.Xml.Serialization.XmlEnumAttribute("ell")]
        Ell,

        [System.Xml.Serialization.XmlEnumAttribute("isl")]
        Isl,

        [System.Xml.Serialization.XmlEnumAttribute("mkd")]
        Mkd,

        [System.Xml.Serialization.XmlEnumAttribute("msa")]
        Msa,

        [System.Xml.Serialization.XmlEnumAttribute("mri")]
        Mri,

        [System.Xml.Serialization.XmlEnumAttribute("nqo")]
        Nqo,

        [System.Xml.Serialization.XmlEnumAttribute("fas")]
        Fas,

        /// <summary>
        /// Rum is 332 and Ron is 463, so the two codes of a pair sit far apart in value. Grouping a
        /// language's codes by value range or adjacency will not work.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ron")]
        Ron,

        /// <summary>srp is serbian </summary>
        [System.Xml.Serialization.XmlEnumAttribute("srp")]
        Srp,

        [System.Xml.Serialization.XmlEnumAttribute("slk")]
        Slk,

        [System.Xml.Serialization.XmlEnumAttribute("syc")]
        Syc,

        /// <summary>bod for tibetan</summary>
        [System.Xml.Serialization.XmlEnumAttribute("bod")]
        Bod,

        /// <summary>cym for welsh</summary>
        [System.Xml.Serialization.XmlEnumAttribute("cym")]
        Cym,

        /// <summary>
        /// Zbl at 469 begins a run of codes with no earlier partner that ends at Cnr. Adding new
        /// codes after Cnr gives them 508, 509 and so on, and leaves every existing int value
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("zbl")]
        Zbl,

        [System.Xml.Serialization.XmlEnumAttribute("zxx")]
        Zxx,

        [System.Xml.Serialization.XmlEnumAttribute("zza")]
        Zza,

        [System.Xml.Serialization.XmlEnumAttribute("srn")]
        Srn,

        [System.Xml.Serialization.XmlEnumAttribute("krl")]
        Krl,

        [System.Xml.Serialization.XmlEnumAttribute("frs")]
        Frs,

        [System.Xml.Serialization.XmlEnumAttribute("anp")]
        Anp,

        [System.Xml.Serialization.XmlEnumAttribute("frr")]
        Frr,

        [System.Xml.Serialization.XmlEnumAttribute("gsw")]
        Gsw,

        [System.Xml.Serialization.XmlEnumAttribute("rup")]
        Rup,

        [System.Xml.Serialization.XmlEnumAttribute("ain")]
        Ain,

        [System.Xml.Serialization.XmlEnumAttribute("alt")]
        Alt,

        [System.Xml.Serialization.XmlEnumAttribute("xal")]
        Xal,

        [System.Xml.Serialization.XmlEnumAttribute("fil")]
        Fil,

        [System.Xml.Serialization.XmlEnumAttribute("mwl")]
        Mwl,

        [System.Xml.Serialization.XmlEnumAttribute("scn")]
        Scn,

        [System.Xml.Serialization.XmlEnumAttribute("nwc")]
        Nwc,

        [System.Xml.Serialization.XmlEnumAttribute("tlh")]
        Tlh,

        [System.Xml.Serialization.XmlEnumAttribute("byn")]
        Byn,

        [System.Xml.Serialization.XmlEnumAttribute("jbo")]
        Jbo,

        [System.Xml.Serialization.XmlEnumAttribute("dsb")]
        Dsb,

        [System.Xml.Serialization.XmlEnumAttribute("hsb")]
        Hsb,

        [System.Xml.Serialization.XmlEnumAttribute("csb")]
        Csb,

        [System.Xml.Serialization.XmlEnumAttribute("crh")]
        Crh,

        [System.Xml.Serialization.XmlEnumAttribute("ady")]
        Ady,

        [System.Xml.Serialization.XmlEnumAttribute("krc")]
        Krc,

        [System.Xml.Serialization.XmlEnumAttribute("mdf")]
        Mdf,

        [System.Xml.Serialization.XmlEnumAttribute("myv")]
        Myv,

        [System.Xml.Serialization.XmlEnumAttribute("udm")]
        Udm,

        [System.Xml.Serialization.XmlEnumAttribute("dar")]
        Dar,

        [System.Xml.Serialization.XmlEnumAttribute("inh")]
        Inh,

        [System.Xml.Serialization.XmlEnumAttribute("nog")]
        Nog,

        [System.Xml.Serialization.XmlEnumAttribute("hat")]
        Hat,

        [System.Xml.Serialization.XmlEnumAttribute("kbd")]
        Kbd,

        [System.Xml.Serialization.XmlEnumAttribute("arg")]
        Arg,

        [System.Xml.Serialization.XmlEnumAttribute("iii")]
        Iii,

        [System.Xml.Serialization.XmlEnumAttribute("lim")]
        Lim,

        [System.Xml.Serialization.XmlEnumAttribute("nap")]
        Nap,

        /// <summary>
        /// Cnr is the last member and holds 507, the largest defined value. C# lets an int above it
        /// be cast to this type without error, but Enum.IsDefined returns false for it and
        /// XmlSerializer throws InvalidOperationException when asked to write it. Check incoming
        /// numbers with Enum.IsDefined before casting. The comma after Cnr is legal C# and lets new
        /// members be added below without touching this line.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("cnr")]
        Cnr,
    }
}
