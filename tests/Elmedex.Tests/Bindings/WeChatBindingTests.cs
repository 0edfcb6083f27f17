using Android.Runtime;
using Com.Tencent.MM.Opensdk.Modelbiz;
using Com.Tencent.MM.Opensdk.Openapi;
using Xunit;

namespace Elmedex.Tests.Bindings
{
    public class WeChatBindingTests
    {
        class TestContext : Android.Content.ContextWrapper
        {
        }

        // The external navigator's path: make the API, register the app, and on a phone without
        // WeChat the mini-program request is not sent (the caller then opens the URL instead).
        [Fact]
        public void ApiFromFactoryRegistersAndReportsNoWeChatApp()
        {
            IWXAPI api = WXAPIFactory.CreateWXAPI(new TestContext(), "wx-app", false);

            Assert.NotNull(api);
            Assert.True(api.RegisterApp("wx-app"));
            Assert.False(api.IsWXAppInstalled);
            Assert.False(api.SendReq(new WXLaunchMiniProgram.Req { UserName = "gh_user", Path = "pages/index" }));
        }

        // A binding object's Java fields keep what is written through JNI, and its handle maps
        // back to the same managed peer.
        [Fact]
        public void RequestFieldsRoundTripThroughJni()
        {
            var req = new WXLaunchMiniProgram.Req { UserName = "gh_user", Path = "pages/index", MiniprogramType = 2 };

            Assert.Equal("gh_user", req.UserName);
            Assert.Equal("pages/index", req.Path);
            Assert.Equal(2, req.MiniprogramType);
            Assert.Same(req, Java.Lang.Object.GetObject<WXLaunchMiniProgram.Req>(req.Handle, JniHandleOwnership.DoNotTransfer));
        }
    }
}
