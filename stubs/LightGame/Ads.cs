// Stand-in for the LightGame ad SDK's ads: each is built from its request and, when shown,
// prints one line naming it and plays through its interaction callback at once.
using UnityEngine;

namespace FenvaDex.Union
{
    public enum LGBURitSceneType
    {
        BURitSceneType_custom,
        BURitSceneType_game_gift_bonus
    }

    public class LGFullScreenVideoAd
    {
        private readonly LGFullScreenVideoAdDTO request;
        private ILGFullScreenVideoAdInteractionCallback interactionCallback;

        internal LGFullScreenVideoAd(LGFullScreenVideoAdDTO request) {
            this.request = request;
        }

        public void SetInteractionCallback(ILGFullScreenVideoAdInteractionCallback interactionCallback) {
            this.interactionCallback = interactionCallback;
        }

        // The stand-in's ads download no app, so the download callback is never called.
        public void SetDownloadCallback(ILGAppDownloadCallback downloadCallback) {
        }

        public int GetInteractionType() {
            return LGAdManager.InteractionType;
        }

        public void ShowFullScreenVideoAd() {
            Play(null);
        }

        public void ShowFullScreenVideoAdWithScene(LGBURitSceneType sceneType, string sceneName) {
            Play(sceneType + "/" + sceneName);
        }

        private void Play(string scene) {
            Log.D(request.Describe("full screen video ad", scene));
            interactionCallback.OnAdShow();
            interactionCallback.OnVideoComplete();
            interactionCallback.OnAdClose();
        }
    }

    public class LGExpressFullscreenAd : LGFullScreenVideoAd
    {
        internal LGExpressFullscreenAd(LGFullScreenVideoAdDTO request) : base(request) {
        }
    }

    public class LGRewardVideoAd
    {
        private readonly LGRewardVideoAdDTO request;
        private ILGRewardAdInteractionCallback interactionCallback;

        internal LGRewardVideoAd(LGRewardVideoAdDTO request) {
            this.request = request;
        }

        // The flag is the real SDK's; the stand-in plays the ad the same either way.
        public void SetInteractionCallback(ILGRewardAdInteractionCallback interactionCallback, bool flag = false) {
            this.interactionCallback = interactionCallback;
        }

        // The stand-in's ads download no app, so the download callback is never called.
        public void SetDownloadCallback(ILGAppDownloadCallback downloadCallback) {
        }

        public int GetInteractionType() {
            return LGAdManager.InteractionType;
        }

        // The stand-in holds nothing on the Android side to release.
        public void Dispose() {
        }

        public void ShowRewardVideoAd() {
            Play(null);
        }

        public void ShowRewardAdWithScene(LGBURitSceneType sceneType, string sceneName) {
            Play(sceneType + "/" + sceneName);
        }

        private void Play(string scene) {
            Log.D(request.Describe("reward video ad", scene));
            interactionCallback.OnAdShow();
            interactionCallback.OnVideoComplete();
            interactionCallback.OnRewardVerify(true, request.rewardAmount, request.rewardName);
            interactionCallback.OnAdClose();
        }
    }

    public class LGExpressRewardAd : LGRewardVideoAd
    {
        internal LGExpressRewardAd(LGRewardVideoAdDTO request) : base(request) {
        }
    }

    public class LGExpressAd
    {
        public AndroidJavaObject handle;
        public int index;
        internal readonly AdSlot adSlot;

        internal LGExpressAd(AndroidJavaObject handle, int index, AdSlot adSlot) {
            this.handle = handle;
            this.index = index;
            this.adSlot = adSlot;
        }
    }

    public class LGNativeAd
    {
        private readonly LGNativeBannerAdDTO request;

        internal LGNativeAd(LGNativeBannerAdDTO request) {
            this.request = request;
        }

        public override string ToString() {
            return "native banner ad code:" + request.codeID + " size:" + request.expectedImageSize;
        }
    }

    public class LGSplashAd
    {
        internal readonly AdSlot adSlot;

        internal LGSplashAd(AdSlot adSlot) {
            this.adSlot = adSlot;
        }
    }
}
