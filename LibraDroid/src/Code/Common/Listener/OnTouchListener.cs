using System;
using Android.Views;

namespace Libra.Droid.Code.Common.Listener
{
    /// <summary>
    /// Turns raw touches into a pan (start, moves, end) or, when the finger barely moved, a tap.
    /// </summary>
    public class OnTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        /// <summary>
        /// Movement in pixels a finger may make and still count as a tap.
        /// </summary>
        private const float TapSlop = 10;

        private readonly Action<float> _panStarted;
        private readonly Action<TouchListenerPanMoveArgs> _panMoved;
        private readonly Action _panEnded;
        private readonly Action _itemSelected;

        private float _startX;
        private float _startY;
        private bool _isPanning;

        public OnTouchListener(Action<float> panStarted, Action<TouchListenerPanMoveArgs> panMoved, Action panEnded, Action itemSelected)
        {
            _panStarted = panStarted;
            _panMoved = panMoved;
            _panEnded = panEnded;
            _itemSelected = itemSelected;
        }

        /// <summary>
        /// Raw (screen) coordinates are used because the view itself moves while it is panned.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _startX = e.RawX;
                    _startY = e.RawY;
                    _isPanning = false;
                    _panStarted?.Invoke(_startX);
                    break;
                case MotionEventActions.Move:
                    var movedX = e.RawX - _startX;
                    var movedY = e.RawY - _startY;
                    if (!_isPanning && Math.Abs(movedX) < TapSlop && Math.Abs(movedY) < TapSlop)
                        break;

                    _isPanning = true;
                    _panMoved?.Invoke(new TouchListenerPanMoveArgs(movedX, movedY));
                    break;
                case MotionEventActions.Up:
                    if (_isPanning)
                        _panEnded?.Invoke();
                    else
                        _itemSelected?.Invoke();
                    break;
                case MotionEventActions.Cancel:
                    // A parent took the gesture over (e.g. the list scrolls), so it is no tap.
                    if (_isPanning)
                        _panEnded?.Invoke();
                    break;
            }

            // Claiming the touch is what makes the moves and the release arrive here.
            return true;
        }
    }

    /// <summary>
    /// Distance from where the touch started, negative to the left and up.
    /// </summary>
    public class TouchListenerPanMoveArgs : EventArgs
    {
        public TouchListenerPanMoveArgs(float movedX, float movedY)
        {
            MovedX = movedX;
            MovedY = movedY;
        }

        public float MovedX { get; }

        public float MovedY { get; }
    }
}
