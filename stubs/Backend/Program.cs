// Stand-in for the app's REST servers: one ASP.NET Core minimal API on 127.0.0.1, data in memory.
var app = Backend.Server.Build(args);
Backend.SolviTro.SolviTroServer.MapSolviTro(app); // the consent SDK's servers (SOLVITRO_SERVER points the SDK here)
app.Run();
