using LibCyretra.DefGen;

namespace Protection
{
    /// <summary>State of the application whose licence this tool manages.</summary>
    public class LibCyretraAplication
    {
        public static bool EsDemo
        {
            get { return LibDefGen.IsDemoProgram; }
        }
    }
}
