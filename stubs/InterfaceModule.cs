// Stand-in for the platform's types that it hands in.
using System.Collections.Generic;

namespace ExternalIntegration.InterfaceModule
{
    /// <summary>
    /// An integration's errors and data.
    /// </summary>
    public interface IModuleIntegrationResult
    {
        List<string> Errors { get; }
        object Data { get; set; }
    }

    /// <summary>
    /// Holds an integration's outcome.
    /// </summary>
    public class ModuleIntegrationResult : IModuleIntegrationResult
    {
        public List<string> Errors { get; } = new List<string>();
        public object Data { get; set; }
    }

    /// <summary>
    /// The platform's settings.
    /// </summary>
    public class ExternalIntegrationSettings
    {
    }

    /// <summary>
    /// The platform's item.
    /// </summary>
    public class PlatformExternalItem
    {
        public string ExternalId { get; set; }
    }
}
