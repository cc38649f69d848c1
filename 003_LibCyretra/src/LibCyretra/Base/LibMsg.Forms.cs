namespace LibCyretra.Base
{
    public partial class LibMsg
    {
        /// <summary>Message for the programmer.</summary>
        public static void PM(string valMessage)
        {
            Programmer(valMessage);
        }
    }
}
