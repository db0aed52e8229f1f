/*
 * Bit flags for log categories; All combines all three category bits.
 */
using UnityEngine;

[System.Flags]
public enum LogMask {
    None = 0,
    Default = (1 << 0),
    Network = (1 << 1),
    Connection = (1 << 2),
    All = (Default | Network | Connection)
}
