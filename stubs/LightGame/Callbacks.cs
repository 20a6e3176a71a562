// Stand-in for the LightGame ad SDK's callback interfaces, each with the methods the demo implements for it.
using UnityEngine;

namespace FenvaDex.Union
{
    public interface ILGExpressAdListener
    {
        void OnError(int code, string message);
        void OnExpressAdLoad(LGExpressAd ad);
    }

    public interface ILGExpressAdInteractionListener
    {
        void OnAdViewRenderSucc(LGExpressAd ad, float width, float height);
        void OnAdViewRenderError(LGExpressAd ad, int code, string message);
        void OnAdShow(LGExpressAd ad);
        void OnAdClicked(LGExpressAd ad);
    }

    public interface ILGDislikeInteractionCallback
    {
        void OnSelected(int id, string reason);
        void OnCancel();
    }

    public interface ILGRewardVideoAdCallback
    {
        void OnError(int code, string message);
        void OnRewardVideoAdLoad(object ad);
    }

    public interface ILGFullScreenVideoAdCallback
    {
        void OnError(int code, string message);
        void OnFullScreenVideoAdLoad(object ad);
    }

    public interface ILGFullScreenVideoAdInteractionCallback
    {
        void OnViewRenderSucc();
        void OnViewRenderFail(int code, string message);
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnAdClose();
        void OnVideoComplete();
        void OnVideoError();
        void OnSkippedVideo();
    }

    public interface ILGRewardAdInteractionCallback : ILGFullScreenVideoAdInteractionCallback
    {
        void OnRewardVerifyFail();
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
    }

    public interface ILGNativeBannerAdCallback
    {
        void OnError(int code, string message);
        void OnNativeAdLoad(AndroidJavaObject list, LGNativeAd ad);
    }

    public interface ILGNativeAdInteractionCallback
    {
        void OnAdShow();
        void OnAdClicked();
        void OnAdDismiss();
    }

    public interface ILGSplashAdListener
    {
        void OnError(int code, string message);
        void OnSplashAdLoad(LGSplashAd ad);
    }

    public interface ILGStrategySplashAdListener : ILGSplashAdListener
    {
        void OnTriggerSplashStrategy(int code, string message);
    }

    public interface ILGSplashAdInteractionListener
    {
        void OnAdClicked(int var2);
        void OnAdShow(int var2);
        void OnAdSkip();
        void OnAdTimeOver();
        void OnAdClose();
    }

    public interface ILGAppDownloadCallback
    {
        void OnIdle();
        void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadFinished(long totalBytes, string fileName, string appName);
        void OnInstalled(string fileName, string appName);
    }
}
