/*
 * Chooses the dust-level image file for the Sky unit card. It checks in order: disabled, then
 * Night mode, then the five known levels; any other value falls back to the disabled image. Each
 * branch sets the matching image size.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public class SkyDustLevelButton : DustLevelButton
    {
        protected override ImageSource GetImageSource()
        {
            // The enum name forms the file name, e.g. Poor gives
            // "UnitCard_Sky_DustLevel_Poor.png".
            var skyDustLevel = (SkyDustLevel)DustLevel;

            string resource;
            if(IsEnabled == false)
            {
                resource = $"UnitCard_Sky_DustLevel_Disabled.png";
                SetDisabledImageSize();
            }                
            else if (OperatingMode == OperatingMode.Night)
            {
                resource = $"UnitCard_Sky_DustLevel_{skyDustLevel}_Night.png";
                ResetImageSize();
            }
            else if (skyDustLevel == SkyDustLevel.Bad ||
                     skyDustLevel == SkyDustLevel.Poor ||
                     skyDustLevel == SkyDustLevel.Ok ||
                     skyDustLevel == SkyDustLevel.Good ||
                     skyDustLevel == SkyDustLevel.Great)
            {
                resource = $"UnitCard_Sky_DustLevel_{skyDustLevel}.png";
                ResetImageSize();
            }
            else
            {
                resource = $"UnitCard_Sky_DustLevel_Disabled.png";
                SetDisabledImageSize();
            }

            return resource;
        }
    }
}
