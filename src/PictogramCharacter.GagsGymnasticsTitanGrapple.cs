/*
 * Per-tick update handlers for the character's special states: propeller hover, air chair,
 * diagonal falls and glides, multi-person and gag actions, dances, gymnastics and wire grapples.
 * Each handler counts its own duration in _actionTimer and advances AnimationFrame at a rate set
 * by the shared _animationTick. Most handlers move X and Y within the primary screen's bounds.
 * Each one ends its state by setting State to Standing, Falling, Sitting or Running, triggered by
 * a timer, a frame count, a landing or a screen edge. Ground heights come from
 * _windowEnumerator.FindGroundBelow, and every landing sets _landingGracePeriod. The StartTitan
 * methods pick an anchor through FindWindowAbove and ClampWireTarget and store it in the shared
 * _titanWire and _wireSwing fields, which the matching Update methods then read each tick.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PictoRoam
{
    public partial class PictogramCharacter
    {
        /// <summary>
        /// Rises, hovers, then sinks, all with no horizontal motion. The timeline runs on
        /// _actionTimer: ticks 0 to 29 climb 1.5 px each, 45 px in total. Ticks 30 to 59 bob by
        /// sin(t·0.3)·0.5 around that height. From tick 60 on, the figure drops 2 px per tick until
        /// the ground check lands it.
        /// </summary>
        private void UpdatePropellerSpin()
        {
            VelocityX = 0;

            // Advances one sprite every third tick and wraps at the propeller sprite count.
            if (_animationTick % 3 == 0)
            {
                AnimationFrame++;
                if (AnimationFrame >= SpriteCache.PropellerSpinSprites.Length)
                {
                    AnimationFrame = 0;
                }
            }

            if (_actionTimer < 30)
            {
                Y -= 1.5f;
            }
            else if (_actionTimer < 60)
            {
                Y += (float)Math.Sin(_actionTimer * 0.3) * 0.5f;
            }
            else
            {
                Y += 2;
            }

            _actionTimer++;

            // The ground probe runs on every tick, including the climb. It can't trigger while
            // rising from a floor, because Y + SpriteSize is then below the floor value.
            int? floorY = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
            // A landing snaps the feet onto the floor, resets the timer for the next state and
            // sets a 20-tick grace.
            if (floorY.HasValue && Y + SpriteSize >= floorY.Value)
            {
                Y = floorY.Value - SpriteSize;
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                _landingGracePeriod = 20;
            }

            // On hitting the top of the screen, the figure is pinned at 0 and the timer jumps to
            // 60, so the next tick starts the descent instead of continuing the climb or hover.
            if (Y < 0)
            {
                Y = 0;
                _actionTimer = 60;
            }
        }

        /// <summary>
        /// Holds a seated pose in mid air until a random end, then settles into Sitting or
        /// Standing.
        /// </summary>
        private void UpdateAirChair()
        {
            VelocityX = 0;

            if (_animationTick % 3 == 0)
            {
                AnimationFrame++;
                if (AnimationFrame >= SpriteCache.AirChairSprites.Length)
                {
                    AnimationFrame = 0;
                }
            }

            _actionTimer++;

            // A new bound is drawn from Next(80, 160) on every tick, giving 80 to 159. The action
            // can't end before tick 81, and it always ends by tick 160, once the counter beats
            // every possible draw.
            if (_actionTimer > _random.Next(80, 160))
            {
                _actionTimer = 0;
                // Next(100) gives 0 to 99, so values 0 to 39 choose Sitting (40%) and the rest
                // choose Standing (60%).
                if (_random.Next(100) < 40)
                {
                    State = PictogramState.Sitting;
                }
                else
                {
                    State = PictogramState.Standing;
                }
                AnimationFrame = 0;
            }

            // Even mid pose, losing the ground underneath switches to a normal fall.
            if (ShouldFallFromGround())
            {
                StartFalling();
            }
        }

        /// <summary>
        /// Falls at a slant, moving 3 px sideways per tick while gravity builds VelocityY by 0.5
        /// per tick. Speed is capped at 8, reached after 16 ticks from rest.
        /// </summary>
        private void UpdateDiagonalFall()
        {
            float horizontalSpeed = FacingRight ? 3f : -3f;
            X += horizontalSpeed;
            VelocityY = Math.Min(VelocityY + 0.5f, 8f);
            Y += VelocityY;

            if (_animationTick % 4 == 0)
            {
                AnimationFrame++;
                if (AnimationFrame >= SpriteCache.DiagonalFallSprites.Length)
                {
                    AnimationFrame = 0;
                }
            }

            _actionTimer++;

            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;

            // Touching either side edge clamps X inside the screen and hands over to the plain
            // Falling state. The return skips the ground check for this tick.
            if (X <= 0 || X >= screenBounds.Width - SpriteSize)
            {
                X = X <= 0 ? 0 : screenBounds.Width - SpriteSize;
                State = PictogramState.Falling;
                AnimationFrame = 0;
                return;
            }

            // The floor check is skipped while _landingGracePeriod is positive, so the figure
            // keeps falling through ground it would otherwise land on.
            if (_landingGracePeriod <= 0)
            {
                int? floorY = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
                if (floorY.HasValue && Y + SpriteSize >= floorY.Value)
                {
                    Y = floorY.Value - SpriteSize;
                    VelocityY = 0;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 20;
                    return;
                }
            }

            // Once the figure falls past the bottom edge, it respawns above the top at a random X
            // from 100 to width − 101, with vertical speed reset, and continues in Falling.
            if (Y > screenBounds.Height)
            {
                X = _random.Next(100, screenBounds.Width - 100);
                Y = -SpriteSize;
                State = PictogramState.Falling;
                VelocityY = 0;
                AnimationFrame = 0;
            }
        }

        /// <summary>
        /// Drifts down at a fixed 1.2 px per tick while moving 3.5 px sideways, about 3 px across
        /// for every pixel of drop. There is no acceleration.
        /// </summary>
        private void UpdateGlideDown()
        {
            float horizontalSpeed = FacingRight ? 3.5f : -3.5f;
            float slowFallSpeed = 1.2f;

            X += horizontalSpeed;
            Y += slowFallSpeed;

            if (_animationTick % 4 == 0)
            {
                AnimationFrame++;
                if (AnimationFrame >= SpriteCache.GlideDownSprites.Length)
                {
                    AnimationFrame = 0;
                }
            }

            _actionTimer++;

            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;

            // Side edges reverse the glide rather than end it. X is clamped and FacingRight
            // flipped, so the next tick moves back into the screen.
            if (X <= 0)
            {
                X = 0;
                FacingRight = true;
            }
            else if (X >= screenBounds.Width - SpriteSize)
            {
                X = screenBounds.Width - SpriteSize;
                FacingRight = false;
            }

            // The floor check here has no grace condition, unlike UpdateDiagonalFall. A glide
            // lands on the first tick its feet reach a floor.
            int? floorY = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
            if (floorY.HasValue && Y + SpriteSize >= floorY.Value)
            {
                Y = floorY.Value - SpriteSize;
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 20;
                return;
            }

            // The bottom-edge respawn matches UpdateDiagonalFall: a random X in [100, width −
            // 100), just above the top, then Falling.
            if (Y > screenBounds.Height)
            {
                X = _random.Next(100, screenBounds.Width - 100);
                Y = -SpriteSize;
                State = PictogramState.Falling;
                VelocityY = 0;
                AnimationFrame = 0;
            }
        }

        /// <summary>
        /// Drives every paired or group action with one routine. The animation length, whether the
        /// figure walks, and how long the action lasts are each chosen from State.
        /// </summary>
        private void UpdateMultiPersonAction()
        {
            _actionTimer++;

            if (_animationTick % 5 == 0)
            {
                AnimationFrame++;
            }

            // The wrap length comes from the sprite array for the current state. Any state not
            // listed wraps after 8 frames.
            int totalFrames = State switch
            {
                PictogramState.Piggyback => SpriteCache.PiggybackSprites.Length,
                PictogramState.PiggybackCarry => SpriteCache.PiggybackCarrySprites.Length,
                PictogramState.Leapfrog => SpriteCache.LeapfrogSprites.Length,
                PictogramState.LeapfrogBase => SpriteCache.LeapfrogBaseSprites.Length,
                PictogramState.PyramidTop => SpriteCache.PyramidTopSprites.Length,
                PictogramState.PyramidBase => SpriteCache.PyramidBaseSprites.Length,
                PictogramState.WheelbarrowFront => SpriteCache.WheelbarrowFrontSprites.Length,
                PictogramState.WheelbarrowBack => SpriteCache.WheelbarrowBackSprites.Length,
                PictogramState.TugOfWar => SpriteCache.TugOfWarSprites.Length,
                PictogramState.Marching => SpriteCache.MarchingSprites.Length,
                PictogramState.RadioExercise => SpriteCache.RadioExerciseSprites.Length,
                PictogramState.SyncDance => SpriteCache.SyncDanceSprites.Length,
                PictogramState.FollowTheLeader => SpriteCache.FollowTheLeaderSprites.Length,
                PictogramState.CircleDance => SpriteCache.CircleDanceSprites.Length,
                PictogramState.WaveHands => SpriteCache.WaveHandsSprites.Length,
                PictogramState.HighFive => SpriteCache.HighFiveSprites.Length,
                PictogramState.ChestBump => SpriteCache.ChestBumpSprites.Length,
                PictogramState.Handshake => SpriteCache.HandshakeSprites.Length,
                PictogramState.GroupJump => SpriteCache.GroupJumpSprites.Length,
                PictogramState.CongaLine => SpriteCache.CongaLineSprites.Length,
                _ => 8
            };

            if (AnimationFrame >= totalFrames)
            {
                AnimationFrame = 0;
            }

            // Only these six walking formations move. Marching goes 2.5 px per tick, the rest 1.5.
            // All of them turn around 5 px from either screen edge.
            if (State == PictogramState.Marching || State == PictogramState.FollowTheLeader || 
                State == PictogramState.CongaLine || State == PictogramState.WheelbarrowFront || 
                State == PictogramState.WheelbarrowBack || State == PictogramState.PiggybackCarry)
            {
                float moveSpeed = State == PictogramState.Marching ? 2.5f : 1.5f;
                X += FacingRight ? moveSpeed : -moveSpeed;

                Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
                if (X <= 5)
                {
                    X = 5;
                    FacingRight = true;
                }
                else if (X >= screenBounds.Width - SpriteSize - 5)
                {
                    X = screenBounds.Width - SpriteSize - 5;
                    FacingRight = false;
                }
            }

            // The duration is fixed once per action and kept in _multiPersonDuration, so it isn't
            // re-rolled each tick. It is 40, 60 or 50 ticks for the three greetings. Any other
            // state gets a random 100 to 199, drawn on the first tick.
            if (_multiPersonDuration <= 0)
            {
                _multiPersonDuration = State switch
                {
                    PictogramState.HighFive => 40,
                    PictogramState.Handshake => 60,
                    PictogramState.ChestBump => 50,
                    _ => _random.Next(100, 200)
                };
            }

            // The end and fall paths both zero _multiPersonDuration, so the next group action
            // draws a fresh length instead of reusing this one.
            if (_actionTimer > _multiPersonDuration)
            {
                _actionTimer = 0;
                _multiPersonDuration = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }

            if (ShouldFallFromGround())
            {
                _multiPersonDuration = 0;
                StartFalling();
            }
        }

        /// <summary>
        /// Runs every slapstick gag through one routine. Per-state tables pick the sprite count,
        /// the optional sideways speed and the maximum duration. RunWindup is the only gag here
        /// that leads into a state other than Standing or Falling.
        /// </summary>
        private void UpdateGagAction()
        {
            _actionTimer++;

            if (_animationTick % 5 == 0)
            {
                AnimationFrame++;
            }

            // The frame wrap uses the current gag's sprite array length. Gags not listed wrap
            // after 8 frames.
            int totalFrames = State switch
            {
                PictogramState.HitByHammer => SpriteCache.HitByHammerSprites.Length,
                PictogramState.FlattenedByRoller => SpriteCache.FlattenedByRollerSprites.Length,
                PictogramState.StretchedRubber => SpriteCache.StretchedRubberSprites.Length,
                PictogramState.ExplodedSoot => SpriteCache.ExplodedSootSprites.Length,
                PictogramState.BurnedBottom => SpriteCache.BurnedBottomSprites.Length,
                PictogramState.SwollenBump => SpriteCache.SwollenBumpSprites.Length,
                PictogramState.TiedInKnot => SpriteCache.TiedInKnotSprites.Length,
                PictogramState.SquashedSpring => SpriteCache.SquashedSpringSprites.Length,
                PictogramState.BounceLikeBall => SpriteCache.BounceLikeBallSprites.Length,
                PictogramState.TornadoSpin => SpriteCache.TornadoSpinSprites.Length,
                PictogramState.RunWindup => SpriteCache.RunWindupSprites.Length,
                PictogramState.FrozenSolid => SpriteCache.FrozenSolidSprites.Length,
                PictogramState.InflatedBalloon => SpriteCache.InflatedBalloonSprites.Length,
                PictogramState.AccordionSquash => SpriteCache.AccordionSquashSprites.Length,
                PictogramState.DizzyStars => SpriteCache.DizzyStarsSprites.Length,
                PictogramState.TiptoeSneak => SpriteCache.TiptoeSneakSprites.Length,
                PictogramState.ShockJumpHair => SpriteCache.ShockJumpHairSprites.Length,
                PictogramState.EyesPop => SpriteCache.EyesPopSprites.Length,
                PictogramState.JawDrop => SpriteCache.JawDropSprites.Length,
                PictogramState.SplitReform => SpriteCache.SplitReformSprites.Length,
                PictogramState.ElectricSkeletonShock => SpriteCache.ElectricSkeletonShockSprites.Length,
                PictogramState.TongueRolledOut => SpriteCache.TongueRolledOutSprites.Length,
                PictogramState.HeadSpinOff => SpriteCache.HeadSpinOffSprites.Length,
                PictogramState.SquirtTears => SpriteCache.SquirtTearsSprites.Length,
                PictogramState.ShrinkTiny => SpriteCache.ShrinkTinySprites.Length,
                PictogramState.GrowGiant => SpriteCache.GrowGiantSprites.Length,
                PictogramState.MeltPuddle => SpriteCache.MeltPuddleSprites.Length,
                PictogramState.InvisibleBody => SpriteCache.InvisibleBodySprites.Length,
                PictogramState.TwistedPretzel => SpriteCache.TwistedPretzelSprites.Length,
                PictogramState.RocketBlastOff => SpriteCache.RocketBlastOffSprites.Length,
                PictogramState.PieFace => SpriteCache.PieFaceSprites.Length,
                PictogramState.SpringNeck => SpriteCache.SpringNeckSprites.Length,
                PictogramState.WildTake => SpriteCache.WildTakeSprites.Length,
                PictogramState.SqueezedThin => SpriteCache.SqueezedThinSprites.Length,
                PictogramState.ZigzagPanic => SpriteCache.ZigzagPanicSprites.Length,
                PictogramState.PaperFold => SpriteCache.PaperFoldSprites.Length,
                PictogramState.HeartEyesPop => SpriteCache.HeartEyesPopSprites.Length,
                PictogramState.SteamEars => SpriteCache.SteamEarsSprites.Length,
                PictogramState.AnvilDrop => SpriteCache.AnvilDropSprites.Length,
                PictogramState.TrumpetBlow => SpriteCache.TrumpetBlowSprites.Length,
                PictogramState.NoodleLimbs => SpriteCache.NoodleLimbsSprites.Length,
                PictogramState.HeadToToeSwap => SpriteCache.HeadToToeSwapSprites.Length,
                PictogramState.EyesOnSticks => SpriteCache.EyesOnSticksSprites.Length,
                PictogramState.SpiralEyesDizzy => SpriteCache.SpiralEyesDizzySprites.Length,
                PictogramState.ExplodingHead => SpriteCache.ExplodingHeadSprites.Length,
                PictogramState.SteppedOnRake => SpriteCache.SteppedOnRakeSprites.Length,
                PictogramState.CartoonHoleFall => SpriteCache.CartoonHoleFallSprites.Length,
                PictogramState.ZipperSplit => SpriteCache.ZipperSplitSprites.Length,
                PictogramState.InflatedHead => SpriteCache.InflatedHeadSprites.Length,
                PictogramState.NoseGrow => SpriteCache.NoseGrowSprites.Length,
                PictogramState.AntennaePop => SpriteCache.AntennaePopSprites.Length,
                PictogramState.SpringyLegs => SpriteCache.SpringyLegsSprites.Length,
                PictogramState.HeliumFloat => SpriteCache.HeliumFloatSprites.Length,
                PictogramState.GhostEscape => SpriteCache.GhostEscapeSprites.Length,
                PictogramState.SlapStickHit => SpriteCache.SlapStickHitSprites.Length,
                PictogramState.SpinningQuestion => SpriteCache.SpinningQuestionSprites.Length,
                PictogramState.LightbulbIdea => SpriteCache.LightbulbIdeaSprites.Length,
                PictogramState.CartoonDust => SpriteCache.CartoonDustSprites.Length,
                PictogramState.BodySplit => SpriteCache.BodySplitSprites.Length,
                PictogramState.RubberBandSnap => SpriteCache.RubberBandSnapSprites.Length,
                _ => 8
            };

            if (AnimationFrame >= totalFrames)
            {
                AnimationFrame = 0;
            }

            // These seven gags travel while animating and bounce off a 5 px margin at each side.
            // RocketBlastOff has speed 0, so it is only kept inside the margins.
            if (State == PictogramState.TiptoeSneak || State == PictogramState.TornadoSpin || 
                State == PictogramState.BounceLikeBall || State == PictogramState.BurnedBottom || 
                State == PictogramState.ZigzagPanic || State == PictogramState.TrumpetBlow ||
                State == PictogramState.RocketBlastOff)
            {
                float bounceSpeed = State switch
                {
                    PictogramState.TiptoeSneak => 0.8f,
                    PictogramState.TornadoSpin => 3f,
                    PictogramState.BounceLikeBall => 2f,
                    PictogramState.BurnedBottom => 4f,
                    PictogramState.ZigzagPanic => 3.5f,
                    PictogramState.TrumpetBlow => 2.5f,
                    PictogramState.RocketBlastOff => 0f,
                    _ => 1.5f
                };
                X += FacingRight ? bounceSpeed : -bounceSpeed;

                Rectangle bounceScreenBounds = Screen.PrimaryScreen.Bounds;
                if (X <= 5)
                {
                    X = 5;
                    FacingRight = true;
                }
                else if (X >= bounceScreenBounds.Width - SpriteSize - 5)
                {
                    X = bounceScreenBounds.Width - SpriteSize - 5;
                    FacingRight = false;
                }
            }

            // RunWindup ends early: after 40 ticks it starts Running at 4 px per tick in the
            // facing direction. The return skips the generic duration check below, which would
            // otherwise allow 80 ticks.
            if (State == PictogramState.RunWindup)
            {
                if (_actionTimer > 40)
                {
                    _actionTimer = 0;
                    State = PictogramState.Running;
                    AnimationFrame = 0;
                    VelocityX = FacingRight ? 4f : -4f;
                    return;
                }
            }

            // Maximum ticks per gag. Any gag not listed, such as NoseGrow or GhostEscape, lasts
            // 80. The action ends on the first tick the counter exceeds this value, for example
            // tick 151 for FrozenSolid.
            int maxDuration = State switch
            {
                PictogramState.HitByHammer => 80,
                PictogramState.FlattenedByRoller => 100,
                PictogramState.StretchedRubber => 70,
                PictogramState.ExplodedSoot => 90,
                PictogramState.BurnedBottom => 60,
                PictogramState.SwollenBump => 100,
                PictogramState.TiedInKnot => 120,
                PictogramState.SquashedSpring => 70,
                PictogramState.BounceLikeBall => 80,
                PictogramState.TornadoSpin => 60,
                PictogramState.FrozenSolid => 150,
                PictogramState.InflatedBalloon => 90,
                PictogramState.AccordionSquash => 80,
                PictogramState.DizzyStars => 100,
                PictogramState.TiptoeSneak => 80,
                PictogramState.ShockJumpHair => 70,
                PictogramState.EyesPop => 70,
                PictogramState.JawDrop => 80,
                PictogramState.SplitReform => 90,
                PictogramState.ElectricSkeletonShock => 80,
                PictogramState.TongueRolledOut => 70,
                PictogramState.HeadSpinOff => 90,
                PictogramState.SquirtTears => 100,
                PictogramState.ShrinkTiny => 80,
                PictogramState.GrowGiant => 80,
                PictogramState.MeltPuddle => 120,
                PictogramState.InvisibleBody => 90,
                PictogramState.TwistedPretzel => 100,
                PictogramState.RocketBlastOff => 70,
                PictogramState.PieFace => 80,
                PictogramState.SpringNeck => 70,
                PictogramState.WildTake => 80,
                PictogramState.SqueezedThin => 90,
                PictogramState.ZigzagPanic => 80,
                PictogramState.PaperFold => 90,
                PictogramState.HeartEyesPop => 80,
                PictogramState.SteamEars => 100,
                PictogramState.AnvilDrop => 100,
                PictogramState.TrumpetBlow => 70,
                _ => 80
            };

            if (_actionTimer > maxDuration)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }

            if (ShouldFallFromGround())
            {
                StartFalling();
            }
        }

        /// <summary>
        /// Loops one of five dance animations slowly, one frame every 8 ticks. After 200 ticks the
        /// figure returns to Standing.
        /// </summary>
        private void UpdateBonOdori()
        {
            _actionTimer++;

            if (_animationTick % 8 == 0)
            {
                int maxFrames = State switch
                {
                    PictogramState.BonOdori1 => SpriteCache.BonOdori1Sprites.Length,
                    PictogramState.BonOdori2 => SpriteCache.BonOdori2Sprites.Length,
                    PictogramState.BonOdori3 => SpriteCache.BonOdori3Sprites.Length,
                    PictogramState.BonOdori4 => SpriteCache.BonOdori4Sprites.Length,
                    PictogramState.BonOdori5 => SpriteCache.BonOdori5Sprites.Length,
                    _ => 8
                };
                // The modulo wraps the frame in one step. With 6 sprites, for example, frame 5
                // goes to 0. Unknown states use 8.
                AnimationFrame = (AnimationFrame + 1) % maxFrames;
            }

            if (_actionTimer > 200)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }

            if (ShouldFallFromGround())
            {
                StartFalling();
            }
        }

        /// <summary>
        /// Runs a long jump as a sequence of phases keyed on AnimationFrame. The frame advances
        /// every 6 ticks and stops at the last sprite, so each frame phase lasts 6 ticks.
        /// </summary>
        private void UpdateRunningLongJump()
        {
            _actionTimer++;

            if (_animationTick % 6 == 0)
            {
                AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.RunningLongJumpSprites.Length - 1);
            }

            // The frame index drives the phases: 0-3 run, 4-5 take off, 6-9 airborne, and 10 and
            // above is the landing pose once the figure is down.
            if (AnimationFrame < 4)
            {
                // Run-up at 4 px per tick. Reaching within 5 px of either screen edge cancels the
                // jump and returns to Standing.
                float runSpeed = 4f;
                VelocityX = FacingRight ? runSpeed : -runSpeed;
                X += VelocityX;

                Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
                if (X <= 5 || X + SpriteSize >= screenBounds.Width - 5)
                {
                    _actionTimer = 0;
                    State = PictogramState.Standing;
                    AnimationFrame = 0;
                    VelocityX = 0f;
                    return;
                }
            }
            else if (AnimationFrame < 6)
            {
                // Take-off only sets the launch speeds: 6 px per tick forward and 8 px per tick
                // upward. Position doesn't change until frame 6.
                VelocityX = FacingRight ? 6f : -6f;
                VelocityY = -8f;
            }
            else if (AnimationFrame < 10 || (VelocityY != 0 && _actionTimer <= 100))
            {
                X += VelocityX;
                Y += VelocityY;
                VelocityY += 0.5f;

                int? floorY = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
                // Landing requires VelocityY > 0, so the first upward ticks after take-off can't
                // snap back onto the floor the jump started from.
                if (floorY.HasValue && Y + SpriteSize >= floorY.Value && VelocityY > 0)
                {
                    Y = floorY.Value - SpriteSize;
                    VelocityY = 0;
                    // Frame 10 is the landing pose. With VelocityY now 0, later ticks fall into
                    // the final branch.
                    AnimationFrame = 10;
                    return;
                }
            }
            else
            {
                // Holds the landing pose until tick 100, then stands with a 30-tick grace.
                VelocityX = 0;
                if (_actionTimer > 100)
                {
                    _actionTimer = 0;
                    State = PictogramState.Standing;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
            }
        }

        /// <summary>
        /// Plays a standing gag on the spot. It ends through the same per-tick random bound as
        /// UpdateAirChair: not before tick 101 and always by tick 200.
        /// </summary>
        private void UpdateFunnyAction()
        {
            VelocityX = 0;
            _actionTimer++;

            if (_animationTick % 5 == 0)
            {
                AnimationFrame++;
            }

            if (_actionTimer > _random.Next(100, 200))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        /// <summary>
        /// Walks at a speed set by the walk style: 1.5, 0.8 or 0.6 px per tick, with 1 for any
        /// other state. It ends on a random tick between 151 and 300.
        /// </summary>
        private void UpdateFunnyWalk()
        {
            _actionTimer++;

            float walkSpeed = State switch
            {
                PictogramState.SillyWalk => 1.5f,
                PictogramState.PenguinWalk => 0.8f,
                PictogramState.ZombieWalk => 0.6f,
                _ => 1f
            };

            VelocityX = FacingRight ? walkSpeed : -walkSpeed;
            X += VelocityX;

            if (_animationTick % 4 == 0)
            {
                AnimationFrame++;
            }

            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
            // Edges only flip FacingRight, without clamping X. The figure may step a pixel or so
            // past the 5 px margin before turning back on the next tick.
            if (X <= 5)
            {
                FacingRight = true;
            }
            else if (X + SpriteSize >= screenBounds.Width - 5)
            {
                FacingRight = false;
            }

            if (_actionTimer > _random.Next(150, 300))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                VelocityX = 0;
            }
        }

        /// <summary>
        /// A slow crawl at 0.5 px per tick in the facing direction. It ends on a random tick
        /// between 101 and 180.
        /// </summary>
        private void UpdateWormDance()
        {
            _actionTimer++;

            float wiggleSpeed = 0.5f;
            VelocityX = FacingRight ? wiggleSpeed : -wiggleSpeed;
            X += VelocityX;

            if (_animationTick % 4 == 0)
            {
                AnimationFrame++;
            }

            if (_actionTimer > _random.Next(100, 180))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                VelocityX = 0;
            }
        }

        /// <summary>
        /// Plays a stationary gymnastics pose. The frame advances every 6 ticks, and the pose ends
        /// on a random tick between 121 and 200.
        /// </summary>
        private void UpdateGymnastStatic()
        {
            VelocityX = 0f;
            _actionTimer++;

            if (_animationTick % 6 == 0)
            {
                AnimationFrame++;
            }

            if (_actionTimer > _random.Next(120, 200))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        /// <summary>
        /// Travels across the screen during a tumbling move. The move ends by frame count, not by
        /// timer: frames advance every 4 ticks and the move stops on reaching maxFrames − 1.
        /// </summary>
        private void UpdateGymnastFlip()
        {
            _actionTimer++;

            // FloorRoutine has no entry here, so it moves at the default 2 px per tick.
            float moveSpeed = State switch
            {
                PictogramState.AerialCartwheel => 3f,
                PictogramState.RoundOff => 2.5f,
                PictogramState.BackHandspring => 2f,
                PictogramState.SplitLeap => 2.5f,
                PictogramState.VaultJump => 3.5f,
                _ => 2f
            };

            VelocityX = FacingRight ? moveSpeed : -moveSpeed;
            X += VelocityX;

            if (_animationTick % 4 == 0)
            {
                AnimationFrame++;
            }

            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
            // Reaching within 5 px of a screen edge aborts the move and returns to Standing, with
            // no landing grace.
            if (X <= 5 || X + SpriteSize >= screenBounds.Width - 5)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                VelocityX = 0f;
                return;
            }

            int maxFrames = State switch
            {
                PictogramState.AerialCartwheel => 10,
                PictogramState.RoundOff => 12,
                PictogramState.BackHandspring => 12,
                PictogramState.SplitLeap => 10,
                PictogramState.FloorRoutine => 16,
                PictogramState.VaultJump => 14,
                _ => 10
            };

            // For example, AerialCartwheel ends when frame 9 is reached. That takes 9 advances of
            // 4 ticks, about 36 ticks and roughly 108 px at 3 px per tick. It then stands with a
            // 30-tick grace.
            if (AnimationFrame >= maxFrames - 1)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                VelocityX = 0f;
                _landingGracePeriod = 30;
            }
        }

        /// <summary>
        /// Plays a stationary apparatus routine. The frame advances every 5 ticks, and it ends on a
        /// random tick between 151 and 250.
        /// </summary>
        private void UpdateGymnastApparatus()
        {
            VelocityX = 0f;
            _actionTimer++;

            if (_animationTick % 5 == 0)
            {
                AnimationFrame++;
            }

            if (_actionTimer > _random.Next(150, 250))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        /// <summary>
        /// Chooses a wire target above the figure and reports whether one exists. The outputs
        /// default to straight up by MaxWireLength.
        /// </summary>
        private bool FindWindowAbove(out float targetX, out float targetY)
        {
            targetX = X;
            targetY = Y - MaxWireLength;

            EnvironmentInfo env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);
            
            // A window only counts if its reported top edge is more than 100 px above Y. For
            // example, with Y = 500 and WindowAboveY = 300, 300 < 400 holds, so the target is y =
            // 310 with a random X offset from −50 to 49.
            if (env.HasWindowAbove && env.WindowAboveY < Y - 100)
            {
                targetY = env.WindowAboveY + 10;
                targetX = X + _random.Next(-50, 50);
                return true;
            }
            
            // With no usable window, a figure low enough on the screen (Y > 350) still gets a
            // target straight above at full wire length. Higher figures return false and the
            // caller starts nothing.
            if (Y > 350)
            {
                targetY = Y - MaxWireLength;
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Sets up the grapple-and-launch move and returns false without changing any state when
        /// FindWindowAbove finds no target. The clamped target is stored both as the pull target
        /// and as the swing anchor, and the figure faces the target's side.
        /// </summary>
        private bool StartTitanGrapple()
        {
            if (!FindWindowAbove(out float targetX, out float targetY))
                return false;

            ClampWireTarget(ref targetX, ref targetY);

            _titanWireTargetX = targetX;
            _titanWireTargetY = targetY;
            _wireSwingAnchorX = targetX;
            _wireSwingAnchorY = targetY;
            _wireSwingPhase = 0;
            _actionTimer = 0;
            AnimationFrame = 0;
            State = PictogramState.TitanGrapple;
            FacingRight = targetX > X;

            return true;
        }

        /// <summary>
        /// Runs the grapple in three phases on _wireSwingPhase. Phase 0 is a 25-tick wind-up. Phase
        /// 1 pulls the figure toward the target at 8 px per tick. Phase 2 is a ballistic fall that
        /// ends on landing or hands off to StartFalling.
        /// </summary>
        private void UpdateTitanGrapple()
        {
            _actionTimer++;

            if (_animationTick % 4 == 0)
            {
                AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.TitanGrappleSprites.Length - 1);
            }

            if (_wireSwingPhase == 0)
            {
                if (_actionTimer >= 25)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;

                    // The pull direction is normalised to a speed of 8 px per tick. For example, a
                    // delta of (60, −80) has length 100, giving a velocity of (4.8, −6.4).
                    float deltaX = _titanWireTargetX - X;
                    float deltaY = _titanWireTargetY - Y;
                    float distance = (float)Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                    _titanWireVelocityX = (deltaX / distance) * 8f;
                    _titanWireVelocityY = (deltaY / distance) * 8f;
                }
            }
            else if (_wireSwingPhase == 1)
            {
                X += _titanWireVelocityX;
                Y += _titanWireVelocityY;

                // The pull stops once the figure is within 50 px of the target's height, or after
                // 60 ticks. It then gets a small upward kick of 2 px per tick to start the fall.
                if (Math.Abs(Y - _titanWireTargetY) < 50 || _actionTimer > 60)
                {
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                    VelocityY = -2f;
                }
            }
            else
            {
                VelocityY += 0.5f;
                Y += VelocityY;

                int? floorY = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
                // A landing counts only while descending, so the initial upward kick can't land
                // the figure at once.
                if (floorY.HasValue && Y + SpriteSize >= floorY.Value && VelocityY > 0)
                {
                    Y = floorY.Value - SpriteSize;
                    VelocityY = 0;
                    State = PictogramState.Standing;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }

                // If no floor has been reached 120 ticks into the fall, control passes to the
                // normal falling logic.
                if (_actionTimer > 120)
                {
                    StartFalling();
                }
            }
        }

        /// <summary>
        /// Sets up a pendulum swing from the clamped anchor, using the figure's current distance
        /// from it as the rope length. For example, an offset of (100, 100) gives a length of about
        /// 141.4 and a starting angle of π/4.
        /// </summary>
        private bool StartTitanSwing()
        {
            if (!FindWindowAbove(out float targetX, out float targetY))
                return false;

            ClampWireTarget(ref targetX, ref targetY);

            _wireSwingAnchorX = targetX;
            _wireSwingAnchorY = targetY;
            _wireSwingLength = (float)Math.Sqrt(
                Math.Pow(X - _wireSwingAnchorX, 2) + 
                Math.Pow(Y - _wireSwingAnchorY, 2));
            
            // Atan2 takes the x offset first, so angle 0 means hanging straight below the anchor
            // and positive angles lie to its right. The initial push is ±0.02 rad per tick in the
            // facing direction.
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            _wireSwingAngularVel = 0.02f * (FacingRight ? 1 : -1);
            _wireSwingPhase = 0;
            _actionTimer = 0;
            AnimationFrame = 0;
            State = PictogramState.TitanSwing;

            return true;
        }

        /// <summary>
        /// Integrates the pendulum once per tick, derives X and Y from the angle, and after 180
        /// ticks either stands or lets go into a fall.
        /// </summary>
        private void UpdateTitanSwing()
        {
            _actionTimer++;

            if (_animationTick % 3 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.TitanSwingSprites.Length;
            }

            // Screen Y grows downward, so the anchor sits above and the -sin term pulls the angle
            // back toward 0. The 0.998 damping slowly settles the swing.
            _wireSwingAngularVel -= 0.002f * (float)Math.Sin(_wireSwingAngle);
            _wireSwingAngularVel *= 0.998f; // damping
            _wireSwingAngle += _wireSwingAngularVel;

            // Position is recomputed from the anchor, length and angle each tick rather than
            // accumulated, so the rope length stays exactly fixed.
            X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
            Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);

            // Facing follows the direction of swing. At the turning points, where the velocity is
            // exactly 0, it faces left.
            FacingRight = _wireSwingAngularVel > 0;

            if (_actionTimer > 180)
            {
                // The release only stands in place if the figure is over a window with valid
                // ground below. Otherwise it converts the swing into a fall.
                if (IsOverAnyWindow() && HasValidGroundBelow())
                {
                    State = PictogramState.Standing;
                    AnimationFrame = 0;
                    _actionTimer = 0;
                }
                else
                {
                    // The release speed is half the tangential speed, angular velocity times
                    // length. For example, 0.03 rad per tick on a 150 px rope gives 2.25 px per
                    // tick, plus an upward kick of 3.
                    VelocityX = _wireSwingAngularVel * _wireSwingLength * 0.5f;
                    VelocityY = -3f;
                    State = PictogramState.Falling;
                    AnimationFrame = 0;
                }
            }
        }

        /// <summary>
        /// Sets up the boost move from the same anchor search. The stored target is shifted 200 px
        /// past the anchor in the facing direction, while the anchor itself keeps the clamped
        /// point.
        /// </summary>
        private bool StartTitanBoost()
        {
            if (!FindWindowAbove(out float targetX, out float targetY))
                return false;

            ClampWireTarget(ref targetX, ref targetY);

            _titanWireTargetX = targetX + (FacingRight ? 200 : -200);
            _titanWireTargetY = targetY;
            _wireSwingAnchorX = targetX;
            _wireSwingAnchorY = targetY;
            _wireSwingPhase = 0;
            _actionTimer = 0;
            AnimationFrame = 0;
            State = PictogramState.TitanBoost;

            return true;
        }
    }
}
