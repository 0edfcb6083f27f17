
/*
 * Contract with a single method, HTMLToString, that turns a given text into a string.
 */
namespace Elmedex.Atmo.Services.Abstract
{
    public interface IHTMLSubscriptService
    {
        string HTMLToString(string text);
    }
}
