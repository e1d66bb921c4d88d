namespace Zenretro.Common.FileSystemLogic
{
  /// <summary>
  /// Links an error message to the position of a file in the list, and to the file's Guid.
  /// </summary>
  public class RenameError
  {
    //constructor
    internal RenameError(int fileIndex, string fileGuid, string error)
    {
      fileInd = fileIndex;
      FileGuid = fileGuid;
      err = error;
    }

    public string FileGuid { get; }

    public string Error
    {
      get { return err; }
      internal set { err = value; }
    }

    public int FileIndex
    {
      get { return fileInd; }
      internal set { fileInd = value; }
    }

    #region private
    private string err;
    private int fileInd; 
    #endregion
  }
}
