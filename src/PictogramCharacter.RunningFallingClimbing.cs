using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam
{
    /// <summary>
    /// Represents a pixel art character that wanders around the screen and interacts with windows
    /// </summary>
    public partial class PictogramCharacter
    {
        #region State Update Methods

        private void UpdateRunning()
        {
            // Each state handler sets a fixed horizontal speed per tick: 5 for running, 4 for
            // skipping, and 6 for jump-running and rolling.
            VelocityX = FacingRight ? 5 : -5;
            X += VelocityX;
            SnapToGround();
            CheckRunningCollision();
            
            // Animate running - use more frames for smooth running
            if (_animationTick % 3 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.RunningSprites.Length;
            }
            
            _actionTimer++;
            
            // Check if ground ahead ends (falling point) - very high chance to fall
            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0;
                AnimationFrame = 0;
                return;
            }
            
            // Chance to perform special action when close to edges
            var screen = Screen.PrimaryScreen.Bounds;
            
            // At either screen edge there is a 70% chance to start climbing the edge; otherwise
            // the sprite turns around 5px inside the edge.
            if (X <= 5)
            {
                // Near left edge - very likely to grab edge
                if (_random.Next(100) < 70)
                {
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
                X = 5;
                FacingRight = true;
            }
            else if (X + SpriteSize >= screen.Width - 5)
            {
                // Near right edge - very likely to grab edge
                if (_random.Next(100) < 70)
                {
                    X = screen.Width - SpriteSize;
                    _climbingLeftEdge = false;
                    _climbingWindow = null;
                    FacingRight = false;
                    State = PictogramState.RockClimbing;
                    AnimationFrame = 0;
                    _actionTimer = 0;
                    RecordAction(State);
                    return;
                }
                X = screen.Width - SpriteSize - 5;
                FacingRight = false;
            }
            
            // Change state after a while
            if (_actionTimer > _random.Next(60, 150))
            {
                _actionTimer = 0;
                int rand = _random.Next(100);
                
                // The next state is chosen by cumulative thresholds: 20% walking, 15% jump-run,
                // 15% cartwheel, 10% braking, 10% tripping, 15% skipping, 10% a fresh decision and
                // 5% standing.
                if (rand < 20)
                {
                    // Normal walking - slow down
                    State = PictogramState.Walking;
                }
                else if (rand < 35)
                {
                    // Jump while running
                    State = PictogramState.JumpRunning;
                }
                else if (rand < 50)
                {
                    // Cartwheel
                    State = PictogramState.Cartwheel;
                }
                else if (rand < 60)
                {
                    // Sudden braking (win back)
                    State = PictogramState.Braking;
                    AnimationFrame = 0;
                }
                else if (rand < 70)
                {
                    // Stumble
                    State = PictogramState.Tripping;
                    AnimationFrame = 0;
                }
                else if (rand < 85)
                {
                    // Continue running with skip animation - random decision
                    State = PictogramState.Skipping;
                }
                else if (rand < 95)
                {
                    // Decide next action (which may challenge windows)
                    DecideNextAction();
                }
                else
                {
                    // Stop and stand occasionally
                    State = PictogramState.Standing;
                }
            }
        }
        
        private void UpdateSkipping()
        {
            VelocityX = FacingRight ? 4 : -4; // Run in forward direction
            X += VelocityX;
            SnapToGround();
            
            if (_animationTick % 5 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.SkippingSprites.Length;
            }
            
            _actionTimer++;
            
            // Check if ground ahead ends (falling point) - very high chance to fall
            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0;
                AnimationFrame = 0;
                return;
            }
            
            var screen = Screen.PrimaryScreen.Bounds;
            
            if (X <= 5)
            {
                // Near left edge - bounce back and continue exploring
                X = 5;
                FacingRight = true;
            }
            else if (X + SpriteSize >= screen.Width - 5)
            {
                // Near right edge - bounce back and continue exploring
                X = screen.Width - SpriteSize - 5;
                FacingRight = false;
            }
            
            // Change state after a while
            if (_actionTimer > _random.Next(80, 200))
            {
                _actionTimer = 0;
                State = _random.Next(100) < 50 ? PictogramState.Walking : PictogramState.Standing;
            }
        }
        
        private void UpdateJumpRunning()
        {
            VelocityX = FacingRight ? 6 : -6;
            X += VelocityX;
            CheckRunningCollision();
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.JumpRunningSprites.Length;
            }
            
            _actionTimer++;
            
            // Check if ground ahead ends (falling point) - very high chance to fall
            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0;
                AnimationFrame = 0;
                return;
            }
            
            var screen = Screen.PrimaryScreen.Bounds;
            
            if (X <= 5)
            {
                X = 5;
                FacingRight = true;
            }
            else if (X + SpriteSize >= screen.Width - 5)
            {
                X = screen.Width - SpriteSize - 5;
                FacingRight = false;
            }
            
            if (_actionTimer > _random.Next(60, 120))
            {
                _actionTimer = 0;
                State = _random.Next(100) < 50 ? PictogramState.Running : PictogramState.Standing;
            }
        }

        private void UpdateRolling()
        {
            // Roll animation before turning around
            VelocityX = FacingRight ? 6 : -6;
            X += VelocityX;
            
            // No SnapToGround here as it's a spinning animation
            
            if (_animationTick % 3 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.RollingSprites.Length;
            }
            
            _actionTimer++;
            
            // Check if ground ahead ends (falling point) - very high chance to fall
            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0;
                AnimationFrame = 0;
                return;
            }
            
            var screen = Screen.PrimaryScreen.Bounds;
            
            // Finish if it reaches the edge
            if (X <= 5)
            {
                X = 5;
                FacingRight = true;
                State = PictogramState.Standing;
                _actionTimer = 0;
                return;
            }
            else if (X + SpriteSize >= screen.Width - 5)
            {
                X = screen.Width - SpriteSize - 5;
                FacingRight = false;
                State = PictogramState.Standing;
                _actionTimer = 0;
                return;
            }
            
            // Return to standing when the roll animation is completed
            if (_actionTimer > 24)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
            }
        }
        
        private void UpdateCartwheel()
        {
            VelocityX = FacingRight ? 5 : -5;
            
            // Check if the cartwheel can complete
            var (walkingLeft, walkingRight) = _windowEnumerator.GetWalkableRange((int)X, (int)Y, SpriteSize);
            float newX = X + VelocityX;
            
            // Cartwheel isn't completed if it won't stay within the walkable range
            if (newX < walkingLeft || newX > walkingRight - SpriteSize)
            {
                // Revert to standing state if it can't complete
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                return;
            }
            
            X += VelocityX;
            
            if (_animationTick % 3 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.CartwheelSprites.Length;
            }
            
            _actionTimer++;
            
            var screen = Screen.PrimaryScreen.Bounds;
            
            // Finish if it reaches the edge
            if (X <= 5)
            {
                X = 5;
                FacingRight = true;
                State = PictogramState.Standing;
                _actionTimer = 0;
                return;
            }
            else if (X + SpriteSize >= screen.Width - 5)
            {
                X = screen.Width - SpriteSize - 5;
                FacingRight = false;
                State = PictogramState.Standing;
                _actionTimer = 0;
                return;
            }
            
            if (_actionTimer > 24)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
            }
        }
        
        private void UpdateFalling()
        {
            // Gravity: strengthen downward movement
            const float gravity = 0.5f;
            const float terminalVelocity = 8f;

            VelocityY = System.Math.Min(VelocityY + gravity, terminalVelocity);
            
            // Cycle through the falling pose frames
            if (_animationTick % 4 == 0)
            {
                // Steps through four falling-pose frames that start at _fallingPoseOffset and wrap
                // back to it. For example, with an offset of 10 the frames go 10, 11, 12, 13, 10.
                // The step assumes AnimationFrame already holds a value in that block. If it does
                // not, the subtraction can come out negative, and C# % keeps the sign, so the
                // result can land below the offset.
                int offset = (AnimationFrame - _fallingPoseOffset + 1) % 4;
                AnimationFrame = _fallingPoseOffset + offset;
            }
            
            var screen = Screen.PrimaryScreen.Bounds;
            
            // Horizontal movement during falling (if any)
            if (System.Math.Abs(VelocityX) > 0.1f)
            {
                X += VelocityX;
                VelocityX *= 0.95f; // Air resistance slows horizontal movement over time

                if (X < 0)
                {
                    X = 0;
                    VelocityX = 0;
                }
                if (X + SpriteSize > screen.Width)
                {
                    X = screen.Width - SpriteSize;
                    VelocityX = 0;
                }
            }
            else
            {
                VelocityX = 0; // Expect vertical falling
            }
            
            bool isAboveWindow = IsAboveForegroundWindow();

            if (_swimmingCooldown > 0)
            {
                _swimmingCooldown--;
            }

            // Escape check while falling: wall / swing / monkey bars / big jump to a nearby wall
            if (_fallRecoveryAttempts < 8 && Y > 0 && Y < screen.Height - 100)
            {
                // When the sprite is over one of the two topmost windows, a bonus of 60 is added
                // to each escape roll. That pushes the wall-grab chance to 135, so the grab is
                // certain when a wall is beside it.
                int escapeBonus = isAboveWindow ? 60 : 0;
                EnvironmentInfo env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);

                // Wall beside & likelihood
                if (env.HasWallBeside && _random.Next(100) < 75 + escapeBonus)
                {
                    // The sprite turns to face away from a left wall and toward a right wall. It
                    // is then placed flush with the wall on the matching side.
                    FacingRight = !env.IsLeftWall;
                    if (env.IsLeftWall)
                        X = env.WallX;
                    else
                        X = env.WallX - SpriteSize;
                    _climbHugOffsetX = env.IsLeftWall ? -1 : 1;
                    State = PictogramState.WallClimbing2;
                    VelocityY = 0;
                    AnimationFrame = 0;
                    _fallRecoveryAttempts++;
                    return;
                }

                // Swing if there's a window above
                if (_swimmingCooldown <= 0 && env.HasWindowAbove && _random.Next(100) < 50 + escapeBonus)
                {
                    float swingCenterX = X + _random.Next(-30, 30);
                    float swingCenterY = env.WindowAboveY + 10;
                    StartWireAction(swingCenterX, swingCenterY);
                    _fallRecoveryAttempts++;
                    return;
                }

                // Consider monkey bar
                if (env.HasWindowAbove && _random.Next(100) < 35 + escapeBonus)
                {
                    State = PictogramState.AirSwimming;
                    VelocityY = -2;
                    AnimationFrame = 0;
                    _fallRecoveryAttempts++;
                    // 60 ticks is one second only at a 60 fps update rate.
                    _swimmingCooldown = 60; // 1 second
                    return;
                }

                // Long jump to a nearby wall / window edge
                if (_random.Next(100) < 40 + escapeBonus)
                {
                    var wallTarget = _windowEnumerator.FindBigJumpTarget((int)X, (int)Y, SpriteSize, SpriteSize);
                    if (wallTarget != null)
                    {
                        StartBigJumpToWall(wallTarget.Value.Item1, wallTarget.Value.Item2);
                        _fallRecoveryAttempts++;
                        return;
                    }
                }
            }

            // Apply gravity in small substeps to detect landing robustly
            float remainingY = VelocityY;
            // Moves Y in steps of at most 2px so the ground test runs at every step. A single jump
            // of up to the terminal 8px per tick could otherwise carry the feet past a thin window
            // top without a landing. For example, VelocityY 7.5 gives steps of 2, 2, 2 and 1.5.
            while (remainingY > 0)
            {
                float movementY = System.Math.Min(2f, remainingY);
                remainingY -= movementY;

                Y += movementY;

                // STEP 1: Highest priority - Check if fallen into invisible gap (falling failure)
                if (Y > screen.Height)
                {
                    // Fallen into invisible gap (falling failure), return to screen if above screen
                    RespawnOnGround();
                    _fallRecoveryAttempts = 0;
                    return;
                }
                // While the sprite is above the top of the screen, ground lookups are skipped and
                // it keeps falling until it enters the screen.
                if (Y < 0) continue;

                // STEP 2: Look for ground (including taskbar) — acceptable only if close to landing threshold
                int centerX = (int)X + SpriteSize / 2;
                int? groundBelow = _windowEnumerator.FindGroundBelowForLanding(centerX, (int)Y, SpriteSize);

                // The ground only counts once the feet (Y + SpriteSize) have reached or passed its
                // top. Ground found further below is ignored on this step.
                if (groundBelow.HasValue && Y + SpriteSize >= groundBelow.Value)
                {
                    // STEP 3: Check if the found ground is taskbar or a window
                    Rectangle taskbar = _windowEnumerator.GetTaskbarRect();
                    int groundTop = groundBelow.Value;
                    
                    // If taskbar: treat as screen floor
                    if (System.Math.Abs(groundTop - taskbar.Top) <= 5)
                    {
                        Y = taskbar.Top - SpriteSize;
                        VelocityY = 0;
                        State = PictogramState.Standing;
                        _actionTimer = 0;
                        _fallRecoveryAttempts = 0; // Reset fall recovery counter on successful landing
                        _landingGracePeriod = 45; // Grace period of 45 frames (~0.75 seconds) after landing
                        _stableLandingTimer = 120; // 2 seconds of stable landing before forcing refresh
                        _groundInvalidTimer = 0; // Reset invalid ground timer
                        _groundRecoveryAttempts = 0; // Reset recovery attempts
                        return;
                    }
                    
                    // STEP 4: If it's the screen floor boundary, land at screen floor rather than treating it as a window
                    if (groundTop >= screen.Height - 5)
                    {
                        Y = taskbar.Top - SpriteSize; // Place slightly above taskbar
                        VelocityY = 0;
                        State = PictogramState.Standing;
                        _actionTimer = 0;
                        _fallRecoveryAttempts = 0; // Reset fall recovery counter on successful landing
                        _landingGracePeriod = 45; // Grace period of 45 frames (~0.75 seconds) after landing
                        _stableLandingTimer = 120; // 2 seconds of stable landing before forcing refresh
                        _groundInvalidTimer = 0; // Reset invalid ground timer
                        _groundRecoveryAttempts = 0; // Reset recovery attempts
                        return;
                    }
                    
                    // STEP 5: If it's a normal window, only land within 10px
                    var groundWindowInfo = _windowEnumerator.GetGroundWindowInfo(centerX, (int)Y, SpriteSize);
                    // A window landing is accepted only when the window under the centre has its
                    // top within 10px of the reported ground. Otherwise the loop keeps falling
                    // through this step.
                    if (groundWindowInfo != null && System.Math.Abs(groundWindowInfo.Value.Item1.Top - groundTop) <= 10)
                    {
                        Y = groundWindowInfo.Value.Item1.Top - SpriteSize;
                        VelocityY = 0;
                        State = PictogramState.Standing;
                        _actionTimer = 0;
                        _landingGracePeriod = 45; // Grace period of 45 frames (~0.75 seconds) after landing
                        _stableLandingTimer = 120; // 2 seconds of stable landing before forcing refresh
                        _groundInvalidTimer = 0; // Reset invalid ground timer
                        _groundRecoveryAttempts = 0; // Reset recovery attempts
                        return;
                    }
                    
                    // If it's a window but too far away (10px or more), continue falling
                }
            }

            // Chance of a wall-jump while falling
            if (Y >= 0)
            {
                // After the substeps, if no landing happened this tick, there is a chance of a
                // wall jump between two close walls. The chance is 50% over a foreground window
                // and 15% otherwise.
                if (_windowEnumerator.CanWallJump((int)X + SpriteSize / 2, (int)Y, out int leftX, out int rightX, out int targetY))
                {
                    int wallJumpChance = isAboveWindow ? 50 : 15;
                    if (_random.Next(100) < wallJumpChance)
                    {
                        StartWallJump(leftX, rightX, targetY);
                    }
                }
            }
        }
        
        private bool IsAboveForegroundWindow()
        {
            var rects = _windowEnumerator.GetAllWindowRects();
            int centerX = (int)X + SpriteSize / 2;
            int feetY = (int)Y + SpriteSize;
            
            // Check if above any of the foreground windows
            for (int i = 0; i < System.Math.Min(2, rects.Count); i++)
            {
                var rect = rects[i];
                // The sprite counts as above a window when its centre is within the window's
                // horizontal span and its feet are above the window's bottom edge.
                if (centerX >= rect.Left && centerX <= rect.Right && feetY < rect.Bottom)
                {
                    return true;
                }
            }
            return false;
        }
        
        private bool IsOverAnyWindow()
        {
            var rects = _windowEnumerator.GetAllWindowRects();
            int centerX = (int)X + SpriteSize / 2;
            
            foreach (var rect in rects)
            {
                // A 20px margin is taken off each side, so a centre close to a window edge does
                // not count as over that window.
                if (centerX >= rect.Left + 20 && centerX <= rect.Right - 20)
                {
                    return true;
                }
            }
            return false;
        }
        
        private bool IsFallCausingAction(PictogramState state)
        {
            return state == PictogramState.TripAndFall || state == PictogramState.CartoonHoleFall;
        }
        
        private void SnapToGround()
        {
            // Grace period: don't snap to ground continuously to avoid constant state transitions
            if (_landingGracePeriod > 0)
            {
                return;
            }
            
            // Use the ground closest to the character's center (not the highest one)
            int centerX = (int)X + SpriteSize / 2;
            var groundWindow = _windowEnumerator.GetGroundWindowInfo(centerX, (int)Y, SpriteSize);
            if (groundWindow != null)
            {
                var (rect, _) = groundWindow.Value;
                int groundY = rect.Top - SpriteSize;
                // The sprite snaps only when it is within 15px of the surface. A larger gap is
                // left alone so that falls and edges still happen.
                if (System.Math.Abs(Y - groundY) <= 15)
                {
                    Y = groundY;
                }
            }
            else
            {
                // If no window: taskbar/floor right below character
                var taskbar = _windowEnumerator.GetTaskbarRect();
                int floorY = taskbar.Top - SpriteSize;
                if (System.Math.Abs(Y - floorY) <= 15)
                {
                    Y = floorY;
                }
            }
        }
        
        private bool HasValidGroundBelow()
        {
            // Check multiple points across the character's bottom for actual ground
            int centerX = (int)X + SpriteSize / 2;
            
            // Check center
            if (_windowEnumerator.HasActualGroundBelow(centerX, (int)Y, SpriteSize, 8))
                return true;
            
            // Check left side
            if (_windowEnumerator.HasActualGroundBelow((int)X + 2, (int)Y, SpriteSize, 8))
                return true;
            
            // Check right side
            if (_windowEnumerator.HasActualGroundBelow((int)X + SpriteSize - 2, (int)Y, SpriteSize, 8))
                return true;
            
            // Check taskbar as valid ground
            var taskbar = _windowEnumerator.GetTaskbarRect();
            // The sprite counts as on the taskbar when its feet are within 15px of the taskbar top
            // and it overlaps the taskbar horizontally, with a tolerance of one sprite width on
            // each side.
            if (Y >= taskbar.Top - SpriteSize - 15 && Y <= taskbar.Top - SpriteSize + 15 &&
                X >= taskbar.Left - SpriteSize && X <= taskbar.Right + SpriteSize)
            {
                return true;
            }

            // If character is near screen bottom, treat as grounded to avoid spurious falls
            var screen = Screen.PrimaryScreen.Bounds;
            // Anything within SpriteSize + 60 px of the screen bottom is treated as grounded. This
            // covers floor positions that the window and taskbar checks miss.
            if (Y >= screen.Height - SpriteSize - 60)
            {
                return true;
            }
            return false;
        }

        private void AvoidFallingOverWindow()
        {
            // Move away from window edges to prevent falling over
            var rects = _windowEnumerator.GetAllWindowRects();
            int centerX = (int)X + SpriteSize / 2;
            
            // Check if center is over any window
            foreach (var rect in rects)
            {
                if (centerX >= rect.Left && centerX <= rect.Right)
                {
                    // Move away from the window edges
                    // If closer to left edge, move right more
                    // If closer to right edge, move left more
                    float distToLeft = centerX - rect.Left;
                    float distToRight = rect.Right - centerX;
                    const float stepPx = 4f;

                    // The sprite steps 4px toward the nearer edge of the first window under its
                    // centre. The name says this should avoid falling, but the code moves toward
                    // the closer side, not away from it. Only the first matching window is used.
                    if (distToLeft < distToRight)
                    {
                        X -= stepPx;
                        FacingRight = false;
                    }
                    else
                    {
                        X += stepPx;
                        FacingRight = true;
                    }

                    // Ensure within screen bounds
                    var screen = Screen.PrimaryScreen.Bounds;
                    if (X < 0) X = 0;
                    if (X + SpriteSize > screen.Width) X = screen.Width - SpriteSize;
                    break;
                }
            }
        }
        
        private void UpdateClimbing()
        {
            // Move upward steadily
            VelocityY = -3;
            Y += VelocityY;
            
            // Switching windows while climbing
            if (_animationTick % 10 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.ClimbingSprites.Length;
            }

            _actionTimer++;

            // Check if climbing is possible
            Rectangle? topWindow;
            // When CanClimb says no, climbing ends. If it reports a window, the sprite is placed
            // on that window's top first; otherwise it just stands where it is.
            if (!_windowEnumerator.CanClimb((int)X + SpriteSize / 2, (int)Y + SpriteSize, out topWindow))
            {
                // Reached the top of window or region
                if (topWindow.HasValue)
                {
                    // Stand on top of window
                    Y = topWindow.Value.Top - SpriteSize;
                }
                State = PictogramState.Standing;
                _actionTimer = 0;
                return;
            }
            
            if (topWindow.HasValue)
            {
                // Stop if reached the top of the window
                if (Y <= topWindow.Value.Top - SpriteSize + 5)
                {
                    Y = topWindow.Value.Top - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                }
            }

            // Fall during climbing after a while
            if (_actionTimer > _random.Next(50, 100))
            {
                _actionTimer = 0;
                StartFalling();
                VelocityY = 0;
            }
        }

        private bool TryGrabWall()
        {
            const int grabRange = 15;
            var screen = Screen.PrimaryScreen.Bounds;
            
            // Left and right edges are climbable — no window needed
            if (X <= grabRange)
            {
                X = 0;
                _climbingLeftEdge = true;
                _climbingWindow = null;
                FacingRight = true;
                State = PictogramState.RockClimbing;
                VelocityY = 0;
                VelocityX = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }
            
            if (X + SpriteSize >= screen.Width - grabRange)
            {
                X = screen.Width - SpriteSize;  // Fill to the edge
                _climbingLeftEdge = false;
                _climbingWindow = null;
                FacingRight = false;
                State = PictogramState.RockClimbing;
                VelocityY = 0;
                VelocityX = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }
            
            // Check window left/right edges
            if (_windowEnumerator.CanRockClimb((int)X, (int)Y, out bool isLeftEdge, out Rectangle? window) && window.HasValue)
            {
                _climbingLeftEdge = isLeftEdge;
                _climbingWindow = window;
                FacingRight = isLeftEdge;  // Turn towards the wall
                
                // Attach to the edge
                if (isLeftEdge)
                {
                    X = window.Value.Left - SpriteSize;
                }
                else
                {
                    X = window.Value.Right;
                }
                
                State = PictogramState.RockClimbing;
                VelocityY = 0;
                VelocityX = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }
            
            return false;
        }

        private bool TryGrabWallForced()
        {
            var screen = Screen.PrimaryScreen.Bounds;
            
            // Find the closest valid window edge
            var allRects = _windowEnumerator.GetAllWindowRects();
            float minDistance = float.MaxValue;
            Rectangle? nearestWindow = null;
            bool clingToLeft = true;
            const int windowGrabRange = 50;  // Increase range for windows
            const int maxEdgeGrab = 60;  // Max distance we'll travel to edge
            
            foreach (var rect in allRects)
            {
                // Only use larger windows (width at least 100)
                if (rect.Width < 100 || rect.Height < 80)
                    continue;
                    
                // Window must be within character's vertical range
                if (Y < rect.Top - SpriteSize || Y > rect.Bottom)
                    continue;
                
                // Check left edge
                float distToLeft = System.Math.Abs(X - rect.Left);
                // The left and right edges of every window compete on the same minimum distance,
                // and both must be closer than 50px. The later of two equal distances never
                // replaces the earlier one.
                if (distToLeft < minDistance && distToLeft < windowGrabRange)
                {
                    minDistance = distToLeft;
                    nearestWindow = rect;
                    clingToLeft = true;
                }
                
                // Check right edge  
                float distToRight = System.Math.Abs((X + SpriteSize) - rect.Right);
                if (distToRight < minDistance && distToRight < windowGrabRange)
                {
                    minDistance = distToRight;
                    nearestWindow = rect;
                    clingToLeft = false;
                }
            }
            
            if (nearestWindow != null)
            {
                _climbingLeftEdge = clingToLeft;
                _climbingWindow = nearestWindow;
                FacingRight = clingToLeft;
                
                if (clingToLeft)
                {
                    X = nearestWindow.Value.Left - SpriteSize;
                }
                else
                {
                    X = nearestWindow.Value.Right;
                }
                
                State = PictogramState.RockClimbing;
                VelocityY = 0;
                VelocityX = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }
            
            // Fallback: move to nearest screen edge and climb
            if (X < maxEdgeGrab)
            {
                X = 0;
                _climbingLeftEdge = true;
                _climbingWindow = null;
                FacingRight = true;
                State = PictogramState.RockClimbing;
                VelocityY = 0;
                VelocityX = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }
            else if (X + SpriteSize > screen.Width - maxEdgeGrab)
            {
                X = screen.Width - SpriteSize;
                _climbingLeftEdge = false;
                _climbingWindow = null;
                FacingRight = false;
                State = PictogramState.RockClimbing;
                VelocityY = 0;
                VelocityX = 0;
                AnimationFrame = 0;
                _actionTimer = 0;
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// During climbing, always lean into the wall/window edge:
        /// Left edge → facing right (even when climbing a window on the right).
        /// Right edge → facing left.
        /// HugOffset drives where the sprite attaches (-1 left edge, +1 right edge).
        /// </summary>
        private void ApplyRockClimbFacing()
        {
            // Lean into the horizontal edge
            bool lean = _climbingWindow != null ? !_climbingLeftEdge : _climbingLeftEdge;
            FacingRight = lean;
            _climbHugOffsetX = lean ? -1f : 1f;
        }

        private void StartRockClimbing(bool isLeftEdge, Rectangle? window)
        {
            // Check state (if window is null)
            if (window == null)
            {
                var screen = Screen.PrimaryScreen.Bounds;
                if (isLeftEdge && X > 20) return;
                if (!isLeftEdge && X + SpriteSize < screen.Width - 20) return;
            }
            
            State = PictogramState.RockClimbing;
            // If climbing a window: left edge (isLeftEdge=false) expects right edge of window, 
            // right edge (isLeftEdge=true) expects left edge of window
            if (window != null)
            {
                // The flag is inverted for windows. isLeftEdge = true places the sprite at the
                // window's right side, as the comment above describes.
                _climbingLeftEdge = !isLeftEdge;
                X = isLeftEdge ? window.Value.Right : window.Value.Left - SpriteSize;
            }
            else
            {
                _climbingLeftEdge = isLeftEdge;
            }
            _climbingWindow = window;
            ApplyRockClimbFacing();
            AnimationFrame = 0;
            _actionTimer = 0;
        }

        private void UpdateRockClimbing()
        {
            // Check state: does the window still exist
            var screen = Screen.PrimaryScreen.Bounds;
            // Face/lean toward the edge every 15 frames (with window edge priority)
            if (_actionTimer % 15 == 0)
            {
                bool windowStillExists = false;
                
                // If climbing screen edge
                if (_climbingLeftEdge && _climbingWindow == null && X <= 5)
                {
                    windowStillExists = true;
                }
                else if (!_climbingLeftEdge && _climbingWindow == null && X + SpriteSize >= screen.Width - 5)
                {
                    windowStillExists = true;
                }
                else if (_climbingWindow != null)
                {
                    // If climbing window: is the window still attached
                    var currentRects = _windowEnumerator.GetAllWindowRects();
                    foreach (var rect in currentRects)
                    {
                        // Check if the window is the same (within 20px left/right)
                        if (System.Math.Abs(rect.Left - _climbingWindow.Value.Left) < 20 && 
                            System.Math.Abs(rect.Right - _climbingWindow.Value.Right) < 20)
                        {
                            // Check if the Y value is within the window range (with sufficient Y range)
                            if (Y >= rect.Top - SpriteSize && Y <= rect.Bottom)
                            {
                                // Also check if still attached to the left/right edge (within 15px)
                                bool attachedToEdge = false;
                                if (_climbingLeftEdge)
                                {
                                    attachedToEdge = System.Math.Abs((X + SpriteSize) - rect.Left) < 15;
                                }
                                else
                                {
                                    attachedToEdge = System.Math.Abs(X - rect.Right) < 15;
                                }
                                
                                if (attachedToEdge)
                                {
                                    windowStillExists = true;
                                    _climbingWindow = rect;
                                    break;
                                }
                            }
                        }
                    }
                }
                
                if (!windowStillExists)
                {
                    // Window lost: fall off
                    StartFalling();
                    VelocityY = 0;
                    return;
                }
                
                // Maintain facing of edge during climb
                ApplyRockClimbFacing();
            }
            
            // Move upward
            Y -= 2;
            
            if (_animationTick % 5 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.RockClimbingSprites.Length;
            }
            
            _actionTimer++;
            
            // If it reaches the top
            if (Y <= 0)
            {
                Y = 0;
                // Decide action at the end of the climb: sudden jump, standing, falling......
                DecideClimbingEndAction(reachedTop: true);
                return;
            }
            
            // If window limit is exceeded
            if (_climbingWindow != null)
            {
                if (Y <= _climbingWindow.Value.Top - SpriteSize)
                {
                    Y = _climbingWindow.Value.Top - SpriteSize;
                    // This lands the sprite on the window's top, inset to the edge corner it
                    // climbed from.
                    X = _climbingLeftEdge ? _climbingWindow.Value.Left : _climbingWindow.Value.Right - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    return;
                }
            }

            // Opportunity for jump while climbing: for random windows above
            if (_actionTimer > 30 && _actionTimer % 30 == 0)
            {
                var jumpableWindow = _windowEnumerator.FindJumpableWindow((int)X, (int)Y, !_climbingLeftEdge, SpriteSize);
                if (jumpableWindow != null && _random.Next(100) < 40)  // 40% chance
                {
                    StartEdgeJumpToWindow(jumpableWindow.Value);
                    return;
                }
            }

            if (_actionTimer > _random.Next(120, 250))
            {
                _actionTimer = 0;
                DecideClimbingEndAction(reachedTop: false);
            }
        }
        
        private void DecideClimbingEndAction(bool reachedTop)
        {
            // A single roll is tested against rising thresholds, so each branch takes only the
            // share left by the ones before it. When a branch's condition fails, its share falls
            // through to the next branch.
            int rand = _random.Next(100);
            
            var jumpableWindow = _windowEnumerator.FindJumpableWindow((int)X, (int)Y, !_climbingLeftEdge, SpriteSize);
            var windowPoint = FindWireAnchorPoint(_climbingLeftEdge, true);

            // First priority: Window jump when standing at the top of the window
            if (rand < 35 && jumpableWindow != null)
            {
                StartEdgeJumpToWindow(jumpableWindow.Value);
                return;
            }
            
            // Second priority: Look for a window's left/right edges to swing on
            if (rand < 60 && windowPoint.Item3)
            {
                StartClimbingWireSwing(windowPoint.Item1, windowPoint.Item2);
                return;
            }
            
            // Slip and fall when climbing the wall (rarely)
            if (rand < 75 && !reachedTop)
            {
                StartSlipFall();
                return;
            }
            
            // Jump and fall from the top of the wall (rarely)
            if (rand < 90)
            {
                StartFalling();
                VelocityY = 0;
                return;
            }
            
            // Check if windows/monkey bars are available
            var env = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize);
            if (env.HasWindowAbove)
            {
                State = PictogramState.MonkeyBars;
                Y = env.WindowAboveY;
                AnimationFrame = 0;
                _actionTimer = 0;
                return;
            }
            
            // Last resort: just start falling
            StartFalling();
            VelocityY = 0;
        }
        
        private void StartClimbingWireSwing(float anchorX, float anchorY)
        {
            _wireSwingAnchorX = anchorX;
            _wireSwingAnchorY = anchorY;
            // The wire length is the straight distance from the anchor to the sprite. The angle is
            // atan2(dx, dy), so 0 means the sprite hangs straight below the anchor.
            _wireSwingLength = (float)System.Math.Sqrt(
                System.Math.Pow(X - anchorX, 2) + 
                System.Math.Pow(Y - anchorY, 2)
            );
            _wireSwingAngle = (float)System.Math.Atan2(
                X - anchorX,
                Y - anchorY
            );
            // The initial swing direction follows the climbed side.
            _wireSwingAngularVel = _climbingLeftEdge ? 0.08f : -0.08f;
            _wireSwingPhase = 1;
            _pendulumSwingCount = 0;
            State = PictogramState.WirePendulum;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        private void StartSlipFall()
        {
            State = PictogramState.Falling;
            VelocityY = 2;
            VelocityX = _climbingLeftEdge ? 3 : -3;
            AnimationFrame = 0;
            _actionTimer = 0;
            _fallRecoveryAttempts = 0;
        }
        
        private void StartEdgeJumpToWindow(Rectangle targetWindow)
        {
            State = PictogramState.EdgeJump;
            _edgeJumpStartX = X;
            _edgeJumpStartY = Y;
            // The target is 10px inside the window's near corner, with the feet on the window's
            // top.
            _edgeJumpTargetX = !_climbingLeftEdge ? targetWindow.Left + 10 : targetWindow.Right - SpriteSize - 10;
            _edgeJumpTargetY = targetWindow.Top - SpriteSize;
            _edgeJumpProgress = 0;
            FacingRight = !_climbingLeftEdge;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        private void CheckRockClimbingWall()
        {
            // Ensure window still exists or is at screen edge
            if (!_windowEnumerator.CheckWallStillExists((int)X, (int)Y, _climbingLeftEdge, _climbingWindow))
            {
                // Lost climbing point and fall off
                StartFalling();
                VelocityY = 0;
                AnimationFrame = 0;
                return;
            }
            
            // Check if reached bottom of window - fall off if bottom
            if (_climbingWindow != null)
            {
                var currentRect = _climbingWindow.Value;
                if (Y < currentRect.Top - SpriteSize - 10 || Y > currentRect.Bottom + 10)
                {
                    // Fall off if out of window vertical range
                    StartFalling();
                    VelocityY = 0;
                    AnimationFrame = 0;
                    return;
                }
            }
            else
            {
                // If on screen edge - check if still on edge
                var screen = Screen.PrimaryScreen.Bounds;
                if (_climbingLeftEdge && X > 20)
                {
                    StartFalling();
                    VelocityY = 0;
                    AnimationFrame = 0;
                    return;
                }
                if (!_climbingLeftEdge && X + SpriteSize < screen.Width - 20)
                {
                    StartFalling();
                    VelocityY = 0;
                    AnimationFrame = 0;
                    return;
                }
            }
        }

        private void StartWallJump(int leftX, int rightX, int targetY)
        {
            State = PictogramState.WallJump;
            _wallJumpLeftX = leftX;
            _wallJumpRightX = rightX;
            _wallJumpTargetY = targetY;
            // The first jump heads for the wall farther from the sprite's start.
            _wallJumpGoingRight = X < (leftX + rightX) / 2;
            _wallJumpCount = 0;
            AnimationFrame = 0;
            _actionTimer = 0;
            
            VelocityY = -3f;  // Set initial upward momentum
            
            // Initialize animation path
            _wallJumpStartX = X;
            _wallJumpStartY = Y;
            _wallJumpProgress = 0;
        }

        private void UpdateWallJump()
        {
            _actionTimer++;
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WallJumpSprites.Length;
            }
            
            // Animation progress (0.0 ~ 1.0) - 5% per frame slowly
            float speed = 0.05f;
            _wallJumpProgress += speed;
            
            // X coordinate: swing left and right between the left and right walls
            float targetX = _wallJumpGoingRight 
                ? _wallJumpRightX - SpriteSize + 2 
                : _wallJumpLeftX - 2;
            
            // Natural arcing jump (parabolic motion)
            float t = _wallJumpProgress;
            if (t > 1.0f) t = 1.0f;
            
            // X coordinate: linear interpolation (horizontal movement)
            X = _wallJumpStartX + (targetX - _wallJumpStartX) * t;
            
            // Y coordinate: parabolic arc (jump up, then fall down)
            float groundY = _wallJumpStartY;  // Base level
            // The arc height is half the horizontal distance. Each hop also gains up to 90px, so
            // over repeated hops the sprite climbs. For example, with a 200px hop it peaks 100px
            // above the start at t = 0.5 and ends 90px higher at t = 1.
            float jumpHeight = System.Math.Abs(targetX - _wallJumpStartX) * 0.5f;  // Arc height
            float arc = -4f * (t - 0.5f) * (t - 0.5f) + 1f;  // Parabolic: peak at t=0.5
            float windowUpwardBias = 90f;
            Y = groundY - (arc * jumpHeight) - (t * windowUpwardBias);
            
            // Prevent going off screen (prevent continuous falling)
            if (Y < -32f)
            {
                Y = -32f;
            }
            
            FacingRight = _wallJumpGoingRight;
            
            // Complete animation cycle and change direction
            if (_wallJumpProgress >= 1.0f)
            {
                _wallJumpProgress = 0;
                _wallJumpStartX = X;
                _wallJumpStartY = Y;
                _wallJumpGoingRight = !_wallJumpGoingRight;
                _wallJumpCount++;
                AnimationFrame = 0;
            }
            
            // Exit condition: reached target height OR 6 exchanges done OR touching the top
            if (Y <= _wallJumpTargetY || _wallJumpCount >= 6 || Y < 50f)
            {
                // Find nearby window first (even when high)
                var nearbyWindow = FindNearbyWindowForLanding();
                
                if (nearbyWindow != null)
                {
                    // Land on nearby window with fall animation
                    StartFinalWallJumpLanding(nearbyWindow.Value);
                }
                else
                {
                    // Try to land on nearby ground below
                    var groundBelow = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y - 10, SpriteSize);
                    // Ground below the sprite is accepted only when it lies less than 150px under
                    // the sprite's top.
                    if (groundBelow.HasValue && groundBelow.Value - Y < 150)  // Extended landing zone
                    {
                        Y = groundBelow.Value - SpriteSize;
                        State = PictogramState.Standing;
                        _landingGracePeriod = 30;
                    }
                    else
                    {
                        // Start falling if no ground or window found
                        StartFalling();
                        VelocityY = 0;
                    }
                }
                _actionTimer = 0;
            }
            
            // Prevent infinite loop
            if (_actionTimer > 120)
            {
                StartFalling();
                VelocityY = 0;
                _actionTimer = 0;
            }
        }
        
        private Rectangle? FindNearbyWindowForLanding()
        {
            var windowRects = _windowEnumerator.GetAllWindowRects();
            Rectangle? bestWindow = null;
            double bestScore = double.MaxValue;
            int charCenterX = (int)X + SpriteSize / 2;
            
            foreach (var rect in windowRects)
            {
                // Window must be below or above character (within Y range)
                int deltaY = rect.Top - (int)Y - SpriteSize;
                // Windows are considered only when their top is between 50px above and 200px below
                // the sprite's feet.
                if (deltaY < -50 || deltaY > 200) continue;
                
                // Check horizontal proximity: window must be within 150px horizontally
                int deltaX;
                if (charCenterX < rect.Left)
                    deltaX = rect.Left - charCenterX;
                else if (charCenterX > rect.Right)
                    deltaX = charCenterX - rect.Right;
                else
                    deltaX = 0;  // Character is directly above/on window
                
                if (deltaX > 150) continue;
                
                // Calculate score: prefer closer windows (penalize both X and Y distance)
                double score = deltaX + System.Math.Abs(deltaY);
                if (score < bestScore)
                {
                    bestScore = score;
                    bestWindow = rect;
                }
            }
            
            return bestWindow;
        }

        #endregion
    }
}
