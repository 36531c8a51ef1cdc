/*******************************************************************************
VERSION.H
Class to hold the FMOD version number.
*******************************************************************************/

namespace FMOD
{
    public class VERSION
    {
        /// <summary>
        /// Read with that layout, this is major 00, minor 04, dev 03, test 04.
        /// </summary>
        public const int    number = 0x00040304; //0xaarrggbb 0xaa = major, 0xrr = minor, 0xgg = dev, 0xbb = test version.
        public const string        dll    = "fmodex.dll";
    }
}
