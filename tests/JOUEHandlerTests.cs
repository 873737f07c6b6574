/*
 * Exercises the handler against a JoueService started once by the static constructor, so all tests
 * share one service and its stored notices. xUnit builds a new class instance per test, so each
 * test starts with a fresh handler, result and item, and with no SetInitialData. The empty F02 and
 * F08 classes matter only by name, which Integrate matches against the form types.
 */
using ExternalIntegration.InterfaceJOUEHandler.v1;
using ExternalIntegration.InterfaceModule;
using Xunit;

/// <summary>
/// A JOUE form.
/// </summary>
public class F02
{
}

/// <summary>
/// No JOUE form.
/// </summary>
public class F08
{
}

/// <summary>
/// Runs the handler's jobs.
/// </summary>
public class JOUEHandlerTests
{
    private static readonly Dictionary<string, string> _settings = new() { ["Url"] = "http://127.0.0.1:8090/" };
    private readonly JOUEHandler _handler = new();
    private readonly ModuleIntegrationResult _result = new();
    private readonly PlatformExternalItem _item = new();

    static JOUEHandlerTests()
    {
        JoueService.Start(_settings["Url"]);
    }

    [Fact]
    public void IntegratedFormIsPublishedToday()
    {
        _handler.SetInitialData("user", "company", "EU");
        Assert.True(_handler.Integrate(new F02(), _result, _settings, null, _item));
        Assert.True(_handler.GetNoticeInformation(_item.ExternalId, _result, _settings, null, _item));
        var announcement = (JoueAnnouncement)_result.Data;
        Assert.StartsWith(DateTime.Today.Year + "/S ", announcement.JoueUniqueIdentifier);
        Assert.Equal(DateTime.Today, announcement.JouePublishingDate);
    }

    [Fact]
    public void GeneratedIdentifiersDiffer()
    {
        Assert.NotEqual(_handler.GenerateUniqueIdentifier(), _handler.GenerateUniqueIdentifier());
    }

    [Fact]
    public void RefusalsAddAnError()
    {
        // No SetInitialData yet, so there is no company parameter and the service refuses: first
        // error.
        Assert.False(_handler.Integrate(new F02(), _result, _settings, null, _item));
        _handler.SetInitialData("user", "company", "EU");
        // F08 fails the form check before any request: second error.
        Assert.False(_handler.Integrate(new F08(), _result, _settings, null, _item));
        Assert.False(_handler.GetNoticeInformation("unknown", _result, _settings, null, _item));
        // An empty array still POSTs, but the service refuses an empty body: fourth error.
        Assert.False(_handler.GetNoticeViewer(_item, _result, _settings, [], "EN", "view.html"));
        Assert.Equal(4, _result.Errors.Count);
    }

    [Fact]
    public void ViewHoldsLanguageAndEscapedNotice()
    {
        Assert.True(_handler.GetNoticeViewer(_item, _result, _settings, "<F02/>"u8.ToArray(), "FR", "view.html"));
        // The posted XML comes back HTML-encoded.
        Assert.Equal("<html lang=\"FR\"><pre>&lt;F02/&gt;</pre></html>", File.ReadAllText("view.html"));
    }
}
