/*
 * Base for actions on a list of file entries: it keeps the list passed to the constructor, and
 * unless overridden its DoAction stores the action string in act and returns an empty list.
 */
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
    internal abstract class ActionOnFilePropertyBase : ActionBase
    {
        protected readonly List<FileInformation> fileInf;

        internal ActionOnFilePropertyBase(List<FileInformation> fileInfo)
        {
            fileInf = fileInfo;
        }

        internal virtual List<FileInformation> DoAction(string action)
        {
            act = action;

            return (new List<FileInformation>());
        }
    }
}
