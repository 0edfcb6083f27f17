using Elmedex.Atmo.Domain;

namespace Elmedex.Atmo.Services
{
    /// <summary>
    /// Mock context since the ConEx no longer implements this
    /// </summary>
    public class MockContext : AtmoContext
    {
        public MockContext()
        {
            PartyId = "test@mock.example";
        }

        public override string DefaultCohort
        {
            get => "default";
        }
    }

}
