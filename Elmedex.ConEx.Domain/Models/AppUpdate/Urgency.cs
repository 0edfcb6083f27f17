/*
 * Release urgency levels numbered from Minor (0) to Critical (4).
 */
namespace Elmedex.ConEx.Domain.Models.AppUpdate
{
    public enum Urgency
    {
        Minor,
        Major,
        Urgent,
        Required,
        Critical
    }
}
