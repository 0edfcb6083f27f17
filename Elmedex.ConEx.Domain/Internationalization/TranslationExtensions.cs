/*
 * Adds a ToString overload that formats any value through a supplied ITranslator<T>.
 */
namespace Elmedex.ConEx.Domain.Internationalization
{
    public static class TranslationExtensions
    {
        public static string ToString<T>(this T obj, ITranslator<T> translator)
        {
            return translator.Translate(obj);
        }
    }
}
