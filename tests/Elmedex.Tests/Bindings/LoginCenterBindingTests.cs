using Com.Lanverix.Logincenter.Data;
using Xunit;

namespace Elmedex.Tests.Bindings
{
    public class LoginCenterBindingTests
    {
        class TestApplication : Android.App.Application
        {
        }

        // Starting the login center in the China region: the SDK factory is there to register
        // with, and signing out clears the SDK's user.
        [Fact]
        public void FactoryRegistersAndUserModuleSignsOut()
        {
            var factory = LCAPIFactory.Instance;

            Assert.NotNull(factory);
            Assert.Same(factory, LCAPIFactory.Instance);
            factory.RegisterLoginSDK(new TestApplication(), false, "app-id", "app-secret", "channel", 0, true, 0);
            var sdk = LoginCenterSdk.LCAPIFactory.getInstance();
            Assert.Equal("app-id", sdk.AppId);
            Assert.Equal("channel", sdk.ChannelId);

            LoginCenterSdk.UserModule.getInstance().AccessToken = "token";
            UserModule.Instance.CleanInfo();
            Assert.Null(LoginCenterSdk.UserModule.getInstance().AccessToken);
        }
    }
}
