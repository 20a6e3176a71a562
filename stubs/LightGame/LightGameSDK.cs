// Stand-in for the LightGame ad SDK: an ad service, not rebuilt here. It answers at once, and each load
// builds its ad from the request, so the ad carries what the code asked for.
using UnityEngine;

namespace FenvaDex.Union
{
    public static class LightGameSdkHelper
    {
        public static readonly LightGameSDK LightGameSDK = new LightGameSDK();
    }

    public class LightGameSDK
    {
        private static readonly AndroidJavaObject activity = new AndroidJavaObject(new android.app.Activity());
        private readonly LGAdManager adManager = new LGAdManager();

        public static AndroidJavaObject GetActivity() {
            return activity;
        }

        public LGAdManager GetADManager() {
            return adManager;
        }
    }

    public static class Log
    {
        public static void D(string message) {
            Debug.Log(message);
        }

        public static void E(string message) {
            Debug.LogError(message);
        }
    }

    public class LGAdManager
    {
        // The stand-in's ads open nothing when clicked; this is the interaction type they report.
        internal const int InteractionType = 0;

        public void LoadFullScreenVideoAd(LGFullScreenVideoAdDTO request, ILGFullScreenVideoAdCallback callback) {
            callback.OnFullScreenVideoAdLoad(new LGFullScreenVideoAd(request));
        }

        public void LoadExpressFullScreenAd(LGFullScreenVideoAdDTO request, ILGFullScreenVideoAdCallback callback) {
            request.SetCurrentAdIsExpress(true);
            callback.OnFullScreenVideoAdLoad(new LGExpressFullscreenAd(request));
        }

        public void LoadRewardVideoAd(LGRewardVideoAdDTO request, ILGRewardVideoAdCallback callback) {
            callback.OnRewardVideoAdLoad(new LGRewardVideoAd(request));
        }

        public void LoadExpressRewardAd(LGRewardVideoAdDTO request, ILGRewardVideoAdCallback callback) {
            request.SetCurrentAdIsExpress(true);
            callback.OnRewardVideoAdLoad(new LGExpressRewardAd(request));
        }

        public void loadExpressAd(AdSlot adSlot, ILGExpressAdListener listener) {
            java.util.ArrayList ads = new java.util.ArrayList();
            AndroidJavaObject handle = new AndroidJavaObject(ads);
            for (int index = 0; index < adSlot.adCount; index++) {
                ads.Add(new LGExpressAd(handle, index, adSlot));
            }
            listener.OnExpressAdLoad((LGExpressAd)ads.get(0));
        }

        public void showExpressAd(AndroidJavaObject adObject, float x, float y,
            ILGExpressAdInteractionListener interactionListener, ILGDislikeInteractionCallback dislikeCallback) {
            LGExpressAd ad = (LGExpressAd)adObject.target;
            Log.D("[LightGame stand-in] show express ad code:" + ad.adSlot.codeId + " index:" + ad.index + " at " + x + "," + y);
            interactionListener.OnAdViewRenderSucc(ad, ad.adSlot.expressViewWidth, ad.adSlot.expressViewHeight);
            interactionListener.OnAdShow(ad);
        }

        public void LoadNativeAd(LGNativeBannerAdDTO request, ILGNativeBannerAdCallback callback) {
            LGNativeAd ad = new LGNativeAd(request);
            callback.OnNativeAdLoad(new AndroidJavaObject(new java.util.ArrayList { ad }), ad);
        }

        public void loadStrategySplashAd(AdSlot adSlot, ILGStrategySplashAdListener listener) {
            listener.OnSplashAdLoad(new LGSplashAd(adSlot));
        }

        public void ShowSplashAd(LGSplashAd ad, ILGSplashAdInteractionListener listener) {
            Log.D("[LightGame stand-in] show splash ad code:" + ad.adSlot.codeId);
            listener.OnAdShow(InteractionType);
            listener.OnAdTimeOver();
            listener.OnAdClose();
        }
    }
}
