namespace Elmedex.Atmo.Services.Content
{
    /// <summary>
    /// Defines the contract for a service used to handle content stored in the cloud
    /// </summary>
    public interface IContentService
    {
        /// <summary>
        /// Gets the current string value of the requested content from the
        /// content dictionary.
        /// </summary>
        /// <returns>The string value of the content.</returns>
        string GetString();
    }
}
