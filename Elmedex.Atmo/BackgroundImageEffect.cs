/*
 * Xamarin.Forms resolves the platform effect from the id passed to base; Source is only carried
 * here for that effect to read.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    /// <summary>
    /// Used to switch the image source of a page's background based on a platform check
    /// </summary>
    public class BackgroundImageEffect : RoutingEffect
    {
        /// <summary>
        /// The image source used
        /// </summary>
        public ImageSource Source { get; set; }

        /// <summary>
        /// The id must match the platform effect's group and effect name.
        /// </summary>
        public BackgroundImageEffect() : base("Elmedex.Atmo.BackgroundImageEffect")
        {
        }        
    }
}
