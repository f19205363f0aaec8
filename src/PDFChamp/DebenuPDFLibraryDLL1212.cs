/*
 * Appends integer instance IDs to a list field kept on the partial DLL class.
 */
using System.Collections.Generic;

namespace DebenuPDFLibraryDLL1212
{
    internal partial class DLL
    {
        private List<int> shutDownList;

        public void RegisterForShutdown(int instanceID)
        {
            // Duplicates are not filtered, so registering one ID twice stores it twice.
            shutDownList.Add(instanceID);
        }
    }
}
