namespace Elmedex.Atmo.Domain.Enums
{
    public enum PollutantType
    {
        /*
         * these types are defined in the Cloud API spec as follow-
         * co, no2, o3, pm10, pm25, so2, nmhc, no
         */
        co,
        no2,
        o3,
        pm10,
        pm25,
        so2,
        nmhc,
        no
    }
}
