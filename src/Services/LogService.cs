using System;
using NLog;

namespace GALBEVIA.Integrations.BaseLinker.Services
{
    /// <summary>
    /// Writes the module's errors through NLog, as nLog.config routes them.
    /// </summary>
    public class LogService
    {
        private static readonly Logger _logger = LogManager.GetLogger("BaseLinker");

        public void ZapiszBlad(string function, string name, Exception exception)
        {
            _logger.Error(exception, "{0} - {1}", function, name);
        }

        public void ZapiszBlad(string function, string error)
        {
            _logger.Error("{0} - {1}", function, error);
        }
    }
}
