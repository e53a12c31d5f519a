/*
 * Runs per-frame callbacks through Android's animation system. Each frame's interpolated time goes
 * to an optional step callback, and an optional completion callback fires at the end. A listener
 * sets and clears a running flag around the animation.
 */
using System;
using Android.Views.Animations;
using Libra.Droid.Code.Common.Listener;

namespace Libra.Droid.Code.Common.Helper
{
    public class AnimationHelper : Animation
    {
        private readonly Action<float> _runStepListener;
        private readonly Action _animationCompleted;
        private bool _animationRunning;

        public AnimationHelper(long duration, long delay, Action<float> runStepListener = null, Action animationCompleted = null)
        {
            Duration = duration;
            StartOffset = delay;

            _runStepListener = runStepListener;
            _animationCompleted = animationCompleted;
            SetAnimationListener(new AnimationListener(AnimationStarted, null, AnimationEnded));
        }

        /// <summary>
        /// The flag check drops any frame that arrives before the start callback or after the end
        /// callback.
        /// </summary>
        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            if (_animationRunning)
            {
                _runStepListener?.Invoke(interpolatedTime);
            }
        }

        private void AnimationStarted()
        {
            _animationRunning = true;
        }

        private void AnimationEnded()
        {
            _animationRunning = false;
            _animationCompleted?.Invoke();
        }
    }
}
