/*
 * Runs the per-tick behaviour of a 32-pixel desktop sprite that walks along window tops and the
 * taskbar, climbs, falls and performs many animated actions. Update is the single per-tick entry
 * point: it advances shared counters and cooldowns, turns ground runners around at screen edges,
 * checks ground support and squeezing by windows, forces movement after three seconds of
 * stillness, then dispatches to one handler per State. Handlers read and write the same timers,
 * position, velocity and the shared _random, and a State assigned by one handler is only
 * dispatched on the next tick. Standing and Walking each pick the next action at random from
 * window-geometry opportunities and timed rolls.
 */
namespace PictoRoam;

public partial class PictogramCharacter
{
    /// <summary>
    /// The sprite is square, so this one value serves as both width and height: crush and climb
    /// queries pass it twice, and X + SpriteSize is used as the right edge in the screen-edge
    /// tests.
    /// </summary>
    public const int SpriteSize = 32;

    // クライミング時の mid スパンからのピクセル横オフセット（状態ごと）
    private float _climbHugOffsetX = 0f;
    // RockClimbing / Climbing2(旧了承) / SideClimbing で共通の壁近づき量（px）
    private const float RockClimbHug = 1f;
    private const float WallClimb2Hug = 1f;
    private const float SideClimbHug = 1f;
    /// <summary>
    /// X and Y are the sprite's top-left corner in screen pixels, as the constructor places Y at
    /// the taskbar top minus SpriteSize. Only this class can move the character.
    /// </summary>
    public float X { get; private set; }
    public float Y { get; private set; }
    /// <summary>
    /// VelocityX is in pixels per tick. The crush check in Update compares its absolute value
    /// against 0.5 to choose Bumped or Crushed. Standing sets it to 0 and Walking to ±WalkSpeed, so
    /// a walker counts as moving and a stander as still.
    /// </summary>
    public float VelocityX { get; private set; }
    public float VelocityY { get; private set; }
    public bool FacingRight { get; private set; } = true;
    /// <summary>
    /// The switch in Update reads State once per tick. A handler that reassigns it only changes
    /// which handler runs on the following tick.
    /// </summary>
    public PictogramState State { get; private set; }
    /// <summary>
    /// AnimationFrame indexes the current state's sprite sequence. Transitions normally reset it to
    /// 0. Walking wraps it modulo the walking sprite count, and Standing toggles it between 0 and
    /// 1.
    /// </summary>
    public int AnimationFrame { get; private set; }
    public bool IsMouseNearby { get; set; }

    // 描画用オフセット（震え演出）
    public float DrawX => X + _twitchOffsetX + ClimbHugDrawOffset;
    public float DrawY => Y + _twitchOffsetY;

    // クライミング系の状態中のみ、壁へ寄せるオフセットを加算。それ以外は 0。
    private float ClimbHugDrawOffset
    {
        get
        {
            if (State == PictogramState.RockClimbing
                || State == PictogramState.WallClimbing2
                || State == PictogramState.SideClimbing)
                return _climbHugOffsetX;
            return 0f;
        }
    }

    // Movement constants
    private const float WalkSpeed = 2f;
    private const float RunSpeed = 5f;
    private const float SkipSpeed = 4f;
    private const float JumpRunSpeed = 6f;
    private const float RollSpeed = 6f;
    private const float CartwheelSpeed = 5f;
    private const float ClimbSpeed = 3f;
    private const float RockClimbSpeed = 2f;
    private const float BackflipSpeed = 5f;
    private const float NinjaRunSpeed = 8f;
    private const float MoonwalkSpeed = 2f;
    private const float SlowWalkSpeed = 1f;
    private const float SkatingSpeed = 6f;
    private const float SideClimbSpeed = 3f; // sideClimbingと同速
    private const float Gravity = 0.5f;
    private const float MaxFallSpeed = 8f;

    // Animation speed constants (ticks per frame)
    private const int WalkAnimationSpeed = 5;
    private const int BrakingAnimationSpeed = 4;
    private const int TrippingAnimationSpeed = 4;
    private const int SkatingAnimationSpeed = 5;
    private const int SideClimbingAnimationSpeed = 6;
    private const int RunAnimationSpeed = 3;
    private const int SkipAnimationSpeed = 5;
    private const int JumpRunAnimationSpeed = 4;
    private const int RollAnimationSpeed = 3;
    private const int CartwheelAnimationSpeed = 3;
    private const int BackflipAnimationSpeed = 2;
    private const int NinjaRunAnimationSpeed = 2;
    private const int MoonwalkAnimationSpeed = 4;
    private const int SlowWalkAnimationSpeed = 8;
    private const int FallAnimationSpeed = 4;
    private const int GrabbedAnimationSpeed = 3;
    private const int RockClimbAnimationSpeed = 5;
    private const int DanceAnimationSpeed = 5;
    private const int WallJumpAnimationSpeed = 4;
    private const int HandstandWalkAnimationSpeed = 5;
    private const int BreakdanceAnimationSpeed = 3;
    private const int MatrixDodgeAnimationSpeed = 5;
    private const int CrawlingAnimationSpeed = 6;
    private const int ParkourAnimationSpeed = 4;

    /// <summary>
    /// One generator is shared by every probability roll in all handlers, so each roll consumes the
    /// next value from the same sequence.
    /// </summary>
    private readonly Random _random = new();
    /// <summary>
    /// Supplies all screen geometry the character reacts to: taskbar rectangle, walkable range,
    /// crush test, climb and wall-jump opportunities and big-jump targets.
    /// </summary>
    private readonly WindowEnumerator _windowEnumerator;

    // Action history to prevent repetitive sequences
    private readonly Queue<PictogramState> _recentActions = new();
    private const int MaxRecentActions = 5;
    /// <summary>
    /// A per-state tick counter. Handlers increment it and reset it to 0 on transitions. The
    /// default branch of Update's switch also uses it to fall back to Standing.
    /// </summary>
    private int _actionTimer;
    private int _stateChangeCooldown;
    private int _surprisedTimer;
    private int _groundCheckTimer;
    private int _crushedTimer;
    private int _bumpedTimer;
    private float _bumpBounceVelocity;
    private int _bumpCooldown;
    private int _clingingTimer;
    private int _fallRecoveryAttempts;
    /// <summary>
    /// While this is above 0, the crush check in Update is skipped entirely.
    /// </summary>
    private int _landingGracePeriod;
    private int _recoveryAttempts;
    private int _recoveryPhase;
    private int _groundInvalidTimer;
    /// <summary>
    /// When a still character is squeezed again while this is 1 or more, Update sends it to
    /// CrushedFalling instead of Crushed and resets this to 0.
    /// </summary>
    private int _crushedRecoveryCount;
    private int _groundRecoveryAttempts;
    private int _stableLandingTimer;
    private int _swimmingCooldown;
    private PictogramState _previousState;
    private int _sameStateCounter;
    private int _stuckCounter;
    private float _lastProgressX;
    private float _lastProgressY;
    private int _loopBreakCooldown;
    private int _forceMoveTicks;
    /// <summary>
    /// Environment.TickCount64 milliseconds at the last move of at least 1 px. A value of 0 means
    /// not yet initialised, which Update treats as a first tick.
    /// </summary>
    private long _lastMovementTickMs;
    private float _lastPosTrackX;
    private float _lastPosTrackY;
    private List<PictogramCharacter> _otherCharacters;
    private int _collisionCooldown;
    private PictogramCharacter? _interactionTarget;
    private int _interactionTimer;
    private int _multiPersonDuration;
    private float _throwStartX, _throwStartY, _throwTargetX, _throwTargetY, _throwProgress;
    private int _pendulumSwingCount;
    private float _edgeSeekingTargetX;
    private int _edgeSeekingTimer;
    /// <summary>
    /// Integer pixel shake added only in DrawX and DrawY. Both are cleared to 0 whenever the
    /// character enters Crushed.
    /// </summary>
    private int _twitchOffsetX;
    private int _twitchOffsetY;
    /// <summary>
    /// Incremented once at the start of every Update, never reset in this code. All modulo-based
    /// frame stepping and periodic checks key off it, so their timing does not depend on when the
    /// current state began.
    /// </summary>
    private int _animationTick;
    /// <summary>
    /// Set by Walking when it turns a screen-edge arrival into RockClimbing: true means the left
    /// edge, and a null _climbingWindow means the wall is the screen edge, not a window.
    /// </summary>
    private bool _climbingLeftEdge;
    private Rectangle? _climbingWindow;
    private nint _lastGroundWindowHandle;
    private Rectangle _lastGroundWindowRect;
    private int _wallJumpLeftX;
    private int _wallJumpRightX;
    private int _wallJumpTargetY;
    private bool _wallJumpGoingRight;
    private int _wallJumpCount;
    private float _wallJumpStartX, _wallJumpStartY, _wallJumpProgress;
    private int _hesitantTimer;
    private float _edgeJumpTargetX, _edgeJumpTargetY, _edgeJumpStartX, _edgeJumpStartY, _edgeJumpProgress;
    private float _runningHighJumpTargetX, _runningHighJumpTargetY, _runningHighJumpStartX, _runningHighJumpStartY;
    private int _runningHighJumpPhase;
    // 忍術系
    private int _ninjaJutsuType;
    private float _ninjaDoronTargetX, _ninjaDoronTargetY;
    // ワイヤーアクション
    private const float MaxWireLength = 300f;
    private float _wireTargetX, _wireTargetY, _wireStartX, _wireStartY, _wireProgress;
    private float _wireSwingAnchorX, _wireSwingAnchorY, _wireSwingAngle, _wireSwingAngularVel, _wireSwingLength;
    private int _wireSwingPhase;
    private float _wireSwingLandingX, _wireSwingLandingY;
    // ワイヤー立体機動
    private float _titanWireTargetX, _titanWireTargetY;
    private float _titanWireVelocityX, _titanWireVelocityY;
    private int _titanWireMultiCount;
    private float _bigJumpTargetX, _bigJumpTargetY, _bigJumpStartX, _bigJumpStartY, _bigJumpProgress;
    // マーシャルアーツコンボ
    private int _martialArtsComboIndex;
    // 壁走り
    private float _wallRunStartX, _wallRunStartY, _wallRunTargetY;
    private bool _wallRunOnLeft;

    private int _fallingPoseOffset;

    /// <summary>
    /// The start position depends only on the taskbar rectangle. Example: a taskbar with Left 0 and
    /// Top 1040 gives X = 100 and Y = 1008, so the sprite's bottom row rests on the taskbar.
    /// </summary>
    public PictogramCharacter(WindowEnumerator windowEnumerator)
    {
        _windowEnumerator = windowEnumerator;
        // Start on the taskbar - screen already excludes taskbar
        var taskbarRect = _windowEnumerator.GetTaskbarRect();
        X = taskbarRect.Left + 100;
        Y = taskbarRect.Top - SpriteSize; // Position sprite's bottom edge at taskbar top
    }

    /// <summary>
    /// Step order matters. Cooldowns tick first, then loop detection, edge turning, ground checks,
    /// the climbing-wall refresh, character collisions and the crush check, which may return early
    /// and skip the rest. Next come idle tracking and finally the state handler. One call is one
    /// tick.
    /// </summary>
    public void Update()
    {
        _animationTick++;  // フレーム速度をすべてこれ基準に
        _groundCheckTimer++;
        // Each cooldown counts down by one per tick and stops at 0, so a cooldown of 0 means the
        // gated behaviour is allowed.
        if (_bumpCooldown > 0) _bumpCooldown--;
        if (_stateChangeCooldown > 0)
            _stateChangeCooldown--;
        if (_loopBreakCooldown > 0) _loopBreakCooldown--;
        if (_forceMoveTicks > 0) _forceMoveTicks--;

        // Detect and break repetitive loops
        DetectAndBreakLoop();

        // Check if near screen edge and turn around - skip in air states where screen edges shouldn't
        // cause unexpected turning behavior. Allow edge turning from ground-based states like Running.
        var screenBounds = Screen.PrimaryScreen!.Bounds;
        // Only the primary screen's width is used, with a 10 px margin. On a 1920-wide screen the
        // right-edge test fires at X ≥ 1878 (1920 − 32 − 10).
        bool atLeftEdge = X <= 10;
        bool atRightEdge = X >= screenBounds.Width - SpriteSize - 10;

        // Only the listed ground-running states turn here. Walking is not among them, so
        // UpdateWalking does its own screen-edge handling with a 3 px margin.
        if (atLeftEdge || atRightEdge)
        {
            // Only ground movement states turn around at screen edges
            // The state-specific update methods will handle their own edge behaviors
            if (State == PictogramState.Running ||
                State == PictogramState.NinjaRun || State == PictogramState.AnimeRun ||
                State == PictogramState.Skipping || State == PictogramState.Skating ||
                State == PictogramState.SlowWalk || State == PictogramState.PanicRun ||
                State == PictogramState.MartialArtsCombo || State == PictogramState.Skateboard)
            {
                // Facing is flipped only when the character is heading into the edge it touches.
                // One already facing away keeps its direction, so it walks back out instead of
                // flipping every tick while inside the margin.
                if (atLeftEdge && !FacingRight)
                    FacingRight = true;
                else if (atRightEdge && FacingRight)
                    FacingRight = false;
            }
        }

        // Check ground every frame, except in air states
        // Skip air states: Grabbed, Falling, Jumping, EdgeJump (higher priority jumps), etc.
        if (State != PictogramState.Grabbed && State != PictogramState.Falling &&
            State != PictogramState.Climbing && State != PictogramState.RockClimbing &&
            State != PictogramState.WallJump && State != PictogramState.Crushed &&
            State != PictogramState.CrushedFalling && State != PictogramState.EdgeJump &&
            State != PictogramState.Bumped)
        {
            // Airborne, climbing, crushed and bumped states skip this realtime ground check, so
            // leaving a window top does not cut short a jump, climb or bounce. Standing and
            // Walking still snap to ground inside their own handlers.
            CheckGroundRealtime();
        }

        // Update window position every frame while climbing to handle window movement
        if (State == PictogramState.RockClimbing)
        {
            // Runs before the state handler, so UpdateRockClimbing sees the wall as it is on this
            // tick even if the window moved.
            CheckRockClimbingWall();
        }

        // 他キャラクターとの衝突判定
        CheckCharacterCollision();

        // Check if being crushed by other windows
        // EXCLUDE climbing and other wall states from this check
        if (_landingGracePeriod <= 0 && State != PictogramState.Grabbed &&
            State != PictogramState.Crushed &&
            State != PictogramState.CrushedFalling &&
            State != PictogramState.CrushedRecovery &&
            State != PictogramState.Falling &&
            State != PictogramState.Bumped &&
            State != PictogramState.Crawling &&
            State != PictogramState.WallJump &&
            State != PictogramState.SideClimbing &&
            State != PictogramState.WallClimbing2 &&
            State != PictogramState.RockClimbing &&
            State != PictogramState.Climbing &&
            State != PictogramState.WallSplat &&
            State != PictogramState.WallRun &&
            State != PictogramState.MonkeyBars)
        {
            // The test uses the sprite box truncated to whole pixels. States already on a wall, in
            // the air or mid-recovery are excluded above, so a climber pressed against a window is
            // not treated as squeezed.
            if (_windowEnumerator.IsBeingCrushed((int)X, (int)Y, SpriteSize, SpriteSize))
            {
                // ⚠ TryGrabWall() は内部で RockClimbing/Climbing/WallClimbing2/SideClimbing
                //   へ遷移する。これ以降で State を再代入すると遷移先を消してしまう。
                if (TryGrabWall()) return;

                // 衝突検出 → 移動中なら Bumped、ほぼ止まったまま挟まれたなら Crushed へ
                bool hadMovement = Math.Abs(VelocityX) > 0.5f;

                // Three outcomes: moving with the bump cooldown at 0 gives Bumped (or a forced
                // wall grab). Moving while the cooldown is still running matches neither branch,
                // so nothing changes this tick. Nearly still (|VelocityX| ≤ 0.5, e.g. Standing at
                // 0) goes to Crushed or CrushedFalling.
                if (hadMovement && _bumpCooldown <= 0)
                {
                    // ぶつかった直後70%で壁登りを試みる
                    if (_random.Next(100) < 70 && TryGrabWallForced())
                    {
                        // Returning here skips idle tracking and the state dispatch for this tick;
                        // the climbing state set by the forced grab runs next tick.
                        return;
                    }
                    // The bounce velocity points against the facing direction, e.g. facing right
                    // gives -5.
                    State = PictogramState.Bumped;
                    _bumpedTimer = 0;
                    _bumpBounceVelocity = FacingRight ? -5f : 5f; // 進行方向の逆に跳ね返る
                    AnimationFrame = 0;
                    // The immediate 8 px push backs the sprite out of the overlapping window
                    // before the next crush test. Example: facing right at X = 500 moves it to X =
                    // 492.
                    X += (FacingRight ? -8 : +8); // 反動で即座に離す
                }
                else if (!hadMovement)
                {
                    // リトライ回数チェック：既に Crushed から1回戻ってきていたら CrushedFalling へ投げる
                    if (_crushedRecoveryCount >= 1)
                    {
                        // A downward initial speed, since screen Y grows downward, so the squeezed
                        // character drops out rather than being crushed a second time in place.
                        State = PictogramState.CrushedFalling;
                        VelocityY = 2f; // 下に投げられる
                        // Clearing the count means the next still-squeeze after this one goes to
                        // Crushed again, so the two outcomes alternate.
                        _crushedRecoveryCount = 0;
                        AnimationFrame = 0;
                    }
                    else
                    {
                        // 速度もほとんど 0 で挟まれているなら: 震える + 屈む
                        State = PictogramState.Crushed;
                        // Starting the timer at 0 gives the Crushed handler a full cycle from the
                        // moment of squeezing.
                        _crushedTimer = 0;
                        _twitchOffsetX = 0;
                        _twitchOffsetY = 0;
                        AnimationFrame = 0;
                    }
                }
            }
        }

        // 位置が1px以上変わっていたら移動記録を更新（アイドル検出用）
        var trackNowMs = Environment.TickCount64;
        // Movement is measured per axis against the last recorded position, not per tick.
        // Sub-pixel drift of under 1 px on both axes never refreshes the timestamp, so slow
        // creeping still counts as idle.
        if (Math.Abs(X - _lastPosTrackX) >= 1.0f || Math.Abs(Y - _lastPosTrackY) >= 1.0f)
        {
            _lastPosTrackX = X;
            _lastPosTrackY = Y;
            _lastMovementTickMs = trackNowMs;
        }
        else if (_lastMovementTickMs == 0)
        {
            // Without this first-tick initialisation, trackNowMs − 0 would be the whole system
            // uptime and the idle rescue below would fire on the very first tick.
            _lastMovementTickMs = trackNowMs; // 初回
        }

        // 3秒以上動いていなかったら強制的に移動開始
        if (trackNowMs - _lastMovementTickMs >= 3000)
        {
            // Idle time is measured in wall-clock milliseconds, not ticks. The rescue is called on
            // every tick while the gap stays at 3000 ms or more. It runs before the switch, so any
            // State it assigns is dispatched in this same tick.
            ForceMoveOutOfIdle();
        }

        // Each state maps to exactly one handler. Several families (dances, parkour, kumite,
        // multi-person, gag and gymnast moves) share a single handler across many states.
        switch (State)
        {
            case PictogramState.Standing:
                UpdateStanding();
                break;
            case PictogramState.Walking:
                UpdateWalking();
                break;
            case PictogramState.Running:
                UpdateRunning();
                break;
            case PictogramState.Falling:
                UpdateFalling();
                break;
            case PictogramState.Climbing:
                UpdateClimbing();
                break;
            case PictogramState.RockClimbing:
                UpdateRockClimbing();
                break;
            case PictogramState.Crushed:
                UpdateCrushed();
                break;
            case PictogramState.CrushedFalling:
                UpdateCrushedFalling();
                break;
            case PictogramState.CrushedRecovery:
                UpdateCrushedRecovery();
                break;
            case PictogramState.Rolling:
                UpdateRolling();
                break;
            case PictogramState.Cartwheel:
                UpdateCartwheel();
                break;
            case PictogramState.Skipping:
                UpdateSkipping();
                break;
            case PictogramState.JumpRunning:
                UpdateJumpRunning();
                break;
            case PictogramState.WallJump:
                UpdateWallJump();
                break;
            case PictogramState.Backflip:
                UpdateBackflip();
                break;
            case PictogramState.NinjaRun:
                UpdateNinjaRun();
                break;
            case PictogramState.Moonwalk:
                UpdateMoonwalk();
                break;
            case PictogramState.SlowWalk:
                UpdateSlowWalk();
                break;
            case PictogramState.HesitantJump:
                UpdateHesitantJump();
                break;
            case PictogramState.EdgeJump:
                UpdateEdgeJump();
                break;
            case PictogramState.EdgeSeeking:
                UpdateEdgeSeeking();
                break;
            case PictogramState.LyingDown:
                UpdateLyingDown();
                break;
            case PictogramState.LyingOnElbow:
                UpdateLyingOnElbow();
                break;
            case PictogramState.Braking:
                UpdateBraking();
                break;
            case PictogramState.Tripping:
                UpdateTripping();
                break;
            case PictogramState.Skating:
                UpdateSkating();
                break;
            case PictogramState.SideClimbing:
                UpdateSideClimbing();
                break;
            case PictogramState.Bumped:
                UpdateBumped();
                break;
            case PictogramState.Surprised:
                UpdateSurprised();
                break;
            case PictogramState.Grabbed:
                UpdateGrabbed();
                break;
            case PictogramState.Sitting:
                UpdateSitting();
                break;
            case PictogramState.HandstandWalk:
                UpdateHandstandWalk();
                break;
            case PictogramState.Breakdance:
                UpdateBreakdance();
                break;
            case PictogramState.MatrixDodge:
                UpdateMatrixDodge();
                break;
            case PictogramState.Crawling:
                UpdateCrawling();
                break;
            case PictogramState.Dogeza:
                UpdateDogeza();
                break;
            case PictogramState.SnotBubbleSleep:
                UpdateSnotBubbleSleep();
                break;
            case PictogramState.Shocked:
                UpdateShocked();
                break;
            case PictogramState.AnimeRun:
                UpdateAnimeRun();
                break;
            case PictogramState.Shivering:
                UpdateShivering();
                break;
            case PictogramState.VictoryPose:
                UpdateVictoryPose();
                break;
            case PictogramState.LookAround:
                UpdateLookAround();
                break;
            case PictogramState.WallSplat:
                UpdateWallSplat();
                break;
            case PictogramState.PanicRun:
                UpdatePanicRun();
                break;
            case PictogramState.AirSwimming:
                UpdateAirSwimming();
                break;
            case PictogramState.Headbang:
                UpdateHeadbang();
                break;
            case PictogramState.SlipOnBanana:
                UpdateSlipOnBanana();
                break;
            case PictogramState.Sneeze:
                UpdateSneeze();
                break;
            case PictogramState.ElectricShock:
                UpdateElectricShock();
                break;
            case PictogramState.InvisibleWall:
                UpdateInvisibleWall();
                break;
            case PictogramState.Dabbing:
                UpdateDabbing();
                break;
            case PictogramState.AirGuitar:
                UpdateAirGuitar();
                break;
            case PictogramState.Spinning:
                UpdateSpinning();
                break;
            case PictogramState.JumpingJacks:
                UpdateJumpingJacks();
                break;
            case PictogramState.Yoyo:
                UpdateYoyo();
                break;
            case PictogramState.Bicycle:
                UpdateBicycle();
                break;
            case PictogramState.Breaststroke:
                UpdateBreaststroke();
                break;
            case PictogramState.Freestyle:
                UpdateFreestyle();
                break;
            case PictogramState.Diving:
                UpdateDiving();
                break;
            case PictogramState.MonkeyBars:
                UpdateMonkeyBars();
                break;
            case PictogramState.WallClimbing2:
                UpdateWallClimbing2();
                break;
            case PictogramState.FlyingSquirrelGlide:
                UpdateFlyingSquirrelGlide();
                break;
            case PictogramState.RunningHighJump:
                UpdateRunningHighJump();
                break;
            case PictogramState.FrontFlip:
                UpdateFrontFlip();
                break;
            case PictogramState.SimpleJump:
                UpdateSimpleJump();
                break;
            case PictogramState.NinjaHandSigns:
                UpdateNinjaHandSigns();
                break;
            case PictogramState.NinjaJutsuFire:
                UpdateNinjaJutsuFire();
                break;
            case PictogramState.NinjaJutsuWater:
                UpdateNinjaJutsuWater();
                break;
            case PictogramState.NinjaJutsuShadowClone:
                UpdateNinjaJutsuShadowClone();
                break;
            case PictogramState.NinjaJutsuDoron:
                UpdateNinjaJutsuDoron();
                break;
            case PictogramState.NinjaJutsuSubstitution:
                UpdateNinjaJutsuSubstitution();
                break;
            case PictogramState.Sleeping:
                UpdateSleeping();
                break;
            case PictogramState.SnotBubbleBurst:
                UpdateSnotBubbleBurst();
                break;
            case PictogramState.WireAction:
                UpdateWireAction();
                break;
            case PictogramState.WireSwingLeft:
                UpdateWireSwingLeft();
                break;
            case PictogramState.WireSwingRight:
                UpdateWireSwingRight();
                break;
            case PictogramState.WireSwingUp:
                UpdateWireSwingUp();
                break;
            case PictogramState.WireSwingDiagonal:
                UpdateWireSwingDiagonal();
                break;
            case PictogramState.WireSwingCombo:
                UpdateWireSwingCombo();
                break;
            case PictogramState.WireDoubleGrab:
                UpdateWireDoubleGrab();
                break;
            case PictogramState.WireSpiral:
                UpdateWireSpiral();
                break;
            case PictogramState.WireBoost:
                UpdateWireBoost();
                break;
            case PictogramState.WireReverse:
                UpdateWireReverse();
                break;
            case PictogramState.WireJumpRelease:
                UpdateWireJumpRelease();
                break;
            case PictogramState.WireZigzag:
                UpdateWireZigzag();
                break;
            case PictogramState.WireSlingshot:
                UpdateWireSlingshot();
                break;
            case PictogramState.WireGrappleKick:
                UpdateWireGrappleKick();
                break;
            case PictogramState.WireBackflip:
                UpdateWireBackflip();
                break;
            case PictogramState.WireAcrobat:
                UpdateWireAcrobat();
                break;
            case PictogramState.WirePendulum:
                UpdateWirePendulum();
                break;
            case PictogramState.BigJumpToWall:
                UpdateBigJumpToWall();
                break;
            case PictogramState.MartialArtsCombo:
                UpdateMartialArtsCombo();
                break;
            case PictogramState.TripAndFall:
                UpdateTripAndFall();
                break;
            case PictogramState.Skateboard:
                UpdateSkateboard();
                break;
            case PictogramState.WallRun:
                UpdateWallRun();
                break;
            case PictogramState.SideStep:
                UpdateSideStep();
                break;
            case PictogramState.JumpOverOther:
                UpdateJumpOverOther();
                break;
            case PictogramState.Yielding:
                UpdateYielding();
                break;
            case PictogramState.TomoeNage:
                UpdateTomoeNage();
                break;
            case PictogramState.BeingThrown:
                UpdateBeingThrown();
                break;
            case PictogramState.PushingOther:
                UpdatePushingOther();
                break;
            case PictogramState.BeingPushed:
                UpdateBeingPushed();
                break;
            case PictogramState.SalsaDance:
            case PictogramState.HipHopDance:
            case PictogramState.BalletDance:
            case PictogramState.TapDance:
            case PictogramState.HulaDance:
            case PictogramState.DiscoDance:
            case PictogramState.RobotDance:
            case PictogramState.WaltzDance:
            case PictogramState.BoxStepDance:
            case PictogramState.ShuffleDance:
                UpdateDance();
                break;
            case PictogramState.ParkourVault:
            case PictogramState.ParkourPrecision:
            case PictogramState.ParkourCatLeap:
            case PictogramState.ParkourTicTac:
            case PictogramState.ParkourKongVault:
            case PictogramState.ParkourDiveRoll:
            case PictogramState.ParkourSideFlip:
            case PictogramState.ParkourWallSpin:
            case PictogramState.ParkourSlide:
            case PictogramState.ParkourLazyVault:
                UpdateParkour();
                break;
            case PictogramState.DrunkenFist1:
            case PictogramState.DrunkenFist2:
            case PictogramState.DrunkenFist3:
                UpdateDrunkenFist();
                break;
            case PictogramState.Kumite1:
            case PictogramState.Kumite2:
            case PictogramState.Kumite3:
            case PictogramState.Kumite4:
            case PictogramState.Kumite5:
                UpdateKumite();
                break;
            case PictogramState.Limbo:
                UpdateLimbo();
                break;
            case PictogramState.JugglingBalls:
                UpdateJugglingBalls();
                break;
            case PictogramState.TightropeWalk:
                UpdateTightropeWalk();
                break;
            case PictogramState.PropellerSpin:
                UpdatePropellerSpin();
                break;
            case PictogramState.AirChair:
                UpdateAirChair();
                break;
            case PictogramState.DiagonalFall:
                UpdateDiagonalFall();
                break;
            case PictogramState.GlideDown:
                UpdateGlideDown();
                break;
            case PictogramState.Piggyback:
            case PictogramState.PiggybackCarry:
            case PictogramState.Leapfrog:
            case PictogramState.LeapfrogBase:
            case PictogramState.PyramidTop:
            case PictogramState.PyramidBase:
            case PictogramState.WheelbarrowFront:
            case PictogramState.WheelbarrowBack:
            case PictogramState.TugOfWar:
            case PictogramState.Marching:
            case PictogramState.RadioExercise:
            case PictogramState.SyncDance:
            case PictogramState.FollowTheLeader:
            case PictogramState.CircleDance:
            case PictogramState.WaveHands:
            case PictogramState.HighFive:
            case PictogramState.ChestBump:
            case PictogramState.Handshake:
            case PictogramState.GroupJump:
            case PictogramState.CongaLine:
                UpdateMultiPersonAction();
                break;
            case PictogramState.HitByHammer:
            case PictogramState.FlattenedByRoller:
            case PictogramState.StretchedRubber:
            case PictogramState.ExplodedSoot:
            case PictogramState.BurnedBottom:
            case PictogramState.SwollenBump:
            case PictogramState.TiedInKnot:
            case PictogramState.SquashedSpring:
            case PictogramState.BounceLikeBall:
            case PictogramState.TornadoSpin:
            case PictogramState.RunWindup:
            case PictogramState.FrozenSolid:
            case PictogramState.InflatedBalloon:
            case PictogramState.AccordionSquash:
            case PictogramState.DizzyStars:
            case PictogramState.TiptoeSneak:
            case PictogramState.ShockJumpHair:
            case PictogramState.EyesPop:
            case PictogramState.JawDrop:
            case PictogramState.SplitReform:
            case PictogramState.ElectricSkeletonShock:
            case PictogramState.TongueRolledOut:
            case PictogramState.HeadSpinOff:
            case PictogramState.SquirtTears:
            case PictogramState.ShrinkTiny:
            case PictogramState.GrowGiant:
            case PictogramState.MeltPuddle:
            case PictogramState.InvisibleBody:
            case PictogramState.TwistedPretzel:
            case PictogramState.RocketBlastOff:
            case PictogramState.PieFace:
            case PictogramState.SpringNeck:
            case PictogramState.WildTake:
            case PictogramState.SqueezedThin:
            case PictogramState.ZigzagPanic:
            case PictogramState.PaperFold:
            case PictogramState.HeartEyesPop:
            case PictogramState.SteamEars:
            case PictogramState.AnvilDrop:
            case PictogramState.TrumpetBlow:
            case PictogramState.NoodleLimbs:
            case PictogramState.HeadToToeSwap:
            case PictogramState.EyesOnSticks:
            case PictogramState.SpiralEyesDizzy:
            case PictogramState.ExplodingHead:
            case PictogramState.SteppedOnRake:
            case PictogramState.CartoonHoleFall:
            case PictogramState.ZipperSplit:
            case PictogramState.InflatedHead:
            case PictogramState.NoseGrow:
            case PictogramState.AntennaePop:
            case PictogramState.SpringyLegs:
            case PictogramState.HeliumFloat:
            case PictogramState.GhostEscape:
            case PictogramState.SlapStickHit:
            case PictogramState.SpinningQuestion:
            case PictogramState.LightbulbIdea:
            case PictogramState.CartoonDust:
            case PictogramState.BodySplit:
            case PictogramState.RubberBandSnap:
                UpdateGagAction();
                break;
            case PictogramState.BonOdori1:
            case PictogramState.BonOdori2:
            case PictogramState.BonOdori3:
            case PictogramState.BonOdori4:
            case PictogramState.BonOdori5:
                UpdateBonOdori();
                break;
            case PictogramState.RunningLongJump:
                UpdateRunningLongJump();
                break;
            case PictogramState.ChickenDance:
            case PictogramState.Planking:
            case PictogramState.AirDrumming:
            case PictogramState.HulaHoop:
            case PictogramState.ShakeDance:
            case PictogramState.Bellydance:
                UpdateFunnyAction();
                break;
            case PictogramState.SillyWalk:
            case PictogramState.PenguinWalk:
            case PictogramState.ZombieWalk:
                UpdateFunnyWalk();
                break;
            case PictogramState.WormDance:
                UpdateWormDance();
                break;
            case PictogramState.GymnastHandstand:
            case PictogramState.BalanceBeam:
                UpdateGymnastStatic();
                break;
            case PictogramState.AerialCartwheel:
            case PictogramState.RoundOff:
            case PictogramState.BackHandspring:
            case PictogramState.SplitLeap:
            case PictogramState.FloorRoutine:
            case PictogramState.VaultJump:
                UpdateGymnastFlip();
                break;
            case PictogramState.GymnastRings:
            case PictogramState.HorizontalBar:
                UpdateGymnastApparatus();
                break;
            case PictogramState.TitanGrapple:
                UpdateTitanGrapple();
                break;
            case PictogramState.TitanSwing:
                UpdateTitanSwing();
                break;
            case PictogramState.TitanBoost:
                UpdateTitanBoost();
                break;
            case PictogramState.TitanMultiWire:
                UpdateTitanMultiWire();
                break;
            case PictogramState.TitanAirDash:
                UpdateTitanAirDash();
                break;
            case PictogramState.TitanWireRecovery:
                UpdateTitanWireRecovery();
                break;
            default:
                // States without a case of their own only count ticks. Once _actionTimer exceeds
                // 60 (on the 61st tick) they return to Standing with frame 0.
                _actionTimer++;
                if (_actionTimer > 60)
                {
                    _actionTimer = 0;
                    State = PictogramState.Standing;
                    AnimationFrame = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Order inside a tick: stop, snap to ground, leave for Falling if unsupported, then try the
    /// periodic wall-jump, rock-climb and big-jump opportunities. Only after a short random wait
    /// does it hand over to the next action.
    /// </summary>
    private void UpdateStanding()
    {
        // Zero horizontal speed also makes the crush check in Update treat a standing character as
        // still, so a closing window yields Crushed instead of Bumped.
        VelocityX = 0;
        _actionTimer++;

        // Snap to ground and check for falls
        SnapToGround();
        // The fall check comes before every other choice, so no climb or jump can start from a
        // spot that has lost its ground support.
        if (ShouldFallFromGround())
        {
            StartFalling();
            // Assigned after StartFalling, so the fall begins at zero vertical speed whatever that
            // call leaves in VelocityY.
            VelocityY = 0;
            AnimationFrame = 0;
            _clingingTimer = 0;
            return;
        }

        // Reset clinging timer when standing
        _clingingTimer = 0;

        // Gradually reduce fall recovery attempts after being stable on ground
        if (_actionTimer > 60 && _fallRecoveryAttempts > 0)
        {
            _fallRecoveryAttempts--;
        }

        // A slow two-frame idle cycle: with the global tick, the frame flips once every 30 ticks.
        if (_animationTick % 30 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % 2;
        }

        // Check wall jump opportunity (moderate probability to let standing state play)
        if (_windowEnumerator.CanWallJump((int)X + SpriteSize / 2, (int)Y,
            out int leftX, out int rightX, out int targetY) && _random.Next(100) < 8)
        {
            // CanWallJump is queried every standing tick using the sprite's centre X. Because of
            // the short-circuiting &&, the 8% roll is drawn only on ticks where a wall jump is
            // possible.
            StartWallJump(leftX, rightX, targetY);
            return;
        }

        // Check rock climbing opportunity - restrictive to allow other states to play
        // Only check every 30 ticks
        if (_actionTimer > 15 && _animationTick % 30 == 0 &&  // 15 t以上立ってから30 tごとに20%だけ壁登り
            _windowEnumerator.CanStartRockClimb((int)X, (int)Y, SpriteSize, SpriteSize,
            out bool isLeft, out Rectangle? rockRect) && _random.Next(100) < 20)
        {
            // All four conditions must hold: over 15 ticks standing, a tick that is a multiple of
            // 30, a climbable wall from CanStartRockClimb, and a 20% roll. The wall side and
            // optional window rectangle it reports are passed straight on.
            StartRockClimbing(isLeft, rockRect);
            return;
        }

        // Check big jump to wall opportunity
        if (_animationTick % 40 == 0) // Only check every 40 ticks for 15% chance
        {
            // The target search runs only on ticks that are multiples of 40, and the 15% roll is
            // drawn only when a target exists.
            var bigJumpTarget = _windowEnumerator.FindBigJumpTarget((int)X, (int)Y, SpriteSize, SpriteSize);
            if (bigJumpTarget != null && _random.Next(100) < 15)
            {
                // The two tuple items from FindBigJumpTarget are passed on in order as the jump
                // target.
                StartBigJumpToWall(bigJumpTarget.Value.Item1, bigJumpTarget.Value.Item2);
                return;
            }
        }

        // A new threshold from 10 to 29 is drawn every tick. Once the timer reaches 30 any draw is
        // exceeded, so Standing lasts at most about 30 ticks. Example: timer 12 against draw 20
        // keeps standing; timer 21 against draw 15 picks.
        if (_actionTimer > _random.Next(10, 30))
        {
            _actionTimer = 0;
            // 半分は DecideNextAction に任せ、残りは固定パレットから選ぶ
            if (_random.Next(100) < 50)
            {
                // An even split between the general chooser and the fixed palette of visibly
                // moving actions.
                DecideNextAction();
            }
            else
            {
                PickVisibleMovingAction();
            }
        }
    }

    // Standing 中の固定パレット。すべて「絵的に動きが見える」アクション。
    private static readonly PictogramState[] _visibleMovingActions = new[]
    {
        PictogramState.Shocked,         // 足踏み横跳びガタガタ
        PictogramState.Shivering,       // 寒さ震え
        PictogramState.Sitting,         // 膝抱え揺れ
        PictogramState.Crawling,        // 這いずり動く
        PictogramState.AirSwimming,     // 空泳ぎ
        PictogramState.AnimeRun,        // アニメ走り
        PictogramState.Breakdance,      // ブレイクダンス
        PictogramState.Headbang,        // ヘッドバンギング
        PictogramState.Kumite1,         // 組手
        PictogramState.Kumite3,
        PictogramState.Kumite5,
        PictogramState.Dabbing,         // ダブ
        PictogramState.AirGuitar,       // 空気ギター
        PictogramState.Spinning,        // 高速スピン
        PictogramState.VictoryPose,     // 勝利ポーズ
        PictogramState.Sneeze,          // くしゃみ
        PictogramState.ElectricShock,   // 静電気
        PictogramState.JugglingBalls,   // ジャグリング
        PictogramState.Limbo,
        PictogramState.TightropeWalk,   // 綱渡り
        PictogramState.BonOdori1,       // 盆踊り
        PictogramState.DizzyStars,      // 目を回す
        PictogramState.PieFace,         // パイ顔
        PictogramState.SlapStickHit,    // ピコハン
        PictogramState.RocketBlastOff,  // ロケット離陸
    };
    /// <summary>
    /// A uniform pick from the 25-entry palette, about 4% each, with frame and action timer reset
    /// so the new state starts clean. Unlike Walking's edge climb, this path does not call
    /// RecordAction.
    /// </summary>
    private void PickVisibleMovingAction()
    {
        State = _visibleMovingActions[_random.Next(_visibleMovingActions.Length)];
        AnimationFrame = 0;
        _actionTimer = 0;
    }

    /// <summary>
    /// Order inside a tick: advance, snap to ground, animate, fall if unsupported, then handle the
    /// screen edge, the window edge and vertical sides. Finally, after a random walking time it
    /// switches to another action.
    /// </summary>
    private void UpdateWalking()
    {
        // シンプルな歩行 - 歩行アニメーション、地面に沿って前進
        VelocityX = FacingRight ? WalkSpeed : -WalkSpeed;
        // Moving before SnapToGround and ShouldFallFromGround means both work on the new position,
        // so stepping past a window's end is caught on the same tick.
        X += VelocityX;

        SnapToGround();

        // Update animation
        if (_animationTick % WalkAnimationSpeed == 0)
        {
            // Wrapping modulo the walking sprite count keeps the index valid however many frames
            // that sequence holds.
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.WalkingSprites.Length;
        }

        _actionTimer++;

        // Check if still on ground - fall if no ground support
        if (ShouldFallFromGround())
        {
            // VelocityY is zeroed after StartFalling, as in Standing, so the fall starts from
            // rest.
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        // Screen edge handling: 80% chance to start rock climbing when reaching screen edge
        // Walk until very close to edge (3px), then 80% chance to climb rock, otherwise turn around
        var screenBounds = Screen.PrimaryScreen!.Bounds;
        // Walking uses its own 3 px margin because Update's 10 px edge turn does not cover
        // Walking. An 80% roll enters RockClimbing directly, without StartRockClimbing, pinned at
        // X = 0 with no window.
        if (X <= 3f)  // Left edge - extremely close
        {
            if (_random.Next(100) < 80)  // 80% chance to climb
            {
                // Pinning to exactly 0 puts the sprite flush against the screen edge that serves
                // as the wall.
                X = 0;
                _climbingLeftEdge = true;
                _climbingWindow = null;
                FacingRight = true;
                State = PictogramState.RockClimbing;
                AnimationFrame = 0;
                _actionTimer = 0;
                RecordAction(State);
                return;
            }
            else
            {
                // The 20% branch moves the sprite to X = 5, just past the 3 px margin, and faces
                // it right, so the edge test does not fire again on the next tick.
                X = 5f;
                FacingRight = true;
                // Continue walking instead of immediate turnaround
            }
        }
        else if (X + SpriteSize >= screenBounds.Width - 3)  // Right edge - extremely close
        {
            if (_random.Next(100) < 80)  // 80% chance to climb
            {
                // Flush against the right screen edge: on a 1920-wide screen, X = 1888.
                X = screenBounds.Width - SpriteSize;
                _climbingLeftEdge = false;
                _climbingWindow = null;
                FacingRight = false;
                State = PictogramState.RockClimbing;
                AnimationFrame = 0;
                _actionTimer = 0;
                RecordAction(State);
                return;
            }
            else
            {
                // Mirror of the left-edge fallback: on a 1920-wide screen X becomes 1883, 5 px
                // inside the trigger point.
                X = screenBounds.Width - SpriteSize - 5;
                FacingRight = false;
                // Continue walking instead of immediate turnaround
            }
        }

        // Check if near a window edge - occasionally auto-jump or climb
        int charCenterX = (int)X + SpriteSize / 2;
        // The walkable span is looked up from the sprite's centre and current Y, so it describes
        // the surface under the middle of the sprite.
        var (walkMinEdge, walkMaxEdge) = _windowEnumerator.GetWalkableRange(charCenterX, (int)Y, SpriteSize);
        // Counts as near an edge only within 15 px of it and only when facing it. Walking away
        // from an edge never triggers the grab or the hesitant jump.
        bool nearWalkMinEdge = X <= walkMinEdge + 15 && !FacingRight;   // Walking left into left edge
        bool nearWalkMaxEdge = X + SpriteSize >= walkMaxEdge - 15 && FacingRight;  // Walking right into right edge

        if (nearWalkMinEdge || nearWalkMaxEdge)
        {
            // 25% chance to grab edge and climb down
            if (_windowEnumerator.CanStartRockClimb((int)X, (int)Y, SpriteSize, SpriteSize,
                out bool climbLeft, out Rectangle? climbWindow) && _random.Next(100) < 25)
            {
                // The 25% grab is rolled only when CanStartRockClimb reports a wall. When it
                // fails, the 3% hesitant-jump roll below still gets its chance on the same tick.
                StartRockClimbing(climbLeft, climbWindow);
                return;
            }
            // 3% chance to hesitate and jump at edge
            if (_random.Next(100) < 3)
            {
                // Clearing _hesitantTimer before entering HesitantJump gives that state a fresh
                // count.
                _hesitantTimer = 0;
                State = PictogramState.HesitantJump;
                AnimationFrame = 0;
                return;
            }
        }

        // Check if near a vertical side - 15% chance to start climbing
        if (_windowEnumerator.CanClimb((int)(X + (FacingRight ? SpriteSize : 0)), (int)Y, out _))
        {
            // The probe X is the leading side of the sprite, X + 32 when facing right and X when
            // facing left, so only a wall in the walking direction can start a climb, with a 15%
            // roll each tick.
            if (_random.Next(100) < 15)
            {
                // Climbing is entered directly with no window or side recorded here.
                State = PictogramState.Climbing;
                AnimationFrame = 0;
                return;
            }
        }

        // After walking for a while, do something else
        if (_actionTimer > _random.Next(100, 300))
        {
            // As in Standing, a new threshold (100 to 299) is drawn every tick, so a walk lasts at
            // most about 300 ticks before a switch.
            _actionTimer = 0;
            // One roll of 0–99 splits into Running 20%, Skipping 15%, Rolling 10%,
            // DecideNextAction 30%, Skating 10%, SlowWalk 10% and Standing 5%. Example: a roll of
            // 50 falls in the 45–74 band and defers to DecideNextAction.
            var action = _random.Next(100);
            if (action < 20)
                State = PictogramState.Running;
            else if (action < 35)
                State = PictogramState.Skipping;
            else if (action < 45)
                State = PictogramState.Rolling;
            else if (action < 75)
                DecideNextAction(); // Let AI choose next action
            else if (action < 85)
                State = PictogramState.Skating;
            else if (action < 95)
                State = PictogramState.SlowWalk;
            else
                State = PictogramState.Standing;
        }
    }
}
