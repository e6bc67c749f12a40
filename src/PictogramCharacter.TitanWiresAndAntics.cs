/*
 * Per-tick update handlers for a screen pet's stunt and gag states: every handler is called once
 * per tick while State holds its value. Most count the ticks spent in the state in _actionTimer,
 * step AnimationFrame when _animationTick hits a multiple, move X and Y, and finally switch State
 * to Standing, Walking, LyingDown, RockClimbing or a fall through StartFalling. The Titan wire
 * actions share _wireSwingPhase (0 wind-up, 1 wire motion, 2 fall or landing) along with the
 * anchor and target fields. Their Start methods reset these before setting State, so the Start
 * call must come before the first update. Floors and walls come from _windowEnumerator, and the
 * two collision checks change the State, timer, frame and speed of other characters directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam;

public partial class PictogramCharacter
{
    /// <summary>
    /// Wire boost: 15 ticks of wind-up, then a rising horizontal dash, then a fall that ends on the
    /// first ground found or, after 100 ticks, in a normal fall.
    /// </summary>
    private void UpdateTitanBoost()
    {
        _actionTimer++;
        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.TitanBoostSprites.Length;

        if (_wireSwingPhase == 0)
        {
            // Resetting _actionTimer here makes each phase's limit count from the start of that
            // phase.
            if (_actionTimer >= 15) { _wireSwingPhase = 1; _actionTimer = 0; }
        }
        else if (_wireSwingPhase == 1)
        {
            // At 10 px right or left and 2 px up per tick, the 60-tick limit caps the dash at
            // about 610 px across and 122 px up.
            float upSpeed = 10f;
            X += FacingRight ? upSpeed : -upSpeed;
            Y -= 2;

            Rectangle screen = Screen.PrimaryScreen!.Bounds;
            // An edge hit turns the character around so the fall that follows faces back into the
            // screen.
            if (X <= 5 || X + SpriteSize >= screen.Width - 5)
            {
                FacingRight = !FacingRight;
                _wireSwingPhase = 2;
                _actionTimer = 0;
            }
            if (_actionTimer > 60) { _wireSwingPhase = 2; _actionTimer = 0; }
        }
        else
        {
            // Gravity of 0.5 px per tick is added before moving, so speed grows 0.5, 1.0, 1.5 and
            // so on from whatever VelocityY held on entry.
            VelocityY += 0.5f;
            Y += VelocityY;

            int checkX = (int)X + SpriteSize / 2;
            int? ground = _windowEnumerator.FindGroundBelow(checkX, (int)Y, SpriteSize);
            // The VelocityY > 0 test lets a character that is still rising pass up through a floor
            // instead of snapping onto it.
            if (ground.HasValue && Y + SpriteSize >= ground.Value && VelocityY > 0)
            {
                Y = ground.Value - SpriteSize;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                // The grace count set on every landing in this file is kept elsewhere; the glide
                // sets 20 and the rest set 30.
                _landingGracePeriod = 30;
            }
            if (_actionTimer > 100) StartFalling();
        }
    }

    /// <summary>
    /// Returns false and changes nothing when FindWindowAbove finds no point, so the caller can try
    /// another action. The anchor and the target get the same clamped point.
    /// </summary>
    private bool StartTitanMultiWire()
    {
        if (!FindWindowAbove(out float wireX, out float wireY)) return false;
        ClampWireTarget(ref wireX, ref wireY);
        _titanWireTargetX = wireX;
        _titanWireTargetY = wireY;
        _wireSwingAnchorX = wireX;
        _wireSwingAnchorY = wireY;
        _titanWireMultiCount = 0;
        _wireSwingPhase = 0;
        _actionTimer = 0;
        AnimationFrame = 0;
        State = PictogramState.TitanMultiWire;
        return true;
    }

    /// <summary>
    /// Hops sideways 4 px per tick while Y follows a sine wave. Per tick Y moves by sin(t*0.15)*0.9
    /// - 0.5, between -1.4 and +0.4, so the character drifts upward while it bobs.
    /// </summary>
    private void UpdateTitanMultiWire()
    {
        _actionTimer++;
        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.TitanMultiWireSprites.Length;

        float downSwing = (float)Math.Sin(_actionTimer * 0.15) * 3f;
        X += FacingRight ? 4 : -4;
        Y += downSwing * 0.3f - 0.5f;

        // Every ~30 ticks (~0.5s) increment rebound count
        if (_actionTimer % 30 == 0)
        {
            // Started from StartTitanMultiWire the count begins at 0 and reaches 4 at tick 120, so
            // it ends the action before the 150-tick limit is reached.
            _titanWireMultiCount++;
        }

        // Bounce off screen edges
        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5 || X + SpriteSize >= screen.Width - 5)
        {
            FacingRight = !FacingRight;
        }

        // After 4 hops (or timeout), fall
        if (_titanWireMultiCount >= 4 || _actionTimer > 150)
        {
            // VelocityY is cleared before StartFalling so the fall does not carry speed from an
            // earlier state.
            VelocityY = 0;
            StartFalling();
        }
    }

    // ========== TitanAirDash: wire-shoot horizontal (no recovery, just dash to other side) ==========
    private bool StartTitanAirDash()
    {
        if (!FindWindowAbove(out float wireX, out float wireY)) return false;
        ClampWireTarget(ref wireX, ref wireY);
        _titanWireTargetX = wireX;
        _titanWireTargetY = wireY;
        _wireSwingAnchorX = wireX;
        _wireSwingAnchorY = wireY;
        _wireSwingPhase = 0;
        _actionTimer = 0;
        AnimationFrame = 0;
        State = PictogramState.TitanAirDash;
        return true;
    }

    /// <summary>
    /// Unlike the boost, the frame stops on the last sprite instead of looping, and Y does not
    /// change during the dash.
    /// </summary>
    private void UpdateTitanAirDash()
    {
        _actionTimer++;
        if (_animationTick % 3 == 0)
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.TitanAirDashSprites.Length - 1);

        if (_wireSwingPhase == 0)
        {
            // Anticipation: stand ready
            if (_actionTimer >= 15) { _wireSwingPhase = 1; _actionTimer = 0; }
        }
        else if (_wireSwingPhase == 1)
        {
            // Dash horizontally across screen
            float speed = 12f;
            X += FacingRight ? speed : -speed;

            Rectangle screen = Screen.PrimaryScreen!.Bounds;
            if (X <= 5)
            {
                // An edge hit pins X 5 px inside the screen and faces inward but keeps
                // _actionTimer. A dash that hits the wall at tick 20 therefore calls StartFalling
                // after about 101 more ticks, not 121.
                X = 5; FacingRight = true;
                _wireSwingPhase = 2;
            }
            else if (X + SpriteSize >= screen.Width - 5)
            {
                X = screen.Width - SpriteSize - 5; FacingRight = false;
                _wireSwingPhase = 2;
            }
            // 40 ticks at 12 px is about 492 px, so on a wide screen the dash may stop before it
            // reaches the far side.
            if (_actionTimer > 40) { _wireSwingPhase = 2; _actionTimer = 0; }
        }
        else
        {
            // Fall
            VelocityY += 0.5f;
            Y += VelocityY;

            int checkX = (int)X + SpriteSize / 2;
            int? ground = _windowEnumerator.FindGroundBelow(checkX, (int)Y, SpriteSize);
            if (ground.HasValue && Y + SpriteSize >= ground.Value && VelocityY > 0)
            {
                Y = ground.Value - SpriteSize;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
            // Ends a fall that found no ground within the time limit by passing control to the
            // normal fall.
            if (_actionTimer > 120) StartFalling();
        }
    }

    // ========== TitanWireRecovery: swing up to window top, land, then short dash ==========
    private bool StartTitanWireRecovery()
    {
        // Find best target: window corner, edge, above window, or screen edge
        var target = FindWireRecoveryTarget();
        // With no candidate the state stays as it is and false tells the caller to choose
        // something else.
        if (!target.HasValue) return false;

        var (wireX, wireY, targetX, targetY) = target.Value;
        // Only the wire point is clamped; the landing target is kept as FindWireRecoveryTarget
        // returned it.
        ClampWireTarget(ref wireX, ref wireY);
        _wireSwingAnchorX = wireX;
        _wireSwingAnchorY = wireY;
        _titanWireTargetX = targetX;
        _titanWireTargetY = targetY;

        // The length and angle describe the current position in the pendulum form used later. The
        // angle is measured from straight down, so Atan2(dx, dy) together with X = anchor + L*sin
        // and Y = anchor + L*cos gives the start point back exactly.
        float dx = X - _wireSwingAnchorX;
        float dy = Y - _wireSwingAnchorY;
        _wireSwingLength = (float)Math.Sqrt(dx * dx + dy * dy);
        _wireSwingAngle = (float)Math.Atan2(dx, dy);
        _wireSwingAngularVel = 0.02f;
        _wireSwingPhase = 0;
        _actionTimer = 0;
        AnimationFrame = 0;
        // Faces toward the anchor; during the swing the facing then follows the sign of the
        // angular speed.
        FacingRight = _wireSwingAnchorX > X;
        State = PictogramState.TitanWireRecovery;
        return true;
    }

    /// <summary>
    /// Picks the nearest wire point among window sides, window undersides and the screen's side
    /// edges. One shared bestDist ranks every kind, and each kind has a minimum gap (30 px, or 50
    /// px for undersides) so a point too close to swing from is skipped. Returns the wire point and
    /// a landing point, or null.
    /// </summary>
    private (float wireX, float wireY, float targetX, float targetY)? FindWireRecoveryTarget()
    {
        var windows = _windowEnumerator.GetAllWindowRects();
        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        float bestWireX = 0, bestWireY = 0, bestTargetX = 0, bestTargetY = 0;
        float bestDist = float.MaxValue;
        bool found = false;

        float handY = Y;

        foreach (var rect in windows)
        {
            // Windows smaller than 60 by 40 px are skipped as too small to swing from.
            if (rect.Width < 60 || rect.Height < 40) continue;

            // Right corner of window (within 200px horizontal, below/at title bar, reachable)
            if (rect.Right > X - 200 && rect.Right < X + 20 && handY > rect.Top && handY < rect.Bottom)
            {
                float d = Math.Abs(rect.Right - X);
                if (d < bestDist && d > 30)
                {
                    bestDist = d;
                    bestWireX = rect.Right;
                    // Hooking no higher than 100 px above the character keeps the wire short, but
                    // never above the window's top.
                    bestWireY = Math.Max(rect.Top, Y - 100); // short wire
                    bestTargetX = rect.Right + 10; // step to window top edge
                    bestTargetY = rect.Top - SpriteSize;
                    found = true;
                }
            }
            // Left corner
            if (rect.Left < X + SpriteSize + 200 && rect.Left > X + SpriteSize - 20 && handY > rect.Top && handY < rect.Bottom)
            {
                float d = Math.Abs(rect.Left - X - SpriteSize);
                if (d < bestDist && d > 30)
                {
                    bestDist = d;
                    bestWireX = rect.Left;
                    bestWireY = Math.Max(rect.Top, Y - 100);
                    bestTargetX = rect.Left - SpriteSize - 10;
                    bestTargetY = rect.Top - SpriteSize;
                    found = true;
                }
            }
            // Above a window (within 250px above, horizontally aligned)
            if (rect.Bottom < Y && rect.Bottom > Y - 250 && X + 16 > rect.Left && X + 16 < rect.Right)
            {
                float d = Y - rect.Bottom;
                if (d < bestDist && d > 50)
                {
                    bestDist = d;
                    bestWireX = X + 16;
                    bestWireY = rect.Bottom;
                    // Land on top of the window
                    bestTargetX = X;
                    bestTargetY = rect.Top - SpriteSize;
                    found = true;
                }
            }
        }

        // Screen left/right edges if close
        if (X < 150)
        {
            float d = X;
            if (d < bestDist && d > 30)
            {
                bestDist = d;
                bestWireX = 0;
                bestWireY = Y - 100;
                bestTargetX = 10;
                bestTargetY = Y - 200;
                found = true;
            }
        }
        else if (X + SpriteSize > screen.Width - 150)
        {
            float d = screen.Width - (X + SpriteSize);
            if (d < bestDist && d > 30)
            {
                bestDist = d;
                bestWireX = screen.Width;
                bestWireY = Y - 100;
                bestTargetX = screen.Width - SpriteSize - 10;
                bestTargetY = Y - 200;
                found = true;
            }
        }

        if (found) return (bestWireX, bestWireY, bestTargetX, bestTargetY);
        return null;
    }

    /// <summary>
    /// Recovery swing: 10 ticks of wind-up, a pendulum swing that reels the wire in, then a thrown
    /// arc that lands or falls.
    /// </summary>
    private void UpdateTitanWireRecovery()
    {
        _actionTimer++;
        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.TitanWireRecoverySprites.Length;

        if (_wireSwingPhase == 0)
        {
            if (_actionTimer >= 10) { _wireSwingPhase = 1; _actionTimer = 0; }
        }
        else if (_wireSwingPhase == 1)
        {
            // Pendulum swing toward target
            _wireSwingAngularVel += 0.0015f * (float)Math.Sin(_wireSwingAngle);
            _wireSwingAngularVel *= 0.995f;
            _wireSwingAngle += _wireSwingAngularVel;
            X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
            Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);
            // Reeling in 1.5 px per tick down to a floor of 50 px: a 200 px wire reaches the 55 px
            // exit after 97 ticks (200 - 145.5 = 54.5).
            _wireSwingLength = Math.Max(_wireSwingLength - 1.5f, 50);
            FacingRight = _wireSwingAngularVel > 0;

            float dist = (float)Math.Sqrt(Math.Pow(X - _titanWireTargetX, 2) + Math.Pow(Y - _titanWireTargetY, 2));
            // Three ways out: close enough to the target, 150 ticks, or a wire too short to swing
            // further.
            if (dist < 80 || _actionTimer > 150 || _wireSwingLength <= 55)
            {
                _wireSwingPhase = 2;
                _actionTimer = 0;
                // The release speed is the tangential speed (angular speed times length), scaled
                // by 0.3, with a fixed 4 px upward hop.
                VelocityX = _wireSwingAngularVel * _wireSwingLength * 0.3f;
                VelocityY = -4;
            }
        }
        else
        {
            // Landing + dash
            VelocityY += 0.5f;
            X += VelocityX;
            Y += VelocityY;

            // X + 16 is used as the probe point for the floor under the sprite.
            int? ground = _windowEnumerator.FindGroundBelow((int)X + 16, (int)Y, SpriteSize);
            if (ground.HasValue && Y + SpriteSize >= ground.Value && VelocityY > 0)
            {
                Y = ground.Value - SpriteSize;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
                return;
            }

            // Clamp to screen
            Rectangle screen = Screen.PrimaryScreen!.Bounds;
            // Keeps the sprite fully on screen during the thrown arc.
            if (X < 0) X = 0;
            if (X + SpriteSize > screen.Width) X = screen.Width - SpriteSize;
            if (_actionTimer > 60) StartFalling();
        }
    }

    /// <summary>
    /// Plays the dodge frames every 5 ticks up to the last one, then holds. _actionTimer only
    /// counts while the last frame is shown, and after 60 of those ticks the state returns to
    /// Standing on the next tick that is a multiple of 5, one frame back from the last.
    /// </summary>
    private void UpdateMatrixDodge()
    {
        VelocityX = 0;
        if (AnimationFrame < SpriteCache.MatrixDodgeSprites.Length - 1)
        {
            if (_animationTick % 5 == 0) AnimationFrame++;
        }
        else
        {
            // At last frame: hold, then transition back
            _actionTimer++;
            if (_actionTimer > 60 && _animationTick % 5 == 0)
            {
                // Restore previous animation by just switching state
                AnimationFrame--;
                State = PictogramState.Standing;
                _actionTimer = 0;
            }
        }
    }

    /// <summary>
    /// Crawls 2.5 px per tick while IsBeingCrushed reports the sprite as pinned, and drops into a
    /// fall as soon as it does not.
    /// </summary>
    private void UpdateCrawling()
    {
        float crawlSpeed = 2.5f;
        VelocityX = FacingRight ? crawlSpeed : -crawlSpeed;
        X += VelocityX;

        if (_animationTick % 6 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.CrawlingSprites.Length;

        _actionTimer++;
        bool crushed = _windowEnumerator.IsBeingCrushed((int)X, (int)Y, SpriteSize, SpriteSize);

        // The time limit is checked first, so after 100 ticks the character is moved 10 px from
        // the side it faces and 50 px above the screen bottom, even if it is still crushed.
        if (_actionTimer > 100)
        {
            Rectangle screen = Screen.PrimaryScreen!.Bounds;
            X = FacingRight ? screen.Width - SpriteSize - 10 : 10;
            Y = screen.Height - SpriteSize - 50;
            StartFalling();
            // VelocityY is assigned after StartFalling so the fall starts with zero vertical
            // speed.
            VelocityY = 0;
            _actionTimer = 0;
            AnimationFrame = 0;
        }
        else if (!crushed)
        {
            StartFalling();
            VelocityY = 0;
            _actionTimer = 0;
            AnimationFrame = 0;
        }
    }

    private void UpdateHeadbang()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.HeadbangSprites.Length;
        // The limit is drawn again on every tick, so with Next(80, 150) returning 80 to 149 the
        // state can end from tick 81 and always ends by tick 150.
        if (_actionTimer > _random.Next(80, 150))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Slide speed falls in a straight line from 4 px per tick: tick 1 gives 3.92, tick 25 gives
    /// 2.0, tick 50 gives 0.
    /// </summary>
    private void UpdateSlipOnBanana()
    {
        _actionTimer++;
        // Decelerate to stop
        float frac = 1.0f - (_actionTimer / 50.0f);
        float slideSpeed = 4f * frac;
        VelocityX = FacingRight ? slideSpeed : -slideSpeed;
        X += VelocityX;

        if (_animationTick % 4 == 0)
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.SlipOnBananaSprites.Length - 1);

        // Keep within platform
        var (minX, maxX) = _windowEnumerator.GetWalkableRange((int)X, (int)Y, SpriteSize);
        // Clamping to the walkable range keeps the slide from going past the ends of the current
        // platform.
        X = Math.Max(minX, Math.Min(X, maxX - SpriteSize));

        // After 50 ticks, fall onto the ground
        if (_actionTimer > 50)
        {
            _actionTimer = 0;
            State = PictogramState.LyingDown;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Holds still except for ticks 16 to 29, when it moves 3 px against its facing, a 42 px push
    /// back in all.
    /// </summary>
    private void UpdateSneeze()
    {
        _actionTimer++;
        if (_animationTick % 5 == 0)
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.SneezeSprites.Length - 1);

        if (_actionTimer > 15 && _actionTimer < 30)
        {
            float kick = 3f;
            VelocityX = FacingRight ? -kick : kick;
            X += VelocityX;
        }
        else
        {
            VelocityX = 0;
        }

        // The recoil is clamped to the platform like the banana slide.
        var (minX, maxX) = _windowEnumerator.GetWalkableRange((int)X, (int)Y, SpriteSize);
        X = Math.Max(minX, Math.Min(X, maxX - SpriteSize));

        if (_actionTimer > 60)
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Every second tick draws a new twitch offset, -2 to 2 px across and -1 to 1 px down, and
    /// advances the frame.
    /// </summary>
    private void UpdateElectricShock()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 2 == 0)
        {
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.ElectricShockSprites.Length;
            _twitchOffsetX = _random.Next(-2, 3);
            _twitchOffsetY = _random.Next(-1, 2);
        }
        // The offsets are zeroed before the switch to LyingDown so the lying sprite is not drawn
        // shifted.
        if (_actionTimer > _random.Next(60, 100))
        {
            _actionTimer = 0;
            _twitchOffsetX = 0;
            _twitchOffsetY = 0;
            State = PictogramState.LyingDown;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Stands against the wall with the frame stopping on the last sprite, then after 81 ticks
    /// turns around and walks away.
    /// </summary>
    private void UpdateInvisibleWall()
    {
        _actionTimer++;
        if (_animationTick % 6 == 0)
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.InvisibleWallSprites.Length - 1);
        VelocityX = 0;

        if (_actionTimer > 80)
        {
            _actionTimer = 0;
            FacingRight = !FacingRight;
            State = PictogramState.Walking;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// A fixed 61-tick pose; the frame stops on the last sprite.
    /// </summary>
    private void UpdateDabbing()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 8 == 0)
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.DabbingSprites.Length - 1);

        if (_actionTimer > 60)
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    private void UpdateAirGuitar()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 4 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.AirGuitarSprites.Length;

        // Ends somewhere from tick 101 and always by tick 180, since the limit is drawn again each
        // tick.
        if (_actionTimer > _random.Next(100, 180))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    private void UpdateSpinning()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.SpinningSprites.Length;

        if (_actionTimer > _random.Next(60, 120))
        {
            _actionTimer = 0;
            // Next(100) < 30 sends 30 of 100 equally likely draws, that is 30%, into Tripping
            // instead of Standing.
            if (_random.Next(100) < 30) State = PictogramState.Tripping;
            else State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    private void UpdateJumpingJacks()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 5 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.JumpingJacksSprites.Length;

        if (_actionTimer > _random.Next(80, 150))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    private void UpdateYoyo()
    {
        VelocityX = 0;
        _actionTimer++;
        if (_animationTick % 4 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.YoyoSprites.Length;

        // Ends from tick 101 and always by tick 200.
        if (_actionTimer > _random.Next(100, 200))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Rides 4.5 px per tick along the ground, knocking over other characters it passes, until it
    /// falls off, reaches a screen edge or times out after 121 to 250 ticks.
    /// </summary>
    private void UpdateBicycle()
    {
        float cycleSpeed = 4.5f;
        VelocityX = FacingRight ? cycleSpeed : -cycleSpeed;
        X += VelocityX;
        _actionTimer++;
        // Snapping to the ground after the move keeps the rider on the surface at its new X before
        // the fall test runs.
        SnapToGround();

        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.BicycleSprites.Length;

        CheckBicycleCollision();

        if (ShouldFallFromGround())
        {
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
            return;
        }

        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5 || X + SpriteSize >= screen.Width - 5)
        {
            // Pins X 5 px inside the screen before stopping.
            if (X <= 5) X = 5;
            else X = screen.Width - SpriteSize - 5;
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
        else if (_actionTimer > _random.Next(120, 250))
        {
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Knocks over any nearby character that is not already riding, tripping, falling, being thrown
    /// or slipping, which also keeps two riders from upsetting each other. Closeness compares
    /// top-left corners: with a 32 px sprite a hit needs less than 25.6 px apart across and 16 px
    /// apart down.
    /// </summary>
    private void CheckBicycleCollision()
    {
        if (_otherCharacters == null) return;
        foreach (var other in _otherCharacters)
        {
            if (other == this) continue;
            if (other.State == PictogramState.Bicycle || other.State == PictogramState.Tripping ||
                other.State == PictogramState.TripAndFall || other.State == PictogramState.Falling ||
                other.State == PictogramState.BeingThrown || other.State == PictogramState.SlipOnBanana) continue;

            float xDist = Math.Abs(X - other.X);
            float yDist = Math.Abs(Y - other.Y);
            if (xDist < SpriteSize * 0.8 && yDist < SpriteSize * 0.5f)
            {
                other.State = PictogramState.TripAndFall;
                other.AnimationFrame = 0;
                other._actionTimer = 0;
                // The victim is pushed 3 px per tick the way the rider faces; its State and fields
                // are set directly, so its own update takes over on its next tick.
                other.VelocityX = FacingRight ? 3f : -3f;
            }
        }
    }

    // ========== RunningHighJump ==========
    private void UpdateRunningHighJump()
    {
        // Two phases in _runningHighJumpPhase: a run that cycles frames 0 to 3, then a jump arc on
        // frames 4 to 7. The run measures its distance from _runningHighJumpStartX, which must
        // hold the X where the run began.
        _actionTimer++;
        Rectangle screen = Screen.PrimaryScreen!.Bounds;

        if (_runningHighJumpPhase == 0)
        {
            // Running: dash forward
            float runSpeed = 6f;
            X += FacingRight ? runSpeed : -runSpeed;

            // Alternate animation frames while running
            if (_animationTick % 3 == 0)
                AnimationFrame = (AnimationFrame + 1) % 4;

            // After running ~50px, trigger the high jump
            if (Math.Abs(X - _runningHighJumpStartX) >= 50f || _actionTimer > 30)
            {
                _runningHighJumpPhase = 1;
                VelocityY = -14f;
                AnimationFrame = 4; // Jump start frame
                _actionTimer = 0;
            }

            // Hit wall → jump
            if (X <= 10 || X >= screen.Width - SpriteSize - 10)
            {
                _runningHighJumpPhase = 1;
                VelocityY = -14f;
                AnimationFrame = 4;
                _actionTimer = 0;
            }
        }
        else if (_runningHighJumpPhase == 1)
        {
            // High jump arc
            VelocityY += 0.5f; // gravity
            // Starting at -14 with gravity 0.5 added first, the climb lasts 28 ticks and rises
            // about 196 px (13.5 + 13 + ... + 0.5).
            Y += VelocityY;
            X += FacingRight ? 2f : -2f;

            // Flair mid-air
            if (_animationTick % 4 == 0)
                AnimationFrame = 4 + Math.Min(AnimationFrame - 4 + 1, 3);
            int centerX = (int)X + 16;
            int? ground = _windowEnumerator.FindGroundBelow(centerX, (int)Y, SpriteSize);
            if (ground.HasValue && Y + SpriteSize >= ground.Value && VelocityY > 0)
            {
                Y = ground.Value - SpriteSize;
                State = PictogramState.Standing;
                VelocityY = 0;
                // The phase is reset on landing so the next RunningHighJump starts with the run.
                _runningHighJumpPhase = 0;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
                return;
            }

            // Fell off screen
            if (Y > screen.Height)
            {
                // A character that drops below the screen is placed again at a random X at least
                // 100 px from either side, just above the top edge.
                X = _random.Next(100, screen.Width - 100);
                Y = -SpriteSize;
                StartFalling();
                VelocityY = 0;
                _runningHighJumpPhase = 0;
                AnimationFrame = 0;
            }
        }
    }

    /// <summary>
    /// Flips forward 3 px per tick until one flip is done, the platform or screen edge is reached,
    /// or a window side next to it offers a climb.
    /// </summary>
    private void UpdateFrontFlip()
    {
        _actionTimer++;
        float speed = FacingRight ? 3f : -3f;

        // Don't move off platform edges
        var (minX, maxX) = _windowEnumerator.GetWalkableRange((int)X, (int)Y, SpriteSize);
        float newX = X + speed;
        // The next position is tested before moving, so the flip stops at the platform edge
        // instead of stepping off it.
        if (newX < minX || newX > maxX - SpriteSize)
        {
            // Hit platform edge — stop flipping
            State = PictogramState.Standing;
            _actionTimer = 0;
            AnimationFrame = 0;
            return;
        }

        X += speed;

        if (_animationTick % 3 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.FrontFlipSprites.Length;

        // 40% chance to grab onto a window after the flip for a natural Hollywood transition.
        bool leftEdge;
        Rectangle? ttWindow;
        // The random draw only happens when CanRockClimb succeeds, because && stops at the first
        // false test.
        if (_windowEnumerator.CanRockClimb((int)X, (int)Y, out leftEdge, out ttWindow) && _random.Next(100) < 40 && ttWindow != null)
        {
            // The sprite is put flush against the window side and faces it: right when climbing
            // the left edge, left when climbing the right edge.
            FacingRight = leftEdge;
            if (leftEdge) X = ttWindow.Value.Left - SpriteSize;
            else X = ttWindow.Value.Right;
            _climbingLeftEdge = leftEdge;
            _climbingWindow = ttWindow;
            State = PictogramState.RockClimbing;
            VelocityY = 0;
            AnimationFrame = 0;
            _actionTimer = 0;
            return;
        }

        // One full flip is over when the frame index wraps back to 0; the timer test stops the
        // entry frame 0 from ending the state at once.
        if (AnimationFrame == 0 && _actionTimer > 10)
        {
            State = PictogramState.Standing;
            _actionTimer = 0;
            AnimationFrame = 0;
            return;
        }

        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5 || X >= screen.Width - SpriteSize - 5)
        {
            State = PictogramState.Standing;
            _actionTimer = 0;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// The runner's version of the bicycle hit: a narrower window of 0.6 sprite widths, a 2 px per
    /// tick push, and it also skips other runners and skateboarders.
    /// </summary>
    private void CheckRunningCollision()
    {
        if (_otherCharacters == null) return;
        foreach (var other in _otherCharacters)
        {
            if (other == this) continue;
            if (IsRunningState(other.State) || other.State == PictogramState.Bicycle ||
                other.State == PictogramState.Tripping || other.State == PictogramState.TripAndFall ||
                other.State == PictogramState.Falling || other.State == PictogramState.BeingThrown ||
                other.State == PictogramState.SlipOnBanana || other.State == PictogramState.Skateboard) continue;

            float xDist = Math.Abs(X - other.X);
            float yDist = Math.Abs(Y - other.Y);
            if (xDist < SpriteSize * 0.6 && yDist < SpriteSize * 0.5f)
            {
                other.State = PictogramState.TripAndFall;
                other.AnimationFrame = 0;
                other._actionTimer = 0;
                other.VelocityX = FacingRight ? 2f : -2f;
            }
        }
    }

    /// <summary>
    /// True for the five running states that CheckRunningCollision treats as fellow runners.
    /// </summary>
    private static bool IsRunningState(PictogramState state) =>
        state == PictogramState.Running || state == PictogramState.NinjaRun ||
        state == PictogramState.AnimeRun || state == PictogramState.PanicRun ||
        state == PictogramState.JumpRunning;

    /// <summary>
    /// Swims 2 px per tick, turning back 5 px inside either screen edge, and falls after 101 to 180
    /// ticks.
    /// </summary>
    private void UpdateBreaststroke()
    {
        float speed = 2.0f;
        VelocityX = FacingRight ? speed : -speed;
        X += VelocityX;
        _actionTimer++;
        if (_animationTick % 6 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.BreaststrokeSprites.Length;

        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5) { X = 5; FacingRight = true; }
        else if (X + SpriteSize >= screen.Width - 5) { X = screen.Width - SpriteSize - 5; FacingRight = false; }
        if (_actionTimer > _random.Next(100, 180))
        {
            _actionTimer = 0;
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Same as the breaststroke at 2.5 px per tick with a faster frame rate.
    /// </summary>
    private void UpdateFreestyle()
    {
        float speed = 2.5f;
        VelocityX = FacingRight ? speed : -speed;
        X += VelocityX;
        _actionTimer++;
        if (_animationTick % 5 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.FreestyleSprites.Length;

        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5) { X = 5; FacingRight = true; }
        else if (X + SpriteSize >= screen.Width - 5) { X = screen.Width - SpriteSize - 5; FacingRight = false; }
        if (_actionTimer > _random.Next(100, 180))
        {
            _actionTimer = 0;
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// The first two frames are a wind-up at 8 ticks each; movement starts only from frame 2.
    /// </summary>
    private void UpdateDiving()
    {
        _actionTimer++;
        if (_animationTick % 8 == 0)
            AnimationFrame = Math.Min(AnimationFrame + 1, SpriteCache.DivingSprites.Length - 1);

        if (AnimationFrame >= 2)
        {
            // Gravity here is 0.25 px per tick with a cap of 8 px per tick, reached after 32 ticks
            // of falling from rest.
            VelocityY += 0.25f;
            VelocityY = Math.Min(VelocityY, 8f);
            Y += VelocityY;
        }

        int centerX = (int)X + SpriteSize / 2;
        int? ground = _windowEnumerator.FindGroundBelow(centerX, (int)Y, SpriteSize);
        // No VelocityY > 0 test here, so any ground under the sprite ends the dive, even during
        // the wind-up.
        if (ground.HasValue && Y + SpriteSize >= ground.Value)
        {
            Y = ground.Value - SpriteSize;
            _actionTimer = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
        }

        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        // A dive that leaves the bottom of the screen starts again at the top as a fall.
        if (Y > screen.Height) { Y = 0; _actionTimer = 0; StartFalling(); AnimationFrame = 0; }
    }

    /// <summary>
    /// Hangs at the top of the screen (Y held at 0), moving 2 px per tick and turning at the edges,
    /// and drops after 101 to 200 ticks.
    /// </summary>
    private void UpdateMonkeyBars()
    {
        float swingSpeed = 2f;
        VelocityX = FacingRight ? swingSpeed : -swingSpeed;
        X += VelocityX;
        _actionTimer++;
        Y = 0;

        if (_animationTick % 5 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.MonkeyBarsSprites.Length;

        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        if (X <= 5) { X = 5; FacingRight = true; }
        else if (X + SpriteSize >= screen.Width - 5) { X = screen.Width - SpriteSize - 5; FacingRight = false; }
        if (_actionTimer > _random.Next(100, 200))
        {
            _actionTimer = 0;
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
        }
    }

    /// <summary>
    /// Climbs 1.5 px per tick up a screen edge or a window side. It turns into MonkeyBars at the
    /// top, steps onto a surface when the wall beside it ends, or falls after 81 to 150 ticks.
    /// </summary>
    private void UpdateWallClimbing2()
    {
        Rectangle screen = Screen.PrimaryScreen!.Bounds;
        bool hasWall = false;
        // Within 10 px of a screen edge the sprite is pinned flush to it, and _climbHugOffsetX
        // records which side, -1 for left and 1 for right.
        if (X <= 10) { hasWall = true; X = 0; _climbHugOffsetX = -1f; }
        else if (X + SpriteSize >= screen.Width - 10) { hasWall = true; X = screen.Width - SpriteSize; _climbHugOffsetX = 1f; }
        else { hasWall = _windowEnumerator.GetEnvironmentInfo((int)X, (int)Y, SpriteSize, SpriteSize).HasWallBeside; }
        // With nothing beside it the climber drops at once with zero vertical speed.
        if (!hasWall) { StartFalling(); VelocityY = 0; return; }

        float climbSpeed = 1.5f;
        Y -= climbSpeed;
        _actionTimer++;

        if (_animationTick % 5 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.WallClimbing2Sprites.Length;

        // Top of screen → monkey bars
        if (Y <= 0)
        {
            Y = 0;
            _actionTimer = 0;
            State = PictogramState.MonkeyBars;
            AnimationFrame = 0;
            return;
        }

        // Window ended — check if window exists below
        int checkX = FacingRight ? (int)X + SpriteSize + 5 : (int)X - 5;
        if (!_windowEnumerator.GetEnvironmentInfo(checkX, (int)Y, SpriteSize, SpriteSize).HasWallBeside)
        {
            // Check for ground directly
            int centerX = FacingRight ? (int)X + 16 : (int)X - 16;
            int? ground = _windowEnumerator.FindGroundBelow(centerX, (int)Y, SpriteSize);
            if (ground.HasValue)
            {
                Y = ground.Value - SpriteSize;
                // Slip off the edge (slight inward nudge)
                if (FacingRight) X += 10;
                else X -= 10;

                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;

                _landingGracePeriod = 30;
                return;
            }
        }

        if (_actionTimer > _random.Next(80, 150))
        {
            _actionTimer = 0;
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
        }
    }

    // ========== FlyingSquirrelGlide: glide in facing direction without vertical limit ==========

    private void UpdateFlyingSquirrelGlide()
    {
        // Glides 4 px across and 1.5 px down per tick, a drop of 1.5 px for every 4 px, so
        // crossing 400 px loses 150 px of height.
        _actionTimer++;
        float hSpeed = FacingRight ? 4f : -4f;
        float vSpeed = 1.5f; // gentle glide descent

        X += hSpeed;
        Y += vSpeed;

        if (_animationTick % 4 == 0)
            AnimationFrame = (AnimationFrame + 1) % SpriteCache.FlyingSquirrelGlideSprites.Length;

        Rectangle screen = Screen.PrimaryScreen!.Bounds;

        // --- Stop gliding at the screen's left/right edges ---
        if (X <= 0 || X >= screen.Width - SpriteSize)
        {
            // VelocityY is set after StartFalling so the fall from a screen edge starts at 2 px
            // per tick.
            StartFalling();
            VelocityY = 2;
            AnimationFrame = 0;
            return;
        }

        // --- Also land if hitting the ground below ---
        int centerX = (int)X + 16;
        int? ground = _windowEnumerator.FindGroundBelow(centerX, (int)Y, SpriteSize);
        // No rising test is needed here because the glide always moves down.
        if (ground.HasValue && Y + SpriteSize >= ground.Value)
        {
            Y = ground.Value - SpriteSize;
            State = PictogramState.Standing;
            _actionTimer = 0;
            AnimationFrame = 0;
            // This landing uses a shorter grace count of 20 instead of the 30 set by the other
            // landings.
            _landingGracePeriod = 20;
            return;
        }

        // --- Respawn from the top if below screen height ---
        if (Y > screen.Height)
        {
            // A glide that leaves the bottom of the screen starts again as a fall from just above
            // the top, at a random X at least 100 px from either side.
            X = _random.Next(100, screen.Width - 100);
            Y = -SpriteSize;
            StartFalling();
            VelocityY = 0;
            AnimationFrame = 0;
        }
    }
}
