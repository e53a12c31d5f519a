using System;
using Android.Views.Animations;

namespace Libra.Droid.Code.Common.Listener
{
    /// <summary>
    /// Lets callers pass lambdas where Android wants a listener object; any action may be null.
    /// </summary>
    public class AnimationListener : Java.Lang.Object, Animation.IAnimationListener
    {
        private readonly Action _animationStarted;
        private readonly Action _animationRepeated;
        private readonly Action _animationEnded;

        /// <summary>
        /// Any action may be null and is then skipped.
        /// </summary>
        public AnimationListener(Action animationStarted, Action animationRepeated, Action animationEnded)
        {
            _animationStarted = animationStarted;
            _animationRepeated = animationRepeated;
            _animationEnded = animationEnded;
        }

        /// <summary>
        /// The animation argument is ignored, so one listener cannot tell apart several animations
        /// it is attached to.
        /// </summary>
        public void OnAnimationStart(Animation animation) => _animationStarted?.Invoke();

        public void OnAnimationRepeat(Animation animation) => _animationRepeated?.Invoke();

        public void OnAnimationEnd(Animation animation) => _animationEnded?.Invoke();
    }
}
