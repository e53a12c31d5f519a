/*
 * Implements the core analytics interface with App Center. Init starts App Center with analytics
 * and crash reporting, and TrackEvent records a named event. Both catch every exception, so an
 * analytics failure never reaches the caller.
 */
using System;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Libra.Core.Service;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Libra.Droid.Code.Common.Service
{
    public class AnalyticsService : IAnalyticsService
    {
        private const string AppCenterKey = "YOUR_APPCENTER_SECRET";

        public void Init()
        {
            try
            {
                AppCenter.Start(AppCenterKey, typeof(Analytics), typeof(Crashes));
            }
            catch (Exception)
            { }
        }

        public void TrackEvent(string name)
        {
            try
            {
                Analytics.TrackEvent(name);
            }
            catch (Exception)
            { }
        }
    }
}
