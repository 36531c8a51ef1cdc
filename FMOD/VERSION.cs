/*******************************************************************************
VERSION.H
Class to hold the FMOD version number.
*******************************************************************************/

namespace FMOD
{
    public class VERSION
    {
        /// <summary>
        /// Read with that layout, this is major 4, minor 03, dev 04.
        /// </summary>
        public const int    number = 0x00040304; //0xaaaabbcc 0xaaaa = major, 0xbb = minor, 0xcc = dev version.
        public const string        dll    = "fmodex.dll";
    }
}
