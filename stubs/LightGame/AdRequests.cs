// Stand-in for the LightGame ad SDK's requests: they keep what the code sets, for the ads built from them.
namespace FenvaDex.Union
{
    public class AdSlot
    {
        internal string codeId;
        internal int imageWidth;
        internal int imageHeight;
        internal float expressViewWidth;
        internal float expressViewHeight;
        internal bool supportDeepLink;
        internal int adCount = 1;

        public class Builder
        {
            private readonly AdSlot adSlot = new AdSlot();

            public Builder SetCodeId(string codeId) {
                adSlot.codeId = codeId;
                return this;
            }

            public Builder SetImageAcceptedSize(int width, int height) {
                adSlot.imageWidth = width;
                adSlot.imageHeight = height;
                return this;
            }

            public Builder SetExpressViewAcceptedSize(float width, float height) {
                adSlot.expressViewWidth = width;
                adSlot.expressViewHeight = height;
                return this;
            }

            public Builder SetSupportDeepLink(bool supportDeepLink) {
                adSlot.supportDeepLink = supportDeepLink;
                return this;
            }

            public Builder SetAdCount(int adCount) {
                adSlot.adCount = adCount;
                return this;
            }

            public AdSlot Build() {
                return adSlot;
            }
        }
    }

    public class LGBaseConfigAdDTO
    {
        internal string codeID;
        internal ExpectedImageSize expectedImageSize;

        public void SetCodeID(string codeID) {
            this.codeID = codeID;
        }

        public void SetExpectedImageSize(ExpectedImageSize expectedImageSize) {
            this.expectedImageSize = expectedImageSize;
        }

        public class ExpectedImageSize
        {
            internal readonly int width;
            internal readonly int height;

            public ExpectedImageSize(int width, int height) {
                this.width = width;
                this.height = height;
            }

            public override string ToString() {
                return width + "x" + height;
            }
        }
    }

    public class LGFullScreenVideoAdDTO : LGBaseConfigAdDTO
    {
        internal int videoPlayOrientation;
        internal bool currentAdIsExpress;

        public void SetVideoPlayOrientation(int videoPlayOrientation) {
            this.videoPlayOrientation = videoPlayOrientation;
        }

        public void SetCurrentAdIsExpress(bool currentAdIsExpress) {
            this.currentAdIsExpress = currentAdIsExpress;
        }

        // The line the stand-in prints when it shows the ad built from this request.
        internal string Describe(string kind, string scene) {
            return "[LightGame stand-in] show " + (currentAdIsExpress ? "express " : "") + kind + " code:" + codeID
                + " orientation:" + videoPlayOrientation + " image:" + expectedImageSize + (scene == null ? "" : " scene:" + scene);
        }
    }

    public class LGRewardVideoAdDTO : LGFullScreenVideoAdDTO
    {
        internal string userID;
        internal string rewardName;
        internal int rewardAmount;
        internal string extra;

        public void SetUserID(string userID) {
            this.userID = userID;
        }

        public void SetRewardName(string rewardName) {
            this.rewardName = rewardName;
        }

        public void SetRewardAmount(int rewardAmount) {
            this.rewardAmount = rewardAmount;
        }

        public void SetExtra(string extra) {
            this.extra = extra;
        }
    }

    public class LGNativeBannerAdDTO : LGBaseConfigAdDTO
    {
    }
}
