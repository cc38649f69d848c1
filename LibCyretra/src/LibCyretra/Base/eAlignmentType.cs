/*
 * Lists four alignment values, with Right numbered zero and Justify three.
 */
namespace LibCyretra.Base
{
    public enum eAlignmentType
    {
        Right = 0,
        Left = 1,
        Center = 2,
        Justify = 3
    }
}
