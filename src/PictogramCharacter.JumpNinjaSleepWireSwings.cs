/*
 * Runs the per-tick behaviour of several timed character actions: a short hop, the ninja hand-sign
 * routines, sleeping, a straight wire glide and pendulum wire swings. Each Update method advances
 * _actionTimer and AnimationFrame, then returns the character to Standing or hands off to another
 * state. Start methods fill the fields that their matching Update reads on every call, such as the
 * wire start and target, the anchor, the wire length, the angle and the phase, so a Start call
 * must come before its Update. Every swing gets its anchor from FindWireAnchorPoint, which scans
 * window rectangles and falls back to screen edges. Each swing then moves through attach, swing
 * and landing phases. Landings ask the window enumerator for ground, set _landingGracePeriod, and
 * may lead into rock climbing, wall grabbing or side climbing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam
{
    public partial class PictogramCharacter
    {
        // ========== SIMPLE JUMP ANIMATION ==========
        
        private void UpdateSimpleJump()
        {
            // _actionTimer counts calls since the hop began. Counts 1–5 are the crouch, 6–15 the
            // rise, 16–25 mid-air and 26–35 the landing frame, and anything past 35 goes to the
            // final ground check.
            _actionTimer++;
            
            // Play through all 4 frames of simple jump animation
            // Frame 0: Crouch down
            // Frame 1: Starting to jump up
            // Frame 2: Mid-air, legs spread
            // Frame 3: Landing, bent knees
            
            if (_actionTimer <= 5)
            {
                // Frame 0: Crouch
                AnimationFrame = 0;
            }
            else if (_actionTimer <= 15)
            {
                // Frame 1: Extend up
                AnimationFrame = 1;
                // Ten calls at 2 px lift the sprite 20 px, and the landing frame lowers it by the
                // same 20 px. A hop from flat ground therefore returns to its starting height at
                // count 35.
                Y -= 2; // Small upward movement
            }
            else if (_actionTimer <= 25)
            {
                // Frame 2: Mid-air
                AnimationFrame = 2;
            }
            else if (_actionTimer <= 35)
            {
                // Frame 3: Landing
                AnimationFrame = 3;
                Y += 2; // Move back down
                
                // Check for landing using CENTER of character (Center+16, not Center)
                int checkCenterX = (int)X + 16;
                // Probes from the sprite's horizontal centre (X + 16) so a window edge under only
                // one foot does not count as ground; SpriteSize is passed as the probe height.
                int? landingGround = _windowEnumerator.FindGroundBelowForLanding(checkCenterX, (int)Y, SpriteSize);
                // During frame 3 the sprite bottom (Y + SpriteSize) must already reach the surface;
                // after the animation ends, the check below allows it to stop up to 5 px short.
                if (landingGround.HasValue && (Y + SpriteSize >= landingGround.Value))
                {
                    // Snapping the bottom onto the surface removes any overshoot left by the 2 px
                    // steps. The return also skips the rock-climb check further down.
                    Y = landingGround.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    _stableLandingTimer = 60;
                    return;
                }
            }
            else
            {
                // Animation complete - check for landing
                int checkCenterX = (int)X + 16;
                // Past count 35 the bottom may sit up to 5 px above the surface and still count as
                // landed. For example, ground at 600 with a SpriteSize of 32 accepts any Y from
                // 563 upward, and Y is then snapped to 568.
                int? landingGround = _windowEnumerator.FindGroundBelowForLanding(checkCenterX, (int)Y, SpriteSize);
                if (landingGround.HasValue && (Y + SpriteSize >= landingGround.Value - 5))
                {
                    Y = landingGround.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    _stableLandingTimer = 60;
                    return;
                }
                else
                {
                    // Continue falling
                    StartFalling();
                    // StartFalling is followed by a timer reset to 0, so the rock-climb check
                    // below is skipped on this call, because it needs a count between 6 and 34.
                    _actionTimer = 0;
                }
            }
            
            // ========== 30% chance to interrupt with rock climbing ==========
            // Check for rock climbing window during mid-air (only at frames 1-3)
            if (_actionTimer > 5 && _actionTimer < 35)
            {
                bool climbingLeftEdge;
                Rectangle? climbingWindow;
                
                // Only counts 6 to 34 reach this check, so the crouch, count 35 and the
                // post-animation branch never start a climb. The 30% roll is repeated on every
                // qualifying call while CanRockClimb reports a window, so the combined chance over
                // a hop is higher than 30%.
                if (_windowEnumerator.CanRockClimb((int)X, (int)Y, out climbingLeftEdge, out climbingWindow))
                {
                    // 30% chance to interrupt into rock climbing
                    if (_random.Next(100) < 30 && climbingWindow.HasValue)
                    {
                        // Position character against window side
                        FacingRight = climbingLeftEdge;
                        // For a left edge, the sprite sits just outside the window with its right
                        // side touching the window's left side, facing right toward it. Otherwise
                        // its left side rests on the window's right side and it faces left.
                        if (climbingLeftEdge)
                        {
                            X = climbingWindow.Value.Left - SpriteSize;
                        }
                        else
                        {
                            X = climbingWindow.Value.Right;
                        }
                        
                        // The edge and window are kept in fields so the rock-climbing state keeps
                        // the same choice after this method returns.
                        _climbingLeftEdge = climbingLeftEdge;
                        _climbingWindow = climbingWindow;
                        
                        State = PictogramState.RockClimbing;
                        VelocityY = 0;
                        AnimationFrame = 0;
                        _actionTimer = 0;
                        return;
                    }
                }
            }
        }
        
        // ========== NINJA JUTSU ==========
        
        private void StartNinjaJutsu()
        {
            // Random.Next(5) yields 0 to 4, one value for each jutsu case in UpdateNinjaHandSigns.
            // The technique is fixed now, before the hand signs play.
            _ninjaJutsuType = _random.Next(5);
            State = PictogramState.NinjaHandSigns;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        private void UpdateNinjaHandSigns()
        {
            _actionTimer++;
            
            // Frames step once per 8 values of _animationTick rather than on every call. The
            // modulo by the array length makes the frames loop for any number of sprites.
            if (_animationTick % 8 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaHandSignsSprites.Length;
            }
            
            // The test is strictly greater than 60, so the hand signs last 61 calls.
            if (_actionTimer > 60)
            {
                PictogramState nextState;
                switch (_ninjaJutsuType)
                {
                    case 0: nextState = PictogramState.NinjaJutsuFire; break;
                    case 1: nextState = PictogramState.NinjaJutsuWater; break;
                    case 2: nextState = PictogramState.NinjaJutsuShadowClone; break;
                    case 3: nextState = PictogramState.NinjaJutsuDoron; break;
                    case 4: nextState = PictogramState.NinjaJutsuSubstitution; break;
                    default: nextState = PictogramState.NinjaJutsuFire; break;
                }
                State = nextState;
                
                // Only Doron (type 3) needs a destination. It is chosen here so
                // UpdateNinjaJutsuDoron can move the character there partway through its
                // animation.
                if (_ninjaJutsuType == 3)
                {
                    Rectangle screen = Screen.PrimaryScreen.Bounds;
                    // A window top is preferred, and its two tuple items are used as the X and Y
                    // of the destination.
                    var targetTop = _windowEnumerator.FindRandomWindowTop();
                    if (targetTop.HasValue)
                    {
                        _ninjaDoronTargetX = targetTop.Value.Item1;
                        _ninjaDoronTargetY = targetTop.Value.Item2;
                    }
                    else
                    {
                        // Random.Next excludes its upper bound. This keeps the point at least 50
                        // px from the left, right and top edges and at least 100 px above the
                        // bottom. For example, a 1920×1080 screen gives X in 50–1869 and Y in
                        // 50–979.
                        _ninjaDoronTargetX = _random.Next(50, screen.Width - 50);
                        _ninjaDoronTargetY = _random.Next(50, screen.Height - 100);
                    }
                }
                
                // Resetting the frame and timer gives the chosen jutsu its own count from zero.
                AnimationFrame = 0;
                _actionTimer = 0;
            }
        }
        
        /// <summary>
        /// The fire jutsu steps frames every 8 animation ticks and returns to Standing after 51
        /// calls.
        /// </summary>
        private void UpdateNinjaJutsuFire()
        {
            _actionTimer++;
            
            if (_animationTick % 8 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaJutsuFireSprites.Length;
            }
            
            if (_actionTimer > 50)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }
        
        /// <summary>
        /// The water jutsu has the same timing as fire: 8-tick frames and 51 calls.
        /// </summary>
        private void UpdateNinjaJutsuWater()
        {
            _actionTimer++;
            
            if (_animationTick % 8 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaJutsuWaterSprites.Length;
            }
            
            if (_actionTimer > 50)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }
        
        /// <summary>
        /// Shadow clone uses a slower 10-tick frame step and lasts 61 calls.
        /// </summary>
        private void UpdateNinjaJutsuShadowClone()
        {
            _actionTimer++;
            
            if (_animationTick % 10 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaJutsuShadowCloneSprites.Length;
            }
            
            if (_actionTimer > 60)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }
        
        private void UpdateNinjaJutsuDoron()
        {
            _actionTimer++;
            
            if (_animationTick % 10 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaJutsuDoronSprites.Length;
            }
            
            // The equality test matches a single count, so the move happens exactly once, at call
            // 30. That is about halfway through the 61-call animation.
            if (_actionTimer == 30)
            {
                X = _ninjaDoronTargetX;
                Y = _ninjaDoronTargetY;
            }
            
            if (_actionTimer > 60)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                // Doron is the only jutsu here that sets the landing grace period. It is also the
                // only one that relocates the character, and its destination may not lie on a
                // surface.
                _landingGracePeriod = 30;
            }
        }
        
        /// <summary>
        /// Substitution uses the same 10-tick frame step and 61-call length as shadow clone.
        /// </summary>
        private void UpdateNinjaJutsuSubstitution()
        {
            _actionTimer++;
            
            if (_animationTick % 10 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaJutsuSubstitutionSprites.Length;
            }
            
            if (_actionTimer > 60)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }

        // ========== SLEEP ==========
        
        private void UpdateSleeping()
        {
            _actionTimer++;
            
            // Sleeping frames step every 15 animation ticks, the slowest rate in this file.
            if (_animationTick % 15 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.SleepingSprites.Length;
            }
            
            // A new bound from 150 to 299 is drawn on every call. Waking is impossible before call
            // 151 and certain by call 300, and the per-call chance grows in between. For example,
            // at call 225 half the possible draws (150–224) are below the count.
            if (_actionTimer > _random.Next(150, 300))
            {
                // 40% of wake-ups go to the snot-bubble burst instead of straight to Standing. The
                // return stops the Standing assignment below from replacing it.
                if (_random.Next(100) < 40)
                {
                    State = PictogramState.SnotBubbleBurst;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    return;
                }
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }
        
        private void UpdateSnotBubbleBurst()
        {
            _actionTimer++;
            
            if (_animationTick % 10 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.SnotBubbleBurstSprites.Length;
            }
            
            // The burst plays for 41 calls before the character stands.
            if (_actionTimer > 40)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }

        // ========== WIRE/ZIPLINE ACTIONS ==========
        
        private void StartWireAction(float targetX, float targetY)
        {
            // The start point is saved because UpdateWireAction recomputes the position from it on
            // every call instead of moving step by step.
            _wireStartX = X;
            _wireStartY = Y;
            
            // Wire targeting has a max range — clamp the target
            ClampWireTarget(ref targetX, ref targetY);
            // The target is stored only after ClampWireTarget has had the chance to change it
            // through the ref parameters.
            _wireTargetX = targetX;
            _wireTargetY = targetY;
            
            // _wireProgress is the 0-to-1 parameter of the glide: 0 is the start point and 1 is
            // the target.
            _wireProgress = 0f;
            State = PictogramState.WireAction;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        private void UpdateWireAction()
        {
            _actionTimer++;
            // At 0.05 per call the glide takes about 20 calls. The snap to the target at the end
            // hides any small float overshoot.
            _wireProgress += 0.05f; // Smooth glide
            
            if (_animationTick % 6 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireActionSprites.Length;
            }
            
            // Parabolic path (swinging effect)
            float t = _wireProgress;
            // X moves linearly from start to target, so horizontal speed stays constant along the
            // glide.
            X = _wireStartX + (_wireTargetX - _wireStartX) * t;
            // The arc height is half the vertical distance plus 50 px. Because the offset is
            // subtracted from Y, even a level glide rises 50 px on screen at its midpoint.
            float hangHeight = Math.Abs(_wireTargetY - _wireStartY) * 0.5f + 50f;
            // 4·t·(1−t) is 0 at both ends and 1 at t = 0.5, so the offset peaks at hangHeight
            // halfway along. For example, start Y 500 and target Y 300 give a hangHeight of 150,
            // so at t = 0.5 Y = 500 − 100 − 150 = 250, which is 50 px above the target.
            float arcOffset = 4f * hangHeight * t * (1f - t);
            Y = _wireStartY + (_wireTargetY - _wireStartY) * t - arcOffset;
            
            // Face direction
            FacingRight = _wireTargetX > _wireStartX;
            
            // On completion the position snaps to the exact target, and the grace period is set
            // because the target may not be on a surface.
            if (_wireProgress >= 1.0f)
            {
                X = _wireTargetX;
                Y = _wireTargetY;
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== SWING WIRE METHODS ==========
        
        /// <summary>
        /// Find a good wire anchor point near the character.
        /// For left swing: prefer windows/surfaces to the left.
        /// For right swing: prefer windows/surfaces to the right.
        /// For up swing: prefer windows/surfaces above; a null side searches neither side.
        /// </summary>
        private (float x, float y, bool found) FindWireAnchorPoint(bool? preferLeft, bool preferUp)
        {
            var windows = _windowEnumerator.GetAllWindowRects();
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            
            // bestDist is shared by all three searches. When a side and up are both requested, the
            // nearest qualifying anchor of either kind wins. If nothing qualifies, found stays
            // false and (0, 0) is returned.
            float bestX = 0, bestY = 0;
            float bestDist = float.MaxValue;
            bool found = false;
            
            foreach (var win in windows)
            {
                // Windows narrower than 50 px or shorter than 30 px are never used as anchors.
                if (win.Width < 50 || win.Height < 30) continue;
                
                // For left swings: find window tops on the left side
                if (preferLeft == true && win.Left < X && win.Top < Y)
                {
                    // The distance runs from the character's X,Y to the window's top-left corner,
                    // and only values strictly between 80 and 350 px qualify. For example, a
                    // character at (400, 500) and a corner at (200, 300) give about 283 px, which
                    // is accepted.
                    float dist = (float)Math.Sqrt(Math.Pow(win.Left - X, 2) + Math.Pow(win.Top - Y, 2));
                    if (dist > 80 && dist < 350 && dist < bestDist)
                    {
                        bestDist = dist;
                        bestX = win.Left;
                        bestY = win.Top;
                        found = true;
                    }
                }
                
                // For right swings: find window tops on the right side
                if (preferLeft == false && win.Right > X && win.Top < Y)
                {
                    // This mirrors the left search, using the window's top-right corner. It only
                    // requires the right edge to lie right of X, so a window spanning the
                    // character can also qualify.
                    float dist = (float)Math.Sqrt(Math.Pow(win.Right - X, 2) + Math.Pow(win.Top - Y, 2));
                    if (dist > 80 && dist < 350 && dist < bestDist)
                    {
                        bestDist = dist;
                        bestX = win.Right;
                        bestY = win.Top;
                        found = true;
                    }
                }
                
                // For up swings: find anything above us
                if (preferUp && win.Bottom < Y - 50 && X > win.Left && X < win.Right)
                {
                    // For up anchors the distance is purely vertical, from the window's bottom
                    // edge to Y. The character's X must lie strictly inside the window's
                    // horizontal span, and the upper limit is MaxWireLength instead of 350.
                    float dist = Y - win.Bottom;
                    if (dist > 80 && dist < MaxWireLength && dist < bestDist)
                    {
                        bestDist = dist;
                        // The anchor X is not taken from the window: it is the character's X
                        // shifted by Random.Next(-20, 20), which gives −20 to +19 px.
                        bestX = X + _random.Next(-20, 20);
                        bestY = win.Bottom;
                        found = true;
                    }
                }
            }
            
            // Fallback: create a wire from screen edge or above
            if (!found)
            {
                // At most one fallback applies, tried in the order left, right, up. A side
                // fallback needs X more than 100 px from that screen edge, and anchors at that
                // edge 150 px above the character, clamped to the top of the screen.
                if (preferLeft == true && X > 100)
                {
                    bestX = 0;
                    bestY = Math.Max(0, Y - 150);
                    found = true;
                }
                else if (preferLeft == false && X < screen.Width - 100)
                {
                    bestX = screen.Width;
                    bestY = Math.Max(0, Y - 150);
                    found = true;
                }
                else if (preferUp && Y > 150)
                {
                    // The up fallback is reached only when no side fallback applied. It needs Y
                    // above 150 and hangs from the screen top near the character, shifted by −50
                    // to +49 px.
                    bestX = X + _random.Next(-50, 50);
                    bestY = 0;
                    found = true;
                }
            }
            
            return (bestX, bestY, found);
        }

        private void StartWireSwingLeft()
        {
            var wire = FindWireAnchorPoint(true, false);
            // With no anchor, the state drops to Standing without resetting the timer or frame.
            if (!wire.found) { State = PictogramState.Standing; return; }
            
            _wireSwingAnchorX = wire.x;
            _wireSwingAnchorY = wire.y;
            // The wire length is fixed here as the distance from anchor to character, and the
            // swing keeps the character on this circle.
            _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));
            // Atan2 takes the X difference first, so the angle is measured from straight down: 0
            // is directly below the anchor and positive is to its right. For example, anchor (200,
            // 300) and character (400, 500) give atan2(200, 200) ≈ 0.785 rad.
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            _wireSwingAngularVel = 0f;
            // _wireSwingPhase runs 0 for attach, 1 for swing and 2 for landing, and each phase
            // change restarts _actionTimer.
            _wireSwingPhase = 0; // attaching
            
            // Landing target
            _wireSwingLandingX = _wireSwingAnchorX + 50;
            _wireSwingLandingY = _wireSwingAnchorY + 100;
            
            State = PictogramState.WireSwingLeft;
            AnimationFrame = 0;
            _actionTimer = 0;
            FacingRight = false; // swinging LEFT toward left wall
        }
        
        private void UpdateWireSwingLeft()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0) // ATTACHING: show attach animation briefly
            {
                // Attach frames 0–2 step every 4 animation ticks and stop at 2. The swing begins
                // after 15 calls whatever frame is showing.
                if (_animationTick % 4 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 2);
                if (_actionTimer >= 15)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    AnimationFrame = 3;
                    // A negative push moves the angle negative, toward the left of the anchor.
                    // The exit test below waits for the angle to drop below -1.2.
                    _wireSwingAngularVel = -0.08f; // give initial push
                }
            }
            else if (_wireSwingPhase == 1) // SWINGING: arc motion
            {
                // Subtracting k·sin(angle) pulls the figure back toward straight down, like a real
                // pendulum. The 0.998 damping each tick slowly bleeds off speed.
                _wireSwingAngularVel -= (0.008f) * (float)Math.Sin(_wireSwingAngle);
                _wireSwingAngularVel *= 0.998f;
                _wireSwingAngle += _wireSwingAngularVel;
                
                // The position is rebuilt from the angle on every call, which holds the length
                // constant. Sin gives the horizontal offset and cos the downward one, matching the
                // Atan2 convention used at start.
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);
                
                // === WALL CLIMB GRAB: if hitting a screen edge, grab the wall ===
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                // The same 10 px margin is used at either screen edge. If TryGrabWall fails, the
                // swing continues.
                if (X <= 10 || X + SpriteSize >= screen.Width - 10)
                {
                    if (TryGrabWall()) return;
                }
                
                // === LANDING CHECK during swing ===
                int? landingGround = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y, SpriteSize);
                // A landing mid-swing needs the bottom within 5 px of ground found below the
                // sprite's centre, plus an angular speed above 0.02. A nearly stopped swing skips
                // this and goes on to the exit test.
                if (landingGround.HasValue && Y + SpriteSize >= landingGround.Value - 5 && Math.Abs(_wireSwingAngularVel) > 0.02f)
                {
                    Y = landingGround.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    return;
                }
                
                // Animate during swing
                if (_animationTick % 4 == 0)
                    AnimationFrame = 3 + (_actionTimer / 8 % 6);
                
                // Check exit condition
                bool hitLeft = _wireSwingAngle < -1.2f;
                // Swing frames cycle through 3–8, changing every 8 calls of this phase. The
                // settled test ends a swing that never passes −1.2 rad (about 69° left of straight
                // down): after 200 calls, once speed falls under 0.03 rad per call.
                bool settled = _actionTimer > 200 && Math.Abs(_wireSwingAngularVel) < 0.03f;
                
                if (hitLeft || settled)
                {
                    // Phase 2 starts at frame 9. The landing target keeps the current X and uses
                    // the surface found by probing from 50 px lower, or a point 30 px down when
                    // none is found.
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                    AnimationFrame = 9;
                    
                    // Find landing target below
                    int? landingG = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y + 50, SpriteSize);
                    if (landingG.HasValue)
                    {
                        _wireSwingLandingX = X;
                        _wireSwingLandingY = landingG.Value - SpriteSize;
                    }
                    else
                    {
                        _wireSwingLandingX = X;
                        _wireSwingLandingY = Y + 30;
                    }
                }
            }
            else if (_wireSwingPhase == 2) // LANDING
            {
                if (_animationTick % 6 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 11);
                // Each call closes 15% of the remaining gap, so after the 25 landing calls about
                // 0.85^25 ≈ 1.7% of it is left, and there is no final snap.
                X += (_wireSwingLandingX - X) * 0.15f;
                Y += (_wireSwingLandingY - Y) * 0.15f;
                
                if (_actionTimer >= 25)
                {
                    var env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);
                    // A left wall within 50 px of X turns the landing into side climbing, with the
                    // sprite's left edge placed on the wall.
                    if (env.HasWallBeside && env.IsLeftWall && Math.Abs(X - env.WallX) < 50)
                    {
                        X = env.WallX;
                        StartSideClimbing(true);
                    }
                    else
                    {
                        State = PictogramState.Standing;
                    }
                    // These resets also run after StartSideClimbing, so they override any timer or
                    // frame value it set.
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
            }
        }
        
        private void StartWireSwingRight()
        {
            // This is the mirror of the left swing: anchors come only from the right-hand search,
            // and the landing can only hand off to a right wall.
            var wire = FindWireAnchorPoint(false, false);
            if (!wire.found) { State = PictogramState.Standing; return; }
            
            _wireSwingAnchorX = wire.x;
            _wireSwingAnchorY = wire.y;
            _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            _wireSwingAngularVel = 0f;
            _wireSwingPhase = 0;
            
            _wireSwingLandingX = _wireSwingAnchorX - 50;
            _wireSwingLandingY = _wireSwingAnchorY + 100;
            
            State = PictogramState.WireSwingRight;
            AnimationFrame = 0;
            _actionTimer = 0;
            FacingRight = true; // swinging RIGHT toward right wall
        }
        
        private void UpdateWireSwingRight()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0)
            {
                if (_animationTick % 4 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 2);
                if (_actionTimer >= 15)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    AnimationFrame = 3;
                    // This mirrors the left swing: the positive push starts the angle rising
                    // toward the exit below, which waits for the angle to exceed +1.2.
                    _wireSwingAngularVel = 0.08f;
                }
            }
            else if (_wireSwingPhase == 1)
            {
                _wireSwingAngularVel -= (0.008f) * (float)Math.Sin(_wireSwingAngle);
                _wireSwingAngularVel *= 0.998f;
                _wireSwingAngle += _wireSwingAngularVel;
                
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);
                
                // === WALL CLIMB GRAB: if hitting a screen edge, grab the wall ===
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                if (X <= 10 || X + SpriteSize >= screen.Width - 10)
                {
                    if (TryGrabWall()) return;
                }
                
                int? landingGround = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y, SpriteSize);
                if (landingGround.HasValue && Y + SpriteSize >= landingGround.Value - 5 && Math.Abs(_wireSwingAngularVel) > 0.02f)
                {
                    Y = landingGround.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    return;
                }
                
                if (_animationTick % 4 == 0)
                    AnimationFrame = 3 + (_actionTimer / 8 % 6);
                
                // The swing exits when the angle passes +1.2 rad, or when the same 200-call settle
                // test holds.
                bool hitRight = _wireSwingAngle > 1.2f;
                bool settled = _actionTimer > 200 && Math.Abs(_wireSwingAngularVel) < 0.03f;
                
                if (hitRight || settled)
                {
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                    AnimationFrame = 9;
                    
                    int? landingG = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y + 50, SpriteSize);
                    if (landingG.HasValue)
                    {
                        _wireSwingLandingX = X;
                        _wireSwingLandingY = landingG.Value - SpriteSize;
                    }
                    else
                    {
                        _wireSwingLandingX = X;
                        _wireSwingLandingY = Y + 30;
                    }
                }
            }
            else if (_wireSwingPhase == 2)
            {
                if (_animationTick % 6 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 11);
                X += (_wireSwingLandingX - X) * 0.15f;
                Y += (_wireSwingLandingY - Y) * 0.15f;
                
                if (_actionTimer >= 25)
                {
                    var env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);
                    if (env.HasWallBeside && !env.IsLeftWall && Math.Abs(X - env.WallX) < 50)
                    {
                        // For a right wall the sprite is shifted a full SpriteSize left, so its
                        // right edge meets the wall.
                        X = env.WallX - SpriteSize;
                        StartSideClimbing(false);
                    }
                    else
                    {
                        State = PictogramState.Standing;
                    }
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
            }
        }
        
        private void StartWireSwingUp()
        {
            // Passing null for the side means only window bottoms directly above, or the
            // screen-top fallback, can serve as the anchor.
            var wire = FindWireAnchorPoint(null, true);
            if (!wire.found) { State = PictogramState.Standing; return; }
            
            _wireSwingAnchorX = wire.x;
            _wireSwingAnchorY = wire.y;
            _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            _wireSwingAngularVel = 0.05f;
            _wireSwingPhase = 0;
            
            _wireSwingLandingX = X;
            _wireSwingLandingY = _wireSwingAnchorY + 50;
            
            State = PictogramState.WireSwingUp;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        private void UpdateWireSwingUp()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0) // Attach
            {
                if (_animationTick % 4 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 2);
                if (_actionTimer >= 15)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    AnimationFrame = 3;
                    // The push sign follows whatever FacingRight was when the swing began, since
                    // StartWireSwingUp leaves it unchanged.
                    _wireSwingAngularVel = FacingRight ? 0.06f : -0.06f;
                }
            }
            else if (_wireSwingPhase == 1) // Swing upward
            {
                // The pull coefficient of 0.006 is weaker than the side swings' 0.008, so the up
                // swing oscillates more slowly.
                _wireSwingAngularVel -= (0.006f) * (float)Math.Sin(_wireSwingAngle);
                _wireSwingAngularVel *= 0.998f;
                _wireSwingAngle += _wireSwingAngularVel;
                
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);
                
                // === WALL CLIMB GRAB: if hitting a screen edge, grab the wall ===
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                if (X <= 10 || X + SpriteSize >= screen.Width - 10)
                {
                    if (TryGrabWall()) return;
                }
                
                int? landingGround = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y, SpriteSize);
                if (landingGround.HasValue && Y + SpriteSize >= landingGround.Value - 5 && Math.Abs(_wireSwingAngularVel) > 0.02f)
                {
                    Y = landingGround.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    return;
                }
                
                // Facing is updated every call from the side of the anchor the character is on.
                FacingRight = _wireSwingAngle > 0f;
                
                if (_animationTick % 4 == 0)
                    AnimationFrame = 3 + (_actionTimer / 8 % 8);
                
                // Settle at top
                if ((_actionTimer > 120 && Math.Abs(_wireSwingAngle) < 0.4f && Math.Abs(_wireSwingAngularVel) < 0.04f) || _actionTimer > 250)
                {
                    // The phase ends once, after 120 calls, the character hangs within 0.4 rad of
                    // vertical and moves slower than 0.04, or unconditionally after 250 calls.
                    // Frames in the swing cycle through 3–10.
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                    AnimationFrame = 11;
                    
                    // The landing is aimed below the anchor rather than the character, probing
                    // from the anchor's X and 30 px under it.
                    int? landingG = _windowEnumerator.FindGroundBelowForLanding((int)_wireSwingAnchorX, (int)_wireSwingAnchorY + 30, SpriteSize);
                    if (landingG.HasValue)
                    {
                        _wireSwingLandingX = _wireSwingAnchorX;
                        _wireSwingLandingY = landingG.Value - SpriteSize;
                    }
                    else
                    {
                        _wireSwingLandingX = _wireSwingAnchorX;
                        _wireSwingLandingY = _wireSwingAnchorY + 30;
                    }
                }
            }
            else if (_wireSwingPhase == 2)
            {
                if (_animationTick % 6 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 13);
                // Easing is 12% per call over 30 calls, leaving about 0.88^30 ≈ 2% of the gap.
                // Frames rise from 11 to at most 13, and unlike the side swings there is no wall
                // check.
                X += (_wireSwingLandingX - X) * 0.12f;
                Y += (_wireSwingLandingY - Y) * 0.12f;
                
                if (_actionTimer >= 30)
                {
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
            }
        }
        
        private void StartWireSwingDiagonal()
        {
            // Pick random direction for diagonal swing
            bool goLeft = _random.Next(2) == 0;
            // Both calls pass preferUp, so anchors above also compete by distance with the chosen
            // side. The other side is tried only when the first call, fallbacks included, finds
            // nothing.
            var wire = FindWireAnchorPoint(goLeft, true);
            if (!wire.found) wire = FindWireAnchorPoint(!goLeft, true);
            if (!wire.found) { State = PictogramState.Standing; return; }
            
            _wireSwingAnchorX = wire.x;
            _wireSwingAnchorY = wire.y;
            _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            _wireSwingAngularVel = 0f;
            _wireSwingPhase = 0;
            
            float dir = wire.x > X ? 1 : -1;
            _wireSwingLandingX = _wireSwingAnchorX - 30f * dir;
            _wireSwingLandingY = _wireSwingAnchorY + 80;
            
            State = PictogramState.WireSwingDiagonal;
            AnimationFrame = 0;
            _actionTimer = 0;
            // The character faces the anchor; an anchor at exactly the same X counts as left.
            FacingRight = wire.x > X;
        }
        
        private void UpdateWireSwingDiagonal()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0)
            {
                // Diagonal attach uses four frames, 0–3, stepping every 3 ticks, one more frame
                // than the other swings.
                if (_animationTick % 3 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 3);
                if (_actionTimer >= 15)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    AnimationFrame = 4;
                    // The push points away from the anchor's side, the opposite sign convention
                    // from the left and right swings.
                    _wireSwingAngularVel = _wireSwingAnchorX > X ? -0.07f : 0.07f;
                }
            }
            else if (_wireSwingPhase == 1)
            {
                // The pull coefficient of 0.007 lies between the up swing's 0.006 and the side
                // swings' 0.008.
                _wireSwingAngularVel -= (0.007f) * (float)Math.Sin(_wireSwingAngle);
                _wireSwingAngularVel *= 0.998f;
                _wireSwingAngle += _wireSwingAngularVel;
                
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);
                
                // === WALL CLIMB GRAB: if hitting a screen edge, grab the wall ===
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                if (X <= 10 || X + SpriteSize >= screen.Width - 10)
                {
                    if (TryGrabWall()) return;
                }
                
                int? landingGround = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y, SpriteSize);
                if (landingGround.HasValue && Y + SpriteSize >= landingGround.Value - 5 && Math.Abs(_wireSwingAngularVel) > 0.02f)
                {
                    Y = landingGround.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    return;
                }
                
                if (_animationTick % 4 == 0)
                    AnimationFrame = 4 + (_actionTimer / 8 % 9);
                
                // Either side counts here: the swing exits when |angle| exceeds 1.2 rad, or after
                // 180 calls once speed is under 0.03. Swing frames cycle through 4–12.
                bool reachedExtreme = Math.Abs(_wireSwingAngle) > 1.2f;
                bool settled = _actionTimer > 180 && Math.Abs(_wireSwingAngularVel) < 0.03f;
                
                if (reachedExtreme || settled)
                {
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                    AnimationFrame = 13;
                    
                    // As in the side swings, ground is probed from 50 px below the current
                    // position, with a 30 px drop when nothing is found.
                    int? landingG = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y + 50, SpriteSize);
                    if (landingG.HasValue)
                    {
                        _wireSwingLandingX = X;
                        _wireSwingLandingY = landingG.Value - SpriteSize;
                    }
                    else
                    {
                        _wireSwingLandingX = X;
                        _wireSwingLandingY = Y + 30;
                    }
                }
            }
            else if (_wireSwingPhase == 2)
            {
                if (_animationTick % 5 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 15);
                // Easing is 15% per call for 25 calls, and frames step every 5 ticks up to 15.
                X += (_wireSwingLandingX - X) * 0.15f;
                Y += (_wireSwingLandingY - Y) * 0.15f;
                
                if (_actionTimer >= 25)
                {
                    var env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);
                    // Unlike the single-direction swings, a wall on either side within 60 px
                    // qualifies. The sprite is placed on the wall's near side according to
                    // IsLeftWall.
                    if (env.HasWallBeside && Math.Abs(X - env.WallX) < 60)
                    {
                        X = env.IsLeftWall ? env.WallX : env.WallX - SpriteSize;
                        StartSideClimbing(env.IsLeftWall);
                    }
                    else
                    {
                        State = PictogramState.Standing;
                    }
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
            }
        }
        
        private void StartWireSwingCombo()
        {
            // Combo: First attach to ceiling/window top, then swing in one direction
            float targetX = X - 230; // Default extend left
            // The anchor is a fixed offset, 230 px left and 150 px above, not a window search.
            // Before clamping it is about 275 px away.
            float targetY = Y - 150;
            
            // Clamping comes first, so the length and angle computed below describe the adjusted
            // anchor.
            ClampWireTarget(ref targetX, ref targetY);
            _wireSwingAnchorX = targetX;
            _wireSwingAnchorY = targetY;
            _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));
            // With the anchor up and to the left, the starting angle is positive. Unclamped, it is
            // atan2(230, 150) ≈ 0.99 rad.
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            _wireSwingAngularVel = 0f;
            // Unlike the other swing starts, no landing target is set here.
            _wireSwingPhase = 0;
            
            State = PictogramState.WireSwingCombo;
            AnimationFrame = 0;
            _actionTimer = 0;
            FacingRight = false; // Combo swings LEFT
        }
    }
}
