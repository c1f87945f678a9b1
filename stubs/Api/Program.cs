// Stand-in for the app's REST server (which these machines cannot reach).
// Run: dotnet run --project stubs/Api -- --urls http://127.0.0.1:5080
var app = Calnevel.StubServer.StubApi.Build(args);
app.Start();
Console.WriteLine("Stub API listening on " + string.Join(", ", app.Urls));
app.WaitForShutdown();
