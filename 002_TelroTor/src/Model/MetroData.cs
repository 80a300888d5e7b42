/*
 * Tile menu item holding either a label with an image or an arbitrary data object, depending on
 * the constructor used; the fields not set stay null.
 */
namespace TelroTor.Model
{
    public class MetroData
    {
        public MetroData(string menu, string image)
        {
            Menu = menu;
            Image = image;
        }

        public MetroData(object data)
        {
            Data = data;
        }

        public string Menu { get; set; }
        public string Image { get; set; }
        public object Data { get; set; }
    }
}
