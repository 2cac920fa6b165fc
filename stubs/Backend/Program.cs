// Stand-in for the app's REST servers: one ASP.NET Core minimal API on 127.0.0.1, data in memory.
var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
app.Run();
