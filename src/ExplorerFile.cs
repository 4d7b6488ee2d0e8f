/*
 * Data record for an entry in a file listing; its strings default to empty, Folder defaults to
 * true and Description always returns Name.
 */
using System.Drawing;

namespace RaldaNo.Controls
{
    public class ExplorerFile
    {
        public string Description => Name;
        
        public string Path { get; set; } = "";

        public Image Image { get; set; }
        
        public string Name { get; set; } = "";

        public string Extension { get; set; } = "";

        public string Group { get; set; } = "";

        public bool Folder { get; set; } = true;

        public bool Check { get; set; }
    }
}
