using ExternalIntegration.InterfaceModule;
using System.Collections.Generic;

namespace ExternalIntegration.InterfaceJOUEHandler.v1
{
    /// <summary>
    /// Handles access to the JOUE software.
    /// </summary>
    public interface IJOUEHandler
    {
        /// <summary>
        /// Provides information about who is the user and is company code
        /// </summary>
        /// <param name="userCode">The unique identifier of the user.</param>
        /// <param name="companyCode">The unique identifier of the company.</param>
        /// <param name="marketplace">The marketplace identifier.</param>
        void SetInitialData(string userCode, string companyCode, string marketplace);

        /// <summary>
        /// Generates an unique identifier.
        /// </summary>
        string GenerateUniqueIdentifier();

        /// <summary>
        /// Generic (abstract) mechanism to integrate all kind of documents (F01, F02, F03,...)
        /// </summary>
        /// <typeparam name="T">The type of the outgoing document (F01, F02, etc.)</typeparam>
        /// <param name="doc">The outgoing document containing the form data.</param>
        /// <param name="result">The outgoing module integration results object.</param>
        /// <param name="integrationSettings">The outgoing integration settings parameter collection.</param>
        /// <param name="settings">The outgoing external integration settings.</param>
        /// <param name="item">The outgoing platform's external item.</param>
        /// <returns>True if all operations successful, else false.</returns>
        bool Integrate<T>
        (T doc, IModuleIntegrationResult result, Dictionary<string, string> integrationSettings, ExternalIntegrationSettings settings, PlatformExternalItem item);

        /// <summary>
        /// Requests notice informations.
        /// </summary>
        /// <param name="submissionId">The outgoing submission's identifier.</param>
        /// <param name="result">The outgoing module integration results object.</param>
        /// <param name="integrationSettings">The outgoing integration settings parameter collection.</param>
        /// <param name="settings">The outgoing external integration settings.</param>
        /// <param name="item">The outgoing platform's external item.</param>
        /// <returns>True if all operations successful, else false.</returns>
        bool GetNoticeInformation
        (string submissionId, IModuleIntegrationResult result,
         Dictionary<string, string> integrationSettings, ExternalIntegrationSettings settings, PlatformExternalItem item);

        /// <summary>
        /// Downloads notice view.
        /// </summary>
        /// <param name="item">The outgoing platform's external item.</param>
        /// <param name="result">The outgoing module integration results object.</param>
        /// <param name="internalData">The outgoing internal data dictionary.</param>
        /// <param name="xmlFile">The outgoing eForms notice (XML file).</param>
        /// <param name="language">The outgoing notice's language tag.</param>
        /// <param name="fileName">The outgoing tender's file name.</param>
        /// <returns>True if all operations successful, else false.</returns>
        bool GetNoticeViewer
        (PlatformExternalItem item, IModuleIntegrationResult result, Dictionary<string, string> internalData, byte[] xmlFile,
        string language, string fileName);
    }
}
