/*
 * Drives the LightGame SDK's ad types from string commands. FunctionDispatch maps an item id to a
 * load or show method. A loader builds an AdSlot or request DTO and hands it to the SDK ad manager
 * along with a nested callback. On success that callback stores the loaded ad in a field of this
 * singleton. Show methods read that field and only log an error while it is still null, so a load
 * must finish through its callback before the matching show can do anything. The stored ads work
 * as one-slot caches: loaders return early while one is held, and it is freed either by the show
 * call itself (express and native banner) or by an interaction callback on close, video error,
 * render failure or failed reward verification.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Nested callback classes keep a reference back to an AdFunctionScript and write its private
    /// ad fields directly. Loads and shows therefore have to go through the same instance for a
    /// loaded ad to become visible to a show.
    /// </summary>
    public class AdFunctionScript : Singeton<AdFunctionScript>, IFunctionDispatcher
    {
        /// <summary>
        /// Java-side native ad manager, fetched lazily by GetNativeAdManager and reused on every
        /// later banner show.
        /// </summary>
        private AndroidJavaObject mNativeAdManager;
        /// <summary>
        /// Activity passed to showNativeBannerAd. It is filled only inside GetNativeAdManager, so
        /// it stays null until that method has run with no manager cached.
        /// </summary>
        private AndroidJavaObject activity;

        /// <summary>
        /// Ids not listed fall through the switch and do nothing, with no log. The "_h" and "_v"
        /// ids pick orientation 2 (landscape) and 1 (portrait) in the loaders below. Each "show_"
        /// id needs its matching "load_" id to have completed first.
        /// </summary>
        public void FunctionDispatch(string itemNameId)
        {
            switch (itemNameId)
            {
                case "load_full_screen_ad_h":
                    LoadFullScreenVideoAdH();
                    break;
                case "load_full_screen_ad_v":
                    LoadFullScreenVideoAdV();
                    break;
                case "show_full_screen_ad":
                    ShowFullScreenVideoAd();
                    break;
                case "show_full_screen_ad_with_scene":
                    ShowFullScreenVideoAdWithScene();
                    break;
                case "load_reward_ad_h":
                    LoadRewardAdH();
                    break;
                case "load_reward_ad_v":
                    LoadRewardAdV();
                    break;
                case "show_reward_ad":
                    ShowRewardAd();
                    break;
                case "show_reward_ad_with_scene":
                    ShowRewardAdWithScene();
                    break;
                // The express full-screen and express reward ids reach the same
                // LoadFullScreenVideoAd and LoadRewardAd as the plain ids, only with the express
                // flag set. An express ad and a plain ad of one kind therefore share one stored
                // slot, and holding either blocks loading the other.
                case "load_express_full_screen_ad_h":
                    LoadExpressFullScreenAdH();
                    break;
                case "load_express_full_screen_ad_v":
                    LoadExpressFullScreenAdV();
                    break;
                case "show_express_full_screen_ad":
                    ShowExpressFullScreenAd();      
                    break;
                case "show_express_full_screen_ad_with_scene":
                    ShowExpressFullScreenAdWithScene();
                    break;
                case "load_express_reward_ad_h":
                    LoadExpressRewardAdH();
                    break;
                case "load_express_reward_ad_v":
                    LoadExpressRewardAdV();
                    break;
                case "show_express_reward_ad":
                    ShowExpressRewardAd();
                    break;
                case "show_express_reward_ad_with_scene":
                    ShowExpressRewardAdWithScene();
                    break;
                // Splash loading has no matching show id because the load callback shows the
                // splash as soon as it arrives.
                case "load_strategy_splash_ad":
                    LoadStrategySplashAd();
                    break;
                case "load_native_express_ad":
                    LoadExpressAd();
                    break;
                case "show_native_express_ad":
                    ShowExpressAd();
                    break;
                // LoadNativeBannnerAd is private and is reached from outside only through this id.
                case "load_banner_ad":
                    LoadNativeBannnerAd();
                    break;
                case "show_banner_ad":
                    ShowNativeBannerAd();
                    break;
            }
        }

        /// <summary>
        /// Full-screen ad held between load and close. LGFullScreenVideoAdCallback sets it, and
        /// LGFullScreenAdInteractionCallback clears it on close, video error or render failure.
        /// Plain and express full-screen loads both use it.
        /// </summary>
        private LGFullScreenVideoAd lgFullScreenVideoAd = null; 
        /// <summary>
        /// Reward ad held between load and close. LGRewardVideoAdCallback sets it, and
        /// LGRewardAdInteractionCallback clears it on close, video error, render failure or failed
        /// reward verification. Plain and express reward loads both use it.
        /// </summary>
        private LGRewardVideoAd lgRewardVideoAd = null;
        
        /// <summary>
        /// Returns without logging while an express ad object is held. That slot is freed only when
        /// ShowExpressAd consumes it, so a second load before a show is silently ignored.
        /// </summary>
        public void LoadExpressAd() 
        {
            if (lgExpressAdObj != null) 
            {
                return;
            }
            // Asks for 3 ads with an express view width of 300 and height 0. ExpressAdCallback
            // keeps only the first ad returned.
            AdSlot adSlot = new AdSlot.Builder()
                .SetCodeId ("YOUR_EXPRESS_AD_CODE_ID")
                .SetImageAcceptedSize (640, 320)
                .SetExpressViewAcceptedSize (300, 0)
                .SetSupportDeepLink (true)
                .SetAdCount (3)
                .Build();
            LGAdManager manager = LightGameSdkHelper.LightGameSDK.GetADManager();
            Debug.Log("the adManager is ---" + manager);
            // The load is asynchronous: lgExpressAdObj stays null until
            // ExpressAdCallback.OnExpressAdLoad runs, so ShowExpressAd called straight after this
            // line takes its error branch.
            manager.loadExpressAd(adSlot, new ExpressAdCallback(this));
        }

        private LGNativeAd lgNativeBannerAd = null; 
        private AndroidJavaObject lgNativeBannerAdObj = null;

        private LGExpressFullscreenAd lgExpressFullScreenAd = null;
        private LGExpressRewardAd lgExpressRewardAd = null;

        private LGExpressAd lgExpressAd = null; 
        /// <summary>
        /// Java object of the first loaded express ad. Non-null means an express ad is ready for
        /// ShowExpressAd and blocks LoadExpressAd.
        /// </summary>
        private AndroidJavaObject lgExpressAdObj = null; 

        /// <summary>
        /// Height reported by ExpressAdInteractionCallback when the express view finishes
        /// rendering.
        /// </summary>
        private float lgExpressAdHeight = 0;

        //===================== Banner =====================//

        /// <summary>
        /// 显示banner
        /// </summary>
        public void ShowExpressAd()
        {
            if (lgExpressAdObj == null)
            {
                Debug.LogError("请先加载广告");
            } else
            {
                // The 10 and 300 are passed through to the SDK's showExpressAd together with the
                // interaction and dislike callbacks.
                LightGameSdkHelper.LightGameSDK.GetADManager().showExpressAd(lgExpressAdObj, 10, 300, 
                    new ExpressAdInteractionCallback(this), 
                    new ExpressDislikeInteractionCallback());
                // Consumes the loaded object so the next LoadExpressAd can fetch a new one.
                // Calling show again without reloading hits the error branch above.
                lgExpressAdObj = null;
            }
        }

        /// <summary>
        /// Load listener for LoadExpressAd. On error it only logs, so lgExpressAdObj stays null and
        /// LoadExpressAd can be retried at once.
        /// </summary>
        private sealed class ExpressAdCallback : ILGExpressAdListener {
            private AdFunctionScript adFunctionScript;

            public ExpressAdCallback(AdFunctionScript adFunctionScript) {
                this.adFunctionScript = adFunctionScript;
            }

            public void OnError(int code, string message) {
                Debug.Log("example express load OnFail:" + code + ",errMsg:" + message);
            }

            public void OnExpressAdLoad(LGExpressAd ad) {
                Debug.Log("example express  load onSuccess:");  
                adFunctionScript.lgExpressAd = ad;
                // ad.handle is a Java list holding the loaded ads; get(0) takes the first of the
                // up to three requested. Storing this object is what unblocks ShowExpressAd.
                adFunctionScript.lgExpressAdObj = ad.handle.Call<AndroidJavaObject>("get", 0);
            }
        }

        /// <summary>
        /// Interaction listener passed by ShowExpressAd. Render failure, show and click are only
        /// logged and leave the script's fields unchanged.
        /// </summary>
        private sealed class ExpressAdInteractionCallback : ILGExpressAdInteractionListener{
            private AdFunctionScript adFunctionScript;

            public ExpressAdInteractionCallback(AdFunctionScript adFunctionScript) {
                this.adFunctionScript = adFunctionScript;
            }

            /// <summary>
            /// Records the rendered height and the ad instance. This runs after ShowExpressAd has
            /// already cleared lgExpressAdObj, so it does not make the ad showable again.
            /// </summary>
            public void OnAdViewRenderSucc(LGExpressAd ad, float width, float height) {
                Debug.Log("example express ViewRenderSuccess index : " + ad.index);
                adFunctionScript.lgExpressAdHeight = height;
                adFunctionScript.lgExpressAd = ad;
            }

            public void OnAdViewRenderError(LGExpressAd ad, int code, string message) {
                Debug.Log(string.Format("ViewRender error:{0}:{1}", code, message));
            }

            public void OnAdShow(LGExpressAd ad) {
                Debug.Log("example express show");
            }

            public void OnAdClicked(LGExpressAd ad) {
                Debug.Log("example express clicked");
            }
        }

        /// <summary>
        /// 加载横版详情页面广告
        /// </summary>
        public void LoadExpressRewardAdH() {
            // Despite the express name, this routes to LoadRewardAd with the express flag set. The
            // result lands in lgRewardVideoAd and is shown through ShowRewardAd.
            LoadRewardAd(2, "YOUR_EXPRESS_REWARD_AD_H_CODE_ID", true);
        }

        /// <summary>
        /// 加载竖版详情页面广告
        /// </summary>
        public void LoadExpressRewardAdV() {
            // Portrait counterpart of LoadExpressRewardAdH: orientation 1, express flag set, same
            // lgRewardVideoAd slot.
            LoadRewardAd(1, "YOUR_REWARD_AD_V_CODE_ID", true);
        }

        /// <summary>
        /// 加载激励视频广告
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="codeID"></param>
        private void LoadExpressRewardAd(int orientation, string codeID) {
            if (lgExpressRewardAd != null) {
                Debug.LogError("广告已经加载");
                return;
            }
            LGAdManager adManager = LightGameSdkHelper.LightGameSDK.GetADManager();
            LGRewardVideoAdDTO lgRewardVideoAdDTO = new LGRewardVideoAdDTO();
            lgRewardVideoAdDTO.SetCodeID(codeID);
            lgRewardVideoAdDTO.SetUserID("user123");
            lgRewardVideoAdDTO.SetRewardName("金币");
            lgRewardVideoAdDTO.SetRewardAmount(5);
            lgRewardVideoAdDTO.SetExtra("media_extra");
            lgRewardVideoAdDTO.SetExpectedImageSize(new LGBaseConfigAdDTO.ExpectedImageSize(1080, 1920));
            lgRewardVideoAdDTO.SetVideoPlayOrientation(orientation);
            adManager.LoadExpressRewardAd(lgRewardVideoAdDTO, new LGExpressRewardAdCallback(this));
        }

        /// <summary>
        /// Load callback that attaches interaction and download callbacks to the loaded ad and
        /// stores it in lgExpressRewardAd.
        /// </summary>
        private sealed class LGExpressRewardAdCallback : ILGRewardVideoAdCallback {
            private AdFunctionScript adFunctionScript;

            public LGExpressRewardAdCallback(AdFunctionScript adFunctionScript) {
                this.adFunctionScript = adFunctionScript;
            }

            public void OnError(int code, string message) {
                Debug.LogError("OnExpressRewardAdError--message: " + message +"--code = " + code);
            }

            public void OnRewardVideoAdLoad(System.Object ad) {
                Debug.Log("OnExpressRewardAdLoad");
                // The SDK passes the ad as a plain object; this cast assumes the express reward
                // load produced an LGExpressRewardAd.
                LGExpressRewardAd lgExpressRewardAd = (LGExpressRewardAd)ad;
                lgExpressRewardAd.SetInteractionCallback(new LGExpressRewardAdInteractionCallback(adFunctionScript));
                lgExpressRewardAd.SetDownloadCallback(new LGAppDownloadCallback());
                adFunctionScript.lgExpressRewardAd = lgExpressRewardAd;
                Debug.Log("type:" + adFunctionScript.lgExpressRewardAd.GetInteractionType());
            }
        }

        /// <summary>
        /// Clears lgExpressRewardAd on render failure, failed verification, close and video error,
        /// each of which ends the ad's usable life. Show, bar click, completion, verification and
        /// skip only log.
        /// </summary>
        private sealed class LGExpressRewardAdInteractionCallback : ILGRewardAdInteractionCallback {
            private AdFunctionScript _adFunctionScript;
            public LGExpressRewardAdInteractionCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }
            public void OnViewRenderSucc() {}

            public void OnViewRenderFail(int code, string message) {
                Log.D("code : " + code + "--message = " + message);
                _adFunctionScript.lgExpressRewardAd = null;
            }

            public void OnRewardVerifyFail() {
                _adFunctionScript.lgExpressRewardAd = null;
            }

            public void OnAdShow() {
                Debug.Log("expressRewardAd show");
            }

            public void OnAdVideoBarClick() {
                Debug.Log("expressRewardAd bar click");
            }

            public void OnAdClose() {
                Debug.Log("expressRewardAd close");
                _adFunctionScript.lgExpressRewardAd = null;
            }

            public void OnVideoComplete() {
                Debug.Log("expressRewardAd complete");
            }

            public void OnVideoError() {
                Debug.LogError("expressRewardAd play error");
                _adFunctionScript.lgExpressRewardAd = null;
            }

            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName) {
                Debug.Log("verify:" + rewardVerify + " amount:" + rewardAmount + " name:" + rewardName);
            }

            public void OnSkippedVideo() {
                Debug.Log("expressrewardAd OnSkippedVideo for Android");
            }
        }


        /// <summary>
        /// 展示激励视频广告
        /// </summary>
        public void ShowExpressRewardAd()
        {
            // Express reward ads are stored in lgRewardVideoAd by LoadRewardAd, so showing one is
            // the same as ShowRewardAd.
            ShowRewardAd();
        }

        /// <summary>
        /// 展示激励视频广告
        /// </summary>
        public void ShowExpressRewardAdWithScene()
        {
            if (lgRewardVideoAd == null)
            {
                Debug.LogError("请先加载广告");
            }
            else
            {
                lgRewardVideoAd.ShowRewardAdWithScene(LGBURitSceneType.BURitSceneType_custom, "custorm_scene");
            }
        }

        /// <summary>
        /// 加载横版全屏视频广告
        /// </summary>
        public void LoadExpressFullScreenAdH() {
            // Routes to LoadFullScreenVideoAd with the express flag set. The ad lands in
            // lgFullScreenVideoAd and is shown through ShowFullScreenVideoAd.
            LoadFullScreenVideoAd(2, "YOUR_EXPRESS_FULL_SCREEN_AD_H_CODE_ID", true);
        }

        /// <summary>
        /// 加载竖版全屏视频广告
        /// </summary>
        public void LoadExpressFullScreenAdV() {
            // Portrait counterpart of LoadExpressFullScreenAdH: orientation 1, express flag set,
            // same lgFullScreenVideoAd slot.
            LoadFullScreenVideoAd(1, "YOUR_FULL_SCREEN_AD_V_CODE_ID", true);
        }

        /// <summary>
        /// 加载全屏视频广告
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="codeID"></param>
        private void LoadExpressFullScreenAd(int orientation, string codeID) {
            if (lgExpressFullScreenAd != null) {
                Debug.LogError("广告已经加载");
                return;
            }
            LGAdManager adManager = LightGameSdkHelper.LightGameSDK.GetADManager();
            LGFullScreenVideoAdDTO lgFullScreenVideoAdDTO = new LGFullScreenVideoAdDTO();
            lgFullScreenVideoAdDTO.SetCodeID(codeID);
            lgFullScreenVideoAdDTO.SetExpectedImageSize(new LGBaseConfigAdDTO.ExpectedImageSize(1080, 1920));
            lgFullScreenVideoAdDTO.SetVideoPlayOrientation(orientation); // 0：默认，1：竖版，2：横版
            adManager.LoadExpressFullScreenAd(lgFullScreenVideoAdDTO, new LGExpressFullScreenAdCallback(this));
        }

        private sealed class LGExpressFullScreenAdCallback : ILGFullScreenVideoAdCallback {
            private AdFunctionScript _adFunctionScript;
            public LGExpressFullScreenAdCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }
            public void OnError(int code, String message) {
                Debug.LogError("OnExpressFullScreenError--message: " + message +"--code = " + code);
            }

            public void OnFullScreenVideoAdLoad(System.Object ad) {
                Debug.Log("OnExpressFullScreenAdLoad");
                // Casts the SDK's plain object to LGExpressFullscreenAd. Callbacks are attached
                // before the ad is stored, so it never sits in the field without them.
                LGExpressFullscreenAd lgExpressFullscreenAd = (LGExpressFullscreenAd)ad;
                lgExpressFullscreenAd.SetInteractionCallback(new LGExpressFullScreenAdInteractionCallback(_adFunctionScript));
                lgExpressFullscreenAd.SetDownloadCallback(new LGAppDownloadCallback());
                _adFunctionScript.lgExpressFullScreenAd = lgExpressFullscreenAd;
                Debug.Log("type:" + _adFunctionScript.lgExpressFullScreenAd.GetInteractionType());
            }
        }

        /// <summary>
        /// Clears lgExpressFullScreenAd on render failure, close and video error so
        /// LoadExpressFullScreenAd can run again. Other events only log.
        /// </summary>
        private sealed class LGExpressFullScreenAdInteractionCallback : ILGFullScreenVideoAdInteractionCallback {
            private AdFunctionScript _adFunctionScript;

            public LGExpressFullScreenAdInteractionCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }
            public void OnViewRenderSucc() {}

            public void OnViewRenderFail(int code, string message) {
                Log.D("code : " + code + "--message = " + message);
                _adFunctionScript.lgExpressFullScreenAd = null;
            }

            public void OnAdShow() {
                Debug.Log("ExpressfullScreenVideoAd show");
            }

            public void OnAdVideoBarClick() {
                Debug.Log("ExpressfullScreenVideoAd bar click");
            }

            public void OnAdClose() {
                Debug.Log("ExpressfullScreenVideoAd close");
                _adFunctionScript.lgExpressFullScreenAd = null;
            }

            public void OnVideoComplete() {
                Debug.Log("ExpressfullScreenVideoAd complete");
            }

            public void OnVideoError() {
                Debug.Log("ExpressfullScreenVideoAd OnVideoError");
                _adFunctionScript.lgExpressFullScreenAd = null;
            }

            public void OnSkippedVideo() {
                Debug.Log("ExpressfullScreenVideoAd OnSkippedVideo");
            }
        }

        /// <summary>
        /// 展示全屏视频广告
        /// </summary>
        public void ShowExpressFullScreenAd()
        {
            // Express full-screen ads share lgFullScreenVideoAd with plain ones, so this is the
            // same as ShowFullScreenVideoAd.
            ShowFullScreenVideoAd();
        }

        /// <summary>
        /// 展示全屏视频广告
        /// </summary>
        public void ShowExpressFullScreenAdWithScene()
        {
            // Same behaviour as ShowFullScreenVideoAdWithScene: it shows lgFullScreenVideoAd with
            // the game-gift-bonus scene type and the scene name "test".
            if (lgFullScreenVideoAd == null)
            {
                Debug.LogError("请先加载广告");
            }
            else
            {
                lgFullScreenVideoAd.ShowFullScreenVideoAdWithScene(LGBURitSceneType.BURitSceneType_game_gift_bonus, "test");
            }
        }

        //===================== Native Express View =======================//

        /// <summary>
        /// 加载并渲染banner类型原生模版
        /// </summary>
        private void LoadNativeBannnerAd()
        {
            if (lgNativeBannerAdObj != null) {
                Debug.LogError("广告已经加载");
                return;
            }
            LGNativeBannerAdDTO lgNativeBannerAdDTO = new LGNativeBannerAdDTO();
            lgNativeBannerAdDTO.SetCodeID("YOUR_NATIVE_BANNER_AD_CODE_ID");
            lgNativeBannerAdDTO.SetExpectedImageSize(new LGBaseConfigAdDTO.ExpectedImageSize(600, 257));
            LightGameSdkHelper.LightGameSDK.GetADManager().LoadNativeAd(lgNativeBannerAdDTO,
                new LGNativeBannerAdCallback(this));
        }

        /// <summary>
        /// Load callback for the native banner. On error it only logs, so lgNativeBannerAdObj stays
        /// null and the load can be retried.
        /// </summary>
        private sealed class LGNativeBannerAdCallback : ILGNativeBannerAdCallback {
            private AdFunctionScript adFunctionScript;

            public LGNativeBannerAdCallback(AdFunctionScript adFunctionScript) {
                this.adFunctionScript = adFunctionScript;
            }

            public void OnError(int code, string message) {
                Debug.LogError("OnNativeAdError--message: " + message +"--code = " + code);
            }

            public void OnNativeAdLoad(AndroidJavaObject list, LGNativeAd ad) {
                // The SDK hands back a Java list. When the list is empty nothing is stored, so a
                // following ShowNativeBannerAd logs its error instead of showing.
                if (list.Call<int>("size") > 0) 
                {     
                    adFunctionScript.lgNativeBannerAdObj = list.Call<AndroidJavaObject>("get", 0);
                }
                Debug.Log("OnNativeAdLoad");   
            }
        }
        /// <summary>
        /// 显示banner
        /// </summary>
        public void ShowNativeBannerAd()
        {
            // Requires LoadNativeBannnerAd's callback to have stored a banner object.
            if (lgNativeBannerAdObj == null)
            {
                Debug.LogError("请先加载广告");
            } else {
                if (mNativeAdManager == null) {
                    // On the first show this also fills activity, because GetNativeAdManager sets
                    // it only on the path where no manager is cached yet.
                    mNativeAdManager = GetNativeAdManager();
                }
                mNativeAdManager.Call("showNativeBannerAd", activity,
                    lgNativeBannerAdObj);
                // Consumes the banner so the next LoadNativeBannnerAd can load a new one. A
                // repeated show without reloading takes the error branch.
                lgNativeBannerAdObj = null;
            }
        }

        /// <summary>
        /// Returns the cached Java manager when there is one. Otherwise it first fills activity if
        /// missing, then gets the manager from the Java class's static getNativeAdManager and
        /// caches it. Because of the early return, activity is never refreshed once a manager is
        /// cached.
        /// </summary>
        public AndroidJavaObject GetNativeAdManager() {
            if (mNativeAdManager != null) {
                return mNativeAdManager;
            }
            if (activity == null) {
                activity = LightGameSDK.GetActivity();
            }
            AndroidJavaClass javaClass = new AndroidJavaClass("com.fenvadex.android.NativeAdManager");
            mNativeAdManager = javaClass.CallStatic<AndroidJavaObject>("getNativeAdManager");
            return mNativeAdManager;
        }

        private sealed class NativeAdInteractionCallback : ILGNativeAdInteractionCallback {

            public void OnAdShow() {
                Debug.Log("NativeAd show");
            }

            public void OnAdClicked() {
                Debug.Log("NativeAd click");
            }

            public void OnAdDismiss() {
                Debug.Log("NativeAd close");
            }
        }

        private sealed class LGDislikeInteractionCallback : ILGDislikeInteractionCallback {
            public void OnSelected(int id, string reason) {
                Debug.Log("OnNativeAdDislike ID:{" + id + "} | Reason:{" + reason + "}");
            }

            public void OnCancel() {}
        } 

        /// <summary>
        /// Dislike listener passed by ShowExpressAd. It logs the selected id and reason, and
        /// cancelling does nothing.
        /// </summary>
        private sealed class ExpressDislikeInteractionCallback : ILGDislikeInteractionCallback {
            public void OnSelected(int id, string reason) {
                Debug.Log("express AdDislike---ID:{" + id + "} | Reason:{" + reason + "}");
            }

            public void OnCancel() {}
        } 


        //================================================================//

        /// <summary>
        /// 加载开屏穿山甲系列广告
        /// </summary>
        public void LoadStrategySplashAd()
        {
            AdSlot adSlot = new AdSlot.Builder()
                .SetCodeId ("YOUR_SPLASH_AD_CODE_ID")
                .SetSupportDeepLink(true)
                .SetImageAcceptedSize(1080, 1920)
                .Build();
            LGAdManager manager = LightGameSdkHelper.LightGameSDK.GetADManager();
            Debug.Log("the adManager is ---" + manager);
            manager.loadStrategySplashAd(adSlot, new StrategySplashAdCallback(this));
        }

        private class SplashAdCallback : ILGSplashAdListener
        {
            public SplashAdCallback(AdFunctionScript adFunctionScript)
            {
                _adFunctionScript = adFunctionScript;
            }

            private AdFunctionScript _adFunctionScript;

            public void OnError(int code, string message)
            {
                Debug.Log("example splash load OnFail:" + code + ",errMsg:" + message);
            }

            public void OnSplashAdLoad(LGSplashAd ad)
            {
                Debug.Log("example splash  load onSuccess:");
                LightGameSdkHelper.LightGameSDK.GetADManager().ShowSplashAd(ad, new SplashAdInteractionCallback());
            }
        }


        /// <summary>
        /// Listener for the strategy splash load: on success it shows the splash right away with
        /// SplashAdInteractionCallback. Errors and strategy triggers are only logged.
        /// </summary>
        private sealed class StrategySplashAdCallback : ILGStrategySplashAdListener
        {
            private AdFunctionScript _adFunctionScript;

            public StrategySplashAdCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }

            public void OnError(int code, string message) {
                Log.E("example splash load OnFail:" + code + ",errMsg:" + message);
            }

            public void OnSplashAdLoad(LGSplashAd ad) {
                Log.D("example splash  load onSuccess:");
                // The ad is shown directly from the callback and never stored in a field, so no
                // other method can reach it afterwards.
                LightGameSdkHelper.LightGameSDK.GetADManager().ShowSplashAd(ad, new SplashAdInteractionCallback());
            }

            public void OnTriggerSplashStrategy(int code, String message) {
                Log.D("OnTriggerSplashStrategy code:"+"{"+code+"}"+" | message:"+ "{"+message+"}");
            }
        }



        /// <summary>
        /// Splash interaction events are only logged. No script state changes on click, show, skip,
        /// timeout or close.
        /// </summary>
        private sealed class SplashAdInteractionCallback : ILGSplashAdInteractionListener
        {
            public void OnAdClicked(int var2)
            {
                Debug.Log("example splash Clicked.");
            }

            public void OnAdShow(int var2)
            {
                Debug.Log("example splash show.");
            }

            public void OnAdSkip()
            {
                Debug.Log("example splash skip.");
            }

            public void OnAdTimeOver()
            {
                Debug.Log("example splash timeOver.");
            }

            public void OnAdClose()
            {
                Debug.Log("example splash close.");
            }
        }

        /// <summary>
        /// Plain (non-express) landscape full-screen load, orientation 2.
        /// </summary>
        public void LoadFullScreenVideoAdH() {
            LoadFullScreenVideoAd(2, "YOUR_FULL_SCREEN_AD_H_CODE_ID", false);
        }

        /// <summary>
        /// Plain (non-express) portrait full-screen load, orientation 1.
        /// </summary>
        public void LoadFullScreenVideoAdV() {
            LoadFullScreenVideoAd(1, "YOUR_FULL_SCREEN_AD_V_CODE_ID", false);
        }

        /// <summary>
        /// Plain (non-express) landscape reward load, orientation 2.
        /// </summary>
        public void LoadRewardAdH() {
            LoadRewardAd(2, "YOUR_REWARD_AD_H_CODE_ID", false);
        }

        /// <summary>
        /// Plain (non-express) portrait reward load, orientation 1.
        /// </summary>
        public void LoadRewardAdV() {
            LoadRewardAd(1, "YOUR_REWARD_AD_V_CODE_ID", false);
        }

        /// <summary>
        /// True from the load callback until close, video error or render failure. Showing alone
        /// does not clear the field, so an ad that is showing but not yet closed still counts as
        /// loaded.
        /// </summary>
        public bool IsFullScreenAdLoaded() {
            if (lgFullScreenVideoAd != null) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves lgFullScreenVideoAd set; only the interaction callback clears it. Until close or
        /// an error, a repeat call reaches the same ad object again and loads stay blocked.
        /// </summary>
        public void ShowFullScreenVideoAd()
        {
            if (lgFullScreenVideoAd == null)
            {
                Debug.LogError("请先加载广告");
            } else 
            {
                lgFullScreenVideoAd.ShowFullScreenVideoAd();
            }
        }



        /// <summary>
        /// Load callback for LoadFullScreenVideoAd. On error it only logs, so the slot stays empty
        /// and the load can be retried.
        /// </summary>
        private sealed class LGFullScreenVideoAdCallback : ILGFullScreenVideoAdCallback {
            private AdFunctionScript _adFunctionScript;
            public LGFullScreenVideoAdCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }


            public void OnError(int code, string message) {
                Debug.LogError("OnFullScreenError-- code : " + code + "--message : " + message);
            }

            public void OnFullScreenVideoAdLoad(System.Object ad) {
                Debug.Log("OnFullScreenAdLoad");
                // The SDK passes a plain object that is cast to LGFullScreenVideoAd. The
                // interaction and download callbacks are attached before the ad is stored, so a
                // show can never see it without them.
                LGFullScreenVideoAd lgFullScreenVideoAd = (LGFullScreenVideoAd)ad;
                lgFullScreenVideoAd.SetInteractionCallback(new LGFullScreenAdInteractionCallback(_adFunctionScript));
                lgFullScreenVideoAd.SetDownloadCallback(new LGAppDownloadCallback());
                _adFunctionScript.lgFullScreenVideoAd = lgFullScreenVideoAd;
                Debug.Log("type:" + _adFunctionScript.lgFullScreenVideoAd.GetInteractionType());
            }
        }

        /// <summary>
        /// Frees lgFullScreenVideoAd on render failure, close and video error, which re-enables
        /// LoadFullScreenVideoAd and makes IsFullScreenAdLoaded false. The remaining events only
        /// log.
        /// </summary>
        private sealed class LGFullScreenAdInteractionCallback : ILGFullScreenVideoAdInteractionCallback {
            private AdFunctionScript _adFunctionScript;
            public LGFullScreenAdInteractionCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }
            public void OnViewRenderSucc() {}

            public void OnViewRenderFail(int code, string message) {
                Log.D("code : " + code + "--message = " + message);
                _adFunctionScript.lgFullScreenVideoAd = null;
            }

            public void OnAdShow() {
                Debug.Log("fullScreenVideoAd show");
            }

            public void OnAdVideoBarClick() {
                Debug.Log("fullScreenVideoAd bar click");
            }

            public void OnAdClose() {
                Debug.Log("fullScreenVideoAd close");
                _adFunctionScript.lgFullScreenVideoAd = null;
            }

            public void OnVideoComplete() {
                Debug.Log("fullScreenVideoAd complete");
            }

            public void OnVideoError() {
                Debug.Log("fullScreenVideoAd OnVideoError");
                _adFunctionScript.lgFullScreenVideoAd = null;
            }

            public void OnSkippedVideo() {
                Debug.Log("fullScreenVideoAd OnSkippedVideo");
            }
        }

        /// <summary>
        /// Download-progress listener attached to full-screen and reward ads. Every event only
        /// writes a log line; the byte counts and names are not used.
        /// </summary>
        private sealed class LGAppDownloadCallback : ILGAppDownloadCallback {
            public void OnIdle() {
                Debug.Log("OnIdle");
            }

            public void OnDownloadActive(long totalBytes, long currBytes, String fileName, String appName) {
                Debug.Log("下载中，点击下载区域暂停");
            }

            public void OnDownloadPaused(long totalBytes, long currBytes, String fileName, String appName) {
                Debug.Log("下载暂停，点击下载区域继续");
            }

            public void OnDownloadFailed(long totalBytes, long currBytes, String fileName, String appName) {
                Debug.LogError("下载失败，点击下载区域重新下载");
            }

            public void OnDownloadFinished(long totalBytes,  String fileName, String appName) {
                Debug.Log("下载完成，点击下载区域重新下载");
            }

            public void OnInstalled(String fileName, String appName) {
                Debug.Log("安装完成，点击下载区域打开");
            }
        }

        /// <summary>
        /// True from the reward load callback until close, video error, render failure or failed
        /// verification. Showing alone does not clear it.
        /// </summary>
        public bool IsRewardAdLoaded() {
            if (lgRewardVideoAd != null) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like ShowFullScreenVideoAd, this leaves the field set; LGRewardAdInteractionCallback
        /// clears it when the ad ends.
        /// </summary>
        public void ShowRewardAd()
        {
            if (lgRewardVideoAd == null)
            {
                Debug.LogError("请先加载广告");
            }
            else
            {
                lgRewardVideoAd.ShowRewardVideoAd();
            }
        }

        /// <summary>
        /// Load callback for LoadRewardAd. On error it only logs, so lgRewardVideoAd stays null and
        /// the load can be retried.
        /// </summary>
        private sealed class LGRewardVideoAdCallback : ILGRewardVideoAdCallback {
            private AdFunctionScript _adFunctionScript;
            public LGRewardVideoAdCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }
            public void OnError(int code, String message) {
                Debug.LogError("OnRewardError-- code : " + code + "--message : " + message);
            }

            public void OnRewardVideoAdLoad(System.Object ad) {
                Debug.Log("OnRewardVideoAdLoad");
                LGRewardVideoAd lgRewardVideoAd = (LGRewardVideoAd)ad;
                // Attaches the interaction callback, which is what later clears lgRewardVideoAd,
                // before the ad is stored. The false flag is passed through to the SDK unchanged.
                lgRewardVideoAd.SetInteractionCallback(new LGRewardAdInteractionCallback(_adFunctionScript), false);
                lgRewardVideoAd.SetDownloadCallback(new LGAppDownloadCallback());
                _adFunctionScript.lgRewardVideoAd = lgRewardVideoAd;
                Debug.Log("type:" + _adFunctionScript.lgRewardVideoAd.GetInteractionType());
            }


        }

        /// <summary>
        /// Frees lgRewardVideoAd on render failure, failed reward verification, close and video
        /// error. A successful OnRewardVerify only logs and grants nothing here.
        /// </summary>
        private sealed class LGRewardAdInteractionCallback : ILGRewardAdInteractionCallback {
            private AdFunctionScript _adFunctionScript;
            public LGRewardAdInteractionCallback(AdFunctionScript adFunctionScript) {
                _adFunctionScript = adFunctionScript;
            }
            public void OnViewRenderSucc() {}

            public void OnViewRenderFail(int code, string message) {
                Log.D("code : " + code + "--message = " + message);
                _adFunctionScript.lgRewardVideoAd = null;
            }

            /// <summary>
            /// A failed verification drops the ad straight away, so it can no longer be shown and a
            /// new reward load is allowed.
            /// </summary>
            public void OnRewardVerifyFail() {
                _adFunctionScript.lgRewardVideoAd = null;
            }

            public void OnAdShow() {
                Debug.Log("rewardVideoAd show");
            }

            public void OnAdVideoBarClick() {
                Debug.Log("rewardVideoAd bar click");
            }

            public void DisposeAds()
            {
                if(_adFunctionScript.lgRewardVideoAd != null)
                {
                    _adFunctionScript.lgRewardVideoAd.Dispose();
                    _adFunctionScript.lgRewardVideoAd = null;
                }
            }

            public void OnAdClose() {
                Debug.Log("rewardVideoAd close");
                _adFunctionScript.lgRewardVideoAd = null;
            }

            public void OnVideoComplete() {
                Debug.Log("rewardVideoAd complete");
            }

            public void OnVideoError() {
                Debug.LogError("rewardVideoAd error");
                _adFunctionScript.lgRewardVideoAd = null;
            }

            /// <summary>
            /// Receives the verification result together with the reward amount and name that
            /// LoadRewardAd put into the request.
            /// </summary>
            public void OnRewardVerify(bool rewardVerify, int rewardAmount, String rewardName) {
                Debug.Log("verify:" + rewardVerify + " amount:" + rewardAmount + " name:" + rewardName);
            }



            public void OnSkippedVideo() {
                Debug.Log("rewardVideoAd OnSkippedVideo");
            }
        }

        /// <summary>
        /// Shows lgFullScreenVideoAd with the game-gift-bonus scene type and the scene name "test".
        /// Like the plain show, it leaves the field for the interaction callback to clear.
        /// </summary>
        public void ShowFullScreenVideoAdWithScene()
        {
            if (lgFullScreenVideoAd == null)
            {
                Debug.LogError("请先加载广告");
            }
            else
            {
                lgFullScreenVideoAd.ShowFullScreenVideoAdWithScene(LGBURitSceneType.BURitSceneType_game_gift_bonus , "test");
            }
        }

        /// <summary>
        /// Shows lgRewardVideoAd with the custom scene type and a fixed scene name. The field stays
        /// set until the interaction callback clears it.
        /// </summary>
        public void ShowRewardAdWithScene()
        {
            if (lgRewardVideoAd == null)
            {
                Debug.LogError("请先加载广告");
            }
            else
            {
                lgRewardVideoAd.ShowRewardAdWithScene(LGBURitSceneType.BURitSceneType_custom, "custorm_scene");
            }
        }

        /// <summary>
        /// 加载全屏视频广告
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="codeID"></param>
        private void LoadFullScreenVideoAd(int orientation, string codeID, Boolean isExpressAd = false) {

            // One slot for both variants: while any full-screen ad is held, whether plain or
            // express, every full-screen load stops here with an error log.
            if(lgFullScreenVideoAd != null)
            {
                Debug.LogError("广告已经加载");
                return;
            }
            LGAdManager adManager = LightGameSdkHelper.LightGameSDK.GetADManager();
            LGFullScreenVideoAdDTO lgFullScreenVideoAdDTO = new LGFullScreenVideoAdDTO();
            lgFullScreenVideoAdDTO.SetCurrentAdIsExpress(isExpressAd);
            lgFullScreenVideoAdDTO.SetCodeID(codeID);
            lgFullScreenVideoAdDTO.SetExpectedImageSize(new LGBaseConfigAdDTO.ExpectedImageSize(1080, 1920));
            lgFullScreenVideoAdDTO.SetVideoPlayOrientation(orientation); // 0：默认，1：竖版，2：横版
            // The callback is bound to the singleton's Instance rather than this, so the loaded ad
            // is stored on whichever object Singeton returns.
            adManager.LoadFullScreenVideoAd(lgFullScreenVideoAdDTO, new LGFullScreenVideoAdCallback(Singeton<AdFunctionScript>.Instance));
        }
        
        /// <summary>
        /// 加载激励视频广告
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="codeID"></param>
        private void LoadRewardAd(int orientation, string codeID, Boolean isExpressAd = false) {
            // While any reward ad is held, plain or express, a new reward load only logs and
            // returns.
            if (lgRewardVideoAd != null) 
            {
                Debug.LogError("广告已经加载");
                return;
            }
            LGAdManager adManager = LightGameSdkHelper.LightGameSDK.GetADManager();
            LGRewardVideoAdDTO lgRewardVideoAdDTO = new LGRewardVideoAdDTO();
            lgRewardVideoAdDTO.SetCurrentAdIsExpress(isExpressAd);
            lgRewardVideoAdDTO.SetCodeID(codeID);
            lgRewardVideoAdDTO.SetUserID("user123");
            lgRewardVideoAdDTO.SetRewardName("金币");
            lgRewardVideoAdDTO.SetRewardAmount(5);
            lgRewardVideoAdDTO.SetExtra("media_extra");
            lgRewardVideoAdDTO.SetExpectedImageSize(new LGBaseConfigAdDTO.ExpectedImageSize(1080, 1920));
            lgRewardVideoAdDTO.SetVideoPlayOrientation(orientation);
            adManager.LoadRewardVideoAd(lgRewardVideoAdDTO, new LGRewardVideoAdCallback(this));
        }
    }
}
