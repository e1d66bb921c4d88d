using System;

namespace Zenretro.Common.FileSystemLogic.MetaData
{
  /// <summary>
  /// One kind of metadata value that files can carry, such as a picture's width.
  /// </summary>
  public abstract class TagAbstract
  {
    protected TagAbstract(string name, Type dataType)
    {
      Name = name;
      DataType = dataType;
    }

    /// <summary>
    /// Identifies the tag within its directory; also the text shown for it.
    /// </summary>
    public string Name { get; }

    public string Label
    {
      get { return Name; }
    }

    /// <summary>
    /// typeof(DateTime) for tags that hold a date, else typeof(string).
    /// </summary>
    public Type DataType { get; }

    public override string ToString()
    {
      return Label;
    }
  }

  /// <summary>
  /// A tag read from a file by the metadata reader.
  /// </summary>
  public class MetaDataTag : TagAbstract
  {
    public MetaDataTag(string name, Type dataType) : base(name, dataType) { }
  }
}
