/*
 * Holds a variable name and its default value, set only by the constructor and read-only outside
 * the class.
 */
namespace ZK.Service.Models
{
    public class VariableDefinition
    {
        public string Name { get; private set; }
        public string DefaultValue { get; private set; }

        public VariableDefinition(string name, string defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }
    }
}
