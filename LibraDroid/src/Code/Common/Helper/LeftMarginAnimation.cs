using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Libra.Droid.Code.Common.Helper
{
    /// <summary>
    /// Slides a view by its RelativeLayout left margin, from the margin it has when created to the
    /// given one, so the views beside it are laid out anew on every step.
    /// </summary>
    public class LeftMarginAnimation : Animation
    {
        private readonly View _view;
        private readonly int _fromLeftMargin;
        private readonly int _toLeftMargin;

        public LeftMarginAnimation(View view, int toLeftMargin)
        {
            _view = view;
            _fromLeftMargin = ((RelativeLayout.LayoutParams)view.LayoutParameters).LeftMargin;
            _toLeftMargin = toLeftMargin;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            var layoutParams = (RelativeLayout.LayoutParams)_view.LayoutParameters;
            layoutParams.LeftMargin = (int)(_fromLeftMargin + (_toLeftMargin - _fromLeftMargin) * interpolatedTime);
            _view.LayoutParameters = layoutParams;
        }
    }
}
