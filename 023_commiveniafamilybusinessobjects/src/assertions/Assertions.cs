/*
 * Holds the localized assertion names and produces the set of person assertions. The static
 * constructor loads every label from the resource manager and reloads them on each language
 * change. PersonAssertions returns new rule instances on each call, and ByName searches such a
 * fresh set by its Name.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.assertions.person;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.assertions
{

    public static class Assertions
    {
        private static readonly IResourceManager ResourceManager = Application.Instanz.GetRootService<IResourceManager>();
        private static void LanguageChanged()
        {
            // person
            BackLinks = ResourceManager.GetLabel("fehlende_rueckbeziehung");
            DeathBeforeBirth = ResourceManager.GetLabel( "tod_vor_der_geburt_definiert");
            ChristeningBeforeBirth = ResourceManager.GetLabel( "taufe_vor_der_geburt_definiert" );
            MaxReasonableAge = ResourceManager.GetLabel("alter_erheblich_groesser_als_lebenserwartung");
            NoFutureEventTime = ResourceManager.GetLabel( "ereignis_in_der_zukunft_definiert" );
            PartnershipBeforeBirth = ResourceManager.GetLabel("start_der_partnerschaft_vor_der_geburt");
            PartnershipAfterDeath = ResourceManager.GetLabel("start_der_partnerschaft_nach_dem_tod");
            PartnershipTooYoung = ResourceManager.GetLabel("bei_start_der_partnerschaft_zu_jung");
            BirthOfChildBeforeBirth = ResourceManager.GetLabel("geburt_eines_kindes_vor_der_eigenen_geburt");
            BirthOfChildAfterDeath = ResourceManager.GetLabel("geburt_eines_kindes_nach_dem_eigenen_tod");
            MarriageBeforeBirth = ResourceManager.GetLabel("heirat_vor_der_geburt");
            MarriageAfterDeath = ResourceManager.GetLabel("heirat_nach_dem_tod");
            MarriageTooYoung = ResourceManager.GetLabel("bei_heirat_zu_jung");
            JobStartLaterThanDeath = ResourceManager.GetLabel("berufseintritt_nach_dem_tod" );
            JobStartEarlierThanBirth = ResourceManager.GetLabel( "berufseintritt_vor_der_geburt" );
            EducationEarlierThanBirth = ResourceManager.GetLabel( "ausbildungbeginn_vor_der_geburt" );
            EducationLaterThanDeath = ResourceManager.GetLabel("ausbildungsbeginn_nach_dem_tod" );
            JustOneActivePartner = ResourceManager.GetLabel("mehr_als_ein_aktiver_partner_definiert");
        }

        /// <summary>
        /// Static field initializers run before this body, so ResourceManager is already set here.
        /// The label fields have no initializers, so nothing later overwrites the values loaded
        /// below.
        /// </summary>
        static Assertions()
        {
            LanguageChanged();
            // Reloads every label field whenever the resource manager reports a language change.
            ResourceManager.LanguageChangedEvent += LanguageChanged;
        }

        /// <summary>
        /// BackLinks and the birth-of-child rules pass these labels as their names, so their Name
        /// is the label in the language active when they were constructed.
        /// </summary>
        public static string BackLinks;
        public static string DeathBeforeBirth;
        public static string ChristeningBeforeBirth;
        public static string MaxReasonableAge;
        public static string NoFutureEventTime;
        public static string PartnershipBeforeBirth;
        public static string PartnershipAfterDeath;
        public static string PartnershipTooYoung;
        public static string BirthOfChildBeforeBirth;
        public static string BirthOfChildAfterDeath;
        public static string MarriageBeforeBirth;
        public static string MarriageAfterDeath;
        public static string MarriageTooYoung;
        public static string JobStartLaterThanDeath;
        public static string JobStartEarlierThanBirth;
        public static string EducationEarlierThanBirth;
        public static string EducationLaterThanDeath; 
        public static string JustOneActivePartner;

        /// <summary>
        /// Creates 18 new instances in a fixed order on every call. State one instance keeps
        /// between HasToAssert and MessageFormat is therefore never shared with instances returned
        /// by another call.
        /// </summary>
        public static IEnumerable<IAssertion<IPerson>> PersonAssertions()
        {
            return new Assertion<IPerson>[]
            {
                new BackLinks(),
                new DeathBeforeBirth(),
                new ChristeningBeforeBirth(),
                new MaximumReasonableAge(),
                new EventDateInFuture(),
                new PartnershipBeforeBirth(),
                new PartnershipAfterDeath(),
                new PartnershipTooYoung(),
                new BirthOfChildBeforeBirth(),
                new BirthOfChildAfterDeath(),
                new MarriageBeforeBirth(),
                new MarriageAfterDeath(),
                new MarriageTooYoung(),
                 new JobStartNotLaterThanDeath(),
                 new JobStartNotEarlierThanBirth(),
                 new EducationNotEarlierThanBirth(),
                 new EducationNotLaterThanDeath(),
                new JustOneActivePartner()
            };
        }

        /// <summary>
        /// Matches Name exactly against freshly built instances and returns null when nothing
        /// matches. A name saved while another language was active may not match after a language
        /// change, because the names follow the current labels.
        /// </summary>
        public static IAssertion<IPerson> ByName(string name)
        {
            return PersonAssertions().FirstOrDefault(a => a.Name == name);
        }
    }
}
