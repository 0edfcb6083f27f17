namespace Elmedex.ConEx.Domain
{
    public static partial class Metadata
    {
        /// <summary>
        /// Keys of a cloud thing's metadata, as the cloud reports them back.
        /// </summary>
        public static class CloudMetadataKey
        {
            public const string Name = "name";
            public const string Location = "location";
            public const string Geo = "geo";
            public const string Latitude = "latitude";
            public const string Longitude = "longitude";
        }
    }
}
