/*
 * Marks the XAML markup extension that looks up translated content strings by id.
 */
namespace Elmedex.ConEx.Services.Internationalization
{
    public interface ITranslateExtension
    {
    }
}
