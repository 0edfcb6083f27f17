using Elmedex.ConEx.Domain.Services;

namespace Elmedex.Atmo.Services.Abstract
{
    public interface IHTMLSubscriptService
    {
        string HTMLToString(string text);
    }
}
