/*
 * Chooses the dust-level image file for the mini unit card. Checks run in order: disabled, then
 * Night mode, then the three known levels; anything else falls back to the disabled image. Each
 * branch also sets the image size through the base class helpers.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public class MiniDustLevelButton : DustLevelButton
    {
        protected override ImageSource GetImageSource()
        {
            // The enum name forms the file name, e.g. Ok gives "UnitCard_Mini_DustLevel_Ok.png".
            var miniDustLevel = (MiniDustLevel)DustLevel;

            string resource;
            if(IsEnabled == false)
            {
                resource = $"UnitCard_Mini_DustLevel_Disabled.png";
                SetDisabledImageSize();
            }                
            else if (OperatingMode == OperatingMode.Night)
            {
                resource = $"UnitCard_Mini_DustLevel_{miniDustLevel}_Night.png";
                ResetImageSize();
            }
            else if (miniDustLevel == MiniDustLevel.Bad ||
                     miniDustLevel == MiniDustLevel.Ok ||
                     miniDustLevel == MiniDustLevel.Great)
            {
                resource = $"UnitCard_Mini_DustLevel_{miniDustLevel}.png";
                ResetImageSize();
            }
            else
            {
                resource = $"UnitCard_Mini_DustLevel_Disabled.png";
                SetDisabledImageSize();
            }

            return resource;
        }
    }
}
