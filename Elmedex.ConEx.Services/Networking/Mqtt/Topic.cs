/*
 * An MQTT topic name and the topic a request on it is answered on when accepted,
 * "<topic>/accepted". Used as text it is the topic name itself.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    public class Topic
    {
        public Topic(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string Accepted => Name + "/accepted";

        public override string ToString() => Name;

        public static implicit operator string(Topic topic) => topic?.Name;
    }
}
