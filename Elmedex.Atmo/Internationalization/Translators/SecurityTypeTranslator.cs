/*
 * Maps each Wi-Fi SecurityType to its localized label through the static ReplicatedContentService,
 * returning null while that service is unset.
 */
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Services.Persistence;
namespace Elmedex.Atmo.Internationalization.Translators
{
    public class SecurityTypeTranslator : ITranslator<SecurityType>
    {
        public static SecurityTypeTranslator Instance { get; private set; }
        public static IReplicatedContentService ReplicatedContentService { get; set; }
        static SecurityTypeTranslator()
        {
            Instance = new SecurityTypeTranslator();
        }
        
        /// <summary>
        /// Private, so the static Instance is the only object of this type and callers reach
        /// Translate through it.
        /// </summary>
        private SecurityTypeTranslator()
        {
            
        }
        
        /// <inheritdoc />
        public string Translate(SecurityType securityType)
        {
            switch (securityType)
            {
                case SecurityType.Invalid:
                    return ReplicatedContentService?.GetString("Label_WiFi_Type_Invalid");
                case SecurityType.Open:
                    return ReplicatedContentService?.GetString("Label_WiFi_Type_Open");
                case SecurityType.WEP:
                    return ReplicatedContentService?.GetString("Label_WiFi_Type_WEP");
                case SecurityType.WPA:
                    return ReplicatedContentService?.GetString("Label_WiFi_Type_WPA");
                case SecurityType.WPAEnterprise:
                    return ReplicatedContentService?.GetString("Label_WiFi_Type_WPAEnterprise");
                // Values outside the five listed cases share the Invalid label, so an unknown type
                // and SecurityType.Invalid produce the same text.
                default:
                    return ReplicatedContentService?.GetString("Label_WiFi_Type_Invalid");
            }
        }
    }
}
