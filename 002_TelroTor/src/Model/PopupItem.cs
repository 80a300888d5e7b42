/*
 * Popup menu entry with label, image and a callback that receives the entry itself.
 */
using System;
namespace TelroTor.Model
{
    public class PopupItem
    {
        public string Menu { get; set; }
        public string Image { get; set; }
        public Action<PopupItem> CallBack { get; set; }
    }
}
