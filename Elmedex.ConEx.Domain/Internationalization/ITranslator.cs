/*
 * Turns a value of type T into text; TranslationExtensions.ToString calls it.
 */
namespace Elmedex.ConEx.Domain.Internationalization
{
    public interface ITranslator<T>
    {
        string Translate(T obj);
    }
}
