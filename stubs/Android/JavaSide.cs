// Stand-in for the Android side of the LightGame ad SDK and the Java classes it hands to Unity.
// Each class stands under its Java class name, so AndroidJavaObject and AndroidJavaClass reach it.
using System.Collections.Generic;
using FenvaDex.Union;

namespace java.util
{
    public class ArrayList : List<object>
    {
        public int size()
        {
            return Count;
        }

        public object get(int index)
        {
            return this[index];
        }
    }
}

namespace android.app
{
    public class Activity
    {
    }
}

namespace com.fenvadex.android
{
    public class NativeAdManager
    {
        private static readonly NativeAdManager nativeAdManager = new NativeAdManager();

        public static NativeAdManager getNativeAdManager()
        {
            return nativeAdManager;
        }

        public void showNativeBannerAd(global::android.app.Activity activity, LGNativeAd ad)
        {
            Log.D("[LightGame stand-in] native banner ad shown on " + activity + ": " + ad);
        }
    }
}
