namespace Zenretro.RenameMaestro.Logic
{
  /// <summary>
  /// Links an error message to the position of a file in the list.
  /// </summary>
  public class RenameError
  {
    //constructor
    internal RenameError(int fileIndex, string error)
    {
      fileInd = fileIndex;
      err = error;
    }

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
