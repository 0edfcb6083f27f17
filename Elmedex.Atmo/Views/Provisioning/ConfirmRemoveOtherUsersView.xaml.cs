using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.Provisioning
{
    [XamlFilePath("Views/Provisioning/ConfirmRemoveOtherUsersView.xaml")]
    public class ConfirmRemoveOtherUsersView : ContentView
    {
        public ConfirmRemoveOtherUsersView()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ConfirmRemoveOtherUsersView));
        }
    }
}
