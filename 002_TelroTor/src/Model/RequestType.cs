/*
 * Two request kinds with implicit values: Single is 0, Matrix 1.
 */
using System;

namespace TelroTor.Model
{
    public enum RequestType
    {
        Single,
        Matrix
    }
}
