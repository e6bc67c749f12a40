/*
 * Keeps the character moving and standing on real ground. DetectAndBreakLoop counts how long the
 * state and position stay unchanged. When a limit is passed it either switches to a random
 * movement state or calls BreakLoop, which snaps the character to nearby ground, makes it fall, or
 * respawns it. CheckGroundRealtime probes for a ground window at three points under the sprite,
 * snaps Y onto it, and carries the character along when that window moves. ShouldFallFromGround
 * decides whether standing must end, first trying TryRecoveryFromInvalidGround (walk, jump, climb
 * or wire) a limited number of times. All of these share counters and timers on the instance and
 * query geometry through _windowEnumerator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam
{
    /// <summary>
    /// Pictogram character that can move, jump between windows, perform actions, and use a wire
    /// </summary>
    public partial class PictogramCharacter
    {
        /// <summary>
        /// Detect if we're stuck in a behavior loop and force a position change
        /// </summary>
        private void DetectAndBreakLoop()
        {
            // Screen bounds are needed only for the out-of-bounds test at the end of the method.
            var screen = Screen.PrimaryScreen!.Bounds;

            // Track same-state duration
            if (State != _previousState)
            {
                // On a state change the counter restarts, so _sameStateCounter counts consecutive
                // calls spent in one state.
                _previousState = State;
                _sameStateCounter = 0;
            }
            else
            {
                _sameStateCounter++;
            }

            // Only check stuck-position periodically to avoid needless per-frame work
            if (_animationTick % 30 == 0)
            {
                // Movement is measured against the point saved at the previous sample. Under 3 px
                // on both axes counts as a stuck sample, so drifting from X=100 to X=102 still
                // counts as stuck.
                float deltaX = Math.Abs(X - _lastProgressX);
                float deltaY = Math.Abs(Y - _lastProgressY);

                if (deltaX < 3 && deltaY < 3)
                    _stuckCounter++;
                else
                    _stuckCounter = 0;

                // The sample point is refreshed every time, so each check measures only the
                // movement since the last one.
                _lastProgressX = X;
                _lastProgressY = Y;
            }

            // While the cooldown set by BreakLoop is positive, no break or forced move happens,
            // but the counters above keep updating.
            if (_loopBreakCooldown > 0)
                return;

            // If idle too long, force movement
            if (_stuckCounter >= 17)
            {
                // Seventeen stuck samples in a row force movement in any state, and this takes
                // precedence over every break reason below.
                ForceMoveOutOfIdle();
                return;
            }

            // Several conditions can hold at once. Each later match overwrites reason, so
            // out_of_bounds wins over too_many_recovery, which wins over stuck_position.
            bool needsBreak = false;
            string reason = "";

            // More than 300 consecutive calls in one of these recovery or airborne states counts
            // as a loop.
            if (_sameStateCounter > 300 && (State == PictogramState.AirSwimming ||
                State == PictogramState.CrushedRecovery ||
                State == PictogramState.Crushed ||
                State == PictogramState.WallClimbing2 ||
                State == PictogramState.Bumped))
            {
                needsBreak = true;
                reason = "same_state_recovery";
            }

            // Five stuck samples are enough here, because these falling, swimming and wire states
            // should always change position.
            if (_stuckCounter >= 5 && (State == PictogramState.Falling ||
                State == PictogramState.AirSwimming ||
                State == PictogramState.CrushedRecovery ||
                State == PictogramState.WireAction ||
                State == PictogramState.WireSwingLeft ||
                State == PictogramState.WireSwingRight ||
                State == PictogramState.WireSwingUp ||
                State == PictogramState.WireSwingDiagonal ||
                State == PictogramState.WireSwingCombo))
            {
                needsBreak = true;
                reason = "stuck_position";
            }

            // Reaches 99 immediately after BreakLoop sends the character falling, so the next
            // check outside the cooldown breaks again.
            if (_fallRecoveryAttempts >= 10)
            {
                needsBreak = true;
                reason = "too_many_recovery";
            }

            // Allows a 50 px margin on the left, right and bottom, and 100 px above the top.
            if (Y > screen.Height + 50 || Y < -100 || X < -50 || X > screen.Width + 50)
            {
                needsBreak = true;
                reason = "out_of_bounds";
            }

            if (needsBreak)
            {
                BreakLoop(reason);
            }
        }

        /// <summary>
        /// Clears the loop counters and resets both position trackers to the current spot, so stuck
        /// detection starts fresh. It then sets _forceMoveTicks to 150 and starts a random movement
        /// state with a random facing.
        /// </summary>
        private void ForceMoveOutOfIdle()
        {
            _stuckCounter = 0;
            _sameStateCounter = 0;
            _actionTimer = 0;

            _forceMoveTicks = 150;
            FacingRight = _random.Next(2) == 0;
            VelocityX = 0;
            AnimationFrame = 0;
            _lastProgressX = X;
            _lastProgressY = Y;

            // Environment.TickCount64 is milliseconds since system start, so the movement timer
            // restarts from now.
            _lastMovementTickMs = Environment.TickCount64;
            _lastPosTrackX = X;
            _lastPosTrackY = Y;

            var moveStates = new[] {
                PictogramState.Walking, PictogramState.Running, PictogramState.Skipping,
                PictogramState.Skating, PictogramState.SlowWalk, PictogramState.Moonwalk,
                PictogramState.NinjaRun, PictogramState.AnimeRun
            };
            // Each of the eight movement states is equally likely.
            State = moveStates[_random.Next(moveStates.Length)];
        }

        /// <summary>
        /// The reason string does not affect the outcome. The result depends only on position and
        /// on whether ground is close below.
        /// </summary>
        private void BreakLoop(string reason)
        {
            var screen = Screen.PrimaryScreen!.Bounds;

            _sameStateCounter = 0;
            _stuckCounter = 0;
            _fallRecoveryAttempts = 0;
            // A cooldown of 120 stops DetectAndBreakLoop from firing again while the new state
            // settles.
            _loopBreakCooldown = 120;

            // Respawn bounds are tighter than the detection bounds, so any out_of_bounds break
            // always ends in RespawnOnGround.
            if (Y > screen.Height || Y < -64 ||
                X < -SpriteSize || X > screen.Width + SpriteSize)
            {
                RespawnOnGround();
                return;
            }

            // Searches for landing ground 16 px in from the sprite's left edge.
            int? groundY = _windowEnumerator.FindGroundBelowForLanding((int)X + 16, (int)Y, SpriteSize);
            // Ground is accepted only if it is less than 200 px below Y. For example, Y=300 with
            // ground at 450 gives 150, so the character is placed at 450 − SpriteSize with its
            // feet on the ground.
            if (groundY.HasValue && groundY.Value - Y < 200)
            {
                Y = groundY.Value - SpriteSize;
                // Clamps X into 0 to screen.Width − SpriteSize so the snapped character stays
                // fully on screen.
                X = Math.Max(0, Math.Min(X, screen.Width - SpriteSize));

                State = PictogramState.Standing;
                VelocityX = 0;
                VelocityY = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                // The 60-call grace period stops CheckGroundRealtime and ShouldFallFromGround from
                // overriding the snap straight away.
                _landingGracePeriod = 60;
            }
            else
            {
                State = PictogramState.Falling;
                VelocityX = 0;
                VelocityY = 2;
                AnimationFrame = 0;
                // With no ground nearby it falls gently. Setting the attempts to 99 ensures
                // another break once the cooldown expires if it is still looping.
                _fallRecoveryAttempts = 99;
            }
        }

        /// <summary>
        /// Real-time ground checking - follows the ground window when it moves
        /// </summary>
        private void CheckGroundRealtime()
        {
            // Probes use the point 16 px in from the left, with 5 px insets from each edge as
            // fallbacks.
            int centerX = (int)X + 16;
            int groundProbeY = (int)Y;

            var groundWindowInfo = _windowEnumerator.GetGroundWindowInfo(centerX, groundProbeY, SpriteSize);

            // The character falls only when none of the three probes finds a ground window.
            if (!groundWindowInfo.HasValue)
            {
                var leftInfo = _windowEnumerator.GetGroundWindowInfo((int)X + 5, groundProbeY, SpriteSize);
                var rightInfo = _windowEnumerator.GetGroundWindowInfo((int)X + SpriteSize - 5, groundProbeY, SpriteSize);

                if (!leftInfo.HasValue && !rightInfo.HasValue)
                {
                    // VelocityY is zeroed after StartFalling so the fall starts from rest, and the
                    // grace period is cancelled.
                    StartFalling();
                    VelocityY = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 0;
                    return;
                }
            }

            // The grace period is checked after the no-window test, so it suppresses snapping but
            // never a fall off empty space.
            if (_landingGracePeriod > 0)
            {
                _landingGracePeriod--;
                return;
            }

            // Exact ground Y uses the same probe order: center, then left inset, then right inset.
            int? groundYExact = _windowEnumerator.GetExactGroundY(centerX, groundProbeY, SpriteSize);

            if (!groundYExact.HasValue)
            {
                int? leftGroundYExact = _windowEnumerator.GetExactGroundY((int)X + 5, groundProbeY, SpriteSize);
                int? rightGroundYExact = _windowEnumerator.GetExactGroundY((int)X + SpriteSize - 5, groundProbeY, SpriteSize);

                if (leftGroundYExact.HasValue)
                {
                    groundYExact = leftGroundYExact;
                    _clingingTimer = 0;
                }
                else if (rightGroundYExact.HasValue)
                {
                    groundYExact = rightGroundYExact;
                    _clingingTimer = 0;
                }
                else
                {
                    // Being within 5 px of standing on the taskbar top, horizontally over it,
                    // counts as grounded without snapping.
                    var taskbarRect = _windowEnumerator.GetTaskbarRect();
                    if (Y >= taskbarRect.Top - SpriteSize - 5 &&
                        Y <= taskbarRect.Top - SpriteSize + 5 &&
                        X >= taskbarRect.Left - SpriteSize &&
                        X <= taskbarRect.Right)
                    {
                        _clingingTimer = 0;
                        return;
                    }

                    // Fifteen consecutive calls without exact ground end the cling. Edge seeking
                    // starts if a ground window rectangle is remembered; otherwise the character
                    // falls from rest.
                    _clingingTimer++;
                    if (_clingingTimer >= 15)
                    {
                        if (_lastGroundWindowRect.Width > 0)
                        {
                            StartEdgeSeeking();
                        }
                        else
                        {
                            StartFalling();
                            VelocityY = 0;
                            AnimationFrame = 0;
                        }
                        _lastGroundWindowHandle = IntPtr.Zero;
                        _clingingTimer = 0;
                    }
                    return;
                }
            }

            if (!groundYExact.HasValue)
                return;

            // targetY is the sprite's top when its feet rest on the ground.
            float targetY = groundYExact.Value - SpriteSize;

            // Ground more than 10 px below means a fall instead of a snap. For example, Y=100,
            // ground at 150 and SpriteSize 32 give targetY 118, a gap of 18, so the character
            // falls. Ground above Y is always snapped up.
            if (targetY - Y > 10)
            {
                StartFalling();
                VelocityY = 0;
                AnimationFrame = 0;
                _lastGroundWindowHandle = IntPtr.Zero;
                _clingingTimer = 0;
                return;
            }

            Y = targetY;
            _clingingTimer = 0;

            // Queried again at the snapped Y to learn which window is being stood on now.
            var newGroundWindowInfo = _windowEnumerator.GetGroundWindowInfo(centerX, (int)Y, SpriteSize);
            if (newGroundWindowInfo.HasValue)
            {
                var (rect, handle) = newGroundWindowInfo.Value;

                if (_lastGroundWindowRect.Width > 0 && _lastGroundWindowRect.Height > 0)
                {
                    // The window counts as the same one if its size is unchanged or its nonzero
                    // handle matches the remembered handle.
                    bool sameWindow = (rect.Width == _lastGroundWindowRect.Width &&
                                     rect.Height == _lastGroundWindowRect.Height) ||
                                    (handle != IntPtr.Zero && handle == _lastGroundWindowHandle);

                    if (sameWindow)
                    {
                        int deltaX = rect.Left - _lastGroundWindowRect.Left;
                        int deltaY = rect.Top - _lastGroundWindowRect.Top;

                        if (deltaX != 0 || deltaY != 0)
                        {
                            // The character follows window moves of up to 100 px on each axis. X
                            // shifts by the window's movement, while Y stays at the
                            // already-computed ground height.
                            if (Math.Abs(deltaX) <= 100 && Math.Abs(deltaY) <= 100)
                            {
                                X += deltaX;
                                Y = targetY;
                            }
                        }
                    }
                }

                // Remembered for the next call's movement comparison and for the edge-seeking
                // choice.
                _lastGroundWindowHandle = handle;
                _lastGroundWindowRect = rect;
            }
            else
            {
                // Clearing the rectangle gives Width 0, which later makes the cling timeout fall
                // rather than edge-seek.
                _lastGroundWindowHandle = IntPtr.Zero;
                _lastGroundWindowRect = Rectangle.Empty;
            }
        }

        /// <summary>
        /// Check if should fall from current ground - looser check
        /// </summary>
        private bool ShouldFallFromGround()
        {
            // Returns true when standing should end in a fall. During the landing grace period it
            // always returns false.
            if (_landingGracePeriod > 0)
                return false;

            // The stable-landing timer counts down only here and never goes below zero.
            if (_stableLandingTimer > 0)
                _stableLandingTimer--;

            int checkX = (int)X + 16;

            // Being covered means a front window overlaps the sprite's position, so standing there
            // is suspect.
            bool isCovered = _windowEnumerator.IsPositionCoveredByFrontWindow(checkX, (int)Y, SpriteSize);
            if (isCovered)
            {
                // If the left-edge probe (X+2) is uncovered, the character steps 4 px left;
                // otherwise, if the right-edge probe is uncovered, it steps 4 px right.
                bool centerCovered = _windowEnumerator.IsPositionCoveredByFrontWindow((int)X + 2, (int)Y, SpriteSize);
                bool rightCovered = _windowEnumerator.IsPositionCoveredByFrontWindow((int)X + SpriteSize - 2, (int)Y, SpriteSize);

                if (!centerCovered)
                {
                    X -= 4;
                    FacingRight = false;
                    return false;
                }
                else if (!rightCovered)
                {
                    X += 4;
                    FacingRight = true;
                    return false;
                }
                // Fully covered: at most two recovery attempts, then the character falls.
                _groundInvalidTimer++;

                if (_groundRecoveryAttempts < 2 && TryRecoveryFromInvalidGround())
                {
                    _groundRecoveryAttempts++;
                    return false;
                }

                return true;
            }

            // Ground is looked for at the center, then the left edge, then the right edge, with an
            // 8 px tolerance.
            bool hasActualGround = false;

            if (_windowEnumerator.HasActualGroundBelow(checkX, (int)Y, SpriteSize, 8))
                hasActualGround = true;

            if (!hasActualGround)
            {
                if (_windowEnumerator.HasActualGroundBelow((int)X + 2, (int)Y, SpriteSize, 8))
                    hasActualGround = true;
            }

            if (!hasActualGround)
            {
                if (_windowEnumerator.HasActualGroundBelow((int)X + SpriteSize - 2, (int)Y, SpriteSize, 8))
                    hasActualGround = true;
            }

            // Within 15 px of standing on the taskbar, including a sprite-width overhang at either
            // end, counts as ground.
            var taskbarRect = _windowEnumerator.GetTaskbarRect();
            if (Y >= taskbarRect.Top - SpriteSize - 15 &&
                Y <= taskbarRect.Top - SpriteSize + 15 &&
                X >= taskbarRect.Left - SpriteSize &&
                X <= taskbarRect.Right + SpriteSize)
            {
                hasActualGround = true;
            }

            var screen = Screen.PrimaryScreen!.Bounds;
            // Anywhere within SpriteSize + 60 px of the screen bottom also counts as ground.
            if (Y >= screen.Height - SpriteSize - 60)
            {
                hasActualGround = true;
            }

            if (!hasActualGround)
            {
                // Wider search: every 4 px across the sprite width with a looser 10 px tolerance.
                for (int checkPos = (int)X; checkPos <= (int)X + SpriteSize; checkPos += 4)
                {
                    if (_windowEnumerator.HasActualGroundBelow(checkPos, (int)Y, SpriteSize, 10))
                    {
                        hasActualGround = true;
                        break;
                    }
                }
            }

            // After a stable landing longer than 60 calls, uncovered points every 8 px are
            // accepted if landing ground lies within 15 px of the feet.
            if (!hasActualGround && _stableLandingTimer > 60)
            {
                for (int checkPos = (int)X; checkPos <= (int)X + SpriteSize; checkPos += 8)
                {
                    if (!_windowEnumerator.IsPositionCoveredByFrontWindow(checkPos, (int)Y, SpriteSize))
                    {
                        int? groundBelow = _windowEnumerator.FindGroundBelowForLanding(checkPos, (int)Y, SpriteSize);
                        if (groundBelow.HasValue && Math.Abs((int)Y + SpriteSize - groundBelow.Value) <= 15)
                        {
                            hasActualGround = true;
                            break;
                        }
                    }
                }
            }

            // Finding ground resets both the invalid-ground timer and the recovery attempt budget.
            if (hasActualGround)
            {
                _groundInvalidTimer = 0;
                _groundRecoveryAttempts = 0;
                return false;
            }

            _groundInvalidTimer++;

            // A recent stable landing allows 150 invalid calls and 5 recoveries; otherwise the
            // limits are 90 and 3.
            int maxInvalidTime = _stableLandingTimer > 0 ? 150 : 90;
            int maxRecoveryAttempts = _stableLandingTimer > 0 ? 5 : 3;

            if (_groundRecoveryAttempts < maxRecoveryAttempts &&
                _groundInvalidTimer < maxInvalidTime &&
                TryRecoveryFromInvalidGround())
            {
                _groundRecoveryAttempts++;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Multi-strategy recovery when stuck on invalid ground.
        /// </summary>
        private bool TryRecoveryFromInvalidGround()
        {
            // Tries its strategies in order and returns true on the first one that acts. Callers
            // count each success as a recovery attempt.
            var screen = Screen.PrimaryScreen!.Bounds;

            // Only on the first attempt, it walks 3 px toward a side of the remembered window
            // whose ground, probed 20 px in from each edge, exists. When both sides qualify it
            // moves toward the window's center: with Left=100 and Width=400 the center is 300, so
            // centerX 350 steps left.
            if (_lastGroundWindowRect.Width > 0 && _groundRecoveryAttempts == 0)
            {
                float lastWindowCenterX = _lastGroundWindowRect.Left + _lastGroundWindowRect.Width / 2;
                int centerX = (int)X + 16;

                bool canWalkLeft = _windowEnumerator.HasActualGroundBelow(_lastGroundWindowRect.Left + 20, (int)Y, SpriteSize, 8);
                bool canWalkRight = _windowEnumerator.HasActualGroundBelow(_lastGroundWindowRect.Right - 20, (int)Y, SpriteSize, 8);

                if (canWalkLeft || canWalkRight)
                {
                    if (canWalkLeft && (!canWalkRight || centerX > lastWindowCenterX))
                    {
                        FacingRight = false;
                        X -= 3;
                    }
                    else if (canWalkRight)
                    {
                        FacingRight = true;
                        X += 3;
                    }
                    return true;
                }
            }

            // On the first two attempts there is a 60% chance to jump. Horizontal speed is (target
            // − X)/20, so a target 100 px away gives 5.
            if (_groundRecoveryAttempts < 2 && _random.Next(100) < 60)
            {
                var target = _windowEnumerator.FindBigJumpTarget((int)X, (int)Y, SpriteSize, SpriteSize);
                if (target.HasValue)
                {
                    State = PictogramState.SimpleJump;
                    VelocityY = -10;
                    VelocityX = (target.Value.Item1 - X) / 20f;
                    AnimationFrame = 0;
                    _actionTimer = 0;
                    return true;
                }
            }

            // A wall within 20 px starts rock climbing facing that wall.
            if (_windowEnumerator.HasWallBeside((int)X, (int)Y, SpriteSize, SpriteSize, 20,
                out bool hasLeft, out int wallX))
            {
                State = PictogramState.RockClimbing;
                _climbingLeftEdge = hasLeft;
                FacingRight = hasLeft;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }

            // Within 10 px of either screen edge, the screen edge itself is climbed.
            if (X <= 10f || X + SpriteSize >= screen.Width - 10)
            {
                State = PictogramState.RockClimbing;
                _climbingLeftEdge = X <= 10f;
                FacingRight = _climbingLeftEdge;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }

            // With a window above and no swimming cooldown, there is a 70% chance of a wire action
            // to 10 px below it. The x offset ranges from −30 to 29, since Random.Next's upper
            // bound is exclusive.
            var env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);
            if (_swimmingCooldown <= 0 && env.HasWindowAbove && _random.Next(100) < 70)
            {
                float targetX = X + _random.Next(-30, 30);
                float upY = env.WindowAboveY + 10;
                StartWireAction(targetX, upY);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Record an action to avoid repetition
        /// </summary>
        private void RecordAction(PictogramState action)
        {
            // Standing and Falling are never recorded, so they never count as repeats.
            if (action == PictogramState.Standing || action == PictogramState.Falling)
                return;

            // Keeps only the five most recent actions, and duplicates are allowed.
            _recentActions.Enqueue(action);
            while (_recentActions.Count > 5)
            {
                _recentActions.Dequeue();
            }
        }

        /// <summary>
        /// Check if an action was recently performed
        /// </summary>
        private bool IsRecentAction(PictogramState action)
        {
            return _recentActions.Contains(action);
        }
    }
}
