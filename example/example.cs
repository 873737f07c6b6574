// Does the platform's part for the handler.
#:project ../src/ExternalIntegration.InterfaceJOUEHandler.v1.csproj
using ExternalIntegration.InterfaceJOUEHandler.v1;
using ExternalIntegration.InterfaceModule;

var settings = new Dictionary<string, string> { ["Url"] = "http://127.0.0.1:8089/" };
// The service must listen on the Url the handler reads from settings.
JoueService.Start(settings["Url"]);
var handler = new JOUEHandler();
var result = new ModuleIntegrationResult();
var item = new PlatformExternalItem();
handler.SetInitialData(Environment.UserName, "C001", "EU");
// Because of the &&, GetNoticeInformation runs only after a successful Integrate, which stored the
// submission id it reads from item.ExternalId.
if (handler.Integrate(new F02 { Title = args[0] }, result, settings, null, item)
    && handler.GetNoticeInformation(item.ExternalId, result, settings, null, item))
{
    var announcement = (JoueAnnouncement)result.Data;
    Console.WriteLine($"{announcement.JoueUniqueIdentifier} {announcement.JouePublishingDate:yyyy-MM-dd}");
}
// args[1] is an XML file and args[2] a language; the view is saved beside the XML file, e.g.
// notice.xml gives notice.html.
handler.GetNoticeViewer(item, result, settings, File.ReadAllBytes(args[1]), args[2], Path.ChangeExtension(args[1], "html"));
result.Errors.ForEach(Console.WriteLine);

/// <summary>
/// A JOUE form.
/// </summary>
public class F02
{
    public string? Title;
}
