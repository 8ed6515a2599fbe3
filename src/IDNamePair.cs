/*
 * Pairs an identifier with a display name, for showing entries in combo boxes.
 */
namespace Garvevia
{
    // For ComboBoxes
    public class IDNamePair
    {
        public string ID { get;  set; }
        public string Name { get; set; }

        public IDNamePair(string id, string name)
        {
            ID = id;
            Name = name;
        }
    }
}
