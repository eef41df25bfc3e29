using System;

namespace RALNOZA.Utils
{
    public static class AlUtils
    {
        /// <summary>
        /// True when the hosting environment is Production; as in ASP.NET Core, an unset
        /// ASPNETCORE_ENVIRONMENT counts as Production.
        /// </summary>
        public static bool IsProduction => string.Equals(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") ?? "Production", "Production", StringComparison.OrdinalIgnoreCase);
    }
}
