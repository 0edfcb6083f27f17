/*
 * Pairing result for one thing id: whether it already exists and how many other users share it.
 */
namespace Elmedex.ConEx.Domain.Models.Things.Abstract
{
    public interface IThingPairing
    {
        string ThingId { get; }
        bool AlreadyExists { get; }
        int NumOtherUsers { get; set; }
    }
}
