/*
 * Per-tick update handlers for many of the character's trick, rest, climbing and crush states,
 * plus the Start methods that prepare some of them. Each handler reads and writes the shared X/Y,
 * velocities, State, AnimationFrame and timer fields. It steps frames on multiples of
 * _animationTick and switches State when a timer passes a threshold, usually redrawn from _random
 * on every tick. _windowEnumerator supplies walkable ranges, wall, ground and crush checks. Start
 * methods fill fields that later updates consume: the jump start/target fields read by
 * UpdateEdgeJump, and the recovery counters that drive UpdateCrushed → UpdateCrushedRecovery
 * phases 0–2 → UpdateCrushedFalling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam;

/// <summary>
/// Represents a pictogram character that can walk on desktop window tops
/// </summary>
public partial class PictogramCharacter
{
    /// <summary>
    /// Aims an EdgeJump at the horizontal centre of the window's top, kept at least 10 px in from
    /// both sides, then caps the jump at 150 px. If the window is narrower than SpriteSize + 20,
    /// maxX falls below minX and the clamp yields minX. FacingRight comes from the capped target,
    /// so an equal X leaves the character facing left.
    /// </summary>
    private void StartFinalWallJumpLanding(Rectangle targetWindow)
    {
        State = PictogramState.EdgeJump;
        _edgeJumpStartX = X;
        _edgeJumpStartY = Y;

        int landingCenterX = (targetWindow.Left + targetWindow.Right) / 2;
        int minX = targetWindow.Left + 10;
        int maxX = targetWindow.Right - SpriteSize - 10;
        _edgeJumpTargetX = Math.Max(minX, Math.Min(landingCenterX, maxX));
        _edgeJumpTargetY = targetWindow.Top - SpriteSize;

        // Limit jump distance to avoid super-long jumps
        float distance = (float)Math.Sqrt(
            Math.Pow(_edgeJumpTargetX - X, 2) + 
            Math.Pow(_edgeJumpTargetY - Y, 2));
        // Shortens the vector while keeping its direction. From (0,0) to a target at (300,400),
        // distance is 500 and ratio 0.3, so the target becomes (90,120).
        if (distance > 150f)
        {
            float ratio = 150f / distance;
            _edgeJumpTargetX = X + (_edgeJumpTargetX - X) * ratio;
            _edgeJumpTargetY = Y + (_edgeJumpTargetY - Y) * ratio;
        }

        _edgeJumpProgress = 0f;
        FacingRight = _edgeJumpTargetX > X;
        AnimationFrame = 0;
        _actionTimer = 0;
    }

    /// <summary>
    /// Moves 5 px per tick against the facing direction. The tick is cancelled to Standing before
    /// moving if the next X would leave the walkable range at the current spot (landMinX to
    /// landMaxX - SpriteSize). Otherwise it may catch a wall, or it ends after 21 ticks.
    /// </summary>
    private void UpdateBackflip()
    {
        // Backflip moves away from where facing
        VelocityX = FacingRight ? -5f : 5f;

        // Check if the landing position would be on a window/ledge
        // This prevents backflipping off cliffs or onto windows at strange times
        var (landMinX, landMaxX) = _windowEnumerator.GetWalkableRange(
            (int)X, (int)Y, SpriteSize);
        float futureX = X + VelocityX;
        if (futureX < landMinX || futureX > landMaxX - SpriteSize)
        {
            // Backflip would land on dangerous terrain - cancel and go back to standing
            State = PictogramState.Standing;
            _actionTimer = 0;
            AnimationFrame = 0;
            return;
        }

        X += VelocityX;

        // Frames advance every second tick and wrap around the backflip sprite set.
        if (_animationTick % 2 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.BackflipSprites.Length;
        }

        _actionTimer++;
        
        // Check for wall detection during backflip
        if (_windowEnumerator.CanRockClimb((int)X, (int)Y, 
            out bool wallOnLeft, out var windowRect) && _random.Next(100) < 40 && windowRect.HasValue)
        {
            FacingRight = wallOnLeft;
            if (wallOnLeft)
                X = windowRect!.Value.Left - SpriteSize;
            else
                X = windowRect!.Value.Right;
            
            _climbingLeftEdge = wallOnLeft;
            _climbingWindow = windowRect;
            State = PictogramState.RockClimbing;
            VelocityY = 0;
            AnimationFrame = 0;
            _actionTimer = 0;
            return;
        }

        // Runs once _actionTimer reaches 21, unless the range check or a wall catch ended the
        // backflip first.
        if (_actionTimer > 20)
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Runs at 8 px per tick in the facing direction. Ground snapping and running collision happen
    /// before the fall check, so the fall test sees the corrected position.
    /// </summary>
    private void UpdateNinjaRun()
    {
        VelocityX = FacingRight ? 8f : -8f;
        X += VelocityX;

        SnapToGround();
        CheckRunningCollision();

        if (_animationTick % 2 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.NinjaRunSprites.Length;
        }

        _actionTimer++;

        if (ShouldFallFromGround())
        {
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        // Keeps the sprite 5 px inside the primary screen's width and turns it back inward when it
        // touches either margin.
        var screen = Screen.PrimaryScreen!.Bounds;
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

        // The threshold is redrawn from 60–119 on every tick, so the run can end from _actionTimer
        // 61 and must end once it reaches 120. The roll gives 40% Running, 20% Backflip and 40%
        // Standing.
        if (_actionTimer > _random.Next(60, 120))
        {
            _actionTimer = 0;
            int roll = _random.Next(100);
            if (roll < 40)
            {
                State = PictogramState.Running;
            }
            else if (roll < 60)
            {
                State = PictogramState.Backflip;
            }
            else
            {
                State = PictogramState.Standing;
            }
        }
    }

    /// <summary>
    /// Moves 2 px per tick against the facing direction and steps frames every 4 ticks.
    /// </summary>
    private void UpdateMoonwalk()
    {
        VelocityX = FacingRight ? -2.0f : 2.0f;
        X += VelocityX;

        SnapToGround();

        if (_animationTick % 4 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.MoonwalkSprites.Length;
        }

        _actionTimer++;

        if (ShouldFallFromGround())
        {
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        var screen = Screen.PrimaryScreen!.Bounds;
        // Velocity runs opposite to facing, so the edge flags are inverted compared with the other
        // walkers. At the left margin FacingRight is set false, which turns the movement
        // rightward, away from the edge.
        if (X <= 5)
        {
            X = 5;
            FacingRight = false;
        }
        else if (X + SpriteSize >= screen.Width - 5)
        {
            X = screen.Width - SpriteSize - 5;
            FacingRight = true;
        }

        // The threshold is drawn from 80–179 each tick, and the end is a 50/50 choice between
        // Walking and Standing.
        if (_actionTimer > _random.Next(80, 180))
        {
            _actionTimer = 0;
            State = _random.Next(100) < 50 ? PictogramState.Walking : PictogramState.Standing;
        }
    }

    /// <summary>
    /// Creeps 1 px per tick and steps frames only every 8 ticks. It ends on a threshold drawn from
    /// 150–399, with 30% Walking, 20% Sitting and 50% Standing.
    /// </summary>
    private void UpdateSlowWalk()
    {
        VelocityX = FacingRight ? 1.0f : -1.0f;
        X += VelocityX;

        SnapToGround();

        if (_animationTick % 8 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.SlowWalkSprites.Length;
        }

        _actionTimer++;

        if (ShouldFallFromGround())
        {
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        var screen = Screen.PrimaryScreen!.Bounds;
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

        if (_actionTimer > _random.Next(150, 400))
        {
            _actionTimer = 0;
            int roll = _random.Next(100);
            if (roll < 30)
            {
                State = PictogramState.Walking;
            }
            else if (roll < 50)
            {
                State = PictogramState.Sitting;
            }
            else
            {
                State = PictogramState.Standing;
            }
        }
    }

    /// <summary>
    /// Stands still on its own _hesitantTimer rather than _actionTimer. After 61 ticks it looks for
    /// a window ahead: with one, there is a 70% chance to jump to it; otherwise it turns around and
    /// walks.
    /// </summary>
    private void UpdateHesitantJump()
    {
        VelocityX = 0;
        _hesitantTimer++;

        if (_animationTick % 8 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.HesitantJumpSprites.Length;
        }

        if (_hesitantTimer > 60)
        {
            _hesitantTimer = 0;
            
            var nearbyWindow = FindNearbyWindow();
            if (nearbyWindow.HasValue && _random.Next(100) < 70)
            {
                StartEdgeJump(nearbyWindow.Value);
            }
            else
            {
                FacingRight = !FacingRight;
                State = PictogramState.Walking;
            }
        }
    }

    /// <summary>
    /// Returns the first window in enumeration order that lies ahead in the facing direction. The
    /// gap from the sprite's centre to the window's near edge must be strictly between 30 and 150
    /// px. The window top must be between 30 px above and 80 px below the feet. Example: facing
    /// right with centre 200 and feet at 400, a window with Left 280 and Top 450 gives a gap of 80
    /// and a height difference of 50, so it matches. Returns null if none match.
    /// </summary>
    private Rectangle? FindNearbyWindow()
    {
        var windows = _windowEnumerator.GetAllWindowRects();
        int characterCenterX = (int)X + SpriteSize / 2;
        int characterBottom = (int)Y + SpriteSize;

        foreach (var window in windows)
        {
            int distanceToEdge = FacingRight
                ? (window.Left - characterCenterX)
                : (characterCenterX - window.Right);

            int heightDiff = window.Top - characterBottom;

            if (distanceToEdge > 30 && distanceToEdge < 150 && 
                heightDiff > -30 && heightDiff < 80)
            {
                return window;
            }
        }

        return null;
    }

    /// <summary>
    /// Unlike StartFinalWallJumpLanding, this applies no distance cap and does not change
    /// FacingRight. The X target is 10 px inside the window edge on the side the character faces
    /// from: Left + 10 when facing right, Right - SpriteSize - 10 when facing left.
    /// </summary>
    private void StartEdgeJump(Rectangle targetWindow)
    {
        State = PictogramState.EdgeJump;
        _edgeJumpStartX = X;
        _edgeJumpStartY = Y;

        // Target the opposite side of the window - land at the edge
        _edgeJumpTargetX = FacingRight
            ? targetWindow.Left + 10
            : targetWindow.Right - SpriteSize - 10;

        _edgeJumpTargetY = targetWindow.Top - SpriteSize;
        _edgeJumpProgress = 0f;
        AnimationFrame = 0;
        _actionTimer = 0;
    }

    /// <summary>
    /// Progress rises by 0.04 per tick, so a jump takes about 25 ticks, and t is clamped to 1 for
    /// the position math. X moves linearly from start to target. Y follows the straight line minus
    /// an arc that is 0 at both ends and 1 at t = 0.5. Since screen Y grows downward, subtracting
    /// the arc lifts the character.
    /// </summary>
    private void UpdateEdgeJump()
    {
        _actionTimer++;
        _edgeJumpProgress += 0.04f;

        if (_animationTick % 4 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.EdgeJumpSprites.Length;
        }

        float t = Math.Min(_edgeJumpProgress, 1f);

        // Linear interpolation for X position
        X = _edgeJumpStartX + (_edgeJumpTargetX - _edgeJumpStartX) * t;

        // Parabolic arc for Y position - landing on surface
        float distance = Math.Abs(_edgeJumpTargetX - _edgeJumpStartX);
        // The arc height is 15% of the horizontal distance, capped at 15 px. For a 60 px jump it
        // is 9 px, so at mid-jump Y sits 9 px above the straight line between start and target.
        float arcHeight = Math.Min(15f, distance * 0.15f);
        
        // Arc for clean landing on surface
        float arc = -4f * (t - 0.5f) * (t - 0.5f) + 1f;
        Y = _edgeJumpStartY + (_edgeJumpTargetY - _edgeJumpStartY) * t - arc * arcHeight;

        // Y is snapped exactly onto the target so the arc's rounding cannot leave the character
        // floating or sunk. The jump then hands over to Rolling with the 30-tick grace period.
        if (_edgeJumpProgress >= 1f)
        {
            Y = _edgeJumpTargetY;
            State = PictogramState.Rolling;
            AnimationFrame = 0;
            _actionTimer = 0;
            _landingGracePeriod = 30; // Grace period before can grab walls
        }
    }

    /// <summary>
    /// Lies still until a threshold drawn from 150–349 is passed, then sits.
    /// </summary>
    private void UpdateLyingDown()
    {
        VelocityX = 0;
        _actionTimer++;

        if (_actionTimer > _random.Next(150, 350))
        {
            _actionTimer = 0;
            State = PictogramState.Sitting;
        }
    }

    /// <summary>
    /// After a threshold drawn from 120–299, picks 40% LyingDown, 30% Sitting or 30% Standing.
    /// </summary>
    private void UpdateLyingOnElbow()
    {
        VelocityX = 0;
        _actionTimer++;

        if (_actionTimer > _random.Next(120, 300))
        {
            _actionTimer = 0;
            int roll = _random.Next(100);
            if (roll < 40)
            {
                State = PictogramState.LyingDown;
            }
            else if (roll < 70)
            {
                State = PictogramState.Sitting;
            }
            else
            {
                State = PictogramState.Standing;
            }
        }
    }

    /// <summary>
    /// Speed falls linearly from 5 px by 0.15 per tick and is clamped at zero so it never reverses.
    /// The curve assumes _actionTimer starts near 0 when braking begins; a larger start value
    /// begins partway down. The state ends at tick 26, when speed is 5 - 0.15 × 26 = 1.1 px;
    /// VelocityX is zeroed then.
    /// </summary>
    private void UpdateBraking()
    {
        _actionTimer++;
        float brakeForce = 0.15f;

        // Gradually decelerate
        if (FacingRight)
        {
            VelocityX = Math.Max(0, 5f - (brakeForce * _actionTimer));
        }
        else
        {
            VelocityX = Math.Min(0, -5f + (brakeForce * _actionTimer));
        }

        X += VelocityX;

        // Play braking animation
        if (_animationTick % 4 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.BrakingSprites.Length;
        }

        // Keep within the walkable range
        var (minX, maxX) = _windowEnumerator.GetWalkableRange((int)X, (int)Y, SpriteSize);
        // The walkable range is looked up at the already moved position and X is clamped into minX
        // to maxX - SpriteSize. This keeps a brake from sliding off a window top.
        if (X <= minX || X >= maxX - SpriteSize)
        {
            X = Math.Max((float)minX, Math.Min(X, (float)(maxX - SpriteSize)));
        }

        // After ~25 frames, transition to standing
        if (_actionTimer > 25)
        {
            _actionTimer = 0;
            VelocityX = 0;
            State = PictogramState.Standing;
        }
    }

    /// <summary>
    /// Momentum is 2.5 × (1 - t/40). That gives 2.4375 px at tick 1 and 1.25 px at tick 20,
    /// reaching 0 at tick 40. The state becomes LyingDown at tick 41.
    /// </summary>
    private void UpdateTripping()
    {
        _actionTimer++;
        
        // Give initial forward momentum that decreases over time
        float currentMomentum = 2.5f * (1f - (_actionTimer / 40f));
        VelocityX = FacingRight ? currentMomentum : -currentMomentum;
        X += VelocityX;

        // Play falling animation
        if (_animationTick % 4 == 0)
        {
            // Frames stop on the last tripping sprite instead of wrapping, so the fall pose holds.
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.TrippingSprites.Length - 1);
        }

        // Keep within the walkable range
        var (minX, maxX) = _windowEnumerator.GetWalkableRange((int)X, (int)Y, SpriteSize);
        if (X <= minX || X >= maxX - SpriteSize)
        {
            X = Math.Max((float)minX, Math.Min(X, (float)(maxX - SpriteSize)));
        }

        // After ~40 frames (fall duration), hit the ground
        if (_actionTimer > 40)
        {
            _actionTimer = 0;
            State = PictogramState.LyingDown;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// For the first 29 ticks the crushed frames advance every 8 ticks and hold on the last one. At
    /// tick 30 recovery starts, which resets _crushedTimer.
    /// </summary>
    private void UpdateCrushed()
    {
        _crushedTimer++;

        // After a brief moment of being crushed, recover
        if (_crushedTimer < 30)
        {
            if (_animationTick % 8 == 0)
            {
                AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.CrushedSprites.Length - 1);
            }
        }
        else
        {
            StartCrushedRecovery();
        }
    }

    /// <summary>
    /// Counts recovery entries; the count is cleared on release or when recovery gives up. It
    /// clears the per-phase counters so UpdateCrushedRecovery starts at phase 0. The -3 VelocityY
    /// is upward, and phase 0's gravity pulls it back.
    /// </summary>
    private void StartCrushedRecovery()
    {
        _crushedRecoveryCount++;
        State = PictogramState.CrushedRecovery;
        _crushedTimer = 0;
        _recoveryAttempts = 0;
        _recoveryPhase = 0;
        
        // Small upward burst to create momentum
        VelocityY = -3f;
        AnimationFrame = 0;
    }

    /// <summary>
    /// Checks release before any phase movement, so an uncrushed character leaves recovery on the
    /// same tick. The phase handlers read _crushedTimer after this increment, so the first value
    /// they see is 1.
    /// </summary>
    private void UpdateCrushedRecovery()
    {
        _crushedTimer++;

        // First, check if we've been released - this takes absolute priority
        bool isCrushed = _windowEnumerator.IsBeingCrushed((int)X, (int)Y, SpriteSize, SpriteSize);
        
        if (!isCrushed)
        {
            // Released! Reset counter and fall to ground
            _crushedRecoveryCount = 0;
            
            int? groundY = _windowEnumerator.FindGroundBelowForLanding((int)X + SpriteSize/2, (int)Y, SpriteSize);
            // Lands only if the feet are within 5 px of the ground found below. The window top
            // from GetGroundWindowInfo is preferred over the raw groundY. Otherwise the character
            // starts falling instead.
            if (groundY.HasValue && Y + SpriteSize >= groundY.Value - 5)
            {
                var groundInfo = _windowEnumerator.GetGroundWindowInfo(
                    (int)X + SpriteSize/2, (int)Y, SpriteSize);
                if (groundInfo.HasValue)
                {
                    Y = groundInfo.Value.rect.Top - SpriteSize;
                }
                else
                {
                    Y = groundY.Value - SpriteSize;
                }
                VelocityY = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
            else
            {
                StartFalling();
            }
            return;
        }

        // Still being crushed - apply recovery movements
        switch (_recoveryPhase)
        {
            case 0:
                // Phase 1: Air jumps
                UpdateRecoveryAirJump();
                break;
            case 1:
                // Phase 2: Side swimming
                UpdateRecoverySwim();
                break;
            case 2:
                // Phase 3: Wire corner movements
                UpdateRecoveryWire();
                break;
            // Phase 3 is reached only after the wire phase. It leaves recovery for CrushedFalling
            // with a 2 px downward start and the final crushed frame.
            default:
                // Final: Still crushed, go to pointless struggling
                State = PictogramState.CrushedFalling;
                VelocityY = 2f;
                _crushedTimer = 0;
                _crushedRecoveryCount = 0;
                AnimationFrame = SpriteCache.CrushedSprites.Length - 1;
                break;
        }
    }

    /// <summary>
    /// Gravity adds 0.35 per tick. On _crushedTimer values 20, 40 and 60 it kicks VelocityY to -4
    /// and shifts X by -20 to 20 px. After a kick, gravity cancels the upward speed in about 12
    /// ticks (4 / 0.35 ≈ 11.4).
    /// </summary>
    private void UpdateRecoveryAirJump()
    {
        // Apply gravity
        VelocityY += 0.35f;
        Y += VelocityY;

        // Check if we hit a new wall (re-captured during recovery)
        if (TryGrabWall())
        {
            return;
        }

        // Playing back-and-forth animation
        if (_animationTick % 4 == 0)
        {
            // Frames cycle through indices 0–3 regardless of the sprite set in use.
            AnimationFrame = (AnimationFrame + 1) % 4;
        }

        if (_crushedTimer % 20 == 0 && _recoveryAttempts < 3)
        {
            VelocityY = -4f;
            _recoveryAttempts++;
            X += _random.Next(-20, 21);
        }

        // After 3 attempts and ~80 frames, proceed to next phase
        if (_recoveryAttempts >= 3 && _crushedTimer > 80)
        {
            _recoveryPhase = 1;
            _crushedTimer = 0;
            _recoveryAttempts = 0;
        }
    }

    /// <summary>
    /// Applies no gravity and leaves VelocityY unchanged, so phase 2 inherits the vertical speed
    /// left from phase 0. Each tick the character rises 0.6 px and moves 2 px in the facing
    /// direction.
    /// </summary>
    private void UpdateRecoverySwim()
    {
        // Swimming sideways while being crushed
        float swimSpeed = 2.0f;
        
        // Check if we hit a new wall
        if (TryGrabWall())
        {
            return;
        }

        // Swimming animation
        if (_animationTick % 6 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % 4;
        }

        // Move up while swimming
        Y -= swimSpeed * 0.3f;
        X += FacingRight ? swimSpeed : -swimSpeed;

        // Occasional direction change
        if (_crushedTimer % 30 == 0)
        {
            FacingRight = !FacingRight;
            _recoveryAttempts++;
        }

        // After demonstrating swimming, try the wire corners
        if (_crushedTimer > 120)
        {
            _recoveryPhase = 2;
            _crushedTimer = 0;
            _recoveryAttempts = 0;
        }
    }

    /// <summary>
    /// Gravity is 0.25 per tick. On ticks 15, 30 and 45 it gives a -2 hop and a random X shift of
    /// -15 to 15 px.
    /// </summary>
    private void UpdateRecoveryWire()
    {
        // Try climbing through wire corners with small hops
        VelocityY += 0.25f; // Keep being pulled down
        Y += VelocityY;

        // Check if we hit a new wall
        if (TryGrabWall())
        {
            return;
        }

        // Animation - more dynamic for wire climbing
        if (_animationTick % 8 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % 4;
        }

        // Random small horizontal shifts (clinging to wire corners)
        if (_crushedTimer % 15 == 0 && _recoveryAttempts < 3)
        {
            VelocityY = -2f;
            X += _random.Next(-15, 16);
            _recoveryAttempts++;
        }

        // Eventually give up and go to final crushed state
        if (_crushedTimer > 60)
        {
            _recoveryPhase = 3;
        }
    }

    /// <summary>
    /// Accelerates by 0.5 per tick up to 8 px per tick. It tries a wall grab before the screen
    /// checks. Below the screen height it respawns; with Y negative it only keeps moving.
    /// </summary>
    private void UpdateCrushedFalling()
    {
        // Character is falling down while crushed
        var screen = Screen.PrimaryScreen!.Bounds;

        VelocityY = Math.Min(VelocityY + 0.5f, 8f);
        Y += VelocityY;
        
        // Check if we hit a wall while falling (re-grab!)
        if (TryGrabWall())
        {
            return;
        }
        
        // Check if fell off screen
        if (Y > screen.Height)
        {
            RespawnOnGround();
            return;
        }
        
        // Character is stuck at top of screen - let them stay there
        if (Y < 0)
        {
            return;
        }
        
        // Normal landing check
        if (!_windowEnumerator.IsBeingCrushed((int)X, (int)Y, SpriteSize, SpriteSize))
        {
            int? groundY = _windowEnumerator.FindGroundBelowForLanding((int)X + SpriteSize/2, (int)Y, SpriteSize);
            if (groundY.HasValue && Y + SpriteSize >= groundY.Value)
            {
                // Get window info to set proper Y position (on top of the window)
                var groundInfo = _windowEnumerator.GetGroundWindowInfo(
                    (int)X + SpriteSize/2, (int)Y, SpriteSize);
                if (groundInfo.HasValue)
                {
                    Y = groundInfo.Value.rect.Top - SpriteSize;
                }
                else
                {
                    Y = groundY.Value - SpriteSize;
                }
                VelocityY = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                _landingGracePeriod = 30; // Grace period to prevent immediate re-trigger
            }
        }
    }

    /// <summary>
    /// Skates at 6 px per tick with frames every 5 ticks. It ends on a threshold drawn from 80–199,
    /// with 30% Walking, 20% Running and 50% Standing.
    /// </summary>
    private void UpdateSkating()
    {
        VelocityX = FacingRight ? 6f : -6f;
        X += VelocityX;

        SnapToGround();

        if (_animationTick % 5 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.SkatingSprites.Length;
        }

        _actionTimer++;

        if (ShouldFallFromGround())
        {
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        var screen = Screen.PrimaryScreen!.Bounds;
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

        if (_actionTimer > _random.Next(80, 200))
        {
            _actionTimer = 0;
            int roll = _random.Next(100);
            if (roll < 30)
            {
                State = PictogramState.Walking;
            }
            else if (roll < 50)
            {
                State = PictogramState.Running;
            }
            else
            {
                State = PictogramState.Standing;
            }
        }
    }

    /// <summary>
    /// Probes for a climbable window at the sprite's left side when the wall is on the left, and at
    /// the right side otherwise, 16 px below Y. The edge flag that CanRockClimb returns is not
    /// used. With a window found, a wall on the character's left means it is climbing the window's
    /// right edge, hence the inversion. With no window, _climbingLeftEdge records which screen edge
    /// is being climbed.
    /// </summary>
    private void StartSideClimbing(bool wallOnLeft)
    {
        int wallCheckX = (int)X + (wallOnLeft ? 0 : SpriteSize);
        bool leftEdge;

        _windowEnumerator.CanRockClimb(wallCheckX, (int)Y + 16,
            out leftEdge, out _climbingWindow);

        if (_climbingWindow != null)
        {
            _climbingLeftEdge = !wallOnLeft;
        }
        else
        {
            _climbingLeftEdge = wallOnLeft;
        }

        FacingRight = wallOnLeft;
        _climbHugOffsetX = wallOnLeft ? -1f : 1f; // Track which side to hug
        State = PictogramState.SideClimbing;
    }

    /// <summary>
    /// Every 15th value of _actionTimer re-validates the wall. For screen edges, the sprite must
    /// still be within 5 px of that edge. For a window, one must exist whose Left and Right are
    /// both within 20 px of the stored rectangle and whose vertical span covers Y. That window
    /// replaces the stored one so drags are followed. If no wall is found, the character falls.
    /// </summary>
    private void UpdateSideClimbing()
    {
        var screen = Screen.PrimaryScreen!.Bounds;

        // Periodically re-detect wall position
        if (_actionTimer % 15 == 0)
        {
            bool wallFound = false;

            // Check for screen boundaries
            if (_climbingLeftEdge && _climbingWindow == null && X <= 5)
            {
                // Left screen edge
                wallFound = true;
                FacingRight = true;
                _climbHugOffsetX = -1f;
            }
            else if (!_climbingLeftEdge && _climbingWindow == null && X + SpriteSize >= screen.Width - 5)
            {
                // Right screen edge
                wallFound = true;
                FacingRight = false;
                _climbHugOffsetX = 1f;
            }
            else if (_climbingWindow != null)
            {
                // Verify the window still exists at the same X position
                // Check all windows to find one that matches our current climbing window
                var allWindows = _windowEnumerator.GetAllWindowRects();
                foreach (var window in allWindows)
                {
                    // Check if this window is at the same X position as our climbing window
                    // Allow slight variations due to window dragging, but must be same vertical edge
                    if (Math.Abs(window.Left - _climbingWindow.Value.Left) < 20)
                    {
                        // Window is there, but also check if it's the one we were climbing
                        // by verifying it has similar height range
                        if (Math.Abs(window.Right - _climbingWindow.Value.Right) < 20 &&
                            Y >= window.Top - SpriteSize && Y <= window.Bottom)
                        {
                            wallFound = true;
                            // Update to current window rect in case it moved/resized slightly
                            _climbingWindow = window;
                            // Update hug offset based on which side we're on
                            FacingRight = !_climbingLeftEdge;
                            _climbHugOffsetX = _climbingLeftEdge
                                ? 1f : -1f;
                            break;
                        }
                    }
                }
            }

            if (!wallFound)
            {
                // Wall disappeared - fall down
                StartFalling();
                VelocityY = 0;
                return;
            }
        }

        // Climbs 3 px per tick.
        Y -= 3f;

        if (_animationTick % 6 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.SideClimbingSprites.Length;
        }

        _actionTimer++;

        // Stop at top of screen
        if (Y <= 0)
        {
            Y = 0;
            StartFalling();
            VelocityY = 0;
            return;
        }

        // Stop climbing when reaching top of window
        if (_climbingWindow != null)
        {
            int topEdge = _climbingWindow.Value.Top - SpriteSize;
            if (Y <= topEdge)
            {
                Y = topEdge;
                X = _climbingLeftEdge
                    ? _climbingWindow.Value.Left
                    : _climbingWindow.Value.Right - SpriteSize;
                State = PictogramState.Standing;
                _actionTimer = 0;
                return;
            }
        }

        // Gives up and falls after a threshold drawn from 120–249 ticks.
        if (_actionTimer > _random.Next(120, 250))
        {
            _actionTimer = 0;
            StartFalling();
            VelocityY = 0;
        }
    }

    /// <summary>
    /// Wall grabs are tried only after 10 bumped ticks. The bounce speed decays toward zero by 0.2
    /// per tick from either sign, so 3 px reaches zero after 15 ticks.
    /// </summary>
    private void UpdateBumped()
    {
        _bumpedTimer++;

        // Check for wall detection during bumped state
        if (_bumpedTimer > 10)
        {
            if (TryGrabWall())
            {
                // Successfully grabbed a wall, stop bumping
                return;
            }
        }

        // Apply reduced bounce with damping
        float damping = 0.2f;

        if (_bumpBounceVelocity > 0)
        {
            _bumpBounceVelocity = Math.Max(0, _bumpBounceVelocity - damping);
        }
        else
        {
            _bumpBounceVelocity = Math.Min(0, _bumpBounceVelocity + damping);
        }

        X += _bumpBounceVelocity;

        if (_animationTick % 4 == 0)
        {
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.BumpedSprites.Length - 1);
        }

        // Clamps X to the full screen width with no 5 px margin. Hitting either side gives one
        // more wall-grab attempt.
        var screen = Screen.PrimaryScreen!.Bounds;
        float newX = X;
        if (newX <= 0)
        {
            newX = 0;
            X = newX;
            if (TryGrabWall())
            {
                return;
            }
        }
        else if (newX + SpriteSize >= screen.Width)
        {
            newX = screen.Width - SpriteSize;
            X = newX;
            if (TryGrabWall())
            {
                return;
            }
        }

        // After bouncing, recover to normal standing state with cooldown
        if (_bumpedTimer > 35)
        {
            _bumpedTimer = 0;
            _bumpCooldown = 60;
            FacingRight = !FacingRight;
            State = PictogramState.Standing;
            _actionTimer = 30;
        }
    }

    /// <summary>
    /// Shows frame 0 for ticks 1–9, frame 1 for 10–19 and frame 2 from tick 20. It stands at tick
    /// 41.
    /// </summary>
    private void UpdateSurprised()
    {
        _surprisedTimer++;

        // Cycle through frames: 0 -> 1 -> 2 -> hold
        if (_surprisedTimer < 10)
        {
            AnimationFrame = 0;
        }
        else if (_surprisedTimer < 20)
        {
            AnimationFrame = 1;
        }
        else
        {
            AnimationFrame = 2;
        }

        // Recover after a longer delay so the face is visible
        if (_surprisedTimer > 40)
        {
            _surprisedTimer = 0;
            State = PictogramState.Standing;
            _actionTimer = 0;
        }
    }

    /// <summary>
    /// Only animates, every 3 ticks, wrapping the grabbed sprites. Position, facing and State are
    /// left untouched here.
    /// </summary>
    private void UpdateGrabbed()
    {
        // When grabbed, play a weak crawl-like animation
        // Short arms movement - just enough to suggest life
        if (_animationTick % 3 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.GrabbedSprites.Length;
        }
        
        // No movement - completely still
        // No facing change
        // No wall detection while grabbed
    }

    /// <summary>
    /// Stands after a threshold drawn from 120–299.
    /// </summary>
    private void UpdateSitting()
    {
        VelocityX = 0;
        _actionTimer++;

        // Stay sitting for a while
        if (_actionTimer > _random.Next(120, 300))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
        }
    }


    /// <summary>
    /// Moves 1.5 px per tick. Unlike the other walkers it does not call SnapToGround and hands off
    /// through DecideNextAction, with the threshold drawn from 60–149.
    /// </summary>
    private void UpdateHandstandWalk()
    {
        VelocityX = FacingRight ? 1.5f : -1.5f;
        X += VelocityX;

        if (_animationTick % 5 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.HandstandWalkSprites.Length;
        }

        _actionTimer++;

        if (ShouldFallFromGround())
        {
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        var screen = Screen.PrimaryScreen!.Bounds;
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

        if (_actionTimer > _random.Next(60, 150))
        {
            DecideNextAction();
        }
    }

    /// <summary>
    /// Can end only on a tick where _actionTimer is over 100, the frame has wrapped to 0 and a
    /// 1-in-10 roll succeeds. Frame 0 is held for 3 ticks, so each loop gives three rolls.
    /// </summary>
    private void UpdateBreakdance()
    {
        // Stationary breakdance
        VelocityX = 0;

        if (_animationTick % 3 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.BreakdanceSprites.Length;
        }

        _actionTimer++;
        // Loop breakdance a few times before picking new action
        if (_actionTimer > 100 && AnimationFrame == 0 && _random.Next(10) == 0)
        {
            DecideNextAction();
        }
    }

    private void UpdateDance()
    {
        // Stationary dance - keep it dancing in place a bit
        VelocityX = 0;

        // Picks the sprite set from the current dance State. Any other state falls back to the
        // breakdance sprites so frames.Length stays valid.
        Bitmap[] frames = State switch 
        {
            PictogramState.SalsaDance => SpriteCache.SalsaDanceSprites,
            PictogramState.HipHopDance => SpriteCache.HipHopDanceSprites,
            PictogramState.BalletDance => SpriteCache.BalletDanceSprites,
            PictogramState.TapDance => SpriteCache.TapDanceSprites,
            PictogramState.HulaDance => SpriteCache.HulaDanceSprites,
            PictogramState.DiscoDance => SpriteCache.DiscoDanceSprites,
            PictogramState.RobotDance => SpriteCache.RobotDanceSprites,
            PictogramState.WaltzDance => SpriteCache.WaltzDanceSprites,
            PictogramState.BoxStepDance => SpriteCache.BoxStepDanceSprites,
            PictogramState.ShuffleDance => SpriteCache.ShuffleDanceSprites,
            _ => SpriteCache.BreakdanceSprites
        };

        if (_animationTick % 5 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % frames.Length;
        }

        if (ShouldFallFromGround())
        {
            StartFalling();
            return;
        }

        _actionTimer++;
        // The threshold of 80 plus 0–69 is redrawn each tick. As with breakdance, the dance ends
        // only on frame 0 with a 10% roll.
        if (_actionTimer > 80 + _random.Next(70) && AnimationFrame == 0 && _random.Next(10) == 0)
        {
            DecideNextAction();
        }
    }

    /// <summary>
    /// Plays the chosen sprite set once. AnimationFrame is incremented without wrapping, and
    /// reaching the set's length ends the move through DecideNextAction.
    /// </summary>
    private void UpdateParkour()
    {
        Bitmap[] frames = State switch
        {
            PictogramState.ParkourVault => SpriteCache.ParkourVaultSprites,
            PictogramState.ParkourPrecision => SpriteCache.ParkourPrecisionSprites,
            PictogramState.ParkourCatLeap => SpriteCache.ParkourCatLeapSprites,
            PictogramState.ParkourTicTac => SpriteCache.ParkourTicTacSprites,
            PictogramState.ParkourKongVault => SpriteCache.ParkourKongVaultSprites,
            PictogramState.ParkourDiveRoll => SpriteCache.ParkourDiveRollSprites,
            PictogramState.ParkourSideFlip => SpriteCache.ParkourSideFlipSprites,
            PictogramState.ParkourWallSpin => SpriteCache.ParkourWallSpinSprites,
            PictogramState.ParkourSlide => SpriteCache.ParkourSlideSprites,
            PictogramState.ParkourLazyVault => SpriteCache.ParkourLazyVaultSprites,
            _ => SpriteCache.RollingSprites
        };

        // Vaults move faster
        float speed = State switch
        {
            PictogramState.ParkourVault => 4f,
            PictogramState.ParkourKongVault => 5f,
            PictogramState.ParkourDiveRoll => 6f,
            PictogramState.ParkourSlide => 5f,
            PictogramState.ParkourLazyVault => 3f,
            PictogramState.ParkourSideFlip => 4f,
            _ => 0f
        };
            
        VelocityX = FacingRight ? speed : -speed;
        X += VelocityX;

        if (_animationTick % 4 == 0)
        {
            AnimationFrame++;
        }

        if (AnimationFrame >= frames.Length)
        {
            AnimationFrame = 0;
            DecideNextAction();
            return;
        }

        if (ShouldFallFromGround())
        {
            StartFalling();
            return;
        }
        
        var screen = Screen.PrimaryScreen!.Bounds;
        // At either 5 px margin the character reverses and picks a new action; X is not clamped
        // here.
        if (X <= 5 || X >= screen.Width - SpriteSize - 5)
        {
            FacingRight = !FacingRight;
            AnimationFrame = 0;
            DecideNextAction();
        }
    }

    /// <summary>
    /// Plays the sprite set once, with 5 ticks per frame, ending through DecideNextAction like
    /// parkour.
    /// </summary>
    private void UpdateDrunkenFist()
    {
        Bitmap[] frames = State switch
        {
            PictogramState.DrunkenFist1 => SpriteCache.DrunkenFist1Sprites,
            PictogramState.DrunkenFist2 => SpriteCache.DrunkenFist2Sprites,
            PictogramState.DrunkenFist3 => SpriteCache.DrunkenFist3Sprites,
            _ => SpriteCache.DrunkenFist1Sprites
        };

        // Slow, stumbling walk with slight drift
        float drift = (float)Math.Sin(_animationTick * 0.1) * 2f;
        VelocityX = (FacingRight ? 1.5f : -1.5f) + drift;
        X += VelocityX;

        if (_animationTick % 5 == 0)
        {
            AnimationFrame++;
        }

        if (AnimationFrame >= frames.Length)
        {
            AnimationFrame = 0;
            DecideNextAction();
            return;
        }

        if (ShouldFallFromGround())
        {
            StartFalling();
            return;
        }

        var screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5 || X >= screen.Width - SpriteSize - 5)
        {
            FacingRight = !FacingRight;
            AnimationFrame = 0;
            DecideNextAction();
        }
    }

    /// <summary>
    /// Stationary one-shot: 4 ticks per frame, then DecideNextAction once the set is finished.
    /// </summary>
    private void UpdateKumite()
    {
        Bitmap[] frames = State switch
        {
            PictogramState.Kumite1 => SpriteCache.Kumite1Sprites,
            PictogramState.Kumite2 => SpriteCache.Kumite2Sprites,
            PictogramState.Kumite3 => SpriteCache.Kumite3Sprites,
            PictogramState.Kumite4 => SpriteCache.Kumite4Sprites,
            PictogramState.Kumite5 => SpriteCache.Kumite5Sprites,
            _ => SpriteCache.Kumite1Sprites
        };

        VelocityX = 0;

        if (_animationTick % 4 == 0)
        {
            AnimationFrame++;
        }

        if (AnimationFrame >= frames.Length)
        {
            AnimationFrame = 0;
            DecideNextAction();
            return;
        }

        if (ShouldFallFromGround())
        {
            StartFalling();
            return;
        }
    }

    /// <summary>
    /// Here _actionTimer counts completed loops of the limbo sprites rather than ticks. The state
    /// becomes Standing at the end of the third loop.
    /// </summary>
    private void UpdateLimbo()
    {
        VelocityX = 0;

        if (_animationTick % 6 == 0)
        {
            AnimationFrame++;
        }

        if (AnimationFrame >= SpriteCache.LimboSprites.Length)
        {
            _actionTimer++;
            AnimationFrame = 0;
            
            if (_actionTimer > 2)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
            }
        }

        // The fall check runs even on the tick that just switched to Standing.
        if (ShouldFallFromGround())
        {
            StartFalling();
        }
    }

    /// <summary>
    /// Loops the juggling frames every 4 ticks and stands after a threshold drawn from 120–239. The
    /// fall check comes last.
    /// </summary>
    private void UpdateJugglingBalls()
    {
        VelocityX = 0;

        if (_animationTick % 4 == 0)
        {
            AnimationFrame++;
            if (AnimationFrame >= SpriteCache.JugglingBallsSprites.Length)
            {
                AnimationFrame = 0;
            }
        }

        _actionTimer++;
        if (_actionTimer > _random.Next(120, 240))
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
    /// Moves 0.5 px per tick and stands after a threshold drawn from 100–199. The margin test is
    /// the same 5 px bound as the other walkers, written as X &gt;= width - SpriteSize - 5.
    /// </summary>
    private void UpdateTightropeWalk()
    {
        float speed = 0.5f;
        VelocityX = FacingRight ? speed : -speed;
        X += VelocityX;

        if (_animationTick % 5 == 0)
        {
            AnimationFrame++;
            if (AnimationFrame >= SpriteCache.TightropeWalkSprites.Length)
            {
                AnimationFrame = 0;
            }
        }

        _actionTimer++;
        if (_actionTimer > _random.Next(100, 200))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }

        var screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5)
        {
            X = 5;
            FacingRight = true;
        }
        else if (X >= screen.Width - SpriteSize - 5)
        {
            X = screen.Width - SpriteSize - 5;
            FacingRight = false;
        }

        if (ShouldFallFromGround())
        {
            StartFalling();
        }
    }
}
