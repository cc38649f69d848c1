/*
 * Produces random integers from 0 to 9998, and ones scaled into a range.
 */
using System;

namespace LibCyretra.Base
{
    public partial class LibMath
    {

        protected LibMath() { }

        public static int GenerateRandomNumber()
        {
            Random gen = new Random();
            int result = gen.Next(9999);
            return result;
        }
        public static int GenerateIntRandomNumberInRange(int valRangeFrom, int valRangeTo)
        {
            // Integer scaling: 10 to 20 with a draw of 5000 gives 15; when valRangeTo is above
            // valRangeFrom, the result stays below valRangeTo.
            int result = (((valRangeTo - valRangeFrom) * GenerateRandomNumber()) / 10000) + valRangeFrom;
            return result;
        }
    }
}
