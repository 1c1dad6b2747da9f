/*
 * Names a list of LocalFile so Config can serialize it as one XML array.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Valnotix.Client.CheckUpdate
{
    public class UpdateFileList : List<LocalFile>
    {
    }
}
