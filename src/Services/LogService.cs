using System;
using System.IO;
using NLog;
using NLog.Config;

namespace GALBEVIA.Integrations.BaseLinker.Services
{
    /// <summary>
    /// Writes the module's errors through NLog, as nLog.config routes them.
    /// </summary>
    public class LogService
    {
        private const string ConfigFileName = "nLog.config";
        private static readonly Logger _logger = Configure();

        /// <summary>Uses nLog.config from the working folder, else the one beside the module.</summary>
        private static Logger Configure()
        {
            var path = File.Exists(ConfigFileName) ? ConfigFileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileName);
            if (File.Exists(path))
                LogManager.Configuration = new XmlLoggingConfiguration(path);
            return LogManager.GetLogger("BaseLinker");
        }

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
