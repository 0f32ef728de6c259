/*
 * DEFAULT is zero and each later language is a distinct power of two.
 */
namespace Telerik.QuickStart.WinControls
{
    internal enum ProgrammingLanguage
    {
        DEFAULT   = 0,
        CS        = 1,
        VB        = 2,
        JS        = 4,
        DELPHI    = 8,
        CPP       = 16,
    }
}
