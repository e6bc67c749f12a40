/*
 * Per-tick update routines for the character's wire stunts, jumps, ground gags and idle poses, all
 * driven by the shared State field. Each Start method sets State, clears AnimationFrame and
 * _actionTimer, and seeds whatever fields its Update reads, such as anchor, angle, angular
 * velocity or phase. The matching Update then advances one tick, counting _actionTimer up and
 * stepping AnimationFrame on _animationTick intervals, often wrapping by the length of a
 * SpriteCache array. Most Updates end by returning State to Standing, Falling or Surprised and
 * zeroing the timer and frame; many also set a 30-tick _landingGracePeriod. The wire stunts share
 * _wireSwingAngle, _wireSwingAngularVel and _wireSwingPhase, so whatever a previous stunt left
 * there carries over unless a Start resets it.
 */
using System;
using System.Windows.Forms;
namespace PictoRoam
{
    /// <summary>
    /// Represents the 32x32 pictogram character that wanders about the screen.
    /// </summary>
    public partial class PictogramCharacter
    {
        /// <summary>
        /// Multi-phase swing driven by _wireSwingPhase: 0 grabs and rises for 12 ticks, 1 swings
        /// until the angle drops below -1.2 rad, 2 winds up for 12 ticks, 3 swings from a fresh
        /// anchor, and any other value eases toward a landing point. Phase 1 reads the anchor,
        /// length and angle, and this method does not set them before phase 2, so they must already
        /// be valid when the state begins.
        /// </summary>
        private void UpdateWireSwingCombo()
        {
            // _actionTimer counts ticks within the current phase; every phase change below resets
            // it to 0.
            _actionTimer++;

            if (_wireSwingPhase == 0)
            {
                // 上昇
                if (_animationTick % 4 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 2);

                // After 12 ticks of rising (frames 0 to 2, one step every 4th animation tick) the
                // swing starts on frame 3 with an initial push of 0.08 rad per tick.
                if (_actionTimer >= 12)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    AnimationFrame = 3;
                    _wireSwingAngularVel = 0.08f; // 初動の勢い
                }
            }
            else if (_wireSwingPhase == 1)
            {
                // 振り子
                _wireSwingAngularVel -= 0.007f * (float)Math.Sin(_wireSwingAngle);
                // Multiplying by 0.998 removes 0.2% of the angular speed each tick, so without
                // other input the swing slowly loses amplitude.
                _wireSwingAngularVel *= 0.998f; // 摩擦
                // The angle is measured from straight down (sin feeds X, cos feeds Y), so 0 means
                // hanging directly below the anchor. The - sin term pulls the angle back toward 0.
                _wireSwingAngle += _wireSwingAngularVel;

                // Position is rebuilt from anchor, length and angle each tick rather than
                // accumulated, so the rope length stays fixed. Example: length 100 and angle 0.5
                // rad give X = anchorX + 47.9 and Y = anchorY + 87.8.
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);

                var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                // Within 10 px of either side of the primary screen, TryGrabWall is tried; if it
                // returns true this tick's update stops there, otherwise the swing simply
                // continues.
                if (X <= 10 || X + SpriteSize >= bounds.Width - 10)
                {
                    if (TryGrabWall()) return; // 壁に掴まった
                }

                // (_actionTimer / 8) % 6 runs 0 to 5, so the swing cycles frames 3 to 8, changing
                // every 8 ticks of the phase.
                if (_animationTick % 4 == 0)
                    AnimationFrame = 3 + (_actionTimer / 8) % 6;

                // 最後のフリック条件
                if (_wireSwingAngle < -1.2f)
                {
                    // An angle below -1.2 rad puts the body about 0.93 of the rope length to the
                    // left of the anchor; the windup then starts at frame 9.
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                    AnimationFrame = 9;
                }
            }
            else if (_wireSwingPhase == 2)
            {
                // 解放溜め
                if (_animationTick % 4 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 11);

                // After 12 windup ticks (frames 9 to 11) the next anchor is placed 230 px right
                // and 150 px up from the current position; ClampWireTarget may move it before it
                // is stored.
                if (_actionTimer >= 12)
                {
                    // 進行方向に次のアンカーを追加する瞬間
                    float newAnchorX = X + 230f;
                    float newAnchorY = Y - 150f;
                    ClampWireTarget(ref newAnchorX, ref newAnchorY);
                    _wireSwingAnchorX = newAnchorX;
                    _wireSwingAnchorY = newAnchorY;
                    // Length and angle are derived from where the body already is, so the sprite
                    // does not jump when the anchor changes. Example with no clamping: offsets
                    // -230 and 150 give length sqrt(75400) ≈ 274.6 and angle Atan2(-230, 150) ≈
                    // -0.993 rad.
                    _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));

                    // 角度を再計算（リセットなし、現在位置から）
                    _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
                    _wireSwingAngularVel = -0.08f; // 方向を反転させて行き来する

                    // Phase 3 starts on frame 12 and always faces right, matching the anchor
                    // placed to the right.
                    _wireSwingPhase = 3;
                    _actionTimer = 0;
                    AnimationFrame = 12;
                    FacingRight = true; // 前進！
                }
            }
            else if (_wireSwingPhase == 3)
            {
                // 飛行
                // 進行方向をむきながら描写
                _wireSwingAngularVel -= 0.007f * (float)Math.Sin(_wireSwingAngle);
                _wireSwingAngularVel *= 0.998f; // 摩擦
                _wireSwingAngle += _wireSwingAngularVel;

                // Same anchor-based positioning as phase 1, now around the new anchor.
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);

                var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                // Same wall check as phase 1; a successful grab ends the update for this tick.
                if (X <= 10 || X + SpriteSize >= bounds.Width - 10)
                {
                    if (TryGrabWall()) return; // 壁に掴まった
                }

                // Probes below the sprite's horizontal centre at the current Y; a null result
                // means no ground was found, which skips landing.
                var groundInfo = _windowEnumerator.FindGroundBelowForLanding((int)X + SpriteSize / 2, (int)Y, SpriteSize);

                // 地面に届いたら着地
                if (groundInfo != null && Y + SpriteSize >= groundInfo.Value - 5 && Math.Abs(_wireSwingAngularVel) > 0.02f)
                {
                    // Reached when the sprite's bottom is within 5 px of the ground or below it
                    // while the swing still moves faster than 0.02 rad per tick; the feet are
                    // snapped onto the ground.
                    Y = groundInfo.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
                else
                {
                    // Flight cycles frames 12 to 17 using the same 8-tick stepping as phase 1.
                    if (_animationTick % 4 == 0)
                        AnimationFrame = 12 + (_actionTimer / 8) % 6;

                    // The swing is released once the angle passes 1.2 rad to the right, or after
                    // 150 ticks if the angular speed has decayed below 0.03.
                    if (_wireSwingAngle > 1.2f || (_actionTimer > 150 && Math.Abs(_wireSwingAngularVel) < 0.03f))
                    {
                        _wireSwingPhase = 4;
                        _actionTimer = 0;
                        AnimationFrame = 18;

                        // 着地予想地点を算出してそこへ寄せていく
                        var landing = _windowEnumerator.FindGroundBelowForLanding((int)X + SpriteSize / 2, (int)Y + 50, SpriteSize);
                        // The landing target keeps the current X; its height comes from ground
                        // probed 50 px lower than the current Y, or, with no ground, a point 30 px
                        // below the current Y.
                        if (landing != null)
                        {
                            _wireSwingLandingX = X;
                            _wireSwingLandingY = landing.Value - SpriteSize;
                        }
                        else
                        {
                            _wireSwingLandingX = X;
                            _wireSwingLandingY = Y + 30f;
                        }
                    }
                }
            }
            else
            {
                // 着地
                if (_animationTick % 6 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 19);

                // Each tick closes 15% of the remaining distance: 100 px becomes 85, then about
                // 72.3. After 25 ticks about 1.7% (0.85^25 ≈ 0.017) remains, and the state
                // switches to Standing without snapping to the target.
                X += (_wireSwingLandingX - X) * 0.15f;
                Y += (_wireSwingLandingY - Y) * 0.15f;

                if (_actionTimer >= 25)
                {
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                }
            }
        }

        // ========== ワイヤー二段階掴み ==========
        
        private void StartWireDoubleGrab()
        {
            // No anchor is set up here; the motion below only uses the angle and velocity, with
            // the initial swing direction following FacingRight.
            State = PictogramState.WireDoubleGrab;
            AnimationFrame = 0;
            _actionTimer = 0;
            _wireSwingAngle = 0f;
            _wireSwingAngularVel = FacingRight ? 0.08f : -0.08f;
        }
        
        /// <summary>
        /// The angular acceleration has the same sign as sin(angle), so the angle keeps moving away
        /// from 0 instead of oscillating. X shifts by up to 3 px per tick and Y always sinks by
        /// between 0 and 0.5 px per tick.
        /// </summary>
        private void UpdateWireDoubleGrab()
        {
            _actionTimer++;
            
            // 二段階掴み振り子運動
            _wireSwingAngularVel += 0.004f * (float)Math.Sin(_wireSwingAngle);
            // Damping of 0.5% per tick.
            _wireSwingAngularVel *= 0.995f;
            _wireSwingAngle += _wireSwingAngularVel;
            
            X += (float)Math.Sin(_wireSwingAngle) * 3f;
            Y += Math.Abs((float)Math.Cos(_wireSwingAngle)) * 0.5f;
            
            if (_animationTick % 5 == 0)
            {
                // Frames advance every 5th animation tick and wrap by the WireDoubleGrabSprites
                // length.
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireDoubleGrabSprites.Length;
            }
            
            // Ends after 120 ticks or when Y comes within 50 px of the bottom of the primary
            // screen; no ground probe is made.
            if (_actionTimer > 120 || Y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 50)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤーらせん降下 ==========
        
        private void StartWireSpiral()
        {
            State = PictogramState.WireSpiral;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        /// <summary>
        /// Angle grows 0.15 rad per tick and the radius 0.1 px per tick, so the sideways step
        /// cos(angle) * radius * 0.3 swings back and forth with rising amplitude. Example: tick 10
        /// gives cos(1.5) * 3 * 0.3 ≈ 0.06 px, tick 20 gives cos(3) * 4 * 0.3 ≈ -1.19 px. Y drops a
        /// steady 1.5 px per tick.
        /// </summary>
        private void UpdateWireSpiral()
        {
            _actionTimer++;
            
            // らせん降下の運動
            float spiralAngle = _actionTimer * 0.15f;
            float spiralRadius = 2f + _actionTimer * 0.1f;
            
            X += (float)Math.Cos(spiralAngle) * spiralRadius * 0.3f;
            Y += 1.5f;
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireSpiralSprites.Length;
            }
            
            // After 100 ticks the sprite has dropped 150 px; reaching within 50 px of the screen
            // bottom ends it sooner.
            if (_actionTimer > 100 || Y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 50)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤー高速移動 ==========
        
        private void StartWireBoost()
        {
            State = PictogramState.WireBoost;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        /// <summary>
        /// For timer values 1 to 29 the sprite recoils 1 px per tick against its facing (29 px in
        /// all). From tick 30 the speed is (timer - 30) * 0.8, growing linearly: 8 px per tick at
        /// tick 40 and 40 px per tick at tick 80.
        /// </summary>
        private void UpdateWireBoost()
        {
            _actionTimer++;
            
            // 高速移動
            if (_actionTimer < 30)
            {
                X += FacingRight ? -1 : 1; // 反動でわずかに反対方向
            }
            else
            {
                float speed = (_actionTimer - 30) * 0.8f;
                X += FacingRight ? speed : -speed;
            }
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireBoostSprites.Length;
            }
            
            // Ends after 80 ticks or once X leaves the screen width; X is then clamped so the
            // whole sprite lies between 0 and the right edge.
            if (_actionTimer > 80 || X < 0 || X > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
                X = Math.Clamp(X, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - SpriteSize);
            }
        }

        // ========== ワイヤー逆方向飛行 ==========
        
        private void StartWireReverse()
        {
            State = PictogramState.WireReverse;
            AnimationFrame = 0;
            _actionTimer = 0;
            _wireSwingAngle = 0f;
            // Starts swinging against the facing direction at 0.06 rad per tick.
            _wireSwingAngularVel = FacingRight ? -0.06f : 0.06f;
        }
        
        /// <summary>
        /// The sin term has the same sign as the angle, as in UpdateWireDoubleGrab. Only X moves,
        /// by sin(angle) * 2.5 px per tick, with no edge or ground checks; it ends after 100 ticks.
        /// </summary>
        private void UpdateWireReverse()
        {
            _actionTimer++;
            
            // 逆方向の振り子運動
            _wireSwingAngularVel += 0.003f * (float)Math.Sin(_wireSwingAngle);
            _wireSwingAngularVel *= 0.996f;
            _wireSwingAngle += _wireSwingAngularVel;
            
            X += (float)Math.Sin(_wireSwingAngle) * 2.5f;
            
            if (_animationTick % 5 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireReverseSprites.Length;
            }
            
            if (_actionTimer > 100)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤー解放ジャンプ ==========
        
        private void StartWireJumpRelease()
        {
            State = PictogramState.WireJumpRelease;
            AnimationFrame = 0;
            _actionTimer = 0;
            // Resets the phase field that the other wire stunts share, so this stunt always begins
            // in the hanging phase.
            _wireSwingPhase = 0;
        }
        
        /// <summary>
        /// Phase 0 sways X by sin(timer * 0.1) * 3 px for 41 ticks. Phase 1 is ballistic: launched
        /// at -8 px per tick with 0.3 px of gravity per tick, it rises for 27 ticks (8, 7.7, ...,
        /// 0.2) and climbs about 110 px before falling.
        /// </summary>
        private void UpdateWireJumpRelease()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0)
            {
                // ワイヤーにつかまっている
                float swing = (float)Math.Sin(_actionTimer * 0.1f) * 3f;
                X += swing;
                
                if (_actionTimer > 40)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    VelocityY = -8f; // ジャンプ
                    VelocityX = FacingRight ? 5 : -5;
                }
            }
            else
            {
                // 空中をジャンプ
                X += VelocityX;
                Y += VelocityY;
                VelocityY += 0.3f;
            }
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireJumpReleaseSprites.Length;
            }
            
            // The exit is checked only in flight: near the screen bottom or after 60 flight ticks.
            // Y is limited to at most screen height minus SpriteSize minus 40.
            if (_wireSwingPhase == 1 && (Y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 50 || _actionTimer > 60))
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
                Y = Math.Min(Y, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - SpriteSize - 40);
            }
        }

        // ========== ワイヤージグザグ飛行 ==========
        
        private void StartWireZigzag()
        {
            State = PictogramState.WireZigzag;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        /// <summary>
        /// (_actionTimer / 20) % 2 flips direction every 20 ticks: timer 1 to 19 moves right 57 px,
        /// then 20 to 39 moves left 60 px, and so on, while Y drops 1 px per tick.
        /// </summary>
        private void UpdateWireZigzag()
        {
            _actionTimer++;
            
            // ジグザグ飛行
            float zigDirection = ((_actionTimer / 20) % 2 == 0) ? 1 : -1;
            X += zigDirection * 3f;
            Y += 1f;
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireZigzagSprites.Length;
            }
            
            // Ends after 100 ticks or within 50 px of the screen bottom.
            if (_actionTimer > 100 || Y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 50)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤースリングショット ==========
        
        private void StartWireSlingshot()
        {
            State = PictogramState.WireSlingshot;
            AnimationFrame = 0;
            _actionTimer = 0;
            _wireSwingPhase = 0;
        }
        
        /// <summary>
        /// The pull-back phase lowers Y 2 px per tick and switches at timer 36, so it sinks 72 px.
        /// The launch at -12 px per tick with gravity 0.4 rises for 30 ticks, about 186 px.
        /// </summary>
        private void UpdateWireSlingshot()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0)
            {
                // 引き伸ばし
                Y += 2f; // ワイヤーを引っ張る
                
                if (_actionTimer > 35)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    VelocityY = -12f; // 高速発射
                    VelocityX = FacingRight ? 3 : -3;
                }
            }
            else
            {
                // 発射
                X += VelocityX;
                Y += VelocityY;
                VelocityY += 0.4f;
            }
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireSlingshotSprites.Length;
            }
            
            // As with the jump release, the exit is checked only after launch: near the bottom or
            // after 50 flight ticks, with Y limited to height minus SpriteSize minus 40.
            if (_wireSwingPhase == 1 && (Y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 50 || _actionTimer > 50))
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
                Y = Math.Min(Y, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - SpriteSize - 40);
            }
        }

        // ========== ワイヤー掴み蹴り ==========
        
        private void StartWireGrappleKick()
        {
            State = PictogramState.WireGrappleKick;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        /// <summary>
        /// Moves 4 px per tick toward the facing side for timer values 1 to 29 (116 px), then holds
        /// still while frames play until tick 61.
        /// </summary>
        private void UpdateWireGrappleKick()
        {
            _actionTimer++;
            
            if (_actionTimer < 30)
            {
                // ワイヤーにつかみ
                X += (FacingRight ? 4 : -4);
            }
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireGrappleKickSprites.Length;
            }
            
            if (_actionTimer > 60)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤー空中回転 ==========
        
        private void StartWireBackflip()
        {
            State = PictogramState.WireBackflip;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        /// <summary>
        /// sin(timer * π / 60) is positive for ticks 1 to 59, so Y rises by up to 3 px per tick (at
        /// tick 30), about 115 px in all. After tick 60 the sign flips and the sprite sinks
        /// slightly until the end at tick 71. X drifts 1 px per tick against the facing.
        /// </summary>
        private void UpdateWireBackflip()
        {
            _actionTimer++;
            
            // ワイヤースイング中に後方宙返り
            float arcHeight = (float)Math.Sin((_actionTimer) * Math.PI / 60) * 30f;
            
            Y -= arcHeight * 0.1f;
            X += FacingRight ? -1 : 1;
            
            if (_animationTick % 4 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireBackflipSprites.Length;
            }
            
            if (_actionTimer > 70)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤースイングアクロバット ==========
        
        private void StartWireAcrobat()
        {
            State = PictogramState.WireAcrobat;
            AnimationFrame = 0;
            _actionTimer = 0;
            _wireSwingAngle = 0f;
            // The angle and its velocity are seeded, but the position below is driven only by the
            // timer.
            _wireSwingAngularVel = 0.05f;
        }
        
        /// <summary>
        /// X sways by sin(timer * 0.08) * 4 px per tick, a period of about 78.5 ticks; frames
        /// advance every 3rd animation tick. It ends after 100 ticks.
        /// </summary>
        private void UpdateWireAcrobat()
        {
            _actionTimer++;
            
            // ねじり・回転するアクロバット
            _wireSwingAngle += _wireSwingAngularVel;
            float twist = (float)Math.Sin(_actionTimer * 0.08f) * 4f;
            
            X += twist;
            
            if (_animationTick % 3 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WireAcrobatSprites.Length;
            }
            
            if (_actionTimer > 100)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== ワイヤー振り子 ==========
        
        private void StartWirePendulum()
        {
            // Picks a random side with an upward preference; if no anchor is found, the character
            // just stands, and the other swing fields are left as they were.
            var anchor = FindWireAnchorPoint(_random.Next(2) == 0, preferUp: true);
            if (!anchor.found)
            {
                State = PictogramState.Standing;
                return;
            }
            
            _wireSwingAnchorX = anchor.x;
            _wireSwingAnchorY = anchor.y;
            // Length and angle come from the current position; Atan2(dx, dy) matches the
            // sin-for-X, cos-for-Y convention used in the update, so the first tick keeps the
            // sprite in place.
            _wireSwingLength = (float)Math.Sqrt(Math.Pow(X - _wireSwingAnchorX, 2) + Math.Pow(Y - _wireSwingAnchorY, 2));
            
            // 振り子角度を計算
            _wireSwingAngle = (float)Math.Atan2(X - _wireSwingAnchorX, Y - _wireSwingAnchorY);
            // Random initial direction, ±0.04 rad per tick.
            _wireSwingAngularVel = 0.04f * (_random.Next(2) == 0 ? 1 : -1);
            
            _wireSwingPhase = 0;
            _pendulumSwingCount = 0;
            State = PictogramState.WirePendulum;
            AnimationFrame = 0;
            _actionTimer = 0;
        }
        
        /// <summary>
        /// Phase 0 rises for 15 ticks (frames 0 to 2). Phase 1 is a true pendulum with weaker
        /// gravity (0.0025) and light damping (0.9995). Any other phase drops under gravity until
        /// it lands or hands off to Falling.
        /// </summary>
        private void UpdateWirePendulum()
        {
            _actionTimer++;
            
            if (_wireSwingPhase == 0)
            {
                // 掴み上昇
                if (_animationTick % 4 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 2);
                
                if (_actionTimer >= 15)
                {
                    _wireSwingPhase = 1;
                    _actionTimer = 0;
                    AnimationFrame = 3;
                }
            }
            else if (_wireSwingPhase == 1)
            {
                // 振り子運動中
                float prevAngle = _wireSwingAngle;
                
                // 振り子物理演算
                _wireSwingAngularVel -= 0.0025f * (float)Math.Sin(_wireSwingAngle);
                _wireSwingAngularVel *= 0.9995f; // 摩擦減衰（少なく）
                _wireSwingAngle += _wireSwingAngularVel;
                
                X = _wireSwingAnchorX + _wireSwingLength * (float)Math.Sin(_wireSwingAngle);
                Y = _wireSwingAnchorY + _wireSwingLength * (float)Math.Cos(_wireSwingAngle);
                
                // Facing follows the sign of the angular velocity, so the sprite turns at each end
                // of the swing.
                FacingRight = _wireSwingAngularVel > 0;
                
                // 振り子アニメーション
                if (_animationTick % 5 == 0)
                {
                    // Swing frames cycle 3 to 10, changing every 15 ticks.
                    AnimationFrame = 3 + (_actionTimer / 15) % 8;
                }
                
                // 振り子のカウント（ゼロクロス検出）
                if ((prevAngle > 0 && _wireSwingAngle <= 0) || (prevAngle < 0 && _wireSwingAngle >= 0))
                {
                    // Counts each change of sign of the angle, i.e. each pass through straight
                    // down; an angle landing exactly on 0 counts once.
                    _pendulumSwingCount++;
                }
                
                // 3-5回の振り子終了条件
                if (_pendulumSwingCount >= 3 + _random.Next(3) && Math.Abs(_wireSwingAngle) < 0.3f)
                {
                    // The threshold 3 + Next(3) is drawn again every tick (3, 4 or 5), so the
                    // release can come at any count from 3 once the angle is within 0.3 rad of
                    // vertical.
                    _wireSwingPhase = 2; // 解放準備へ
                    _actionTimer = 0;
                    AnimationFrame = 11;
                }
                
                // 画面端チェック
                var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                // Nearing either screen edge also forces the release phase, keeping the current
                // frame.
                if (X < 10 || X + SpriteSize > bounds.Width - 10)
                {
                    _wireSwingPhase = 2;
                    _actionTimer = 0;
                }
            }
            else
            {
                // 最終的に手を離して落下
                if (_animationTick % 6 == 0)
                    AnimationFrame = Math.Min(AnimationFrame + 1, 14);
                
                // The fall starts from whatever VelocityY holds and adds 0.5 px per tick; frames
                // step every 6th tick up to 14.
                VelocityY += 0.5f;
                Y += VelocityY;
                
                var ground = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
                if (ground != null && Y + SpriteSize >= ground.Value)
                {
                    Y = ground.Value - SpriteSize;
                    State = PictogramState.Standing;
                    _actionTimer = 0;
                    AnimationFrame = 0;
                    _landingGracePeriod = 30;
                    VelocityY = 0f;
                }
                else if (_actionTimer > 60)
                {
                    // After 60 ticks with no ground reached, control passes to the general Falling
                    // state with a fresh downward speed of 2.
                    State = PictogramState.Falling;
                    AnimationFrame = 0;
                    VelocityY = 2f;
                }
            }
        }

        // ========== 大ジャンプで壁へ ==========

        private void StartBigJumpToWall(float targetX, float targetY)
        {
            // Start and target are stored because the update interpolates from them every tick
            // rather than accumulating motion.
            _bigJumpStartX = X;
            _bigJumpStartY = Y;
            _bigJumpTargetX = targetX;
            _bigJumpTargetY = targetY; // 壁の上の方
            _bigJumpProgress = 0f;
            State = PictogramState.BigJumpToWall;
            AnimationFrame = 0;
            _actionTimer = 0;
        }

        private void UpdateBigJumpToWall()
        {
            _actionTimer++;
            // Progress rises 0.04 per tick, so t reaches 1 after about 25 ticks.
            _bigJumpProgress += 0.04f; // 約25フレームで完了

            if (_animationTick % 8 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.BigJumpToWallSprites.Length;

            // 放物線補間
            float t = _bigJumpProgress;
            X = _bigJumpStartX + (_bigJumpTargetX - _bigJumpStartX) * t;

            // 放物線の頂点高さ（ゴールとの高低差に応じて調整）
            float arcHeight = 100f + Math.Abs(_bigJumpTargetY - _bigJumpStartY) * 0.3f;
            // 4 * h * t * (1 - t) is 0 at both ends and h at t = 0.5. Example: start Y 500 and
            // target Y 300 give h = 100 + 200 * 0.3 = 160; at t = 0.5, Y = 500 - 100 - 160 = 240,
            // which is 60 px above the target.
            float parabola = 4f * arcHeight * t * (1f - t);
            Y = _bigJumpStartY + (_bigJumpTargetY - _bigJumpStartY) * t - parabola;

            FacingRight = _bigJumpTargetX > _bigJumpStartX;

            // The final snap puts the sprite exactly on the target regardless of the last t value.
            if (_bigJumpProgress >= 1.0f)
            {
                // 着地スナップ
                X = _bigJumpTargetX;
                Y = _bigJumpTargetY;
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== 空中殴打コンボ ==========

        private void UpdateMartialArtsCombo()
        {
            // Walks 2.5 px per tick; at the edges only the facing flips, and X is not clamped.
            _actionTimer++;
            float speed = 2.5f;
            X += FacingRight ? speed : -speed;

            if (_animationTick % 6 == 0)
            {
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.MartialArtsComboSprites.Length;
                // The combo index advances each time the new frame is a multiple of 10, including
                // the wrap back to 0.
                if (AnimationFrame % 10 == 0)
                    _martialArtsComboIndex++;
            }

            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            if (X <= 5f) FacingRight = true;
            else if (X >= bounds.Width - SpriteSize - 5) FacingRight = false;

            // Losing ground switches to Falling immediately and returns before the timeout check.
            if (ShouldFallFromGround()) 
            { 
                StartFalling(); 
                VelocityY = 0f; 
                AnimationFrame = 0; 
                return; 
            }
            // After 120 ticks it returns to Standing and clears the combo index; no landing grace
            // period is set here.
            if (_actionTimer > 120)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _martialArtsComboIndex = 0;
            }
        }

        // ========== つまづいて落下 ==========

        private void UpdateTripAndFall()
        {
            // Stumbles 1.5 px per tick for timer values 1 to 14, then 0.5 px for 15 to 39 (about
            // 33.5 px in all), then stays put until tick 81.
            _actionTimer++;
            if (_animationTick % 8 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.TripAndFallSprites.Length;

            // 最初のフレーム群はつまづいて少し歩いて倒れ込む動作
            if (_actionTimer < 15)
                X += FacingRight ? 1.5f : -1.5f;
            else if (_actionTimer < 40)
                X += FacingRight ? 0.5f : -0.5f;

            if (ShouldFallFromGround()) 
            { 
                StartFalling(); 
                VelocityY = 0f; 
                AnimationFrame = 0; 
                return; 
            }
            if (_actionTimer > 80)
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }

        // ========== スケートボード ==========

        private void UpdateSkateboard()
        {
            // Rides at 6 px per tick, flipping direction at either screen edge.
            _actionTimer++;
            float speed = 6f;
            X += FacingRight ? speed : -speed;

            if (_animationTick % 4 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.SkateboardSprites.Length;

            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            if (X <= 5f) FacingRight = true;
            else if (X >= bounds.Width - SpriteSize - 5) FacingRight = false;

            if (ShouldFallFromGround()) 
            { 
                StartFalling(); 
                VelocityY = 0f; 
                AnimationFrame = 0; 
                return; 
            }
            // Random.Next(120, 240) is drawn again each tick (upper bound excluded), so the ride
            // ends at a varying tick from 121 on rather than at one fixed length.
            if (_actionTimer > _random.Next(120, 240))
            {
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
            }
        }

        // ========== ウォールラン ==========

        private void StartWallRun(bool onLeft, float targetY)
        {
            // The side, start position and target height are stored for the update; the sprite
            // faces away from the wall it climbs.
            _wallRunOnLeft = onLeft;
            _wallRunStartX = X;
            _wallRunStartY = Y;
            _wallRunTargetY = targetY;
            State = PictogramState.WallRun;
            AnimationFrame = 0;
            _actionTimer = 0;
            // 壁の反対方向を向く
            FacingRight = !onLeft;
        }

        private void UpdateWallRun()
        {
            // Climbs 4 px per tick while X stays pinned 2 px from the stored start, recomputed
            // every tick rather than accumulated.
            _actionTimer++;
            float climbSpeed = 4f;
            Y -= climbSpeed;

            // Climbing more than 32 px above the top of the screen gives up and falls.
            if (Y < -32f)
            {
                StartFalling();
                VelocityY = 0f;
                AnimationFrame = 0;
                return;
            }

            // X を壁にぴったりつける
            if (_wallRunOnLeft)
                X = _wallRunStartX - 2f; // 壁の左面にピンと寄せる
            else
                X = _wallRunStartX + 2f; // 壁の右面にピンと寄せる

            if (_animationTick % 4 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WallRunSprites.Length;

            // Stops at the target height or after 60 ticks (240 px). Ground is probed 10 px beyond
            // the sprite on the side opposite the wall; if found, the sprite stands on it, shifted
            // 15 px that way, otherwise it stands where it is.
            if (Y <= _wallRunTargetY || _actionTimer > 60)
            {
                // 頂点（足場の上面）にスナップしながら着地
                int checkX = _wallRunOnLeft ? (int)X + SpriteSize + 10 : (int)X - 10;
                var groundY = _windowEnumerator.FindGroundBelow(checkX, (int)Y, SpriteSize);
                if (groundY != null)
                {
                    Y = groundY.Value - SpriteSize;
                    X = _wallRunOnLeft ? X + 15f : X - 15f;
                }
                State = PictogramState.Standing;
                _actionTimer = 0;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
        }

        // ========== 走りながら大ジャンプ ==========

        private void StartRunningHighJump(float targetX, float targetY)
        {
            // Only the targets, start point and phase 0 are recorded; the movement is left to the
            // running high jump update.
            _runningHighJumpTargetX = targetX;
            _runningHighJumpTargetY = targetY;
            _runningHighJumpStartX = X;
            _runningHighJumpStartY = Y;
            _runningHighJumpPhase = 0; // 準備
            State = PictogramState.RunningHighJump;
            AnimationFrame = 0;
            _actionTimer = 0;
        }

        // ========== 土下座 ==========

        private void UpdateDogeza()
        {
            // Holds still; the end threshold is redrawn each tick from 80 to 149.
            VelocityX = 0f;
            _actionTimer++;
            if (_actionTimer > _random.Next(80, 150))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== 鼻ちょうちんで眠る ==========

        private void UpdateSnotBubbleSleep()
        {
            // Sleeps with a slow frame cycle (every 10th tick) and, unlike the other idle poses,
            // wakes into Surprised rather than Standing.
            VelocityX = 0f;
            _actionTimer++;
            if (_animationTick % 10 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.SnotBubbleSprites.Length;
            if (_actionTimer > _random.Next(150, 300))
            {
                _actionTimer = 0;
                State = PictogramState.Surprised;
                AnimationFrame = 0;
            }
        }

        // ========== 驚き固まり ==========

        private void UpdateShocked()
        {
            // Same hold-and-random-timeout pattern as the other poses, ending after 60 to 119
            // ticks.
            VelocityX = 0f;
            _actionTimer++;
            if (_animationTick % 8 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.ShockedSprites.Length;
            if (_actionTimer > _random.Next(60, 120))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== アニメ走り ==========

        private void UpdateAnimeRun()
        {
            // Moves 4 px per tick, then SnapToGround and CheckRunningCollision run before the fall
            // check, so the fall check sees the adjusted position.
            _actionTimer++;
            float speed = 4f;
            VelocityX = FacingRight ? speed : -speed;

            // 足場に沿って移動する用に X, Y を標準化
            X += VelocityX;
            SnapToGround();
            CheckRunningCollision();

            if (_animationTick % 3 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.AnimeRunSprites.Length;

            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0f;
                AnimationFrame = 0;
                return;
            }

            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // Clamps X 5 px inside either edge and turns to face inward.
            if (X <= 5f) { X = 5f; FacingRight = true; }
            else if (X + SpriteSize >= bounds.Width - 5) { X = bounds.Width - SpriteSize - 5; FacingRight = false; }

            if (_actionTimer > _random.Next(80, 180))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== ブルブル震える ==========

        private void UpdateShivering()
        {
            // Fast frame cycle (every 3rd tick) with no movement; same random 80 to 149 tick
            // timeout.
            VelocityX = 0f;
            _actionTimer++;
            if (_animationTick % 3 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.ShiveringSprites.Length;
            if (_actionTimer > _random.Next(80, 150))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== 勝利のポーズ（ガッツポーズ） ==========

        private void UpdateVictoryPose()
        {
            // Stationary pose with frames every 8th tick and the same random timeout.
            VelocityX = 0f;
            _actionTimer++;
            if (_animationTick % 8 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.VictoryPoseSprites.Length;
            if (_actionTimer > _random.Next(80, 150))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== キョロキョロ見渡す ==========

        private void UpdateLookAround()
        {
            // Stationary pose with frames every 10th tick and the same random timeout.
            VelocityX = 0f;
            _actionTimer++;
            if (_animationTick % 10 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.LookAroundSprites.Length;
            if (_actionTimer > _random.Next(80, 150))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== 壁にぶつかってペチャッ ==========

        private void UpdateWallSplat()
        {
            // Holds still for a fixed 60 ticks; no frame stepping happens here.
            VelocityX = 0f;
            _actionTimer++;
            if (_actionTimer > 60)
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        // ========== 焦って走る（ビクビク加速） ==========

        private void UpdatePanicRun()
        {
            // Like the anime run at 5 px per tick but without SnapToGround, with frames every 2nd
            // tick and a 60 to 149 tick timeout.
            _actionTimer++;
            float speed = 5f;
            VelocityX = FacingRight ? speed : -speed;

            X += VelocityX;
            CheckRunningCollision();

            if (_animationTick % 2 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.PanicRunSprites.Length;

            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0f;
                AnimationFrame = 0;
                return;
            }

            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            if (X <= 5f) { X = 5f; FacingRight = true; }
            else if (X + SpriteSize >= bounds.Width - 5) { X = bounds.Width - SpriteSize - 5; FacingRight = false; }

            if (_actionTimer > _random.Next(60, 150))
            {
                _actionTimer = 0;
                State = PictogramState.Standing;
                AnimationFrame = 0;
            }
        }

        /// <summary>
        /// Rises by a speed picked from the current AnimationFrame % 4, and each frame lasts 5
        /// ticks. Over frames 0 to 3 the average rise is (0.5 + 3 + 2 + 0.3) / 4 = 1.45 px per
        /// tick, with a small sideways sway of sin(timer * 0.2) * 0.5.
        /// </summary>
        private void UpdateAirSwimming()
        {
            _actionTimer++;

            // 空気をかく動き：フレームごとに上昇速度を変える
            int phase = AnimationFrame % 4;
            float vy = phase switch
            {
                0 => -0.5f,   // 手をかく前半
                1 => -3f,     // 手をかいて浮上
                2 => -2f,     // 引く準備
                3 => -0.3f,   // キック準備
                _ => -1f
            };

            VelocityY = vy;
            Y += VelocityY;

            // 横に少し揺れながら泳ぐ
            X += (float)Math.Sin(_actionTimer * 0.2) * 0.5f;

            if (_animationTick % 5 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.AirSwimmingSprites.Length;

            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // X is moved flush to the edge before TryGrabWall is asked; if no grab happens, X is
            // set back 5 px inside.
            if (X <= 5f)
            {
                X = 0f;
                if (TryGrabWall()) return;
                X = 5f;
            }
            else if (X + SpriteSize >= bounds.Width - 5)
            {
                X = bounds.Width - SpriteSize;
                if (TryGrabWall()) return;
                X = bounds.Width - SpriteSize - 5;
            }

            // Reaching Y 50 stops the swim, starts a 60-tick swimming cooldown and switches to
            // Falling.
            if (Y <= 50f)
            {
                Y = 50f;
                _actionTimer = 0;
                _swimmingCooldown = 60;
                State = PictogramState.Falling;
                AnimationFrame = 0;
                VelocityY = 0f;
                return;
            }

            var ground = _windowEnumerator.FindGroundBelow((int)X + SpriteSize / 2, (int)Y, SpriteSize);
            // Ground within 10 px below the sprite's bottom counts as a landing, with the feet
            // snapped onto it.
            if (ground != null && Y + SpriteSize >= ground.Value - 10)
            {
                Y = ground.Value - SpriteSize;
                _actionTimer = 0;
                _swimmingCooldown = 60;
                State = PictogramState.Standing;
                AnimationFrame = 0;
                _landingGracePeriod = 30;
            }
            else if (_actionTimer > _random.Next(80, 150))
            {
                // With no ground, the swim times out after a random 80 to 149 ticks and drops into
                // Falling.
                _actionTimer = 0;
                _swimmingCooldown = 60;
                State = PictogramState.Falling;
                AnimationFrame = 0;
                VelocityY = 0f;
            }
        }

        /// <summary>
        /// Clamps X 5 px inside the screen edges, turning to face inward, then starts a fall if
        /// there is no ground underneath.
        /// </summary>
        private void CheckEdgeAndChangeDirection()
        {
            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

            if (X <= 5)
            {
                X = 5;
                FacingRight = true;
            }
            else if (X + SpriteSize >= bounds.Width - 5)
            {
                X = bounds.Width - SpriteSize - 5;
                FacingRight = false;
            }

            if (ShouldFallFromGround())
            {
                StartFalling();
                VelocityY = 0f;
                AnimationFrame = 0;
            }
        }
    }
}
