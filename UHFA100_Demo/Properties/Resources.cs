using System.Drawing;

namespace UHFA100_Demo.Properties
{
    /// <summary>
    /// Images of the inventory state; StandBy.png and Reading.png are blank placeholders embedded in
    /// the assembly.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap StandBy
        {
            get { return Load("StandBy.png"); }
        }

        internal static Bitmap Reading
        {
            get { return Load("Reading.png"); }
        }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("UHFA100_Demo.Properties." + name));
        }
    }
}
