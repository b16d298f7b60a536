/*
 * Shares one string-to-int lookup table, null until something assigns it.
 */
using System.Collections.Generic;

class Globals
{
    internal static Dictionary<string, int> Lookup = null;
}
