/*
 * Holds a caption, a location and a file collection for one listing; ToString renders only the
 * count and caption, showing "Missing" when no collection is set.
 */
using System;
using Zenretro.Common.FileSystemControls;
using Zenretro.Common.FileSystemLogic;

class FileListing
{
    private String caption;
    private FileInformationCollection entries;
    private String location;

    public FileInformationCollection Entries
    {
        get { return entries; }
        set { entries = value; }
    }

    public String Caption
    {
        get { return caption; }
        set { caption = value; }
    }

    public String Location
    {
        get { return location; }
        set { location = value; }
    }

    public override string ToString()
    {
        // With three entries and caption "Docs" this yields "File Count:3", two line breaks, then
        // "Docs".
        String printable = (entries == null ? "Missing" : "File Count:" + entries.Count) + Environment.NewLine + Environment.NewLine + caption;
        return printable;
    }
}
