/*
 * Picks the character's next behavior by testing its surroundings in a fixed priority order and,
 * when no contextual move wins, by a weighted random roll. DecideNextAction first reads one
 * environment snapshot from _windowEnumerator. It then tries, in order, wall jumps, dives, wall
 * and rock climbs, window-edge climbs, screen-edge climbs, taskbar moves and running high jumps,
 * each gated by a percentage roll and mostly by IsRecentAction so the same move is not repeated
 * soon after. The winning branch sets State and resets AnimationFrame and _actionTimer, or hands
 * that to a Start method, and usually logs the choice through RecordAction, which the cooldown
 * checks on later calls consult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam;

/// <summary>
/// Manages a single emoji character - animation, physics, and window interactions
/// </summary>
public partial class PictogramCharacter
{
    /// <summary>
    /// Each branch below is tried only when all earlier ones were skipped, so the percentages are
    /// conditional: a dive is rolled only after the wall-jump test has failed or been skipped.
    /// </summary>
    private void DecideNextAction()
    {
        // Read once per call from the truncated position and a square sprite box; every later test
        // reuses this snapshot, so an X change made inside a branch is not reflected in env.
        var env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);

        // High priority contextual actions
        if (!IsRecentAction(PictogramState.WallJump) && _random.Next(100) < 40 && _windowEnumerator.CanWallJump((int)X + SpriteSize / 2, (int)Y, out var wallJumpLeft, out var wallJumpBottom, out var wallJumpRight))
        {
            // Wall jump has top priority: it fires on a 40% roll when CanWallJump, probed from the
            // sprite's horizontal center and top Y, reports a wall, and the three out values from
            // that probe are passed unchanged to StartWallJump before the cooldown is logged as
            // WallJump.
            StartWallJump(wallJumpLeft, wallJumpBottom, wallJumpRight);
            RecordAction(PictogramState.WallJump);
        }
        else if (env.HasJumpableWindow && !IsRecentAction(PictogramState.Diving) && !IsAboveForegroundWindow() && _random.Next(100) < 25)
        {
            // A dive needs a jumpable window, no recent dive, the sprite not sitting above the
            // foreground window, and a 25% roll; it starts with a vertical velocity of -12 and a
            // fresh animation.
            State = PictogramState.Diving;
            VelocityY = -12f;
            AnimationFrame = 0;
            _actionTimer = 0;
            RecordAction(State);
        }
        else if (env.HasWallBeside && !IsRecentAction(PictogramState.WallClimbing2) && !IsRecentAction(PictogramState.RockClimbing) && _random.Next(100) < 40)
        {
            // Snaps the sprite flush against the detected wall: on a left wall X becomes WallX
            // itself, on a right wall the sprite's right side lands on WallX, so WallX 800 with a
            // 64-pixel sprite gives X 736. Facing is first set away from the wall and may be
            // overwritten below.
            FacingRight = env.IsLeftWall;
            if (env.IsLeftWall)
                X = env.WallX;
            else
                X = env.WallX - SpriteSize;
            // Half the time the climb is a rock climb, otherwise a wall-hugging climb; the branch
            // condition above checks the cooldown of both, so either one recently done blocks this
            // branch.
            if (_random.Next(2) == 0)
            {
                State = PictogramState.RockClimbing;
                // Only the window found by CanRockClimb is kept and its boolean result is
                // discarded; the probe uses the X already snapped to the wall.
                _windowEnumerator.CanRockClimb((int)X, (int)Y, out _, out var rockWindow);
                _climbingWindow = rockWindow;
                // With a window found, the edge flag is the opposite of IsLeftWall; with none, it
                // equals IsLeftWall. ApplyRockClimbFacing runs after both _climbingWindow and
                // _climbingLeftEdge are set.
                _climbingLeftEdge = (rockWindow.HasValue ? !(env.IsLeftWall) : (env.IsLeftWall));
                ApplyRockClimbFacing();
            }
            else
            {
                State = PictogramState.WallClimbing2;
                // Overrides the facing set above so the sprite faces the wall, and records a
                // one-pixel hug offset toward it: -1 for a left wall, +1 for a right wall.
                FacingRight = !env.IsLeftWall;
                _climbHugOffsetX = env.IsLeftWall ? -1 : 1;
            }
            // Both climb variants share this reset so the new state starts at frame zero with its
            // timer at zero.
            AnimationFrame = 0;
            _actionTimer = 0;
            RecordAction(State);
        }
        else if (env.IsAtEdge && !IsRecentAction(PictogramState.RockClimbing) && !IsRecentAction(PictogramState.WallClimbing2) && _random.Next(100) < 45)
        {
            // Standing at a window's edge gives a 45% chance of a rock climb at that edge;
            // FacingRight follows the edge flag, so a left edge gives a right-facing sprite.
            _climbingLeftEdge = env.EdgeIsLeft;
            FacingRight = _climbingLeftEdge;
            // When the window under the sprite is known, X moves just outside it: a left edge puts
            // the sprite's right side on rect.Left (Left 300 with a 64-pixel sprite gives X 236),
            // and a right edge puts its left side on rect.Right. Without a ground window the climb
            // proceeds with no window and X unchanged.
            var groundWindow = _windowEnumerator.GetGroundWindowInfo((int)X, (int)Y, SpriteSize);
            if (groundWindow != null)
            {
                var rect = groundWindow.Value.Item1;
                if (_climbingLeftEdge)
                    X = rect.Left - SpriteSize;
                else
                    X = rect.Right;
                _climbingWindow = rect;
            }
            else
            {
                _climbingWindow = null;
            }
            // State is set after positioning, so the climb begins from the adjusted X.
            State = PictogramState.RockClimbing;
            AnimationFrame = 0;
            _actionTimer = 0;
            RecordAction(State);
        }
        else
        {
            // Check for screen edge climb with 70% chance
            var screen = Screen.PrimaryScreen!.Bounds;
            // Screen edges use the primary screen's bounds and a 50-pixel zone: with a 1920-wide
            // screen and a 64-pixel sprite, the right zone starts at X 1806.
            bool nearLeftEdge = X <= 50;
            bool nearRightEdge = (X + SpriteSize >= screen.Width - 50);
            if ((nearLeftEdge || nearRightEdge) && _random.Next(100) < 70)
            {
                // A screen-edge climb has no window, pins X to the exact screen edge, and returns
                // early so none of the taskbar or random logic below runs.
                _climbingLeftEdge = nearLeftEdge;
                _climbingWindow = null;
                FacingRight = _climbingLeftEdge;
                if (nearLeftEdge)
                    X = 0;
                else
                    X = screen.Width - SpriteSize;
                State = PictogramState.RockClimbing;
                AnimationFrame = 0;
                _actionTimer = 0;
                RecordAction(State);
                return;
            }

            // Check if idle at screen bottom or near taskbar
            var taskbarRect = _windowEnumerator.GetTaskbarRect();
            // Counts as at the taskbar when the sprite's bottom is within 10 pixels of the screen
            // bottom or within 5 pixels either side of the taskbar top; with a taskbar top of 1040
            // that is a bottom between 1035 and 1045.
            bool atTaskbar = Y + SpriteSize >= screen.Height - 10 || (Y + SpriteSize >= taskbarRect.Top - 5 && Y + SpriteSize <= taskbarRect.Top + 5);
            if (atTaskbar && !IsRecentAction(PictogramState.WireSwingUp) && _random.Next(100) < 25)
            {
                // StartWireSwingUp may leave State unchanged; only when State actually became
                // WireSwingUp is the action recorded and the method left, otherwise control
                // continues to the walk and high-jump checks below.
                StartWireSwingUp();
                if (State == PictogramState.WireSwingUp)
                {
                    RecordAction(State);
                    return;
                }
            }
            if (atTaskbar && _random.Next(100) < 50)
            {
                var screenCenter = screen.Width / 2;
                // On the taskbar, half the time the sprite walks toward the screen middle: on a
                // 1920-wide screen, X 1500 is past center 960 so FacingRight becomes false, while
                // X 400 faces right.
                bool isLeftSide = X > screenCenter;
                FacingRight = !isLeftSide;
                State = PictogramState.Walking;
                AnimationFrame = 0;
                _actionTimer = 0;
            }
            else if (env.HasHighJumpTarget && !IsRecentAction(PictogramState.RunningHighJump) && !IsAboveForegroundWindow() && _random.Next(100) < 20)
            {
                // Faces the target horizontally and stores both the start point and the target
                // from env, with the phase counter starting at 0.
                FacingRight = env.HighJumpTargetX > X;
                _runningHighJumpStartX = X;
                _runningHighJumpStartY = Y;
                _runningHighJumpTargetX = env.HighJumpTargetX;
                _runningHighJumpTargetY = env.HighJumpTargetY;
                _runningHighJumpPhase = 0;
                State = PictogramState.RunningHighJump;
                AnimationFrame = 0;
                _actionTimer = 0;
                RecordAction(State);
            }
            else
            {
                // Standing is the default if no try assigns anything else.
                var newState = PictogramState.Standing;

                // Weighted random behavior with cooldown control
                for (int tries = 0; tries < 10; tries++)
                {
                    // This roll (0-99) picks a category: 1% Standing, 14% Walking, 10% Running, 5%
                    // each for Skipping, Skating and SlowWalk, 12% wire swings, 8% Moonwalk, 5%
                    // each for NinjaRun, AnimeRun and Bicycle, and the last 25% (75-99) falls into
                    // the large table below.
                    int roll = _random.Next(100);

                    if (roll < 1)
                    {
                        newState = PictogramState.Standing;
                    }
                    else if (roll < 15)
                    {
                        newState = PictogramState.Walking;
                    }
                    else if (roll < 25)
                    {
                        newState = PictogramState.Running;
                    }
                    else if (roll < 30)
                    {
                        newState = PictogramState.Skipping;
                    }
                    else if (roll < 35)
                    {
                        newState = PictogramState.Skating;
                    }
                    else if (roll < 40)
                    {
                        newState = PictogramState.SlowWalk;
                    }
                    else if (roll < 52)
                    {
                        // Within the 12% wire slice each of four outcomes is equally likely;
                        // outcome 2 swings left only when a wall is beside on the left, else
                        // right. For example roll 47, then 2 next to a left wall, gives
                        // WireSwingLeft.
                        newState = _random.Next(4) switch
                        {
                            0 => PictogramState.WirePendulum,
                            1 => PictogramState.WireSwingUp,
                            2 => (env.HasWallBeside && env.IsLeftWall ? PictogramState.WireSwingLeft : PictogramState.WireSwingRight),
                            _ => PictogramState.WireSwingDiagonal
                        };
                    }
                    else if (roll < 60)
                    {
                        newState = PictogramState.Moonwalk;
                    }
                    else if (roll < 65)
                    {
                        newState = PictogramState.NinjaRun;
                    }
                    else if (roll < 70)
                    {
                        newState = PictogramState.AnimeRun;
                    }
                    else if (roll < 75)
                    {
                        newState = PictogramState.Bicycle;
                    }
                    else
                    {
                        // A second roll from 0 to 230 indexes the table; values 38, 52 and 53 are
                        // handled here before the switch because their moves need extra checks and
                        // start themselves.
                        int animRoll = _random.Next(231);
                        if (animRoll == 38)
                        {
                            // continue abandons this try and moves to the next roll, leaving
                            // newState as whatever an earlier try chose and skipping the
                            // acceptance test at the end of the loop body.
                            if (IsRecentAction(PictogramState.NinjaHandSigns)) continue;
                            StartNinjaJutsu();
                            RecordAction(PictogramState.NinjaHandSigns);
                            return; // StartNinjaJutsu sets State
                        }
                        if (animRoll == 52 || animRoll == 53)
                        {
                            if (!env.HasWallBeside || IsRecentAction(PictogramState.WallRun)) continue;
                            // A wall run needs a wall beside and is aimed 100 pixels above the
                            // current Y, so at Y 500 the target is 400.
                            StartWallRun(env.IsLeftWall, (int)Y - 100);
                            RecordAction(PictogramState.WallRun);
                            return; // StartWallRun sets State
                        }

                        // Several states fill more than one slot, which raises their odds:
                        // WirePendulum appears at 77, 159, 165, 171 and 227, giving it 5 chances
                        // in 231, and each Titan state holds two or three slots. Any value without
                        // an arm yields Standing.
                        newState = animRoll switch
                        {
                            0 => PictogramState.HandstandWalk,
                            1 => PictogramState.Breakdance,
                            2 => PictogramState.MatrixDodge,
                            3 => PictogramState.Dogeza,
                            4 => PictogramState.SnotBubbleSleep,
                            5 => PictogramState.Shocked,
                            6 => PictogramState.Cartwheel,
                            7 => PictogramState.Shivering,
                            8 => PictogramState.VictoryPose,
                            9 => PictogramState.LookAround,
                            10 => PictogramState.Sitting,
                            11 => PictogramState.LyingDown,
                            12 => PictogramState.PanicRun,
                            13 => PictogramState.Headbang,
                            14 => PictogramState.SlipOnBanana,
                            15 => PictogramState.Sneeze,
                            16 => PictogramState.ElectricShock,
                            17 => PictogramState.InvisibleWall,
                            18 => PictogramState.Dabbing,
                            19 => PictogramState.AirGuitar,
                            20 => PictogramState.Spinning,
                            21 => PictogramState.JumpingJacks,
                            22 => PictogramState.Yoyo,
                            23 => PictogramState.Breaststroke,
                            24 => PictogramState.Freestyle,
                            25 => PictogramState.Diving,
                            26 => PictogramState.MonkeyBars,
                            27 => PictogramState.AirSwimming,
                            28 => PictogramState.LyingOnElbow,
                            29 => PictogramState.Rolling,
                            30 => PictogramState.Backflip,
                            31 => PictogramState.JumpRunning,
                            32 => PictogramState.Crawling,
                            33 => PictogramState.FrontFlip,
                            36 => PictogramState.SimpleJump,
                            37 => PictogramState.Sleeping,
                            39 => PictogramState.MartialArtsCombo,
                            40 => PictogramState.TripAndFall,
                            41 => PictogramState.Skateboard,
                            42 => PictogramState.SalsaDance,
                            43 => PictogramState.HipHopDance,
                            44 => PictogramState.BalletDance,
                            45 => PictogramState.TapDance,
                            46 => PictogramState.HulaDance,
                            47 => PictogramState.DiscoDance,
                            48 => PictogramState.RobotDance,
                            49 => PictogramState.WaltzDance,
                            50 => PictogramState.BoxStepDance,
                            51 => PictogramState.ShuffleDance,
                            54 => PictogramState.ParkourVault,
                            55 => PictogramState.ParkourPrecision,
                            56 => PictogramState.ParkourCatLeap,
                            57 => PictogramState.ParkourTicTac,
                            58 => PictogramState.ParkourKongVault,
                            59 => PictogramState.ParkourDiveRoll,
                            60 => PictogramState.ParkourSideFlip,
                            61 => PictogramState.ParkourWallSpin,
                            62 => PictogramState.ParkourSlide,
                            63 => PictogramState.ParkourLazyVault,
                            64 => PictogramState.DrunkenFist1,
                            65 => PictogramState.DrunkenFist2,
                            66 => PictogramState.DrunkenFist3,
                            67 => PictogramState.Kumite1,
                            68 => PictogramState.Kumite2,
                            69 => PictogramState.Kumite3,
                            70 => PictogramState.Kumite4,
                            71 => PictogramState.Kumite5,
                            72 => PictogramState.WireSwingLeft,
                            73 => PictogramState.WireSwingRight,
                            74 => PictogramState.WireSwingUp,
                            75 => PictogramState.WireSwingDiagonal,
                            76 => PictogramState.WireSwingCombo,
                            77 => PictogramState.WirePendulum,
                            78 => PictogramState.Limbo,
                            79 => PictogramState.JugglingBalls,
                            80 => PictogramState.TightropeWalk,
                            81 => PictogramState.PropellerSpin,
                            82 => PictogramState.AirChair,
                            83 => PictogramState.Piggyback,
                            84 => PictogramState.PiggybackCarry,
                            85 => PictogramState.Leapfrog,
                            86 => PictogramState.LeapfrogBase,
                            87 => PictogramState.PyramidTop,
                            88 => PictogramState.PyramidBase,
                            89 => PictogramState.WheelbarrowFront,
                            90 => PictogramState.WheelbarrowBack,
                            91 => PictogramState.TugOfWar,
                            92 => PictogramState.Marching,
                            93 => PictogramState.RadioExercise,
                            94 => PictogramState.SyncDance,
                            95 => PictogramState.FollowTheLeader,
                            96 => PictogramState.CircleDance,
                            97 => PictogramState.WaveHands,
                            98 => PictogramState.HighFive,
                            99 => PictogramState.ChestBump,
                            100 => PictogramState.Handshake,
                            101 => PictogramState.GroupJump,
                            102 => PictogramState.CongaLine,
                            103 => PictogramState.HitByHammer,
                            104 => PictogramState.FlattenedByRoller,
                            105 => PictogramState.StretchedRubber,
                            106 => PictogramState.ExplodedSoot,
                            107 => PictogramState.BurnedBottom,
                            108 => PictogramState.SwollenBump,
                            109 => PictogramState.TiedInKnot,
                            110 => PictogramState.SquashedSpring,
                            111 => PictogramState.BounceLikeBall,
                            112 => PictogramState.TornadoSpin,
                            113 => PictogramState.RunWindup,
                            114 => PictogramState.FrozenSolid,
                            115 => PictogramState.InflatedBalloon,
                            116 => PictogramState.AccordionSquash,
                            117 => PictogramState.DizzyStars,
                            118 => PictogramState.TiptoeSneak,
                            119 => PictogramState.ShockJumpHair,
                            120 => PictogramState.EyesPop,
                            121 => PictogramState.JawDrop,
                            122 => PictogramState.SplitReform,
                            123 => PictogramState.ElectricSkeletonShock,
                            124 => PictogramState.TongueRolledOut,
                            125 => PictogramState.HeadSpinOff,
                            126 => PictogramState.SquirtTears,
                            127 => PictogramState.ShrinkTiny,
                            128 => PictogramState.GrowGiant,
                            129 => PictogramState.MeltPuddle,
                            130 => PictogramState.InvisibleBody,
                            131 => PictogramState.TwistedPretzel,
                            133 => PictogramState.PieFace,
                            134 => PictogramState.SpringNeck,
                            135 => PictogramState.WildTake,
                            136 => PictogramState.SqueezedThin,
                            137 => PictogramState.ZigzagPanic,
                            138 => PictogramState.PaperFold,
                            139 => PictogramState.HeartEyesPop,
                            140 => PictogramState.SteamEars,
                            141 => PictogramState.AnvilDrop,
                            142 => PictogramState.TrumpetBlow,
                            143 => PictogramState.BonOdori1,
                            144 => PictogramState.BonOdori2,
                            145 => PictogramState.BonOdori3,
                            146 => PictogramState.BonOdori4,
                            147 => PictogramState.BonOdori5,
                            148 => PictogramState.RunningLongJump,
                            149 => PictogramState.WireDoubleGrab,
                            150 => PictogramState.WireSpiral,
                            151 => PictogramState.WireBoost,
                            152 => PictogramState.WireReverse,
                            153 => PictogramState.WireJumpRelease,
                            154 => PictogramState.WireZigzag,
                            155 => PictogramState.WireSlingshot,
                            156 => PictogramState.WireGrappleKick,
                            157 => PictogramState.WireBackflip,
                            158 => PictogramState.WireAcrobat,
                            159 => PictogramState.WirePendulum,
                            160 => PictogramState.WireSwingLeft,
                            161 => PictogramState.WireSwingRight,
                            162 => PictogramState.WireSwingUp,
                            163 => PictogramState.WireSwingDiagonal,
                            164 => PictogramState.WireSwingCombo,
                            165 => PictogramState.WirePendulum,
                            166 => PictogramState.WireDoubleGrab,
                            167 => PictogramState.WireSpiral,
                            168 => PictogramState.WireBoost,
                            169 => PictogramState.WireReverse,
                            170 => PictogramState.WireJumpRelease,
                            171 => PictogramState.WirePendulum,
                            172 => PictogramState.NoodleLimbs,
                            173 => PictogramState.HeadToToeSwap,
                            174 => PictogramState.EyesOnSticks,
                            175 => PictogramState.SpiralEyesDizzy,
                            176 => PictogramState.ExplodingHead,
                            177 => PictogramState.SteppedOnRake,
                            178 => PictogramState.CartoonHoleFall,
                            179 => PictogramState.ZipperSplit,
                            180 => PictogramState.InflatedHead,
                            181 => PictogramState.NoseGrow,
                            182 => PictogramState.AntennaePop,
                            183 => PictogramState.SpringyLegs,
                            184 => PictogramState.HeliumFloat,
                            185 => PictogramState.GhostEscape,
                            186 => PictogramState.SlapStickHit,
                            187 => PictogramState.SpinningQuestion,
                            188 => PictogramState.LightbulbIdea,
                            189 => PictogramState.CartoonDust,
                            190 => PictogramState.BodySplit,
                            191 => PictogramState.RubberBandSnap,
                            192 => PictogramState.ChickenDance,
                            193 => PictogramState.Planking,
                            194 => PictogramState.AirDrumming,
                            195 => PictogramState.HulaHoop,
                            196 => PictogramState.SillyWalk,
                            197 => PictogramState.PenguinWalk,
                            198 => PictogramState.ZombieWalk,
                            199 => PictogramState.WormDance,
                            200 => PictogramState.ShakeDance,
                            201 => PictogramState.Bellydance,
                            202 => PictogramState.GymnastHandstand,
                            203 => PictogramState.AerialCartwheel,
                            204 => PictogramState.RoundOff,
                            205 => PictogramState.BackHandspring,
                            206 => PictogramState.SplitLeap,
                            207 => PictogramState.BalanceBeam,
                            208 => PictogramState.FloorRoutine,
                            209 => PictogramState.GymnastRings,
                            210 => PictogramState.HorizontalBar,
                            211 => PictogramState.VaultJump,
                            212 => PictogramState.TitanGrapple,
                            213 => PictogramState.TitanGrapple,
                            214 => PictogramState.TitanGrapple,
                            215 => PictogramState.TitanSwing,
                            216 => PictogramState.TitanSwing,
                            217 => PictogramState.TitanSwing,
                            219 => PictogramState.TitanBoost,
                            220 => PictogramState.TitanBoost,
                            221 => PictogramState.TitanMultiWire,
                            222 => PictogramState.TitanMultiWire,
                            223 => PictogramState.TitanMultiWire,
                            224 => PictogramState.TitanAirDash,
                            225 => PictogramState.TitanAirDash,
                            226 => PictogramState.TitanAirDash,
                            227 => PictogramState.WirePendulum,
                            228 => PictogramState.WireSwingUp,
                            229 => PictogramState.WireSwingLeft,
                            230 => PictogramState.WireSwingRight,
                            _ => PictogramState.Standing
                        };
                    }

                    // Enforce cooldown: skip selection if it was done recently
                    if (newState == PictogramState.Standing || !IsRecentAction(newState))
                    {
                        // A pick is accepted when it is Standing or not on cooldown and, while the
                        // sprite is over any window, only if IsFallCausingAction returns false for
                        // it; otherwise the loop rolls again. After 10 tries the last pick is used
                        // even if it failed these tests.
                        if (!IsOverAnyWindow() || !IsFallCausingAction(newState))
                            break;
                    }
                }

                // Wire states are started by their own Start methods and the method returns right
                // away, so the generic State, timer and facing setup below does not run for them.
                if (newState == PictogramState.WireSwingLeft) { StartWireSwingLeft(); RecordAction(newState); return; }
                if (newState == PictogramState.WireSwingRight) { StartWireSwingRight(); RecordAction(newState); return; }
                if (newState == PictogramState.WireSwingUp) { StartWireSwingUp(); RecordAction(newState); return; }
                if (newState == PictogramState.WireSwingDiagonal) { StartWireSwingDiagonal(); RecordAction(newState); return; }
                if (newState == PictogramState.WireSwingCombo) { StartWireSwingCombo(); RecordAction(newState); return; }
                if (newState == PictogramState.WireDoubleGrab) { StartWireDoubleGrab(); RecordAction(newState); return; }
                if (newState == PictogramState.WireSpiral) { StartWireSpiral(); RecordAction(newState); return; }
                if (newState == PictogramState.WireBoost) { StartWireBoost(); RecordAction(newState); return; }
                if (newState == PictogramState.WireReverse) { StartWireReverse(); RecordAction(newState); return; }
                if (newState == PictogramState.WireJumpRelease) { StartWireJumpRelease(); RecordAction(newState); return; }
                if (newState == PictogramState.WireZigzag) { StartWireZigzag(); RecordAction(newState); return; }
                if (newState == PictogramState.WireSlingshot) { StartWireSlingshot(); RecordAction(newState); return; }
                if (newState == PictogramState.WireGrappleKick) { StartWireGrappleKick(); RecordAction(newState); return; }
                if (newState == PictogramState.WireBackflip) { StartWireBackflip(); RecordAction(newState); return; }
                if (newState == PictogramState.WireAcrobat) { StartWireAcrobat(); RecordAction(newState); return; }
                if (newState == PictogramState.WirePendulum) { StartWirePendulum(); RecordAction(newState); return; }

                // Titan SnK ODM gear — fallback to walking if no suitable target found
                if (newState == PictogramState.TitanGrapple) { if (StartTitanGrapple()) { RecordAction(newState); return; } newState = PictogramState.Walking; }
                // Titan starts report success as a bool: on success the action is recorded and the
                // method returns, on failure newState becomes Walking and falls through to the
                // generic setup. The checks run in sequence, so a fallback Walking never matches a
                // later Titan check.
                if (newState == PictogramState.TitanSwing) { if (StartTitanSwing()) { RecordAction(newState); return; } newState = PictogramState.Walking; }
                if (newState == PictogramState.TitanBoost) { if (StartTitanBoost()) { RecordAction(newState); return; } newState = PictogramState.Walking; }
                if (newState == PictogramState.TitanMultiWire) { if (StartTitanMultiWire()) { RecordAction(newState); return; } newState = PictogramState.Walking; }
                if (newState == PictogramState.TitanAirDash) { if (StartTitanAirDash()) { RecordAction(newState); return; } newState = PictogramState.Walking; }

                // Every remaining choice, including a Titan fallback to Walking, gets the plain
                // setup here: State is set and the timer and frame are reset.
                State = newState;

                _actionTimer = 0;
                // After this reset, Bicycle always faces right, Standing keeps its previous
                // facing, and every other state picks a side with a fair coin.
                AnimationFrame = 0;

                // Set direction based on state
                if (newState is PictogramState.Bicycle)
                    FacingRight = true;
                else if (newState != PictogramState.Standing)
                    FacingRight = _random.Next(2) == 0;

                // Recorded after facing is set; a Titan fallback is logged as Walking, not as the
                // Titan move that failed.
                RecordAction(newState);
            }
        }
    }
}
