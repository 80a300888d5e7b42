/*
 * One sort key: column, header and direction.
 */
namespace TelroTor.Model
{
    public class Sort
    {
        public string Header { get; set; }
        public bool Ascending { get; set; }
        public string Column { get; set; }
    }
}
