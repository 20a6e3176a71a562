using System;
using System.IO;
using FenvaDex.Union;
using Xunit;

namespace FenvaDex.Union.Tests
{
    // One class: the tests share the singleton and the console, so they run one after another,
    // and each leaves no ad loaded behind.
    public class AdFunctionScriptTests
    {
        private const string LoadFirst = "Error: 请先加载广告";
        private const string AlreadyLoaded = "Error: 广告已经加载";

        private static AdFunctionScript Script => Singeton<AdFunctionScript>.Instance;

        // Clicks the buttons as the start does, and returns what was printed.
        private static string Dispatch(params string[] itemNameIds) {
            // Keep the real writer so the finally block can put it back even if a dispatch throws;
            // otherwise later tests and the runner would write into a discarded StringWriter.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try {
                // Calls go through the interface, the same path Program takes.
                IFunctionDispatcher dispatcher = Script;
                foreach (string itemNameId in itemNameIds) {
                    dispatcher.FunctionDispatch(itemNameId);
                }
            } finally {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>
        /// Each part is searched for starting just past the end of the previous match, so the parts
        /// must appear in this order without overlapping. For example, the second
        /// "fullScreenVideoAd close" is found only after the one following the first show.
        /// </summary>
        private static void AssertInOrder(string output, params string[] parts) {
            int at = 0;
            foreach (string part in parts) {
                // Ordinal matching compares the Chinese reward name character for character, with
                // no culture rules.
                int found = output.IndexOf(part, at, StringComparison.Ordinal);
                Assert.True(found >= 0, "missing, or out of order: " + part + "\n" + output);
                at = found + part.Length;
            }
        }

        [Fact]
        public void FullScreenVideoAdPlays() {
            // Each show runs through to OnAdClose before Dispatch returns, so the following load
            // finds no ad loaded and is accepted.
            string output = Dispatch("load_full_screen_ad_h", "show_full_screen_ad", "load_full_screen_ad_v", "show_full_screen_ad_with_scene");
            AssertInOrder(output, "OnFullScreenAdLoad", "type:",
                "show full screen video ad code:YOUR_FULL_SCREEN_AD_H_CODE_ID orientation:2",
                "fullScreenVideoAd show", "fullScreenVideoAd complete", "fullScreenVideoAd close",
                "show full screen video ad code:YOUR_FULL_SCREEN_AD_V_CODE_ID orientation:1", "scene:BURitSceneType_game_gift_bonus/test",
                "fullScreenVideoAd close");
            // No error line means no load was refused and no show lacked an ad.
            Assert.DoesNotContain("Error", output);
        }

        [Fact]
        public void RewardVideoAdPaysTheRequestedReward() {
            string output = Dispatch("load_reward_ad_h", "show_reward_ad", "load_reward_ad_v", "show_reward_ad_with_scene");
            AssertInOrder(output, "OnRewardVideoAdLoad", "type:",
                "show reward video ad code:YOUR_REWARD_AD_H_CODE_ID orientation:2",
                "rewardVideoAd show", "rewardVideoAd complete", "verify:True amount:5 name:金币", "rewardVideoAd close",
                "show reward video ad code:YOUR_REWARD_AD_V_CODE_ID orientation:1", "scene:BURitSceneType_custom/custorm_scene",
                "verify:True amount:5 name:金币", "rewardVideoAd close");
            Assert.DoesNotContain("Error", output);
        }

        [Fact]
        public void ExpressFullScreenAdPlays() {
            string output = Dispatch("load_express_full_screen_ad_h", "show_express_full_screen_ad",
                "load_express_full_screen_ad_v", "show_express_full_screen_ad_with_scene");
            AssertInOrder(output, "OnFullScreenAdLoad",
                "show express full screen video ad code:YOUR_EXPRESS_FULL_SCREEN_AD_H_CODE_ID orientation:2", "fullScreenVideoAd close",
                "show express full screen video ad code:YOUR_FULL_SCREEN_AD_V_CODE_ID orientation:1", "scene:BURitSceneType_game_gift_bonus/test",
                "fullScreenVideoAd close");
            Assert.DoesNotContain("Error", output);
        }

        [Fact]
        public void ExpressRewardAdPaysTheRequestedReward() {
            string output = Dispatch("load_express_reward_ad_h", "show_express_reward_ad",
                "load_express_reward_ad_v", "show_express_reward_ad_with_scene");
            AssertInOrder(output, "OnRewardVideoAdLoad",
                "show express reward video ad code:YOUR_EXPRESS_REWARD_AD_H_CODE_ID orientation:2",
                "verify:True amount:5 name:金币", "rewardVideoAd close",
                "show express reward video ad code:YOUR_REWARD_AD_V_CODE_ID orientation:1", "scene:BURitSceneType_custom/custorm_scene",
                "verify:True amount:5 name:金币", "rewardVideoAd close");
            Assert.DoesNotContain("Error", output);
        }

        [Fact]
        public void StrategySplashAdLoadsAndShows() {
            AssertInOrder(Dispatch("load_strategy_splash_ad"), "example splash  load onSuccess:",
                "show splash ad code:YOUR_SPLASH_AD_CODE_ID", "example splash show.", "example splash timeOver.", "example splash close.");
        }

        [Fact]
        public void NativeExpressAdRendersTheFirstOfTheLoadedAds() {
            AssertInOrder(Dispatch("load_native_express_ad", "show_native_express_ad"), "example express  load onSuccess:",
                "show express ad code:YOUR_EXPRESS_AD_CODE_ID index:0 at 10,300",
                "example express ViewRenderSuccess index : 0", "example express show");
        }

        [Fact]
        public void NativeBannerAdShowsOnTheActivity() {
            AssertInOrder(Dispatch("load_banner_ad", "show_banner_ad"), "OnNativeAdLoad",
                "native banner ad shown on android.app.Activity: native banner ad code:YOUR_NATIVE_BANNER_AD_CODE_ID size:600x257");
        }

        [Fact]
        public void ShowBeforeLoadAsksForALoadAndUnknownIdDoesNothing() {
            // With nothing loaded, each show id must print exactly one error line and nothing
            // else. The newline comes from Console.WriteLine.
            foreach (string show in new[] { "show_full_screen_ad", "show_full_screen_ad_with_scene", "show_express_full_screen_ad_with_scene",
                "show_reward_ad", "show_reward_ad_with_scene", "show_express_reward_ad_with_scene", "show_native_express_ad", "show_banner_ad" }) {
                Assert.Equal(LoadFirst + Environment.NewLine, Dispatch(show));
            }
            // An id that no button uses prints nothing and does not throw.
            Assert.Equal("", Dispatch("load_unknown_ad"));
        }

        [Fact]
        public void SecondLoadWhileOneIsLoadedKeepsTheFirst() {
            // The express vertical load is refused while the plain horizontal ad is loaded. The
            // show that follows proves the first ad was kept.
            Assert.Contains(AlreadyLoaded, Dispatch("load_full_screen_ad_h", "load_express_full_screen_ad_v"));
            Assert.Contains("show full screen video ad code:YOUR_FULL_SCREEN_AD_H_CODE_ID", Dispatch("show_full_screen_ad"));

            Assert.Contains(AlreadyLoaded, Dispatch("load_reward_ad_h", "load_express_reward_ad_v"));
            Assert.Contains("show reward video ad code:YOUR_REWARD_AD_H_CODE_ID", Dispatch("show_reward_ad"));

            // The first load prints OnNativeAdLoad, and the second prints only the refusal, which
            // is the last line.
            Assert.EndsWith("OnNativeAdLoad" + Environment.NewLine + AlreadyLoaded + Environment.NewLine, Dispatch("load_banner_ad", "load_banner_ad"));
            Assert.Contains("native banner ad shown", Dispatch("show_banner_ad"));

            Dispatch("load_native_express_ad");
            // A repeated native express load prints nothing at all, with no refusal line as the
            // banner gives, yet the show that follows still works.
            Assert.Equal("", Dispatch("load_native_express_ad"));
            Assert.Contains("example express show", Dispatch("show_native_express_ad"));
        }

        [Fact]
        public void LoadedFlagIsSetByALoadAndClearedWhenTheAdCloses() {
            // This starts false only because the earlier tests closed every ad they loaded.
            Assert.False(Script.IsFullScreenAdLoaded());
            Dispatch("load_express_full_screen_ad_h");
            Assert.True(Script.IsFullScreenAdLoaded());
            Dispatch("show_express_full_screen_ad");
            Assert.False(Script.IsFullScreenAdLoaded());

            Assert.False(Script.IsRewardAdLoaded());
            Dispatch("load_reward_ad_h");
            Assert.True(Script.IsRewardAdLoaded());
            Dispatch("show_reward_ad_with_scene");
            Assert.False(Script.IsRewardAdLoaded());
        }

        [Fact]
        public void ShownNativeAdNeedsANewLoadBeforeItShowsAgain() {
            Assert.EndsWith(LoadFirst + Environment.NewLine, Dispatch("load_native_express_ad", "show_native_express_ad", "show_native_express_ad"));
            Assert.Contains("example express show", Dispatch("load_native_express_ad", "show_native_express_ad"));

            Assert.EndsWith(LoadFirst + Environment.NewLine, Dispatch("load_banner_ad", "show_banner_ad", "show_banner_ad"));
            Assert.Contains("native banner ad shown", Dispatch("load_banner_ad", "show_banner_ad"));
        }
    }
}
