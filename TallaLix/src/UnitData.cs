/*
 * The full editable state of one character on top of Unit: current and maximum vitals, combat and
 * skill values, relation lists, traits, martial and luck collections, appearance parts and
 * companion data. Every property is field-backed; its setter stores the value and then raises
 * PropertyChanged through the inherited OnPropertyChanged, so bound views refresh after each
 * assignment. No setter validates, clamps or compares against the old value, and no property reads
 * another, so whoever assigns values keeps them consistent. Collections and object references stay
 * null until assigned.
 */
using System.Collections.ObjectModel;

namespace TallaLix
{
    public class UnitData : Unit
    {
        /// <summary>
        /// Backing field for the Elder property further down. It sits apart from that property but
        /// works like every other backing field and is null until Elder is set.
        /// </summary>
        private Elder elder;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the new value equals
        /// the old one, because no equality check comes first. The same holds for each property in
        /// this class.
        /// </summary>
        public bool IsDie
        {
            get => isDie; set
            {
                isDie = value;
                OnPropertyChanged("IsDie");
            }
        }

        private bool isDie;
        /// <summary>
        /// Age and AgeMax are independent values. Nothing keeps Age at or below AgeMax, so Age 120
        /// with AgeMax 100 is stored exactly as given.
        /// </summary>
        public int Age
        {
            get => age; set
            {
                age = value;
                OnPropertyChanged("Age");
            }
        }

        private int age;
        public int AgeMax
        {
            get => ageMax; set
            {
                ageMax = value;
                OnPropertyChanged("AgeMax");
            }
        }
        private int ageMax;

        /// <summary>
        /// Mood with MoodMax, like each current/max pair below, shares no logic. A caller that
        /// wants Mood kept within 0 to MoodMax has to clamp it before assigning.
        /// </summary>
        public int Mood
        {
            get => mood; set
            {
                mood = value;
                OnPropertyChanged("Mood");
            }
        }

        private int mood;

        public int MoodMax
        {
            get => moodMax; set
            {
                moodMax = value;
                OnPropertyChanged("MoodMax");
            }
        }

        private int moodMax;

        /// <summary>
        /// Health, Energy, HP, MP, SP and DP each pair with a ...Max property. All are plain ints,
        /// so negative values or values above their maximum are stored unchanged.
        /// </summary>
        public int Health
        {
            get => health; set
            {
                health = value;
                OnPropertyChanged("Health");
            }
        }
        private int health;

        public int HealthMax
        {
            get => healthMax; set
            {
                healthMax = value;
                OnPropertyChanged("HealthMax");
            }
        }
        private int healthMax;

        public int Energy
        {
            get => energy; set
            {
                energy = value;
                OnPropertyChanged("Energy");
            }
        }
        private int energy;

        public int EnergyMax
        {
            get => energyMax; set
            {
                energyMax = value;
                OnPropertyChanged("EnergyMax");
            }
        }
        private int energyMax;

        /// <summary>
        /// The literal passed to OnPropertyChanged must match the property name exactly, here "HP".
        /// Bindings on HP learn of changes only through that string, so renaming the property means
        /// changing the literal too.
        /// </summary>
        public int HP
        {
            get => hP; set
            {
                hP = value;
                OnPropertyChanged("HP");
            }
        }
        private int hP;

        public int HPMax
        {
            get => hPMax; set
            {
                hPMax = value;
                OnPropertyChanged("HPMax");
            }
        }
        private int hPMax;

        public int MP
        {
            get => mP; set
            {
                mP = value;
                OnPropertyChanged("MP");
            }
        }
        private int mP;

        public int MPMax
        {
            get => mPMax; set
            {
                mPMax = value;
                OnPropertyChanged("MPMax");
            }
        }
        private int mPMax;

        /// <summary>
        /// SP follows the same pattern as HP and MP. Setting SPMax raises no notification for SP,
        /// and the reverse also holds.
        /// </summary>
        public int SP
        {
            get => sP; set
            {
                sP = value;
                OnPropertyChanged("SP");
            }
        }
        private int sP;

        public int SPMax
        {
            get => sPMax; set
            {
                sPMax = value;
                OnPropertyChanged("SPMax");
            }
        }
        private int sPMax;

        /// <summary>
        /// This Luck is an int score, separate from the BornLuck, AfterLuck, FateLuck and
        /// TaoistHeart collections. Inside ObservableCollection&lt;Luck&gt; the compiler resolves
        /// the name as the type, not this property.
        /// </summary>
        public int Luck
        {
            get => luck; set
            {
                luck = value;
                OnPropertyChanged("Luck");
            }
        }
        private int luck;

        public int Talent
        {
            get => talent; set
            {
                talent = value;
                OnPropertyChanged("Talent");
            }
        }
        private int talent;

        public int Beauty
        {
            get => beauty; set
            {
                beauty = value;
                OnPropertyChanged("Beauty");
            }
        }
        private int beauty;

        public int Reputation
        {
            get => reputation; set
            {
                reputation = value;
                OnPropertyChanged("Reputation");
            }
        }
        private int reputation;

        /// <summary>
        /// Combat values from Attack through GuardValue are stored raw. Nothing in this class
        /// derives them from traits, martial data or dress, so each must be assigned directly.
        /// </summary>
        public int Attack
        {
            get => attack; set
            {
                attack = value;
                OnPropertyChanged("Attack");
            }
        }
        private int attack;

        public int Defense
        {
            get => defense; set
            {
                defense = value;
                OnPropertyChanged("Defense");
            }
        }
        private int defense;

        public int FootSpeed
        {
            get => footSpeed; set
            {
                footSpeed = value;
                OnPropertyChanged("FootSpeed");
            }
        }
        private int footSpeed;

        /// <summary>
        /// PhycicalFree and MagicFree keep the spelling of their names in the notification literals
        /// as well. A listener subscribing by name has to use that exact spelling.
        /// </summary>
        public int PhycicalFree
        {
            get => phycicalFree; set
            {
                phycicalFree = value;
                OnPropertyChanged("PhycicalFree");
            }
        }
        private int phycicalFree;

        public int MagicFree
        {
            get => magicFree; set
            {
                magicFree = value;
                OnPropertyChanged("MagicFree");
            }
        }
        private int magicFree;

        /// <summary>
        /// Crit and CritValue, like Guard and GuardValue, live in separate fields with separate
        /// notifications. Changing one raises nothing for the other.
        /// </summary>
        public int Crit
        {
            get => crit; set
            {
                crit = value;
                OnPropertyChanged("Crit");
            }
        }
        private int crit;

        public int Guard
        {
            get => guard; set
            {
                guard = value;
                OnPropertyChanged("Guard");
            }
        }
        private int guard;

        public int MoveSpeed
        {
            get => moveSpeed; set
            {
                moveSpeed = value;
                OnPropertyChanged("MoveSpeed");
            }
        }
        private int moveSpeed;

        public int CritValue
        {
            get => critValue; set
            {
                critValue = value;
                OnPropertyChanged("CritValue");
            }
        }
        private int critValue;

        public int GuardValue
        {
            get => guardValue; set
            {
                guardValue = value;
                OnPropertyChanged("GuardValue");
            }
        }
        private int guardValue;

        /// <summary>
        /// A plain counter: no member here spends or grants points, so any lower bound or decrement
        /// happens where it is assigned.
        /// </summary>
        public int AbilityPoint
        {
            get => abilityPoint; set
            {
                abilityPoint = value;
                OnPropertyChanged("AbilityPoint");
            }
        }
        private int abilityPoint;

        /// <summary>
        /// BasisBlade through BasisWind form a block of independent ints that each notify only
        /// under their own name. A view showing a sum of them must listen to every one.
        /// </summary>
        public int BasisBlade
        {
            get => basisBlade; set
            {
                basisBlade = value;
                OnPropertyChanged("BasisBlade");
            }
        }
        private int basisBlade;

        public int BasisSpear
        {
            get => basisSpear; set
            {
                basisSpear = value;
                OnPropertyChanged("BasisSpear");
            }
        }
        private int basisSpear;

        public int BasisSword
        {
            get => basisSword; set
            {
                basisSword = value;
                OnPropertyChanged("BasisSword");
            }
        }
        private int basisSword;

        public int BasisFist
        {
            get => basisFist; set
            {
                basisFist = value;
                OnPropertyChanged("BasisFist");
            }
        }
        private int basisFist;

        public int BasisPalm
        {
            get => basisPalm; set
            {
                basisPalm = value;
                OnPropertyChanged("BasisPalm");
            }
        }
        private int basisPalm;

        public int BasisFinger
        {
            get => basisFinger; set
            {
                basisFinger = value;
                OnPropertyChanged("BasisFinger");
            }
        }
        private int basisFinger;

        public int BasisFire
        {
            get => basisFire; set
            {
                basisFire = value;
                OnPropertyChanged("BasisFire");
            }
        }
        private int basisFire;

        public int BasisFroze
        {
            get => basisFroze; set
            {
                basisFroze = value;
                OnPropertyChanged("BasisFroze");
            }
        }
        private int basisFroze;

        public int BasisThunder
        {
            get => basisThunder; set
            {
                basisThunder = value;
                OnPropertyChanged("BasisThunder");
            }
        }
        private int basisThunder;

        public int BasisEarth
        {
            get => basisEarth; set
            {
                basisEarth = value;
                OnPropertyChanged("BasisEarth");
            }
        }
        private int basisEarth;

        public int BasisWood
        {
            get => basisWood; set
            {
                basisWood = value;
                OnPropertyChanged("BasisWood");
            }
        }
        private int basisWood;

        public int BasisWind
        {
            get => basisWind; set
            {
                basisWind = value;
                OnPropertyChanged("BasisWind");
            }
        }
        private int basisWind;

        /// <summary>
        /// RefineElixir through Mine continue the same pattern as an independent block. None of
        /// them depends on the Basis values above.
        /// </summary>
        public int RefineElixir
        {
            get => refineElixir; set
            {
                refineElixir = value;
                OnPropertyChanged("RefineElixir");
            }
        }
        private int refineElixir;

        public int RefineWeapon
        {
            get => refineWeapon; set
            {
                refineWeapon = value;
                OnPropertyChanged("RefineWeapon");
            }
        }
        private int refineWeapon;

        public int Geomancy
        {
            get => geomancy; set
            {
                geomancy = value;
                OnPropertyChanged("Geomancy");
            }
        }
        private int geomancy;

        public int Symbol
        {
            get => symbol; set
            {
                symbol = value;
                OnPropertyChanged("Symbol");
            }
        }
        private int symbol;

        public int Herbal
        {
            get => herbal; set
            {
                herbal = value;
                OnPropertyChanged("Herbal");
            }
        }
        private int herbal;

        public int Mine
        {
            get => mine; set
            {
                mine = value;
                OnPropertyChanged("Mine");
            }
        }
        private int mine;

        /// <summary>
        /// StandUp and StandDown are two separate values, and no rule here orders them or keeps
        /// either non-negative.
        /// </summary>
        public int StandUp
        {
            get => standUp; set
            {
                standUp = value;
                OnPropertyChanged("StandUp");
            }
        }
        private int standUp;

        public int StandDown
        {
            get => standDown; set
            {
                standDown = value;
                OnPropertyChanged("StandDown");
            }
        }
        private int standDown;

        /// <summary>
        /// DP pairs with DPMax like the other current/max pairs, and no cap is applied.
        /// </summary>
        public int DP
        {
            get => dP; set
            {
                dP = value;
                OnPropertyChanged("DP");
            }
        }
        private int dP;

        public int DPMax
        {
            get => dPMax; set
            {
                dPMax = value;
                OnPropertyChanged("DPMax");
            }
        }
        private int dPMax;

        /// <summary>
        /// Money is an int, so it cannot hold more than int.MaxValue. In the default unchecked
        /// context, caller arithmetic past that limit wraps to a negative value before it reaches
        /// this setter.
        /// </summary>
        public int Money
        {
            get => money; set
            {
                money = value;
                OnPropertyChanged("Money");
            }
        }
        private int money;

        public int WorldView
        {
            get => worldView; set
            {
                worldView = value;
                OnPropertyChanged("WorldView");
            }
        }
        private int worldView;

        /// <summary>
        /// Assigning a new collection raises PropertyChanged for Parent, but adding or removing
        /// items raises only the collection's own CollectionChanged. A listener needs both to see
        /// every change.
        /// </summary>
        public ObservableCollection<Relation> Parent
        {
            get => parent; set
            {
                parent = value;
                OnPropertyChanged("Parent");
            }
        }
        private ObservableCollection<Relation> parent;

        public ObservableCollection<Relation> Children
        {
            get => children; set
            {
                children = value;
                OnPropertyChanged("Children");
            }
        }
        private ObservableCollection<Relation> children;


        /// <summary>
        /// A list kept apart from Children. No code here moves, mirrors or deduplicates entries
        /// between the two.
        /// </summary>
        public ObservableCollection<Relation> ChildrenPrivate
        {
            get => childrenPrivate; set
            {
                childrenPrivate = value;
                OnPropertyChanged("ChildrenPrivate");
            }
        }
        private ObservableCollection<Relation> childrenPrivate;

        public ObservableCollection<Relation> Brother
        {
            get => brother; set
            {
                brother = value;
                OnPropertyChanged("Brother");
            }
        }
        private ObservableCollection<Relation> brother;

        /// <summary>
        /// ParentBack, ChildrenBack and BrotherBack are distinct from Parent, Children and Brother.
        /// This class never syncs them, so whoever fills one decides whether its counterpart
        /// matches.
        /// </summary>
        public ObservableCollection<Relation> ParentBack
        {
            get => parentBack; set
            {
                parentBack = value;
                OnPropertyChanged("ParentBack");
            }
        }
        private ObservableCollection<Relation> parentBack;

        public ObservableCollection<Relation> ChildrenBack
        {
            get => childrenBack; set
            {
                childrenBack = value;
                OnPropertyChanged("ChildrenBack");
            }
        }
        private ObservableCollection<Relation> childrenBack;

        public ObservableCollection<Relation> BrotherBack
        {
            get => brotherBack; set
            {
                brotherBack = value;
                OnPropertyChanged("BrotherBack");
            }
        }
        private ObservableCollection<Relation> brotherBack;

        /// <summary>
        /// Married and Lover are independent lists. Nothing prevents one Relation from appearing in
        /// both, or twice in the same list.
        /// </summary>
        public ObservableCollection<Relation> Married
        {
            get => married; set
            {
                married = value;
                OnPropertyChanged("Married");
            }
        }
        private ObservableCollection<Relation> married;

        public ObservableCollection<Relation> Lover
        {
            get => lover; set
            {
                lover = value;
                OnPropertyChanged("Lover");
            }
        }
        private ObservableCollection<Relation> lover;

        /// <summary>
        /// Master and Student work the same way: nothing here adds the reverse entry to the other
        /// unit's list.
        /// </summary>
        public ObservableCollection<Relation> Master
        {
            get => master; set
            {
                master = value;
                OnPropertyChanged("Master");
            }
        }
        private ObservableCollection<Relation> master;

        public ObservableCollection<Relation> Student
        {
            get => student; set
            {
                student = value;
                OnPropertyChanged("Student");
            }
        }
        private ObservableCollection<Relation> student;

        /// <summary>
        /// The property shares its name with its element type. In the type argument the compiler
        /// resolves Relation as the type, so both uses compile side by side.
        /// </summary>
        public ObservableCollection<Relation> Relation
        {
            get => relation; set
            {
                relation = value;
                OnPropertyChanged("Relation");
            }
        }
        private ObservableCollection<Relation> relation;

        /// <summary>
        /// The only float in the class. The setter keeps fractional and out-of-range values exactly
        /// as given.
        /// </summary>
        public float IntimToPlayer
        {
            get
            {
                return intimToPlayer;
            }
            set
            {
                intimToPlayer = value;
                OnPropertyChanged("IntimToPlayer");
            }
        }

        private float intimToPlayer;

        /// <summary>
        /// PointX and PointY are set and notified separately, so moving a unit raises two
        /// PropertyChanged events. A listener can see the new X paired with the old Y in between.
        /// </summary>
        public int PointX { get => pointX; set { pointX = value; OnPropertyChanged("PointX"); } }
        private int pointX;

        public int PointY { get => pointY; set { pointY = value; OnPropertyChanged("PointY"); } }
        private int pointY;

        /// <summary>
        /// A plain int with no bounds. Nothing here changes it when IsDie changes.
        /// </summary>
        public int Resurge { get => resurge; set { resurge = value; OnPropertyChanged("Resurge"); } }
        private int resurge;

        /// <summary>
        /// SexType, Sex and BattleSex are three independent fields of type SexType. Setting one
        /// never updates the others.
        /// </summary>
        public SexType SexType { get => sexType; set { sexType = value; OnPropertyChanged("SexType"); } }
        private SexType sexType;

        /// <summary>
        /// InTrait, OutTrait1 and OutTrait2 share the Character type but are separate slots. No
        /// check stops two of them from holding the same value.
        /// </summary>
        public Character InTrait
        {
            get => inTrait;
            set
            {
                inTrait = value;
                OnPropertyChanged("InTrait");
            }
        }
        private Character inTrait;

        public Character OutTrait1
        {
            get => outTrait1;
            set
            {
                outTrait1 = value;
                OnPropertyChanged("OutTrait1");
            }
        }
        private Character outTrait1;

        public Character OutTrait2
        {
            get => outTrait2;
            set
            {
                outTrait2 = value;
                OnPropertyChanged("OutTrait2");
            }
        }
        private Character outTrait2;

        /// <summary>
        /// Hobby1 to Hobby3 are three separate Hobby slots, and duplicates among them are not
        /// rejected.
        /// </summary>
        public Hobby Hobby1
        {
            get => hobby1;
            set
            {
                hobby1 = value;
                OnPropertyChanged("Hobby1");
            }
        }
        private Hobby hobby1;

        public Hobby Hobby2
        {
            get => hobby2;
            set
            {
                hobby2 = value;
                OnPropertyChanged("Hobby2");
            }
        }
        private Hobby hobby2;

        public Hobby Hobby3
        {
            get => hobby3;
            set
            {
                hobby3 = value;
                OnPropertyChanged("Hobby3");
            }
        }
        private Hobby hobby3;



        /// <summary>
        /// The setter keeps the caller's collection instance. Later edits made through that same
        /// reference appear here and raise only its CollectionChanged.
        /// </summary>
        public ObservableCollection<MartialData> MartialData { get => martialData; set { martialData = value; OnPropertyChanged("MartialData"); } }
        private ObservableCollection<MartialData> martialData;

        /// <summary>
        /// A single SkillGroup reference that nothing here derives from MartialData. It stays null
        /// until assigned.
        /// </summary>
        public SkillGroup SkillGroup
        {
            get => skillGroup;
            set
            {
                skillGroup = value;
                OnPropertyChanged("SkillGroup");
            }
        }
        private SkillGroup skillGroup;

        /// <summary>
        /// MainType1 to MainType3 and ViceType1A to ViceType3B are nine independent Field slots.
        /// Pairing each main slot with an A and B slot exists only in the names; no code enforces
        /// it.
        /// </summary>
        public Field MainType1
        {
            get => mainType1;
            set
            {
                mainType1 = value;
                OnPropertyChanged("MainType1");
            }
        }
        private Field mainType1;

        public Field MainType2
        {
            get => mainType2;
            set
            {
                mainType2 = value;
                OnPropertyChanged("MainType2");
            }
        }
        private Field mainType2;

        public Field MainType3
        {
            get => mainType3;
            set
            {
                mainType3 = value;
                OnPropertyChanged("MainType3");
            }
        }
        private Field mainType3;

        public Field ViceType1A
        {
            get => viceType1A;
            set
            {
                viceType1A = value;
                OnPropertyChanged("ViceType1A");
            }
        }
        private Field viceType1A;

        public Field ViceType1B
        {
            get => viceType1B;
            set
            {
                viceType1B = value;
                OnPropertyChanged("ViceType1B");
            }
        }
        private Field viceType1B;

        public Field ViceType2A
        {
            get => viceType2A;
            set
            {
                viceType2A = value;
                OnPropertyChanged("ViceType2A");
            }
        }
        private Field viceType2A;

        public Field ViceType2B
        {
            get => viceType2B;
            set
            {
                viceType2B = value;
                OnPropertyChanged("ViceType2B");
            }
        }
        private Field viceType2B;

        public Field ViceType3A
        {
            get => viceType3A;
            set
            {
                viceType3A = value;
                OnPropertyChanged("ViceType3A");
            }
        }
        private Field viceType3A;

        public Field ViceType3B
        {
            get => viceType3B;
            set
            {
                viceType3B = value;
                OnPropertyChanged("ViceType3B");
            }
        }
        private Field viceType3B;

        /// <summary>
        /// TaoistSeed and HeartLevel are single values unrelated in code to the TaoistHeart
        /// collection below.
        /// </summary>
        public TaoistSeed TaoistSeed
        {
            get => taoistSeed;
            set
            {
                taoistSeed = value;
                OnPropertyChanged("TaoistSeed");
            }
        }
        private TaoistSeed taoistSeed;

        public HeartLevel HeartLevel
        {
            get => heartLevel;
            set
            {
                heartLevel = value;
                OnPropertyChanged("HeartLevel");
            }
        }
        private HeartLevel heartLevel;

        /// <summary>
        /// This single Appellation is separate from the Appellations collection. Nothing checks
        /// that it is contained in that list.
        /// </summary>
        public Appellation Appellation
        {
            get => appellation;
            set
            {
                appellation = value;
                OnPropertyChanged("Appellation");
            }
        }
        private Appellation appellation;

        /// <summary>
        /// Backed by the elder field declared at the top of the class.
        /// </summary>
        public Elder Elder
        {
            get => elder;
            set
            {
                elder = value;
                OnPropertyChanged("Elder");
            }
        }
        /// <summary>
        /// The Prop collection replaces as a whole through this setter. Item-level changes only
        /// raise the collection's own events.
        /// </summary>
        public ObservableCollection<Prop> Prop
        {
            get => prop;
            set
            {
                prop = value;
                OnPropertyChanged("Prop");
            }
        }
        private ObservableCollection<Prop> prop;

        /// <summary>
        /// BornLuck, AfterLuck, FateLuck and TaoistHeart all hold Luck items and are filled
        /// independently. An item can appear in more than one of them.
        /// </summary>
        public ObservableCollection<Luck> BornLuck { get => bornLuck; set { bornLuck = value; OnPropertyChanged("BornLuck"); } }
        private ObservableCollection<Luck> bornLuck;

        public ObservableCollection<Luck> AfterLuck { get => afterLuck; set { afterLuck = value; OnPropertyChanged("AfterLuck"); } }
        private ObservableCollection<Luck> afterLuck;

        public ObservableCollection<Luck> FateLuck { get => fateLuck; set { fateLuck = value; OnPropertyChanged("FateLuck"); } }
        private ObservableCollection<Luck> fateLuck;

        public ObservableCollection<Luck> TaoistHeart { get => taoistHeart; set { taoistHeart = value; OnPropertyChanged("TaoistHeart"); } }
        private ObservableCollection<Luck> taoistHeart;

        public ObservableCollection<Appellation> Appellations { get => appellations; set { appellations = value; OnPropertyChanged("Appellations"); } }
        private ObservableCollection<Appellation> appellations;



        /// <summary>
        /// The appearance slots from Hat on use underscore-prefixed fields and block-bodied
        /// accessors, but they store and notify exactly like the properties above.
        /// </summary>
        public DressData Hat
        {
            get { return _Hat; }
            set { _Hat = value; OnPropertyChanged("Hat"); }
        }
        private DressData _Hat;

        public DressData HairFront
        {
            get { return _HairFront; }
            set { _HairFront = value; OnPropertyChanged("HairFront"); }
        }
        private DressData _HairFront;

        public DressData Hair
        {
            get { return _Hair; }
            set { _Hair = value; OnPropertyChanged("Hair"); }
        }
        private DressData _Hair;

        public DressData Eyes
        {
            get { return _Eyes; }
            set { _Eyes = value; OnPropertyChanged("Eyes"); }
        }
        private DressData _Eyes;

        public DressData EyeBrows
        {
            get { return _EyeBrows; }
            set { _EyeBrows = value; OnPropertyChanged("EyeBrows"); }
        }
        private DressData _EyeBrows;

        public DressData Mouth
        {
            get { return _Mouth; }
            set { _Mouth = value; OnPropertyChanged("Mouth"); }
        }
        private DressData _Mouth;

        public DressData Nose
        {
            get { return _Nose; }
            set { _Nose = value; OnPropertyChanged("Nose"); }
        }
        private DressData _Nose;

        public DressData Head
        {
            get { return _Head; }
            set { _Head = value; OnPropertyChanged("Head"); }
        }
        private DressData _Head;

        public DressData Back
        {
            get { return _Back; }
            set { _Back = value; OnPropertyChanged("Back"); }
        }
        private DressData _Back;

        public DressData Body
        {
            get { return _Body; }
            set { _Body = value; OnPropertyChanged("Body"); }
        }
        private DressData _Body;

        public SexType Sex
        {
            get { return _Sex; }
            set { _Sex = value; OnPropertyChanged("Sex"); }
        }
        private SexType _Sex;

        /// <summary>
        /// FaceFull, FaceLeft and FaceRight are independent DressData slots. Setting FaceFull does
        /// not clear the side slots.
        /// </summary>
        public DressData FaceFull
        {
            get { return _FaceFull; }
            set { _FaceFull = value; OnPropertyChanged("FaceFull"); }
        }
        private DressData _FaceFull;

        public DressData FaceLeft
        {
            get { return _FaceLeft; }
            set { _FaceLeft = value; OnPropertyChanged("FaceLeft"); }
        }
        private DressData _FaceLeft;

        public DressData FaceRight
        {
            get { return _FaceRight; }
            set { _FaceRight = value; OnPropertyChanged("FaceRight"); }
        }
        private DressData _FaceRight;

        public DressData ForeHead
        {
            get { return _ForeHead; }
            set { _ForeHead = value; OnPropertyChanged("ForeHead"); }
        }
        private DressData _ForeHead;

        /// <summary>
        /// The Battle-prefixed slots form a second appearance set beside Body, Back, Hat, Hair and
        /// Head. None copies from its counterpart, so both sets have to be assigned.
        /// </summary>
        public DressData BattleBody
        {
            get { return _BattleBody; }
            set { _BattleBody = value; OnPropertyChanged("BattleBody"); }
        }
        private DressData _BattleBody;

        public DressData BattleBack
        {
            get { return _BattleBack; }
            set { _BattleBack = value; OnPropertyChanged("BattleBack"); }
        }
        private DressData _BattleBack;

        public DressData BattleHat
        {
            get { return _BattleHat; }
            set { _BattleHat = value; OnPropertyChanged("BattleHat"); }
        }
        private DressData _BattleHat;

        public DressData BattleHair
        {
            get { return _BattleHair; }
            set { _BattleHair = value; OnPropertyChanged("BattleHair"); }
        }
        private DressData _BattleHair;

        public DressData BattleHead
        {
            get { return _BattleHead; }
            set { _BattleHead = value; OnPropertyChanged("BattleHead"); }
        }
        private DressData _BattleHead;

        public SexType BattleSex
        {
            get { return _BattleSex; }
            set { _BattleSex = value; OnPropertyChanged("BattleSex"); }
        }
        private SexType _BattleSex;

        /// <summary>
        /// The four offsets default to 0 and accept negative values unchanged. They are independent
        /// of which DressData each part holds.
        /// </summary>
        public int EyeBrowsOffsetY
        {
            get { return _EyeBrowsOffsetY; }
            set { _EyeBrowsOffsetY = value; OnPropertyChanged("EyeBrowsOffsetY"); }
        }
        private int _EyeBrowsOffsetY;

        public int EyesOffsetY
        {
            get { return _EyesOffsetY; }
            set { _EyesOffsetY = value; OnPropertyChanged("EyesOffsetY"); }
        }
        private int _EyesOffsetY;

        public int MouthOffsetY
        {
            get { return _MouthOffsetY; }
            set { _MouthOffsetY = value; OnPropertyChanged("MouthOffsetY"); }
        }
        private int _MouthOffsetY;

        public int NoseOffsetY
        {
            get { return _NoseOffsetY; }
            set { _NoseOffsetY= value; OnPropertyChanged("NoseOffsetY"); }
        }
        private int _NoseOffsetY;

        /// <summary>
        /// Wingman is a single reference, while its effects and fixed values live in the separate
        /// collections below. Nothing here ties them together.
        /// </summary>
        public Wingman Wingman
        {
            get { return _Wingman; }
            set { _Wingman = value; OnPropertyChanged("Wingman"); }
        }
        private Wingman _Wingman;

        public ObservableCollection<WingmanEffect> WingmanEffect
        {
            get { return _WingmanEffect; }
            set { _WingmanEffect = value; OnPropertyChanged("WingmanEffect"); }
        }
        private ObservableCollection<WingmanEffect> _WingmanEffect;

        /// <summary>
        /// WingmanFixValue and WingmanFixValueUp hold the same element type in two separate
        /// collections. No code here merges or compares them.
        /// </summary>
        public ObservableCollection<WingmanFixValue> WingmanFixValue
        {
            get { return _WingmanFixValue; }
            set { _WingmanFixValue = value; OnPropertyChanged("WingmanFixValue"); }
        }
        private ObservableCollection<WingmanFixValue> _WingmanFixValue;

        public ObservableCollection<WingmanFixValue> WingmanFixValueUp
        {
            get { return _WingmanFixValueUp; }
            set { _WingmanFixValueUp = value; OnPropertyChanged("WingmanFixValueUp"); }
        }
        private ObservableCollection<WingmanFixValue> _WingmanFixValueUp;

        /// <summary>
        /// Leaves every field at its default: ints 0, bools false, and references and collections
        /// null, including UUID, Name and SearchTxt.
        /// </summary>
        public UnitData() { }

        /// <summary>
        /// Sets only UUID; the id string does not go to the inherited int ID. The names, Name and
        /// SearchTxt stay null.
        /// </summary>
        public UnitData(string id)
        {
            this.UUID = id;
        }
        
        /// <summary>
        /// Goes through the three-argument Unit constructor, which sets UUID, FirstName and
        /// LastName but leaves Name and SearchTxt null.
        /// </summary>
        public UnitData(string uuid, string firstName,string lastName) : base(uuid, firstName, lastName)
        {
        }

        /// <summary>
        /// Takes the first two array entries as first and last name, so ["A", "B"] gives FirstName
        /// A and LastName B. Extra entries are ignored, fewer than two throws
        /// IndexOutOfRangeException, and a null array throws NullReferenceException.
        /// </summary>
        public UnitData(string uuid, string[] name) : base(uuid, name[0], name[1])
        {
        }
    }
}
