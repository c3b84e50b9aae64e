// ReSharper disable VirtualMemberCallInConstructor
// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchEventDetailNatureType
    {

        /// <remarks/>
        BadDistance,

        /// <remarks/>
        Delay,

        /// <remarks/>
        DenyGoalByHand,

        /// <remarks/>
        DenyGoalByOffence,

        /// <remarks/>
        Dissent,

        /// <remarks/>
        EnterField,

        /// <remarks/>
        LeaveField,

        /// <remarks/>
        Infringement,

        /// <remarks/>
        SeriousFoul,

        /// <remarks/>
        Spitting,

        /// <remarks/>
        UnsportingHand,

        /// <remarks/>
        UnsportingHold,

        /// <remarks/>
        UnsportingTackle,

        /// <remarks/>
        UnsportingOther,

        /// <remarks/>
        Insulting,

        /// <remarks/>
        Violence,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchEventNatureType
    {

        /// <remarks/>
        Substitution,

        /// <remarks/>
        Yellow,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2ndYellow")]
        Item2ndYellow,

        /// <remarks/>
        Red,

        /// <remarks/>
        Expulsion,

        /// <remarks/>
        Goal,

        /// <remarks/>
        OwnGoal,

        /// <remarks/>
        PenaltyGoal,

        /// <remarks/>
        PenaltyFailed,

        /// <remarks/>
        AccumulatedFoul,

        /// <remarks/>
        TimeOut,

        /// <remarks/>
        Penalty6Goal,

        /// <remarks/>
        Penalty6Failed,

        /// <remarks/>
        Penalty10Goal,

        /// <remarks/>
        Penalty10Failed,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchOfficalRoleNatureType
    {

        /// <remarks/>
        Referee,

        /// <remarks/>
        Referee2,

        /// <remarks/>
        Referee3,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Assistant Referee 1")]
        AssistantReferee1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Assistant Referee 2")]
        AssistantReferee2,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Additional Assistant Referee 1")]
        AdditionalAssistantReferee1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Additional Assistant Referee 2")]
        AdditionalAssistantReferee2,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Reserve Assistant Referee")]
        ReserveAssistantReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Referee Assistant")]
        RefereeAssistant,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Local Referee Assistant")]
        LocalRefereeAssistant,

        /// <remarks/>
        Observer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4. Official")]
        Item4Official,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5. Official")]
        Item5Official,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6. Official")]
        Item6Official,

        /// <remarks/>
        Delegate,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Referee Liaison Officer")]
        RefereeLiaisonOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Venue Director")]
        VenueDirector,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Venue Manager")]
        VenueManager,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Venue Coordinator")]
        VenueCoordinator,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Venue Data Coordinator")]
        VenueDataCoordinator,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Stadium Inspector")]
        StadiumInspector,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Stadium Officer Assistant")]
        StadiumOfficerAssistant,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Doping Control Officer")]
        DopingControlOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Security Officer")]
        SecurityOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Match Reporter")]
        MatchReporter,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Media Officer")]
        MediaOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Delegate Liaison Officer")]
        DelegateLiaisonOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Doping Control Liaison Officer")]
        DopingControlLiaisonOfficer,

        /// <remarks/>
        Timekeeper,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Reserve Official")]
        ReserveOfficial,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Appeal Body")]
        AppealBody,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Disciplinary Commision")]
        DisciplinaryCommision,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Disciplinary Inspector")]
        DisciplinaryInspector,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Team Liaison Officer")]
        TeamLiaisonOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mentor for Delegate")]
        MentorforDelegate,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mentor for Referee Observer")]
        MentorforRefereeObserver,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mentor for Security Officer")]
        MentorforSecurityOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fairplay Observer")]
        FairplayObserver,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tournament Administrator")]
        TournamentAdministrator,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Match Commissioner")]
        MatchCommissioner,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("General Coordinator")]
        GeneralCoordinator,

        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchOfficialCertificationNatureType
    {

        /// <remarks/>
        Elite,

        /// <remarks/>
        First,

        /// <remarks/>
        Second,

        /// <remarks/>
        Third,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Women Elite")]
        WomenElite,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Women First")]
        WomenFirst,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Women Second")]
        WomenSecond,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Women Third")]
        WomenThird,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Futsal Elite")]
        FutsalElite,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Futsal First")]
        FutsalFirst,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Futsal Second")]
        FutsalSecond,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Futsal Third")]
        FutsalThird,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Elite Referee")]
        AFCEliteReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Referee")]
        AFCReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Elite Assistant Referee")]
        AFCEliteAssistantReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Assistant Referee")]
        AFCAssistantReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Elite Futsal Referee")]
        AFCEliteFutsalReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Futsal Referee")]
        AFCFutsalReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TORMETRO Referee")]
        TORMETROReferee,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Category 1")]
        Category1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Category 2")]
        Category2,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Category 3")]
        Category3,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Category 4")]
        Category4,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchOfficialRole
    {

        /// <remarks/>
        Referee,

        /// <remarks/>
        RefereeAssistant,

        /// <remarks/>
        Observer,

        /// <remarks/>
        Delegate,

        /// <remarks/>
        Other,

        /// <remarks/>
        VAR,

        /// <remarks/>
        AVAR,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchPhaseNatureType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1H")]
        Item1H,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2H")]
        Item2H,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1ET")]
        Item1ET,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2ET")]
        Item2ET,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3ET")]
        Item3ET,

        /// <remarks/>
        PEN,

        /// <remarks/>
        PER1,

        /// <remarks/>
        PER2,

        /// <remarks/>
        PER3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchStatusType
    {

        /// <remarks/>
        toSchedule,

        /// <remarks/>
        Scheduled,

        /// <remarks/>
        Postponed,

        /// <remarks/>
        Running,

        /// <remarks/>
        Cancelled,

        /// <remarks/>
        Played,

        /// <remarks/>
        Officialised,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MatchTeamNatureType
    {

        /// <remarks/>
        Home,

        /// <remarks/>
        Away,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum MessageNatureType
    {

        /// <remarks/>
        Insert,

        /// <remarks/>
        Update,

        /// <remarks/>
        Delete,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum NationalIdentifierNature
    {

        /// <remarks/>
        PassportNumber,

        /// <remarks/>
        SocialSecurityNumber,

        /// <remarks/>
        BirthCertificate,

        /// <remarks/>
        TaxID,

        /// <remarks/>
        PersonalID,

        /// <remarks/>
        NationalSystemID,

        /// <remarks/>
        ContinentalSystemID,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum OrganisationNatureType
    {

        /// <remarks/>
        WorldFederation,

        /// <remarks/>
        Confederation,

        /// <remarks/>
        NationalAssociation,

        /// <remarks/>
        RegionalAssociation,

        /// <remarks/>
        Club,

        /// <remarks/>
        Team,

        /// <remarks/>
        School,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MA Academy")]
        MAAcademy,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Grassroot Programme")]
        GrassrootProgramme,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Private Academy")]
        PrivateAcademy,

        /// <remarks/>
        College,

        /// <remarks/>
        University,

        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum OrganisationOfficialRole
    {

        /// <remarks/>
        President,

        /// <remarks/>
        VicePresident,

        /// <remarks/>
        GeneralSecretary,

        /// <remarks/>
        BoardMember,

        /// <remarks/>
        BoardChairman,

        /// <remarks/>
        MediaOfficer,

        /// <remarks/>
        SportsDirector,

        /// <remarks/>
        TechnicalDirector,

        /// <remarks/>
        Owner,

        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum PlayerRegistrationNature
    {

        /// <remarks/>
        Registration,

        /// <remarks/>
        Loan,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum RegistrationLevel
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pro")]
        Pro,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("amateur")]
        Amateur,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum SellOnFee
    {

        /// <remarks/>
        NotAvailable,

        /// <remarks/>
        Yes,

        /// <remarks/>
        No,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum Status
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("active")]
        Active,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("inactive")]
        Inactive,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pending")]
        Pending,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum TeamOfficialCertificationNatureType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UEFA PRO")]
        UEFAPRO,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UEFA A")]
        UEFAA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UEFA B")]
        UEFAB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UEFA Elite Youth A")]
        UEFAEliteYouthA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UEFA Goalkeeper A")]
        UEFAGoalkeeperA,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UEFA Futsal B")]
        UEFAFutsalB,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Professional Coaching Diploma")]
        AFCProfessionalCoachingDiploma,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC A Coaching Certificate")]
        AFCACoachingCertificate,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC B Coaching Certificate")]
        AFCBCoachingCertificate,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC C Coaching Certificate")]
        AFCCCoachingCertificate,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Goalkeeper Coach Level 1")]
        AFCGoalkeeperCoachLevel1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Goalkeeper Coach Level 2")]
        AFCGoalkeeperCoachLevel2,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Goalkeeper Coach Level 3")]
        AFCGoalkeeperCoachLevel3,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Conditioning Coach")]
        AFCConditioningCoach,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFC Futsal Coach")]
        AFCFutsalCoach,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum TeamOfficialRole
    {

        /// <remarks/>
        AssistantCoach,

        /// <remarks/>
        Coach,

        /// <remarks/>
        GoalkeeperCoach,

        /// <remarks/>
        PhysicalTrainer,

        /// <remarks/>
        Physiotherapist,

        /// <remarks/>
        TeamDoctor,

        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tormetro.com/fc")]
    public enum TeamOfficialRoleNatureType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Assistant Coach")]
        AssistantCoach,

        /// <remarks/>
        Coach,

        /// <remarks/>
        Cook,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Equipment Manager")]
        EquipmentManager,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Goalkeeper Coach")]
        GoalkeeperCoach,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Head of Administration")]
        HeadofAdministration,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Head of Delegation")]
        HeadofDelegation,

        /// <remarks/>
        Interpreter,

        /// <remarks/>
        Kinesiologist,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Liaison Officer for Security Matters")]
        LiaisonOfficerforSecurityMatters,

        /// <remarks/>
        Masseur,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Member of Delegation")]
        MemberofDelegation,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Physical Trainer")]
        PhysicalTrainer,

        /// <remarks/>
        Physiotherapist,

        /// <remarks/>
        Player,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Team Doctor")]
        TeamDoctor,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Team Manager")]
        TeamManager,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Team Media Officer")]
        TeamMediaOfficer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Team Official")]
        TeamOfficial,

        /// <remarks/>
        Translator,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Kit Manager")]
        KitManager,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Doping Control Liaison Officer")]
        DopingControlLiaisonOfficer,

        /// <remarks/>
        Director,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2nd Assistant Coach")]
        Item2ndAssistantCoach,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Assistant Physiotherapist")]
        AssistantPhysiotherapist,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Statistician / Assistant Coach")]
        StatisticianAssistantCoach,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Technical Director")]
        TechnicalDirector,

        /// <remarks/>
        Observer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Store-Keeper")]
        StoreKeeper,

        /// <remarks/>
        Waiter,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Website Editor")]
        WebsiteEditor,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scouting Coordinator")]
        ScoutingCoordinator,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Exercise Scientist")]
        ExerciseScientist,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Video Technician")]
        VideoTechnician,

        /// <remarks/>
        Other,
    }


}
