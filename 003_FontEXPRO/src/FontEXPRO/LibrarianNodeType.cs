/*
 * Kinds of librarian tree nodes, from folders and fonts to profiles.
 */
namespace FontEXPRO
{
    public enum LibrarianNodeType
    {
        Folder,
        Font,
        WindowsFont,
        MyFontsFolder,
        WindowsFontFolder,
        Profiles,
        Profile
    }

}
