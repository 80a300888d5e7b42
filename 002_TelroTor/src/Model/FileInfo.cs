/*
 * Node in a file tree, holding a name, full path, parent link and directory flag.
 */
namespace TelroTor.Model
{
	public class FileInfo
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public FileInfo Parent { get; set; }
        public bool IsDirectory { get; set; }
    }
}
