/*
 * Describes a database table column: name, type, length, precision and scale, nullability,
 * identity and primary-key flags, and default value.
 */
using System;
namespace TelroTor.Model
{
	public class TableColumn
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public int Length { get; set; }
        public int Precision { get; set; }
        public int Scale { get; set; }
        public bool Nullable { get; set; }
        public bool Identity { get; set; }
        public bool PrimaryKey { get; set; }
        public string DefaultValue { get; set; }
    }
}
