using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PictoRoam
{
    public partial class PictogramCharacter
    {
        /// <summary>
        /// The falling sheet holds 15 poses of 4 frames each; UpdateFalling cycles within one.
        /// </summary>
        private const int FallingPoseCount = 15;

        /// <summary>
        /// Ticks after a meeting before the figure can meet anyone again, so two figures that
        /// still overlap walk on instead of meeting over and over.
        /// </summary>
        private const int MeetingCooldown = 90;

        /// <summary>
        /// Arcs of the meeting states stay this low, so the ground under the figure is still found
        /// by the per-tick ground check.
        /// </summary>
        private const float MeetingArcHeight = 10f;

        /// <summary>
        /// The list is kept by reference, so figures added to it later are met too.
        /// </summary>
        public void SetOtherCharacters(List<PictogramCharacter> others)
        {
            _otherCharacters = others;
        }

        /// <summary>
        /// Enters from above the screen at x and falls. Later spawns start higher, within the
        /// 100 px above the screen that the loop check allows, so they land one after another.
        /// </summary>
        public void SpawnFromTopDistributed(float x, int index, int count)
        {
            var screen = Screen.PrimaryScreen!.Bounds;
            X = Math.Clamp(x, 0, screen.Width - SpriteSize);
            Y = -SpriteSize - (count > 1 ? index * 60f / count : 0f);
            FacingRight = _random.Next(2) == 0;
            VelocityX = 0;
            VelocityY = 0;
            StartFalling();
        }

        /// <summary>
        /// Tray double-click: plays the Surprised state, which UpdateSurprised ends. A figure held
        /// by the mouse stays held.
        /// </summary>
        public void Surprise()
        {
            if (State == PictogramState.Grabbed) return;
            State = PictogramState.Surprised;
            _surprisedTimer = 0;
            _interactionTarget = null;
            VelocityX = 0;
            AnimationFrame = 0;
        }

        /// <summary>
        /// Held by the mouse: the figure is Grabbed and put where the cursor holds it.
        /// </summary>
        public void DragTo(float x, float y)
        {
            if (State != PictogramState.Grabbed)
            {
                State = PictogramState.Grabbed;
                _interactionTarget = null;
                VelocityX = 0;
                VelocityY = 0;
                AnimationFrame = 0;
            }
            X = x;
            Y = y;
        }

        /// <summary>
        /// Let go of by the mouse: the figure falls from where it was dropped.
        /// </summary>
        public void Release()
        {
            StartFalling();
            VelocityY = 0;
        }

        /// <summary>
        /// The anchor of the wire the figure hangs on, for the states that use one.
        /// </summary>
        public bool TryGetWireAnchor(out PointF anchor)
        {
            switch (State)
            {
                case PictogramState.WireAction:
                    anchor = new PointF(_wireTargetX, _wireTargetY);
                    return true;
                case PictogramState.WireSwingLeft:
                case PictogramState.WireSwingRight:
                case PictogramState.WireSwingUp:
                case PictogramState.WireSwingDiagonal:
                case PictogramState.WireSwingCombo:
                case PictogramState.WirePendulum:
                case PictogramState.TitanSwing:
                    anchor = new PointF(_wireSwingAnchorX, _wireSwingAnchorY);
                    return true;
                case PictogramState.TitanGrapple:
                case PictogramState.TitanAirDash:
                case PictogramState.TitanMultiWire:
                case PictogramState.TitanBoost:
                case PictogramState.TitanWireRecovery:
                    anchor = new PointF(_titanWireTargetX, _titanWireTargetY);
                    return true;
                default:
                    anchor = PointF.Empty;
                    return false;
            }
        }

        /// <summary>
        /// Enters the falling state from wherever the figure is, with one of the falling poses.
        /// The velocity is kept; callers that want a still start set it afterwards.
        /// </summary>
        private void StartFalling()
        {
            State = PictogramState.Falling;
            _actionTimer = 0;
            _interactionTarget = null;
            _fallingPoseOffset = _random.Next(FallingPoseCount) * 4;
            AnimationFrame = _fallingPoseOffset;
        }

        /// <summary>
        /// The frame for AnimationFrame, from the mirrored array when the figure faces left.
        /// </summary>
        private Bitmap GetAnimatedSprite(Bitmap[] frames, Bitmap[] flippedFrames)
        {
            var set = FacingRight ? frames : flippedFrames;
            return set[AnimationFrame % set.Length];
        }

        /// <summary>
        /// Puts a figure that left the screen back on the taskbar, under its last X on screen.
        /// </summary>
        private void RespawnOnGround()
        {
            var taskbar = _windowEnumerator.GetTaskbarRect();
            X = Math.Clamp(X, taskbar.Left, taskbar.Right - SpriteSize);
            Y = taskbar.Top - SpriteSize;
            VelocityX = 0;
            VelocityY = 0;
            State = PictogramState.Standing;
            AnimationFrame = 0;
            _actionTimer = 0;
            _fallRecoveryAttempts = 0;
            _interactionTarget = null;
            _landingGracePeriod = 45;
        }

        /// <summary>
        /// Shortens a wire to MaxWireLength from the figure's position, keeping its direction, and
        /// keeps the anchor on the screen.
        /// </summary>
        private void ClampWireTarget(ref float targetX, ref float targetY)
        {
            float dx = targetX - X;
            float dy = targetY - Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length > MaxWireLength)
            {
                targetX = X + dx / length * MaxWireLength;
                targetY = Y + dy / length * MaxWireLength;
            }

            var screen = Screen.PrimaryScreen!.Bounds;
            targetX = Math.Clamp(targetX, 0, screen.Width);
            targetY = Math.Clamp(targetY, 0, screen.Height);
        }

        // ========== EDGE SEEKING ==========

        /// <summary>
        /// The ground under the figure has gone but its window is remembered: run to the nearer
        /// edge of that window and drop from there.
        /// </summary>
        private void StartEdgeSeeking()
        {
            float centerX = X + SpriteSize / 2f;
            bool leftIsNearer = centerX - _lastGroundWindowRect.Left <= _lastGroundWindowRect.Right - centerX;
            _edgeSeekingTargetX = leftIsNearer ? _lastGroundWindowRect.Left - SpriteSize : _lastGroundWindowRect.Right;
            FacingRight = !leftIsNearer;
            State = PictogramState.EdgeSeeking;
            _edgeSeekingTimer = 0;
            _actionTimer = 0;
            VelocityY = 0;
            AnimationFrame = 0;
            RecordAction(PictogramState.EdgeSeeking);
        }

        private void UpdateEdgeSeeking()
        {
            _edgeSeekingTimer++;
            VelocityX = FacingRight ? RunSpeed : -RunSpeed;
            X += VelocityX;

            if (_animationTick % RunAnimationSpeed == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.RunningSprites.Length;

            var screen = Screen.PrimaryScreen!.Bounds;
            X = Math.Clamp(X, 0, screen.Width - SpriteSize);

            // The run ends at the edge, at the screen border, or after two seconds at the latest;
            // the figure then drops with its running speed.
            bool reachedEdge = FacingRight ? X >= _edgeSeekingTargetX : X <= _edgeSeekingTargetX;
            bool atScreenBorder = X <= 0 || X >= screen.Width - SpriteSize;
            if (reachedEdge || atScreenBorder || _edgeSeekingTimer > 120)
            {
                _lastGroundWindowRect = Rectangle.Empty;
                StartFalling();
                VelocityY = 0;
            }
        }

        // ========== MEETING OTHER FIGURES ==========

        private static bool CanMeet(PictogramState state) =>
            state == PictogramState.Standing || state == PictogramState.Walking ||
            state == PictogramState.Running || state == PictogramState.SlowWalk ||
            state == PictogramState.Skipping;

        /// <summary>
        /// A figure on the ground that walks into another one on the ground starts a meeting with
        /// it: both enter a paired state at once (push, jump over, side-step and yield, or a judo
        /// throw) and both go on walking when it ends.
        /// </summary>
        private void CheckCharacterCollision()
        {
            if (_collisionCooldown > 0)
            {
                _collisionCooldown--;
                return;
            }
            if (_otherCharacters == null || !CanMeet(State)) return;

            foreach (var other in _otherCharacters)
            {
                if (other == this || other._collisionCooldown > 0 || !CanMeet(other.State)) continue;
                if (Math.Abs(X - other.X) >= SpriteSize * 0.8f || Math.Abs(Y - other.Y) >= SpriteSize * 0.5f) continue;
                // Only the figure walking into the other one starts the meeting.
                if (FacingRight != other.X >= X) continue;

                StartMeeting(other);
                return;
            }
        }

        private void StartMeeting(PictogramCharacter other)
        {
            foreach (var figure in new[] { this, other })
            {
                figure._interactionTimer = 0;
                figure._actionTimer = 0;
                figure.VelocityX = 0;
                figure.AnimationFrame = 0;
            }
            _interactionTarget = other;
            other._interactionTarget = this;
            other.FacingRight = !FacingRight;

            int direction = FacingRight ? 1 : -1;
            int roll = _random.Next(100);
            if (roll < 30)
            {
                State = PictogramState.PushingOther;
                other.State = PictogramState.BeingPushed;
            }
            else if (roll < 55)
            {
                State = PictogramState.JumpOverOther;
                other.State = PictogramState.Yielding;
                StartArc(other.X + direction * (SpriteSize + 8), Y);
            }
            else if (roll < 80)
            {
                State = PictogramState.SideStep;
                other.State = PictogramState.Yielding;
            }
            else
            {
                // Tomoe nage: the figure rolls back and throws the other over itself to land
                // behind it.
                State = PictogramState.TomoeNage;
                other.State = PictogramState.BeingThrown;
                other.StartArc(X - direction * SpriteSize * 2, other.Y);
            }
            RecordAction(State);
            other.RecordAction(other.State);
        }

        private void EndMeeting()
        {
            _interactionTarget = null;
            _interactionTimer = 0;
            _collisionCooldown = MeetingCooldown;
            _actionTimer = 0;
            AnimationFrame = 0;
            State = PictogramState.Walking;
        }

        private void StartArc(float targetX, float targetY)
        {
            var screen = Screen.PrimaryScreen!.Bounds;
            _throwStartX = X;
            _throwStartY = Y;
            _throwTargetX = Math.Clamp(targetX, 0, screen.Width - SpriteSize);
            _throwTargetY = targetY;
            _throwProgress = 0f;
        }

        /// <summary>
        /// Moves one step along the arc from the throw start to the throw target; true once there.
        /// </summary>
        private bool StepArc(float step)
        {
            _throwProgress = Math.Min(1f, _throwProgress + step);
            X = _throwStartX + (_throwTargetX - _throwStartX) * _throwProgress;
            Y = _throwStartY + (_throwTargetY - _throwStartY) * _throwProgress
                - (float)Math.Sin(_throwProgress * Math.PI) * MeetingArcHeight;
            return _throwProgress >= 1f;
        }

        private bool PartnerIsIn(params PictogramState[] states) =>
            _interactionTarget != null && _interactionTarget._interactionTarget == this &&
            Array.IndexOf(states, _interactionTarget.State) >= 0;

        private void UpdatePushingOther()
        {
            _interactionTimer++;
            X += FacingRight ? 1f : -1f;
            if (_animationTick % WalkAnimationSpeed == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.WalkingSprites.Length;

            if (_interactionTimer > 60 || !PartnerIsIn(PictogramState.BeingPushed))
            {
                EndMeeting();
                return;
            }
            CheckEdgeAndChangeDirection();
        }

        private void UpdateBeingPushed()
        {
            _interactionTimer++;
            if (!PartnerIsIn(PictogramState.PushingOther))
            {
                EndMeeting();
                return;
            }
            X += _interactionTarget!.FacingRight ? 1f : -1f;
            if (_animationTick % 4 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.BumpedSprites.Length;
            CheckEdgeAndChangeDirection();
        }

        private void UpdateJumpOverOther()
        {
            _interactionTimer++;
            int frames = SpriteCache.SimpleJumpSprites.Length;
            AnimationFrame = Math.Min((int)(_throwProgress * frames), frames - 1);
            if (StepArc(1f / 24))
                EndMeeting();
        }

        private void UpdateSideStep()
        {
            _interactionTimer++;
            // Steps back out of the other's way, then waits for it to pass.
            if (_interactionTimer <= 16)
                X += FacingRight ? -1f : 1f;
            if (_interactionTimer > 40)
                EndMeeting();
        }

        private void UpdateYielding()
        {
            _interactionTimer++;
            VelocityX = 0;
            if (_animationTick % 8 == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.LookAroundSprites.Length;
            if (_interactionTimer > 120 || !PartnerIsIn(PictogramState.JumpOverOther, PictogramState.SideStep))
                EndMeeting();
        }

        private void UpdateTomoeNage()
        {
            _interactionTimer++;
            VelocityX = 0;
            if (_animationTick % BreakdanceAnimationSpeed == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.BreakdanceSprites.Length;
            if (_interactionTimer > 40)
                EndMeeting();
        }

        private void UpdateBeingThrown()
        {
            _interactionTimer++;
            if (_animationTick % FallAnimationSpeed == 0)
                AnimationFrame = (AnimationFrame + 1) % SpriteCache.FallingSprites.Length;
            if (StepArc(1f / 36))
                EndMeeting();
        }
    }
}
