using Microsoft.Extensions.Logging;

namespace RALNOZA.Utils
{
    public static class DbLoggerFactory
    {
        /// <summary>
        /// One factory shared by every context, writing to the debug output.
        /// </summary>
        public static readonly ILoggerFactory DebugLogFactory = LoggerFactory.Create(builder => builder.AddDebug());
    }
}
