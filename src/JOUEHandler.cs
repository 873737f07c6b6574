/*
 * Submits forms to a JOUE web service over HTTP, reads back the published notice's identifier and
 * date, and has the service turn XML into an HTML view. Integrate serializes the form to XML and
 * posts it under a fresh GUID, then stores that GUID in item.ExternalId for GetNoticeInformation
 * to look up. Every request goes through Send, which blocks on one shared HttpClient and reports a
 * refusal by adding the response text to result.Errors and returning null.
 */
using ExternalIntegration.InterfaceModule;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Xml.Serialization;

namespace ExternalIntegration.InterfaceJOUEHandler.v1
{
    /// <summary>
    /// Handles access to the JOUE web service.
    /// </summary>
    public sealed class JOUEHandler : IJOUEHandler
    {
        #region Private Fields

        private static readonly HttpClient _client = new HttpClient();
        private string _senderParameters;

        #endregion

        #region Public Methods

        public void SetInitialData(string userCode, string companyCode, string marketplace)
        {
            // For example ("u", "C001", "EU") gives "&user=u&company=C001&marketplace=EU", ready
            // to follow the form query parameter.
            _senderParameters = "&user=" + userCode + "&company=" + companyCode + "&marketplace=" + marketplace;
        }

        public string GenerateUniqueIdentifier()
        {
            return Guid.NewGuid().ToString();
        }

        public bool Integrate<T>
        (T doc, IModuleIntegrationResult result, Dictionary<string, string> integrationSettings, ExternalIntegrationSettings settings, PlatformExternalItem item)
        {
            // The form is chosen by T's class name alone, with the namespace ignored; the matching
            // FormTypeEnum value becomes the form parameter.
            if (!Enum.TryParse(typeof(T).Name, out FormTypeEnum form))
            {
                result.Errors.Add(typeof(T).Name + " is not a JOUE form.");
                return false;
            }
            var xml = new MemoryStream();
            new XmlSerializer(typeof(T)).Serialize(xml, doc);
            var submissionId = GenerateUniqueIdentifier();
            var sent = Send(integrationSettings["Url"] + "notices/" + submissionId + "?form=" + (int)form + _senderParameters, xml.ToArray(), result) != null;
            if (sent)
            {
                item.ExternalId = submissionId;
            }
            return sent;
        }

        public bool GetNoticeInformation
        (string submissionId, IModuleIntegrationResult result,
         Dictionary<string, string> integrationSettings, ExternalIntegrationSettings settings, PlatformExternalItem item)
        {
            var lines = Send(integrationSettings["Url"] + "notices/" + submissionId, null, result)?.Split('\n');
            if (lines != null)
            {
                // Line one is the identifier and line two the date, parsed with the invariant
                // culture.
                result.Data = new JoueAnnouncement { JoueUniqueIdentifier = lines[0], JouePublishingDate = DateTime.Parse(lines[1], CultureInfo.InvariantCulture) };
            }
            return lines != null;
        }

        public bool GetNoticeViewer
        (PlatformExternalItem item, IModuleIntegrationResult result, Dictionary<string, string> internalData, byte[] xmlFile,
        string language, string fileName)
        {
            var view = Send(internalData["Url"] + "viewer?language=" + language, xmlFile, result);
            if (view != null)
            {
                File.WriteAllText(fileName, view);
            }
            return view != null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// GETs or POSTs to url; returns the answer, or null after adding a refusal's reason.
        /// </summary>
        private static string Send(string url, byte[] content, IModuleIntegrationResult result)
        {
            // A null content means GET; any array, even an empty one, means POST. Connection
            // failures throw instead of adding to Errors.
            var response = content == null ? _client.GetAsync(url).Result : _client.PostAsync(url, new ByteArrayContent(content)).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            if (response.IsSuccessStatusCode)
            {
                return text;
            }
            result.Errors.Add(text);
            return null;
        }

        #endregion
    }
}
