/*
 * Holds the Unix epoch, midnight of 1 January 1970 in UTC.
 */
using System;

namespace Utility
{
    public static class Common
    {
        public static readonly DateTime Utc1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
