/*
 * Loads the character's animation frames and still poses into static Bitmap properties and keeps
 * them for the rest of the run. Initialize first fills the unmirrored properties. It calls
 * SpriteSheetLoader.LoadSingle for single poses and SpriteSheetLoader.LoadSheet with a frame count
 * for every animation. It then derives mirrored copies for a chosen subset, through FlipHorizontal
 * or the private FlipArray helper. A static flag turns every call after the first into an
 * immediate return, and because no property is assigned anywhere but Initialize, it has to run
 * before any sprite is read.
 */
using System.Drawing;

namespace PictoRoam;

/// <summary>
/// Static, so one set of bitmaps is shared by the whole process and any code can read it without
/// holding an instance. Every property has a private setter, which confines writes to Initialize:
/// callers get the stored references but cannot swap them. Nothing in this class disposes the
/// bitmaps, so they stay referenced for as long as these properties point to them.
/// </summary>
public static class SpriteCache {
    /// <summary>
    /// Starts false and becomes true on the first call to Initialize. No code in this class sets it
    /// back, so the loading sequence runs at most once per process.
    /// </summary>
    private static bool _initialized;

    // Single sprites
    public static Bitmap StandingSprite { get; private set; } = null!;
    /// <summary>
    /// Single-frame poses are stored as one Bitmap each rather than an array, because Initialize
    /// loads them through LoadSingle instead of LoadSheet. All four (Standing, Sitting, LyingDown
    /// and LyingOnElbow) have a mirrored partner in the flipped section, made with FlipHorizontal
    /// directly rather than through FlipArray.
    /// </summary>
    public static Bitmap SittingSprite { get; private set; } = null!;
    /// <summary>
    /// The null! initializer only suppresses the nullable-reference warning; the property really
    /// holds null from the moment the class is loaded until Initialize assigns it. Reading it
    /// earlier returns null, and dereferencing that value throws a NullReferenceException. The same
    /// holds for every property in this class.
    /// </summary>
    public static Bitmap LyingDownSprite { get; private set; } = null!;
    /// <summary>
    /// LyingDownSprite and LyingOnElbowSprite come from separate files and are independent bitmaps.
    /// Their mirrors are generated back to back in Initialize, right after the first run of array
    /// mirrors.
    /// </summary>
    public static Bitmap LyingOnElbowSprite { get; private set; } = null!;

    // Cat 01 – Rest & Idle
    public static Bitmap[] DogezaSprites { get; private set; } = null!;
    /// <summary>
    /// Both rest sets come from _1f files, yet they are typed as arrays and loaded through
    /// LoadSheet with a count of 1, so code that picks a frame by index treats them like any other
    /// animation. Neither has a Flipped counterpart, so only the orientation drawn in the sheet is
    /// available from this class.
    /// </summary>
    public static Bitmap[] WallSplatSprites { get; private set; } = null!;

    // Cat 02 – Ground Movement
    public static Bitmap[] WalkingSprites { get; private set; } = null!;
    /// <summary>
    /// All nine ground-movement sets have a Flipped counterpart. Most use a count of 8,
    /// RockClimbing and SideClimbing use 6, and Climbing uses 4. Each mirror ends up with the same
    /// length as its source because FlipArray sizes its result from the source array.
    /// </summary>
    public static Bitmap[] RunningSprites { get; private set; } = null!;
    public static Bitmap[] ClimbingSprites { get; private set; } = null!;
    public static Bitmap[] RockClimbingSprites { get; private set; } = null!;
    public static Bitmap[] SkippingSprites { get; private set; } = null!;
    public static Bitmap[] MoonwalkSprites { get; private set; } = null!;
    public static Bitmap[] SlowWalkSprites { get; private set; } = null!;
    public static Bitmap[] SideClimbingSprites { get; private set; } = null!;
    public static Bitmap[] CrawlingSprites { get; private set; } = null!;

    // Cat 03 – Air Movement
    public static Bitmap[] FallingSprites { get; private set; } = null!;
    /// <summary>
    /// FallingSprites is loaded with 60 frames, the largest count in this class.
    /// RunningHighJumpSprites and SimpleJumpSprites have no Flipped property; the other
    /// air-movement sets do. RunningLongJumpSpritesFlipped is declared and generated far below,
    /// between the BonOdori and NoodleLimbs mirrors, rather than beside the rest of this group.
    /// </summary>
    public static Bitmap[] JumpRunningSprites { get; private set; } = null!;
    public static Bitmap[] WallJumpSprites { get; private set; } = null!;
    public static Bitmap[] HesitantJumpSprites { get; private set; } = null!;
    public static Bitmap[] EdgeJumpSprites { get; private set; } = null!;
    public static Bitmap[] RunningHighJumpSprites { get; private set; } = null!;
    public static Bitmap[] SimpleJumpSprites { get; private set; } = null!;
    public static Bitmap[] RunningLongJumpSprites { get; private set; } = null!;
    public static Bitmap[] CrushedSprites { get; private set; } = null!;

    // Cat 04 – Reactions
    public static Bitmap[] SurprisedSprites { get; private set; } = null!;
    /// <summary>
    /// Seven reaction sets have a mirror: Surprised, Grabbed, PanicRun, SlipOnBanana, Sneeze,
    /// InvisibleWall and TripAndFall. The other fourteen, such as Shocked, Headbang, Spinning and
    /// Sleeping, exist in this class only in the orientation drawn in their sheets.
    /// </summary>
    public static Bitmap[] GrabbedSprites { get; private set; } = null!;
    /// <summary>
    /// Filled from the SnotBubbleSleep sheet even though the property name drops the Sleep part.
    /// SleepingSprites and SnotBubbleBurstSprites are loaded from their own sheets, with counts of
    /// 8, 8 and 6 for the three, so they are three independent arrays.
    /// </summary>
    public static Bitmap[] SnotBubbleSprites { get; private set; } = null!;
    public static Bitmap[] ShockedSprites { get; private set; } = null!;
    public static Bitmap[] ShiveringSprites { get; private set; } = null!;
    public static Bitmap[] VictoryPoseSprites { get; private set; } = null!;
    public static Bitmap[] LookAroundSprites { get; private set; } = null!;
    public static Bitmap[] PanicRunSprites { get; private set; } = null!;
    public static Bitmap[] HeadbangSprites { get; private set; } = null!;
    public static Bitmap[] SlipOnBananaSprites { get; private set; } = null!;
    public static Bitmap[] SneezeSprites { get; private set; } = null!;
    public static Bitmap[] ElectricShockSprites { get; private set; } = null!;
    public static Bitmap[] InvisibleWallSprites { get; private set; } = null!;
    public static Bitmap[] DabbingSprites { get; private set; } = null!;
    public static Bitmap[] AirGuitarSprites { get; private set; } = null!;
    public static Bitmap[] SpinningSprites { get; private set; } = null!;
    public static Bitmap[] JumpingJacksSprites { get; private set; } = null!;
    public static Bitmap[] YoyoSprites { get; private set; } = null!;
    public static Bitmap[] SleepingSprites { get; private set; } = null!;
    public static Bitmap[] SnotBubbleBurstSprites { get; private set; } = null!;
    public static Bitmap[] TripAndFallSprites { get; private set; } = null!;

    // Cat 05 – Special Movement
    public static Bitmap[] SkatingSprites { get; private set; } = null!;
    /// <summary>
    /// Skating, Bicycle, WallClimbing2, Skateboard and WallRun have mirrors; Breaststroke,
    /// Freestyle, Diving, MonkeyBars, FlyingSquirrelGlide and FrontFlip have none.
    /// WallClimbing2Sprites is a separate array from ClimbingSprites and SideClimbingSprites, each
    /// loaded from its own sheet.
    /// </summary>
    public static Bitmap[] BicycleSprites { get; private set; } = null!;
    public static Bitmap[] BreaststrokeSprites { get; private set; } = null!;
    public static Bitmap[] FreestyleSprites { get; private set; } = null!;
    public static Bitmap[] DivingSprites { get; private set; } = null!;
    public static Bitmap[] MonkeyBarsSprites { get; private set; } = null!;
    public static Bitmap[] WallClimbing2Sprites { get; private set; } = null!;
    public static Bitmap[] FlyingSquirrelGlideSprites { get; private set; } = null!;
    public static Bitmap[] FrontFlipSprites { get; private set; } = null!;
    public static Bitmap[] SkateboardSprites { get; private set; } = null!;
    public static Bitmap[] WallRunSprites { get; private set; } = null!;

    // Cat 06 – Ninja Arts
    public static Bitmap[] NinjaRunSprites { get; private set; } = null!;
    /// <summary>
    /// NinjaRunSprites is the only ninja set with a mirror, and that mirror is built in the first
    /// run of mirrors alongside walking and running. The hand-sign set is loaded with a count of 8
    /// and each jutsu set with 6.
    /// </summary>
    public static Bitmap[] NinjaHandSignsSprites { get; private set; } = null!;
    public static Bitmap[] NinjaJutsuFireSprites { get; private set; } = null!;
    public static Bitmap[] NinjaJutsuWaterSprites { get; private set; } = null!;
    public static Bitmap[] NinjaJutsuShadowCloneSprites { get; private set; } = null!;
    public static Bitmap[] NinjaJutsuDoronSprites { get; private set; } = null!;
    public static Bitmap[] NinjaJutsuSubstitutionSprites { get; private set; } = null!;

    // Cat 07 – Martial Arts
    public static Bitmap[] DrunkenFist1Sprites { get; private set; } = null!;
    /// <summary>
    /// Every martial-arts set has a mirror. Counts differ inside the group: Kumite3 uses 6;
    /// DrunkenFist3, Kumite5 and MartialArtsCombo use 10; the rest use 8. Code stepping through a
    /// numbered series such as Kumite1 to Kumite5 therefore cannot assume one shared length.
    /// </summary>
    public static Bitmap[] DrunkenFist2Sprites { get; private set; } = null!;
    public static Bitmap[] DrunkenFist3Sprites { get; private set; } = null!;
    public static Bitmap[] Kumite1Sprites { get; private set; } = null!;
    public static Bitmap[] Kumite2Sprites { get; private set; } = null!;
    public static Bitmap[] Kumite3Sprites { get; private set; } = null!;
    public static Bitmap[] Kumite4Sprites { get; private set; } = null!;
    public static Bitmap[] Kumite5Sprites { get; private set; } = null!;
    public static Bitmap[] MartialArtsComboSprites { get; private set; } = null!;

    // Cat 08 – Dance
    public static Bitmap[] SalsaDanceSprites { get; private set; } = null!;
    /// <summary>
    /// All ten dance sets use a count of 8 and all are mirrored. Their mirrors are generated as one
    /// consecutive run in Initialize, in the same order as they are declared here.
    /// </summary>
    public static Bitmap[] HipHopDanceSprites { get; private set; } = null!;
    public static Bitmap[] BalletDanceSprites { get; private set; } = null!;
    public static Bitmap[] TapDanceSprites { get; private set; } = null!;
    public static Bitmap[] HulaDanceSprites { get; private set; } = null!;
    public static Bitmap[] DiscoDanceSprites { get; private set; } = null!;
    public static Bitmap[] RobotDanceSprites { get; private set; } = null!;
    public static Bitmap[] WaltzDanceSprites { get; private set; } = null!;
    public static Bitmap[] BoxStepDanceSprites { get; private set; } = null!;
    public static Bitmap[] ShuffleDanceSprites { get; private set; } = null!;

    // Cat 09 – Parkour
    public static Bitmap[] ParkourVaultSprites { get; private set; } = null!;
    /// <summary>
    /// Every parkour set has a mirror. Counts are 6 for Vault, CatLeap, TicTac, KongVault, Slide
    /// and LazyVault, and 8 for Precision, DiveRoll, SideFlip and WallSpin.
    /// </summary>
    public static Bitmap[] ParkourPrecisionSprites { get; private set; } = null!;
    public static Bitmap[] ParkourCatLeapSprites { get; private set; } = null!;
    public static Bitmap[] ParkourTicTacSprites { get; private set; } = null!;
    public static Bitmap[] ParkourKongVaultSprites { get; private set; } = null!;
    public static Bitmap[] ParkourDiveRollSprites { get; private set; } = null!;
    public static Bitmap[] ParkourSideFlipSprites { get; private set; } = null!;
    public static Bitmap[] ParkourWallSpinSprites { get; private set; } = null!;
    public static Bitmap[] ParkourSlideSprites { get; private set; } = null!;
    public static Bitmap[] ParkourLazyVaultSprites { get; private set; } = null!;

    // Cat 10 – Wire Action
    public static Bitmap[] WireActionSprites { get; private set; } = null!;
    /// <summary>
    /// WireActionSprites is the one wire set without a mirror. WireSwingLeftSprites and
    /// WireSwingRightSprites come from two different sheets and both also get mirrors, so there are
    /// four distinct left and right swing arrays. WireSwingComboSprites uses a count of 20, the
    /// largest after the 60-frame falling set.
    /// </summary>
    public static Bitmap[] WireSwingLeftSprites { get; private set; } = null!;
    public static Bitmap[] WireSwingRightSprites { get; private set; } = null!;
    public static Bitmap[] WireSwingUpSprites { get; private set; } = null!;
    public static Bitmap[] WireSwingDiagonalSprites { get; private set; } = null!;
    public static Bitmap[] WireSwingComboSprites { get; private set; } = null!;
    public static Bitmap[] WireDoubleGrabSprites { get; private set; } = null!;
    public static Bitmap[] WireSpiralSprites { get; private set; } = null!;
    public static Bitmap[] WireBoostSprites { get; private set; } = null!;
    public static Bitmap[] WireReverseSprites { get; private set; } = null!;
    public static Bitmap[] WireJumpReleaseSprites { get; private set; } = null!;
    public static Bitmap[] WireZigzagSprites { get; private set; } = null!;
    public static Bitmap[] WireSlingshotSprites { get; private set; } = null!;
    public static Bitmap[] WireGrappleKickSprites { get; private set; } = null!;
    public static Bitmap[] WireBackflipSprites { get; private set; } = null!;
    public static Bitmap[] WireAcrobatSprites { get; private set; } = null!;

    // Cat 11 – Titan Hands
    public static Bitmap[] TitanGrappleSprites { get; private set; } = null!;
    /// <summary>
    /// All six sets here are mirrored, and their mirrors are the last statements in Initialize, set
    /// apart by a blank line. Counts run from 10 for Boost and AirDash to 16 for Swing.
    /// </summary>
    public static Bitmap[] TitanSwingSprites { get; private set; } = null!;
    public static Bitmap[] TitanBoostSprites { get; private set; } = null!;
    public static Bitmap[] TitanMultiWireSprites { get; private set; } = null!;
    public static Bitmap[] TitanAirDashSprites { get; private set; } = null!;
    public static Bitmap[] TitanWireRecoverySprites { get; private set; } = null!;

    // Cat 12 – Group Acrobalance
    public static Bitmap[] PiggybackSprites { get; private set; } = null!;
    /// <summary>
    /// Sets whose names form pairs, such as Leapfrog and LeapfrogBase or PyramidTop and
    /// PyramidBase, are loaded from separate sheets and stored as unrelated arrays; nothing here
    /// ties their frame counts together. For example, Leapfrog is loaded with 6 frames and
    /// LeapfrogBase with 4, so a shared index of 5 fits only the first. All twenty sets in this
    /// group are mirrored.
    /// </summary>
    public static Bitmap[] PiggybackCarrySprites { get; private set; } = null!;
    public static Bitmap[] LeapfrogSprites { get; private set; } = null!;
    public static Bitmap[] LeapfrogBaseSprites { get; private set; } = null!;
    public static Bitmap[] PyramidTopSprites { get; private set; } = null!;
    public static Bitmap[] PyramidBaseSprites { get; private set; } = null!;
    public static Bitmap[] WheelbarrowFrontSprites { get; private set; } = null!;
    public static Bitmap[] WheelbarrowBackSprites { get; private set; } = null!;
    public static Bitmap[] TugOfWarSprites { get; private set; } = null!;
    public static Bitmap[] MarchingSprites { get; private set; } = null!;
    public static Bitmap[] RadioExerciseSprites { get; private set; } = null!;
    public static Bitmap[] SyncDanceSprites { get; private set; } = null!;
    public static Bitmap[] FollowTheLeaderSprites { get; private set; } = null!;
    public static Bitmap[] CircleDanceSprites { get; private set; } = null!;
    public static Bitmap[] WaveHandsSprites { get; private set; } = null!;
    public static Bitmap[] HighFiveSprites { get; private set; } = null!;
    public static Bitmap[] ChestBumpSprites { get; private set; } = null!;
    public static Bitmap[] HandshakeSprites { get; private set; } = null!;
    public static Bitmap[] GroupJumpSprites { get; private set; } = null!;
    public static Bitmap[] CongaLineSprites { get; private set; } = null!;

    // Cat 13 – Getting Squashed Boing Bounce
    public static Bitmap[] HitByHammerSprites { get; private set; } = null!;
    /// <summary>
    /// All twenty sets in this group use a count of 8 and all are mirrored. Their mirrors form one
    /// unbroken run in Initialize, in the same order as these declarations.
    /// </summary>
    public static Bitmap[] FlattenedByRollerSprites { get; private set; } = null!;
    public static Bitmap[] StretchedRubberSprites { get; private set; } = null!;
    public static Bitmap[] ExplodedSootSprites { get; private set; } = null!;
    public static Bitmap[] BurnedBottomSprites { get; private set; } = null!;
    public static Bitmap[] SwollenBumpSprites { get; private set; } = null!;
    public static Bitmap[] TiedInKnotSprites { get; private set; } = null!;
    public static Bitmap[] SquashedSpringSprites { get; private set; } = null!;
    public static Bitmap[] BounceLikeBallSprites { get; private set; } = null!;
    public static Bitmap[] TornadoSpinSprites { get; private set; } = null!;
    public static Bitmap[] RunWindupSprites { get; private set; } = null!;
    public static Bitmap[] FrozenSolidSprites { get; private set; } = null!;
    public static Bitmap[] InflatedBalloonSprites { get; private set; } = null!;
    public static Bitmap[] AccordionSquashSprites { get; private set; } = null!;
    public static Bitmap[] DizzyStarsSprites { get; private set; } = null!;
    public static Bitmap[] TiptoeSneakSprites { get; private set; } = null!;
    public static Bitmap[] ShockJumpHairSprites { get; private set; } = null!;
    public static Bitmap[] EyesPopSprites { get; private set; } = null!;
    public static Bitmap[] JawDropSprites { get; private set; } = null!;
    public static Bitmap[] SplitReformSprites { get; private set; } = null!;

    // Cat 14 – Face & Skeleton
    public static Bitmap[] ElectricSkeletonShockSprites { get; private set; } = null!;
    /// <summary>
    /// Twenty sets, each loaded with a count of 8 and each given a mirror. After loading, the only
    /// transform this class applies to any frame is FlipHorizontal; no resizing or recoloring
    /// happens here.
    /// </summary>
    public static Bitmap[] TongueRolledOutSprites { get; private set; } = null!;
    public static Bitmap[] HeadSpinOffSprites { get; private set; } = null!;
    public static Bitmap[] SquirtTearsSprites { get; private set; } = null!;
    public static Bitmap[] ShrinkTinySprites { get; private set; } = null!;
    public static Bitmap[] GrowGiantSprites { get; private set; } = null!;
    public static Bitmap[] MeltPuddleSprites { get; private set; } = null!;
    public static Bitmap[] InvisibleBodySprites { get; private set; } = null!;
    public static Bitmap[] TwistedPretzelSprites { get; private set; } = null!;
    public static Bitmap[] RocketBlastOffSprites { get; private set; } = null!;
    public static Bitmap[] PieFaceSprites { get; private set; } = null!;
    public static Bitmap[] SpringNeckSprites { get; private set; } = null!;
    public static Bitmap[] WildTakeSprites { get; private set; } = null!;
    public static Bitmap[] SqueezedThinSprites { get; private set; } = null!;
    public static Bitmap[] ZigzagPanicSprites { get; private set; } = null!;
    public static Bitmap[] PaperFoldSprites { get; private set; } = null!;
    public static Bitmap[] HeartEyesPopSprites { get; private set; } = null!;
    public static Bitmap[] SteamEarsSprites { get; private set; } = null!;
    public static Bitmap[] AnvilDropSprites { get; private set; } = null!;
    public static Bitmap[] TrumpetBlowSprites { get; private set; } = null!;

    // Cat 15 – Bon Odori
    public static Bitmap[] BonOdori1Sprites { get; private set; } = null!;
    /// <summary>
    /// The five BonOdori sets are numbered variants loaded from five separate sheets with a count
    /// of 8 each. Each has its own mirror, and those mirrors are generated consecutively just
    /// before RunningLongJumpSpritesFlipped.
    /// </summary>
    public static Bitmap[] BonOdori2Sprites { get; private set; } = null!;
    public static Bitmap[] BonOdori3Sprites { get; private set; } = null!;
    public static Bitmap[] BonOdori4Sprites { get; private set; } = null!;
    public static Bitmap[] BonOdori5Sprites { get; private set; } = null!;

    // Cat 16 – New Cartoon Interactions and Reactions
    public static Bitmap[] NoodleLimbsSprites { get; private set; } = null!;
    /// <summary>
    /// Twenty sets, all mirrored, with counts from 10 to 16. HeadToToeSwap, ExplodingHead and
    /// BodySplit use 16; CartoonHoleFall, GhostEscape and RubberBandSnap use 14.
    /// </summary>
    public static Bitmap[] HeadToToeSwapSprites { get; private set; } = null!;
    public static Bitmap[] EyesOnSticksSprites { get; private set; } = null!;
    public static Bitmap[] SpiralEyesDizzySprites { get; private set; } = null!;
    public static Bitmap[] ExplodingHeadSprites { get; private set; } = null!;
    public static Bitmap[] SteppedOnRakeSprites { get; private set; } = null!;
    public static Bitmap[] CartoonHoleFallSprites { get; private set; } = null!;
    public static Bitmap[] ZipperSplitSprites { get; private set; } = null!;
    public static Bitmap[] InflatedHeadSprites { get; private set; } = null!;
    public static Bitmap[] NoseGrowSprites { get; private set; } = null!;
    public static Bitmap[] AntennaePopSprites { get; private set; } = null!;
    public static Bitmap[] SpringyLegsSprites { get; private set; } = null!;
    public static Bitmap[] HeliumFloatSprites { get; private set; } = null!;
    public static Bitmap[] GhostEscapeSprites { get; private set; } = null!;
    public static Bitmap[] SlapStickHitSprites { get; private set; } = null!;
    public static Bitmap[] SpinningQuestionSprites { get; private set; } = null!;
    public static Bitmap[] LightbulbIdeaSprites { get; private set; } = null!;
    public static Bitmap[] CartoonDustSprites { get; private set; } = null!;
    public static Bitmap[] BodySplitSprites { get; private set; } = null!;
    public static Bitmap[] RubberBandSnapSprites { get; private set; } = null!;

    // Cat 17 – Wild Dances and Silly Walks
    public static Bitmap[] ChickenDanceSprites { get; private set; } = null!;
    /// <summary>
    /// Ten sets, all mirrored. SillyWalk has the highest count in the group at 16 and Planking the
    /// lowest at 8.
    /// </summary>
    public static Bitmap[] PlankingSprites { get; private set; } = null!;
    public static Bitmap[] AirDrummingSprites { get; private set; } = null!;
    public static Bitmap[] HulaHoopSprites { get; private set; } = null!;
    public static Bitmap[] SillyWalkSprites { get; private set; } = null!;
    public static Bitmap[] PenguinWalkSprites { get; private set; } = null!;
    public static Bitmap[] ZombieWalkSprites { get; private set; } = null!;
    public static Bitmap[] WormDanceSprites { get; private set; } = null!;
    public static Bitmap[] ShakeDanceSprites { get; private set; } = null!;
    public static Bitmap[] BellydanceSprites { get; private set; } = null!;

    // Cat 18 – Gymnastics and Rhythmic Gymnastics
    public static Bitmap[] GymnastHandstandSprites { get; private set; } = null!;
    /// <summary>
    /// Ten sets, all mirrored. FloorRoutine uses 16 and GymnastHandstand 8, with the rest in
    /// between. GymnastHandstandSprites is a separate array from HandstandWalkSprites in the next
    /// group, each with its own sheet and mirror.
    /// </summary>
    public static Bitmap[] AerialCartwheelSprites { get; private set; } = null!;
    public static Bitmap[] RoundOffSprites { get; private set; } = null!;
    public static Bitmap[] BackHandspringSprites { get; private set; } = null!;
    public static Bitmap[] SplitLeapSprites { get; private set; } = null!;
    public static Bitmap[] BalanceBeamSprites { get; private set; } = null!;
    public static Bitmap[] FloorRoutineSprites { get; private set; } = null!;
    public static Bitmap[] GymnastRingsSprites { get; private set; } = null!;
    public static Bitmap[] HorizontalBarSprites { get; private set; } = null!;
    public static Bitmap[] VaultJumpSprites { get; private set; } = null!;

    // Cat 19 – Advanced Movements
    public static Bitmap[] RollingSprites { get; private set; } = null!;
    /// <summary>
    /// Declared here but loaded last of all the sources, under its own comment just before the
    /// mirrors. Every set in the group except BigJumpToWallSprites has a mirror, and those mirrors
    /// are spread over three places in the generation order instead of kept together.
    /// </summary>
    public static Bitmap[] CartwheelSprites { get; private set; } = null!;
    public static Bitmap[] BackflipSprites { get; private set; } = null!;
    public static Bitmap[] BrakingSprites { get; private set; } = null!;
    public static Bitmap[] TrippingSprites { get; private set; } = null!;
    public static Bitmap[] BumpedSprites { get; private set; } = null!;
    public static Bitmap[] HandstandWalkSprites { get; private set; } = null!;
    public static Bitmap[] BreakdanceSprites { get; private set; } = null!;
    public static Bitmap[] MatrixDodgeSprites { get; private set; } = null!;
    public static Bitmap[] AnimeRunSprites { get; private set; } = null!;
    public static Bitmap[] AirSwimmingSprites { get; private set; } = null!;
    public static Bitmap[] BigJumpToWallSprites { get; private set; } = null!;
    public static Bitmap[] LimboSprites { get; private set; } = null!;
    public static Bitmap[] JugglingBallsSprites { get; private set; } = null!;
    public static Bitmap[] TightropeWalkSprites { get; private set; } = null!;
    public static Bitmap[] PropellerSpinSprites { get; private set; } = null!;
    public static Bitmap[] AirChairSprites { get; private set; } = null!;
    public static Bitmap[] DiagonalFallSprites { get; private set; } = null!;
    public static Bitmap[] GlideDownSprites { get; private set; } = null!;

    // Flipped sprites
    public static Bitmap StandingSpriteFlipped { get; private set; } = null!;
    /// <summary>
    /// Each Flipped property pairs with the unflipped property of the same base name. For arrays,
    /// element i holds FlipHorizontal of element i in the source, so one frame index selects
    /// matching poses in both directions: frame 3 of WalkingSpritesFlipped is the mirror of frame 3
    /// of WalkingSprites. Declaration order in this section follows the order in which Initialize
    /// generates the mirrors, not the category grouping above.
    /// </summary>
    public static Bitmap[] WalkingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RunningSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] FallingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ClimbingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RockClimbingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CrushedSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RollingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CartwheelSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SkippingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] JumpRunningSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WallJumpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BackflipSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] NinjaRunSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] MoonwalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SlowWalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HesitantJumpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] EdgeJumpSpritesFlipped { get; private set; } = null!;
    /// <summary>
    /// Single-pose mirrors are plain Bitmaps made by one FlipHorizontal call on the loaded pose,
    /// not arrays. They are declared and generated among the array mirrors rather than next to
    /// StandingSpriteFlipped.
    /// </summary>
    public static Bitmap LyingDownSpriteFlipped { get; private set; } = null!;
    public static Bitmap LyingOnElbowSpriteFlipped { get; private set; } = null!;
    public static Bitmap[] BrakingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TrippingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SkatingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SideClimbingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WallClimbing2SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BumpedSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SurprisedSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GrabbedSpritesFlipped { get; private set; } = null!;
    /// <summary>
    /// Like the other single-pose mirrors, this one depends only on SittingSprite, which the first
    /// lines of Initialize have already loaded by the time it is generated, even though it sits
    /// among array mirrors.
    /// </summary>
    public static Bitmap SittingSpriteFlipped { get; private set; } = null!;
    public static Bitmap[] HandstandWalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BreakdanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] MatrixDodgeSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CrawlingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AnimeRunSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PanicRunSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AirSwimmingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SlipOnBananaSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SneezeSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] InvisibleWallSpritesFlipped { get; private set; } = null!;
    /// <summary>
    /// Declared and built apart from the DrunkenFist and Kumite mirrors further down, although all
    /// of their sources come from the same load group.
    /// </summary>
    public static Bitmap[] MartialArtsComboSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TripAndFallSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SkateboardSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WallRunSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SalsaDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HipHopDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BalletDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TapDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HulaDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] DiscoDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RobotDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WaltzDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BoxStepDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ShuffleDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BicycleSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourVaultSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourPrecisionSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourCatLeapSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourTicTacSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourKongVaultSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourDiveRollSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourSideFlipSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourWallSpinSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourSlideSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ParkourLazyVaultSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] DrunkenFist1SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] DrunkenFist2SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] DrunkenFist3SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] Kumite1SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] Kumite2SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] Kumite3SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] Kumite4SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] Kumite5SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSwingLeftSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSwingRightSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSwingUpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSwingDiagonalSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSwingComboSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireDoubleGrabSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSpiralSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireBoostSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireReverseSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireJumpReleaseSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireZigzagSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireSlingshotSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireGrappleKickSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireBackflipSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WireAcrobatSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] LimboSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] JugglingBallsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TightropeWalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PropellerSpinSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AirChairSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] DiagonalFallSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GlideDownSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PiggybackSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PiggybackCarrySpritesFlipped { get; private set; } = null!;
    public static Bitmap[] LeapfrogSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] LeapfrogBaseSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PyramidTopSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PyramidBaseSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WheelbarrowFrontSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WheelbarrowBackSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TugOfWarSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] MarchingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RadioExerciseSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SyncDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] FollowTheLeaderSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CircleDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WaveHandsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HighFiveSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ChestBumpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HandshakeSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GroupJumpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CongaLineSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HitByHammerSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] FlattenedByRollerSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] StretchedRubberSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ExplodedSootSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BurnedBottomSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SwollenBumpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TiedInKnotSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SquashedSpringSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BounceLikeBallSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TornadoSpinSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RunWindupSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] FrozenSolidSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] InflatedBalloonSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AccordionSquashSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] DizzyStarsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TiptoeSneakSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ShockJumpHairSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] EyesPopSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] JawDropSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SplitReformSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ElectricSkeletonShockSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TongueRolledOutSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HeadSpinOffSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SquirtTearsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ShrinkTinySpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GrowGiantSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] MeltPuddleSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] InvisibleBodySpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TwistedPretzelSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RocketBlastOffSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PieFaceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SpringNeckSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WildTakeSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SqueezedThinSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ZigzagPanicSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PaperFoldSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HeartEyesPopSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SteamEarsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AnvilDropSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TrumpetBlowSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BonOdori1SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BonOdori2SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BonOdori3SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BonOdori4SpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BonOdori5SpritesFlipped { get; private set; } = null!;
    /// <summary>
    /// Placed after the BonOdori mirrors, far from the other air-movement mirrors. Its source is
    /// loaded with 12 frames, and FlipArray gives the mirror exactly as many entries as that source
    /// array holds.
    /// </summary>
    public static Bitmap[] RunningLongJumpSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] NoodleLimbsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HeadToToeSwapSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] EyesOnSticksSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SpiralEyesDizzySpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ExplodingHeadSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SteppedOnRakeSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CartoonHoleFallSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ZipperSplitSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] InflatedHeadSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] NoseGrowSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AntennaePopSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SpringyLegsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HeliumFloatSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GhostEscapeSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SlapStickHitSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SpinningQuestionSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] LightbulbIdeaSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] CartoonDustSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BodySplitSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RubberBandSnapSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ChickenDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PlankingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AirDrummingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HulaHoopSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SillyWalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] PenguinWalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ZombieWalkSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] WormDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] ShakeDanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BellydanceSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GymnastHandstandSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] AerialCartwheelSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] RoundOffSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BackHandspringSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] SplitLeapSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] BalanceBeamSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] FloorRoutineSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] GymnastRingsSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] HorizontalBarSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] VaultJumpSpritesFlipped { get; private set; } = null!;
    /// <summary>
    /// The Titan mirrors are both declared and generated last, so this block and the final block of
    /// Initialize line up one for one.
    /// </summary>
    public static Bitmap[] TitanGrappleSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TitanSwingSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TitanBoostSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TitanMultiWireSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TitanAirDashSpritesFlipped { get; private set; } = null!;
    public static Bitmap[] TitanWireRecoverySpritesFlipped { get; private set; } = null!;

    /// <summary>
    /// Does all file loading and mirroring in one synchronous pass on the calling thread. The first
    /// call therefore carries the whole cost and returns only when every property is assigned or a
    /// load has thrown. Sources are loaded group by group, ending with the cat19 block, and only
    /// then are mirrors produced, because each mirror call reads a source property that must
    /// already be set.
    /// </summary>
    public static void Initialize() {
        // A repeat call returns here without touching any property, so arrays already handed out
        // to callers stay the same objects.
        if (_initialized) return;
        // The flag is raised before the first load, not after the last. If any load or flip
        // throws, the exception leaves Initialize with the flag already true. The next call then
        // returns at once, and every property not yet reached keeps its null starting value.
        _initialized = true;

        // Single sprites (no generation needed)
        StandingSprite = SpriteSheetLoader.LoadSingle("cat01_Standing_1f.png");
        // The single poses come from files ending in _1f and go through LoadSingle, which returns
        // one Bitmap to match these properties' type. LoadSheet returns an array, which could not
        // be assigned to a Bitmap property as it stands.
        SittingSprite = SpriteSheetLoader.LoadSingle("cat01_Sitting_1f.png");
        LyingDownSprite = SpriteSheetLoader.LoadSingle("cat01_LyingDown_1f.png");
        LyingOnElbowSprite = SpriteSheetLoader.LoadSingle("cat01_LyingOnElbow_1f.png");

        // Cat 01 – Rest & Idle
        DogezaSprites = SpriteSheetLoader.LoadSheet("cat01_Dogeza_1f.png", 1);
        // Although its file is a single-frame _1f image like the poses above, WallSplat goes
        // through LoadSheet with a count of 1 so it lands in an array property. Dogeza on the
        // previous line is handled the same way.
        WallSplatSprites = SpriteSheetLoader.LoadSheet("cat01_WallSplat_1f.png", 1);

        // Cat 02 – Ground Movement
        WalkingSprites = SpriteSheetLoader.LoadSheet("cat02_Walking_8f.png", 8);
        // In every LoadSheet call here, the integer argument repeats the number in the file name's
        // _Nf suffix, for example 8 for cat02_Running_8f.png. The two are separate literals, so
        // changing a sheet's frame count means editing both the file name string and the number.
        RunningSprites = SpriteSheetLoader.LoadSheet("cat02_Running_8f.png", 8);
        // Climbing uses a count of 4 while the walking and running sheets use 8.
        // ClimbingSpritesFlipped later gets the same number of entries as ClimbingSprites, because
        // FlipArray copies its source's length.
        ClimbingSprites = SpriteSheetLoader.LoadSheet("cat02_Climbing_4f.png", 4);
        RockClimbingSprites = SpriteSheetLoader.LoadSheet("cat02_RockClimbing_6f.png", 6);
        SkippingSprites = SpriteSheetLoader.LoadSheet("cat02_Skipping_8f.png", 8);
        MoonwalkSprites = SpriteSheetLoader.LoadSheet("cat02_Moonwalk_8f.png", 8);
        SlowWalkSprites = SpriteSheetLoader.LoadSheet("cat02_SlowWalk_8f.png", 8);
        SideClimbingSprites = SpriteSheetLoader.LoadSheet("cat02_SideClimbing_6f.png", 6);
        CrawlingSprites = SpriteSheetLoader.LoadSheet("cat02_Crawling_8f.png", 8);

        // Cat 03 – Air Movement
        FallingSprites = SpriteSheetLoader.LoadSheet("cat03_Falling_60f.png", 60);
        // Loads run strictly in the written order. If LoadSheet throws for a file, none of the
        // lines after it in this method run, including every mirror line.
        JumpRunningSprites = SpriteSheetLoader.LoadSheet("cat03_JumpRunning_8f.png", 8);
        WallJumpSprites = SpriteSheetLoader.LoadSheet("cat03_WallJump_6f.png", 6);
        HesitantJumpSprites = SpriteSheetLoader.LoadSheet("cat03_HesitantJump_6f.png", 6);
        EdgeJumpSprites = SpriteSheetLoader.LoadSheet("cat03_EdgeJump_8f.png", 8);
        RunningHighJumpSprites = SpriteSheetLoader.LoadSheet("cat03_RunningHighJump_8f.png", 8);
        SimpleJumpSprites = SpriteSheetLoader.LoadSheet("cat03_SimpleJump_4f.png", 4);
        // RunningLongJump is loaded here with 12 frames, but its mirror is built much later, after
        // the BonOdori mirrors. The distance does not matter as long as the mirror line stays
        // below this load.
        RunningLongJumpSprites = SpriteSheetLoader.LoadSheet("cat03_RunningLongJump_12f.png", 12);
        CrushedSprites = SpriteSheetLoader.LoadSheet("cat03_Crushed_4f.png", 4);

        // Cat 04 – Reactions
        SurprisedSprites = SpriteSheetLoader.LoadSheet("cat04_Surprised_3f.png", 3);
        GrabbedSprites = SpriteSheetLoader.LoadSheet("cat04_Grabbed_4f.png", 4);
        SnotBubbleSprites = SpriteSheetLoader.LoadSheet("cat04_SnotBubbleSleep_8f.png", 8);
        ShockedSprites = SpriteSheetLoader.LoadSheet("cat04_Shocked_2f.png", 2);
        ShiveringSprites = SpriteSheetLoader.LoadSheet("cat04_Shivering_4f.png", 4);
        VictoryPoseSprites = SpriteSheetLoader.LoadSheet("cat04_VictoryPose_2f.png", 2);
        LookAroundSprites = SpriteSheetLoader.LoadSheet("cat04_LookAround_4f.png", 4);
        PanicRunSprites = SpriteSheetLoader.LoadSheet("cat04_PanicRun_4f.png", 4);
        HeadbangSprites = SpriteSheetLoader.LoadSheet("cat04_Headbang_6f.png", 6);
        // SlipOnBanana is the only set in this class loaded with a count of 5. Surprised uses 3,
        // and Shocked and VictoryPose use 2, the smallest counts above 1.
        SlipOnBananaSprites = SpriteSheetLoader.LoadSheet("cat04_SlipOnBanana_5f.png", 5);
        SneezeSprites = SpriteSheetLoader.LoadSheet("cat04_Sneeze_4f.png", 4);
        ElectricShockSprites = SpriteSheetLoader.LoadSheet("cat04_ElectricShock_4f.png", 4);
        InvisibleWallSprites = SpriteSheetLoader.LoadSheet("cat04_InvisibleWall_4f.png", 4);
        DabbingSprites = SpriteSheetLoader.LoadSheet("cat04_Dabbing_4f.png", 4);
        AirGuitarSprites = SpriteSheetLoader.LoadSheet("cat04_AirGuitar_6f.png", 6);
        SpinningSprites = SpriteSheetLoader.LoadSheet("cat04_Spinning_8f.png", 8);
        JumpingJacksSprites = SpriteSheetLoader.LoadSheet("cat04_JumpingJacks_6f.png", 6);
        YoyoSprites = SpriteSheetLoader.LoadSheet("cat04_Yoyo_6f.png", 6);
        SleepingSprites = SpriteSheetLoader.LoadSheet("cat04_Sleeping_8f.png", 8);
        SnotBubbleBurstSprites = SpriteSheetLoader.LoadSheet("cat04_SnotBubbleBurst_6f.png", 6);
        TripAndFallSprites = SpriteSheetLoader.LoadSheet("cat04_TripAndFall_8f.png", 8);

        // Cat 05 – Special Movement
        SkatingSprites = SpriteSheetLoader.LoadSheet("cat05_Skating_8f.png", 8);
        BicycleSprites = SpriteSheetLoader.LoadSheet("cat05_Bicycle_8f.png", 8);
        BreaststrokeSprites = SpriteSheetLoader.LoadSheet("cat05_Breaststroke_6f.png", 6);
        FreestyleSprites = SpriteSheetLoader.LoadSheet("cat05_Freestyle_6f.png", 6);
        DivingSprites = SpriteSheetLoader.LoadSheet("cat05_Diving_6f.png", 6);
        MonkeyBarsSprites = SpriteSheetLoader.LoadSheet("cat05_MonkeyBars_6f.png", 6);
        // WallClimbing2 is mirrored in the second run alongside SideClimbing, whereas
        // ClimbingSprites is mirrored in the first run.
        WallClimbing2Sprites = SpriteSheetLoader.LoadSheet("cat05_WallClimbing2_6f.png", 6);
        FlyingSquirrelGlideSprites = SpriteSheetLoader.LoadSheet("cat05_FlyingSquirrelGlide_4f.png", 4);
        FrontFlipSprites = SpriteSheetLoader.LoadSheet("cat05_FrontFlip_8f.png", 8);
        SkateboardSprites = SpriteSheetLoader.LoadSheet("cat05_Skateboard_6f.png", 6);
        WallRunSprites = SpriteSheetLoader.LoadSheet("cat05_WallRun_6f.png", 6);

        // Cat 06 – Ninja Arts
        NinjaRunSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaRun_6f.png", 6);
        NinjaHandSignsSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaHandSigns_8f.png", 8);
        NinjaJutsuFireSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaJutsuFire_6f.png", 6);
        NinjaJutsuWaterSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaJutsuWater_6f.png", 6);
        NinjaJutsuShadowCloneSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaJutsuShadowClone_6f.png", 6);
        NinjaJutsuDoronSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaJutsuDoron_6f.png", 6);
        // The last ninja load; none of the jutsu arrays loaded in this block is passed to
        // FlipArray later.
        NinjaJutsuSubstitutionSprites = SpriteSheetLoader.LoadSheet("cat06_NinjaJutsuSubstitution_6f.png", 6);

        // Cat 07 – Martial Arts
        DrunkenFist1Sprites = SpriteSheetLoader.LoadSheet("cat07_DrunkenFist1_8f.png", 8);
        DrunkenFist2Sprites = SpriteSheetLoader.LoadSheet("cat07_DrunkenFist2_8f.png", 8);
        DrunkenFist3Sprites = SpriteSheetLoader.LoadSheet("cat07_DrunkenFist3_10f.png", 10);
        Kumite1Sprites = SpriteSheetLoader.LoadSheet("cat07_Kumite1_8f.png", 8);
        Kumite2Sprites = SpriteSheetLoader.LoadSheet("cat07_Kumite2_8f.png", 8);
        Kumite3Sprites = SpriteSheetLoader.LoadSheet("cat07_Kumite3_6f.png", 6);
        Kumite4Sprites = SpriteSheetLoader.LoadSheet("cat07_Kumite4_8f.png", 8);
        Kumite5Sprites = SpriteSheetLoader.LoadSheet("cat07_Kumite5_10f.png", 10);
        MartialArtsComboSprites = SpriteSheetLoader.LoadSheet("cat07_MartialArtsCombo_10f.png", 10);

        // Cat 08 – Dance
        SalsaDanceSprites = SpriteSheetLoader.LoadSheet("cat08_SalsaDance_8f.png", 8);
        HipHopDanceSprites = SpriteSheetLoader.LoadSheet("cat08_HipHopDance_8f.png", 8);
        BalletDanceSprites = SpriteSheetLoader.LoadSheet("cat08_BalletDance_8f.png", 8);
        TapDanceSprites = SpriteSheetLoader.LoadSheet("cat08_TapDance_8f.png", 8);
        HulaDanceSprites = SpriteSheetLoader.LoadSheet("cat08_HulaDance_8f.png", 8);
        DiscoDanceSprites = SpriteSheetLoader.LoadSheet("cat08_DiscoDance_8f.png", 8);
        RobotDanceSprites = SpriteSheetLoader.LoadSheet("cat08_RobotDance_8f.png", 8);
        WaltzDanceSprites = SpriteSheetLoader.LoadSheet("cat08_WaltzDance_8f.png", 8);
        BoxStepDanceSprites = SpriteSheetLoader.LoadSheet("cat08_BoxStepDance_8f.png", 8);
        ShuffleDanceSprites = SpriteSheetLoader.LoadSheet("cat08_ShuffleDance_8f.png", 8);

        // Cat 09 – Parkour
        ParkourVaultSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourVault_6f.png", 6);
        ParkourPrecisionSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourPrecision_8f.png", 8);
        ParkourCatLeapSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourCatLeap_6f.png", 6);
        ParkourTicTacSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourTicTac_6f.png", 6);
        ParkourKongVaultSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourKongVault_6f.png", 6);
        ParkourDiveRollSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourDiveRoll_8f.png", 8);
        ParkourSideFlipSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourSideFlip_8f.png", 8);
        ParkourWallSpinSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourWallSpin_8f.png", 8);
        ParkourSlideSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourSlide_6f.png", 6);
        ParkourLazyVaultSprites = SpriteSheetLoader.LoadSheet("cat09_ParkourLazyVault_6f.png", 6);

        // Cat 10 – Wire Action
        WireActionSprites = SpriteSheetLoader.LoadSheet("cat10_WireAction_8f.png", 8);
        WireSwingLeftSprites = SpriteSheetLoader.LoadSheet("cat10_WireSwingLeft_12f.png", 12);
        WireSwingRightSprites = SpriteSheetLoader.LoadSheet("cat10_WireSwingRight_12f.png", 12);
        WireSwingUpSprites = SpriteSheetLoader.LoadSheet("cat10_WireSwingUp_14f.png", 14);
        WireSwingDiagonalSprites = SpriteSheetLoader.LoadSheet("cat10_WireSwingDiagonal_16f.png", 16);
        WireSwingComboSprites = SpriteSheetLoader.LoadSheet("cat10_WireSwingCombo_20f.png", 20);
        WireDoubleGrabSprites = SpriteSheetLoader.LoadSheet("cat10_WireDoubleGrab_12f.png", 12);
        WireSpiralSprites = SpriteSheetLoader.LoadSheet("cat10_WireSpiral_16f.png", 16);
        WireBoostSprites = SpriteSheetLoader.LoadSheet("cat10_WireBoost_10f.png", 10);
        WireReverseSprites = SpriteSheetLoader.LoadSheet("cat10_WireReverse_12f.png", 12);
        WireJumpReleaseSprites = SpriteSheetLoader.LoadSheet("cat10_WireJumpRelease_14f.png", 14);
        WireZigzagSprites = SpriteSheetLoader.LoadSheet("cat10_WireZigzag_16f.png", 16);
        WireSlingshotSprites = SpriteSheetLoader.LoadSheet("cat10_WireSlingshot_12f.png", 12);
        WireGrappleKickSprites = SpriteSheetLoader.LoadSheet("cat10_WireGrappleKick_10f.png", 10);
        WireBackflipSprites = SpriteSheetLoader.LoadSheet("cat10_WireBackflip_12f.png", 12);
        WireAcrobatSprites = SpriteSheetLoader.LoadSheet("cat10_WireAcrobat_16f.png", 16);

        // Cat 11 – Titan Hands
        TitanGrappleSprites = SpriteSheetLoader.LoadSheet("cat11_TitanGrapple_12f.png", 12);
        TitanSwingSprites = SpriteSheetLoader.LoadSheet("cat11_TitanSwing_16f.png", 16);
        TitanBoostSprites = SpriteSheetLoader.LoadSheet("cat11_TitanBoost_10f.png", 10);
        TitanMultiWireSprites = SpriteSheetLoader.LoadSheet("cat11_TitanMultiWire_14f.png", 14);
        TitanAirDashSprites = SpriteSheetLoader.LoadSheet("cat11_TitanAirDash_10f.png", 10);
        TitanWireRecoverySprites = SpriteSheetLoader.LoadSheet("cat11_TitanWireRecovery_12f.png", 12);

        // Cat 12 – Group Acrobalance
        PiggybackSprites = SpriteSheetLoader.LoadSheet("cat12_Piggyback_4f.png", 4);
        PiggybackCarrySprites = SpriteSheetLoader.LoadSheet("cat12_PiggybackCarry_4f.png", 4);
        LeapfrogSprites = SpriteSheetLoader.LoadSheet("cat12_Leapfrog_6f.png", 6);
        LeapfrogBaseSprites = SpriteSheetLoader.LoadSheet("cat12_LeapfrogBase_4f.png", 4);
        PyramidTopSprites = SpriteSheetLoader.LoadSheet("cat12_PyramidTop_4f.png", 4);
        PyramidBaseSprites = SpriteSheetLoader.LoadSheet("cat12_PyramidBase_4f.png", 4);
        WheelbarrowFrontSprites = SpriteSheetLoader.LoadSheet("cat12_WheelbarrowFront_4f.png", 4);
        WheelbarrowBackSprites = SpriteSheetLoader.LoadSheet("cat12_WheelbarrowBack_4f.png", 4);
        TugOfWarSprites = SpriteSheetLoader.LoadSheet("cat12_TugOfWar_8f.png", 8);
        MarchingSprites = SpriteSheetLoader.LoadSheet("cat12_Marching_8f.png", 8);
        // RadioExercise uses a count of 12, the largest in its group; the other group sets use 4
        // to 8.
        RadioExerciseSprites = SpriteSheetLoader.LoadSheet("cat12_RadioExercise_12f.png", 12);
        SyncDanceSprites = SpriteSheetLoader.LoadSheet("cat12_SyncDance_8f.png", 8);
        FollowTheLeaderSprites = SpriteSheetLoader.LoadSheet("cat12_FollowTheLeader_8f.png", 8);
        CircleDanceSprites = SpriteSheetLoader.LoadSheet("cat12_CircleDance_8f.png", 8);
        WaveHandsSprites = SpriteSheetLoader.LoadSheet("cat12_WaveHands_8f.png", 8);
        HighFiveSprites = SpriteSheetLoader.LoadSheet("cat12_HighFive_4f.png", 4);
        ChestBumpSprites = SpriteSheetLoader.LoadSheet("cat12_ChestBump_6f.png", 6);
        HandshakeSprites = SpriteSheetLoader.LoadSheet("cat12_Handshake_4f.png", 4);
        GroupJumpSprites = SpriteSheetLoader.LoadSheet("cat12_GroupJump_8f.png", 8);
        CongaLineSprites = SpriteSheetLoader.LoadSheet("cat12_CongaLine_8f.png", 8);

        // Cat 13 – Getting Squashed Boing Bounce
        HitByHammerSprites = SpriteSheetLoader.LoadSheet("cat13_HitByHammer_8f.png", 8);
        FlattenedByRollerSprites = SpriteSheetLoader.LoadSheet("cat13_FlattenedByRoller_8f.png", 8);
        StretchedRubberSprites = SpriteSheetLoader.LoadSheet("cat13_StretchedRubber_8f.png", 8);
        ExplodedSootSprites = SpriteSheetLoader.LoadSheet("cat13_ExplodedSoot_8f.png", 8);
        BurnedBottomSprites = SpriteSheetLoader.LoadSheet("cat13_BurnedBottom_8f.png", 8);
        SwollenBumpSprites = SpriteSheetLoader.LoadSheet("cat13_SwollenBump_8f.png", 8);
        TiedInKnotSprites = SpriteSheetLoader.LoadSheet("cat13_TiedInKnot_8f.png", 8);
        SquashedSpringSprites = SpriteSheetLoader.LoadSheet("cat13_SquashedSpring_8f.png", 8);
        BounceLikeBallSprites = SpriteSheetLoader.LoadSheet("cat13_BounceLikeBall_8f.png", 8);
        TornadoSpinSprites = SpriteSheetLoader.LoadSheet("cat13_TornadoSpin_8f.png", 8);
        RunWindupSprites = SpriteSheetLoader.LoadSheet("cat13_RunWindup_8f.png", 8);
        FrozenSolidSprites = SpriteSheetLoader.LoadSheet("cat13_FrozenSolid_8f.png", 8);
        InflatedBalloonSprites = SpriteSheetLoader.LoadSheet("cat13_InflatedBalloon_8f.png", 8);
        AccordionSquashSprites = SpriteSheetLoader.LoadSheet("cat13_AccordionSquash_8f.png", 8);
        DizzyStarsSprites = SpriteSheetLoader.LoadSheet("cat13_DizzyStars_8f.png", 8);
        TiptoeSneakSprites = SpriteSheetLoader.LoadSheet("cat13_TiptoeSneak_8f.png", 8);
        ShockJumpHairSprites = SpriteSheetLoader.LoadSheet("cat13_ShockJumpHair_8f.png", 8);
        EyesPopSprites = SpriteSheetLoader.LoadSheet("cat13_EyesPop_8f.png", 8);
        JawDropSprites = SpriteSheetLoader.LoadSheet("cat13_JawDrop_8f.png", 8);
        SplitReformSprites = SpriteSheetLoader.LoadSheet("cat13_SplitReform_8f.png", 8);

        // Cat 14 – Face & Skeleton
        ElectricSkeletonShockSprites = SpriteSheetLoader.LoadSheet("cat14_ElectricSkeletonShock_8f.png", 8);
        TongueRolledOutSprites = SpriteSheetLoader.LoadSheet("cat14_TongueRolledOut_8f.png", 8);
        HeadSpinOffSprites = SpriteSheetLoader.LoadSheet("cat14_HeadSpinOff_8f.png", 8);
        SquirtTearsSprites = SpriteSheetLoader.LoadSheet("cat14_SquirtTears_8f.png", 8);
        ShrinkTinySprites = SpriteSheetLoader.LoadSheet("cat14_ShrinkTiny_8f.png", 8);
        GrowGiantSprites = SpriteSheetLoader.LoadSheet("cat14_GrowGiant_8f.png", 8);
        MeltPuddleSprites = SpriteSheetLoader.LoadSheet("cat14_MeltPuddle_8f.png", 8);
        InvisibleBodySprites = SpriteSheetLoader.LoadSheet("cat14_InvisibleBody_8f.png", 8);
        TwistedPretzelSprites = SpriteSheetLoader.LoadSheet("cat14_TwistedPretzel_8f.png", 8);
        RocketBlastOffSprites = SpriteSheetLoader.LoadSheet("cat14_RocketBlastOff_8f.png", 8);
        PieFaceSprites = SpriteSheetLoader.LoadSheet("cat14_PieFace_8f.png", 8);
        SpringNeckSprites = SpriteSheetLoader.LoadSheet("cat14_SpringNeck_8f.png", 8);
        WildTakeSprites = SpriteSheetLoader.LoadSheet("cat14_WildTake_8f.png", 8);
        SqueezedThinSprites = SpriteSheetLoader.LoadSheet("cat14_SqueezedThin_8f.png", 8);
        ZigzagPanicSprites = SpriteSheetLoader.LoadSheet("cat14_ZigzagPanic_8f.png", 8);
        PaperFoldSprites = SpriteSheetLoader.LoadSheet("cat14_PaperFold_8f.png", 8);
        HeartEyesPopSprites = SpriteSheetLoader.LoadSheet("cat14_HeartEyesPop_8f.png", 8);
        SteamEarsSprites = SpriteSheetLoader.LoadSheet("cat14_SteamEars_8f.png", 8);
        AnvilDropSprites = SpriteSheetLoader.LoadSheet("cat14_AnvilDrop_8f.png", 8);
        TrumpetBlowSprites = SpriteSheetLoader.LoadSheet("cat14_TrumpetBlow_8f.png", 8);

        // Cat 15 – Bon Odori
        BonOdori1Sprites = SpriteSheetLoader.LoadSheet("cat15_BonOdori1_8f.png", 8);
        BonOdori2Sprites = SpriteSheetLoader.LoadSheet("cat15_BonOdori2_8f.png", 8);
        BonOdori3Sprites = SpriteSheetLoader.LoadSheet("cat15_BonOdori3_8f.png", 8);
        BonOdori4Sprites = SpriteSheetLoader.LoadSheet("cat15_BonOdori4_8f.png", 8);
        BonOdori5Sprites = SpriteSheetLoader.LoadSheet("cat15_BonOdori5_8f.png", 8);

        // Cat 16 – New Cartoon Interactions and Reactions
        NoodleLimbsSprites = SpriteSheetLoader.LoadSheet("cat16_NoodleLimbs_12f.png", 12);
        HeadToToeSwapSprites = SpriteSheetLoader.LoadSheet("cat16_HeadToToeSwap_16f.png", 16);
        EyesOnSticksSprites = SpriteSheetLoader.LoadSheet("cat16_EyesOnSticks_10f.png", 10);
        SpiralEyesDizzySprites = SpriteSheetLoader.LoadSheet("cat16_SpiralEyesDizzy_12f.png", 12);
        ExplodingHeadSprites = SpriteSheetLoader.LoadSheet("cat16_ExplodingHead_16f.png", 16);
        SteppedOnRakeSprites = SpriteSheetLoader.LoadSheet("cat16_SteppedOnRake_12f.png", 12);
        CartoonHoleFallSprites = SpriteSheetLoader.LoadSheet("cat16_CartoonHoleFall_14f.png", 14);
        ZipperSplitSprites = SpriteSheetLoader.LoadSheet("cat16_ZipperSplit_12f.png", 12);
        InflatedHeadSprites = SpriteSheetLoader.LoadSheet("cat16_InflatedHead_12f.png", 12);
        NoseGrowSprites = SpriteSheetLoader.LoadSheet("cat16_NoseGrow_10f.png", 10);
        AntennaePopSprites = SpriteSheetLoader.LoadSheet("cat16_AntennaePop_10f.png", 10);
        SpringyLegsSprites = SpriteSheetLoader.LoadSheet("cat16_SpringyLegs_12f.png", 12);
        HeliumFloatSprites = SpriteSheetLoader.LoadSheet("cat16_HeliumFloat_12f.png", 12);
        GhostEscapeSprites = SpriteSheetLoader.LoadSheet("cat16_GhostEscape_14f.png", 14);
        SlapStickHitSprites = SpriteSheetLoader.LoadSheet("cat16_SlapStickHit_12f.png", 12);
        SpinningQuestionSprites = SpriteSheetLoader.LoadSheet("cat16_SpinningQuestion_12f.png", 12);
        LightbulbIdeaSprites = SpriteSheetLoader.LoadSheet("cat16_LightbulbIdea_10f.png", 10);
        CartoonDustSprites = SpriteSheetLoader.LoadSheet("cat16_CartoonDust_12f.png", 12);
        BodySplitSprites = SpriteSheetLoader.LoadSheet("cat16_BodySplit_16f.png", 16);
        RubberBandSnapSprites = SpriteSheetLoader.LoadSheet("cat16_RubberBandSnap_14f.png", 14);

        // Cat 17 – Wild Dances and Silly Walks
        ChickenDanceSprites = SpriteSheetLoader.LoadSheet("cat17_ChickenDance_12f.png", 12);
        PlankingSprites = SpriteSheetLoader.LoadSheet("cat17_Planking_8f.png", 8);
        AirDrummingSprites = SpriteSheetLoader.LoadSheet("cat17_AirDrumming_10f.png", 10);
        HulaHoopSprites = SpriteSheetLoader.LoadSheet("cat17_HulaHoop_12f.png", 12);
        SillyWalkSprites = SpriteSheetLoader.LoadSheet("cat17_SillyWalk_16f.png", 16);
        PenguinWalkSprites = SpriteSheetLoader.LoadSheet("cat17_PenguinWalk_10f.png", 10);
        ZombieWalkSprites = SpriteSheetLoader.LoadSheet("cat17_ZombieWalk_12f.png", 12);
        WormDanceSprites = SpriteSheetLoader.LoadSheet("cat17_WormDance_12f.png", 12);
        ShakeDanceSprites = SpriteSheetLoader.LoadSheet("cat17_ShakeDance_10f.png", 10);
        BellydanceSprites = SpriteSheetLoader.LoadSheet("cat17_Bellydance_14f.png", 14);

        // Cat 18 – Gymnastics and Rhythmic Gymnastics
        GymnastHandstandSprites = SpriteSheetLoader.LoadSheet("cat18_GymnastHandstand_8f.png", 8);
        AerialCartwheelSprites = SpriteSheetLoader.LoadSheet("cat18_AerialCartwheel_10f.png", 10);
        RoundOffSprites = SpriteSheetLoader.LoadSheet("cat18_RoundOff_12f.png", 12);
        BackHandspringSprites = SpriteSheetLoader.LoadSheet("cat18_BackHandspring_12f.png", 12);
        SplitLeapSprites = SpriteSheetLoader.LoadSheet("cat18_SplitLeap_10f.png", 10);
        BalanceBeamSprites = SpriteSheetLoader.LoadSheet("cat18_BalanceBeam_12f.png", 12);
        FloorRoutineSprites = SpriteSheetLoader.LoadSheet("cat18_FloorRoutine_16f.png", 16);
        GymnastRingsSprites = SpriteSheetLoader.LoadSheet("cat18_GymnastRings_10f.png", 10);
        HorizontalBarSprites = SpriteSheetLoader.LoadSheet("cat18_HorizontalBar_12f.png", 12);
        // The gymnastics loads end with VaultJump at 14. The cat19 block that follows has a
        // differently worded header but loads its sources the same way.
        VaultJumpSprites = SpriteSheetLoader.LoadSheet("cat18_VaultJump_14f.png", 14);


        // Block: cat19
        RollingSprites = SpriteSheetLoader.LoadSheet("cat19_Rolling_8f.png", 8);
        // The cat19 sources are loaded last, directly before mirror generation, yet Rolling,
        // Cartwheel and Backflip are among the first sets mirrored below, so this whole block has
        // to stay above the mirror section.
        CartwheelSprites = SpriteSheetLoader.LoadSheet("cat19_Cartwheel_8f.png", 8);
        BackflipSprites = SpriteSheetLoader.LoadSheet("cat19_Backflip_8f.png", 8);
        BrakingSprites = SpriteSheetLoader.LoadSheet("cat19_Braking_6f.png", 6);
        TrippingSprites = SpriteSheetLoader.LoadSheet("cat19_Tripping_8f.png", 8);
        BumpedSprites = SpriteSheetLoader.LoadSheet("cat19_Bumped_4f.png", 4);
        HandstandWalkSprites = SpriteSheetLoader.LoadSheet("cat19_HandstandWalk_8f.png", 8);
        BreakdanceSprites = SpriteSheetLoader.LoadSheet("cat19_Breakdance_8f.png", 8);
        MatrixDodgeSprites = SpriteSheetLoader.LoadSheet("cat19_MatrixDodge_6f.png", 6);
        AnimeRunSprites = SpriteSheetLoader.LoadSheet("cat19_AnimeRun_4f.png", 4);
        AirSwimmingSprites = SpriteSheetLoader.LoadSheet("cat19_AirSwimming_8f.png", 8);
        // BigJumpToWall is the one set in this block that is never passed to FlipArray.
        BigJumpToWallSprites = SpriteSheetLoader.LoadSheet("cat19_BigJumpToWall_6f.png", 6);
        LimboSprites = SpriteSheetLoader.LoadSheet("cat19_Limbo_8f.png", 8);
        // JugglingBalls, at 12, is the largest count in this block; the others use 4 to 8.
        JugglingBallsSprites = SpriteSheetLoader.LoadSheet("cat19_JugglingBalls_12f.png", 12);
        TightropeWalkSprites = SpriteSheetLoader.LoadSheet("cat19_TightropeWalk_8f.png", 8);
        PropellerSpinSprites = SpriteSheetLoader.LoadSheet("cat19_PropellerSpin_8f.png", 8);
        AirChairSprites = SpriteSheetLoader.LoadSheet("cat19_AirChair_8f.png", 8);
        DiagonalFallSprites = SpriteSheetLoader.LoadSheet("cat19_DiagonalFall_8f.png", 8);
        // GlideDown is the last source load. From the next line on, Initialize only derives
        // mirrors from properties that are already set.
        GlideDownSprites = SpriteSheetLoader.LoadSheet("cat19_GlideDown_8f.png", 8);
        // Generate flipped versions
        StandingSpriteFlipped = SpriteSheetLoader.FlipHorizontal(StandingSprite);
        // Every mirror line reads a source property, so it must stay below the load of that
        // source. Moved above its load, a line would pass the null starting value, and FlipArray
        // would throw NullReferenceException when it reads sprites.Length. StandingSpriteFlipped,
        // just above, uses FlipHorizontal directly because StandingSprite is a single Bitmap.
        WalkingSpritesFlipped = FlipArray(WalkingSprites);
        RunningSpritesFlipped = FlipArray(RunningSprites);
        FallingSpritesFlipped = FlipArray(FallingSprites);
        ClimbingSpritesFlipped = FlipArray(ClimbingSprites);
        RockClimbingSpritesFlipped = FlipArray(RockClimbingSprites);
        CrushedSpritesFlipped = FlipArray(CrushedSprites);
        RollingSpritesFlipped = FlipArray(RollingSprites);
        CartwheelSpritesFlipped = FlipArray(CartwheelSprites);
        SkippingSpritesFlipped = FlipArray(SkippingSprites);
        JumpRunningSpritesFlipped = FlipArray(JumpRunningSprites);
        WallJumpSpritesFlipped = FlipArray(WallJumpSprites);
        BackflipSpritesFlipped = FlipArray(BackflipSprites);
        NinjaRunSpritesFlipped = FlipArray(NinjaRunSprites);
        MoonwalkSpritesFlipped = FlipArray(MoonwalkSprites);
        SlowWalkSpritesFlipped = FlipArray(SlowWalkSprites);
        HesitantJumpSpritesFlipped = FlipArray(HesitantJumpSprites);
        // The first run of mirrors ends with EdgeJump. A blank line separates it from the second
        // run, which begins with the lying poses.
        EdgeJumpSpritesFlipped = FlipArray(EdgeJumpSprites);

        // Single-pose mirrors resume here with one FlipHorizontal call each, interleaved with
        // array mirrors. Their only ordering need is to come after the single-sprite loads at the
        // top of the method.
        LyingDownSpriteFlipped = SpriteSheetLoader.FlipHorizontal(LyingDownSprite);
        LyingOnElbowSpriteFlipped = SpriteSheetLoader.FlipHorizontal(LyingOnElbowSprite);
        // Braking and Tripping are cat19 sets mirrored in this second run. TrippingSprites and
        // TripAndFallSprites are distinct sources with distinct mirrors.
        BrakingSpritesFlipped = FlipArray(BrakingSprites);
        TrippingSpritesFlipped = FlipArray(TrippingSprites);
        SkatingSpritesFlipped = FlipArray(SkatingSprites);
        SideClimbingSpritesFlipped = FlipArray(SideClimbingSprites);
        WallClimbing2SpritesFlipped = FlipArray(WallClimbing2Sprites);
        BumpedSpritesFlipped = FlipArray(BumpedSprites);
        SurprisedSpritesFlipped = FlipArray(SurprisedSprites);
        GrabbedSpritesFlipped = FlipArray(GrabbedSprites);
        // SittingSprite is a single Bitmap, so its mirror goes through FlipHorizontal; FlipArray
        // takes an array and would not accept it.
        SittingSpriteFlipped = SpriteSheetLoader.FlipHorizontal(SittingSprite);
        HandstandWalkSpritesFlipped = FlipArray(HandstandWalkSprites);
        BreakdanceSpritesFlipped = FlipArray(BreakdanceSprites);
        MatrixDodgeSpritesFlipped = FlipArray(MatrixDodgeSprites);
        CrawlingSpritesFlipped = FlipArray(CrawlingSprites);
        AnimeRunSpritesFlipped = FlipArray(AnimeRunSprites);
        PanicRunSpritesFlipped = FlipArray(PanicRunSprites);
        AirSwimmingSpritesFlipped = FlipArray(AirSwimmingSprites);
        SlipOnBananaSpritesFlipped = FlipArray(SlipOnBananaSprites);
        SneezeSpritesFlipped = FlipArray(SneezeSprites);
        InvisibleWallSpritesFlipped = FlipArray(InvisibleWallSprites);
        // Mirrored here, apart from the DrunkenFist and Kumite mirrors that follow the parkour
        // block. The order among mirror calls is free, because none of them reads another mirror,
        // only a source.
        MartialArtsComboSpritesFlipped = FlipArray(MartialArtsComboSprites);
        TripAndFallSpritesFlipped = FlipArray(TripAndFallSprites);
        SkateboardSpritesFlipped = FlipArray(SkateboardSprites);
        WallRunSpritesFlipped = FlipArray(WallRunSprites);
        SalsaDanceSpritesFlipped = FlipArray(SalsaDanceSprites);
        HipHopDanceSpritesFlipped = FlipArray(HipHopDanceSprites);
        BalletDanceSpritesFlipped = FlipArray(BalletDanceSprites);
        TapDanceSpritesFlipped = FlipArray(TapDanceSprites);
        HulaDanceSpritesFlipped = FlipArray(HulaDanceSprites);
        DiscoDanceSpritesFlipped = FlipArray(DiscoDanceSprites);
        RobotDanceSpritesFlipped = FlipArray(RobotDanceSprites);
        WaltzDanceSpritesFlipped = FlipArray(WaltzDanceSprites);
        BoxStepDanceSpritesFlipped = FlipArray(BoxStepDanceSprites);
        ShuffleDanceSpritesFlipped = FlipArray(ShuffleDanceSprites);
        // Bicycle is mirrored after the dances, away from Skating and Skateboard, which come from
        // the same cat05 load group.
        BicycleSpritesFlipped = FlipArray(BicycleSprites);
        ParkourVaultSpritesFlipped = FlipArray(ParkourVaultSprites);
        ParkourPrecisionSpritesFlipped = FlipArray(ParkourPrecisionSprites);
        ParkourCatLeapSpritesFlipped = FlipArray(ParkourCatLeapSprites);
        ParkourTicTacSpritesFlipped = FlipArray(ParkourTicTacSprites);
        ParkourKongVaultSpritesFlipped = FlipArray(ParkourKongVaultSprites);
        ParkourDiveRollSpritesFlipped = FlipArray(ParkourDiveRollSprites);
        ParkourSideFlipSpritesFlipped = FlipArray(ParkourSideFlipSprites);
        ParkourWallSpinSpritesFlipped = FlipArray(ParkourWallSpinSprites);
        ParkourSlideSpritesFlipped = FlipArray(ParkourSlideSprites);
        ParkourLazyVaultSpritesFlipped = FlipArray(ParkourLazyVaultSprites);
        DrunkenFist1SpritesFlipped = FlipArray(DrunkenFist1Sprites);
        DrunkenFist2SpritesFlipped = FlipArray(DrunkenFist2Sprites);
        DrunkenFist3SpritesFlipped = FlipArray(DrunkenFist3Sprites);
        Kumite1SpritesFlipped = FlipArray(Kumite1Sprites);
        Kumite2SpritesFlipped = FlipArray(Kumite2Sprites);
        Kumite3SpritesFlipped = FlipArray(Kumite3Sprites);
        Kumite4SpritesFlipped = FlipArray(Kumite4Sprites);
        Kumite5SpritesFlipped = FlipArray(Kumite5Sprites);
        // The wire mirrors start with WireSwingLeft; WireActionSprites, loaded in the same group,
        // has no line here.
        WireSwingLeftSpritesFlipped = FlipArray(WireSwingLeftSprites);
        WireSwingRightSpritesFlipped = FlipArray(WireSwingRightSprites);
        WireSwingUpSpritesFlipped = FlipArray(WireSwingUpSprites);
        WireSwingDiagonalSpritesFlipped = FlipArray(WireSwingDiagonalSprites);
        WireSwingComboSpritesFlipped = FlipArray(WireSwingComboSprites);
        WireDoubleGrabSpritesFlipped = FlipArray(WireDoubleGrabSprites);
        WireSpiralSpritesFlipped = FlipArray(WireSpiralSprites);
        WireBoostSpritesFlipped = FlipArray(WireBoostSprites);
        WireReverseSpritesFlipped = FlipArray(WireReverseSprites);
        WireJumpReleaseSpritesFlipped = FlipArray(WireJumpReleaseSprites);
        WireZigzagSpritesFlipped = FlipArray(WireZigzagSprites);
        WireSlingshotSpritesFlipped = FlipArray(WireSlingshotSprites);
        WireGrappleKickSpritesFlipped = FlipArray(WireGrappleKickSprites);
        WireBackflipSpritesFlipped = FlipArray(WireBackflipSprites);
        WireAcrobatSpritesFlipped = FlipArray(WireAcrobatSprites);
        // A third run of cat19 mirrors, Limbo through GlideDown, placed between the wire and group
        // mirrors.
        LimboSpritesFlipped = FlipArray(LimboSprites);
        JugglingBallsSpritesFlipped = FlipArray(JugglingBallsSprites);
        TightropeWalkSpritesFlipped = FlipArray(TightropeWalkSprites);
        PropellerSpinSpritesFlipped = FlipArray(PropellerSpinSprites);
        AirChairSpritesFlipped = FlipArray(AirChairSprites);
        DiagonalFallSpritesFlipped = FlipArray(DiagonalFallSprites);
        GlideDownSpritesFlipped = FlipArray(GlideDownSprites);
        PiggybackSpritesFlipped = FlipArray(PiggybackSprites);
        PiggybackCarrySpritesFlipped = FlipArray(PiggybackCarrySprites);
        LeapfrogSpritesFlipped = FlipArray(LeapfrogSprites);
        LeapfrogBaseSpritesFlipped = FlipArray(LeapfrogBaseSprites);
        PyramidTopSpritesFlipped = FlipArray(PyramidTopSprites);
        PyramidBaseSpritesFlipped = FlipArray(PyramidBaseSprites);
        WheelbarrowFrontSpritesFlipped = FlipArray(WheelbarrowFrontSprites);
        WheelbarrowBackSpritesFlipped = FlipArray(WheelbarrowBackSprites);
        TugOfWarSpritesFlipped = FlipArray(TugOfWarSprites);
        MarchingSpritesFlipped = FlipArray(MarchingSprites);
        RadioExerciseSpritesFlipped = FlipArray(RadioExerciseSprites);
        SyncDanceSpritesFlipped = FlipArray(SyncDanceSprites);
        FollowTheLeaderSpritesFlipped = FlipArray(FollowTheLeaderSprites);
        CircleDanceSpritesFlipped = FlipArray(CircleDanceSprites);
        WaveHandsSpritesFlipped = FlipArray(WaveHandsSprites);
        HighFiveSpritesFlipped = FlipArray(HighFiveSprites);
        ChestBumpSpritesFlipped = FlipArray(ChestBumpSprites);
        HandshakeSpritesFlipped = FlipArray(HandshakeSprites);
        GroupJumpSpritesFlipped = FlipArray(GroupJumpSprites);
        // The group mirrors end with CongaLine, and the cat13 mirrors start on the next line in
        // the same order as that group's declarations.
        CongaLineSpritesFlipped = FlipArray(CongaLineSprites);
        HitByHammerSpritesFlipped = FlipArray(HitByHammerSprites);
        FlattenedByRollerSpritesFlipped = FlipArray(FlattenedByRollerSprites);
        StretchedRubberSpritesFlipped = FlipArray(StretchedRubberSprites);
        ExplodedSootSpritesFlipped = FlipArray(ExplodedSootSprites);
        BurnedBottomSpritesFlipped = FlipArray(BurnedBottomSprites);
        SwollenBumpSpritesFlipped = FlipArray(SwollenBumpSprites);
        TiedInKnotSpritesFlipped = FlipArray(TiedInKnotSprites);
        SquashedSpringSpritesFlipped = FlipArray(SquashedSpringSprites);
        BounceLikeBallSpritesFlipped = FlipArray(BounceLikeBallSprites);
        TornadoSpinSpritesFlipped = FlipArray(TornadoSpinSprites);
        RunWindupSpritesFlipped = FlipArray(RunWindupSprites);
        FrozenSolidSpritesFlipped = FlipArray(FrozenSolidSprites);
        InflatedBalloonSpritesFlipped = FlipArray(InflatedBalloonSprites);
        AccordionSquashSpritesFlipped = FlipArray(AccordionSquashSprites);
        DizzyStarsSpritesFlipped = FlipArray(DizzyStarsSprites);
        TiptoeSneakSpritesFlipped = FlipArray(TiptoeSneakSprites);
        ShockJumpHairSpritesFlipped = FlipArray(ShockJumpHairSprites);
        EyesPopSpritesFlipped = FlipArray(EyesPopSprites);
        JawDropSpritesFlipped = FlipArray(JawDropSprites);
        SplitReformSpritesFlipped = FlipArray(SplitReformSprites);
        ElectricSkeletonShockSpritesFlipped = FlipArray(ElectricSkeletonShockSprites);
        TongueRolledOutSpritesFlipped = FlipArray(TongueRolledOutSprites);
        HeadSpinOffSpritesFlipped = FlipArray(HeadSpinOffSprites);
        SquirtTearsSpritesFlipped = FlipArray(SquirtTearsSprites);
        ShrinkTinySpritesFlipped = FlipArray(ShrinkTinySprites);
        GrowGiantSpritesFlipped = FlipArray(GrowGiantSprites);
        MeltPuddleSpritesFlipped = FlipArray(MeltPuddleSprites);
        InvisibleBodySpritesFlipped = FlipArray(InvisibleBodySprites);
        TwistedPretzelSpritesFlipped = FlipArray(TwistedPretzelSprites);
        RocketBlastOffSpritesFlipped = FlipArray(RocketBlastOffSprites);
        PieFaceSpritesFlipped = FlipArray(PieFaceSprites);
        SpringNeckSpritesFlipped = FlipArray(SpringNeckSprites);
        WildTakeSpritesFlipped = FlipArray(WildTakeSprites);
        SqueezedThinSpritesFlipped = FlipArray(SqueezedThinSprites);
        ZigzagPanicSpritesFlipped = FlipArray(ZigzagPanicSprites);
        PaperFoldSpritesFlipped = FlipArray(PaperFoldSprites);
        HeartEyesPopSpritesFlipped = FlipArray(HeartEyesPopSprites);
        SteamEarsSpritesFlipped = FlipArray(SteamEarsSprites);
        AnvilDropSpritesFlipped = FlipArray(AnvilDropSprites);
        TrumpetBlowSpritesFlipped = FlipArray(TrumpetBlowSprites);
        BonOdori1SpritesFlipped = FlipArray(BonOdori1Sprites);
        BonOdori2SpritesFlipped = FlipArray(BonOdori2Sprites);
        BonOdori3SpritesFlipped = FlipArray(BonOdori3Sprites);
        BonOdori4SpritesFlipped = FlipArray(BonOdori4Sprites);
        // BonOdori5's mirror closes the five-set run. The next line mirrors RunningLongJump before
        // the cat16 sets begin.
        BonOdori5SpritesFlipped = FlipArray(BonOdori5Sprites);
        RunningLongJumpSpritesFlipped = FlipArray(RunningLongJumpSprites);
        NoodleLimbsSpritesFlipped = FlipArray(NoodleLimbsSprites);
        HeadToToeSwapSpritesFlipped = FlipArray(HeadToToeSwapSprites);
        EyesOnSticksSpritesFlipped = FlipArray(EyesOnSticksSprites);
        SpiralEyesDizzySpritesFlipped = FlipArray(SpiralEyesDizzySprites);
        ExplodingHeadSpritesFlipped = FlipArray(ExplodingHeadSprites);
        SteppedOnRakeSpritesFlipped = FlipArray(SteppedOnRakeSprites);
        CartoonHoleFallSpritesFlipped = FlipArray(CartoonHoleFallSprites);
        ZipperSplitSpritesFlipped = FlipArray(ZipperSplitSprites);
        InflatedHeadSpritesFlipped = FlipArray(InflatedHeadSprites);
        NoseGrowSpritesFlipped = FlipArray(NoseGrowSprites);
        AntennaePopSpritesFlipped = FlipArray(AntennaePopSprites);
        SpringyLegsSpritesFlipped = FlipArray(SpringyLegsSprites);
        HeliumFloatSpritesFlipped = FlipArray(HeliumFloatSprites);
        GhostEscapeSpritesFlipped = FlipArray(GhostEscapeSprites);
        SlapStickHitSpritesFlipped = FlipArray(SlapStickHitSprites);
        SpinningQuestionSpritesFlipped = FlipArray(SpinningQuestionSprites);
        LightbulbIdeaSpritesFlipped = FlipArray(LightbulbIdeaSprites);
        CartoonDustSpritesFlipped = FlipArray(CartoonDustSprites);
        BodySplitSpritesFlipped = FlipArray(BodySplitSprites);
        RubberBandSnapSpritesFlipped = FlipArray(RubberBandSnapSprites);
        ChickenDanceSpritesFlipped = FlipArray(ChickenDanceSprites);
        PlankingSpritesFlipped = FlipArray(PlankingSprites);
        AirDrummingSpritesFlipped = FlipArray(AirDrummingSprites);
        HulaHoopSpritesFlipped = FlipArray(HulaHoopSprites);
        SillyWalkSpritesFlipped = FlipArray(SillyWalkSprites);
        PenguinWalkSpritesFlipped = FlipArray(PenguinWalkSprites);
        ZombieWalkSpritesFlipped = FlipArray(ZombieWalkSprites);
        WormDanceSpritesFlipped = FlipArray(WormDanceSprites);
        ShakeDanceSpritesFlipped = FlipArray(ShakeDanceSprites);
        BellydanceSpritesFlipped = FlipArray(BellydanceSprites);
        GymnastHandstandSpritesFlipped = FlipArray(GymnastHandstandSprites);
        AerialCartwheelSpritesFlipped = FlipArray(AerialCartwheelSprites);
        RoundOffSpritesFlipped = FlipArray(RoundOffSprites);
        BackHandspringSpritesFlipped = FlipArray(BackHandspringSprites);
        SplitLeapSpritesFlipped = FlipArray(SplitLeapSprites);
        BalanceBeamSpritesFlipped = FlipArray(BalanceBeamSprites);
        FloorRoutineSpritesFlipped = FlipArray(FloorRoutineSprites);
        GymnastRingsSpritesFlipped = FlipArray(GymnastRingsSprites);
        HorizontalBarSpritesFlipped = FlipArray(HorizontalBarSprites);
        // VaultJump's mirror ends the cat18 run, and the blank line that follows separates it from
        // the Titan mirrors.
        VaultJumpSpritesFlipped = FlipArray(VaultJumpSprites);

        // The Titan mirrors come last. Their sources were loaded in the cat11 block well above, so
        // they are set by the time these lines run.
        TitanGrappleSpritesFlipped = FlipArray(TitanGrappleSprites);
        TitanSwingSpritesFlipped = FlipArray(TitanSwingSprites);
        TitanBoostSpritesFlipped = FlipArray(TitanBoostSprites);
        TitanMultiWireSpritesFlipped = FlipArray(TitanMultiWireSprites);
        TitanAirDashSpritesFlipped = FlipArray(TitanAirDashSprites);
        // After this last mirror, if no exception occurred along the way, every property declared
        // in this class has been assigned from a loader or flip call.
        TitanWireRecoverySpritesFlipped = FlipArray(TitanWireRecoverySprites);
    }

    /// <summary>
    /// Builds a mirrored copy of an animation by writing only to a new array of the same length,
    /// each slot receiving FlipHorizontal of the frame at the same index. Frame order and count are
    /// kept: the 12-frame WireSwingLeftSprites yields a 12-element mirror whose element 0 is the
    /// mirrored first frame. An empty source returns an empty array without calling FlipHorizontal,
    /// and a null source throws NullReferenceException on the Length read.
    /// </summary>
    private static Bitmap[] FlipArray(Bitmap[] sprites) {
        // Sizing from sprites.Length keeps the mirror exactly as long as its source, which is what
        // lets one frame index serve both directions.
        var result = new Bitmap[sprites.Length];
        for (int i = 0; i < sprites.Length; i++) {
            // Each slot is written once, in ascending index order. If FlipHorizontal throws for a
            // frame, the partly filled result is dropped along with the exception, and the Flipped
            // property that would have received it is not assigned.
            result[i] = SpriteSheetLoader.FlipHorizontal(sprites[i]);
        }
        // Returns the new array. FlipArray keeps no reference to it, so the Flipped property that
        // receives it is its only holder in this class.
        return result;
    }
}
